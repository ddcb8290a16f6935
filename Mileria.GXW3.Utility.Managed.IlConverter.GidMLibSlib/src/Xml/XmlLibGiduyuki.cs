/*
 * Describes a library document whose root holds repeated section elements, each carrying a section
 * attribute and repeated body elements; both lists start empty rather than null.
 */
namespace Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Xml
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [XmlRoot("Lib")]
    public class XmlLib
    {
        [XmlElement("section", typeof(XmlSection))]
        public List<XmlSection> SectionObjects = new List<XmlSection>();
    }

    [XmlRoot("Section")]
    public class XmlSection
    {
        [XmlAttribute("section")]
        public string Section;

        [XmlElement("body", typeof(XmlBody))]
        public List<XmlBody> BodyList = new List<XmlBody>();
    }
}
