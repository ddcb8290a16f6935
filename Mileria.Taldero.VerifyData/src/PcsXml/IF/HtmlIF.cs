/*
 * Maps an html element that has either a body or bare text. Both string forms return whichever of
 * the two is present.
 */
using System.Collections.Generic;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    /// <summary>
    /// contentがCommentの場合,htmlのbody要素　(p要素)が存在しないことがある為
    /// </summary> 
    public class HtmlIF : BaseIF
    {
        [System.Xml.Serialization.XmlElement(ElementName = "body", Namespace = "")]
        public HtmlBodyIF Body { get; set; }

        /// <summary>
        /// XmlSerializer hands text nodes to this setter, which appends each one to Text. The
        /// getter returns an empty string, so nothing is written back out.
        /// </summary>
        [System.Xml.Serialization.XmlText]
        public string AnyTexts
        {
            get { return ""; }
            set { Text += value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string Text { get; set; }

        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            string lcsStr = "";
            // Body wins when present; otherwise Text is used, and a null Text concatenates as
            // empty, giving "".
            if (Body!=null)
            {
                lcsStr += Body.MakeLcsStringStrict(dic);
            }else
            {
                lcsStr += Text;
            }
            return lcsStr;
        }

        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            string lcsStr = "";
            if (Body != null)
            {
                lcsStr += Body.MakeCompareString(dic);
            }
            else
            {
                lcsStr += Text;
            }
            return lcsStr;
        }
    }
}
