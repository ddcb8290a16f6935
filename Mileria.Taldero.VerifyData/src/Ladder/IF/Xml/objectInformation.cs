namespace Mileria.Taldero.VerifyData.Ladder.IF.Xml {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    public partial class objectInformation {
        
        private userData[] userDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("userData", IsNullable=true)]
        public userData[] userData {
            get {
                return this.userDataField;
            }
            set {
                this.userDataField = value;
            }
        }
    }
}
