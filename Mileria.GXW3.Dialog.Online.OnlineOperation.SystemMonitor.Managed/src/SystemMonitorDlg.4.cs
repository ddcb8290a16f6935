/*
 * Builds the columns of the system monitor grid that show the CPU slot of the selected base, plus
 * placeholder cells for power unit items. CPUUnitView writes a header into row 0 of the column at
 * m_displayUnitCnt. It then walks the visible display items, filters them by the system type that
 * GetSupportInfo reports, and sends each kind to its handler through a dictionary; each handler
 * fills one row of that same column. Every handler reads m_selectBaseNum and m_displayUnitCnt, so
 * both must be set before the call. m_displayUnitCnt is advanced only after all rows are written,
 * which moves the next unit view to the next column.
 */
using Mileria.GXW3.Standard.Managed;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Syncfusion.Windows.Forms.Grid;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    /// <summary>
    /// システムモニターダイアログ
    /// </summary>
    public partial class SystemMonitorDlg : BaseDlg
    {
        #region PowerUnitView

        /// <summary>パワーユニットビュー表示(IPアドレスモード)</summary>
        /// <param name="systemMonitorData">システムモニタデータリスト</param>
        /// <param name="stPowerInfo">selected base Power info</param>
        /// <param name="displayItemData">表示用ユニットデータ</param>
        /// <param name="rowCount">表示している行番号</param>
        private void PowerUnitViewByIPAddress_v4(STSYSMONITORDATA systemMonitorData, STPOWERINFO stPowerInfo, DisplayItemData displayItemData, int rowCount)
        {
            // Stops before touching gridControl when the row or column lies outside the grid, so a
            // missing cell is left blank rather than raising an error.
            if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
            {
                return;
            }
            // The power unit has no value for this item, so the cell shows a dash.
            gridControl[rowCount, m_displayUnitCnt].Text = "-";
            // RowHeights applies to the whole grid row, so this height also affects the CPU and
            // other unit columns on the same row; whichever handler writes the row last decides
            // its height.
            gridControl.RowHeights[rowCount] = 40;// 行の高さ
        }

        /// <summary>パワーユニットビュー表示(同期ユニット ＩＯ番号モード)</summary>
        /// <param name="systemMonitorData">システムモニタデータリスト</param>
        /// <param name="stPowerInfo">selected base Power info</param>
        /// <param name="displayItemData">表示用ユニットデータ</param>
        /// <param name="rowCount">表示している行番号</param>
        private void PowerUnitViewBySyncUnit(STSYSMONITORDATA systemMonitorData, STPOWERINFO stPowerInfo, DisplayItemData displayItemData, int rowCount)
        {
            // Same bounds guard as the other handlers: invalid coordinates leave the grid
            // unchanged.
            if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
            {
                return;
            }
            gridControl[rowCount, m_displayUnitCnt].Text = "-";
            // Uses the sync-unit height constant so this row lines up with the height the CPU
            // sync-unit row is given.
            gridControl.RowHeights[rowCount] = COL_HEIGHT_SYNC_UNIT;// 行の高さ
        }

        /// <summary>パワーユニットビュー表示(ファームウェアバージョンモード)</summary>
        /// <param name="systemMonitorData">システムモニタデータリスト</param>
        /// <param name="stPowerInfo">selected base Power info</param>
        /// <param name="displayItemData">表示用ユニットデータ</param>
        /// <param name="rowCount">表示している行番号</param>
        private void PowerUnitViewByFirmwareVersion(STSYSMONITORDATA systemMonitorData, STPOWERINFO stPowerInfo, DisplayItemData displayItemData, int rowCount)
        {
            // Returns early on out-of-range coordinates, so neither the text nor the row height is
            // changed.
            if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
            {
                return;
            }
            gridControl[rowCount, m_displayUnitCnt].Text = "-";
            gridControl.RowHeights[rowCount] = COL_HEIGHT_UNIT_NAME;// 行の高さ
        }


        /// <summary>パワーユニットビュー表示(製造番号モード)</summary>
        /// <param name="systemMonitorData">システムモニタデータリスト</param>
        /// <param name="stPowerInfo">selected base Power info</param>
        /// <param name="displayItemData">表示用ユニットデータ</param>
        /// <param name="rowCount">表示している行番号</param>
        private void PowerUnitViewByManufactureNo(STSYSMONITORDATA systemMonitorData, STPOWERINFO stPowerInfo, DisplayItemData displayItemData, int rowCount)
        {
            // Returns early on out-of-range coordinates, so neither the text nor the row height is
            // changed.
            if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
            {
                return;
            }
            gridControl[rowCount, m_displayUnitCnt].Text = "-";
            gridControl.RowHeights[rowCount] = COL_HEIGHT_UNIT_NAME;// 行の高さ
        }
        #endregion

        #region CPUUnitView
        /// <summary>CPUユニットビュー表示</summary>
        /// <param name="systemMonitorData">システム モニタデータリスト</param>
        /// <param name="displayItemDataList">表示するユニット情報</param>
        private void CPUUnitView(STSYSMONITORDATA systemMonitorData, List<DisplayItemData> displayItemDataList)
        {
            // A null item list returns before any cell is written and before m_displayUnitCnt
            // advances, so no column is used up.
            if (null == displayItemDataList)
            {
                return;
            }

            // The returned value chooses which items are shown; the values 2 and 3 are tested
            // below and in several handlers, and any other value lets every visible item through.
            int systemType = m_SystemMonitorCtl.GetSupportInfo(1ul, 27631ul);

            // Maps each display kind to the handler that fills its row. A kind missing from this
            // table is skipped and takes no row, so adding a new kind means adding both a handler
            // and an entry here.
            Dictionary<DisplayItemKind, funcCPUUnitView> dic = new Dictionary<DisplayItemKind, funcCPUUnitView>()
            {{DisplayItemKind.IONo,CPUUnitViewByIONo},
             {DisplayItemKind.UnitPoint,CPUUnitViewByUnitPoint},
             {DisplayItemKind.UnitName,CPUUnitViewByUnitName},
             {DisplayItemKind.Series,CPUUnitViewBySeries},
             {DisplayItemKind.ErrorStatus,CPUUnitViewByErrorStatus},
             {DisplayItemKind.UnitStructure,CPUUnitViewByUnitStructure},
             {DisplayItemKind.ManagementCPU,CPUUnitViewByManagementCPU},
             {DisplayItemKind.NetStatNo,CPUUnitViewByNetStatNo},
             {DisplayItemKind.NetStatNo2,CPUUnitViewByNetStatNo2},
             {DisplayItemKind.NetStatNo3,CPUUnitViewByNetStatNo3},
             {DisplayItemKind.IPAddressV4,CPUUnitViewByIPAddress_v4},
             {DisplayItemKind.IPAddress2V4,CPUUnitViewByIPAddress2_v4},
             {DisplayItemKind.IPAddress3V4,CPUUnitViewByIPAddress3_v4},
             {DisplayItemKind.Synchronization,CPUUnitViewBySyncUnit},
             {DisplayItemKind.FirmwareVersion,CPUUnitViewByFirmwareVersion},
             {DisplayItemKind.ManufactureInfo,CPUUnitViewByManufactureNo}};
            // Row 0 holds the unit header, and item rows start at 1.
            int rowCount = 0;

            // When the CPU slot reports no equipped unit, the method returns before writing the
            // header and without advancing m_displayUnitCnt, so the next unit view reuses this
            // column.
            if (false == systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail.bUnitEquip)
            {
                return;
            }

            // The header is added as a range style for the single cell at row 0 of the current
            // column, not through the cell indexer used by the item handlers.
            GridRangeStyle grs = new GridRangeStyle();
            grs.Range = GridRangeInfo.Cell(rowCount, m_displayUnitCnt);
            grs.StyleInfo.Text = m_SystemMonitorCtl.GetString(GXW3StringID.CPU_UNIT_NAME);
            gridControl.RangeStyles.Add(grs);

            // Moves past the header row so the first item is written to row 1.
            ++rowCount;

            // Rows are assigned in list order, so the order of displayItemDataList decides the
            // vertical order of items. For example, visible kinds [IONo, UnitName] with both
            // accepted fill rows 1 and 2.
            for (int i = 0; i < displayItemDataList.Count; i++)
            {
                if (true == displayItemDataList[i].Visble)
                {
                    // When systemType is 2, only kinds accepted by IsLHSeriesDispItem go on; for
                    // any other type this test passes.
                    if ((systemType != 2) || 
                        (true == m_SystemMonitorCtl.IsLHSeriesDispItem(displayItemDataList[i].Kind )))
                    {
                        // When systemType is 3, only kinds accepted by IsM2GSeriesDispItem go on.
                        // Both filters apply in turn, and a filtered-out item consumes no row.
                        if ((systemType != 3) || 
                            (true == m_SystemMonitorCtl.IsM2GSeriesDispItem(displayItemDataList[i].Kind)))
                        {
                            funcCPUUnitView func;
                            // A kind with no handler is skipped without advancing rowCount, so the
                            // following items close the gap.
                            if (!dic.TryGetValue(displayItemDataList[i].Kind, out func))
                                continue;
                            // rowCount advances after every dispatched handler, even one that
                            // returned early on its bounds check, so rows stay aligned with the
                            // item order.
                            func(systemMonitorData, displayItemDataList[i], rowCount);
                            rowCount++;
                        }
                    }
                }
            }

            // Advances once per CPU unit even when the unit structure handler merges two or three
            // columns; the extra columns are marked only in m_SlotInfoList.
            m_displayUnitCnt++;
        }

        /// <summary>CPUユニットビュー表示(IO No.モード)</summary>
        /// <param name="systemMonitorData">システム モニタデータリスト</param>
        /// <param name="displayItemData">表示用ユニットデータ</param>
        /// <param name="rowCount">表示している行番号</param>
        private void CPUUnitViewByIONo(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int rowCount)
        {
            // Leaves the cell untouched when the coordinates are outside the grid.
            if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
            {
                return;
            }
            // Reads the CPU slot of the currently selected base; m_selectBaseNum must index
            // BaseDetailArray.
            STCPUSLOTDETAIL cpuSlotDetail = systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail;
            
            // ＩＯ番号"03E0"～"03B0"で始まる場合は表示
            if (IONUMBER_MULTI1 == cpuSlotDetail.lIONo
                || IONUMBER_MULTI2 == cpuSlotDetail.lIONo
                || IONUMBER_MULTI3 == cpuSlotDetail.lIONo
                || IONUMBER_MULTI4 == cpuSlotDetail.lIONo)
            {
                // Shows the I/O number as four uppercase hex digits padded with zeros, for example
                // 0x1A becomes "001A".
                gridControl[rowCount, m_displayUnitCnt].Text = string.Format("{0:X4}", cpuSlotDetail.lIONo);
            }
            else
            {
                // Any I/O number outside the four accepted constants is shown as a dash.
                gridControl[rowCount, m_displayUnitCnt].Text = "-";
            }
        }

        /// <summary>CPUユニットビュー表示(ユニット名モード)</summary>
        /// <param name="systemMonitorData">システム モニタデータリスト</param>
        /// <param name="displayItemData">表示用ユニットデータ</param>
        /// <param name="rowCount">表示している行番号</param>
        private void CPUUnitViewByUnitName(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int rowCount)
        {
            // Leaves the cell untouched when the coordinates are outside the grid.
            if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
            {
                return;
            }
            // The cell text is the unit name exactly as reported for the CPU slot.
            gridControl[rowCount, m_displayUnitCnt].Text = systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail.szUnitName;

            // The system type is queried again here because only its value decides the tooltip
            // text below.
            int systemType = m_SystemMonitorCtl.GetSupportInfo(1ul, 27631ul);

            // A system type of 3 gets the CPU_UNIT_ADV string as the tooltip; every other type
            // gets CPU_UNIT_NAME.
            if (3 == systemType)
            {
                gridControl[rowCount, m_displayUnitCnt].CellTipText = m_SystemMonitorCtl.GetString(GXW3StringID.CPU_UNIT_ADV);
            }
            else
            {
                gridControl[rowCount, m_displayUnitCnt].CellTipText = m_SystemMonitorCtl.GetString(GXW3StringID.CPU_UNIT_NAME);
            }
        }

        /// <summary>CPUユニットビュー表示(シリーズモード)</summary>
        /// <param name="systemMonitorData">システム モニタデータリスト</param>
        /// <param name="displayItemData">表示用ユニットデータ</param>
        /// <param name="rowCount">表示している行番号</param>
        private void CPUUnitViewBySeries(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int rowCount)
        {
            // Leaves the cell untouched when the coordinates are outside the grid.
            if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
            {
                return;
            }
            gridControl[rowCount, m_displayUnitCnt].Text = "-";
            // Sets the whole grid row to a height of 20, which also applies to the other unit
            // columns on this row.
            gridControl.RowHeights[rowCount] = 20;// 行の高さ
        }

        /// <summary>CPUユニットビュー表示(エラー状態モード)</summary>
        /// <param name="systemMonitorData">システム モニタデータリスト</param>
        /// <param name="displayItemData">表示用ユニットデータ</param>
        /// <param name="rowCount">表示している行番号</param>
        private void CPUUnitViewByErrorStatus(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int rowCount)
        {
            // Leaves the cell untouched when the coordinates are outside the grid.
            if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
            {
                return;
            }
            STCPUSLOTDETAIL cpuSlotDetail = systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail;
            // A zero wUnitErr means there is no error; any nonzero value takes the icon and
            // error-code branch.
            if (cpuSlotDetail.wUnitErr != 0)
            {
                // グリッドに設定されたアイコンリストを使用して、アイコンを表示する。
                gridControl[rowCount, m_displayUnitCnt].ImageList = m_imageListErrorStatus;

                // The icon choice uses both the error value and the allocation-error flag; a
                // negative result means there is no matching icon.
                int errorImageIndex = GetErrorImageIndex(cpuSlotDetail.wUnitErr, cpuSlotDetail.bAllocateErr);

                // With a negative index the cell keeps the error image list but gets no icon index
                // and no tooltip, while the error code text is still written below.
                if (0 <= errorImageIndex)
                {
                    // グリッドに設定されたアイコンリストのIndexを指定して、アイコンを表示する。
                    gridControl[rowCount, m_displayUnitCnt].ImageIndex = errorImageIndex;
                    // エラー情報をツールチップに表示するエラー情報を保持する。
                    string errorInfo = "";
                    // GetErrorInfo fills errorInfo through ref, starting from an empty string,
                    // using the unit name and the error code.
                    GetErrorInfo(cpuSlotDetail.szUnitName, cpuSlotDetail.wUnitErrCode, ref errorInfo);
                    gridControl[rowCount, m_displayUnitCnt].CellTipText = errorInfo;
                }

                // 10進16進表記対応
                int format = m_SystemMonitorCtl.GetLocalErrCodeDispFormat();
                // The display format comes from the controller: 1 selects hexadecimal and 0
                // selects decimal. Any other value leaves the cell text as it was.
                if (1 == format)
                {
                    // Hex form is "H" plus four uppercase digits, for example an error code of
                    // 0x1A2B is shown as "H1A2B".
                    gridControl[rowCount, m_displayUnitCnt].Text = "H" + string.Format("{0:X4}", cpuSlotDetail.wUnitErrCode);
                }
                else if (0 == format)
                {
                    // Decimal form has no prefix or padding, for example the same code 0x1A2B is
                    // shown as "6699".
                    gridControl[rowCount, m_displayUnitCnt].Text = string.Format("{0}", cpuSlotDetail.wUnitErrCode);
                }

                // ＭＳシェルダイアログ、太字なし、7.75、黒字
                using (Font font = new Font("MS Shell Dlg 2", 7.75f, FontStyle.Regular))
                {
                    using (GridFontInfo fi = new GridFontInfo(font))
                        gridControl[rowCount, m_displayUnitCnt].Font = fi;
                }
            }
            else
            {
                // エラー情報がない場合、"-"を表示する。
                gridControl[rowCount, m_displayUnitCnt].Text = "-";
                // エラー情報がない場合は背景画像(アイコンリスト削除)
                gridControl[rowCount, m_displayUnitCnt].ImageList = null;
            }
        }

        /// <summary>CPUユニットビュー表示(ユニット形状モード)</summary>
        /// <param name="systemMonitorData">システム モニタデータリスト</param>
        /// <param name="displayItemData">表示用ユニットデータ</param>
        /// <param name="rowCount">表示している行番号</param>
        private void CPUUnitViewByUnitStructure(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int rowCount)
        {
            // Leaves the cell and the column width untouched when the coordinates are outside the
            // grid.
            if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
            {
                return;
            }
            // System type 2 changes how a one-slot unit is drawn below.
            int systemType = m_SystemMonitorCtl.GetSupportInfo(1ul, 27631ul);


            // Starts from the standard unit width. Later branches may widen the column or merge it
            // with its neighbours.
            gridControl.ColWidths[m_displayUnitCnt] = COL_WIDTH_UNIT;

            // The shared unit image list is attached first, and the one-slot branch for types
            // other than 2 uses it directly through unitIndex.
            gridControl[rowCount, m_displayUnitCnt].ImageList = m_profileImageList.UnitImageList;
            // Chooses the unit image from the unit code, extended code, series and name of the CPU
            // slot. The branches below use the result to index UnitImageList.Images.
            int unitIndex = m_profileImageList.GetUnitIndex(
                                            systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail.wUnitCode,
                                            systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail.wExUnitCode,
                                            systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail.wUnitSeries,
                                            systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail.szUnitName);

            // 複数枠使っている場合、結合して表示ために必要
            Tuple<int, int> slotType = Get2SlotType(systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail.szUnitName);
            // Item2 of the Get2SlotType result is the number of slots the unit spans. Only 1 and 3
            // have their own branches, and every other value is drawn as two slots.
            if (1 == slotType.Item2)
            {
                // On system type 2, a one-slot unit is still drawn two slots wide and marked as a
                // low/high pair.
                if (2 == systemType)
                {
                    // The column is widened to 110 to fit the image instead of merging two cells.
                    // Unlike the other branches, no bannered range is added here.
                    gridControl.ColWidths[m_displayUnitCnt] = 110;
                    GridStyleInfo gridStyleInfo = gridControl[rowCount, m_displayUnitCnt];
                    ImageList cellImageList = new System.Windows.Forms.ImageList();
                    // A private one-image list sized 110 by the unit-structure height holds a copy
                    // of the chosen image, so ImageIndex 0 refers to it and ShrinkToFit scales it
                    // into the cell.
                    cellImageList.ImageSize = new System.Drawing.Size(110, COL_HEIGHT_UNIT_STRUCTURE);
                    cellImageList.Images.Add(m_profileImageList.UnitImageList.Images[unitIndex]);
                    gridStyleInfo.ImageList = cellImageList;
                    gridStyleInfo.ImageIndex = 0;
                    gridStyleInfo.ImageSizeMode = GridImageSizeMode.ShrinkToFit;
                    gridControl[rowCount, m_displayUnitCnt].CellTipText = systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail.szUnitName;
                    // Marks this column and the next as CPU_LOW and CPU_HIGH; m_SlotInfoList must
                    // have an entry at m_displayUnitCnt + 1.
                    m_SlotInfoList[m_displayUnitCnt] = MargeType.CPU_LOW;
                    m_SlotInfoList[m_displayUnitCnt + 1] = MargeType.CPU_HIGH;
                }
                else
                {
                    // For other system types the shared list attached above is used as is, by
                    // index.
                    gridControl[rowCount, m_displayUnitCnt].ImageIndex = unitIndex;
                    gridControl[rowCount, m_displayUnitCnt].CellTipText = systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail.szUnitName;
                    // NONE records that this column belongs to a single slot and is not merged.
                    m_SlotInfoList[m_displayUnitCnt] = MargeType.NONE;
                }
                return;
            }

            // A three-slot unit merges this cell with the next two columns on the same row into
            // one bannered range.
            if (3 == slotType.Item2)
            {
                // 3スロット使用するユニット対応(4点入力ユニット AJ65BT-D64AF)
                GridStyleInfo gridStyleInfo = gridControl[rowCount, m_displayUnitCnt];
                //3スロットに渡ってマージ--3廻りを指定
                gridControl.BanneredRanges.Add(GridRangeInfo.FromTlhw(rowCount, m_displayUnitCnt, 1, slotType.Item2));

                ImageList cellImageList = new System.Windows.Forms.ImageList();
                // The image list is sized to three unit widths, for example 3 × COL_WIDTH_UNIT, so
                // the single image spans the merged area.
                cellImageList.ImageSize = new System.Drawing.Size(COL_WIDTH_UNIT * slotType.Item2, COL_HEIGHT_UNIT_STRUCTURE);
                cellImageList.Images.Add(m_profileImageList.UnitImageList.Images[unitIndex]);
                gridStyleInfo.ImageList = cellImageList;
                gridStyleInfo.ImageIndex = 0;
                gridStyleInfo.BackgroundImageMode = GridBackgroundImageMode.Tile;
                gridStyleInfo.ImageSizeMode = GridImageSizeMode.ShrinkToFit;

                gridControl[rowCount, m_displayUnitCnt].CellTipText = systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail.szUnitName;
                // The tooltip is set on all three cells, so hovering any part of the merged range
                // shows the unit name.
                gridControl[rowCount, m_displayUnitCnt + 1].CellTipText = systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail.szUnitName;
                gridControl[rowCount, m_displayUnitCnt + 2].CellTipText = systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail.szUnitName;

                // Slot情報
                m_SlotInfoList[m_displayUnitCnt] = MargeType.CPU_SLOT1;
                // The three columns are marked CPU_SLOT1 to CPU_SLOT3 in order; m_SlotInfoList
                // needs entries at m_displayUnitCnt + 1 and + 2.
                m_SlotInfoList[m_displayUnitCnt + 1] = MargeType.CPU_SLOT2;
                m_SlotInfoList[m_displayUnitCnt + 2] = MargeType.CPU_SLOT3;
                return;
            }

            // AJ65BT_D64AF以外の他をとりあえず２スロット使うものだと再解釈。
            {
                // Any slot count other than 1 or 3 falls through to here and is drawn as two
                // slots.
                GridStyleInfo gridStyleInfo = gridControl[rowCount, m_displayUnitCnt];
                // Merges this cell with the next column on the same row: top-left at (rowCount,
                // m_displayUnitCnt), 1 row high and 2 columns wide.
                gridControl.BanneredRanges.Add(GridRangeInfo.FromTlhw(rowCount, m_displayUnitCnt, 1, 2));

                ImageList cellImageList = new System.Windows.Forms.ImageList();
                // The image is sized to a width of 110 for the two merged columns, the same width
                // the one-slot type-2 branch uses.
                cellImageList.ImageSize = new System.Drawing.Size(110, COL_HEIGHT_UNIT_STRUCTURE);
                cellImageList.Images.Add(m_profileImageList.UnitImageList.Images[unitIndex]);
                gridStyleInfo.ImageList = cellImageList;

                gridStyleInfo.ImageIndex = 0;
                gridStyleInfo.BackgroundImageMode = GridBackgroundImageMode.Tile;
                gridStyleInfo.ImageSizeMode = GridImageSizeMode.ShrinkToFit;

                gridControl[rowCount, m_displayUnitCnt + 1].CellTipText = systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail.szUnitName;
                gridControl[rowCount, m_displayUnitCnt].CellTipText = systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail.szUnitName;

                // Records the two-column span as a CPU_LOW/CPU_HIGH pair, as the one-slot type-2
                // branch does.
                m_SlotInfoList[m_displayUnitCnt] = MargeType.CPU_LOW;
                m_SlotInfoList[m_displayUnitCnt + 1] = MargeType.CPU_HIGH;
            }
        }

        /// <summary>CPUユニットビュー表示(ユニット種別モード)
        /// ※この部分実装なし
        /// </summary>
        /// <param name="systemMonitorData">システム モニタデータリスト</param>
        /// <param name="displayItemData">表示用ユニットデータ</param>
        /// <param name="rowCount">表示している行番号</param>
        private void CPUUnitViewByUnitPoint(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int rowCount)
        {
            // Leaves the cell untouched when the coordinates are outside the grid.
            if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
            {
                return;
            }
            gridControl[rowCount, m_displayUnitCnt].Text = "-";
        }

        /// <summary>CPUユニットビュー表示(Management CPUモード)
        /// ※この部分実装なし
        /// </summary>
        /// <param name="systemMonitorData">システム モニタデータリスト</param>
        /// <param name="displayItemData">表示用ユニットデータ</param>
        /// <param name="rowCount">表示している行番号</param>
        private void CPUUnitViewByManagementCPU(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int rowCount)
        {
            // Leaves the cell untouched when the coordinates are outside the grid.
            if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
            {
                return;
            }
            gridControl[rowCount, m_displayUnitCnt].Text = "-";
        }

        /// <summary>CPUユニットビュー表示(NetStat.No.モード)</summary>
        /// <param name="systemMonitorData">システム モニタデータリスト</param>
        /// <param name="displayItemData">表示用ユニットデータ</param>
        /// <param name="rowCount">表示している行番号</param>
        private void CPUUnitViewByNetStatNo(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int rowCount)
        {
            // Leaves the cell untouched when the coordinates are outside the grid.
            if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
            {
                return;
            }
            STCPUSLOTDETAIL cpuSlotDetail = systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail;
            // The cell shows the gateway entry for port 1; NetStatNo2 and NetStatNo3 read ports 2
            // and 3 the same way.
            gridControl[rowCount, m_displayUnitCnt].Text = m_SystemMonitorCtl.GetItemDataIEGateway(cpuSlotDetail, 1);
            // The full per-port gateway list feeds the tooltip, so every port can be read from a
            // single cell.
            List<string> cpuSlotInfoIEGatewayList = m_SystemMonitorCtl.GetItemDataIEGatewayList(cpuSlotDetail);
            //アドレス変更機能使用可否フラグ
            List<bool> ipAdressChangeFunFlgList = m_SystemMonitorCtl.GetItemDataIPAddressChangeList(cpuSlotDetail);
            // A non-empty list is turned into one tooltip string, together with the display kind
            // and the per-port address-change flags.
            if (0 < cpuSlotInfoIEGatewayList.Count)
            {
                gridControl[rowCount, m_displayUnitCnt].CellTipText = ConvertAllPortInfoListToString(cpuSlotInfoIEGatewayList, displayItemData.Kind, ipAdressChangeFunFlgList);
            }
            else
            {
                // An empty list sets an empty tooltip, which clears any tooltip left on the cell
                // from an earlier refresh.
                gridControl[rowCount, m_displayUnitCnt].CellTipText = "";
            }
        }

        /// <summary>CPUユニットビュー表示(NetStat.No2.モード)</summary>
        /// <param name="systemMonitorData">システム モニタデータリスト</param>
        /// <param name="displayItemData">表示用ユニットデータ</param>
        /// <param name="rowCount">表示している行番号</param>
        private void CPUUnitViewByNetStatNo2(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int rowCount)
        {
            // Leaves the cell untouched when the coordinates are outside the grid.
            if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
            {
                return;
            }
            STCPUSLOTDETAIL cpuSlotDetail = systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail;
            // Port 2 is shown in the cell. The tooltip below is built from the full list, as in
            // NetStatNo.
            gridControl[rowCount, m_displayUnitCnt].Text = m_SystemMonitorCtl.GetItemDataIEGateway(cpuSlotDetail, 2);
            List<string> cpuSlotInfoIEGatewayList = m_SystemMonitorCtl.GetItemDataIEGatewayList(cpuSlotDetail);
            //アドレス変更機能使用可否フラグ
            List<bool> ipAdressChangeFunFlgList = m_SystemMonitorCtl.GetItemDataIPAddressChangeList(cpuSlotDetail);
            if (0 < cpuSlotInfoIEGatewayList.Count)
            {
                gridControl[rowCount, m_displayUnitCnt].CellTipText = ConvertAllPortInfoListToString(cpuSlotInfoIEGatewayList, displayItemData.Kind, ipAdressChangeFunFlgList);
            }
            else
            {
                gridControl[rowCount, m_displayUnitCnt].CellTipText = "";
            }
        }

        /// <summary>CPUユニットビュー表示(NetStat.No3モード)</summary>
        /// <param name="systemMonitorData">システム モニタデータリスト</param>
        /// <param name="displayItemData">表示用ユニットデータ</param>
        /// <param name="rowCount">表示している行番号</param>
        private void CPUUnitViewByNetStatNo3(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int rowCount)
        {
            // Leaves the cell untouched when the coordinates are outside the grid.
            if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
            {
                return;
            }
            STCPUSLOTDETAIL cpuSlotDetail = systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail;
            // Port 3 is shown in the cell. The tooltip is built the same way as for ports 1 and 2.
            gridControl[rowCount, m_displayUnitCnt].Text = m_SystemMonitorCtl.GetItemDataIEGateway(cpuSlotDetail, 3);
            List<string> cpuSlotInfoIEGatewayList = m_SystemMonitorCtl.GetItemDataIEGatewayList(cpuSlotDetail);
            //アドレス変更機能使用可否フラグ
            List<bool> ipAdressChangeFunFlgList = m_SystemMonitorCtl.GetItemDataIPAddressChangeList(cpuSlotDetail);
            if (0 < cpuSlotInfoIEGatewayList.Count)
            {
                gridControl[rowCount, m_displayUnitCnt].CellTipText = ConvertAllPortInfoListToString(cpuSlotInfoIEGatewayList, displayItemData.Kind, ipAdressChangeFunFlgList);
            }
            else
            {
                gridControl[rowCount, m_displayUnitCnt].CellTipText = "";
            }
        }

        /// <summary>CPUユニットビュー表示(IPアドレスモード)</summary>
        /// <param name="systemMonitorData">システム モニタデータリスト</param>
        /// <param name="displayItemData">表示用ユニットデータ</param>
        /// <param name="rowCount">表示している行番号</param>
        private void CPUUnitViewByIPAddress_v4(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int rowCount)
        {
            // Leaves the cell untouched when the coordinates are outside the grid.
            if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
            {
                return;
            }
            STCPUSLOTDETAIL cpuSlotDetail = systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail;
            int systemType = m_SystemMonitorCtl.GetSupportInfo(1ul, 27631ul);
            // Only system type 3 takes the address of the first entry from I/O slot 0 before
            // displaying it.
            if (systemType == 3)
            {
                // The copy needs at least one entry in both the I/O slot 0 list and the CPU slot
                // list; if either is empty, the CPU values are shown unchanged.
                if ((0 < systemMonitorData.BaseDetailArray[m_selectBaseNum].IoSlotDetailArray[0].IPAddressList.Count) &&
                    (0 < cpuSlotDetail.IPAddressList.Count))
                {
                    // Copies the change flag, the IPv4/IPv6 flags and both address values of the
                    // first entry only. Any further CPU entries keep their own values.
                    cpuSlotDetail.IPAddressList[0].bIpAddressChangeFunFlg = systemMonitorData.BaseDetailArray[m_selectBaseNum].IoSlotDetailArray[0].IPAddressList[0].bIpAddressChangeFunFlg;
                    cpuSlotDetail.IPAddressList[0].bIPv4 = systemMonitorData.BaseDetailArray[m_selectBaseNum].IoSlotDetailArray[0].IPAddressList[0].bIPv4;
                    cpuSlotDetail.IPAddressList[0].bIPv6 = systemMonitorData.BaseDetailArray[m_selectBaseNum].IoSlotDetailArray[0].IPAddressList[0].bIPv6;
                    cpuSlotDetail.IPAddressList[0].byIPv4 = systemMonitorData.BaseDetailArray[m_selectBaseNum].IoSlotDetailArray[0].IPAddressList[0].byIPv4;
                    cpuSlotDetail.IPAddressList[0].wIPv6 = systemMonitorData.BaseDetailArray[m_selectBaseNum].IoSlotDetailArray[0].IPAddressList[0].wIPv6;

                }
            }
            // Builds the cell text for port 1 after the copy above, so on type 3 it reflects the
            // first address of I/O slot 0.
            gridControl[rowCount, m_displayUnitCnt].Text = m_SystemMonitorCtl.GetItemDataIPAddress(cpuSlotDetail, 1,true);
            // The full address list feeds the tooltip; the true argument is passed the same way in
            // all three IP address handlers.
            List<string> cpuSlotInfoIPAddressList = m_SystemMonitorCtl.GetItemDataIPAddressList(cpuSlotDetail,true);
            //アドレス変更機能使用可否フラグ
            List<bool> ipAdressChangeFunFlgList = m_SystemMonitorCtl.GetItemDataIPAddressChangeList(cpuSlotDetail);
            // An empty list clears the tooltip instead of leaving one from an earlier refresh.
            if (0 < cpuSlotInfoIPAddressList.Count)
            {
                gridControl[rowCount, m_displayUnitCnt].CellTipText = ConvertAllPortInfoListToString(cpuSlotInfoIPAddressList, displayItemData.Kind, ipAdressChangeFunFlgList);
            }
            else
            {
                gridControl[rowCount, m_displayUnitCnt].CellTipText = "";
            }
        }

        /// <summary>CPUユニットビュー表示(IPアドレス2モード)</summary>
        /// <param name="systemMonitorData">システム モニタデータリスト</param>
        /// <param name="displayItemData">表示用ユニットデータ</param>
        /// <param name="rowCount">表示している行番号</param>
        private void CPUUnitViewByIPAddress2_v4(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int rowCount)
        {
            // Leaves the cell untouched when the coordinates are outside the grid.
            if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
            {
                return;
            }
            STCPUSLOTDETAIL cpuSlotDetail = systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail;
            // Shows port 2. Unlike the port 1 handler, no address is copied from I/O slot 0 for
            // any system type.
            gridControl[rowCount, m_displayUnitCnt].Text = m_SystemMonitorCtl.GetItemDataIPAddress(cpuSlotDetail, 2,true);
            List<string> cpuSlotInfoIPAddressList = m_SystemMonitorCtl.GetItemDataIPAddressList(cpuSlotDetail,true);
            //アドレス変更機能使用可否フラグ
            List<bool> ipAdressChangeFunFlgList = m_SystemMonitorCtl.GetItemDataIPAddressChangeList(cpuSlotDetail);
            if (0 < cpuSlotInfoIPAddressList.Count)
            {
                gridControl[rowCount, m_displayUnitCnt].CellTipText = ConvertAllPortInfoListToString(cpuSlotInfoIPAddressList, displayItemData.Kind, ipAdressChangeFunFlgList);
            }
            else
            {
                gridControl[rowCount, m_displayUnitCnt].CellTipText = "";
            }
        }
        
        /// <summary>CPUユニットビュー表示(IPアドレス3モード)</summary>
        /// <param name="systemMonitorData">システム モニタデータリスト</param>
        /// <param name="displayItemData">表示用ユニットデータ</param>
        /// <param name="rowCount">表示している行番号</param>
        private void CPUUnitViewByIPAddress3_v4(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int rowCount)
        {
            // Leaves the cell untouched when the coordinates are outside the grid.
            if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
            {
                return;
            }
            STCPUSLOTDETAIL cpuSlotDetail = systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail;
            // Shows port 3 with no copy from I/O slot 0. The tooltip lists every port, as for
            // ports 1 and 2.
            gridControl[rowCount, m_displayUnitCnt].Text = m_SystemMonitorCtl.GetItemDataIPAddress(cpuSlotDetail, 3,true);
            List<string> cpuSlotInfoIPAddressList = m_SystemMonitorCtl.GetItemDataIPAddressList(cpuSlotDetail,true);
            //アドレス変更機能使用可否フラグ
            List<bool> ipAdressChangeFunFlgList = m_SystemMonitorCtl.GetItemDataIPAddressChangeList(cpuSlotDetail);
            if (0 < cpuSlotInfoIPAddressList.Count)
            {
                gridControl[rowCount, m_displayUnitCnt].CellTipText = ConvertAllPortInfoListToString(cpuSlotInfoIPAddressList, displayItemData.Kind, ipAdressChangeFunFlgList);
            }
            else
            {
                gridControl[rowCount, m_displayUnitCnt].CellTipText = "";
            }
        }
        
        /// <summary>CPUユニットビュー表示(同期ユニットＩＯ番号モード)</summary>
        /// <param name="systemMonitorData">システム モニタデータリスト</param>
        /// <param name="displayItemData">表示用ユニットデータ</param>
        /// <param name="rowCount">表示している行番号</param>
        private void CPUUnitViewBySyncUnit(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int rowCount)
        {
            // Leaves the cell untouched when the coordinates are outside the grid.
            if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
            {
                return;
            }
            // GetItemDataSyncUnit takes an I/O slot detail, so a temporary one is filled with the
            // three sync-related CPU values. Its other fields keep their default values.
            STIOSLOTDETAIL ioSlotDetail = new STIOSLOTDETAIL();
            ioSlotDetail.bUnitEquip = systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail.bUnitEquip;
            ioSlotDetail.bSynchronizationFlg = systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail.bSynchronizationFlg;
            ioSlotDetail.wSynchronization = systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail.wSynchronization;
            // The controller formats the sync-unit text from the equipped flag, the sync flag and
            // the sync number copied above.
            gridControl[rowCount, m_displayUnitCnt].Text = m_SystemMonitorCtl.GetItemDataSyncUnit(ioSlotDetail);
        }


        /// <summary>CPUユニットビュー表示(ファームウェアバージョンモード)</summary>
        /// <param name="systemMonitorData">システム モニタデータリスト</param>
        /// <param name="displayItemData">表示用ユニットデータ</param>
        /// <param name="rowCount">表示している行番号</param>
        private void CPUUnitViewByFirmwareVersion(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int rowCount)
        {
            // Leaves the cell and row height untouched when the coordinates are outside the grid.
            if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
            {
                return;
            }
            gridControl[rowCount, m_displayUnitCnt].Text = "-";
            gridControl.RowHeights[rowCount] = COL_HEIGHT_UNIT_NAME;// 行の高さ
        }

        /// <summary>CPUユニットビュー表示(製造番号モード)</summary>
        /// <param name="systemMonitorData">システム モニタデータリスト</param>
        /// <param name="displayItemData">表示用ユニットデータ</param>
        /// <param name="rowCount">表示している行番号</param>
        private void CPUUnitViewByManufactureNo(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int rowCount)
        {
            // Leaves the cell and row height untouched when the coordinates are outside the grid.
            if (!CheckValidateGridRowCol(rowCount, m_displayUnitCnt))
            {
                return;
            }
            gridControl[rowCount, m_displayUnitCnt].Text = "-";
            gridControl.RowHeights[rowCount] = COL_HEIGHT_UNIT_NAME;// 行の高さ
        }
        #endregion
    }
}
