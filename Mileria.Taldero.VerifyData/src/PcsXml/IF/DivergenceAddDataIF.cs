/*
 * Wraps the single data element of a divergence's added data and forwards key building to it. Both
 * keys are the data element's key unchanged, or empty when the element is absent.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// 分岐の附加データ
	/// </summary>
	public class DivergenceAddDataIF : BaseIF
	{
		/// <summary>
		/// データ
		/// </summary>
		[XmlElement("data")]
		public DivergenceAddDataDataIF Data { get; set; }

		/// <summary>
		/// 厳密等価に用いる文字列を作成します
		/// </summary>
		/// <param name="dic"></param>
		/// <returns></returns>
		public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
		{
			string lcsStr = "";

			// A missing data element leaves the key empty instead of failing.
			if (this.Data != null)
			{
				// Together with the types below, a data element holding only Invisible="true"
				// gives "invisible" here.
				lcsStr += this.Data.MakeLcsStringStrict(dic);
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

            if (this.Data != null)
            {
                // This mirrors the strict path, using the data element's compare key.
                lcsStr += this.Data.MakeCompareString(dic);
            }

            return lcsStr;
        }

	}
}
