namespace Mileria.Taldero.VerifyData.Ladder.IF.Xml {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    public partial class blockInformation {
        
        private bool canEditLabelField;
        
        private bool extensibleField;
        
        private bool extensibleFieldSpecified;
        
        private string imageUriField;
        
        private int imagePositionXField;
        
        private bool imagePositionXFieldSpecified;

        private int imagePositionYField;
        
        private bool imagePositionYFieldSpecified;
        
        private int imageWidthField;
        
        private bool imageWidthFieldSpecified;
        
        private int imageHeightField;
        
        private bool imageHeightFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool canEditLabel {
            get {
                return this.canEditLabelField;
            }
            set {
                this.canEditLabelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool extensible {
            get {
                return this.extensibleField;
            }
            set {
                this.extensibleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool extensibleSpecified {
            get {
                return this.extensibleFieldSpecified;
            }
            set {
                this.extensibleFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string imageUri {
            get {
                return this.imageUriField;
            }
            set {
                this.imageUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int imagePositionX {
            get {
                return this.imagePositionXField;
            }
            set {
                this.imagePositionXField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imagePositionXSpecified {
            get {
                return this.imagePositionXFieldSpecified;
            }
            set {
                this.imagePositionXFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int imagePositionY {
            get {
                return this.imagePositionYField;
            }
            set {
                this.imagePositionYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imagePositionYSpecified {
            get {
                return this.imagePositionYFieldSpecified;
            }
            set {
                this.imagePositionYFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int imageWidth {
            get {
                return this.imageWidthField;
            }
            set {
                this.imageWidthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imageWidthSpecified {
            get {
                return this.imageWidthFieldSpecified;
            }
            set {
                this.imageWidthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int imageHeight {
            get {
                return this.imageHeightField;
            }
            set {
                this.imageHeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imageHeightSpecified {
            get {
                return this.imageHeightFieldSpecified;
            }
            set {
                this.imageHeightFieldSpecified = value;
            }
        }
    }
}
