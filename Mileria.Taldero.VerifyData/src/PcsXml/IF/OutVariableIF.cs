/*
 * Models an output-variable part read from XML, with its local ID, execution order, optional input
 * connection and expression text, and builds the strings the diff compares. GetPartsRefInfo
 * bundles the ID, order and the IDs from GetRefLocalId into a PartsRefInfo that points back to
 * this part. MakeLcsStringStrict and MakeCompareString build the same text, "outVariable",
 * expression and size plus a suffix for the referenced objects looked up in dic. They keep it in
 * the inherited LcsStringStrict and CompareString fields. MakeLcsStringLoose keeps only the type
 * name, and OutVariableIFCompare orders parts by LocalId.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// 出力引数
	/// </summary>
	public class OutVariableIF : SizeIF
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
        /// 式
        /// </summary>
        [XmlElement("expression")]
        public string Expression { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public OutVariableIF()
		{
            PartsCategory = Category.Fbd;
		}

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="localId">ローカルID</param>
		public OutVariableIF(int localId)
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
		/// 参照しているローカルIDを取得する
		/// </summary>
		/// <returns>ローカルID一覧</returns>
		public override List<int> GetRefLocalId()
		{
			var refLocalIds = new List<int>();

            // A missing connectionPointIn element, or one without connections, gives an empty list
            // rather than an exception. Otherwise each connection adds its RefLocalId in list
            // order, and duplicates are kept.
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
			// The references are read again on every call, so the info reflects the connections as
			// they are at call time.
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
			var builder = new StringBuilder();

			// 要素比較用文字列作成処理
			builder.Append("outVariable");
			// Expression is joined as is, so a null expression leaves an empty field. Expression
			// "Y0" with width 40 and height 20 gives "outVariable,Y0,40,20" before any reference
			// suffix; with a null expression the same part gives "outVariable,,40,20".
			builder.Append("," + Expression);
			builder.Append("," + OriginalWidth.ToString());
			builder.Append("," + OriginalHeight.ToString());
            
            if (ConnectionPointIn != null && ConnectionPointIn.Connections != null)
			{
                // The suffix is added only when connections exist, so an unconnected output
                // variable is compared by expression and size alone.
                builder.Append(PcsXmlUtility.CreateReferedObjectLcsString(ConnectionPointIn.Connections, dic));
            }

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

			// The loose string holds only the type name, so any two output variables are equal at
			// this level whatever their expression, size or connections.
			ret += "outVariable";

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
			builder.Append("outVariable");
			builder.Append("," + Expression);
			builder.Append("," + OriginalWidth.ToString());
			builder.Append("," + OriginalHeight.ToString());

            if (ConnectionPointIn != null && ConnectionPointIn.Connections != null)
			{
                builder.Append(PcsXmlUtility.CreateReferedObjectLcsString(ConnectionPointIn.Connections, dic));
            }

			// Built in the same order as the strict string, so for the same part and dictionary
			// the two stored texts are equal.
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
	public class OutVariableIFCompare : IComparer<OutVariableIF>
	{
        /// <summary>
        /// Compare
        /// </summary>
        /// <param name="x">OutVariableIF1</param>
        /// <param name="y">OutVariableIF2</param>
        /// <returns>結果</returns>
		public int Compare(OutVariableIF x, OutVariableIF y)
		{
			// Gives a negative result when x has the smaller LocalId, which sorts parts in
			// ascending ID order.
			return x.LocalId - y.LocalId;
		}
	}
}
