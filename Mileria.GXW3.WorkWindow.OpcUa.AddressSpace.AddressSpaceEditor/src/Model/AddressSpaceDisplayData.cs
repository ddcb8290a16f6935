/*
 * Describes an XML document, read and written through XmlSerializer attributes, that stores a
 * version string and the widths of four grid columns. ColumnHeaders also gives access by position.
 */
using System.Xml.Serialization;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Model
{
    public class AddressSpaceDisplayData
    {
        [XmlElement("version")]
        public string Version { get; set; }

        [XmlElement("columns")]
        public ColumnHeaders Columns { get; set; }
    }

    public class ColumnHeaders
    {
        [XmlElement("checkColumn")]
        public ColumnHeader CheckColumn { get; set; }

        [XmlElement("itemColumn")]
        public ColumnHeader ItemColumn { get; set; }

        [XmlElement("accessRightsColumn")]
        public ColumnHeader AccessRightsColumn { get; set; }

        [XmlElement("maxAgeColumn")]
        public ColumnHeader MaxAgeColumn { get; set; }

        /// <summary>
        /// Indexes 0 to 3 return the check, item, access rights and max age columns; any other
        /// index returns null.
        /// </summary>
        public ColumnHeader this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return CheckColumn;
                    case 1:
                        return ItemColumn;
                    case 2:
                        return AccessRightsColumn;
                    case 3:
                        return MaxAgeColumn;
                    default:
                        return null;
                }
            }
        }

    }

    public class ColumnHeader
    {
        [XmlAttribute("width")]
        public int Width { get; set; }
    }
}
