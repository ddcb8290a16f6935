using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// 変数
	/// </summary>
	public class VariableIF : BaseIF
	{
		/// <summary>
		/// 仮引数
		/// </summary>
		[XmlAttribute("formalParameter")]
		public string FormalParameter { get; set; }
		/// <summary>
		/// 否定か
		/// </summary>
		[XmlAttribute("negated")]
		public string Negated { get; set; }
		/// <summary>
		/// 非表示か
		/// </summary>
		[XmlAttribute("hidden")]
		public string Hidden { get; set; }
		/// <summary>
		/// 入力接続点
		/// </summary>
		[XmlElement("connectionPointIn")]
		public ConnectionPointIF ConnectionPointIn { get; set; }
		/// <summary>
		/// 出力接続点
		/// </summary>
		[XmlElement("connectionPointOut")]
		public ConnectionPointIF ConnectionPointOut { get; set; }
		/// <summary>
		/// ローカルID
		/// </summary>
		public int LocalId { get; set; }
        /// <summary>
        /// 装置名が非表示か。
        /// </summary>
        public bool IsHidden { get; set; }

        /// <summary>
        /// コネクタなどへの隠す可能性がないリンクに対してマークします。
        /// </summary>
        public bool MarkedAsHideable { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public VariableIF()
		{

		}

        /// <summary>
        /// 要素厳密比較用文字列を作成する。
        /// </summary>
		/// <param name="dic">dic</param>
        /// <returns>要素比較用文字列</returns>
		public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
		{
			// 要素比較用文字列作成処理
			string ret = "";

			// Hidden parameter names are left out, so renaming a hidden parameter is not seen as a
			// difference; only lower or upper case "true" counts as hidden.
			if (Hidden != "true" && Hidden != "TRUE")
			{
				ret += FormalParameter;
			}

			// モデルでtrueで帰ってきたらnegated、negatedがなかったらnull
			//比較用ストリングではnegatedの場合のみ、差分検出対象とする
			ret += "," + ((Negated == "true" || Negated == "TRUE") ? "negated" : "");

			// The commas are always written, so a visible parameter and an empty or hidden one
			// still keep the same field positions.
			if (ConnectionPointIn != null)
			{
				ret += "," + ConnectionPointIn.MakeLcsStringStrict(dic);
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

			if (Hidden != "true" && Hidden != "TRUE")
			{// hidden以外の場合
				ret += FormalParameter;
			}

			//比較用ストリングではnegatedの場合のみ、差分検出対象とする
			ret += "," + ((Negated == "true" || Negated == "TRUE") ? "negated" : "");

			if (ConnectionPointIn != null)
			{
				ret += "," + ConnectionPointIn.MakeCompareString(dic);
			}

			return ret;
		}
	}

    /// <summary>
    /// IComparer
    /// </summary>
    public class VariableIFCompareY : IComparer<VariableIF>
    {
        /// <summary>
        /// Compare
        /// </summary>
        /// <param name="x">VariableIF1</param>
        /// <param name="y">VariableIF2</param>
        /// <returns>結果</returns>
        public int Compare(VariableIF x, VariableIF y)
        {
            // Needs ConnectionPointIn and its RelPosition on both variables; a variable with no
            // input connection throws here.
            return x.ConnectionPointIn.RelPosition.OriginalY - y.ConnectionPointIn.RelPosition.OriginalY;
        }
    }
    
    /// <summary>
    /// IComparer
    /// </summary>
    public class VariableIFCompareX : IComparer<VariableIF>
    {
        /// <summary>
        /// Compare
        /// </summary>
        /// <param name="x">VariableIF1</param>
        /// <param name="y">VariableIF2</param>
        /// <returns>結果</returns>
        public int Compare(VariableIF x, VariableIF y)
        {
            return x.ConnectionPointIn.RelPosition.OriginalX - y.ConnectionPointIn.RelPosition.OriginalX;
        }
    }
}
