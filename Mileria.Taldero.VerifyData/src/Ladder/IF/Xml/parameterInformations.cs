namespace Mileria.Taldero.VerifyData.Ladder.IF.Xml {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    public partial class parameterInformations {
        
        private parameterInformation[] parameterInformationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("parameterInformation", IsNullable=true)]
        public parameterInformation[] parameterInformation {
            get {
                return this.parameterInformationField;
            }
            set {
                this.parameterInformationField = value;
            }
        }
    }
}
