/*
 * Builds the key fragment for inline code from the worksheet name followed by the ST body's key.
 * The worksheet name is always included, even when the ST element is absent. Nested keys begin
 * with commas, so the result holds several separators.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// インライン
	/// </summary>
	public class InlineIF : BaseIF
	{
		/// <summary>
		/// ワークシートの名前
		/// </summary>
		[XmlAttribute("WorksheetName")]
		public string WorksheetName { get; set; }

		/// <summary>
		/// ST
		/// </summary>
		[XmlElement("ST")]
		public StIF St { get; set; }

		/// <summary>
		/// 厳密等価に用いる文字列を作成します
		/// </summary>
		/// <param name="dic"></param>
		/// <returns></returns>
		public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
		{
			string strLcsStringStrict = "";

			// A null worksheet name concatenates as empty, so the fragment then starts as a bare
			// ",".
			strLcsStringStrict += "," + this.WorksheetName;

			if (this.St != null)
			{
				// With worksheet "W" and an ST key "S", the result is ",W,S"; with no ST it is
				// ",W".
				strLcsStringStrict += "," + this.St.MakeLcsStringStrict(dic);
			}

			return strLcsStringStrict;
		}

        /// <summary>
        /// 比較に用いる文字列を作成します。
        /// </summary>
        /// <param name="dic">オブジェクト辞書</param>
        /// <returns>比較に用いる文字列</returns>
        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            string strCompareString = "";

            // The compare key follows the same layout, so it differs from the strict key only
            // where St's compare key differs.
            strCompareString += "," + this.WorksheetName;

            if (this.St != null)
            {
                strCompareString += "," + this.St.MakeCompareString(dic);
            }

            return strCompareString;
        }
	}
}
