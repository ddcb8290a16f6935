namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.plcopen.org/xml/tc6_0201")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class varList : varListPlain {
        
        private string nameField;
        
        private bool constantField;
        
        private bool retainField;
        
        private bool nonretainField;
        
        private bool persistentField;
        
        private bool nonpersistentField;

        public varList() {
            this.constantField = false;
            this.retainField = false;
            this.nonretainField = false;
            this.persistentField = false;
            this.nonpersistentField = false;
        }

        public void ReadContent(XmlExportManager manager, string name, System.Collections.Generic.List<varListPlainVariable> varList, bool isConstant, bool isRetain) {
            this.name = name;
            this.variable = varList.ToArray();
            this.constant = isConstant;
            this.retain = isRetain;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool constant {
            get {
                return this.constantField;
            }
            set {
                this.constantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool retain {
            get {
                return this.retainField;
            }
            set {
                this.retainField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool nonretain {
            get {
                return this.nonretainField;
            }
            set {
                this.nonretainField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool persistent {
            get {
                return this.persistentField;
            }
            set {
                this.persistentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool nonpersistent {
            get {
                return this.nonpersistentField;
            }
            set {
                this.nonpersistentField = value;
            }
        }
    }
}
