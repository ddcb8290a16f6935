/*
 * Builds the key fragment of an FBD action from its inline element alone. The local id and
 * relative position inherited from ActionIF are not part of either key.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// FBDのアクション
	/// </summary>
	public class FbdActionIF : ActionIF
	{
		/// <summary>
		/// インライン
		/// </summary>
		[XmlElement("inline")]
		public InlineIF Inline { get; set; }

		/// <summary>
		/// 厳密等価に用いる文字列を作成します
		/// </summary>
		/// <param name="dic"></param>
		/// <returns></returns>
		public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
		{
			string strInlinePart = "";
			// Without an inline element the fragment is empty, and the action block's key then
			// ends in "actionBlock,".
			if (this.Inline != null)
			{
				// With worksheet "W" and no ST, the inline key is ",W", so this returns ",,W".
				strInlinePart = "," + this.Inline.MakeLcsStringStrict(dic);
			}

			return strInlinePart;
		}


        /// <summary>
        /// 比較に用いる文字列を作成
        /// </summary>
        /// <param name="dic">オブジェクト辞書</param>
        /// <returns>比較に用いる文字列</returns>
        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            string strInlinePart = "";
            if (this.Inline != null)
            {
                // This mirrors the strict path, using the inline element's compare key.
                strInlinePart = "," + this.Inline.MakeCompareString(dic);
            }

            return strInlinePart;
        }

	}
}
