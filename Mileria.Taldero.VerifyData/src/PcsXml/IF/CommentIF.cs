/*
 * Holds a comment element with its content and turns it into comparison strings. Unlike the
 * diagram parts, its constructors do not set PartsCategory, and it reports no execution order. As
 * a result, GetPartsRefInfo fills only LocalId, the list from the inherited GetRefLocalId, and the
 * part itself.
 */
using System.Collections.Generic;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    /// <summary>
    /// comment objectデータの
    /// </summary>
    public class CommentIF : SizeIF {

        [System.Xml.Serialization.XmlAttribute("localId")]
        public int LocalId { get; set; }

        [System.Xml.Serialization.XmlElement(ElementName = "content")]
        public ContentIF Content { get; set; }

        public CommentIF()
        {
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so PartsCategory is left as the base
        /// sets it.
        /// </summary>
        public CommentIF(int localId)
        {
            LocalId = localId;
        }

        override public int GetLocalId()
        {
            return LocalId;
        }
        public override PartsRefInfo GetPartsRefInfo()
        {
            return new PartsRefInfo { LocalId = LocalId, RefLocalIds = GetRefLocalId(), Parts = this };
        }
        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            var lcsStr = "comment";
            // Content must be set, because it is dereferenced without a null check. Its text comes
            // from the nested html, body, p and strong chain.
            lcsStr += "," + this.Content.MakeLcsStringStrict(dic);
            lcsStr += "," + this.OriginalWidth.ToString();
            lcsStr += "," + this.OriginalHeight.ToString();
            LcsStringStrict = lcsStr;
            return lcsStr;
        }
        public override string MakeLcsStringLoose()
        {
            string lcsStr = "";
            // The loose form drops the text and the size, so all comments match as "comment".
            lcsStr += "comment";
            LcsStringLoose = lcsStr;
            return lcsStr;
        }
        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            var lcsStr = "comment";
            // Same layout as the strict form, built from the content's compare string and stored
            // in CompareString.
            lcsStr += "," + this.Content.MakeCompareString(dic);
            lcsStr += "," + this.OriginalWidth.ToString();
            lcsStr += "," + this.OriginalHeight.ToString();
            CompareString = lcsStr;
            return lcsStr;
        }
    }

    public class CommentIFCompare : IComparer<CommentIF>
    {
        public int Compare(CommentIF x, CommentIF y)
        {
            // Orders comments by ascending LocalId, using the sign of the difference.
            return x.LocalId - y.LocalId;
        }
    }
}
