using System;
using System.Xml.Serialization;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// Mileria EIP Device Profile Manager Key Class
    /// </summary>
    [XmlRoot("MILALIAProfileKey")]
    public class MILALIAProfileKey
    {
        /// <summary>
        /// Vendor Code
        /// </summary>
        private UInt16 m_usVendCode;

        /// <summary>
        /// Device Type
        /// </summary>
        private UInt16 m_usProdType;

        /// <summary>
        /// Product Code
        /// </summary>
        private UInt16 m_usProdCode;

        /// <summary>
        /// Vendor Code
        /// </summary>
        [XmlElement("usVendCode")] 
        public UInt16 usVendCode
        {
            // The stored value is used as given, with no range check. Any value from 0 to 65535 is
            // accepted, and the same holds for the other two codes.
            set { this.m_usVendCode = value; }
            get { return this.m_usVendCode; }
        }

        /// <summary>
        /// Device Type
        /// </summary>
        [XmlElement("usProdType")] 
        public UInt16 usProdType
        {
            // XmlSerializer needs a public getter and setter to read and write this element.
            // Without the setter, this value would be left out of the XML.
            set { this.m_usProdType = value; }
            get { return this.m_usProdType; }
        }

        /// <summary>
        /// Product Code
        /// </summary>
        [XmlElement("usProdCode")] 
        public UInt16 usProdCode
        {
            // This is the third of the three key fields, together with the vendor code and the
            // device type. The class defines no Equals or GetHashCode, so two keys holding the
            // same three codes compare by reference only.
            set { this.m_usProdCode = value; }
            get { return this.m_usProdCode; }
        }
    }
}
