/*
 * Structured text body whose strict and compare strings come whole from its XHTML child; the loose
 * string keeps the BaseIF empty default.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    public class StIF : BaseIF
    {
        //IF-Child
		[XmlElementAttribute(ElementName = "html", Namespace = "http://www.w3.org/1999/xhtml")]
		public HtmlIF html { get; set; }

        public StIF()
            : base()
        {
        }

        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            string lcsString = "";
            // Without an html element the body gives an empty string.
            if(html != null)
            {
                lcsString += html.MakeLcsStringStrict(dic);
            }
            return lcsString;
        }

        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            string compareString = "";
            if(html != null)
            {
                compareString += html.MakeCompareString(dic);
            }
            return compareString;
        }
    }
}
