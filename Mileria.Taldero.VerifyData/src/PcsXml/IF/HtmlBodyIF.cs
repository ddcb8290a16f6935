/*
 * Maps the html body element as its single p child and delegates both string forms to it.
 */
using System.Collections.Generic;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    /// <summary>
    /// htmlのbody要素　(p要素)を内包
    /// </summary> 
    public class HtmlBodyIF : BaseIF
    {
        [System.Xml.Serialization.XmlElement("p")]
        public PIF P { get; set; }

        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            string lcsStr = "";
            // A body element must contain p, because P is used without a null check.
            lcsStr += P.MakeLcsStringStrict(dic);
            return lcsStr;
        }

        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            string lcsStr = "";
            lcsStr += P.MakeCompareString(dic);
            return lcsStr;
        }
    }
}
