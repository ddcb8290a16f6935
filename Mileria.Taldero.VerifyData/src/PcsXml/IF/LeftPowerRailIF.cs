using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// 左パワーレール
	/// </summary>
	public class LeftPowerRailIF : SizeIF
    {
        /// <summary>
        /// ローカルID
        /// </summary>
        [XmlAttribute("localId")]
        public int LocalId { get; set; }

        /// <summary>
        /// 実行順
        /// </summary>
        [XmlAttribute("executionOrderId")]
        public int ExecutionOrderId { get; set; }

        /// <summary>
		/// 出力接続
		/// </summary>
        [XmlElement("connectionPointOut")]
        public List<ConnectionPointIF> ConnectionPointOuts { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public LeftPowerRailIF()
		{
            // Left power rails count as Fbd parts, the same category as OutVariableIF and
            // ReturnIF.
            PartsCategory = Category.Fbd;
		}

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="localId">ローカルID</param>
		public LeftPowerRailIF(int localId)
            : this()
		{
            LocalId = localId;
		}

		/// <summary>
		/// ローカルIDを取得する。
		/// </summary>
		/// <returns>ローカルID</returns>
		public override int GetLocalId()
		{
			return LocalId;
		}

		/// <summary>
		/// 部品の参照情報を取得する
		/// </summary>
		/// <returns>部品の参照情報</returns>
		public override PartsRefInfo GetPartsRefInfo()
		{
			var partsRefInfo = new PartsRefInfo();

			partsRefInfo.LocalId = LocalId;
			partsRefInfo.ExecutionOrderId = ExecutionOrderId;
			// The rail has no input connection, so this uses the base GetRefLocalId and always
			// gets an empty list.
			partsRefInfo.RefLocalIds = GetRefLocalId();
			partsRefInfo.Parts = this;

			return partsRefInfo;
		}

        /// <summary>
        /// 要素厳密比較用文字列を作成する。
        /// </summary>
        /// <param name="dic">dic</param>
        /// <returns>要素比較用文字列</returns>
		public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
		{
			// The strict string is cached after the first call; a later change to width or height
			// is not reflected unless LcsStringStrict is cleared.
			if (!String.IsNullOrEmpty(LcsStringStrict))
			{ // 作成済の場合、作成結果を返す
				return LcsStringStrict;
			}

			// 要素比較用文字列作成処理
			StringBuilder builder = new StringBuilder();
			// The rail has no inputs, so kind and size are the only things to compare; dic is not
			// used.
			builder.Append("leftPowerRail");
			builder.Append("," + OriginalWidth.ToString());
			builder.Append("," + OriginalHeight.ToString());

			LcsStringStrict = builder.ToString();
			return LcsStringStrict;
		}

        /// <summary>
        /// 要素比較用文字列を作成する。
        /// </summary>
        /// <returns>要素比較用文字列</returns>
		public override string MakeLcsStringLoose()
		{
			// 要素比較用文字列作成処理
			string ret = "";

			// The loose string holds only the kind, so any two rails match each other under the
			// loose comparison.
			ret += "leftPowerRail";

			LcsStringLoose = ret;
			return LcsStringLoose;
		}

		/// <summary>
		/// 比較用文字列を作成する
		/// </summary>
		/// <param name="dic">要素辞書</param>
		/// <returns>比較用文字列</returns>
		public override string MakeCompareString(Dictionary<int, SizeIF> dic)
		{
			// 比較用文字列作成処理
			string ret = "leftPowerRail";
			// Unlike the strict string this is rebuilt on every call, so it always reflects the
			// current size.
			ret += "," + OriginalWidth.ToString();
			ret += "," + OriginalHeight.ToString();

			CompareString = ret;
			return CompareString;
		}
        
        /// <summary>
		/// 実行順番号を取得する。
		/// </summary>
		/// <returns>実行順値</returns>
		public override int GetExecutionOrderId()
		{
			return ExecutionOrderId;
		}
	}

	/// <summary>
    /// IComparer
	/// </summary>
	public class LeftPowerRailIFCompare : IComparer<LeftPowerRailIF>
	{
        /// <summary>
        /// Compare
        /// </summary>
        /// <param name="x">LeftPowerRailIF1</param>
        /// <param name="y">LeftPowerRailIF2</param>
        /// <returns>結果</returns>
		public int Compare(LeftPowerRailIF x, LeftPowerRailIF y)
		{
			// Subtraction ordering assumes LocalId values are far enough from int limits that the
			// difference cannot overflow.
			return x.LocalId - y.LocalId;
		}
	}
}
