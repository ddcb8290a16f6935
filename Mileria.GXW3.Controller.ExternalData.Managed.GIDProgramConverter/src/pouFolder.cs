namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Linq;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.plcopen.org/xml/tc6_0201")]
    [XmlRootAttribute(Namespace="http://www.plcopen.org/xml/tc6_0201", IsNullable=false)]
    public class pouFolder {
        
        private string nameField;

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <summary>
        /// 該当POU名への出力を行う
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="pou"></param>
        /// <returns>出力を行った場合は true</returns>
        public bool ReadContent(XmlExportManager manager, Pou pou)
        {
            bool isSetValue = false;
            int pouTypeIndex = manager.ProjectData.POUs.Where(p => p.PouType == pou.PouType && (pou.PouType == PouType.FUN || p.IsMacro == pou.IsMacro)).ToList().FindIndex(p => p == pou) / 64;
            string filenameIndex = pouTypeIndex == 0 ? "" : pouTypeIndex.ToString();

            if (pou.PouType == PouType.FB)
            {
                // FBFILE
                this.name = (pou.IsMacro ? "FBFILE_MACRO" : "FBFILE_SUB") + filenameIndex;
                isSetValue = true;
            }
            else if (pou.PouType == PouType.FUN)
            {
                // FUNFILE
                this.name = "FUNFILE" + filenameIndex;
                isSetValue = true;
            }
            return isSetValue;
        }
    }
}
