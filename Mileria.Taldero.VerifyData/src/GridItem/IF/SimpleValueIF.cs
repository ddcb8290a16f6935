using System;
using System.Xml.Serialization;
using System.Xml;
using XmlEncoding = System.String;
using Mileria.Taldero.Properties;

namespace Mileria.Taldero.VerifyData.GridItem.IF
{
    /// <summary>
    /// simpleValue要素
    /// </summary>
    public class SimpleValueIF : BaseIF
    {
        /// <summary>
        /// value属性
        /// </summary>
        [XmlAttribute("value")]
        public string Value { get; set; }
    }
}
