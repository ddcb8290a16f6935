using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// SFCアクション
	/// </summary>
	public class SfcActionIF : ActionIF
	{
		/// <summary>
		/// リファレンス
		/// </summary>
		[XmlElement("reference")]
		public ReferenceIF Reference { get; set; }

		/// <summary>
		/// 要素厳密比較用文字列を作成する。
		/// </summary>
		/// <param name="dic">dic</param>
		/// <returns>要素比較用文字列</returns>
		public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
		{
			// 要素比較用文字列作成処理
			string ret = "";
            
			// With no Reference the result is empty, and a present Reference always starts with a
			// comma.
			if (Reference != null)
			{
				ret += "," + Reference.MakeLcsStringStrict(dic);
			}

			return ret;
		}

		/// <summary>
		/// 比較用文字列を作成する
		/// </summary>
		/// <param name="dic">要素辞書</param>
		/// <returns>比較用文字列</returns>
		public override string MakeCompareString(Dictionary<int, SizeIF> dic)
		{
			// 比較用文字列作成処理
			string ret = "";

			if (Reference != null)
			{
				ret += "," + Reference.MakeCompareString(dic);
			}

			return ret;
		}
	}
}
