/*
 * Rebuilds a C1FlexGrid so that each parameter item sits at its own display row and column, with
 * several items sharing one row side by side. BuildGridHorizontal and BuildGridPulseCatch each
 * detach and reattach the grid and cut/copy/paste handlers and empty the grid. They then size it
 * to m_wParallelCount columns, caption the header through BuildGridTitle and walk the items from
 * GetParameterItemController. A visible item creates its row when its ParallelIndex is 1, and
 * BuildCellHorizontal then fills its cell with a builder chosen from m_szItemID and m_GroupID.
 * Items that drive combo boxes are held back and handled after the loop. The SetCellStyle override
 * shades column 1 as read-only for the item-ID and group cases that have their own cell builders,
 * and also for the pulse item in group 1, and passes every other cell to the base class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
   partial class ParamHighSpeedIODlgPartsCtrl
    {
        #region member method
        /// <summary>
        /// デバイス指定以外の項目を横並びにした表を作る
        /// </summary>
        public void BuildGridHorizontal()
        {
            // リスナーを削除
            FlexGrid.ValidateEdit -= new ValidateEditEventHandler(this.ParameterGrid_ValidateEdit);
            // Each handler is removed before it is added again below, so calling the build more
            // than once leaves every handler attached once instead of stacking a new copy per
            // rebuild; removing a delegate that is not attached does nothing. The clear and row
            // removal also run while these handlers are off.
            FlexGrid.AfterEdit -= new RowColEventHandler(this.ParameterGrid_AfterEdit);
            FlexGrid.LeaveEdit -= new RowColEventHandler(this.ParameterGrid_LeaveEdit);
            FlexGrid.BeforeEdit -= new RowColEventHandler(this.ParameterGrid_BeforeEdit);
            FlexGrid.OwnerDrawCell -= new OwnerDrawCellEventHandler(this.ParameterGrid_OwnerDraw);
            FlexGrid.BeforeSelChange -= new RangeEventHandler(this.ParameterGrid_BeforeSelChange);
            FlexGrid.AfterSelChange -= new RangeEventHandler(this.ParameterGrid_AfterSelChange);
            FlexGrid.StartEdit -= new RowColEventHandler(this.ParameterGrid_StartEdit);
            FlexGrid.MouseDoubleClick -= new MouseEventHandler(this.FlexGrid_MouseDoubleClick);
            // ParameterGrid_AfterSelChangeCnt is only detached here; the reattach block below does
            // not add it back, so this method leaves it off the grid's AfterSelChange event.
            FlexGrid.AfterSelChange -= new RangeEventHandler(this.ParameterGrid_AfterSelChangeCnt);
            this.btnCut.Click -= new System.EventHandler(this.Cut_Click);
            this.btnCopy.Click -= new System.EventHandler(this.Copy_Click);
            this.btnPaste.Click -= new System.EventHandler(this.Paste_Click);

            // 一旦クリア
            FlexGrid.Clear();
            // Keeps row 0, the header row whose captions BuildGridTitle sets, and drops every
            // other row; when only the header is left, Count - 1 is 0 and nothing is removed.
            FlexGrid.Rows.RemoveRange(1, FlexGrid.Rows.Count - 1);

            //リスナー追加
            FlexGrid.ValidateEdit += new ValidateEditEventHandler(this.ParameterGrid_ValidateEdit);
            FlexGrid.AfterEdit += new RowColEventHandler(this.ParameterGrid_AfterEdit);
            FlexGrid.LeaveEdit += new RowColEventHandler(this.ParameterGrid_LeaveEdit);
            FlexGrid.BeforeEdit += new RowColEventHandler(this.ParameterGrid_BeforeEdit);
            FlexGrid.OwnerDrawCell += new OwnerDrawCellEventHandler(this.ParameterGrid_OwnerDraw);
            FlexGrid.BeforeSelChange += new RangeEventHandler(this.ParameterGrid_BeforeSelChange);
            FlexGrid.AfterSelChange += new RangeEventHandler(this.ParameterGrid_AfterSelChange);
            FlexGrid.StartEdit += new RowColEventHandler(this.ParameterGrid_StartEdit);
            FlexGrid.MouseDoubleClick += new MouseEventHandler(this.FlexGrid_MouseDoubleClick);
            this.btnCut.Click += new System.EventHandler(this.Cut_Click);
            this.btnCopy.Click += new System.EventHandler(this.Copy_Click);
            this.btnPaste.Click += new System.EventHandler(this.Paste_Click);

            // コンテキストメニュークリア
            FlexGrid.ContextMenu = null;

            // One grid column per parallel slot. BuildGridTitle indexes columns directly, so
            // m_wParallelCount must be at least the highest index it uses plus one, for example 12
            // for a position table without m_bAddHighSpeedIO.
            FlexGrid.Cols.Count = this.m_wParallelCount;
            // RestrictCols lets adjacent cells with equal content merge only where the cells to
            // their left are merged as well.
            FlexGrid.AllowMerging = AllowMergingEnum.RestrictCols;

            // ヘッダー名称を追加
            BuildGridTitle();

            // クリックノード
            Row rClickNode = null;
            // チャネル数項目
            ParameterChannelItemInfo ItemInfoCH = null;
            // 初期化デバイス
            ParameterChannelItemInfo ItemInfoInit = null;

            // Items whose DispCol and DispRow are both -1 are skipped and get no cell; an item
            // with only one of the two at -1 still passes the test below.
            foreach (ParameterChannelItemInfo ItemInfo in this.GetParameterItemController())
            {
                // 非表示項目を隠してデータがあれば作りこむ
                if ((ItemInfo.DispCol != -1) || (ItemInfo.DispRow != -1))
                {
                    if (CheckIsTableDataNodeID(ItemInfo.ItemID))
                    {
                        // If several items match, only the last one is kept; it gets no cell in
                        // the loop and is handed to SetTableDataCombox once every row exists.
                        ItemInfoCH = ItemInfo;
                        continue;
                    }
                    else if (CheckIsDeviceInitilizeItemID(ItemInfo.ItemID))
                    {
                        // Held back in the same way as the table-data item, keeping the last
                        // match; SetDeviceInitilizeCombox runs on it after the loop.
                        ItemInfoInit = ItemInfo;
                        continue;
                    }
                    else
                    {
                        // The row is created only by the item whose ParallelIndex is 1. Items with
                        // other indices on the same DispRow are written into that row by
                        // BuildCellHorizontal, so they depend on the index-1 item having been
                        // enumerated first.
                        if (1 == ItemInfo.ParallelIndex)
                        {
                            // AddItem inserts the row at DispRow with the item name; the same
                            // number then serves as the row index for the user data and for the
                            // cell built below.
                            rClickNode = FlexGrid.AddItem(ItemInfo.ItemName, ItemInfo.DispRow);
                            // Column 0 carries the item ID as user data for the row and is hidden
                            // at the end of the build, so the ID travels with the row without
                            // being shown.
                            FlexGrid.SetUserData(ItemInfo.DispRow, 0, ItemInfo.ItemID);

                            // Marking the row as a node with the item's level gives the outline
                            // its depth; level 0 rows are the top level and get a bold font.
                            rClickNode.IsNode = true;
                            rClickNode.Node.Level = ItemInfo.ItemLevel;
                            if (rClickNode.Node.Level == 0)
                            {
                                rClickNode.StyleFixedNew.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Bold);
                            }
                            // 色の設定
                            rClickNode.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                            // Giving the fixed cells' horizontal borders the same colour as their
                            // background keeps the lines between these rows from standing out.
                            rClickNode.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;
                            rClickNode.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;
                        }

                        // 非表示項目を隠してデータがあれば作りこむ
                        BuildCellHorizontal(ItemInfo, ItemInfo.DispRow, ItemInfo.DispCol);
                    }
                }
            }

            // チャネル数
            if (ItemInfoCH != null)
            {
                // Runs after the loop so the combo setup sees the grid with all rows and cells
                // already built.
                SetTableDataCombox(ItemInfoCH);
            }
            // 初期化デバイス
            if (ItemInfoInit != null)
            {
                SetDeviceInitilizeCombox(ItemInfoInit);
            }
           
            // Column 0 holds only the item IDs stored as user data, so it is hidden.
            FlexGrid.Cols[0].Visible = false;
            // With two fixed columns, columns 0 and 1 stay in place when the grid scrolls
            // sideways; column 1 is the column SetCellStyle shades as read-only.
            FlexGrid.Cols.Fixed = 2;
        }

        /// <summary>
        /// 高速パルスキャッチ用
        /// </summary>
        public void BuildGridPulseCatch()
        {
            // リスナーを削除
            FlexGrid.ValidateEdit -= new ValidateEditEventHandler(this.ParameterGrid_ValidateEdit);
            // Same detach, clear and reattach sequence as BuildGridHorizontal, with the same
            // effect on repeated builds, including leaving ParameterGrid_AfterSelChangeCnt
            // detached.
            FlexGrid.AfterEdit -= new RowColEventHandler(this.ParameterGrid_AfterEdit);
            FlexGrid.LeaveEdit -= new RowColEventHandler(this.ParameterGrid_LeaveEdit);
            FlexGrid.BeforeEdit -= new RowColEventHandler(this.ParameterGrid_BeforeEdit);
            FlexGrid.OwnerDrawCell -= new OwnerDrawCellEventHandler(this.ParameterGrid_OwnerDraw);
            FlexGrid.BeforeSelChange -= new RangeEventHandler(this.ParameterGrid_BeforeSelChange);
            FlexGrid.AfterSelChange -= new RangeEventHandler(this.ParameterGrid_AfterSelChange);
            FlexGrid.StartEdit -= new RowColEventHandler(this.ParameterGrid_StartEdit);
            FlexGrid.MouseDoubleClick -= new MouseEventHandler(this.FlexGrid_MouseDoubleClick);
            FlexGrid.AfterSelChange -= new RangeEventHandler(this.ParameterGrid_AfterSelChangeCnt);
            this.btnCut.Click -= new System.EventHandler(this.Cut_Click);
            this.btnCopy.Click -= new System.EventHandler(this.Copy_Click);
            this.btnPaste.Click -= new System.EventHandler(this.Paste_Click);

            // 一旦クリア
            FlexGrid.Clear();
            FlexGrid.Rows.RemoveRange(1, FlexGrid.Rows.Count - 1);

            //リスナー追加
            FlexGrid.ValidateEdit += new ValidateEditEventHandler(this.ParameterGrid_ValidateEdit);
            FlexGrid.AfterEdit += new RowColEventHandler(this.ParameterGrid_AfterEdit);
            FlexGrid.LeaveEdit += new RowColEventHandler(this.ParameterGrid_LeaveEdit);
            FlexGrid.BeforeEdit += new RowColEventHandler(this.ParameterGrid_BeforeEdit);
            FlexGrid.OwnerDrawCell += new OwnerDrawCellEventHandler(this.ParameterGrid_OwnerDraw);
            FlexGrid.BeforeSelChange += new RangeEventHandler(this.ParameterGrid_BeforeSelChange);
            FlexGrid.AfterSelChange += new RangeEventHandler(this.ParameterGrid_AfterSelChange);
            FlexGrid.StartEdit += new RowColEventHandler(this.ParameterGrid_StartEdit);
            FlexGrid.MouseDoubleClick += new MouseEventHandler(this.FlexGrid_MouseDoubleClick);
            this.btnCut.Click += new System.EventHandler(this.Cut_Click);
            this.btnCopy.Click += new System.EventHandler(this.Copy_Click);
            this.btnPaste.Click += new System.EventHandler(this.Paste_Click);

            // コンテキストメニュークリア
            FlexGrid.ContextMenu = null;

            // Column count and merging are set before BuildGridTitle, because the captions address
            // columns by index.
            FlexGrid.Cols.Count = this.m_wParallelCount;
            FlexGrid.AllowMerging = AllowMergingEnum.RestrictCols;

            // ヘッダー名称を追加
            BuildGridTitle();

            // クリックノード
            Row rClickNode = null;
            // チャネル数項目
            ParameterChannelItemInfo ItemInfoCH = null;

            foreach (ParameterChannelItemInfo ItemInfo in this.GetParameterItemController())
            {
                // 非表示項目を隠してデータがあれば作りこむ
                if ((ItemInfo.DispCol != -1) || (ItemInfo.DispRow != -1))
                {
                    // Unlike BuildGridHorizontal there is no device-initialise branch here, so
                    // such items fall through to the else branch and are laid out as ordinary
                    // cells.
                    if (CheckIsTableDataNodeID(ItemInfo.ItemID))
                    {
                        ItemInfoCH = ItemInfo;
                        continue;
                    }
                    else
                    {
                        if (1 == ItemInfo.ParallelIndex)
                        {
                            rClickNode = FlexGrid.AddItem(ItemInfo.ItemName, ItemInfo.DispRow);
                            FlexGrid.SetUserData(ItemInfo.DispRow, 0, ItemInfo.ItemID);

                            rClickNode.IsNode = true;
                            rClickNode.Node.Level = ItemInfo.ItemLevel;
                            if (rClickNode.Node.Level == 0)
                            {
                                rClickNode.StyleFixedNew.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Bold);
                            }
                            // 色の設定
                            rClickNode.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                            rClickNode.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;
                            rClickNode.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;
                        }

                        // 非表示項目を隠してデータがあれば作りこむ
                        BuildCellHorizontal(ItemInfo, ItemInfo.DispRow, ItemInfo.DispCol);
                    }
                }
            }

            // チャネル数
            if (ItemInfoCH != null)
            {
                // Runs once after the loop; as in BuildGridHorizontal, only the last table-data
                // item found is passed on.
                SetTableDataCombox(ItemInfoCH);
            }

            FlexGrid.Cols[0].Visible = false;
            FlexGrid.Cols.Fixed = 2;
        }

        /// <summary>
        /// 横並びの場合のヘッダー名を入れる
        /// </summary>
        public void BuildGridTitle()
        {
            // 高速インデックステーブル
            if (ItemIDPos == m_szItemID)
            {
                // Position-table layout. Unlike BuildCellHorizontal, this test ignores m_GroupID;
                // columns 1 to 8 always get the same captions and the columns after them depend on
                // m_bAddHighSpeedIO.
                FlexGrid.Cols[1].Caption = HSIOTitlePosNo;
                FlexGrid.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[2].Caption = HSIOPosDevice;
                FlexGrid.Cols[2].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[3].Caption = HSIOTitlePosCtrl;
                FlexGrid.Cols[3].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[4].Caption = HSIOTitlePosInterpObj;
                FlexGrid.Cols[4].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[5].Caption = HSIOTitlePosAdd;
                FlexGrid.Cols[5].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[6].Caption = HSIOTitlePosInstSpeed;
                FlexGrid.Cols[6].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[7].Caption = HSIOTitlePosDwellTime;
                FlexGrid.Cols[7].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[8].Caption = HSIOTitlePosInterTimes;
                FlexGrid.Cols[8].TextAlignFixed = TextAlignEnum.CenterCenter;
                // 高速I/Oが2ch対応の場合
                if (true == m_bAddHighSpeedIO)
                {
                    // With m_bAddHighSpeedIO set the layout ends at column 10, so m_wParallelCount
                    // has to be at least 11.
                    FlexGrid.Cols[9].Caption = HSIOTitlePosJumpDestTblNo;
                    FlexGrid.Cols[9].TextAlignFixed = TextAlignEnum.CenterCenter;
                    FlexGrid.Cols[10].Caption = HSIOTitlePosJumpConMNo;
                    FlexGrid.Cols[10].TextAlignFixed = TextAlignEnum.CenterCenter;
                }
                else
                {
                    // Without it, an extra input-signal column sits at 9 and the two jump columns
                    // move right by one, to 10 and 11, which needs m_wParallelCount of at least
                    // 12.
                    FlexGrid.Cols[9].Caption = HSIOTitlePosInputSignal2DevNo;
                    FlexGrid.Cols[9].TextAlignFixed = TextAlignEnum.CenterCenter;
                    FlexGrid.Cols[10].Caption = HSIOTitlePosJumpDestTblNo;
                    FlexGrid.Cols[10].TextAlignFixed = TextAlignEnum.CenterCenter;
                    FlexGrid.Cols[11].Caption = HSIOTitlePosJumpConMNo;
                    FlexGrid.Cols[11].TextAlignFixed = TextAlignEnum.CenterCenter;
                    // 概算型の場合、補間対象は設定不要になる
                    if (1 == m_iPattern)
                    {
                        // Column 4 is hidden rather than removed, so the column indexes used for
                        // this layout stay the same.
                        FlexGrid.Cols[4].Visible = false;
                    }
                }
            }
            // 高速カウンタ
            else if ((ItemIDCount == m_szItemID) && (0x2 == m_GroupID))
            {
                // Counter captions are set only for group 2; group 3, which BuildCellHorizontal
                // builds with BuildCellPoint, gets no captions here.
                FlexGrid.Cols[1].Caption = HSIOTitlePosNo;
                FlexGrid.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[2].Caption = HSIOLblCountCH;
                FlexGrid.Cols[2].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[3].Caption = HISOTitleCounterCompType;
                FlexGrid.Cols[3].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[4].Caption = HISOTitleCounterOutPutDev;
                FlexGrid.Cols[4].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[5].Caption = HISOTitleCounterCompVal1Method;
                FlexGrid.Cols[5].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[6].Caption = HISOTitleCounterCompVal1Direct;
                FlexGrid.Cols[6].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[7].Caption = HISOTitleCounterCompVal1Indirect;
                FlexGrid.Cols[7].TextAlignFixed = TextAlignEnum.CenterCenter;
                // Here the flag works the other way round from the position table: the second set
                // of comparison columns, 8 to 10, is captioned only when m_bAddHighSpeedIO is
                // false.
                if (false == m_bAddHighSpeedIO)
                { 
                    FlexGrid.Cols[8].Caption = HISOTitleCounterCompVal2Method;
                    FlexGrid.Cols[8].TextAlignFixed = TextAlignEnum.CenterCenter;
                    FlexGrid.Cols[9].Caption = HISOTitleCounterCompVal2Direct;
                    FlexGrid.Cols[9].TextAlignFixed = TextAlignEnum.CenterCenter;
                    FlexGrid.Cols[10].Caption = HISOTitleCounterCompVal2Indirect;
                    FlexGrid.Cols[10].TextAlignFixed = TextAlignEnum.CenterCenter;
                }
            }
            // This is a separate if, not part of the chain above, so it is tested even when a
            // position or counter branch has already run; it also ignores m_GroupID.
            if (ItemIDPulse == m_szItemID)
            {
                FlexGrid.Cols[1].Caption = HSIOTitlePulseNo;
                FlexGrid.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[2].Caption = HSIOTitlePulseXY;
                FlexGrid.Cols[2].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[3].Caption = HSIOTitlePulseType;
                FlexGrid.Cols[3].TextAlignFixed = TextAlignEnum.CenterCenter;
                // Column 4 is captioned only when the grid has exactly five columns; with more
                // columns it keeps no caption, and with fewer it does not exist.
                if (5 == m_wParallelCount)
                {
                    FlexGrid.Cols[4].Caption = HSIOTitlePulseBtn;
                    FlexGrid.Cols[4].TextAlignFixed = TextAlignEnum.CenterCenter;
                }
            }
        }

        /// <summary>
        /// 非表示項目を隠してデータがあれば作りこむ (横並び対応)
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        public void BuildCellHorizontal(ParameterChannelItemInfo ItemInfo, int iRow, int iCol)
        {
            #region Pos Table
            // The cell builder is picked from the item ID and group: position tables in any group
            // but 1, counters in group 2 or 3, and everything else through the base BuildCell,
            // including position tables in group 1. The callers pass the item's own DispRow and
            // DispCol as the row and column.
            if ((ItemIDPos == m_szItemID) && (1 != m_GroupID))
            {
                BuildCellPos(ItemInfo, iRow, iCol);
            }
            #endregion
            #region 高速カウンタ
            else if ((ItemIDCount == m_szItemID) && (0x2 == m_GroupID))
            {
                // 高速カウンタ
                BuildCellHighTable(ItemInfo, iRow, iCol);
            }
            #endregion
            #region 高速カウンタ比較型
            else if ((ItemIDCount == m_szItemID) && (0x3 == m_GroupID))
            {
                // 高速カウンタ（比較型）
                BuildCellPoint(ItemInfo, iRow, iCol);
            }
            #endregion
            else
            {
                // 高速出力テーブルでもカウンタでも無い場合
                base.BuildCell(ItemInfo, iRow, iCol);
            }
        }

        /// <summary>
        /// Shades column 1 with black text on the control background for the position table outside
        /// group 1, counters in groups 2 and 3, and the pulse item in group 1. Those branches do
        /// not use wCellType, which reaches only the base implementation used for every other cell.
        /// </summary>
        public override void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            // 高速出力テーブル及びカウンタ項目の読み取り専用項目に色を付ける
            if ((ItemIDPos == m_szItemID) && (1 == iCol) && (1 != m_GroupID))
            {
                // Only the two colours are assigned; everything else on the style returned by
                // GetCellStyle is written back as it was read.
                C1.Win.C1FlexGrid.CellStyle cellStyle = FlexGrid.GetCellStyle(iRow, iCol);
                cellStyle.ForeColor = ColorDefine.ForeColor_Black;    // 文字の色は黒
                cellStyle.BackColor = ColorDefine.BackColor_Control;        // ReadOnly項目色
                FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
            }
            else if ((ItemIDCount == m_szItemID) && (1 == iCol) && (0x2 == m_GroupID))
            {
                C1.Win.C1FlexGrid.CellStyle cellStyle = FlexGrid.GetCellStyle(iRow, iCol);
                cellStyle.ForeColor = ColorDefine.ForeColor_Black;    // 文字の色は黒
                cellStyle.BackColor = ColorDefine.BackColor_Control;        // ReadOnly項目色
                FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
            }
            else if ((ItemIDCount == m_szItemID) && (1 == iCol) && (0x3 == m_GroupID))
            {
                C1.Win.C1FlexGrid.CellStyle cellStyle = FlexGrid.GetCellStyle(iRow, iCol);
                cellStyle.ForeColor = ColorDefine.ForeColor_Black;    // 文字の色は黒
                cellStyle.BackColor = ColorDefine.BackColor_Control;        // ReadOnly項目色
                FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
            }
            else if ((ItemIDPulse == m_szItemID) && (1 == iCol) && (1 == m_GroupID))
            {
                // The pulse branch requires group 1, the one group that the position branch above
                // excludes.
                C1.Win.C1FlexGrid.CellStyle cellStyle = FlexGrid.GetCellStyle(iRow, iCol);
                cellStyle.ForeColor = ColorDefine.ForeColor_Black;    // 文字の色は黒
                cellStyle.BackColor = ColorDefine.BackColor_Control;        // ReadOnly項目色
                FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
            }
            else
            {
                // 上記以外はBaseで
                base.SetCellStyle(iRow, iCol, wCellType);
            }
        }
        #endregion
    }
}
