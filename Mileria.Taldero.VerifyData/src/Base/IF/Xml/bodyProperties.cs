namespace Mileria.Taldero.VerifyData.Base.IF.Xml {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(IsNullable = false)]
    public partial class bodyProperties {
        
        private System.DateTime modificationDateTimeField;
        
        private bool modificationDateTimeFieldSpecified;
        
        private int executeOrderField;
        
        private bool executeOrderFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime modificationDateTime {
            get {
                return this.modificationDateTimeField;
            }
            set {
                this.modificationDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modificationDateTimeSpecified {
            get {
                return this.modificationDateTimeFieldSpecified;
            }
            set {
                this.modificationDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int executeOrder {
            get {
                return this.executeOrderField;
            }
            set {
                this.executeOrderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool executeOrderSpecified {
            get {
                return this.executeOrderFieldSpecified;
            }
            set {
                this.executeOrderFieldSpecified = value;
            }
        }
    }
}
