namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.plcopen.org/xml/tc6_0201")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="action", Namespace="http://www.plcopen.org/xml/tc6_0201", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class projectTypesPouAction {
        
        private body bodyField;
        
        private addDataData[] addDataField;
        
        private System.Xml.XmlElement documentationField;
        
        private string nameField;
        
        private string globalIdField;

        public void ReadContent(XmlExportManager manager, Body actionBody, Pou pou) {
            manager.RefreshProgress();
            manager.SetProgressLoggerSubType(ProjectElementType.Action);
            manager.SetProgressLoggerSubName(actionBody.Name);

            manager.SetProcessStatus(Utility.Managed.GIDProgramConverter.LogType.Status, string.Format(
                Standard.Managed.Singleton<Resource.StringTable.Managed.StringResource>.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.PROMPT_MESSAGE_CONVERT_POU_02),
                actionBody.Name));

            this.name = actionBody.Name;

            this.body = new body();
            this.body.ReadContent(manager, actionBody, pou);

            if (0 < actionBody.Comment.Count) {
                this.documentation = XmlExportUtility.CreateFormattedTextElement(manager, actionBody.Comment);
            }
        }

        public body body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("data", IsNullable=false)]
        public addDataData[] addData {
            get {
                return this.addDataField;
            }
            set {
                this.addDataField = value;
            }
        }
        
        public System.Xml.XmlElement documentation {
            get {
                return this.documentationField;
            }
            set {
                this.documentationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string globalId {
            get {
                return this.globalIdField;
            }
            set {
                this.globalIdField = value;
            }
        }
    }
}
