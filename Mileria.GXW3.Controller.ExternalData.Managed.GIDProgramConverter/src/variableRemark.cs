/*
 * Builds the remark element for a global variable: ReadContent turns the variable's Remark list
 * into a formatted-text element and stores it in Any, which the XML serializer writes out as
 * arbitrary content in the PLCopen namespace.
 */
namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter {
    using System;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;

    /// <remarks/>
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.plcopen.org/xml/tc6_0201")]
    [XmlRootAttribute(Namespace="http://www.plcopen.org/xml/tc6_0201", IsNullable=false)]
    public class variableRemark {
        
        private System.Xml.XmlElement anyField;

        /// <remarks/>
        [XmlAnyElementAttribute()]
        public System.Xml.XmlElement Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        /// <summary>
        /// remarkを取得する
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="var"></param>
        /// <returns></returns>
        public bool ReadContent(XmlExportManager manager, GlobalVariable var)
        {
            bool isSetValue = false;
            // An empty Remark list leaves Any untouched and returns false, so the caller can tell
            // that no remark node was produced for this variable.
            if (0 < var.Remark.Count)
            {
                //remark ノードの開始
                isSetValue = true;
                this.Any = XmlExportUtility.CreateFormattedTextElement(manager, var.Remark);
                //remark ノードの終了
            }
            return isSetValue;
        }
    }
}
