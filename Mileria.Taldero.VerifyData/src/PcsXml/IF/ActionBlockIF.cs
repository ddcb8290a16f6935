/*
 * Maps an SFC action block from XML through XmlSerializer attributes and gives graph code its id,
 * its execution order and the ids it takes input from. GetRefLocalId reads the one input point,
 * and GetPartsRefInfo bundles that list with the id, the order and the block itself. The strict
 * and compare keys are "actionBlock" plus, when an action is present, that action's own key; the
 * loose key is "actionBlock" alone. Each key builder also stores its result in an inherited
 * property. ActionBlockIFCompare sorts blocks by LocalId, ascending.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// SFCのアクションブロック
	/// PCS要素 【SFC】
	/// </summary>
	public class ActionBlockIF : SizeIF
	{
		#region プロパティ

		/// <summary>
		/// 構成する値の一意な識別子
		/// </summary>
		[XmlAttribute("localId")]
		public int LocalId { get; set; }

		/// <summary>
		/// 実行順序
		/// </summary>
		[XmlAttribute("executionOrderId")]
		public int ExecutionOrderId { get; set; }

		/// <summary>
		/// 接続ポイント
		/// </summary>
		[XmlElement("connectionPointIn")]
		public ConnectionPointInIF ConnectionPointIn { get; set; }

        /// <summary>
        /// アクション
        /// </summary>
        public virtual ActionIF Action { get; set; }

		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ActionBlockIF()
			: base()
		{
			// XmlSerializer builds objects through the parameterless constructor, so every
			// deserialized action block gets the SFC category here.
			this.PartsCategory = Category.Sfc;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="localId"></param>
		public ActionBlockIF(int localId)
			: this()
		{
			// Chaining to this() sets the category first; only the id differs from the
			// parameterless path.
			this.LocalId = localId;
		}

		/// <summary>
		/// LocalIdを取得します
		/// </summary>
		/// <returns></returns>
		public override int GetLocalId()
		{
			return LocalId;
		}

		/// <summary>
		/// 参照先のLocalIdを戻り値で取得します
		/// </summary>
		/// <returns></returns>
		public override List<int> GetRefLocalId()
		{
			// A new list is built on each call, so callers may change it freely; it stays empty
			// when there is no input point or it has no connections.
			List<int> refLocalId = new List<int>();

			// Both the input point and its connection list may be absent, and either one being
			// null means no references.
			if (this.ConnectionPointIn != null && this.ConnectionPointIn.Connections != null)
			{
				foreach (var conn in this.ConnectionPointIn.Connections)
				{
					// The order follows the connection order, and duplicate ids are kept.
					refLocalId.Add(conn.RefLocalId);
				}
			}

			return refLocalId;
		}


		/// <summary>
		/// 実行順序IDを取得します
		/// </summary>
		/// <returns></returns>
		public override int GetExecutionOrderId()
		{
			return this.ExecutionOrderId;
		}

		/// <summary>
		/// パーツの参照情報を戻り値で取得します
		/// </summary>
		/// <returns></returns>
		public override PartsRefInfo GetPartsRefInfo()
		{
			// RefLocalIds is recomputed here, so this snapshot matches the connections at the time
			// of the call.
			PartsRefInfo info = new PartsRefInfo()
			{
				LocalId = this.LocalId,
				ExecutionOrderId = this.ExecutionOrderId,
				RefLocalIds = this.GetRefLocalId(),
				Parts = this
			};

			return info;
		}

        /// <summary>
        /// PC構造情報の比較で使用する文字列を生成します
        /// </summary>
        /// <param name="dic">シンボルオブジェクト辞書</param>
        /// <returns>strNameWithArg</returns>
        override public string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
           // Worked example through FbdActionIF and InlineIF with worksheet "W" and no ST gives
           // "actionBlock" + "," + ",,W" = "actionBlock,,,W".
           string strNameWithArg = "";
            strNameWithArg += "actionBlock";

            // With no action the key is just "actionBlock", so action blocks without actions all
            // compare equal here.
            if (Action != null)
            {
                strNameWithArg += "," + Action.MakeLcsStringStrict(dic);
            }

            // The result is cached on the instance; FbdActionBlockIF overwrites this cache with
            // its longer key after calling this method.
            this.LcsStringStrict = strNameWithArg;

                    return strNameWithArg;
        }

        /// <summary>
        /// The loose key ignores the action, so any two action blocks match at the loose level.
        /// </summary>
        override public string MakeLcsStringLoose()
        {
            string strNameWithArg = "";
            strNameWithArg += "actionBlock";

            this.LcsStringLoose = strNameWithArg;

            return strNameWithArg;
        }

        /// <summary>
        /// 比較に用いる文字列を生成します。
        /// </summary>
        /// <param name="dic">シンボルオブジェクト辞書</param>
        /// <returns>strNameWithArg</returns>
        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            string strNameWithArg = "";
            strNameWithArg += "actionBlock";

            // Same layout as the strict key, but it uses the action's compare key instead.
            if (Action != null)
            {
                strNameWithArg += "," + Action.MakeCompareString(dic);
            }

            // The result is cached in CompareString; subclasses may replace it afterwards.
            this.CompareString = strNameWithArg;

            return strNameWithArg;
        }

	}

	/// <summary>
	/// アクションブロックの比較クラスです。
	/// ローカルIDでソートするために使用します。
	/// </summary>
	public class ActionBlockIFCompare : IComparer<ActionBlockIF>
	{
		#region IComparer<ActionBlockIF> メンバー

		/// <summary>
		/// 比較
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public int Compare(ActionBlockIF x, ActionBlockIF y)
		{
			// The result is negative, zero or positive as x's LocalId is below, equal to or above
			// y's, so sorting with this puts ids in ascending order.
			return x.LocalId - y.LocalId;
		}

		#endregion
	}
}
