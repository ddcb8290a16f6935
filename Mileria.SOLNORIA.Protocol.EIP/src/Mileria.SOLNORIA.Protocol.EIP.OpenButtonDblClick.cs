/*
 * Pastes clipboard text and copied stations into the station grid, links pasted stations to their
 * unit catalog data, and opens the connection and module dialogs for the grid's current row.
 * PasteText writes validated clipboard cells into existing rows. The two PasteUnit overloads
 * append whole stations through the configuration control, but only after RestoreLocalStationData
 * has resolved catalog data for every station, chassis and module. OpenConnectionDialog builds a
 * flat list of stations plus temporary module adapters for the connection editor. OpenModuleDialog
 * runs SettingForModule on a worker task behind a progress dialog, which copies the module setting
 * and begins a connection edit before the module dialog is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;

namespace Mileria.SOLNORIA.Protocol.EIP
{
	#region 型定義

	using System.Net;
	using System.Threading.Tasks;

	#endregion

	/// <summary>
	///   MILALIABaseEditのパーシャルクラスです。
	/// </summary>
	internal partial class MILALIABaseEdit : SOLNORIABaseEdit
	{
		/// <summary>
		/// Pastes a row-by-column clipboard grid starting at the top-left of the current selection,
		/// and returns the bounds of the touched cells. On the first invalid value it returns
		/// SUCCESS with the message set and iErrorRow/iErrorCol pointing at the bad cell, so
		/// callers must check those outputs; cells written before that failure keep their new
		/// values.
		/// </summary>
		private uint PasteText(List<List<string>> listClipBoard, IMNCMessageViewer cMessageResult, out int iPasteColMin, out int iPasteRowMin, out int iPasteColMax, out int iPasteRowMax, out int iErrorCol, out int iErrorRow)
		{
			iPasteColMin = -1;
			iPasteRowMin = -1;
			iPasteColMax = -1;
			iPasteRowMax = -1;
			// Error outputs still at -1 after a SUCCESS return mean every pasted value was
			// accepted.
			iErrorCol = -1;
			iErrorRow = -1;

			try
			{
				using (var cCurrentCursor = new SOLNORIACurrentCursor(Cursors.WaitCursor))
				{
					int iForEndRow = 0;
					int iForEndCol = 0;
					if (SOLNORIAReturnCode.SUCCESS != this.GetSelectedCellsRange(out iPasteColMin, out iPasteRowMin, out iForEndCol, out iForEndRow))
					{
						return SOLNORIAReturnCode.SYSTEM_ERROR;
					}
					// The max bounds start at the top-left cell and only grow as rows and columns
					// are visited, so a clipboard with no rows leaves them equal to the minimums.
					iPasteColMax = iPasteColMin;
					iPasteRowMax = iPasteRowMin;

					// クリップボードのデータを行単位で取得する
					int iClipboardLineCntMax = listClipBoard.Count;
					for (int iClipboardLineCnt = 0; iClipboardLineCnt < iClipboardLineCntMax; iClipboardLineCnt++)
					{
						// Clipboard rows map to grid rows from iPasteRowMin downward. For example,
						// with iPasteRowMin 2, three clipboard rows and RowCount 4, rows 2 and 3
						// are pasted, the third clipboard row is dropped by the break, and
						// iPasteRowMax ends at 3.
						int iRow = iPasteRowMin + iClipboardLineCnt;
						if (iRow >= this.cStationList.RowCount)
						{
							break;
						}
						// The row bound is widened before the master-station check, so master rows
						// count in the reported range even though nothing is written to them.
						if (iPasteRowMax < iRow)
						{
							iPasteRowMax = iRow;
						}

						// Master station rows are skipped whole. A row bound to anything other
						// than IMNCEIPStationBindingAdapter makes the as-cast null, and the
						// resulting exception ends in SYSTEM_ERROR.
						if (false == (this.cStationList.Rows[iRow].DataBoundItem as IMNCEIPStationBindingAdapter).bIsMasterStation)
						{
							// クリップボードのデータを列単位で取得する
							for (int iColumn = 0; iColumn < listClipBoard[iClipboardLineCnt].Count; iColumn++)
							{
								// Columns are clipped the same way at the grid's right edge. Only
								// the device name, IP address and reserve columns take values;
								// text for any other column is ignored.
								int iCol = iPasteColMin + iColumn;
								if (iCol >= this.cStationList.Columns.Count)
								{
									break;
								}
								if (iPasteColMax < iCol)
								{
									iPasteColMax = iCol;
								}

								var columnInfo = this.cStationList.Columns[iCol];
								var strPaste = listClipBoard[iClipboardLineCnt][iColumn];

								if (MILALIAStationColumnConstant.CUSTOMDEVICENAME_DATAPROPERTYNAME == columnInfo.DataPropertyName)
                                {
									// Names of up to DEVICENAME_MAX characters, inclusive, are
									// stored as text; a longer name stops the whole paste at this
									// cell.
									if (MILALIAStationList.DEVICENAME_MAX >= strPaste.Length)
                                    {
										this.cStationList.Rows[iRow].Cells[iCol].Value = strPaste;
									}
									else
									{
										iErrorRow = iRow;
										iErrorCol = iCol;
										cMessageResult.SetMessage(MILALIAMessageID.MSGID_00040010, MILALIAStationList.DEVICENAME_MAX);
										return SOLNORIAReturnCode.SUCCESS;
									}
								}
								else if (MILALIAStationColumnConstant.IPADDRESS_DATAPROPERTYNAME == columnInfo.DataPropertyName)
								{
									IPAddress cIPAddress;
									// The text is parsed first and range-checked only if parsing
									// succeeded. A failing range check is a system error, while
									// unparsable and out-of-range text both fall through to the
									// same range message below.
									var iRtn = MNCIPAddressFunction.StrToIPAddress(strPaste, out cIPAddress);
									var bIsInRange = false;
									var iRtn2 = SOLNORIAReturnCode.SUCCESS;
									if (SOLNORIAReturnCode.SUCCESS == iRtn)
									{
										iRtn2 = MNCIPAddressFunction.IsInRange(MILALIAStationList.RANGESTART_IPADDRESS, MILALIAStationList.RANGEEND_IPADDRESS, cIPAddress, out bIsInRange);
										if (SOLNORIAReturnCode.SUCCESS != iRtn2)
										{
											return SOLNORIAReturnCode.SYSTEM_ERROR;
										}

										if (bIsInRange)
										{
											// The cell receives the parsed IPAddress object, not
											// the pasted string.
											this.cStationList.Rows[iRow].Cells[iCol].Value = cIPAddress;
										}
									}

									if (SOLNORIAReturnCode.SUCCESS != iRtn || false == bIsInRange)
									{
										iErrorRow = iRow;
										iErrorCol = iCol;
										cMessageResult.SetMessage(MILALIAMessageID.MSGID_00040004, MILALIAStationList.RANGESTART_IPADDRESS.ToString(), MILALIAStationList.RANGEEND_IPADDRESS.ToString());
										return SOLNORIAReturnCode.SUCCESS;
									}

								}
								else if (MILALIAStationColumnConstant.RESERVESTATION_DATAPROPERTYNAME == columnInfo.DataPropertyName &&
									columnInfo is DataGridViewComboBoxColumn)
								{
									// The pasted text must equal a Display value in the combo
									// column's data source list, and the matching item's Value,
									// not the text, is stored. If the data source is not such a
									// list, FirstOrDefault throws on the null source and the paste
									// ends in SYSTEM_ERROR.
									MILALIAReserveSelection cSelectedItem = ((columnInfo as DataGridViewComboBoxColumn).DataSource as List<MILALIAReserveSelection>).FirstOrDefault(row => row.Display == strPaste);
									if (cSelectedItem != null)
                                    {
										this.cStationList.Rows[iRow].Cells[iCol].Value = cSelectedItem.Value;
									}
									else
                                    {
										iErrorRow = iRow;
										iErrorCol = iCol;
										cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00010003);
										return SOLNORIAReturnCode.SUCCESS;
									}
								}
							}
						}
					}
				}
				return SOLNORIAReturnCode.SUCCESS;
			}
			catch
			{
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}
		}

		/// <summary>
		/// Appends the given stations below the grid's visible rows, then selects the pasted rows
		/// as full rows and puts the current cell on the first column of the last one. ResumeLayout
		/// sits in finally, so it runs on every exit path, including error returns from the inner
		/// overload.
		/// </summary>
		private uint PasteUnit(List<MILALIALocalStationBindingAdapter> cLocalStationList, List<List<MILALIAConnectionData>> cConnectionSettingListList, MILALIAMessageViewer cMessageResult)
		{
			try
			{
				if (null == cMessageResult)
				{
					return SOLNORIAReturnCode.INVALID_ARGS;
				}
				using (var cCurrentCursor = new SOLNORIACurrentCursor(Cursors.WaitCursor))
				{
					this.cStationList.SuspendLayout();
					int iRowStart;
					int iRowEnd;

					// A CANCEL from catalog restoration is passed back unchanged, so the caller
					// can show the message already placed in cMessageResult.
					var iRtn = this.PasteUnit(cLocalStationList, cConnectionSettingListList, out iRowStart, out iRowEnd, cMessageResult);
					if (SOLNORIAReturnCode.SUCCESS != iRtn)
                    {
						return iRtn;
                    }

					// FullRowSelect is set before selecting so that each Rows[i].Selected
					// highlights the whole row; the grid stays in this mode after return.
					this.cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
					this.cStationList.ClearSelection();
					this.cStationList.CurrentCell = this.cStationList[0, iRowEnd];
					for (int iRow = iRowStart; iRow <= iRowEnd; iRow++)
					{
						this.cStationList.Rows[iRow].Selected = true;
					}
				}
				return SOLNORIAReturnCode.SUCCESS;
			}
			catch
			{
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}
			finally
			{
				this.cStationList.ResumeLayout();
			}
		}

		/// <summary>
		/// Restores catalog data for all stations, then adds them one by one to the configuration
		/// control and pastes their connection settings. iPasteRowStart is the row after the last
		/// visible row, or 0 when none is visible because GetLastRow gives -1. iPasteRowEnd
		/// advances once per station except the last, so three stations starting at row 5 give the
		/// range 5 to 7; the range is computed, not read back from the grid.
		/// </summary>
		private uint PasteUnit(List<MILALIALocalStationBindingAdapter> cLocalStationList, List<List<MILALIAConnectionData>> cConnectionSettingListList, out int iPasteRowStart, out int iPasteRowEnd, MILALIAMessageViewer cMessageResult)
		{
			iPasteRowStart = 0;
			iPasteRowEnd = 0;

			try
			{
				if (null == cMessageResult)
				{
					return SOLNORIAReturnCode.INVALID_ARGS;
				}

				iPasteRowStart = this.cStationList.Rows.GetLastRow(DataGridViewElementStates.Visible) + 1;
				iPasteRowEnd = iPasteRowStart;

				var iCount = 0;
				var cNewModuleHashValue = new Dictionary<int, string>();

				// Every station is restored before any is added, so a missing catalog entry in any
				// station cancels the paste before the configuration changes.
				foreach (var cLocalStation in cLocalStationList)
				{
					var iRtn = this.RestoreLocalStationData(cLocalStation, cMessageResult);
					if (SOLNORIAReturnCode.SUCCESS != iRtn)
                    {
						return iRtn;
                    }
				}

				// Each station's number is one above the iNo of the last adapter in
				// cStationBindingAdapterList, read anew on each pass after the previous station
				// was added.
				foreach (var cLocalStation in cLocalStationList)
				{
					// ロケーションNOの採番
					var iAddStationNo = ((MILALIAConfigurationSettingDataCtrl)((SOLNORIABaseEdit)this).cConfigrationSettingDataCtrl).cStationBindingAdapterList.Last().iNo + 1;

					// エンジンに追加
					if (SOLNORIAReturnCode.SUCCESS != ((MILALIAConfigurationSettingDataCtrl)((SOLNORIABaseEdit)this).cConfigrationSettingDataCtrl).AddLocalStationBindingAdapter(cLocalStation, iAddStationNo))
					{
						return SOLNORIAReturnCode.SYSTEM_ERROR;
					}

					// cConnectionSettingListList is a flat list holding one entry per station,
					// followed by one entry per module of that station; a null entry means that
					// item has no connections to paste. The index iPasteRowEnd - iPasteRowStart +
					// iCount walks this list. For station A with two modules and station B with
					// none, A uses index 0, its modules use 1 and 2, and B uses 1 + 2 = 3.
					if (null != cConnectionSettingListList)
					{
						// コネクション情報を貼り付ける
						if (null != cConnectionSettingListList[iPasteRowEnd - iPasteRowStart + iCount])
						{
							if (SOLNORIAReturnCode.SUCCESS != ((MILALIAConfigurationSettingDataCtrl)((SOLNORIABaseEdit)this).cConfigrationSettingDataCtrl).cConnectionListCtrl.PasteConnections(cLocalStation, cConnectionSettingListList[iPasteRowEnd - iPasteRowStart + iCount]))
							{
								return SOLNORIAReturnCode.SYSTEM_ERROR;
							}
						}

						// The cast requires the station data to be MILALIALocalStationData. The
						// module loop runs only when a connection list was given, because iCount
						// is needed only to index that list.
						var cModuleSetting = (cLocalStation.cStationData as MILALIALocalStationData).cModuleSetting;

						if (null != cModuleSetting)
						{
							if (null != cModuleSetting.cModuleLocalStationDataList)
							{
								foreach (var cModuleLocalStationData in cModuleSetting.cModuleLocalStationDataList)
								{
									// iCount is increased before indexing, so each module uses the
									// entry after its station's entry or the previous module's
									// entry. It keeps growing across stations, which offsets every
									// later index.
									iCount++;
									if (null != cConnectionSettingListList[iPasteRowEnd - iPasteRowStart + iCount])
                                    {
										// The module adapter is built only to carry the module
										// data into PasteConnections. It takes the shared
										// cNewModuleHashValue dictionary, which stays empty in
										// this method, where OpenConnectionDialog passes a
										// slot-to-display map.
										var cModuleLocalStationBindingAdapter = new MILALIAModuleLocalStationBindingAdapter(cModuleLocalStationData, cNewModuleHashValue);
										// コネクション情報を貼り付ける
										if (SOLNORIAReturnCode.SUCCESS != ((MILALIAConfigurationSettingDataCtrl)((SOLNORIABaseEdit)this).cConfigrationSettingDataCtrl).cConnectionListCtrl.PasteConnections(cModuleLocalStationBindingAdapter, cConnectionSettingListList[iPasteRowEnd - iPasteRowStart + iCount]))
										{
											return SOLNORIAReturnCode.SYSTEM_ERROR;
										}
									}
								}
							}
						}
					}

					// Comparing with Last() keeps iPasteRowEnd on the last station's row. If that
					// same adapter also appears earlier in the list, the increment is skipped at
					// the earlier position too.
					if (cLocalStationList.Last() != cLocalStation)
					{
						iPasteRowEnd = iPasteRowEnd + 1;
					}
				}
				
				return SOLNORIAReturnCode.SUCCESS;
			}
			catch
			{
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}
		}

		/// <summary>
		/// Looks up unit catalog data for a pasted station, its module chassis and each of its
		/// modules by vendor code, product type, product code and major revision, and links the
		/// objects back to their parents. A lookup call that fails returns SYSTEM_ERROR, while a
		/// lookup that succeeds but finds no entry sets a message and returns CANCEL.
		/// </summary>
		private uint RestoreLocalStationData(MILALIALocalStationBindingAdapter cNewLocalStation, MILALIAMessageViewer cMessageResult)
		{
			try
			{
				if (null == cNewLocalStation || null == cMessageResult)
                {
					return SOLNORIAReturnCode.INVALID_ARGS;
                }

				MILALIAUnitCatalogData cNewUnitCatalogData = null;
				if (SOLNORIAReturnCode.SUCCESS != ((MILALIACoreCtrl)this.cCoreCtrl).cProtocolUnitCatalogDataCtrl.GetOneUnitCatalogData(
					cNewLocalStation.cLocalStationData.usVendCodeReadout.Value,
					cNewLocalStation.cLocalStationData.usProdTypeReadout.Value,
					cNewLocalStation.cLocalStationData.usProdCodeReadout.Value,
					cNewLocalStation.cLocalStationData.byteMajRevReadout.Value,
					out cNewUnitCatalogData))
				{
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				if (null == cNewUnitCatalogData)
				{
					cMessageResult.SetMessage(MILALIAMessageID.MSGID_00040014);
					return SOLNORIAReturnCode.CANCEL;
				}

				cNewLocalStation.cLocalStationData.cUnitCatalogData = cNewUnitCatalogData;

				var cNewModuleSetting = cNewLocalStation.cLocalStationData.cModuleSetting;

				if (null != cNewModuleSetting)
                {
					// The variable is reset before reuse, so the null check below tests this
					// lookup's result and not the station's catalog entry.
					cNewUnitCatalogData = null;
					if (SOLNORIAReturnCode.SUCCESS != ((MILALIACoreCtrl)this.cCoreCtrl).cProtocolUnitCatalogDataCtrl.GetOneUnitCatalogData(
						cNewModuleSetting.usChassisVendCodeReadout.Value,
						cNewModuleSetting.usChassisProdTypeReadout.Value,
						cNewModuleSetting.usChassisProdCodeReadout.Value,
						cNewModuleSetting.byteChassisMajRevReadout.Value,
						out cNewUnitCatalogData))
					{
						return SOLNORIAReturnCode.SYSTEM_ERROR;
					}

					if (null == cNewUnitCatalogData)
					{
						cMessageResult.SetMessage(MILALIAMessageID.MSGID_00040013);
						return SOLNORIAReturnCode.CANCEL;
					}

					cNewModuleSetting.cChassisCatalogData = cNewUnitCatalogData;
					cNewModuleSetting.cParent = cNewLocalStation.cLocalStationData;

					var cNewModuleLocalStationDataList = cNewModuleSetting.cModuleLocalStationDataList;

					foreach (var cNewModuleLocalStationData in cNewModuleLocalStationDataList)
					{
						// A module whose four readouts are all null is an empty slot; it gets the
						// shared cEmptyUnitCatalogData placeholder without a lookup. If any
						// readout is set, all four values are read for the lookup.
						if (cNewModuleLocalStationData.usVendCodeReadout == null &&
							cNewModuleLocalStationData.usProdTypeReadout == null &&
							cNewModuleLocalStationData.usProdCodeReadout == null &&
							cNewModuleLocalStationData.byteMajRevReadout == null)
						{
							cNewUnitCatalogData = MILALIAUnitCatalogDataCtrl.cEmptyUnitCatalogData;
						}
						else
						{
							cNewUnitCatalogData = null;
							if (SOLNORIAReturnCode.SUCCESS != ((MILALIACoreCtrl)this.cCoreCtrl).cProtocolUnitCatalogDataCtrl.GetOneUnitCatalogData(
								cNewModuleLocalStationData.usVendCodeReadout.Value,
								cNewModuleLocalStationData.usProdTypeReadout.Value,
								cNewModuleLocalStationData.usProdCodeReadout.Value,
								cNewModuleLocalStationData.byteMajRevReadout.Value,
								out cNewUnitCatalogData))
							{
								return SOLNORIAReturnCode.SYSTEM_ERROR;
							}

							if (null == cNewUnitCatalogData)
							{
								cMessageResult.SetMessage(MILALIAMessageID.MSGID_00040013);
								return SOLNORIAReturnCode.CANCEL;
							}
						}

						cNewModuleLocalStationData.cUnitCatalogData = cNewUnitCatalogData;
						cNewModuleLocalStationData.cParent = cNewModuleSetting;
					}
				}

				// The station gets its parent only after every lookup has passed. A cancelled or
				// failed restore therefore leaves the station unattached, although catalog data
				// and module links assigned before the failure remain.
				cNewLocalStation.cLocalStationData.cParent = this.cConfigrationSettingDataCtrl;

				return SOLNORIAReturnCode.SUCCESS;
			}
			catch
			{
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}
		}

		/// <summary>
		/// Opens the connection editor for all stations, with the current row's station as the base
		/// station. An abnormal selection or missing catalog data shows a message and still returns
		/// SUCCESS. SYSTEM_ERROR covers failed checks, a failed dialog initialization and
		/// exceptions, including a null current cell.
		/// </summary>
		private uint OpenConnectionDialog()
		{

			try
			{
				var iRtn = SOLNORIAReturnCode.SUCCESS;

				bool bIsAbnormal;
				if (SOLNORIAReturnCode.SUCCESS != this.IsAbnormalRangeSelect(out bIsAbnormal))
				{
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				if (bIsAbnormal)
				{
					MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010006);
					return SOLNORIAReturnCode.SUCCESS;
				}

				if (((MILALIAConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).IsNotExistCatalogData())
				{
					MILALIAMessageViewer.Show(this.cCoreCtrl, this, MILALIAMessageID.MSGID_00040011, global::Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.CONNECTION_EDIT_TITLE);
					return SOLNORIAReturnCode.SUCCESS;
				}

				var listConnectionModifyData = new List<IMNCEIPStationAdapterForConnectionSetting>();

				// Each station is added to the list as itself. A local station with a module
				// setting is followed by new adapters for its modules, named through the chassis
				// catalog's slot display rules; modules whose catalog data has no DeviceInfo are
				// left out.
				foreach (var cIMNCEIPStationBindingData in ((MILALIAConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).cStationBindingAdapterList)
				{
					listConnectionModifyData.Add((IMNCEIPStationAdapterForConnectionSetting)cIMNCEIPStationBindingData);

					if (false == cIMNCEIPStationBindingData.bIsMasterStation &&
						null != (cIMNCEIPStationBindingData as MILALIALocalStationBindingAdapter).cLocalStationData.cModuleSetting)
					{
						var cMILALIALocalStationBindingAdapter = (MILALIALocalStationBindingAdapter)cIMNCEIPStationBindingData;
						var dicModuleDisplay = new Dictionary<int, string>();
						foreach (SlotDisplayRule cSlotDisplayModule in cMILALIALocalStationBindingAdapter.cLocalStationData.cModuleSetting.cChassisCatalogData.DeviceInfo.SlotDisplayRuleList)
						{
							// The indexer is used instead of Add, so a repeated slot number keeps
							// its last display text rather than throwing.
							dicModuleDisplay[(int)(cSlotDisplayModule.Slot)] = cSlotDisplayModule.Display;
						}

						foreach (var cModule in cMILALIALocalStationBindingAdapter.cLocalStationData.cModuleSetting.cModuleLocalStationDataList)
						{
							if (null != cModule.cUnitCatalogData.DeviceInfo)
							{
								var cMILALIAModuleLocalStationBindingAdapter = new MILALIAModuleLocalStationBindingAdapter(cModule, dicModuleDisplay);
								// Module adapters borrow the owning station's IP address and unit
								// name for use in the dialog; both are cleared again after the
								// dialog closes.
								cMILALIAModuleLocalStationBindingAdapter.cIPAddress = cMILALIALocalStationBindingAdapter.cIPAddress;
								cMILALIAModuleLocalStationBindingAdapter.strBasicUnitName = cMILALIALocalStationBindingAdapter.strUnitName;
								listConnectionModifyData.Add((IMNCEIPStationAdapterForConnectionSetting)cMILALIAModuleLocalStationBindingAdapter);
							}
						}
					}
				}

				IMNCEIPStationAdapterForConnectionSetting cBasicStationBindingAdapter = null;
				// The base station is whatever is bound to the current cell's row; the as-cast
				// gives null when that item is not a connection-setting adapter.
				cBasicStationBindingAdapter = this.cStationList.Rows[this.cStationList.CurrentCell.RowIndex].DataBoundItem as IMNCEIPStationAdapterForConnectionSetting;

				using (var cConnectionDialog = new MILALIAConnectionEdit())
				{
					try
					{
						var cConfigCtrl = ((MILALIAConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl);
						var cUnitCatalogCtrl = ((MILALIAUnitCatalogDataCtrl)this.cCoreCtrl.cUnitCatalogDataCtrl);
						iRtn = cConnectionDialog.Initialize(cConfigCtrl.cConnectionListCtrl, cUnitCatalogCtrl, cCoreCtrl, listConnectionModifyData, cBasicStationBindingAdapter);
						if (SOLNORIAReturnCode.SUCCESS != iRtn)
						{
							return SOLNORIAReturnCode.SYSTEM_ERROR;
						}

						cConnectionDialog.ShowDialog(this);
					}
					catch
					{
						return SOLNORIAReturnCode.SYSTEM_ERROR;
					}
					finally
					{
						// Terminate runs on every exit from the dialog block, including an
						// initialization failure, before using disposes the dialog.
						if (null != cConnectionDialog)
						{
							cConnectionDialog.Terminate();
						}
					}
				}

				// モジュールの文字の色を変更するために一度初期
				foreach (var cItem in listConnectionModifyData)
				{
					// Only the temporary module adapters are reset here. The grid is invalidated
					// afterwards so it repaints once the dialog has closed.
					var cModuleBindingAdapter = cItem as MILALIAModuleLocalStationBindingAdapter;
					if (null != cModuleBindingAdapter)
					{
						cModuleBindingAdapter.strBasicUnitName = null;
						cModuleBindingAdapter.cIPAddress = null;
					}
				}
				this.cStationList.Invalidate();
			}
			catch
			{
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}

			return SOLNORIAReturnCode.SUCCESS;
		}

		/// <summary>
		/// Opens the module dialog for the single selected local station. Failures are reported as
		/// message 00010004 and nothing is returned. Selections of several rows, selections that
		/// include the master station, and stations whose catalog marks them as EIP-supported with
		/// no modules return silently.
		/// </summary>
		private void OpenModuleDialog()
		{
			try
			{
				bool bIsAbnormal;
				if (SOLNORIAReturnCode.SUCCESS != IsAbnormalRangeSelect(out bIsAbnormal))
				{
					MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
					return;
				}

				if (bIsAbnormal)
				{
					MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010006);
					return;
				}

				// Selected cells are reduced to distinct row indexes, so several selected cells in
				// one row still count as a single row.
				var listSelectRowIndex = this.cStationList.SelectedCells.Cast<DataGridViewCell>().GroupBy(row => row.RowIndex).Select(groupby => groupby.Key).ToList();

				if (1 < listSelectRowIndex.Count())
				{
					return;
				}

				if (this.cStationList.Rows.Cast<DataGridViewRow>().Where(row => -1 != listSelectRowIndex.FindIndex(index => index == row.Index)).
						Where(row => row.DataBoundItem is MILALIAMasterStationBindingAdapter).Count() > 0)
				{
					return;
				}

				// The station comes from the current row. If that row is not bound to a local
				// station, the as-cast is null, and the resulting exception is reported by the
				// catch.
				MILALIALocalStationData cCurrentStationData = (this.cStationList.CurrentRow.DataBoundItem as MILALIALocalStationBindingAdapter).cLocalStationData;

				if (null != cCurrentStationData.cUnitCatalogData &&
					cCurrentStationData.cUnitCatalogData.bIsEIPSupportAndNoModule)
				{
					return;
				}

				if (((MILALIAConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).IsNotExistCatalogData())
				{
					MILALIAMessageViewer.Show(cCoreCtrl, this, MILALIAMessageID.MSGID_00040011, global::Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_WINDOW_TEXT);
					return;
				}

				if (null == cCurrentStationData.cUnitCatalogData)
				{
					MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
					return;
				}

				// A null cModuleSetting throws here and is reported by the catch with the same
				// message.
				if (null == cCurrentStationData.cModuleSetting.cChassisCatalogData)
				{
					MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
					return;
				}

				var cModuleDataCtrl = new MILALIAModuleConfigurationSettingDataCtrl();

				using (var cProgressDlg = new SOLNORIAProgressDlg(false))
				{
					// SettingForModule runs on a worker task while the progress dialog is shown
					// modally on this thread. The language is read here and handed to the worker,
					// which applies it before reading resource strings. Wait is called only after
					// ShowDialog returns, and the worker's finally calls EndProgress.
					using (Task<uint> worker = Task.Factory.StartNew(() => this.SettingForModule(cProgressDlg, cCurrentStationData, cModuleDataCtrl, this.cCoreCtrl.GetLanguage())))
					{
						var cDialogResult = cProgressDlg.ShowDialog();
						worker.Wait();

						// An aborted progress dialog is reported even if the worker succeeded;
						// worker.Result is checked only when the dialog was not aborted.
						if (DialogResult.Abort == cDialogResult)
						{
							MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
							return;
						}

						if (SOLNORIAReturnCode.SUCCESS != worker.Result)
						{
							MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
							return;
						}
					}
				}
				
				// cModuleDataCtrl now holds the copied module setting that SettingForModule
				// prepared.
				if (SOLNORIAReturnCode.SUCCESS != ShowModuleDialog(cCurrentStationData, cModuleDataCtrl))
				{
					MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
					return;
				}

			}
			catch
			{
				MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
				return;
			}
		}

		/// <summary>
		/// Prepares module editing on the worker thread. It checks that every module has catalog
		/// data, deep-copies the station's module setting, loads the copy into the module control,
		/// and begins a connection edit keyed by the original modules. Any failure returns
		/// SYSTEM_ERROR, and EndProgress runs on exit whenever the progress dialog is not null.
		/// </summary>
		private uint SettingForModule(SOLNORIAProgressDlg cProgressDlg, MILALIALocalStationData cLocalStation, MILALIAModuleConfigurationSettingDataCtrl cModuleConfigurationSettingDataCtrl, string strLanguage)
		{
			try
			{
				if (null == cProgressDlg)
				{
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				var iRtnLC = SOLNORIALaguageChanger.ChangeLanguage(strLanguage);
				if (SOLNORIAReturnCode.SUCCESS != iRtnLC)
				{
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}
				cProgressDlg.strTitle = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.APPLICATION_NAME;
				cProgressDlg.strDecription = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.STARTUP_PROGRESS_DESCRIPTION;
				cProgressDlg.iProgress = 0;

				var cCurrentModuleSetting = cLocalStation.cModuleSetting;

				// Progress advances once per module, from 1 of 4 to 4 of 4 for four modules. A
				// module without catalog data aborts the method before the copy is made.
				for (int iIndex = 0; iIndex < cCurrentModuleSetting.cModuleLocalStationDataList.Count; iIndex++)
				{

					var cModule = cCurrentModuleSetting.cModuleLocalStationDataList[iIndex];
					if (null == cModule.cUnitCatalogData)
					{
						return SOLNORIAReturnCode.SYSTEM_ERROR;
					}
					cProgressDlg.SetProgress(iIndex + 1, cCurrentModuleSetting.cModuleLocalStationDataList.Count);
				}

				MILALIAModuleSetting cNewModuleSetting = null;

				// The DataContractSerializer round-trip through a MemoryStream yields a separate
				// object graph, so edits made to the copy do not change the original setting.
				var cSerializer = new DataContractSerializer(typeof(MILALIAModuleSetting));
				using (MemoryStream stream = new MemoryStream())
				{
					cSerializer.WriteObject(stream, cCurrentModuleSetting);
					stream.Position = 0;
					cNewModuleSetting = (MILALIAModuleSetting)cSerializer.ReadObject(stream);
				}
				// The copy's chassis catalog and each module's catalog are set to the original
				// objects, paired by list index. Parents are pointed at the copy and dirty flags
				// are cleared, so the copy starts unmodified; the index pairing relies on the
				// round-trip keeping list order.
				cNewModuleSetting.cChassisCatalogData = cCurrentModuleSetting.cChassisCatalogData;
				cNewModuleSetting.bIsDirty = false;
				for (int iIndex = 0; iIndex < cCurrentModuleSetting.cModuleLocalStationDataList.Count; iIndex++)
				{
					cNewModuleSetting.cModuleLocalStationDataList[iIndex].cUnitCatalogData = cCurrentModuleSetting.cModuleLocalStationDataList[iIndex].cUnitCatalogData;
					cNewModuleSetting.cModuleLocalStationDataList[iIndex].cParent = cNewModuleSetting;
					cNewModuleSetting.cModuleLocalStationDataList[iIndex].bIsDirty = false;
				}

				if (SOLNORIAReturnCode.SUCCESS != cModuleConfigurationSettingDataCtrl.SetModuleSetting(cNewModuleSetting, cLocalStation))
				{
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				// Each original module is mapped to the module control's adapter with the same
				// slot number. A module with no matching adapter fails the method, and two modules
				// sharing a slot map to the same adapter.
				var listSelectedBasicMastherStation = new Dictionary<MILALIAModuleLocalStationData, IMNCEIPStationAdapterForConnectionSetting>();

				foreach (var cMasterModule in cCurrentModuleSetting.cModuleLocalStationDataList)
				{
					listSelectedBasicMastherStation[cMasterModule] = (IMNCEIPStationAdapterForConnectionSetting)(cModuleConfigurationSettingDataCtrl.cBindingAdapterList.
						FirstOrDefault(copyData => copyData.iSlotNo == cMasterModule.iSlotNo) as MILALIAModuleLocalStationBindingAdapter);

					if (null == listSelectedBasicMastherStation[cMasterModule])
					{
						return SOLNORIAReturnCode.SYSTEM_ERROR;
					}
				}

				// If BeginEdit fails, the edit is ended here before returning; on success it is
				// left open.
				var iRtn = ((MILALIAConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).cConnectionListCtrl.BeginEdit(listSelectedBasicMastherStation);
				if (SOLNORIAReturnCode.SUCCESS != iRtn)
				{
					((MILALIAConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).cConnectionListCtrl.EndEdit();
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				return SOLNORIAReturnCode.SUCCESS;
			}
			catch
			{
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}
			finally
			{
				if (null != cProgressDlg)
				{
					cProgressDlg.EndProgress();
				}
			}
		}
	}
}
