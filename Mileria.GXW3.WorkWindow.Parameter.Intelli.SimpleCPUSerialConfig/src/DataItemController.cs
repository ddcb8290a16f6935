/*
 * Holds one DataItemInfo per registrable setting for the serial unit and runs the checks that span
 * rows, alongside a single communication start wait time value. BuildItemInfoArray must run after
 * Initialize and before the other members: it fills the list from a SerialConfig, and every later
 * check, paste conversion, default restore and error marking works over that list.
 * CheckAllEditValue collects the results of the row checks and the cross-row checks, marks the
 * rows in error, and shows the first error. ApplyEditValue clears every modified flag, and
 * IsModified reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
	//2022/01/17
	//シリアル通信ユニット設定で使用する各アイテムの設定状態を取り扱う

	//2022/01/30
	//モジュールとシリアル通信ユニット設定の間に通信開始到達状機のWaitTime設定部を追加したため
	//通信開始到達状機のWaitTimeを設定・保持するメンバを追加した

	internal class DataItemController : List<DataItemInfo>
    {
		/// <summary>
		/// Window format information, filled by Setup in BuildItemInfoArray; it supplies the row
		/// count, the wait time description and the per-channel limits on communication targets.
		/// </summary>
		private ST_WNDINFO m_stWndInfo;
		private ushort m_wAssignMethod;
		private UInt32 m_dwCommStartWaitTime;
		/// <summary>
		/// Set only when CheckAndSetCommStartWaitTime stores a value different from the current
		/// one. It stays true even if the user later types the old value back, and only
		/// ApplyEditValue or Initialize clear it.
		/// </summary>
		private bool m_bCommStartWaitTimeModified;

		/// <summary>
		/// Resets the shared format information, the assign method and the wait time state. It does
		/// not clear the list; BuildItemInfoArray does that.
		/// </summary>
		public bool Initialize()
		{
			this.m_stWndInfo = new ST_WNDINFO();
			this.m_wAssignMethod = 1;
			this.m_dwCommStartWaitTime = 0;
			this.m_bCommStartWaitTimeModified = false;

			return true;
		}

		//通信開始到達状機WaitTimeの説明文字列を返す
		public string CommStartWaitTimeDescription
		{
			get { return m_stWndInfo.CommStartWaitTimeDescription; }
		}

		public UInt32 CommStartWaitTimeValue
		{
			get { return m_dwCommStartWaitTime; }
		}

		public ushort AssignMethod
		{
			get { return m_wAssignMethod; }
			// The new value is pushed into the rows in the list at the time of assignment only;
			// rows added later by BuildItemInfoArray do not get it from this setter.
			set { m_wAssignMethod = value;
			foreach (DataItemInfo dataItem in this)
			{
				dataItem.AssignMethod = value;
			}
			}
		}

		// 各項目を初期化する
		public bool BuildItemInfoArray(SerialUnitType serialUnit, SerialConfig serialConfig)
		{
			// Setup must run before the loop, because RegistMaxCount, which sets how many rows are
			// built, comes from it.
			this.m_stWndInfo.Setup(serialUnit);
			this.Clear();

			// With no config the wait time keeps whatever value it already had, for example 0
			// straight after Initialize.
			if(serialConfig != null)
            {
				m_dwCommStartWaitTime = serialConfig.Header.CommWaitTime;
            }

			// Builds exactly RegistMaxCount rows, for example indexes 0 to 15 when the count is
			// 16, whether or not the config holds a parameter for each of them.
			for (UInt32 i = 0; i < this.m_stWndInfo.RegistMaxCount; i++)
			{
				uint settingNo = 0;

				DataItemInfo dataItem = new DataItemInfo();
				// フォーマット情報は全部の項目共有するため
				dataItem.WndInfo = this.m_stWndInfo;
				dataItem.DataIndex = i;

				// Setting numbers are one-based while DataIndex is zero-based, so row index 0
				// looks up the parameter whose SettingNo is 1.
				settingNo = i + 1;

				// GS製データの設定
				ST_PARAMETER_ITEM realItem = (serialConfig == null) ? new ST_PARAMETER_ITEM() :
					serialConfig.Parameters.FirstOrDefault(x => x.SettingNo == settingNo);

				// When the config has no parameter with this SettingNo, FirstOrDefault passes the
				// type's default value to InitializeItem.
				dataItem.InitializeItem(realItem, settingNo);

				this.Add(dataItem);
			}

			return true;
		}

		// 入力されるテキストボックスのチェック
		public bool CheckAllEditValue(out List<ST_CHECKRESULT> checkResults)
		{
			checkResults = new List<ST_CHECKRESULT>();
			ST_CHECKRESULT checkResult;

			// 未入力チェック
			foreach (DataItemInfo dataItem in this)
			{
				if (!dataItem.CheckEmptyData(out checkResult))
				{
					checkResults.Add(checkResult);
				}
			}

			// If any row has an empty required field, every later check is skipped, so the user
			// sees only the empty-field errors first.
			if (!checkResults.Any())
			{
				// 交信設定チェック
				foreach (DataItemInfo dataItem in this)
				{
					if (!dataItem.CheckCommSettingValue(out checkResult))
					{
						checkResults.Add(checkResult);
					}
				}

				// デバイス重複チェック（Read/一括）
				CheckDeviceOverlapReadPattern(ref checkResults);

				// デバイス重複チェック（Write/個別）
				CheckDeviceOverlapWritePattern(ref checkResults);

				// The broadcast check runs only if the row checks and both overlap checks found
				// nothing. The communication target check then runs only if that check found
				// nothing as well.
				if (!checkResults.Any())
				{
					CheckBroadCast(ref checkResults);
				}

				// Commエラー
				if (!checkResults.Any())
				{
					CheckCommTarget(ref checkResults);
				}

				// These per-row point, transfer number and comment checks run whenever the empty
				// check passed, even if earlier checks in this branch already reported errors.
				foreach (DataItemInfo dataItem in this)
				{
					if (!dataItem.CheckBitDevicePoint(out checkResult))
					{
						checkResults.Add(checkResult);
					}

					if (!dataItem.CheckBitDeviceTransNo(true, out checkResult))
					{
						checkResults.Add(checkResult);
					}

					if (!dataItem.CheckBitDeviceTransNo(false, out checkResult))
					{
						checkResults.Add(checkResult);
					}

					if (!dataItem.CheckWordDevicePoint(out checkResult))
					{
						checkResults.Add(checkResult);
					}

					if (!dataItem.CheckWordDeviceTransNo(true, out checkResult))
					{
						checkResults.Add(checkResult);
					}

					if (!dataItem.CheckWordDeviceTransNo(false, out checkResult))
					{
						checkResults.Add(checkResult);
					}

					if (!dataItem.CheckComment(out checkResult))
					{
						checkResults.Add(checkResult);
					}
				}
			}
            
			// Runs even when the list is empty, so a clean pass also clears error marks left from
			// an earlier run.
			ChangeErrorStatus(checkResults);

			if (checkResults.Any())
			{
				// Only the first collected result is shown, so the check order above decides which
				// message the user sees.
				ST_CHECKRESULT errorSetting = checkResults.First();

				ErrorMessageHelper.ShowErrorMessage(errorSetting);
			}

			return !checkResults.Any();
		}

		#region デバイス重複チェック

		/// <summary>
		/// デバイス重複チェック（Read/一括）
		/// </summary>
		/// <returns>チェック結果</returns>
		private bool CheckDeviceOverlapReadPattern(ref List<ST_CHECKRESULT> checkResultsRef)
		{
			// check対象データ取得
			List<ST_CHECKRESULT> checkResults = new List<ST_CHECKRESULT>();
			// Only rows that are set and use the read pattern are compared. Bit devices and word
			// devices are checked separately, and each has its own column index for the error.
			List<DataItemInfo> readPatternDataItems = (from x in this
													  where x.IsSetting && x.IsReadPattern()
													  select x).ToList();

			// ビットデバイスチェック
			IEnumerable<DataItemInfo> bitDeviceDataItems = from x in readPatternDataItems
														   where x.HasBitDeviceSet
														   select x;
			List<ST_CHECKRESULT> bitCheckReadResults = CheckDeviceOverlapRead(bitDeviceDataItems, true, 14);

			checkResults.AddRange(bitCheckReadResults);

			// ワードデバイスチェック
			IEnumerable<DataItemInfo> wordDeviceDataItems = from x in readPatternDataItems
															where x.HasWordDeviceSet
															select x;
			List<ST_CHECKRESULT> wordCheckReadResults = CheckDeviceOverlapRead(wordDeviceDataItems, false, 22);

			checkResults.AddRange(wordCheckReadResults);

			checkResultsRef.AddRange(checkResults);
			return checkResults.Any();
		}

		/// <summary>
		/// Groups rows by the value string of column 2 and the device code, then compares every
		/// pair inside a group, so rows with different device codes are never compared.
		/// </summary>
		private List<ST_CHECKRESULT> CheckDeviceOverlapRead(IEnumerable<DataItemInfo> dataItems, bool bitDevice, int colIndex)
		{
			List<ST_CHECKRESULT> checkResults = new List<ST_CHECKRESULT>();

			// グループ化
			dataItems.Select(x => new
			{
				DataIndex = x.DataIndex,
				CommSettingType = x.GetValueString(2),
				Device = x.GetDeviceSetting(false, bitDevice)
			})
			.GroupBy(key => new
			{
				key.CommSettingType,
				key.Device.DeviceCode
			})
			.ToList()
			.ForEach(group => 
			{
				// エラー情報取得
				for (int index = 0; index < group.Count(); index++)
				{
					var itemCheckOrigin = group.ElementAt(index);

                    for (int nextIndex = index + 1; nextIndex < group.Count(); nextIndex++)
                    {
                        // Only the earlier row of an overlapping pair is flagged, once for each
                        // later row it overlaps. For example, if row 3 overlaps rows 5 and 8, row
                        // 3 gets two results while rows 5 and 8 get none from this pair.
                        if (itemCheckOrigin.Device.IsOverlap(group.ElementAt(nextIndex).Device))
                        {
							ST_CHECKRESULT checkResult = ErrorMessageHelper.MakeUIError(InputErrorCode.DeviceOverlap, itemCheckOrigin.DataIndex, colIndex);

							checkResults.Add(checkResult);
						}
					}		
				}
			});

			return checkResults;
		}

		/// <summary>
		/// デバイス重複チェック（Write/個別）
		/// >（機能設計書参照）6.3.4. （項目No.9の）Write/個別指定時のデバイス重複チェック
		/// </summary>
		/// <returns>チェック結果</returns>
		private bool CheckDeviceOverlapWritePattern(ref List<ST_CHECKRESULT> checkResultsRef)
		{
			// check対象データ取得
			List<ST_CHECKRESULT> checkResults = new List<ST_CHECKRESULT>();
			// Same pattern as the read check, but for set rows that use the write pattern.
			List<DataItemInfo> readPatternDataItems = (from x in this
													 where x.IsSetting && x.IsWritePattern()
													 select x).ToList();

			// ビットデバイスチェック
			IEnumerable<DataItemInfo> bitDeviceDataItems = from x in readPatternDataItems
														   where x.HasBitDeviceSet
														   select x;
			List<ST_CHECKRESULT> bitCheckReadResults = CheckDeviceOverlapWrite(bitDeviceDataItems, true, 14);
			checkResults.AddRange(bitCheckReadResults);

			// ワードデバイスチェック
			IEnumerable<DataItemInfo> wordDeviceDataItems = from x in readPatternDataItems
																	where x.HasWordDeviceSet
																	select x;
			List<ST_CHECKRESULT> wordCheckReadResults = CheckDeviceOverlapWrite(wordDeviceDataItems, false, 22);
			checkResults.AddRange(wordCheckReadResults);

			checkResultsRef.AddRange(checkResults);
			return checkResults.Any();
		}

		/// <summary>
		/// Grouping also uses the channel, the area code and the column 7 string, so the same
		/// device under different targets never counts as an overlap.
		/// </summary>
		private List<ST_CHECKRESULT> CheckDeviceOverlapWrite(IEnumerable<DataItemInfo> dataItems, bool bitDevice, int colIndex)
		{
			List<ST_CHECKRESULT> checkResults = new List<ST_CHECKRESULT>();

			// グループ化
			dataItems.Select(x => new
			{
				DataIndex = x.DataIndex,
				CommTargetSetting = x.GetCommTarget,
				CommSettingType = x.GetValueString(2),
				PLCNo = x.GetValueString(7), // 文字列
				Device = x.GetDeviceSetting(false, bitDevice)
			})
			.GroupBy(key => new
			{
				key.CommTargetSetting.ChannelNo,
				key.CommTargetSetting.AreaCode,
				key.CommSettingType,
				key.PLCNo,
				key.Device.DeviceCode
			})
			.ToList()
			.ForEach(group =>
			{
				// エラー情報取得
				for (int index = 0; index < group.Count(); index++)
				{
					var itemCheckOrigin = group.ElementAt(index);

					for (int nextIndex = index + 1; nextIndex < group.Count(); nextIndex++)
					{
						if (itemCheckOrigin.Device.IsOverlap(group.ElementAt(nextIndex).Device))
						{
							ST_CHECKRESULT checkResult = ErrorMessageHelper.MakeUIError(InputErrorCode.DeviceOverlap, itemCheckOrigin.DataIndex, colIndex);

							checkResults.Add(checkResult);
						}
					}
				}
			});

			return checkResults;
		}

		/// <summary>
		/// 一括モードの同時設定禁止チェック
		/// </summary>
		private bool CheckBroadCast(ref List<ST_CHECKRESULT> checkResultsRef)
		{
			// The check covers every row whose target passes IsModbus and has AreaCode 0, and the
			// rows are not filtered by IsSetting.
			List<ST_CHECKRESULT> checkResults = new List<ST_CHECKRESULT>();
			//一括はUDP/TCP交信のみのため、その他はチェックしない
			List<DataItemInfo> targetDataItems = (from x in this
											  where TargetUnitKind.IsModbus(x.GetCommTarget.UnitKind) && x.GetCommTarget.AreaCode == 0
											   select x).ToList();

			//同時に設定不可能の項目をチェック
			List<DataItemInfo> readPatternDataItems = (from readPattern in targetDataItems
													 where readPattern.IsReadPattern()
													 select readPattern).ToList();
			// Every read pattern row on such a target gets an error in column 4, however many
			// there are.
			if (readPatternDataItems.Count != 0)
			{
				foreach (var readPatternDataItem in readPatternDataItems)
				{
					ST_CHECKRESULT checkResult = ErrorMessageHelper.MakeUIError(InputErrorCode.BroadCastReadPatternNotSupport, readPatternDataItem.DataIndex, 4);

					checkResults.Add(checkResult);
				}
			}

			List<DataItemInfo> writePatternDataItems = (from writePattern in targetDataItems
													 where writePattern.IsWritePattern()
													 select writePattern).ToList();
			if (writePatternDataItems.Count != 0)
			{
				foreach (var writePatternDataItem in writePatternDataItems)
				{
					// A write pattern row on such a target is an error only when it has both a bit
					// device and a word device set.
					if (writePatternDataItem.HasBitDeviceSet && writePatternDataItem.HasWordDeviceSet)
					{
						ST_CHECKRESULT checkResult = ErrorMessageHelper.MakeUIError(InputErrorCode.BroadCastDeviceMultiSetting, writePatternDataItem.DataIndex, 6);
						checkResults.Add(checkResult);
					}
				}
			}
			
			checkResultsRef.AddRange(checkResults);
			return checkResults.Any();
		}

		// COMMエラー
		private bool CheckCommTarget(ref List<ST_CHECKRESULT> checkResultsRef)
		{
			List<ST_CHECKRESULT> checkResults = new List<ST_CHECKRESULT>();

			// Rows whose channel number is neither 1 nor 2 take no part in the target-count check.
			List<DataItemInfo> ch1DataItems = (from x in this
											   where x.GetCommTarget.ChannelNo == 1
											   select x).ToList();

			List<DataItemInfo> ch2DataItems = (from x in this
											   where x.GetCommTarget.ChannelNo == 2
											   select x).ToList();
			List<ST_CHECKRESULT> ch1CheckResults = CheckCommTargetSettingOver(ch1DataItems, m_stWndInfo.CommSettingMaxCh1);
			checkResults.AddRange(ch1CheckResults);

			List<ST_CHECKRESULT> ch2CheckResults = CheckCommTargetSettingOver(ch2DataItems, m_stWndInfo.CommSettingMaxCh2);
			checkResults.AddRange(ch2CheckResults);
			
			checkResultsRef.AddRange(checkResults);
			return checkResults.Any();
		}

		/// <summary>
		/// Reduces the rows to one per distinct (AreaCode, UnitKind) target, keeping the first row
		/// in list order, and reports at most one error per channel.
		/// </summary>
		private List<ST_CHECKRESULT> CheckCommTargetSettingOver(IEnumerable<DataItemInfo> channelDataItems, uint commTargetSetMax)
		{
			List<ST_CHECKRESULT> checkResults = new List<ST_CHECKRESULT>();

			List<DataItemInfo> commData = new List<DataItemInfo>();
			//key - 同じ通信先（UnitKind, AreaCode）のデータ項、
			//データ間の項目値による集約はGroupByを使用して行う
			commData = channelDataItems.GroupBy(x => new
			{
				x.GetCommTarget.AreaCode,
				x.GetCommTarget.UnitKind
			})
				.Select(y => y.First())
				.ToList();

			// Example: with a limit of 2 and targets A, B and C in that order, commData holds 3
			// entries. Index 2, the first row using target C, is flagged in column 4 if it is a
			// read pattern row, otherwise in column 6.
			if(commData.Count() > commTargetSetMax)
            {
				DataItemInfo dataItem = commData.ElementAtOrDefault((int)commTargetSetMax);
				int colIndex = (dataItem.IsReadPattern()) ? 4 : 6;
				ST_CHECKRESULT checkResult = ErrorMessageHelper.MakeUIError(InputErrorCode.CommTargetOver, dataItem.DataIndex, colIndex);
				checkResults.Add(checkResult);
			}

			return checkResults;
		}

		#endregion



		#region セットされた値のチェックと他の値への反映
		// row/col位置のデータインプットをチェック・コンバートする
		public bool CheckAndChangeInputString(int iRowID, int iCol, bool bMessage, ref string szInputString)
		{
			// The List indexer throws if iRowID is outside the built rows.
			DataItemInfo dataItem = this[iRowID];
			string szSrc = szInputString;
			// TryParse may rewrite szInputString. When the rewrite differs from the input
			// (ignoring case), the method calls itself on the new text until a pass leaves it
			// unchanged or fails.
			InputErrorCode error = dataItem.TryParse(szSrc, iCol, bMessage, ref szInputString);

			if (InputErrorCode.NoError != error)
			{
				if (bMessage)
				{
					// The error is built with row and column 0, since it is only used to show a
					// message and not to mark a cell.
					ST_CHECKRESULT uierror = ErrorMessageHelper.MakeUIError(error, 0, 0);

					// エラー状態として設定しているのではなく、ただ状態を取り扱うためだけのものなのでメーセージを表示しない場合もある
					if (!uierror.IsEmpty)
					{
						ErrorMessageHelper.ShowErrorMessage(uierror);
					}
				}

				return false;
			}

			// 違いあったら、もう一度チェックする
			return
				String.Compare(szSrc, szInputString, true) == 0 ||
				CheckAndChangeInputString(iRowID, iCol, bMessage, ref szInputString);
		}

		/// <summary>
		/// Validates the wait time text in three stages: empty text, text that is not a UInt32, and
		/// a value outside MinMaxValue.CommStartWaitTime. On any failure it shows a message and
		/// puts the stored value back into the caller's text.
		/// </summary>
		public bool CheckAndSetCommStartWaitTime(ref string szInputString)
		{
			//空文字は無効
			if(String.IsNullOrEmpty(szInputString))
            {
				string title = StringRes.GetString(GXW3StringID.ID_LG_CPU_10000);
				string strErrorMsg = StringRes.GetString(GXW3StringID.ID_LG_CPU_20002);
				MessageBox.Show(strErrorMsg,
									title,
									MessageBoxButtons.OK, MessageBoxIcon.Information);
				// Example: with 100 stored, an empty input turns szInputString back into "100" and
				// returns false, leaving the stored value and the flag unchanged.
				szInputString = m_dwCommStartWaitTime.ToString();
				return false;
			}

			//数値変換できない文字列が入力されていないかチェックする
			UInt32 dwValue = 0;
			if (!UInt32.TryParse(szInputString, out dwValue))
            {
				string title = StringRes.GetString(GXW3StringID.ID_LG_CPU_10000);
				string strErrorMsg = StringRes.GetString(GXW3StringID.ID_LG_CPU_20001);
				MessageBox.Show(strErrorMsg,
									title,
									MessageBoxButtons.OK, MessageBoxIcon.Information);
				//値を戻す
				szInputString = m_dwCommStartWaitTime.ToString();
				return false;
			}

			//入力可能範囲の数値か確認する
			if (!MinMaxValue.CommStartWaitTime.Valid(dwValue))
			{
				string title = StringRes.GetString(GXW3StringID.ID_LG_CPU_10000);
				string strErrorMsg = StringRes.GetString(GXW3StringID.ID_LG_CPU_20001);
				MessageBox.Show(strErrorMsg,
									title,
									MessageBoxButtons.OK, MessageBoxIcon.Information);
				szInputString = m_dwCommStartWaitTime.ToString();
				return false;
			}

			// Entering the value that is already stored, such as "100" over 100, returns true
			// without setting the modified flag.
			if(m_dwCommStartWaitTime != dwValue)
            {
				m_bCommStartWaitTimeModified = true;
            }

			m_dwCommStartWaitTime = dwValue;

			return true;
		}

		// データのペーストから交信先設定の値を取得する
		public bool ConvertCommTargetPasteString(string szPasteString, int iRow, ref CommTargetSetting stCommTargetData)
		{
			DataItemInfo dataItem = this[iRow];
			// The paste text must be exactly five ';'-separated unsigned integers, in the order
			// channel, area code, IP address, port and save method; any other count of parts is
			// rejected.
			string[] seg = szPasteString.Split(';');

			if (5 != seg.Length)
			{
				return false;
			}

			UInt32 ch, areaCode, ipAddress, port, saveMethod;

			if (!UInt32.TryParse(seg[0], out ch))
			{
				return false;
			}

			if (!UInt32.TryParse(seg[1], out areaCode))
			{
				return false;
			}

			if (!UInt32.TryParse(seg[2], out ipAddress))
			{
				return false;
			}

			if (!UInt32.TryParse(seg[3], out port))
			{
				return false;
			}

			if (!UInt32.TryParse(seg[4], out saveMethod))
			{
				return false;
			}

			// 正しいかどうかをチェックする
			if (!dataItem.CheckSettingValueCommTarget(ch, areaCode, ipAddress, port, saveMethod))
			{
				return false;
			}

			// stCommTargetData is written only after every step has passed, so any false return
			// leaves it untouched.
			stCommTargetData.Initialize(ch, areaCode, ipAddress, port, saveMethod);
			return true;
		}
		#endregion

		// 全てのデータをデフォルトに戻す
		public void RestoreDefaultValue(ref Mileria.GXW3.WorkWindow.Parameter.Common.OperationData operation)
		{
			foreach (DataItemInfo dataItem in this)
			{
				// Each row restores its values over the fixed range 1 to 27 and returns the
				// resulting edit records.
				List<Mileria.GXW3.WorkWindow.Parameter.Common.EdittingData> listNew = dataItem.RestoreDefaultValue_Range(1, 27);

				foreach (Mileria.GXW3.WorkWindow.Parameter.Common.EdittingData edit in listNew)
				{
					// Only records that report IsEditting are added, so rows already at their
					// defaults add nothing to the operation.
					if (edit.IsEditting())
					{
						operation.AddData(edit);
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds all error marks from the given list: first every row is cleared, then each
		/// result marks the row whose DataIndex matches it, at the result's column.
		/// </summary>
		public void ChangeErrorStatus(List<ST_CHECKRESULT> checkResultList)
		{
			// check結果により、状態を設定する
			foreach (DataItemInfo data in this)
			{
				data.SetError(false, -1);
			}

			foreach (ST_CHECKRESULT result in checkResultList)
			{
				uint dataIndex = result.DataIndex;
				DataItemInfo data = this.FirstOrDefault(x => x.DataIndex == dataIndex);

				// Results whose DataIndex matches no row are skipped.
				if (data != null)
				{
					data.SetError(true, result.ColIndex);
				}
			}
		}

		// チェックされたデータで上書きする
		public void ApplyEditValue()
		{
			// エディット状態を初期化する
			foreach (DataItemInfo dataItem in this)
			{
				// Clearing the row flags makes the current values the new baseline for IsModified;
				// no values are copied anywhere here.
				dataItem.ClearFlg();
			}

			// The wait time flag is reset together with the row flags, so IsModified returns false
			// right after this call.
			this.m_bCommStartWaitTimeModified = false;
		}

		// 修正された項目が存在するかどうかを確認する
		public bool IsModified()
		{
			// Returns true at the first modified row. Otherwise the result depends only on the
			// wait time flag.
			foreach (DataItemInfo data in this)
			{
				if (data.Modified)
				{
					return true;
				}
			}

			//通信開始到達状機WaitTimeの値の変更が行われていないか確認
			if(m_bCommStartWaitTimeModified)
            {
				return true;
            }

			return false;
		}
	}
}
