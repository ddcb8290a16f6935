using System;
using System.ComponentModel;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter {
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.plcopen.org/xml/tc6_0201")]
    [XmlRootAttribute(Namespace="http://www.plcopen.org/xml/tc6_0201", IsNullable=false)]
    public class variableDtv {

        public variableDtv()
        {
            this.isDtvField = false;
        }

        private bool isDtvField;

        private string hneField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isDtv {
            get {
                return this.isDtvField;
            }
            set {
                this.isDtvField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string hne {
            get {
                return this.hneField;
            }
            set {
                this.hneField = value;
            }
        }

        /// <summary>
        /// DTVと初期値を出力する
        /// </summary>
        /// <param name="var"></param>
        /// <returns></returns>
        public bool ReadContent(LocalVariable var)
        {
            bool isSetValue = false;
            this.isDtv = var.DTV;
            isSetValue = var.DTV;
            if (!string.IsNullOrEmpty(var.HNE))
            {
                this.hne = var.HNE;
                isSetValue = true;
            }
            return isSetValue;
        }
    }
}
