using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;


namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
	/// <summary>
	/// 集計パラメータ項目
	/// </summary>
	public class ParameterItemInfoTotal : ParameterItemInfo
	{
		/// <summary>
		/// プロジェクト編集中の設定値
		/// </summary>
		private string m_szEditValue;

		/// <summary>
		/// コンストラクタ。
        /// </summary>
        /// <param name="EventTransferInstance">受け渡しクラスのインスタンス</param>
		public ParameterItemInfoTotal(EventTransfer EventTransferInstance) : base(EventTransferInstance)
        {
			m_szEditValue = "";
		}

        #region オーバーライドメソッド。

		#region 初期化処理(表示処理の初期化処理)
		/// <summary>
		/// 初期化処理(表示処理の初期化処理)
		/// </summary>
		/// <returns>true:成功、false:失敗</returns>
		public override bool InitializeItem()
		{
			return true;
		}
		#endregion

		#region 集計設定用の集計値取得・設定
		/// <summary>
		/// 集計取得
		/// </summary>
		/// <param name="">szEditValue 集計格納用アドレス</param>
		/// <returns>なし</returns>
		public override void GetValueString(ref string szString)
		{
			// The total is shown as last set, with no parsing or validation.
			szString = m_szEditValue;

			// 単位文字列を付加する
			if (!string.IsNullOrEmpty(UnitStr))
			{
				szString += " " + UnitStr;
			}
		}

		/// <summary>
		/// 集計変更
		/// </summary>
		/// <param name="">szString 現在集計</param>
		/// <returns>EdittingData 編集戻り値</returns>
		public override EdittingData SetValueString(string szString)
		{
			EdittingData ResultData = new EdittingData();

			// 数値をEdit用変数にセットする
			m_szEditValue = szString;
			return ResultData;
		}

		#endregion

		#endregion
	}
}
