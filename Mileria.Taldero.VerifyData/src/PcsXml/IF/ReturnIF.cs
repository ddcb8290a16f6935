/*
 * Models a Return part read from XML, with its local ID, execution order and optional input
 * connection, and builds the strings the diff compares. GetPartsRefInfo bundles the ID, order and
 * the IDs from GetRefLocalId into a PartsRefInfo that points back to this part.
 * MakeLcsStringStrict and MakeCompareString hold the same pieces, "return", size and a suffix for
 * the referenced objects looked up in dic, but in a different order. MakeLcsStringLoose keeps only
 * the type name. ReturnIFCompare orders parts by LocalId.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// Return
	/// </summary>
	public class ReturnIF : SizeIF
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
        /// 入力接続
        /// </summary>
        [XmlElement("connectionPointIn")]
        public ConnectionPointInIF ConnectionPointIn { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public ReturnIF()
		{
            PartsCategory = Category.Fbd;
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
		/// 参照しているローカルIDを取得する
		/// </summary>
		/// <returns>ローカルID一覧</returns>
		public override List<int> GetRefLocalId()
        {
            List<int> refLocalIds = new List<int>();

            // A missing connectionPointIn element, or one without connections, gives an empty
            // list. Otherwise each connection adds its RefLocalId in order, and duplicates are
            // kept.
            if (ConnectionPointIn != null && ConnectionPointIn.Connections != null)
            {
                foreach (var conn in ConnectionPointIn.Connections)
				{
					refLocalIds.Add(conn.RefLocalId);
				}
			}

			return refLocalIds;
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
			partsRefInfo.RefLocalIds = GetRefLocalId();
			// The references are read again on every call, so the info reflects the current
			// connections.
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
			var builder = new StringBuilder();

			// 要素比較用文字列作成処理
			builder.Append("return");
            
            if (ConnectionPointIn != null && ConnectionPointIn.Connections != null)
			{
                // Here the reference suffix comes before the size. A 30×20 Return with no
                // connections gives "return,30,20"; with connections the suffix sits between
                // "return" and ",30,20".
                builder.Append(PcsXmlUtility.CreateReferedObjectLcsString(ConnectionPointIn.Connections, dic));
            }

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

			// The loose string is only the type name, so every Return part matches every other at
			// this level.
			ret += "return";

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
			var builder = new StringBuilder();

			// 比較用文字列作成処理
			builder.Append("return");
			// Unlike the strict string, the size comes before the reference suffix here. For a
			// connected Return the two stored strings therefore differ and cannot stand in for
			// each other.
			builder.Append("," + OriginalWidth.ToString());
			builder.Append("," + OriginalHeight.ToString());
            
            if (ConnectionPointIn != null && ConnectionPointIn.Connections != null)
			{
                builder.Append(PcsXmlUtility.CreateReferedObjectLcsString(ConnectionPointIn.Connections, dic));
            }

			CompareString = builder.ToString();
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
	public class ReturnIFCompare : IComparer<ReturnIF>
	{
        /// <summary>
        /// Compare
        /// </summary>
        /// <param name="x">ReturnIF1</param>
        /// <param name="y">ReturnIF2</param>
        /// <returns>結果</returns>
		public int Compare(ReturnIF x, ReturnIF y)
		{
			// A negative result when x has the smaller LocalId gives ascending ID order.
			return x.LocalId - y.LocalId;
		}
	}
}
