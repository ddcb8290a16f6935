/*
 * Builds the key fragment for a transition condition from its reference alone. The connection
 * point is mapped from XML but never affects either key. A condition without a reference yields an
 * empty string.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// 状態遷移条件
	/// </summary>
	public class ConditionIF : BaseIF
	{
		/// <summary>
		/// リファレンス
		/// </summary>
		[XmlElement("reference")]
		public ReferenceIF Reference { get; set; }

		/// <summary>
		/// 接続ポイント
		/// </summary>
		[XmlElement("connectionPointIn")]
		public ConnectionPointInIF ConnectionPointIn { get; set; }

		/// <summary>
		/// 厳密等価に用いる文字列を作成します
		/// </summary>
		/// <param name="dic"></param>
		/// <returns></returns>
		public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
		{
			// The result starts empty so that a missing reference contributes nothing, rather than
			// a lone comma.
			string strNameWithArg = "";

			if (Reference != null)
			{
				// A reference named "Go" gives ",Go"; the leading comma separates it from whatever
				// the caller put before it.
				strNameWithArg += "," + Reference.MakeLcsStringStrict(dic);
			}

			return strNameWithArg;
		}

        /// <summary>
        /// 比較に用いる文字列を作成します。
        /// </summary>
        /// <param name="dic">オブジェクト辞書</param>
        /// <returns>比較に用いる文字列</returns>
        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            string strNameWithArg = "";

            if (Reference != null)
            {
                // This mirrors the strict path, using the reference's compare key.
                strNameWithArg += "," + Reference.MakeCompareString(dic);
            }

            return strNameWithArg;
        }
	}
}
