/*
 * Fills the system monitor grid with the I/O units of the selected base. IOUnitView walks the
 * base's slots and gives each one a grid column, indexed by the shared field m_displayUnitCnt,
 * whose row 0 holds the slot label. It then sends every visible display item to a handler that
 * writes one row of that column. The handlers take the column from m_displayUnitCnt and the
 * extension-slot mode from m_extUnitFlg rather than from parameters, so both fields must be set
 * before a handler runs, and the column may only advance once every row is written. A software ID
 * of 2 adds end-cover, branch and extension-slot columns that use no slot entry. The
 * unit-structure handler records in m_SlotInfoList how units wider than one slot span columns.
 */
using Mileria.GXW3.Standard.Managed;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;
using Mileria.GXW3.ServiceBus;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
	/// <summary>
	/// システムモニタダイアログクラス
	/// </summary>
	public partial class SystemMonitorDlg : BaseDlg
	{
		#region 表示制御

		#region IOユニット表示
		/// <summary>
		/// IOユニット表示
		/// </summary>
		/// <param name="systemMonitorData">シスモニデータ</param>
		/// <param name="displayItemDataList">表示項目リスト</param>
		private void IOUnitView(STSYSMONITORDATA systemMonitorData, List<DisplayItemData> displayItemDataList)
		{
			// A null item list draws nothing at all; an empty list still draws the slot labels in
			// row 0 for every slot column.
			if (displayItemDataList == null)
			{
				return;
			}
			// The software ID is read here and again inside each handler; 2 selects the L/H
			// layout, and 3 additionally filters items through IsM2GSeriesDispItem.
			int SoftwareID = m_SystemMonitorCtl.GetSupportInfo(0x01, 0x6C0F);		//ソフトウェアID
			// Maps each display item kind to the handler that writes its row; visible kinds
			// missing from this table are skipped without taking a row, so rows stay contiguous.
			Dictionary<DisplayItemKind, funcIOUnitView> list = new Dictionary<DisplayItemKind, funcIOUnitView> { 
				{DisplayItemKind.IONo					,	new funcIOUnitView(IOUnitViewByIONo)},
				{DisplayItemKind.UnitPoint				,	new funcIOUnitView(IOUnitViewByUnitPoint)},
				{DisplayItemKind.UnitName				,	new funcIOUnitView(IOUnitViewByUnitName)},
				{DisplayItemKind.Series					,	new funcIOUnitView(IOUnitViewBySeries)},
				{DisplayItemKind.ErrorStatus			,	new funcIOUnitView(IOUnitViewByErrorStatus)},
				{DisplayItemKind.UnitStructure			,	new funcIOUnitView(IOUnitViewByUnitStructure)},
				{DisplayItemKind.ManagementCPU			,	new funcIOUnitView(IOUnitViewByManagementCPU)},
				{DisplayItemKind.NetStatNo				,	new funcIOUnitView(IOUnitViewByNetStatNo)},
				{DisplayItemKind.NetStatNo2				,	new funcIOUnitView(IOUnitViewByNetStatNo2)},
				{DisplayItemKind.NetStatNo3				,	new funcIOUnitView(IOUnitViewByNetStatNo3)},
				{DisplayItemKind.IPAddressV4			,	new funcIOUnitView(IOUnitViewByIPAddress_v4)},
				{DisplayItemKind.IPAddress2V4			,	new funcIOUnitView(IOUnitViewByIPAddress2_v4)},
				{DisplayItemKind.IPAddress3V4			,	new funcIOUnitView(IOUnitViewByIPAddress3_v4)},
				{DisplayItemKind.Synchronization				,	new funcIOUnitView(IOUnitViewBySyncUnit)},
				{DisplayItemKind.FirmwareVersion		,	new funcIOUnitView(IOUnitViewByFirmwareVersion)},
				{DisplayItemKind.ManufactureInfo			,	new funcIOUnitView(IOUnitViewByManufactureNo)},
			}; 

			// Cleared before any handler runs so that ordinary columns are never treated as the
			// extension slot.
			m_extUnitFlg = false;

			//拡張ベースが選択されている時拡張SLOT表示
			if (2 == SoftwareID && systemMonitorData.BaseDetailArray[m_selectBaseNum].bExtUnit &&
				m_selectBaseNum == systemMonitorData.BaseDetailArray[m_selectBaseNum].wExtUnitSlot)
			{
				// Set before the handlers run, because they recognise the extension column by this
				// flag and not by the column position.
				m_extUnitFlg = true;

				//オフセットx指定　Grid描写領域開始位置　0
				int offset_x = 0;

				// GridRangeInfo.Cell takes the row first and the column second, so offset_x counts
				// rows (display items) and m_displayUnitCnt counts columns (units); row 0 carries
				// the label.
				GridRangeStyle ctl = new GridRangeStyle();
				ctl.Range = GridRangeInfo.Cell(offset_x, m_displayUnitCnt);
				ctl.StyleInfo.Text = "-";

				// The label style is added to the grid before the item rows below are written into
				// the same column.
				gridControl.RangeStyles.Add(ctl);
				offset_x++;

				for (int i = 0; i < displayItemDataList.Count; i++)
				{
					// In the extension column an item must pass both the L/H filter and the M2G
					// filter, which is stricter than the per-slot loop below.
					if (displayItemDataList[i].Visble && m_SystemMonitorCtl.IsLHSeriesDispItem(displayItemDataList[i].Kind, 0) &&
						m_SystemMonitorCtl.IsM2GSeriesDispItem(displayItemDataList[i].Kind, 0))
					{
						funcIOUnitView funcName = null;
						if (list.TryGetValue(displayItemDataList[i].Kind, out funcName))
						{
							// Unit index 0 is passed, but with m_extUnitFlg set the IONo,
							// UnitName, ErrorStatus, UnitStructure and UnitPoint handlers return
							// at their extension check before they read any slot entry.
							funcName(systemMonitorData, displayItemDataList[i], 0, offset_x);
							// The row advances only when a handler exists, so item kinds without a
							// handler leave no gap.
							offset_x++;
						}
					}
				}
				// Cleared again so that the slot columns that follow are drawn as ordinary
				// columns.
				m_extUnitFlg = false;
				// The extension column takes one grid column, so the first slot column follows it.
				m_displayUnitCnt++;
			}

			//IOユニット
			int unitCnt = 0;

			//SLOT数分繰り返し
			for (int i = 0; i < systemMonitorData.BaseDetailArray[m_selectBaseNum].usBaseSlot; i++)
			{
				//オフセットx指定　Grid描写領域開始位置　0
				int offset_x = 0;

				// False for columns that are not backed by an IoSlotDetailArray entry, which are
				// the end cover and the non-No.1 branch slot. For these columns unitCnt is not
				// advanced. Example: if unitCnt is 4 when the end-cover column is drawn, the next
				// column still reads entry 4.
				bool flg_add = true;

				// A new label style is created for row 0 of every slot column; the branches below
				// choose its text or discard it.
				GridRangeStyle ctl = new GridRangeStyle();
				ctl.Range = GridRangeInfo.Cell(offset_x, m_displayUnitCnt);

				//L/Hシリーズ
				if (2 == SoftwareID)
				{
					//エンドカバースロットの場合
					if (systemMonitorData.BaseDetailArray[m_selectBaseNum].bEndCover &&
						m_displayUnitCnt - 3 == systemMonitorData.BaseDetailArray[m_selectBaseNum].wEndCoverSlot)
					{
						// The column index minus 3 is compared with the end-cover slot number. For
						// example, a wEndCoverSlot of 5 matches when m_displayUnitCnt is 8. The
						// label is a dash and no slot entry is used.
						ctl.StyleInfo.Text = "-";
						flg_add = false;
					}
					//（拡張ベース）親ユニットスロットの場合
					else if (systemMonitorData.BaseDetailArray[m_selectBaseNum].bBranchUnit &&
							m_displayUnitCnt - 3 == systemMonitorData.BaseDetailArray[m_selectBaseNum].wBranchSlot)
					{
						//No1ベースか否かで表示判定実施
						if (2 != systemMonitorData.BaseDetailArray[m_selectBaseNum].lBranchInfo)
						{
							// A branch slot whose lBranchInfo is not 2 gets a dash label and, like
							// the end cover, uses no slot entry.
							ctl.StyleInfo.Text = "-";
							flg_add = false;
						}
						else
						{
							// When lBranchInfo is 2, the unused style is disposed and the whole
							// view stops, so no later slot of this base gets a column.
							ctl.Dispose();
							return;
						}
					}
					//ユニット装着なし
					else if (!systemMonitorData.BaseDetailArray[m_selectBaseNum].IoSlotDetailArray[unitCnt].bUnitEquip)
					{
						// On L/H, the first slot entry without an equipped unit ends the drawing,
						// even if the loop has slots left; the style is disposed because it was
						// never added to the grid.
						ctl.Dispose();
						return;
					}
					else
					{
						// L/H labels show the bare loop index i, which counts every column
						// including end-cover and branch columns, while unitCnt counts only slot
						// entries.
						ctl.StyleInfo.Text = i.ToString();
					}
				}
				//R/Mシリーズ
				else
				{
					// Other software IDs label each column with the slot-number string followed by
					// i, and they never skip a slot entry or stop early.
					ctl.StyleInfo.Text = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_UNITCONFIG_SLOT_NO) + i.ToString();
				}

				gridControl.RangeStyles.Add(ctl);
				offset_x++;

				for (int j = 0; j < displayItemDataList.Count; j++)
				{
					// Invisible items take no row, so the items after them move up.
					if (displayItemDataList[j].Visble)
					{
						//L/Hシリーズ
						if (2 == SoftwareID)
						{
							//L/Hシリーズ表示項目
							if (m_SystemMonitorCtl.IsLHSeriesDispItem(displayItemDataList[j].Kind, 0))
							{
								funcIOUnitView funcName = null;
								if (list.TryGetValue(displayItemDataList[j].Kind, out funcName))
								{
									// The handler receives unitCnt as the slot entry index and
									// offset_x as the row; the column comes from m_displayUnitCnt.
									funcName(systemMonitorData, displayItemDataList[j], unitCnt, offset_x);
									offset_x++;
								}
							}
						}
						//R/Mシリーズ
						else
						{
							//R/Mシリーズ表示項目
							if (3 != SoftwareID || m_SystemMonitorCtl.IsM2GSeriesDispItem(displayItemDataList[j].Kind, 0))
							{
								funcIOUnitView funcName = null;
								if (list.TryGetValue(displayItemDataList[j].Kind, out funcName))
								{
									funcName(systemMonitorData, displayItemDataList[j], unitCnt, offset_x);
									offset_x++;
								}
							}
						}
					}
				}
								
				// The entry index advances only for columns that used a slot entry.
				if (flg_add)
				{
					unitCnt++;
				}

				// The column advances last, after every handler has written to it, because the
				// handlers read the column from this field.
				m_displayUnitCnt++;
			}
		}
		#endregion

		#region IOユニット表示(IO番号)
		/// <summary>
		/// IOユニット表示(IO番号)
		/// </summary>
		/// <param name="systemMonitorData">システムモニタデータ</param>
		/// <param name="displayItemData">表示項目データ</param>
		/// <param name="unitCnt">ユニットカウント</param>
		/// <param name="rowCount">システムモニタ画面表示列位置</param>
		private void IOUnitViewByIONo(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int unitCnt, int rowCount)
		{
			// Shared guard: each handler returns without changing the grid when
			// CheckValidateGridRowCol rejects the cell.
			if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
			{
				return;
			}

			int SoftwareID = m_SystemMonitorCtl.GetSupportInfo(0x01, 0x6C0F);		//ソフトウェアID

			//L/Hシリーズ
			if (2 == SoftwareID)
			{
				//エンドカバースロットの場合
				if (systemMonitorData.BaseDetailArray[m_selectBaseNum].bEndCover &&
					m_displayUnitCnt - 3 == systemMonitorData.BaseDetailArray[m_selectBaseNum].wEndCoverSlot)
				{
					// On L/H, the end-cover, extension and branch columns have no I/O number and
					// show a dash.
					gridControl[rowCount, m_displayUnitCnt].Text = "-";
					return;
				}
				else if(m_extUnitFlg && //拡張ベース
				   systemMonitorData.BaseDetailArray[m_selectBaseNum].bExtUnit &&
				   m_selectBaseNum == systemMonitorData.BaseDetailArray[m_selectBaseNum].wExtUnitSlot)
				{
					gridControl[rowCount, m_displayUnitCnt].Text = "-";
					return;
				}
				else if (systemMonitorData.BaseDetailArray[m_selectBaseNum].bBranchUnit &&
						m_displayUnitCnt - 3 == systemMonitorData.BaseDetailArray[m_selectBaseNum].wBranchSlot)
				{
					gridControl[rowCount, m_displayUnitCnt].Text = "-";
					return;
				}
			}

			// The slot entry is read only after the special columns have been excluded, because
			// those columns are not backed by this entry.
			STIOSLOTDETAIL slotDetail = systemMonitorData.BaseDetailArray[m_selectBaseNum].IoSlotDetailArray[unitCnt];

			//7:ダミー
			if (7 != slotDetail.wUnitTypeAct
				&& 0 != slotDetail.usPoint
				&& IONUMBER_ERROR != slotDetail.lIONo)
			{
				// A unit that is not a dummy (type 7), has a nonzero point count and has an I/O
				// number other than IONUMBER_ERROR shows that number as four upper-case hex
				// digits; for example, 0x20 becomes "0020".
				gridControl[rowCount, m_displayUnitCnt].Text = string.Format("{0:X4}", slotDetail.lIONo);
			}
			else if( IONUMBER_MULTI1 == slotDetail.lIONo
				|| IONUMBER_MULTI2 == slotDetail.lIONo
				|| IONUMBER_MULTI3 == slotDetail.lIONo
				|| IONUMBER_MULTI4 == slotDetail.lIONo )
			{
				// The multiple-number markers are still shown in hex when the unit is a dummy or
				// has zero points, because this test runs only after the first one fails.
				gridControl[rowCount, m_displayUnitCnt].Text = string.Format("{0:X4}", slotDetail.lIONo);
			}
			else
			{
				gridControl[rowCount, m_displayUnitCnt].Text = "-";
			}
		}
		#endregion

		#region IOユニット表示(ユニット名称)
		/// <summary>
		/// IOユニット表示(ユニット名称)
		/// </summary>
		/// <param name="systemMonitorData">システムモニタデータ</param>
		/// <param name="displayItemData">表示項目データ</param>
		/// <param name="unitCnt">ユニットカウント</param>
		/// <param name="rowCount">システムモニタ画面表示列位置</param>
		private void IOUnitViewByUnitName(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int unitCnt, int rowCount)
		{
			if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
			{
				return;
			}
			STIOSLOTDETAIL slotDetail;
			int SoftwareID = m_SystemMonitorCtl.GetSupportInfo(0x01, 0x6C0F);		//ソフトウェアID

			//L/Hシリーズ
			if (2 == SoftwareID)
			{
				//エンドカバースロットの場合
				if (systemMonitorData.BaseDetailArray[m_selectBaseNum].bEndCover &&
					m_displayUnitCnt - 3 == systemMonitorData.BaseDetailArray[m_selectBaseNum].wEndCoverSlot)
				{					
					// エンドカバー
					if(1 == systemMonitorData.BaseDetailArray[m_selectBaseNum].lEndCoverInfo)
					{		
						// An lEndCoverInfo of 1 or 2 selects one of the two end-cover labels; any
						// other value leaves the cell text unchanged, but the tooltip below is
						// still set.
						gridControl[rowCount, m_displayUnitCnt].Text = Series_L_Unit_EndCover;
					}
					// エンドカバー(テレコン)
					else if(2 == systemMonitorData.BaseDetailArray[m_selectBaseNum].lEndCoverInfo)
					{
						gridControl[rowCount, m_displayUnitCnt].Text = Series_L_Unit_EndCover_Err;
					}
					
					GXW3StringID unitStringID;
					// The tooltip text is looked up in m_unitTypeActTable under the fixed unit
					// type 14; if the table lacks that key, no tooltip is set.
					if (m_SystemMonitorCtl.m_unitTypeActTable.TryGetValue((UNIT_TYPE)14, out unitStringID))
					{
						string width = m_SystemMonitorCtl.GetString(unitStringID);
						gridControl[rowCount, m_displayUnitCnt].CellTipText = width;
					}

					return;
				}
				else if(m_extUnitFlg && //拡張ベース
				   systemMonitorData.BaseDetailArray[m_selectBaseNum].bExtUnit &&
				   m_selectBaseNum == systemMonitorData.BaseDetailArray[m_selectBaseNum].wExtUnitSlot)
				{					
					// 拡張SLOT
					gridControl[rowCount, m_displayUnitCnt].Text = Series_L_Unit_ExtUnit;

					GXW3StringID unitStringID;
					// Same lookup as for the end cover, using the fixed unit type 15 for the
					// extension-slot column.
					if (m_SystemMonitorCtl.m_unitTypeActTable.TryGetValue((UNIT_TYPE)15, out unitStringID))
					{
						string width = m_SystemMonitorCtl.GetString(unitStringID);
						gridControl[rowCount, m_displayUnitCnt].CellTipText = width;
					}

					return;
				}
				else if (systemMonitorData.BaseDetailArray[m_selectBaseNum].bBranchUnit &&
						m_displayUnitCnt - 3 == systemMonitorData.BaseDetailArray[m_selectBaseNum].wBranchSlot)
				{
					// 拡張SLOT
					gridControl[rowCount, m_displayUnitCnt].Text = Series_L_Unit_BranchUnit;

					GXW3StringID unitStringID;
					// Same lookup again, using the fixed unit type 16 for the branch column.
					if (m_SystemMonitorCtl.m_unitTypeActTable.TryGetValue((UNIT_TYPE)16, out unitStringID))
					{
						string width = m_SystemMonitorCtl.GetString(unitStringID);
						gridControl[rowCount, m_displayUnitCnt].CellTipText = width;
					}

					return;
				}
			}

			slotDetail = systemMonitorData.BaseDetailArray[m_selectBaseNum].IoSlotDetailArray[unitCnt];

			if (slotDetail.bUnitEquip)
			{
				// An equipped unit shows its name as reported in the slot entry.
				gridControl[rowCount, m_displayUnitCnt].Text = slotDetail.szUnitName;

				GXW3StringID unitStringID;
				// The tooltip comes from the unit's actual type; a type missing from the table
				// gives the name alone.
				if (m_SystemMonitorCtl.m_unitTypeActTable.TryGetValue((UNIT_TYPE)slotDetail.wUnitTypeAct, out unitStringID))
				{
					string width = m_SystemMonitorCtl.GetString(unitStringID);
					gridControl[rowCount, m_displayUnitCnt].CellTipText = width;
				}
			}
			else
			{
				gridControl[rowCount, m_displayUnitCnt].Text = "-";
			}
		}
		#endregion

		#region IOユニット表示(シリーズ)
		/// <summary>
		/// IOユニット表示(シリーズ)
		/// </summary>
		/// <param name="systemMonitorData">システムモニタデータ</param>
		/// <param name="displayItemData">表示項目データ</param>
		/// <param name="unitCnt">ユニットカウント</param>
		/// <param name="rowCount">システムモニタ画面表示列位置</param>
		private void IOUnitViewBySeries(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int unitCnt, int rowCount)
		{
			if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
			{
				return;
			}

			// Writes a fixed dash whatever the data holds, and also sets this item's row height to
			// 20.
			gridControl[rowCount, m_displayUnitCnt].Text = "-";
			gridControl.RowHeights[rowCount] = 20;
		}
		#endregion

		#region IOユニット表示(エラー状態)
		/// <summary>
		/// IOユニット表示(エラー状態)
		/// </summary>
		/// <param name="systemMonitorData">システムモニタデータ</param>
		/// <param name="displayItemData">表示項目データ</param>
		/// <param name="unitCnt">ユニットカウント</param>
		/// <param name="rowCount">システムモニタ画面表示列位置</param>
		/// <remarks>
		/// IOユニット表示(エラー状態)表示処理
		/// </remarks>
		private void IOUnitViewByErrorStatus(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int unitCnt, int rowCount)
		{
			if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
			{
				return;
			}

			int SoftwareID = m_SystemMonitorCtl.GetSupportInfo(0x01, 0x6C0F);		//ソフトウェアID

			//L/Hシリーズ
			if (2 == SoftwareID)
			{
				//エンドカバースロットの場合
				if (systemMonitorData.BaseDetailArray[m_selectBaseNum].bEndCover &&
					m_displayUnitCnt - 3 == systemMonitorData.BaseDetailArray[m_selectBaseNum].wEndCoverSlot)
				{
					// Special L/H columns show a dash, and their ImageList is cleared so that no
					// error icon is drawn in them.
					gridControl[rowCount, m_displayUnitCnt].Text = "-";
					gridControl[rowCount, m_displayUnitCnt].ImageList = null;
					return;
				}
				else if(m_extUnitFlg && //拡張ベース
				   systemMonitorData.BaseDetailArray[m_selectBaseNum].bExtUnit &&
				   m_selectBaseNum == systemMonitorData.BaseDetailArray[m_selectBaseNum].wExtUnitSlot)
				{
					gridControl[rowCount, m_displayUnitCnt].Text = "-";
					gridControl[rowCount, m_displayUnitCnt].ImageList = null;
					return;
				}
				else if(systemMonitorData.BaseDetailArray[m_selectBaseNum].bBranchUnit &&
						m_displayUnitCnt - 3 == systemMonitorData.BaseDetailArray[m_selectBaseNum].wBranchSlot)
				{
					gridControl[rowCount, m_displayUnitCnt].Text = "-";
					gridControl[rowCount, m_displayUnitCnt].ImageList = null;
					return;
				}
			}

			STIOSLOTDETAIL slotDetail = systemMonitorData.BaseDetailArray[m_selectBaseNum].IoSlotDetailArray[unitCnt];

			//ユニット装着あり
			if( slotDetail.bUnitEquip )
			{
				//異常あり
				if (0 != slotDetail.wUnitErr)
				{
					// The error image list is attached first; whether an icon index and a tooltip
					// follow depends on GetErrorImageIndex.
					gridControl[rowCount, m_displayUnitCnt].ImageList = m_imageListErrorStatus;
					string ErrorImage = "";					
					// A negative result means no icon; GetErrorInfo is then not called, so
					// ErrorImage stays empty.
					int ret = GetErrorImageIndex(slotDetail.wUnitErr, slotDetail.bAllocateErr);
					if (0 <= ret)
					{
						gridControl[rowCount, m_displayUnitCnt].ImageIndex = ret;
						GetErrorInfo(slotDetail.szUnitName, slotDetail.wUnitErrCode, ref ErrorImage);
						gridControl[rowCount, m_displayUnitCnt].CellTipText = ErrorImage;
					}

					//異常コードなし
					if( 0x0000 == slotDetail.wUnitErrCode )
					{
						// When the unit has an error flag but its error code is 0, the cell shows
						// a dash and the image list is removed, which hides any icon index set
						// above.
						gridControl[rowCount, m_displayUnitCnt].Text = "-";
						gridControl[rowCount, m_displayUnitCnt].ImageList = null;
						return;
					}
					//ユニット異常
                    else if ("" == ErrorImage)
                    {
                        // Reached when no error text was produced, either because the image index
                        // was negative or because GetErrorInfo left the text empty. The cell text
                        // is blank, but the error image list stays attached.
                        gridControl[rowCount, m_displayUnitCnt].Text = "";
                        return;
                    }
					//ユニット重故障
					else
					{
						// The display format for the code comes from the controller on each call.
						int iLocalErrCodeDispFormatType = m_SystemMonitorCtl.GetLocalErrCodeDispFormat();

						//16進表示
						if (1 == iLocalErrCodeDispFormatType)
						{ 
							// Format 1 gives "H" followed by four hex digits; for example, code
							// 0x1A2B gives "H1A2B". Format 0 gives decimal, such as 6699. Any
							// other value leaves the text unchanged, but the smaller font is still
							// applied.
							gridControl[rowCount, m_displayUnitCnt].Text = "H" + string.Format("{0:X4}", slotDetail.wUnitErrCode);
						}
						//10進表示
						else if(iLocalErrCodeDispFormatType == 0)
						{
							gridControl[rowCount, m_displayUnitCnt].Text = string.Format("{0}", slotDetail.wUnitErrCode);
						}
						
						// The numeric error-code cell gets a 7.5-point font; this path returns
						// before the dash below.
						using (Font font = new Font("MS Shell Dlg 2", 7.5f, FontStyle.Regular))
						{
							using (GridFontInfo fontInfo = new GridFontInfo(font))
							{
								gridControl[rowCount, m_displayUnitCnt].Font = fontInfo;
								return;
							}
						}
					}
				}
				// Reached only when wUnitErr is 0, meaning an equipped unit with no error.
				gridControl[rowCount, m_displayUnitCnt].Text = "-";
				gridControl[rowCount, m_displayUnitCnt].ImageList = null;
			}
			//ユニット装着なし
			else
			{
				gridControl[rowCount, m_displayUnitCnt].Text = "-";
				gridControl[rowCount, m_displayUnitCnt].ImageList = null;
			}
		}
		#endregion

		#region IOユニット表示(ユニット形状)
		/// <summary>
		/// IOユニット表示(ユニット形状)
		/// </summary>
		/// <param name="systemMonitorData">システムモニタデータ</param>
		/// <param name="displayItemData">表示項目データ</param>
		/// <param name="unitCnt">ユニットカウント</param>
		/// <param name="rowCount">システムモニタ画面表示列位置</param>
		private void IOUnitViewByUnitStructure(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int unitCnt, int rowCount)
		{
			if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
			{
				return;
			}

			int SoftwareID = m_SystemMonitorCtl.GetSupportInfo(0x01, 0x6C0F);		//ソフトウェアID

			//L/Hシリーズ
			if (2 == SoftwareID)
			{
				//エンドカバースロットの場合
				if (systemMonitorData.BaseDetailArray[m_selectBaseNum].bEndCover &&
					m_displayUnitCnt - 3 == systemMonitorData.BaseDetailArray[m_selectBaseNum].wEndCoverSlot)
				{
					// Special L/H columns get a single unit-width column showing a block image,
					// and they are recorded as NONE, meaning the column is not part of a merged
					// unit.
					gridControl.ColWidths[m_displayUnitCnt] = COL_WIDTH_UNIT;
					gridControl[rowCount, m_displayUnitCnt].ImageList = m_profileImageList.UnitImageList;
					
					// エンドカバー
					if(1 == systemMonitorData.BaseDetailArray[m_selectBaseNum].lEndCoverInfo)
					{					
						// An lEndCoverInfo other than 1 or 2 sets no image index and no tooltip,
						// but the column is still recorded below.
						gridControl[rowCount, m_displayUnitCnt].ImageIndex = m_profileImageList.GetBlockIndex(4, Series_L_Unit_EndCover);
						gridControl[rowCount, m_displayUnitCnt].CellTipText = Series_L_Unit_EndCover;
					}
					// エンドカバー(テレコン)
					else if(2 == systemMonitorData.BaseDetailArray[m_selectBaseNum].lEndCoverInfo)
					{
						gridControl[rowCount, m_displayUnitCnt].ImageIndex = m_profileImageList.GetBlockIndex(4, Series_L_Unit_EndCover_Err);
						gridControl[rowCount, m_displayUnitCnt].CellTipText = Series_L_Unit_EndCover_Err;
					}

					m_SlotInfoList[m_displayUnitCnt] = MargeType.NONE;

					return;
				}
				else if(m_extUnitFlg && //拡張ベース
				   systemMonitorData.BaseDetailArray[m_selectBaseNum].bExtUnit &&
				   m_selectBaseNum == systemMonitorData.BaseDetailArray[m_selectBaseNum].wExtUnitSlot)
				{
					gridControl.ColWidths[m_displayUnitCnt] = COL_WIDTH_UNIT;
					gridControl[rowCount, m_displayUnitCnt].ImageList = m_profileImageList.UnitImageList;
					gridControl[rowCount, m_displayUnitCnt].ImageIndex = m_profileImageList.GetBlockIndex(4, Series_L_Unit_ExtUnit);
					gridControl[rowCount, m_displayUnitCnt].CellTipText = Series_L_Unit_ExtUnit;

					m_SlotInfoList[m_displayUnitCnt] = MargeType.NONE;

					return;
				}
				else if(systemMonitorData.BaseDetailArray[m_selectBaseNum].bBranchUnit &&
						m_displayUnitCnt - 3 == systemMonitorData.BaseDetailArray[m_selectBaseNum].wBranchSlot)
				{
					gridControl.ColWidths[m_displayUnitCnt] = COL_WIDTH_UNIT;
					gridControl[rowCount, m_displayUnitCnt].ImageList = m_profileImageList.UnitImageList;
					gridControl[rowCount, m_displayUnitCnt].ImageIndex = m_profileImageList.GetBlockIndex(4, Series_L_Unit_BranchUnit);
					gridControl[rowCount, m_displayUnitCnt].CellTipText = Series_L_Unit_BranchUnit;

					m_SlotInfoList[m_displayUnitCnt] = MargeType.NONE;

					return;
				}
			}

			STIOSLOTDETAIL slotDetail = systemMonitorData.BaseDetailArray[m_selectBaseNum].IoSlotDetailArray[unitCnt];

			// Every slot column is first given the single-unit width and the unit image list; the
			// wider layouts below override these settings.
			gridControl.ColWidths[m_displayUnitCnt] = COL_WIDTH_UNIT;
			gridControl[rowCount, m_displayUnitCnt].ImageList = m_profileImageList.UnitImageList;

			//ユニット装着あり
			//ユニット形状表示
			if( slotDetail.bUnitEquip )
			{
				// Get2SlotType returns, for the unit name, a module type in Item1 and a span in
				// Item2. The span selects one of three layouts: a single column, a three-column
				// banner, or a two-column layout.
				Tuple<int, int> item2SlotType = Get2SlotType(slotDetail.szUnitName);
				
				//１画素の場合
				if (1 == item2SlotType.Item2)
				{
					gridControl[rowCount, m_displayUnitCnt].ImageIndex = m_profileImageList.GetUnitIndex( slotDetail.wUnitCode, slotDetail.wExUnitCode, slotDetail.wUnitSeries, slotDetail.szUnitName );
					gridControl[rowCount, m_displayUnitCnt].CellTipText = slotDetail.szUnitName;
					m_SlotInfoList[m_displayUnitCnt] = MargeType.NONE;
				}
				else if (0 == item2SlotType.Item2)
				{
					// A span of 0 is drawn the same way as a span of 1.
					gridControl[rowCount, m_displayUnitCnt].ImageIndex = m_profileImageList.GetUnitIndex(slotDetail.wUnitCode, slotDetail.wExUnitCode, slotDetail.wUnitSeries, slotDetail.szUnitName);
					gridControl[rowCount, m_displayUnitCnt].CellTipText = slotDetail.szUnitName;
					m_SlotInfoList[m_displayUnitCnt] = MargeType.NONE;
				}
				//３画素の場合
				else if (3 == item2SlotType.Item2)
				{
					// A CPU spans from its own column to the right; any other three-wide unit is
					// drawn ending at the current column. For example, at column 10 the banner
					// covers columns 8 to 10.
					int getIndex = ModuleType_CPU == item2SlotType.Item1 ? m_displayUnitCnt : m_displayUnitCnt - 2;
					GridStyleInfo gsi = gridControl[rowCount, getIndex];
					// Merging the span with BanneredRanges lets one picture cover it. A new image
					// list, whose image size is three column widths wide, holds the unit image,
					// which is drawn zoomed.
					gridControl.BanneredRanges.Add(GridRangeInfo.FromTlhw(rowCount, getIndex, 1, item2SlotType.Item2));

					ImageList list = new ImageList();
					list.ImageSize = new Size(COL_WIDTH_UNIT * item2SlotType.Item2, COL_HEIGHT_UNIT_STRUCTURE);
					list.Images.Add(m_profileImageList.UnitImageList.Images[m_profileImageList.GetUnitIndex(slotDetail.wUnitCode, slotDetail.wExUnitCode, slotDetail.wUnitSeries, slotDetail.szUnitName)]);

					gsi.ImageList = list;
					gsi.ImageIndex = 0;
					gsi.BackgroundImageMode = GridBackgroundImageMode.MultipleImages;
					gsi.ImageSizeMode = GridImageSizeMode.ZoomImage;

					// Every column of the span gets the tooltip, so hovering anywhere on the unit
					// shows its name.
					gridControl[rowCount, getIndex].CellTipText = slotDetail.szUnitName;

					gridControl[rowCount, getIndex + 1].CellTipText = slotDetail.szUnitName;

					gridControl[rowCount, getIndex + 2].CellTipText = slotDetail.szUnitName;

					// The current column and the next two are recorded as CPU_SLOT1 to CPU_SLOT3.
					// Because the later columns are recorded in advance, the empty-slot branch
					// leaves them alone.
					m_SlotInfoList[m_displayUnitCnt] = MargeType.CPU_SLOT1;
					m_SlotInfoList[m_displayUnitCnt + 1] = MargeType.CPU_SLOT2;
					m_SlotInfoList[m_displayUnitCnt + 2] = MargeType.CPU_SLOT3;
				}
				else
				{
					//L/Hシリーズ
					if (2 == SoftwareID)
					{
						// On L/H, a two-slot unit is drawn in a single column widened to 110,
						// without a banner, and only IO_HIGH is recorded.
						int getIndex = m_displayUnitCnt;
						gridControl.ColWidths[m_displayUnitCnt] = 110;
						GridStyleInfo gsi = gridControl[rowCount, getIndex];

						ImageList list = new ImageList();
						list.ImageSize = new Size(110, COL_HEIGHT_UNIT_STRUCTURE);
						list.Images.Add(m_profileImageList.UnitImageList.Images[m_profileImageList.GetUnitIndex(slotDetail.wUnitCode, slotDetail.wExUnitCode, slotDetail.wUnitSeries, slotDetail.szUnitName)]);

						gsi.ImageList = list;
						gsi.ImageIndex = 0;
						gsi.ImageSizeMode = GridImageSizeMode.ZoomImage;

						//IOユニットtip設定　1行目IO_HIGH
						gridControl[rowCount, getIndex].CellTipText = slotDetail.szUnitName;

						m_SlotInfoList[m_displayUnitCnt] = MargeType.IO_HIGH;
					}
					//R/Mシリーズ
					else
					{
						// Other software IDs merge two columns: a CPU starts at the current column
						// and any other unit at the previous one. For example, an I/O unit at
						// column 7 covers columns 6 and 7.
						int getIndex = ModuleType_CPU == item2SlotType.Item1 ? m_displayUnitCnt : m_displayUnitCnt - 1;
						GridStyleInfo gsi = gridControl[rowCount, getIndex];
						gridControl.BanneredRanges.Add(GridRangeInfo.FromTlhw(rowCount, getIndex, 1, 2));

						ImageList list = new ImageList();
						list.ImageSize = new Size(110, COL_HEIGHT_UNIT_STRUCTURE);
						list.Images.Add(m_profileImageList.UnitImageList.Images[m_profileImageList.GetUnitIndex(slotDetail.wUnitCode, slotDetail.wExUnitCode, slotDetail.wUnitSeries, slotDetail.szUnitName)]);

						gsi.ImageList = list;
						gsi.ImageIndex = 0;
						gsi.BackgroundImageMode = GridBackgroundImageMode.MultipleImages;
						gsi.ImageSizeMode = GridImageSizeMode.ZoomImage;

						//IOユニットtip設定
						gridControl[rowCount, getIndex].CellTipText = slotDetail.szUnitName;
						gridControl[rowCount, getIndex + 1].CellTipText = slotDetail.szUnitName;

						// A CPU records its current and next columns as LOW and HIGH; an I/O unit
						// records its previous and current columns.
						if (ModuleType_CPU == item2SlotType.Item1)
						{
							m_SlotInfoList[m_displayUnitCnt] = MargeType.CPU_LOW;
							m_SlotInfoList[m_displayUnitCnt + 1] = MargeType.CPU_HIGH;
						}
						else
						{
							m_SlotInfoList[m_displayUnitCnt - 1] = MargeType.IO_LOW;
							m_SlotInfoList[m_displayUnitCnt] = MargeType.IO_HIGH;
						}
					}
				}
			}
			//ユニット装着なし
			//ユニット形状なしの画像を使用
			else
			{
				//ブランク設定済みの場合は処理しない
				if (m_SlotInfoList.ContainsKey(m_displayUnitCnt))
				{
					// A column that is already recorded keeps its merged drawing instead of the
					// blank image. An example is a column marked CPU_HIGH by a two-slot CPU in the
					// column before it.
					return;
				}

				gridControl[rowCount, m_displayUnitCnt].ImageIndex = m_profileImageList.UnitBlankImageIndex;

				GridStyleInfo gsi = gridControl[rowCount, m_displayUnitCnt];
				// Any background image mode other than None is reset before the blank image is
				// shown.
				if (gsi.BackgroundImageMode != GridBackgroundImageMode.None)
				{
					gsi.BackgroundImageMode = GridBackgroundImageMode.None;
				}
			}
		}
		#endregion

		#region IOユニット表示(入出力点数)
		/// <summary>
		/// IOユニット表示(入出力点数)
		/// </summary>
		/// <param name="systemMonitorData">システムモニタデータ</param>
		/// <param name="displayItemData">表示項目データ</param>
		/// <param name="unitCnt">ユニットカウント</param>
		/// <param name="rowCount">システムモニタ画面表示列位置</param>
		private void IOUnitViewByUnitPoint(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int unitCnt, int rowCount)
		{
			if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
			{
				return;
			}

			int SoftwareID = m_SystemMonitorCtl.GetSupportInfo(0x01, 0x6C0F);		//ソフトウェアID

			//エンドカバースロットの場合
			if (systemMonitorData.BaseDetailArray[m_selectBaseNum].bEndCover && 
				m_displayUnitCnt - 3 == systemMonitorData.BaseDetailArray[m_selectBaseNum].wEndCoverSlot)
			{
				// Unlike the other handlers, these special-column checks are not limited to
				// software ID 2; end-cover, extension and branch columns show a dash.
				gridControl[rowCount, m_displayUnitCnt].Text = "-";
				return;
			}
			else if(m_extUnitFlg && //拡張ベース
			   systemMonitorData.BaseDetailArray[m_selectBaseNum].bExtUnit &&
			   m_selectBaseNum == systemMonitorData.BaseDetailArray[m_selectBaseNum].wExtUnitSlot)
			{
				gridControl[rowCount, m_displayUnitCnt].Text = "-";
				return;
			}
			else if(systemMonitorData.BaseDetailArray[m_selectBaseNum].bBranchUnit &&
					m_displayUnitCnt - 3 == systemMonitorData.BaseDetailArray[m_selectBaseNum].wBranchSlot)
			{
				gridControl[rowCount, m_displayUnitCnt].Text = "-";
				return;
			}

			//スロット情報を取得
			STIOSLOTDETAIL slotDetail = systemMonitorData.BaseDetailArray[m_selectBaseNum].IoSlotDetailArray[unitCnt];	

			//ダミー(7)以外の場合
			if (7 != slotDetail.wUnitTypeAct)
			{
				//ユニットダミー
				if (IsEmptySlotForMultipleOccupyCPU(systemMonitorData, unitCnt))
				{
					// A slot that IsEmptySlotForMultipleOccupyCPU reports as taken by a multi-slot
					// CPU shows the point string formatted with 0.
					string str = string.Format(m_SystemMonitorCtl.GetString(GXW3StringID.IDS_STRING0), 0);
					gridControl[rowCount, m_displayUnitCnt].Text = str;
					return;
				}
				else if (slotDetail.bAllocateErr)
				{
					//配置異常
					gridControl[rowCount, m_displayUnitCnt].Text = "-";
					// A unit with an allocation error shows a dash instead of a point count.
					return;
				}
				else
				{
					// Otherwise IDS_STRING0 is formatted with usPoint; for example, a usPoint of
					// 16 puts 16 into the string's placeholder.
					string str = string.Format(m_SystemMonitorCtl.GetString(GXW3StringID.IDS_STRING0), systemMonitorData.BaseDetailArray[m_selectBaseNum].IoSlotDetailArray[unitCnt].usPoint);
					gridControl[rowCount, m_displayUnitCnt].Text = str;
					return;
				}
			}
			//ダミーの場合
			else
			{				
				//ダミー
				gridControl[rowCount, m_displayUnitCnt].Text = "-";
				// Dummy units (type 7) show a dash instead of a point count.
				return;
			}
		}
		#endregion
		#endregion
	}
}
