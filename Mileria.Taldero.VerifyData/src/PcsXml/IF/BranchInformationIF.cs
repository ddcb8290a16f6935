/*
 * Turns the two string-typed flags of a divergence's branch information into a key fragment for
 * strict and compare matching. Only the exact texts "true" and "TRUE" count as set, so "True" or
 * "1" add nothing. The names are joined with no separator, and the dictionary argument is not
 * used.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// 分岐情報
	/// </summary>
	public class BranchInformationIF : BaseIF
	{
		/// <summary>
		/// 仮想状態遷移
		/// </summary>
		[XmlAttribute("isVirtualDivergence")]
		public string IsVirtualDivergence { get; set; }

		/// <summary>
		/// 不可視
		/// </summary>
		[XmlAttribute("invisible")]
		public string Invisible { get; set; }

		/// <summary>
		/// 厳密等価に用いる文字列を作成します
		/// </summary>
		/// <param name="dic"></param>
		/// <returns></returns>
		public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
		{
            // For example, both flags set gives "isVirtualDivergenceinvisible", only Invisible set
            // gives "invisible", and neither set gives an empty string.
            return "" +
                (this.IsVirtualDivergence == "true" || this.IsVirtualDivergence == "TRUE" ? "isVirtualDivergence" : "") +
                (this.Invisible == "true" || this.Invisible == "TRUE" ? "invisible" : "");
		}

        /// <summary>
        /// 比較に用いる文字列を作成します。
        /// </summary>
        /// <param name="dic">オブジェクト辞書</param>
        /// <returns>比較に用いる文字列</returns>
        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            // This uses the same rule as the strict key, so the two keys for a branch are always
            // identical.
            return "" +
                (this.IsVirtualDivergence == "true" || this.IsVirtualDivergence == "TRUE" ? "isVirtualDivergence" : "") +
                (this.Invisible == "true" || this.Invisible == "TRUE" ? "invisible" : "");
        }
	}
}
