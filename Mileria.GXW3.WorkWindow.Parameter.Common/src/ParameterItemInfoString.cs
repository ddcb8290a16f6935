using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;


namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
	/// <summary>
	/// 文字列パラメータ項目
	/// </summary>
	public class ParameterItemInfoString : ParameterItemInfo
	{
		/// <summary>
		/// デフォルト設定値
		/// </summary>
		protected string m_szDefaultValue;
		/// <summary>
		/// プロジェクト編集中の設定値
		/// </summary>
		protected string m_szEditValue;

		/// <summary>
		/// コンストラクタ。
        /// </summary>
        /// <param name="EventTransferInstance">受け渡しクラスのインスタンス</param>
		public ParameterItemInfoString(EventTransfer EventTransferInstance)
			: base(EventTransferInstance)
        {
			// Both values start empty, so before initialization the item counts as default.
			m_szDefaultValue = "";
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
			// Entityから読み出したデフォルト値文字列を処理して格納
			m_szDefaultValue = DefaultValue;

			// 選択済み設定値の取得
			if (GetEntitySettingValue())
			{
				// 選択済み値をコンバートして設定
				uint uiResult = m_EntityAccessor.GetEditingValue_String(NodeID, ref m_szEditValue);
				// On a read error the edit value may be left as it was when the call failed.
				if (uiResult != 0)
				{
					return false;
				}
			}

			return true;
		}
		#endregion

		#region 文字列設定用の文字列取得・設定
		/// <summary>
		/// 文字列取得
		/// </summary>
		/// <param name="">szEditValue 文字列格納用アドレス</param>
		/// <returns>なし</returns>
		public override void GetValueString(ref string szString)
		{
			if (string.IsNullOrEmpty(m_szEditValue))
			{
				szString = "";
				return;
			}
			szString = m_szEditValue;
		}

		/// <summary>
		/// 文字列変更
		/// </summary>
		/// <param name="">szString 現在文字列</param>
		/// <returns>EdittingData 編集戻り値</returns>
		public override EdittingData SetValueString(string szString)
		{
			EdittingData ResultData = new EdittingData();

			// Text is stored as typed, with no trimming or validation, and no change notification
			// is raised, unlike IP and time items.
			if (szString != m_szEditValue)
			{
				ResultData.Col = DispCol;
				ResultData.Row = DispRow;
				ResultData.BeforeString = m_szEditValue;
				ResultData.AfterString = szString;
				// 文字をEdit用変数にセットする
				m_szEditValue = szString;
				// 修正フラグセット
				Modified = true;
			}

			return ResultData;
		}

		/// <summary>
		/// デフォルト値に戻す
		/// </summary>
		/// <returns>EdittingData 編集戻り値</returns>
		public override EdittingData RestoreDefaultValue()
		{
			EdittingData ResultData = new EdittingData();

			// 編集用変数にデフォルト設定値をセットする
			if (m_szEditValue != m_szDefaultValue)
			{
				// 修正フラグセット
				Modified = true;
				ResultData.Col = DispCol;
				ResultData.Row = DispRow;
				ResultData.BeforeString = m_szEditValue;
				ResultData.AfterString = m_szDefaultValue;
				// 文字をEdit用変数にセット
				m_szEditValue = m_szDefaultValue;
			}

			return ResultData;
		}

		/// <summary>
		/// 文字列を設定値として登録する
		/// </summary>
		/// <returns>
		/// true:処理成功、false:処理失敗
		/// </returns>
		public override bool RegistEditValue()
		{
			return RegistValue(m_szEditValue);
		}

		/// <summary>
		/// 文字列を設定値として登録する
		/// </summary>
		/// <param name="szEditValue">編集値</param>
		/// <returns>
		/// true:処理成功、false:処理失敗
		/// </returns>
		public override bool RegistEditValue(string szEditValue)
		{
			return RegistValue(szEditValue);
		}

		/// <summary>
		/// 現在値がデフォルト値か
		/// </summary>
		/// <returns>true:デフォルト値、false:デフォルト値ではない</returns>
		public override bool IsDefaultValue()
		{
			return  (m_szEditValue == m_szDefaultValue);
		}
		
		/// <summary>
		/// 文字列かチェックする
		/// </summary>
		/// <param name="">szString 文字列</param>
		/// <param name="">szReviceString エラーになった場合の修正文字バッファ</param>
		/// <param name="">bMessage メッセージボックスを出す出さない</param>
		/// <returns>uint 返却値</returns>
		public override uint TryParse(string szString, ref string szReviceString, bool bMessage = false)
		{
			int uiRetrun = 0;
			// Every string is accepted unchanged with code 0.
			szReviceString = szString;	// そのままを戻す。
			return (uint)uiRetrun;
		}

		/// <summary>
		/// クリップボード用文字列取得
		/// </summary>
		/// <returns>コピー値文字列</returns>
		public override string GetClipString()
		{
			// 正常なセル値かチェック
			if (false == ItemValid)
			{
				// 無効値設定に値があるならそれを返却
				if ("" != InvalidValue)
				{
					return InvalidValue;
				}
			}

			string szString = "";
			GetValueString(ref szString);
			return szString;
		}

				
		#endregion

		#endregion
		#region プライベートメソッド
		/// <summary>
		///	文字列を設定値として登録する
		/// </summary>
		/// <param name="szValue">文字列</param>
		/// <returns></returns>
		private bool RegistValue(string szValue)
		{
			// 文字列検査
			if (string.IsNullOrEmpty(szValue) == true)
			{
				// 文字列無効値を登録
				if (false == RegistSetting(false))	
				{
					// An empty value is still written as text after being marked invalid; only a
					// failure in RegistSetting stops it.
					return false;
				}
			}
			else if (false == RegistSetting(true))
			{
				return false;
			}

			// A non-empty value marks the setting valid before it is written.
			uint uiResult = m_EntityAccessor.SetEditingValue_String(NodeID, ref szValue);
			if (uiResult != 0)
			{
				return false;
			}

			return true;
		}
		#endregion
	}
}
