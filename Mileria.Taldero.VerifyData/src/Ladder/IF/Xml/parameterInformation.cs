using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.Ladder.IF.Xml {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    public partial class parameterInformation : IIdElement {
        
        private string formalParameterField;
        
        private ulong localIdField;
        
        private int executionOrderField;
        
        private bool negatableField;
        
        private bool negatableFieldSpecified;
        
        private bool invisibleField;
        
        private bool invisibleFieldSpecified;
        
        private string invisibleValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string formalParameter {
            get {
                return this.formalParameterField;
            }
            set {
                this.formalParameterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ulong localId {
            get {
                return this.localIdField;
            }
            set {
                this.localIdField = value;
            }
        }
        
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
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool negatable {
            get {
                return this.negatableField;
            }
            set {
                this.negatableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool negatableSpecified {
            get {
                return this.negatableFieldSpecified;
            }
            set {
                this.negatableFieldSpecified = value;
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
        public string invisibleValue {
            get {
                return this.invisibleValueField;
            }
            set {
                this.invisibleValueField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IIdElement[] Children {
            get {
                return new IIdElement[0];
            }
        }

    }
}
