namespace Mileria.Taldero.VerifyData.Ladder.IF.Xml {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    public partial class linkInformation {
        
        private int executionOrderField;
        
        private bool executionOrderFieldSpecified;
        
        private int localIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int executionOrder {
            get {
                return this.executionOrderField;
            }
            set {
                this.executionOrderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool executionOrderSpecified {
            get {
                return this.executionOrderFieldSpecified;
            }
            set {
                this.executionOrderFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int localId {
            get {
                return this.localIdField;
            }
            set {
                this.localIdField = value;
            }
        }
    }
}
