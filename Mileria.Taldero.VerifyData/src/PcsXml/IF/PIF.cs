/*
 * Maps a p element that holds either direct text or a strong element, and reduces it to plain text
 * for both string forms. Direct text takes precedence. Otherwise the text is taken from the strong
 * element's nested strong children.
 */
using System.Collections.Generic;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{

    /// <summary>
    /// htmlのp要素
    /// (p),strongを保有する *値をstrongの中
    /// (直下にMyTestStringを配置)を確認⇒(直下にMyTestStringのみを配置)
    /// </summary> 
    public class PIF : BaseIF
    {
        //html直下の場合
        [System.Xml.Serialization.XmlText()]
        public string AnyString
        {
            get
            {
                // Returns null, so serializing writes no text for p; text read from the XML goes
                // to AnyText through the setter.
                return null;
            }
            set
            {
                // Each text node read is appended, so text split across several nodes is joined.
                // AnyText stays null when p has no direct text.
                this.AnyText += value;
            }
        }

        [System.Xml.Serialization.XmlElement("strong")]
        public StrongIF Strong { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public string AnyText { get; set; }

        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            string lcsStr = "";
            // A non-null AnyText, even an empty one, bypasses strong entirely.
            if (this.AnyText!=null)
            {
                lcsStr += this.AnyText;
            }
            else
            {
                // A p with neither text nor strong yields an empty string.
                if (Strong != null && Strong.Strongs != null)
                {
                    // Only the text of the direct strong children of the strong element is read.
                    // The outer strong's own text and any deeper nesting are skipped. For strong
                    // containing strong "A" and strong "B", the result is "AB".
                    foreach (var str in Strong.Strongs)
                    {
                        if (str != null)
                        {
                            if (!string.IsNullOrEmpty(str.AnyString))
                            {
                                lcsStr += str.AnyString;
                            }
                        }
                    }
                }

            }
            return lcsStr;
        }

        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            string lcsStr = "";
            if (this.AnyText != null)
            {
                lcsStr += this.AnyText;
            }
            else
            {
                // Same precedence and one-level strong walk as MakeLcsStringStrict.
                if (Strong != null && Strong.Strongs != null)
                {
                    foreach (var str in Strong.Strongs)
                    {
                        if (str != null)
                        {
                            if (!string.IsNullOrEmpty(str.AnyString))
                            {
                                lcsStr += str.AnyString;
                            }
                        }
                    }
                }

            }
            return lcsStr;
        }
    }
}
