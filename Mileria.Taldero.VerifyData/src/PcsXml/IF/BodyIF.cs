/*
 * Worksheet body holding a worksheet name and either an LD or an SFC child; it overrides no string
 * builders, so the BaseIF defaults returning empty strings apply.
 */
using System.Xml.Serialization;
using Mileria.Taldero.VerifyData.Fbd.IF;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    public class BodyIF : BaseIF
    {
        [XmlAttribute("WorksheetName")]
        public string WorksheetName { get; set; }

        //IF-Child
        [XmlElement("LD")]
        public FbdLdIF Ld { get; set; }

        [XmlElement("SFC")]
        public SfcIF Sfc { get; set; }

        public BodyIF()
            : base()
        {
        }
    }
}
