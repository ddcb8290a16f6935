using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// ステップ附加データ
	/// PCS要素 【SFC】
	/// </summary>
	public class StepAddDataDataIF : BaseIF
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
		/// ステップインフォメーション
		/// </summary>
		[XmlElement("stepInformation")]
		public StepInformationIF StepInformation { get; set; }

		/// <summary>
		/// 厳密等価に用いる文字列を作成します
		/// </summary>
		/// <param name="dic"></param>
		/// <returns></returns>
		public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
		{
			string lcsStr = "";

			// Only the step information reaches the text. Name and HandleUnknown never change the
			// signature.
			if (this.StepInformation != null)
			{
				lcsStr += this.StepInformation.MakeLcsStringStrict(dic);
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

            // Uses the same content for the compare string, or an empty string when
            // StepInformation is absent.
            if (this.StepInformation != null)
            {
                lcsStr += this.StepInformation.MakeCompareString(dic);
            }

            return lcsStr;
        }
    }
}
