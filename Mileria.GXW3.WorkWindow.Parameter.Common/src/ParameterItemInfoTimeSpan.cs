/*
 * Time parameter item. The entity holds a double in base units; the cell shows that value divided
 * by Unit, as fixed-point text with DecPlace decimals. Registering multiplies by Unit again.
 * Example with Unit 1000 and DecPlace 2: stored 2500 is shown as "2.50" and written back as 2500.
 * TryParse cuts extra decimals and returns 11 so the caller can warn. Change notifications carry
 * the value in base units.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using System.Windows.Forms;


namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
	/// <summary>
	/// 時間パラメータ項目
	/// </summary>
	public class ParameterItemInfoTimeSpan : ParameterItemInfo
	{
		/// <summary>
		/// デフォルト設定値
		/// </summary>
		private string m_szDefaultValue;
		/// <summary>
		/// プロジェクト編集中の設定値
		/// </summary>
		private string m_szEditValue;

		/// <summary>
		/// コンストラクタ。
        /// </summary>
        /// <param name="EventTransferInstance">受け渡しクラスのインスタンス</param>
		public ParameterItemInfoTimeSpan(EventTransfer EventTransferInstance) : base(EventTransferInstance)
        {
			// An empty default is kept when DefaultValue is empty.
			m_szDefaultValue = "";
			// Stays empty until InitializeItem reads a stored value.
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
			////////////////////////////////
			// Entityから読み出したデフォルト値文字列を処理して格納

			// Entityからデフォルト値の取得
			if (false == String.IsNullOrEmpty(DefaultValue))
			{
				//小数点特例あり
				double dRet = 0;
				// An unparsable default fails initialization before the stored value is read.
				if (!double.TryParse(DefaultValue, System.Globalization.NumberStyles.Float,
							NumberFormat.DefaultInfo, out dRet))
				{
					// Initialization stops with the default still unset.
					return false;
				}

				// Converts from base units to display units. Example: "2500" with Unit 1000 gives
				// 2.5.
				dRet /= this.Unit;
				// "F" formatting rounds to DecPlace digits; with DecPlace 2, 2.5 becomes "2.50".
				m_szDefaultValue = dRet.ToString("F" + DecPlace.ToString(), NumberFormat.DefaultInfo);
			}


			// 選択済み設定値の取得
			if (GetEntitySettingValue())
			{
				// 選択済み値をコンバートして設定
				double dRet = 0;
				// Stored values arrive in base units as a double.
				uint uiResult = m_EntityAccessor.GetEditingValue_TimeSpan(NodeID, ref dRet);
				if (uiResult != 0)
				{
					// A failed read stops initialization.
					return false;
				}
				// The same conversion as the default, so both strings compare in the same form.
				dRet /= this.Unit;
				// Rounds to DecPlace digits in the same format as the default.
				m_szEditValue = dRet.ToString("F" + DecPlace.ToString(), NumberFormat.DefaultInfo);
			}

			// Both values were processed or skipped without error.
			return true;
		}
		#endregion

		#region 実時間設定用の実時間値取得・設定
		/// <summary>
		/// 実時間取得
		/// </summary>
		/// <param name="">szEditValue 実時間格納用アドレス</param>
		/// <returns>なし</returns>
		public override void GetValueString(ref string szString)
		{
			// An empty value shows as empty, with no unit text.
			if (string.IsNullOrEmpty(m_szEditValue))
			{
				// Empty text is returned for an empty value.
				szString = "";
				// The unit suffix is not added to empty text.
				return;
			}
			// Copies the display-unit text before the unit suffix is added.
			szString = m_szEditValue;

			// 時間単位文字列を付加する
			if (!string.IsNullOrEmpty(UnitStr))
			{
				// For example, "2.50" becomes "2.50 " followed by UnitStr. GetClipString returns
				// the text without this suffix.
				szString += " " + UnitStr;
			}
			
		}

		/// <summary>
		/// 実時間変更
		/// </summary>
		/// <param name="">szString 現在実時間</param>
		/// <returns>EdittingData 編集戻り値</returns>
		public override EdittingData SetValueString(string szString)
		{
			// A new EdittingData with no Col/Row set is returned when nothing changes.
			EdittingData ResultData = new EdittingData();

			// Pre-set to the input, so it survives whenever TryParse leaves it untouched.
			string szReviceString = szString;

			// 桁数オーバーのチェック
			TryParse(szString, ref szReviceString);

			// The code TryParse returns is not checked, so after an error (2) the raw input is
			// compared and stored. After empty input with a valid setting, "" is stored.
			if (szReviceString != m_szEditValue)
			{
				// The cell position is filled only when the text changed.
				ResultData.Col = DispCol;
				// The row of the changed cell.
				ResultData.Row = DispRow;
				// The previous display-unit text.
				ResultData.BeforeString = m_szEditValue;
				// The revised text that replaces the edit value.
				ResultData.AfterString = szReviceString;
				// 数値をEdit用変数にセットする
				m_szEditValue = szReviceString;
				// 修正フラグセット
				Modified = true;
				// 通知処理
				NotifyChange(m_szEditValue);
			}

			// Carries the cell position and before/after text only when the value changed.
			return ResultData;
		}

		/// <summary>
		/// 実時間を設定値として登録する
		/// </summary>
		/// <returns>
		/// true:処理成功、false:処理失敗
		/// </returns>
		public override bool RegistEditValue()
		{
			// Registers the current edit value.
			return RegistValue(m_szEditValue);
		}

		/// <summary>
		/// 実時間を設定値として登録する
		/// </summary>
		/// <param name="szEditValue">編集値</param>
		/// <returns>
		/// true:処理成功、false:処理失敗
		/// </returns>
		public override bool RegistEditValue(string szEditValue)
		{
			// Registers the text passed by the caller.
			return RegistValue(szEditValue);
		}

		/// <summary>
		/// デフォルト値に戻す
		/// </summary>
		/// <returns>EdittingData 編集戻り値</returns>
		public override EdittingData RestoreDefaultValue()
		{
			// An empty EdittingData is returned when the value is already the default.
			EdittingData ResultData = new EdittingData();

			// 編集用変数にデフォルト設定値をセットする
			if (m_szEditValue != m_szDefaultValue)
			{
				// 修正フラグセット
				Modified = true;
				// The cell position is recorded only when the default is applied.
				ResultData.Col = DispCol;
				// The row of the restored cell.
				ResultData.Row = DispRow;
				// The text before restoring.
				ResultData.BeforeString = m_szEditValue;
				// The default text being applied.
				ResultData.AfterString = m_szDefaultValue;
				// 数値をEdit用変数にセット
				m_szEditValue = m_szDefaultValue;
				// 通知処理
				NotifyChange(m_szEditValue);
			}

			// Carries before/after text only when the default was applied.
			return ResultData;
		}

		/// <summary>
		/// 現在値がデフォルト値か
		/// </summary>
		/// <returns>true:デフォルト値、false:デフォルト値ではない</returns>
		public override bool IsDefaultValue()
		{
			// Plain string comparison; both sides were formatted with the same DecPlace.
			return (m_szEditValue == m_szDefaultValue);
		}
		
		/// <summary>
		/// 数値項目かどうか
		/// </summary>
		/// <returns>数値項目である。</returns>
		public override bool IsNumericItem()
		{
			// Reported as numeric.
			return true;
		}

		/// <summary>
		/// 実数項目かどうか
		/// </summary>
		/// <returns>実数項目である。</returns>
		public override bool IsDecimalItem()
		{
			// Also reported as a real (fractional) value.
			return true;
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
			// Return codes: 0 means accepted, 2 means not a number, 11 means accepted after extra
			// decimals were cut.
			uint uiRetrun = 0;
			// Works on a copy so the caller's string is not changed by the trimming below.
			string szOrg = szString;

			// Empty input returns 0 either way. It is revised to zero only when the setting is not
			// valid; otherwise szReviceString is left as it was.
			if (string.IsNullOrEmpty(szOrg))
			{
				// 値が設定されていない場合の処理
				if (false == IsValidSetting())
				{
					// 0.0を設定
					decimal dTemp = (decimal)0.0;
					// With DecPlace 2 this gives "0.00".
					szReviceString = dTemp.ToString("F" + DecPlace.ToString(), NumberFormat.DefaultInfo);
				}
			}
			else
			{
				// 値が設定されている場合の処理
				decimal dTemp = 0;
				// TrimInvalidDecimalPlace sets this when it cut digits.
				bool bRevise = false;

				// 小数点以下桁数処理（カットする場合がある）
				TrimInvalidDecimalPlace(ref szOrg, ref bRevise);

				// デシマルコンポーネントの実数型評価
				if (!decimal.TryParse(szOrg, System.Globalization.NumberStyles.Float, NumberFormat.DefaultInfo, out dTemp))
				{
					// エラーが返った場合の処理
					uiRetrun = 2;
				}
				else
				{
					// 正常が返った場合の処理
					// 小数点限定で処理する
					szReviceString = dTemp.ToString("F" + DecPlace.ToString(), NumberFormat.DefaultInfo);

					// 値修正フラグによるエラー返却
					if (bRevise)
					{
						// Example with DecPlace 2: "1.23456" is cut to "1.23" and returns 11.
						// "1.2" gives "1.20" and returns 0. "abc" returns 2.
						uiRetrun = 11;
					}
				}
			}
			// szReviceString was changed only on success, or for empty input with an invalid
			// setting.
			return uiRetrun;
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
					// A non-empty InvalidValue wins only while ItemValid is false.
					return InvalidValue;
				}
			}
			// The edit text without the unit suffix.
			return m_szEditValue;
		}

		/// <summary>
		/// 修正メッセージの表示
		/// </summary>
		public override void ShowReviseMessage()
		{
			// The title is the same for both messages.
			string szDispString = StringResource.Instance.GetString(GXW3StringID.ID10000);    // タイトル
			        
			// Set in both branches below.
			string szMessageString;
			// The message depends on whether any decimals are allowed.
			if (DecPlace == 0)
			{
				// Used when no decimals are allowed.
				szMessageString = StringResource.Instance.GetString(GXW3StringID.ID31000);    // 値を修正しますか？（小数上限値）
			}
			else
			{
				// The message is formatted with DecPlace + 1; for example, DecPlace 2 passes 3.
				szMessageString = string.Format(StringResource.Instance.GetString(GXW3StringID.ID31001), DecPlace + 1);    // 値を修正しますか？（小数上限値）
			}
			// An information box with a single OK button; the user's choice is not read.
			MessageBox.Show(szMessageString, szDispString, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			
			// Nothing is returned to the caller.
			return;
		}

		#endregion

		#endregion
		#region プライベートメソッド
		/// <summary>
		///	実時間を設定値として登録する
		/// </summary>
		/// <param name="szValue">実時間</param>
		/// <returns></returns>
		private bool RegistValue(string szValue)
		{
			// 実時間検査
			if (string.IsNullOrEmpty(szValue) == true)
			{
				// 実時間無効値を登録
				return RegistSetting(false);
			}

			// decimalに変換して、設定値登録
			decimal Value = 0;
			//小数点特例あり
			if (!decimal.TryParse(szValue, System.Globalization.NumberStyles.Float, NumberFormat.DefaultInfo,
						out Value))
			{
				// Unparsable text fails before the value or the setting flag is touched. Empty
				// text only registers the setting as invalid and writes no value.
				return false;
			}
			// 精度あげたため、Unit分(*1000)を乗算し、整数にする（処理系変更したため）
			// 実数なら精度上げなくて良いので、そのように変更。
			Value *= (decimal)this.Unit;
			// The scaling is done in decimal before converting to double. Example: "2.50" with
			// Unit 1000 gives 2500.
			double Value2 = (double)Value;
			// Stored in base units, the form InitializeItem divides back.
			uint uiResult = m_EntityAccessor.SetEditingValue_TimeSpan(NodeID, ref Value2);

			if (uiResult != 0)
			{
				// A failed write stops before the setting flag is registered.
				return false;
			}

			// 設定値として登録
			if (false == RegistSetting(true))
			{
				// The valid flag is registered only after the value is written.
				return false;
			}

            // Both the value and the valid flag were stored.
            return true;
		}

		/// <summary>
		/// 小数点以下有効桁数概算値の文字列処理
		/// </summary>
		/// <param name="szTargetString">対象文字列</param>
		/// <param name="bRevise">修正したならTrue</param>
		private void TrimInvalidDecimalPlace(ref string szTargetString, ref bool bRevise)
		{   
			// Works on a local copy and writes back only when digits are cut.
			string szString = szTargetString;
			// Starts false so callers see true only when digits were removed.
			bRevise = false;

			// ドットを数える
			int index = szString.IndexOf(".");
			// Without a dot there are no decimals to cut.
			if (-1 == index)
			{
				// Returns without changes.
				return;
			}

			// 余計なドットがあるかどうか（1つしかないかどうか）チェック
			if (index != szString.LastIndexOf("."))
			{
				// Text with more than one dot is left for decimal.TryParse to reject.
				return;
			}
				
			// 小数点以下○桁。の場合、短いと何もしない（切り損ねるときはどっちにしても後の評価で切る）
			if (0 >= (szString.Length - (index + 1) - DecPlace))
			{
				// Example with DecPlace 2: "1.2" has 1 decimal, so 1 - 2 ≤ 0 and nothing is cut.
				return;										// 小数桁数以下に短いならそのまま
			}

			// 小数点以下の数値を切る。
			szTargetString = szString.Remove(index + 1 + DecPlace);
			// Cuts rather than rounds. Example: "3.14159" with DecPlace 2 has its dot at index 1,
			// so Remove(4) gives "3.14". With DecPlace 0, "5.7" becomes "5.", which still parses
			// as 5.
			bRevise = true;

			// szTargetString and bRevise now reflect the cut.
			return;
		}

		/// <summary>
		/// 値変更通知
		/// </summary>
		private void NotifyChange(string szValue)
		{
			// 登録しているかチェック
			if (m_EventTransferInstance.IsRegistNode(m_EntityAccessor.ConnectElementID, NodeID))
			{
				// If parsing fails, TryParse leaves this at 0, and 0 is sent.
				double dTemp = 0;
				//小数点特例あり
				if (double.TryParse(szValue, System.Globalization.NumberStyles.Float, NumberFormat.DefaultInfo,
					out dTemp))
				{
					// 実数単位から整数単位に変換する
					dTemp *= this.Unit;
				}

				// 受け渡し用のデータをエンティティから取得
				ParamEventArgs Args = m_EntityAccessor.CreateIntParamData_TimeSpan(dTemp);
				
				// イベント通知
				m_EventTransferInstance.FireNotify(m_EntityAccessor.ConnectElementID, NodeID, Args);
			}
		}

		#endregion
	}
}
