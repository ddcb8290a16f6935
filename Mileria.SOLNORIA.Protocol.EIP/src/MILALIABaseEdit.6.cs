/*
 * Implements the station-list grid commands of the edit screen: whether the selection may move up
 * or down, delete, refresh, copy and paste. Each command checks IsAbnormalRangeSelect first and
 * then reads the selected rows through GetSelectedRowBindingDataList. When a master station is
 * among the selected rows, moving is blocked, delete resets the cell instead, and copy puts only
 * text on the clipboard. Copy writes the table text plus two serialized custom clipboard formats,
 * the station list and the connection lists. Paste reads those formats back, checks station,
 * connection and PPS limits, and only then calls PasteUnit. The uint methods return
 * SOLNORIAReturnCode values; the void handlers report failures themselves with
 * MILALIAMessageViewer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Mileria.SOLNORIA.Common;
using System.IO;
using System.Runtime.Serialization;

namespace Mileria.SOLNORIA.Protocol.EIP
{
	/// <summary>
	/// 親画面共有分クラス
	/// </summary>
	internal partial class MILALIABaseEdit : SOLNORIABaseEdit
	{
		#region 全局リスト上で上へ移動ボタンクリック時の処理
		/// <summary>
		/// Computes both move flags from the current grid selection and returns SUCCESS or
		/// SYSTEM_ERROR. Every early exit sets both flags to false, so a caller can use the flags
		/// without checking the return code first.
		/// </summary>
		private uint CanMoveStation(out bool bCanMoveUp, out bool bCanMoveDown)
		{
			// The flags start as true and are only ever cleared; each later check can only remove
			// a direction.
			bCanMoveUp = true;
			bCanMoveDown = true;

			try
			{
				bool bIsAbnormalRangeSelect = false;
				if (SOLNORIAReturnCode.SUCCESS != IsAbnormalRangeSelect(out bIsAbnormalRangeSelect))
				{
					bCanMoveUp = false;
					bCanMoveDown = false;
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				// A selection that IsAbnormalRangeSelect flags blocks both directions, but it is
				// not an error, so SUCCESS is returned.
				if (true == bIsAbnormalRangeSelect)
				{
					bCanMoveUp = false;
					bCanMoveDown = false;
					return SOLNORIAReturnCode.SUCCESS;
				}

				List<IMNCEIPStationBindingAdapter> cSelectedRowDataList = null;
				if (SOLNORIAReturnCode.SUCCESS != GetSelectedRowBindingDataList(out cSelectedRowDataList))
				{
					bCanMoveUp = false;
					bCanMoveDown = false;
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				//複数のセルを選択していないならば選択位置をカバーする
				if (0 == cSelectedRowDataList.Count && 1 == this.cStationList.SelectedCells.Count)
				{
					// If no whole rows are selected and exactly one cell is, that cell's row
					// stands in for the selection. A single cell in row 4, for example, is treated
					// as row 4 being selected.
					cSelectedRowDataList.Add(this.cStationList.Rows[this.cStationList.SelectedCells[0].RowIndex].DataBoundItem as IMNCEIPStationBindingAdapter);
				}

				//基準局が選択されている場合は上下移動不可
				if (0 == cSelectedRowDataList.Count || -1 != cSelectedRowDataList.FindIndex(data => data.bIsMasterStation))
				{
					// An empty selection, or one that includes the master station, blocks both
					// directions.
					bCanMoveUp = false;
					bCanMoveDown = false;
					return SOLNORIAReturnCode.SUCCESS;
				}

				//選択範囲に最初の局が含まれる場合は上移動不可
				MILALIALocalStationBindingAdapter cFirstLocalStationData = this.cStationList.Rows.Cast<DataGridViewRow>()
					.First(row => row.DataBoundItem is MILALIALocalStationBindingAdapter).DataBoundItem as MILALIALocalStationBindingAdapter;
				// The first and last local stations are found by scanning the grid rows for
				// MILALIALocalStationBindingAdapter items. If the grid has none, First or Last
				// throws and the catch returns SYSTEM_ERROR.
				if (-1 != cSelectedRowDataList.FindIndex(data => data == cFirstLocalStationData))
				{
					bCanMoveUp = false;
				}

				//選択範囲に最後の局が含まれる場合は下移動不可
				MILALIALocalStationBindingAdapter cLastLocalStationData = this.cStationList.Rows.Cast<DataGridViewRow>()
					.Last(row => row.DataBoundItem is MILALIALocalStationBindingAdapter).DataBoundItem as MILALIALocalStationBindingAdapter;
				// Example: with local stations in rows 1–5 and rows 4–5 selected, up stays true
				// and down becomes false.
				if (-1 != cSelectedRowDataList.FindIndex(data => data == cLastLocalStationData))
				{
					bCanMoveDown = false;
				}

				return SOLNORIAReturnCode.SUCCESS;
			}
			catch
			{
				// Any exception clears both flags, so a failed check never allows a move.
				bCanMoveUp = false;
				bCanMoveDown = false;
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}
		}
		#endregion

		#region 全局リスト削除ボタンクリック時処理
		/// <summary>
		/// 全局リスト削除ボタンクリック時処理
		/// </summary>
		/// <returns>処理結果</returns>
		private uint OnDeleteStationList()
		{
			// Deletes the selected local stations, or resets the cell when nothing deletable is
			// selected. It then leaves one row selected and focused.
			try
			{
				//他の範囲が選択されている場合選択解除してメッセージ表示して復帰
				bool bIsAbnormalRangeSelect = false;
				if (SOLNORIAReturnCode.SUCCESS != IsAbnormalRangeSelect(out bIsAbnormalRangeSelect))
				{
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}
				// Unlike copy and paste, a failure inside IsAbnormalRangeSelect returns
				// SYSTEM_ERROR without a message; only the abnormal-selection case shows
				// MSGID_00010006.
				if (true == bIsAbnormalRangeSelect)
				{
					MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010006);
					return SOLNORIAReturnCode.SUCCESS;
				}

				//選択している局を取得
				List<IMNCEIPStationBindingAdapter> cSelectedRowDataList = null;
				if (SOLNORIAReturnCode.SUCCESS != GetSelectedRowBindingDataList(out cSelectedRowDataList))
				{
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				//削除対象の局がなく、基準局が選択されていた場合は、未設置にもどす
				if (0 == cSelectedRowDataList.Count || cSelectedRowDataList.FindIndex(data => data.bIsMasterStation) != -1)
				{
					// Reached when no whole rows are selected or the master station is among them.
					// Nothing is deleted: InitializeCell runs and the figure is redrawn.
					if (SOLNORIAReturnCode.SUCCESS != InitializeCell())
					{
						return SOLNORIAReturnCode.SYSTEM_ERROR;
					}

					//図表示を更新
					UpdateFigureView();
				}
				//若しくは、削除処理を実行
				else
				{
					//フォーカス位置を取得
					int iFocusIndex = this.cStationList.Rows.Cast<DataGridViewRow>().
						First(row => row.DataBoundItem == cSelectedRowDataList.First()).Index;

					//削除対象の局のメニューを削除して、削除処理
					foreach (MILALIALocalStationBindingAdapter data in cSelectedRowDataList)
					{
						// The row index of the first selected item is captured before deletion,
						// because the rows are gone afterwards. Each doomed row also loses its
						// context menu before DeleteStation removes its data.
						this.cStationList.Rows.Cast<DataGridViewRow>().First(row => row.DataBoundItem == data).ContextMenuStrip = null;
					}
					if (SOLNORIAReturnCode.SUCCESS != ((MILALIAConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).DeleteStation(cSelectedRowDataList.Cast<MILALIALocalStationBindingAdapter>().ToList()))
					{
						return SOLNORIAReturnCode.SYSTEM_ERROR;
					}

					// The grid returns to full-row selection so that the focus set below
					// highlights a whole row.
					this.cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
					//選択解除
					this.cStationList.ClearSelection();

					//フォーカス位置を設定
					if (iFocusIndex <= this.cStationList.Rows.Count - 1)
					{
						// The focus stays at the same index when a row still exists there.
						// Example: five rows with rows 3–4 deleted leaves three rows (0–2), so
						// index 3 is out of range and the else branch focuses row 2.
						this.cStationList.CurrentCell = this.cStationList[0, iFocusIndex];
						this.cStationList.Rows[iFocusIndex].Selected = true;
					}
					else
					{
						this.cStationList.CurrentCell = this.cStationList[0, this.cStationList.Rows.Count - 1];
						this.cStationList.Rows[this.cStationList.Rows.Count - 1].Selected = true;
					}
				}
			}
			catch
			{
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}

			return SOLNORIAReturnCode.SUCCESS;
		}
		#endregion

		#region 全局リスト更新ボタンクリック時処理
		/// <summary>
		/// 全局リスト更新ボタンクリック時処理
		/// </summary>
		/// <param name="bUpdateProfile">プロファイル情報をリセットする場合はtrue、しない場合はfalse</param>
		/// <returns></returns>
		private uint RefreshStationList(bool bUpdateProfile = false)
		{
			// SuspendLayout is paired with ResumeLayout in the finally block, so layout resumes
			// even on the early SYSTEM_ERROR return or an exception.
			try
			{
				//表示更新終了まで、描画停止
				this.cStationList.SuspendLayout();

				//プロファイル情報更新
				if (bUpdateProfile)
				{
					// With bUpdateProfile set, the unit catalog data is reset from the core
					// control's protocol catalog before the grid is invalidated and the figure
					// redrawn.
					if (SOLNORIAReturnCode.SUCCESS != ((MILALIAConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl)
						.ResetUnitCatalogData(((MILALIACoreCtrl)this.cCoreCtrl).cProtocolUnitCatalogDataCtrl))
					{
						return SOLNORIAReturnCode.SYSTEM_ERROR;
					}
				}

				//DataGrid更新
				this.cStationList.Invalidate();

				//図表示を更新
				UpdateFigureView();
			}
			catch
			{
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}
			finally
			{
				//表示を再開
				this.cStationList.ResumeLayout();
			}

			return SOLNORIAReturnCode.SUCCESS;
		}
		#endregion

		#region 局リストコピー時処理
		/// <summary>
		/// 局リストコピー時処理
		/// </summary>
		private void OnCopyStationList()
		{
			// Every failure shows MSGID_00010004 and returns. An abnormal selection shows
			// MSGID_00010006 instead.
			try
			{
				//他の範囲が選択されている場合選択解除してメッセージ表示して復帰
				bool bIsAbnormalRangeSelect = false;
				if (SOLNORIAReturnCode.SUCCESS != IsAbnormalRangeSelect(out bIsAbnormalRangeSelect))
				{
					MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
					return;
				}
				if (true == bIsAbnormalRangeSelect)
				{
					MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010006);
					return;
				}

				//選択している局を取得
				List<IMNCEIPStationBindingAdapter> cSelectedRowDataList = null;
				if (SOLNORIAReturnCode.SUCCESS != GetSelectedRowBindingDataList(out cSelectedRowDataList))
				{
					MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
					return;
				}
				// With no whole rows selected, only selected cells are copied as plain text
				// through CopyText. With nothing selected at all, nothing is copied.
				if (0 == cSelectedRowDataList.Count)
				{
					//セル選択ならクリップボードにコピー
					if (0 < this.cStationList.SelectedCells.Count)
					{
						if (SOLNORIAReturnCode.SUCCESS != this.CopyText())
						{
							MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
						}
					}
					return;
				}

				//選択しているセル情報
				List<List<string>> cClipbordTextList = null;
				// The table text is built before the master-station check, so the text-only case
				// below can reuse it.
				if (SOLNORIAReturnCode.SUCCESS != GetDataTable(out cClipbordTextList))
				{
					MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
					return;
				}

				//選択しているセルのクリップボード向けテキスト
				string strCopyText = null;
				if (SOLNORIAReturnCode.SUCCESS != SOLNORIAClipbordTextConverter.GetConvertClipbordText(cClipbordTextList, out strCopyText))
				{
					MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
					return;
				}

				//選択している中に基準局がある場合はテーブル情報のみ
				if (cSelectedRowDataList.FindIndex(data => data.bIsMasterStation) != -1)
				{
					// The master station cannot be pasted as a unit, so only the plain text goes
					// to the clipboard and the custom formats are never written.
					Clipboard.SetText(strCopyText);
					return;
				}

				//マスタテーブルとローカルテーブルをクリップボードフォーマットにコピー

				//変数名の対応辞書
				Dictionary<int, string> cChangeVariableNameDataDic = new Dictionary<int, string>();

				//コネクションリスト
				List<List<MILALIAConnectionData>> cClipbordConnectionListLocalStation = new List<List<MILALIAConnectionData>>();

				//モジュール局の除外のために一旦ToListする
				foreach (IMNCEIPStationAdapterForConnectionSetting data in cSelectedRowDataList.Cast<IMNCEIPStationAdapterForConnectionSetting>().ToList())
				{
					//カレントの局のコネクションをコピー
					List<MILALIAConnectionData> cClipbordConnectionData = null;
					// Connections are collected in order: each station's list, then one list per
					// module station of that station. Example: station A with two modules, then
					// station B, gives lists A, A-mod1, A-mod2, B.
					if (SOLNORIAReturnCode.SUCCESS != ((MILALIAConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).cConnectionListCtrl.CopyConnections(data, out cClipbordConnectionData))
					{
						MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
						return;
					}
					cClipbordConnectionListLocalStation.Add(cClipbordConnectionData);

					//カレントの局のモジュール局のコネクションをコピー
					MILALIAModuleSetting cMILALIAModuleSetting = ((MILALIALocalStationBindingAdapter)data).cLocalStationData.cModuleSetting;
					// A station without module settings or a module list contributes only its own
					// connection list.
					if (null == cMILALIAModuleSetting || null == cMILALIAModuleSetting.cModuleLocalStationDataList)
					{
						continue;
					}
					foreach (MILALIAModuleLocalStationData cMILALIAModuleLocalStationData in cMILALIAModuleSetting.cModuleLocalStationDataList)
					{
						// Every module adapter receives the same dictionary, which starts empty
						// and is shared across the whole copy.
						MILALIAModuleLocalStationBindingAdapter cMILALIAModuleLocalStationBindingAdapter = new MILALIAModuleLocalStationBindingAdapter(cMILALIAModuleLocalStationData, cChangeVariableNameDataDic);

						List<MILALIAConnectionData> cClipbordConnectionDataForModule = null;
						if (SOLNORIAReturnCode.SUCCESS != ((MILALIAConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).cConnectionListCtrl.CopyConnections(cMILALIAModuleLocalStationBindingAdapter, out cClipbordConnectionDataForModule))
						{
							MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
							return;
						}
						cClipbordConnectionListLocalStation.Add(cClipbordConnectionDataForModule);
					}
				}

				//局のためモジュール局は除外
				List<MILALIALocalStationBindingAdapter> cSelectedRowDataListLocalStation = new List<MILALIALocalStationBindingAdapter>();
				foreach (IMNCEIPStationBindingAdapter data in cSelectedRowDataList)
				{
					MILALIALocalStationData cClipbordLocalStationData = null;
					// Each station is copied through CopyForClipboard and wrapped in a new
					// adapter. The serialized list therefore holds copies, not the rows bound to
					// the grid.
					if (SOLNORIAReturnCode.SUCCESS != ((MILALIALocalStationBindingAdapter)data).cLocalStationData.CopyForClipboard(out cClipbordLocalStationData))
					{
						MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
						return;
					}
					// This loop casts every selected item to MILALIALocalStationBindingAdapter. An
					// item of another type throws, and the catch shows MSGID_00010004.
					cSelectedRowDataListLocalStation.Add(new MILALIALocalStationBindingAdapter(cClipbordLocalStationData));
				}

				//クリップボードデータ生成
				DataObject clipbordData = new DataObject();

				//ユーザー選択セルのテキスト
				clipbordData.SetData(strCopyText);

				//局リスト
				using (MemoryStream memStream = new System.IO.MemoryStream())
				{
					//局リストをバイト配列に変換
					DataContractSerializer cSerializer = new DataContractSerializer(typeof(List<MILALIALocalStationBindingAdapter>));
					// DataContractSerializer writes the list to the stream. Its bytes become the
					// CLIPBOARD_FORMAT_STATION_LIST entry that OnPasteUnitStationList deserializes
					// with the same type.
					cSerializer.WriteObject(memStream, cSelectedRowDataListLocalStation);
					memStream.Position = 0;
					byte[] bytePasteStationList = memStream.ToArray();

					//局リストを貼り付け用データに設定
					clipbordData.SetData(CLIPBOARD_FORMAT_STATION_LIST, bytePasteStationList);
				}

				//コネクションリスト
				using (MemoryStream memStream = new System.IO.MemoryStream())
				{
					//コネクションリストをバイト配列に変換
					DataContractSerializer cSerializer = new DataContractSerializer(typeof(List<List<MILALIAConnectionData>>));
					// The connection lists are serialized the same way under
					// CLIPBOARD_FORMAT_CONNECTION_LIST. Paste reads both formats, so a copy always
					// writes them together.
					cSerializer.WriteObject(memStream, cClipbordConnectionListLocalStation);
					memStream.Position = 0;
					byte[] bytePasteConnectionList = memStream.ToArray();

					//コネクションリストを貼り付け用データに設定
					clipbordData.SetData(CLIPBOARD_FORMAT_CONNECTION_LIST, bytePasteConnectionList);
				}

				//クリップボードにデータを格納
				Clipboard.SetDataObject(clipbordData, true);
			}
			catch
			{
				// Passing true to SetDataObject keeps the data on the clipboard after the
				// application exits.
				MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
				return;
			}
		}
		#endregion

		#region 局リスト貼り付け時処理
		/// <summary>
		/// 局リスト貼り付け時処理
		/// </summary>
		private void OnPasteStationList()
		{
			// Chooses text paste or unit paste from the clipboard formats present. An empty
			// clipboard does nothing.
			try
			{
				//他の範囲が選択されている場合選択解除してメッセージ表示して復帰
				bool bIsAbnormalRangeSelect = false;
				if (SOLNORIAReturnCode.SUCCESS != IsAbnormalRangeSelect(out bIsAbnormalRangeSelect))
				{
					MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
					return;
				}
				if (true == bIsAbnormalRangeSelect)
				{
					MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010006);
					return;
				}

				//クリップボードデータ取得
				IDataObject data = Clipboard.GetDataObject();

				//クリップボードデータが存在するかどうか
				if (null == data)
				{
					return;
				}

				//テキストが存在するかどうか
				if (data.GetDataPresent(DataFormats.UnicodeText)
					&& !data.GetDataPresent(CLIPBOARD_FORMAT_STATION_LIST))
				{
					//テキストが存在する場合
					uint uiPasteTextRet = OnPasteTextStationList();
					// Text paste runs only when no station-list format is present. A unit copy
					// also carries text, so the unit path wins for data copied from this grid.
					if (SOLNORIAReturnCode.SUCCESS != uiPasteTextRet)
					{
						MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
						return;
					}

					//図表示を更新
					UpdateFigureView();
				}
				//ユニット局のクリップボードデータが存在するかどうか
				else if (data.GetDataPresent(CLIPBOARD_FORMAT_STATION_LIST))
				{
					MILALIAMessageViewer cPasteUnitMessageViewer = new MILALIAMessageViewer(this.cCoreCtrl);
					uint uiPasteUnitRet = OnPasteUnitStationList(data, cPasteUnitMessageViewer);
					// CANCEL means a limit check failed and its message is already in
					// cPasteUnitMessageViewer, so that message is shown instead of the generic
					// MSGID_00010004.
					if (SOLNORIAReturnCode.CANCEL == uiPasteUnitRet)
					{
						cPasteUnitMessageViewer.Show(this);
						return;
					}
					else if (SOLNORIAReturnCode.SUCCESS != uiPasteUnitRet)
					{
						MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
						return;
					}
				}
			}
			catch
			{
				MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
				return;
			}
		}

		/// <summary>
		/// テキスト貼り付け時処理
		/// </summary>
		/// <returns>処理結果</returns>
		private uint OnPasteTextStationList()
		{
			try
			{
				// Parses the clipboard text into rows of cells and writes it into the grid at the
				// selection through PasteText.
				List<List<string>> cClipbordTextList = new List<List<string>>();
				if (SOLNORIAReturnCode.SUCCESS != SOLNORIAClipbordTextConverter.GetClipbordText(out cClipbordTextList))
				{
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				int iOutStartColIndex = 0;
				int iOutStartRowIndex = 0;
				int iOutEndColIndex = 0;
				int iOutEndRowIndex = 0;
				int iErrorColIndex = 0;
				int iErrorRowIndex = 0;

				// The viewer collects per-cell messages during PasteText. bMessageIsRegisterd then
				// decides between selecting the pasted block and pointing at the error cell.
				MILALIAMessageViewer cPasteMessageViewer = new MILALIAMessageViewer(this.cCoreCtrl);

				//貼り付け処理
				uint uiPasteRet = PasteText(cClipbordTextList, cPasteMessageViewer,
					out iOutStartColIndex, out iOutStartRowIndex, out iOutEndColIndex, out iOutEndRowIndex, out iErrorColIndex, out iErrorRowIndex);
				if (SOLNORIAReturnCode.SUCCESS == uiPasteRet)
				{

					//貼り付けたセルを選択状態にする
					this.cStationList.ClearSelection();
					// Cell selection mode is needed so that a rectangular block of cells, rather
					// than whole rows, can be marked.
					this.cStationList.SelectionMode = DataGridViewSelectionMode.CellSelect;
					

					if (!cPasteMessageViewer.bMessageIsRegisterd)
					{
						//エラーがない場合
						this.cStationList.CurrentCell = this.cStationList[iOutStartColIndex, iOutStartRowIndex];
						// Start and end indices are inclusive. Example: start (col 1, row 2) and
						// end (col 3, row 4) select 3 × 3 = 9 cells.
						for (int r = iOutStartRowIndex; r <= iOutEndRowIndex; r++)
						{
							for (int t = iOutStartColIndex; t <= iOutEndColIndex; t++)
							{
								this.cStationList[t, r].Selected = true;
							}
						}
					}
					else
					{
						//エラーが含まれている場合
						this.cStationList[iErrorColIndex, iErrorRowIndex].Selected = true;
						// When errors were registered, only the reported error cell is selected
						// and focused, then the collected messages are shown. The method still
						// returns SUCCESS.
						this.cStationList.CurrentCell = this.cStationList[iErrorColIndex, iErrorRowIndex];

						//エラー内容をメッセージ表示
						cPasteMessageViewer.Show(this);
					}
				}
				else
				{
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				return SOLNORIAReturnCode.SUCCESS;
			}
			catch
			{
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}
		}

		/// <summary>
		/// ユニット局貼り付け処理
		/// </summary>
		/// <param name="data">データオブジェクト</param>
		/// <param name="cMessageResult">メッセージ表示用クラス</param>
		/// <returns>処理結果</returns>
		private uint OnPasteUnitStationList(IDataObject data, MILALIAMessageViewer cMessageResult)
		{
			// Deserializes the stations and connection lists from the clipboard and checks them
			// against the limits before PasteUnit. Each limit failure stores its message in
			// cMessageResult and returns CANCEL.
			try
			{
				//引数エラー
				if (null == data || null == cMessageResult)
				{
					return SOLNORIAReturnCode.INVALID_ARGS;
				}

				List<MILALIALocalStationBindingAdapter> cClipbordLocalStationData = null;
				List<List<MILALIAConnectionData>> cClipbordConnectionDataList = null;
				// When either format is missing, GetData yields no byte array and the MemoryStream
				// constructor throws. The catch turns that into SYSTEM_ERROR.
				using (MemoryStream memStreamLocalStationList = new MemoryStream(data.GetData(CLIPBOARD_FORMAT_STATION_LIST) as byte[]))
				{
					cClipbordLocalStationData = new DataContractSerializer(typeof(List<MILALIALocalStationBindingAdapter>)).ReadObject(memStreamLocalStationList)
						as List<MILALIALocalStationBindingAdapter>;
				}
				using(MemoryStream memStreamConnectionList = new MemoryStream(data.GetData(CLIPBOARD_FORMAT_CONNECTION_LIST) as byte[]))
				{
					cClipbordConnectionDataList = new DataContractSerializer(typeof(List<List<MILALIAConnectionData>>)).ReadObject(memStreamConnectionList)
						as List<List<MILALIAConnectionData>>;
				}

				bool bExistsOverStationCount = false;

				//クリップボードに局が存在している場合
				if (null != cClipbordLocalStationData && 0 < cClipbordLocalStationData.Count)
				{
					// CheckMaxStations decides whether adding the clipboard's station count
					// exceeds the station limit. The limit MAX_LOCALSTATION is passed into the
					// message.
					if (SOLNORIAReturnCode.SUCCESS != ((MILALIAConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).CheckMaxStations(cClipbordLocalStationData.Count, out bExistsOverStationCount))
					{
						return SOLNORIAReturnCode.SYSTEM_ERROR;
					}

					//局数オーバー
					if (true == bExistsOverStationCount)
					{
						cMessageResult.SetMessage(MILALIAMessageID.MSGID_00040007,
							((MILALIAConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).MAX_LOCALSTATION);

						return SOLNORIAReturnCode.CANCEL;
					}

					//コネクション数オーバー
					int iClipbordConnectionCount = cClipbordConnectionDataList.Where(list => null != list).Sum(list => list.Count);
					// Null lists are skipped in the sum. Example: 30 existing master connections
					// and clipboard lists of 2, null and 3 give 35, which is then compared with
					// MAX_CONNECTION_COUNT.
					if (MILALIAConnectionListDataCtrl.MAX_CONNECTION_COUNT < ((MILALIAConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).cConnectionListCtrl.cMasterConnectionList.Count + iClipbordConnectionCount)
					{
						cMessageResult.SetMessage(MILALIAMessageID.MSGID_00060008,
							MILALIAConnectionListDataCtrl.MAX_CONNECTION_COUNT);

						return SOLNORIAReturnCode.CANCEL;
					}

					//バッファメモリサイズオーバー
					decimal dClipbordPps = MILALIAConnectionListDataCtrl.SumPPS(((MILALIAConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).cConnectionListCtrl.cMasterConnectionList);
					dClipbordPps += cClipbordConnectionDataList.Where(list => null != list).Sum(list => MILALIAConnectionListDataCtrl.SumPPS(list));
					// Existing and clipboard PPS are summed and rounded up before comparing.
					// Example: 10.2 + 5.5 = 15.7, which becomes 16; both 16 and MAX_PPS go into
					// the message.
					dClipbordPps = Math.Ceiling(dClipbordPps);
					if ((decimal)MILALIAConnectionListDataCtrl.MAX_PPS < dClipbordPps)
					{
						cMessageResult.SetMessage(MILALIAMessageID.MSGID_00040015,
							dClipbordPps, MILALIAConnectionListDataCtrl.MAX_PPS);

						return SOLNORIAReturnCode.CANCEL;
					}

					//貼り付け
					uint iRet = PasteUnit(cClipbordLocalStationData, cClipbordConnectionDataList, cMessageResult);
					// PasteUnit's own code, including CANCEL, is passed up unchanged, so the
					// caller shows any message it registered.
					if (SOLNORIAReturnCode.SUCCESS != iRet)
					{
						return iRet;
					}
				}

				return SOLNORIAReturnCode.SUCCESS;
			}
			catch
			{
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}
		}
		#endregion
	}
}
