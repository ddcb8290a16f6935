/*
 * Maps a content element holding one XHTML html child and passes both string builds to it.
 */
using System.Collections.Generic;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    /// <summary>
    /// </summary> <see cref="">
    /// 　<content>
    ///  変数型コンテンツデータを内包
    /// </see>
    public class ContentIF : BaseIF
    {
        /// <summary>
        /// The html child is matched only in the XHTML namespace; an html element in another
        /// namespace leaves Html null.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "html", Namespace = "http://www.w3.org/1999/xhtml")]
        public HtmlIF Html { get; set; }

        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            string lcsStr = "";
            // Html must be present, because it is dereferenced without a null check.
            lcsStr += this.Html.MakeLcsStringStrict(dic);
            return lcsStr;
        }

        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            string lcsStr = "";
            lcsStr += Html.MakeCompareString(dic);
            return lcsStr;
        }

        public ContentIF()
        {
        }

    }
}
