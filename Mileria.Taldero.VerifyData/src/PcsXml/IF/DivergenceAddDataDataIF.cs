/*
 * Passes a divergence's added data through to its branch information when building strict and
 * compare keys. Name and handleUnknown are mapped from XML but are not part of either key. Without
 * branch information both keys are empty. DivergenceAddDataIF calls into this, and this in turn
 * calls BranchInformationIF.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// 分岐の附加データ
	/// </summary>
	public class DivergenceAddDataDataIF : BaseIF
	{
		/// <summary>
		/// 名称
		/// </summary>
		[XmlAttribute("name")]
		public string Name { get; set; }

		/// <summary>
		/// Handleアンノウン
		/// </summary>
		[XmlAttribute("handleUnknown")]
		public string HandleUnknown { get; set; }

		/// <summary>
		/// 分岐情報
		/// </summary>
		[XmlElement("branchInformation")]
		public BranchInformationIF BranchInformation { get; set; }

		/// <summary>
		/// 厳密等価に用いる文字列を作成します
		/// </summary>
		/// <param name="dic"></param>
		/// <returns></returns>
		public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
		{
			// The result starts empty, so a missing branch information gives "" rather than null.
			string lcsStr = "";

			if (this.BranchInformation != null)
			{
				// No separator is added here; the branch key is used as is, for example
				// "invisible".
				lcsStr += this.BranchInformation.MakeLcsStringStrict(dic);
			}

			return lcsStr;
		}

        /// <summary>
        /// 比較に用いる文字列を作成します。
        /// </summary>
        /// <param name="dic">オブジェクト辞書</param>
        /// <returns>比較に用いる文字列</returns>
        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            string lcsStr = "";

            if (this.BranchInformation != null)
            {
                // This mirrors the strict path, using the branch information's compare key.
                lcsStr += this.BranchInformation.MakeCompareString(dic);
            }

            return lcsStr;
        }

	}
}
