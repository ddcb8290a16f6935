/*
 * Maps a strong element that may contain its own text and further strong elements. Both string
 * forms concatenate the text of its direct strong children.
 */
using System.Collections.Generic;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    /// <summary>
    /// htmlのstrong要素
    /// ここは値の取得のみ
    /// </summary> 
    public class StrongIF : BaseIF
    {
        //strongの要素自体は配列に限らない
        [System.Xml.Serialization.XmlElement("strong")]
        public List<StrongIF> Strongs { get; set; }

        /// <summary>
        /// Text directly inside this strong. It is not part of this object's own strings; it is
        /// only used when a parent collects it.
        /// </summary>
        [System.Xml.Serialization.XmlText()]
        public string AnyString { get; set; }

        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            string lcsStr = "";
            // No children gives an empty string. Null children and children with empty text are
            // skipped, and grandchildren are not visited.
            if (Strongs!=null)
            {
                foreach(var str in Strongs)
                {
                    if(str!=null)
                    {
                        if(!string.IsNullOrEmpty(str.AnyString))
                        {
                           lcsStr+= str.AnyString;
                        }
                    }
                }
            }

            return lcsStr;
        }

        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            string lcsStr = "";
            // Same walk and skipping rules as the strict form; dic is unused.
            if (Strongs != null)
            {
                foreach (var str in Strongs)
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

            return lcsStr;
        }
    }
}
