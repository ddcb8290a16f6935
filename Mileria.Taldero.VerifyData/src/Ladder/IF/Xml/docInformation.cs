namespace Mileria.Taldero.VerifyData.Ladder.IF.Xml {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    public partial class docInformation {
        
        private string versionField;
        
        private multilineOptions multilineOptionsField;
        
        private bool gridActiveField;
        
        private bool gridActiveFieldSpecified;
        
        private bool showExecNumberField;
        
        private bool showExecNumberFieldSpecified;
        
        /// <remarks/>
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        public multilineOptions multilineOptions {
            get {
                return this.multilineOptionsField;
            }
            set {
                this.multilineOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool gridActive {
            get {
                return this.gridActiveField;
            }
            set {
                this.gridActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool gridActiveSpecified {
            get {
                return this.gridActiveFieldSpecified;
            }
            set {
                this.gridActiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool showExecNumber {
            get {
                return this.showExecNumberField;
            }
            set {
                this.showExecNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showExecNumberSpecified {
            get {
                return this.showExecNumberFieldSpecified;
            }
            set {
                this.showExecNumberFieldSpecified = value;
            }
        }
    }
}
