namespace Mileria.Taldero.VerifyData.Ladder.IF.Xml {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class multilineOptions {
        
        private int maximumContactWidthField;
        
        private int minimumContactWidthField;
        
        private int maximumContactLinesField;
        
        private bool contactEllipseField;
        
        private int maximumInstanceNameWidthField;
        
        private int maximumInstanceNameLinesField;
        
        private bool instanceNameEllipseField;
        
        private int maximumVariableWidthField;
        
        private bool variableEllipseField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int maximumContactWidth {
            get {
                return this.maximumContactWidthField;
            }
            set {
                this.maximumContactWidthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int minimumContactWidth {
            get {
                return this.minimumContactWidthField;
            }
            set {
                this.minimumContactWidthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int maximumContactLines {
            get {
                return this.maximumContactLinesField;
            }
            set {
                this.maximumContactLinesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool contactEllipse {
            get {
                return this.contactEllipseField;
            }
            set {
                this.contactEllipseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int maximumInstanceNameWidth {
            get {
                return this.maximumInstanceNameWidthField;
            }
            set {
                this.maximumInstanceNameWidthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int maximumInstanceNameLines {
            get {
                return this.maximumInstanceNameLinesField;
            }
            set {
                this.maximumInstanceNameLinesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool instanceNameEllipse {
            get {
                return this.instanceNameEllipseField;
            }
            set {
                this.instanceNameEllipseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int maximumVariableWidth {
            get {
                return this.maximumVariableWidthField;
            }
            set {
                this.maximumVariableWidthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool variableEllipse {
            get {
                return this.variableEllipseField;
            }
            set {
                this.variableEllipseField = value;
            }
        }
    }
}
