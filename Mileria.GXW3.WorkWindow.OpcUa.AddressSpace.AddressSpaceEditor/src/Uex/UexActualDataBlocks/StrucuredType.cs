/*
 * Maps a structured type from an OPC UA binary schema for XmlSerializer; warning 1591 is turned
 * off because these members have no doc comments.
 */
#pragma warning disable 1591

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex.UexActualDataBlocks
{
    using System.Xml.Serialization;
    using System.Collections.Generic;
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://opcfoundation.org/BinarySchema/")]
    public class StrucuredType
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }

        /// <summary>
        /// Each Field child element becomes one entry, in document order. The list starts empty, so
        /// a type with no fields reads back as an empty list, not null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Field")]
        public List<FieldType> members = new List<FieldType>();
    }
}
#pragma warning restore 1591
