namespace Mileria.Taldero.VerifyData.Ladder.IF.Xml {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    public partial class connectionInformation {
        
        private bool useAutoConnectorField;
        
        private bool useUserConnectorField;
        
        private bool invisibleField;
        
        private bool invisibleFieldSpecified;
        
        private bool wasExplicitFeedbackField;
        
        private bool wasExplicitFeedbackFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool useAutoConnector {
            get {
                return this.useAutoConnectorField;
            }
            set {
                this.useAutoConnectorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool useUserConnector {
            get {
                return this.useUserConnectorField;
            }
            set {
                this.useUserConnectorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool invisible {
            get {
                return this.invisibleField;
            }
            set {
                this.invisibleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invisibleSpecified {
            get {
                return this.invisibleFieldSpecified;
            }
            set {
                this.invisibleFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool wasExplicitFeedback {
            get {
                return this.wasExplicitFeedbackField;
            }
            set {
                this.wasExplicitFeedbackField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wasExplicitFeedbackSpecified {
            get {
                return this.wasExplicitFeedbackFieldSpecified;
            }
            set {
                this.wasExplicitFeedbackFieldSpecified = value;
            }
        }
    }
}
