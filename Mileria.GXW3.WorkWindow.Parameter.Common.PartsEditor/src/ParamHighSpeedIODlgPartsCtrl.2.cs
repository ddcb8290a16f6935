/*
 * Extends the high-speed I/O parameter grid control with grid event overrides (selection change,
 * after edit, double click, key up, column width) and helper methods. The event overrides pick
 * their follow-up work from m_szItemID and m_GroupID. Device numbers flow in a chain:
 * UpdateDeviceNo fills a column from a start value, SetPosDisableStartItem derives
 * m_dwDisableItemID and m_dwDisableGroupID from it, and BuildCellPos uses them to disable cells.
 * For interpolation, choosing an own control method on one axis writes the matching opposite
 * method into another axis's row (GetOppControl, SetNewOppBetTimeCol). Saved m_ControlInfoOld
 * entries let UpdateBetTimeCol undo that through RestoreOldOppBetTimeCol. Most edit paths end with
 * ChangeValiableItem followed by UpdateGrid.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using C1.Win.C1FlexGrid;
    using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

    /// <summary>
    /// パラメータ編集用パーツの拡張クラス
    /// </summary>
    public partial class ParamHighSpeedIODlgPartsCtrl : ChannelParameterControl
    {
        #region パーツイベント

        /// <summary>
        /// gridイベント処理　編集開始前
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        public override void ParameterGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            // Works on e.OldRange, the cell being left, so the fixed-cell font of the row it sat
            // in is reset before the selection moves; range is re-read from e.OldRange before each
            // use.
            CellRange range;
            range = e.OldRange;
            // Negative indices mean there was no previous selection, and nothing is restyled then.
            if (0 <= range.TopRow
                && 0 <= range.LeftCol)
            {
                range = e.OldRange;
                // TopRow + 1 <= Count is the same as TopRow < Count, so the row must still exist;
                // a 10-row grid accepts TopRow 0 to 9.
                if (range.TopRow + 1 <= this.FlexGrid.Rows.Count
                    && range.LeftCol + 1 <= this.FlexGrid.Cols.Count)
                {
                    // With tree titles the level comes from the grid's outline node; otherwise it
                    // comes from the item info found through the item ID stored as cell user data.
                    if (this.m_bShowTreeTitle)
                    {
                        range = e.OldRange;
                        // Row 0 is skipped, so the top header row keeps its style.
                        if (0 < range.TopRow)
                        {
                            range = e.OldRange;
                            // Level 0 rows, the top tree nodes, get a bold fixed-cell font; all
                            // deeper levels get a regular one.
                            if (0 == this.FlexGrid.Rows[range.TopRow].Node.Level)
                            {
                                range = e.OldRange;
                                this.FlexGrid.Rows[range.TopRow].StyleFixedNew.Font =
                                           new Font(Control.DefaultFont, FontStyle.Bold);
                            }
                            else
                            {
                                range = e.OldRange;
                                this.FlexGrid.Rows[range.TopRow].StyleFixedNew.Font =
                                           new Font(Control.DefaultFont, FontStyle.Regular);
                            }
                        }
                    }
                    else
                    {
                        range = e.OldRange;
                        if (0 < range.TopRow)
                        {
                            // Precondition: the left cell of the old range carries a uint item ID
                            // as user data, since unboxing a null to uint throws.
                            ParameterChannelItemController ctrl = this.GetParameterItemController();
                            ParameterChannelItemInfo item1 = null;
                            range = e.OldRange;
                            int n1 = range.TopRow;
                            range = e.OldRange;
                            item1 = ctrl.GetItemInfo_ItemID((uint)
                                        this.FlexGrid.GetUserData(n1, range.LeftCol));
                            // ItemLevel plays the role of the tree level here: 0 gives bold, any
                            // other value gives regular.
                            if (0 == item1.ItemLevel)
                            {
                                range = e.OldRange;
                                this.FlexGrid.Rows[range.TopRow].StyleFixedNew.Font =
                                           new Font(Control.DefaultFont, FontStyle.Bold);
                            }
                            else
                            {
                                range = e.OldRange;
                                this.FlexGrid.Rows[range.TopRow].StyleFixedNew.Font =
                                           new Font(Control.DefaultFont, FontStyle.Regular);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// gridイベント処理　編集終了後
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        public override void ParameterGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // Edits in fixed header rows or columns return before the base handler runs, so
            // nothing is committed for them here.
            if (e.Col < FlexGrid.Cols.Fixed || e.Row < FlexGrid.Rows.Fixed)
            {
                return;
            }

            // Only cells that carry an item ID are parameter cells; other cells skip both the base
            // handling and the follow-up updates.
            if (null == this.FlexGrid.GetUserData(e.Row, e.Col))
            {
                return;
            }

            // 基本クラスのメソッド呼び出し
            base.ParameterGrid_AfterEdit(sender, e);

            // The branches are tried in order and at most one runs, keyed by the table item ID and
            // the group. Position-table groups other than 1 react to column 2, which holds the
            // start device number.
            if (ItemIDPos == this.m_szItemID
                 && 1 != this.m_GroupID)
            {
                // gIDがPOSテーブル、対象がグループID＝２、３、４、５のとき
                if (2 == e.Col)
                {
                    this.UpdateDeviceNo(e);
                }

            }
            else if (ItemIDCount == this.m_szItemID
                 && 3 == this.m_GroupID)
            {
                // Count table, group 3: column 3 re-derives point device numbers, column 5
                // re-derives output device numbers, and column 6 checks output data.
                if (3 == e.Col)
                {
                    this.UpdatePointDeviceNo(e);
                }
                else if (5 == e.Col)
                {
                    this.UpdateOutputDeviceNo(e);
                }
                else if (6 == e.Col)
                {
                    this.CheckOutputData(e);
                }

            }
            else if (ItemIDCount == this.m_szItemID
                 && 1 == this.m_GroupID)
            {
                // gIDが個数、対象がグループID＝１のとき（高速IO入力設定ダイアログ）
                if (2 == e.Row)
                {
                    // For group 1 the edited row decides, not the column. Row 2 first updates item
                    // validity, then marks errors with 18 when m_bAddHighSpeedIO is set and
                    // EditValueInteroperSelfAbs otherwise.
                    this.UpdateItemValid(e);
                    if (this.m_bAddHighSpeedIO)
                    {
                        this.UpdateItemErrorCommon(e, 18);
                    }
                    else
                    {
                        this.UpdateItemErrorCommon(e, EditValueInteroperSelfAbs);
                    }
                }
            }
            else if (ItemIDCount == this.m_szItemID
                 && 6 == this.m_GroupID)
            {
                // gIDが個数、対象がグループID＝６のとき（高速IO出力設定ダイアログ）
                if (2 == e.Row)
                {
                    // Group 6 applies the common error update to row 2 with the fixed argument 24.
                    this.UpdateItemErrorCommon(e, 24);
                }
            }
            else if (ItemIDPos == this.m_szItemID
                 && 1 == this.m_GroupID)
            {
                // gIDがPOSテーブル、対象がグループID＝１のとき（高速IO入力設定ダイアログ）
                if (2 == e.Row || ColIndexExtStartSignal == e.Row)
                {
                    // Rows 2, ColIndexExtStartSignal, ColIndexInterruptInputSignal and
                    // ColIndexOriginRecovery all lead to UpdateItemError; other rows do nothing.
                    this.UpdateItemError(e);
                }
                else if (ColIndexInterruptInputSignal == e.Row || ColIndexOriginRecovery == e.Row)
                {
                    this.UpdateItemError(e);
                }
            }
        }

        /// <summary>
        /// クリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        public override void FlexGrid_MouseDoubleClick(System.Object sender, MouseEventArgs e)
        {
            Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx cell = this.FlexGrid;
            // HitTest maps the mouse position to the grid row and column under the pointer.
            HitTestInfo custCell = cell.HitTest(e.X, e.Y);
            // Header rows and cells without an item ID are not parameter cells, so the double
            // click does nothing for them.
            if (custCell.Row < cell.Rows.Fixed
                || null == cell.GetUserData(custCell.Row, custCell.Column))
            {
                // リターン
                return;
            }

            // The clicked cell holds an item ID. Cells without user data returned above.
            ParameterChannelItemInfo item =
                                   this.GetParameterItemController().
                                   GetItemInfo_ItemID((uint)cell.GetUserData(custCell.Row, (int)(custCell.Column)));
            // For a tree title row with ItemType 1, column 1 of its child rows is selected, from
            // the first collected row to the last; children at rows 5 to 8 give the selection
            // (5,1)-(8,1).
            if (this.m_bShowTreeTitle && 1 == item.ItemType)
            {
                List<int> targetRows = new List<int>();
                // CollectChildsRowNo fills targetRows starting from the node's row; an empty list
                // leaves the selection unchanged.
                this.CollectChildsRowNo(this.FlexGrid.Rows[custCell.Row].Node.Row, ref targetRows);
                if (0 < targetRows.Count)
                {
                    this.FlexGrid.Select(targetRows[0], 1, targetRows[targetRows.Count - 1], 1);
                }
            }

            // This check comes after the group selection, so a disabled title row is still
            // selected before the handler returns.
            if (!item.ItemValid)
            {
                // 無効アイテムならリターン
                return;
            }

            // 値により編集ダイアログを見つける
            if (this.CheckIsLinkTypeItem(item.ItemType))
            {
                // Link-type items open their own editor, and the grid is refreshed afterwards so
                // that values changed there appear.
                item.ShowLinkEditor(this);
                //　グリットを更新する
                this.UpdateGrid();
            }
        }

        /// <summary>
        /// 列幅調整
        /// </summary>
        /// <param name="wGroupID">グループID</param>
        /// <remarks>高速IOの場合は、自動調整するようにする</remarks>
        public override void ColWidthFix(ushort wGroupID)
        {
            // When CheckIsDoColWidthFix is false, the base layout runs first. In both cases the
            // pass below then sets all m_wParallelCount columns.
            if (!this.CheckIsDoColWidthFix())
            {
                // 高速IOの場合は、自動調整するようにする
                base.ColWidthFix(wGroupID);
            }

            int iColWidth = 0;
            int iTotalColWidth = 0;

            // A stored width of 0 or -1 means there is no saved width, and the column is
            // auto-sized to its content instead; both paths add to the running total.
            for (int i = 0; i < this.m_wParallelCount; i++)
            {
                iColWidth = 0;

                this.m_WindowPlacement.GetColWidth(wGroupID, i, ref iColWidth);
                if (0 != iColWidth && -1 != iColWidth)
                {
                    this.FlexGrid.Cols[i].Width = iColWidth;
                    iTotalColWidth += iColWidth;
                }
                else
                {
                    this.FlexGrid.AutoSizeCol(i);
                    iTotalColWidth += this.FlexGrid.Cols[i].Width;
                }
            }

            // Spare space is shared out only when the columns do not fill the grid and there are
            // more than two columns; columns 0 and 1 keep their widths.
            if (iTotalColWidth < this.FlexGrid.Width && 2 < this.m_wParallelCount)
            {
                // グリッドの幅調整
                int iRemainingWidth = this.FlexGrid.Width - this.FlexGrid.Cols[0].Width - this.FlexGrid.Cols[1].Width - 4;

                // When a vertical scroll bar shows, ScrollableRectangle.Y is also subtracted
                // before the split.
                if (ScrollBars.Vertical == this.FlexGrid.ScrollBarsVisible)
                {
                    iRemainingWidth = iRemainingWidth - this.FlexGrid.ScrollableRectangle.Y;
                }

                iRemainingWidth = iRemainingWidth / (this.m_wParallelCount - 2);

                // For each column from 2 on, a saved width still takes priority over the even
                // share.
                for (int i = 2; i < this.m_wParallelCount; i++)
                {
                    this.m_WindowPlacement.GetColWidth(wGroupID, i, ref iColWidth);
                    if (0 != iColWidth && -1 != iColWidth)
                    {
                        this.FlexGrid.Cols[i].Width = iColWidth;
                    }
                    else
                    {
                        this.FlexGrid.Cols[i].Width = iRemainingWidth;
                    }
                }
            }

            // Column 0 is capped at half the grid width whatever the steps above gave; an
            // 800-pixel grid limits it to 400.
            if (this.FlexGrid.Size.Width / 2 < this.FlexGrid.Cols[0].Width)
            {
                this.FlexGrid.Cols[0].Width = this.FlexGrid.Size.Width / 2;
            }
        }

        /// <summary>
        /// 高速IO用の列幅調整のチェック
        /// </summary>
        /// <returns>
        /// true       --　高速IOの列幅調整
        /// false      --　高速IOの列幅調整がない
        /// </returns>
        public bool CheckIsDoColWidthFix()
        {
            // Returns true for position-table groups other than 1 and for count-table groups 2 and
            // 3; every other combination returns false.
            bool bCheck = false;

            if (ItemIDPos == this.m_szItemID
                 && 1 != this.m_GroupID)
            {
                // gIDがPOSテーブル、対象がグループID＝２、３、４、５のとき
                bCheck = true;
            }
            else if (ItemIDCount == this.m_szItemID
                 && 2 == this.m_GroupID)
            {
                // gIDが個数、対象がグループID＝２のとき
                bCheck = true;
            }
            else if (ItemIDCount == this.m_szItemID
                 && 3 == this.m_GroupID)
            {
                // gIDが個数、対象がグループID＝３のとき
                bCheck = true;
            }

            return bCheck;
        }
        /// <summary>
        /// キーイベント 
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        public override void ParameterGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // The base key handling runs first, so the cell contents read below already reflect
            // the key.
            base.ParameterGrid_KeyUp(sender, e);

            // Deleteの場合
            if (Keys.Delete == e.KeyCode)
            {
                // gIDが個数、対象がグループID＝３のとき（高速IO出力設定ダイアログ）
                if (ItemIDCount == this.m_szItemID
                     && 3 == this.m_GroupID)
                {
                    // 実出力デバイスNo.
                    if (string.IsNullOrEmpty(this.FlexGrid.GetData(1, 5).ToString()))
                    {
                        // グリッドのException
                        RowColEventArgs e5 = new RowColEventArgs(1, 5);
                        // When Delete has emptied cell (1,5), the output device numbers derived
                        // from it are recomputed through the same path as an edit, using built
                        // event arguments.
                        this.UpdateOutputDeviceNo(e5);
                    }

                    // 実点灯デバイスNo.
                    if (string.IsNullOrEmpty(this.FlexGrid.GetData(1, 3).ToString()))
                    {
                        // グリッドのException
                        RowColEventArgs e3 = new RowColEventArgs(1, 3);
                        // Likewise, an emptied cell (1,3) recomputes the point device numbers.
                        this.UpdatePointDeviceNo(e3);
                    }
                }
                else if (ItemIDPos == this.m_szItemID
                     && 1 != this.m_GroupID)
                {
                    // Cell (1,2) holds the start device number. The check asks whether the current
                    // selection covers that cell; a selection of rows 1-4 and columns 1-3 does.
                    CellRange m_AllGridRange = this.FlexGrid.Selection;
                    if (1 >= m_AllGridRange.r1
                        && 1 <= m_AllGridRange.r2
                        && 2 >= m_AllGridRange.c1
                        && 2 <= m_AllGridRange.c2)
                    {
                        string szTempData = this.FlexGrid.GetData(1, 2).ToString();
                        // Only a '-' placeholder triggers UpdateDeviceNo, which then takes its
                        // clearing path and blanks every displayed item in column 2.
                        if ("-" == szTempData)
                        {
                            // グリッドのException
                            RowColEventArgs e2 = new RowColEventArgs(1, 2);
                            this.UpdateDeviceNo(e2);
                        }
                    }
                }
            }

            // Runs after every key release, not just Delete, so variable items and the grid are
            // refreshed on each keystroke.
            this.GetParameterItemController().ChangeValiableItem();
            this.UpdateGrid();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 高速IO出力パラメータアクティブ無効判定開始アイテムを設定
        /// </summary>
        public void SetPosDisableStartItem()
        {
            this.GetParameterItemController().GetNodeIDList();

            uint dwDisableNodeID = 0;
            string szDisableStartValue = "";

            // Both outputs start at 0, and 0 in m_dwDisableItemID means no cells are disabled. It
            // stays 0 when the start value is empty, is '-', or has a prefix other than D or R.
            this.m_dwDisableItemID = 0;
            this.m_dwDisableGroupID = 0;

            // Each position-table group 2 to 5 has its own disable-start node ID. The group is
            // stored too, so that BuildCellPos disables only items of that group.
            switch (this.m_GroupID)
            {
                case 2: dwDisableNodeID = 14870; this.m_dwDisableGroupID = 2; break;
                case 3: dwDisableNodeID = 14881; this.m_dwDisableGroupID = 3; break;
                case 4: dwDisableNodeID = 14892; this.m_dwDisableGroupID = 4; break;
                case 5: dwDisableNodeID = 14903; this.m_dwDisableGroupID = 5; break;
            }

            // 無効判定開始アイテムを検索
            ParameterChannelItemInfo item = this.GetParameterItemController().GetItemInfo_NodeID(dwDisableNodeID);
            item.GetValueString(ref szDisableStartValue);

            if (!string.IsNullOrEmpty(szDisableStartValue)
                && "-" != szDisableStartValue)
            {
                // The value is a one-letter device type followed by its number; Convert.ToInt32
                // throws if the suffix is not a number.
                string szType = szDisableStartValue.Substring(0, 1);
                int dwDevNo = System.Convert.ToInt32(szDisableStartValue.Substring(1, szDisableStartValue.Length - 1));
                if ("D" == szType)
                {
                    // The offset counts how many steps of 6 remain before the device number passes
                    // the D limit, one row per step with 11 item IDs per row. Example: D7980 gives
                    // (7999 - 7980 - 5) / 6 + 1 = 3, so the offset is 33.
                    this.m_dwDisableItemID = item.ItemID + System.Convert.ToUInt32(((7999 - dwDevNo - 5) / 6 + 1) * 11);
                }
                else if ("R" == szType)
                {
                    // The same count against the R limit: R32750 gives (32767 - 32750 - 5) / 6 + 1
                    // = 3, an offset of 33.
                    this.m_dwDisableItemID = item.ItemID + System.Convert.ToUInt32(((32767 - dwDevNo - 5) / 6 + 1) * 11);
                }

                // An offset of 1100 or more, which is 100 rows of 11 IDs, disables nothing. D100
                // gives (7894 / 6 + 1) * 11 = 14476, so it resets to 0.
                if (this.m_dwDisableItemID >= item.ItemID + 1100)
                {
                    this.m_dwDisableItemID = 0;
                }
            }
        }

        /// <summary>
        /// 高速IO出力パラメータアクティブ編集領域無効化
        /// </summary>
        /// <param name="ItemInfo">アイテム情報</param>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        public void BuildCellPos(ParameterChannelItemInfo ItemInfo, int iRow, int iCol)
        {
            // Disabling applies only after SetPosDisableStartItem has found a start item.
            if (this.m_dwDisableItemID != 0)
            {
                ParameterChannelItemInfo posDisableItem = this.GetParameterItemController().GetItemInfo_ItemID(this.m_dwDisableItemID);
                // An item is disabled when it is in the disable group and lies at or below, and at
                // or right of, the start item's display position. ID 0 and the four axis table
                // data IDs are never disabled here.
                if (0 != ItemInfo.ItemID
                     && ItemInfo.DispRow >= posDisableItem.DispRow
                     && ItemInfo.DispCol >= posDisableItem.DispCol
                     && this.m_dwDisableGroupID == ItemInfo.GroupID
                     && ItemIDTableDataAxis1 != ItemInfo.ItemID
                     && ItemIDTableDataAxis2 != ItemInfo.ItemID
                     && ItemIDTableDataAxis3 != ItemInfo.ItemID
                     && ItemIDTableDataAxis4 != ItemInfo.ItemID)
                {
                    ItemInfo.ItemValid = false;
                }
            }

            // Device number items (type 3) get a string-typed, right-aligned style named after the
            // item ID. They store the ID as user data directly, without going through
            // base.BuildCell.
            if (3 == ItemInfo.ItemType)
            {
                // デバイスＮｏの場合
                CellStyle style = this.FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
                style.DataType = typeof(System.String);
                style.TextAlign = TextAlignEnum.RightCenter;
                this.FlexGrid.SetCellStyle(iRow, iCol, style);
                this.FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
            }
            else if (8 == ItemInfo.ItemType)
            {
                // is combyte
                if (ItemIDPos == this.m_szItemID
                     && 1 != this.m_GroupID)
                {
                    // gIDがPOSテーブル、対象がグループID＝２、３、４、５のとき
                    // 補間制御の制御方法が相対&相対もしくは絶対&絶対の場合、追加処理を行う
                    uint dwEditIndex = ItemInfo.GetEditValueUInt();
                    // A combo that already holds the relative or absolute interpolation value gets
                    // the opposite-side entries added before the base builds it, and is then
                    // locked against editing.
                    if (EditValueInteroperRel == dwEditIndex ||
                        EditValueInteroperAbs == dwEditIndex)
                    {
                        this.AddControlInfo(ref ItemInfo);
                        ItemInfo.ItemValid = false;
                    }
                }

                // Every type-8 item still reaches base.BuildCell, with or without the extra
                // entries.
                base.BuildCell(ItemInfo, iRow, iCol);
            }
            else
            {
                base.BuildCell(ItemInfo, iRow, iCol);
            }
        }

        /// <summary>
        /// 実出力デバイスNo.更新
        /// </summary>
        /// <param name="e">グリットのException</param>
        public void UpdateDeviceNo(RowColEventArgs e)
        {
            // A null cell leaves nothing to propagate, and the grid is not refreshed either.
            if (null == this.FlexGrid.GetData(e.Row, e.Col))
            {
                return;
            }

            // デバイスNo.
            string szDevNo = this.FlexGrid.GetData(e.Row, e.Col).ToString();

            if (!string.IsNullOrEmpty(szDevNo) && "-" != szDevNo)
            {
                // Uses the same letter-plus-number format as SetPosDisableStartItem; a non-numeric
                // suffix makes Convert.ToInt32 throw.
                string szType = szDevNo.Substring(0, 1);
                int dwDevNo = System.Convert.ToInt32(szDevNo.Substring(1, szDevNo.Length - 1));
                uint dwFirstBookName = 0;

                // デバイスNo.
                for (int i = 2; i < this.FlexGrid.Rows.Count; i++)
                {
                    // アイテム情報
                    ParameterChannelItemInfo item =
                          this.GetParameterItemController().
                          GetItemInfo_ItemID((uint)this.FlexGrid.GetUserData(i, e.Col));

                    // Rows from 2 down get the start number plus 6 per row: D100 in row 1 gives
                    // D106 in row 2 and D112 in row 3.
                    dwDevNo += 6;
                    // Past 7994 for D, or past 32762 for R, the cell is blanked instead. Starting
                    // at D7980, row 4 would be D7998, so it is left empty.
                    if (("D" == szType && 7994 < dwDevNo) || ("R" == szType && 32762 < dwDevNo))
                    {
                        item.SetValueString("");

                        // Only the first blanked item's ID is kept and handed to SetPosItemValid.
                        if (0 == dwFirstBookName)
                        {
                            dwFirstBookName = item.ItemID;
                        }
                    }
                    else
                    {
                        item.SetValueString(szType + dwDevNo.ToString());
                    }
                }

                // The disable start is recomputed from the new values before SetPosItemValid
                // applies validity.
                this.SetPosDisableStartItem();
                this.SetPosItemValid(dwFirstBookName);
            }
            else
            {
                // With an empty or '-' start value, every displayed item in column 2 is cleared
                // instead of filled.
                foreach (ParameterChannelItemInfo item in this.GetParameterItemController())
                {
                    if (-1 != item.DispCol || -1 != item.DispRow)
                    {
                        if (2 == item.DispCol)
                        {
                            item.SetValueString("");
                        }
                    }
                }
            }

            // Both paths end by refreshing variable items and redrawing the grid.
            this.GetParameterItemController().ChangeValiableItem();
            this.UpdateGrid();
        }

        /// <summary>
        /// 補間項目アップデート
        /// </summary>
        protected void UpdateInterpolateItem()
        {
            // Only position-table groups other than 1 go through the interpolation columns here.
            if (ItemIDPos == this.m_szItemID
                 && 1 != this.m_GroupID)
            {
                // gIDがPOSテーブル、対象がグループID＝２、３、４、５のとき
                // 補間制御の時刻設定列の処理を
                for (int i = 1; i <= RowIndexPosEffectiveEnd; i++)
                {
                    // Each row from 1 to RowIndexPosEffectiveEnd is re-evaluated with column 3,
                    // the control method column.
                    RowColEventArgs e = new RowColEventArgs(i, 3);
                    this.UpdateBetTimeCol(e);
                }

                // Clearing afterwards drops any saved states that UpdateBetTimeCol did not consume
                // row by row.
                this.m_ControlInfoOld.Clear();
            }
        }

        /// <summary>
        /// 時刻設定列の処理
        /// </summary>
        /// <param name="e">グリットのException</param>
        public void UpdateBetTimeCol(RowColEventArgs e)
        {
            // Column 3 holds the control method. Choosing the relative-own or absolute-own method
            // writes the matching opposite method into the item that GetOppControl picks.
            if (this.HSIOPosCtrlAddRelOwn == this.FlexGrid.GetData(e.Row, 3).ToString()
                 || this.HSIOPosCtrlAddAbsOwn == this.FlexGrid.GetData(e.Row, 3).ToString())
            {
                // 制御方法が相対&相対もしくは絶対&絶対の場合
                uint dwItemID_OppCon = this.GetOppControl(e.Row);
                // 補間制御の時刻設定列の初期化
                this.SetNewOppBetTimeCol(this.FlexGrid.GetData(e.Row, 3).ToString(), dwItemID_OppCon);
            }

            bool bRestore = false;
            string szSelectControlWayOld = "";
            string szSelectBetTimeColOld = "";
            uint dwItemID_OppConOld = 0;

            // A saved entry for the row records the previous method, the previous column 4 value
            // and the opposite item that was written. The entry is removed after use, so each
            // entry is applied once.
            if (this.m_ControlInfoOld.ContainsKey(e.Row))
            {
                szSelectControlWayOld = this.m_ControlInfoOld[e.Row].szSelectControlWayOld;
                szSelectBetTimeColOld = this.m_ControlInfoOld[e.Row].szSelectBetTimeColOld;
                dwItemID_OppConOld = this.m_ControlInfoOld[e.Row].dwItemID_OppConOld;

                if (this.HSIOPosCtrlAddRelOwn == szSelectControlWayOld ||
                    this.HSIOPosCtrlAddAbsOwn == szSelectControlWayOld)
                {
                    // A changed column 4 means the opposite item written earlier may belong to
                    // another axis, so it is restored.
                    if (szSelectBetTimeColOld != this.FlexGrid.GetData(e.Row, 4).ToString())
                    {
                        bRestore = true;
                    }

                    // With column 4 unchanged, a restore is still needed when the row's method is
                    // no longer one of the own methods.
                    if (szSelectBetTimeColOld == this.FlexGrid.GetData(e.Row, 4).ToString() &&
                        (this.HSIOPosCtrlAddRelOwn != this.FlexGrid.GetData(e.Row, 3).ToString() &&
                         this.HSIOPosCtrlAddAbsOwn != this.FlexGrid.GetData(e.Row, 3).ToString()))
                    {
                        bRestore = true;
                    }
                }

                if (bRestore)
                {
                    // The restore runs after any new opposite item was set above, and acts on the
                    // old item ID saved for this row.
                    this.RestoreOldOppBetTimeCol(dwItemID_OppConOld);
                }

                this.m_ControlInfoOld.Remove(e.Row);
            }
        }

        /// <summary>
        /// 制御対象得る
        /// </summary>
        /// <param name="Row">編集行</param>
        /// <param name="wGroupID">制御対象のグループID</param>
        /// <returns>デバイスへの絶対位置を示す項目</returns>
        public UInt32 GetBaseControl(int Row, UInt16 wGroupID)
        {
            // Returns 0 when no matching axis is found.
            uint dwItemID_BaseCon = 0;
            // 制御対象を得る
            string szInteropObj = this.FlexGrid.GetData(Row, 4).ToString();
            string szCtrlMode = this.FlexGrid.GetData(Row, 3).ToString();

            // For groups 2 to 5, the grid's column 4 value is replaced by this group's own axis
            // name; other groups keep the grid value.
            switch (wGroupID)
            {
                case 2: szInteropObj = this.HSIOPosInterpObjAxis1; break;
                case 3: szInteropObj = this.HSIOPosInterpObjAxis2; break;
                case 4: szInteropObj = this.HSIOPosInterpObjAxis3; break;
                case 5: szInteropObj = this.HSIOPosInterpObjAxis4; break;
            }

            // 補間制御の補間対象のアイテムID
            uint dwItemID_InterpObj_Axis1 = System.Convert.ToUInt32((Row - 1) * 11 + ItemIDTableDataAxis1 + 1 + 2);
            // Each row spans 11 item IDs, and the control-method item sits 3 past the axis base:
            // row 3 gives base + 22 + 3.
            uint dwItemID_InterpObj_Axis2 = System.Convert.ToUInt32((Row - 1) * 11 + ItemIDTableDataAxis2 + 1 + 2);
            uint dwItemID_InterpObj_Axis3 = System.Convert.ToUInt32((Row - 1) * 11 + ItemIDTableDataAxis3 + 1 + 2);
            uint dwItemID_InterpObj_Axis4 = System.Convert.ToUInt32((Row - 1) * 11 + ItemIDTableDataAxis4 + 1 + 2);

            // With m_bAddHighSpeedIO set there are two axes at fixed bases; row 3 gives 212023 and
            // 312023.
            if (this.m_bAddHighSpeedIO)
            {
                // 補間制御の補間対象のアイテムID
                dwItemID_InterpObj_Axis1 = System.Convert.ToUInt32((Row - 1) * 11 + 212001);
                dwItemID_InterpObj_Axis2 = System.Convert.ToUInt32((Row - 1) * 11 + 312001);

                // In that layout the base is simply the other channel: group 2 pairs with axis 2
                // and group 3 with axis 1, and only for the opposite methods.
                if (HSIOPosCtrlAddRelOppo == szCtrlMode || HSIOPosCtrlAddAbsOppo == szCtrlMode)
                {
                    if (2 == wGroupID)
                    {
                        dwItemID_BaseCon = dwItemID_InterpObj_Axis2;
                    }
                    else if (3 == wGroupID)
                    {
                        dwItemID_BaseCon = dwItemID_InterpObj_Axis1;
                    }
                }

                return dwItemID_BaseCon;
            }

            // 絶対位置用の補間対象のアイテムID
            uint dwItemID_InterpObj_Axis1_Add = dwItemID_InterpObj_Axis1 + 1;
            // The item right after each control-method item holds that row's interpolation target.
            uint dwItemID_InterpObj_Axis2_Add = dwItemID_InterpObj_Axis2 + 1;
            uint dwItemID_InterpObj_Axis3_Add = dwItemID_InterpObj_Axis3 + 1;
            uint dwItemID_InterpObj_Axis4_Add = dwItemID_InterpObj_Axis4 + 1;

            // アイテム情報
            this.GetParameterItemController().GetItemInfo_ItemID(dwItemID_InterpObj_Axis1);

            // For a relative-opposite row, an axis matches when its control method is relative-own
            // and its target names this group's axis. Axes are checked 1 to 4 and later matches
            // overwrite earlier ones, so the highest matching axis wins.
            if (HSIOPosCtrlAddRelOppo == szCtrlMode)
            {
                // 制御方法が相対＆相手の場合
                string szOppConItem_InterpObj = "";
                string szOppNodeCon = "";

                // 行で比べ
                this.GetParameterItemController().GetItemInfo_ItemID(dwItemID_InterpObj_Axis1).GetValueString(ref szOppConItem_InterpObj);
                this.GetParameterItemController().GetItemInfo_ItemID(dwItemID_InterpObj_Axis1_Add).GetValueString(ref szOppNodeCon);
                if (HSIOPosCtrlAddRelOwn == szOppConItem_InterpObj && szOppNodeCon == szInteropObj)
                {
                    dwItemID_BaseCon = dwItemID_InterpObj_Axis1;// 補間対象が軸１
                }

                this.GetParameterItemController().GetItemInfo_ItemID(dwItemID_InterpObj_Axis2).GetValueString(ref szOppConItem_InterpObj);
                this.GetParameterItemController().GetItemInfo_ItemID(dwItemID_InterpObj_Axis2_Add).GetValueString(ref szOppNodeCon);
                if (HSIOPosCtrlAddRelOwn == szOppConItem_InterpObj && szOppNodeCon == szInteropObj)
                {
                    dwItemID_BaseCon = dwItemID_InterpObj_Axis2;// 補間対象が軸２
                }

                if (!this.m_bAddHighSpeedIO)
                {
                    this.GetParameterItemController().GetItemInfo_ItemID(dwItemID_InterpObj_Axis3).GetValueString(ref szOppConItem_InterpObj);
                    this.GetParameterItemController().GetItemInfo_ItemID(dwItemID_InterpObj_Axis3_Add).GetValueString(ref szOppNodeCon);
                    if (HSIOPosCtrlAddRelOwn == szOppConItem_InterpObj && szOppNodeCon == szInteropObj)
                    {
                        dwItemID_BaseCon = dwItemID_InterpObj_Axis3;// 補間対象が軸３
                    }

                    this.GetParameterItemController().GetItemInfo_ItemID(dwItemID_InterpObj_Axis4).GetValueString(ref szOppConItem_InterpObj);
                    this.GetParameterItemController().GetItemInfo_ItemID(dwItemID_InterpObj_Axis4_Add).GetValueString(ref szOppNodeCon);
                    if (HSIOPosCtrlAddRelOwn == szOppConItem_InterpObj && szOppNodeCon == szInteropObj)
                    {
                        dwItemID_BaseCon = dwItemID_InterpObj_Axis4;// 補間対象が軸４
                    }
                }
            }
            else if (HSIOPosCtrlAddAbsOppo == szCtrlMode)
            {
                // 制御方法が絶対＆相手の場合
                string szOppConItem_InterpObj = "";
                // The same scan for the absolute-opposite method, matching absolute-own items.
                string szOppNodeCon = "";

                // 行で比べ
                this.GetParameterItemController().GetItemInfo_ItemID(dwItemID_InterpObj_Axis1).GetValueString(ref szOppConItem_InterpObj);
                this.GetParameterItemController().GetItemInfo_ItemID(dwItemID_InterpObj_Axis1_Add).GetValueString(ref szOppNodeCon);
                if (HSIOPosCtrlAddAbsOwn == szOppConItem_InterpObj && szOppNodeCon == szInteropObj)
                {
                    dwItemID_BaseCon = dwItemID_InterpObj_Axis1;// 補間対象が軸１
                }

                this.GetParameterItemController().GetItemInfo_ItemID(dwItemID_InterpObj_Axis2).GetValueString(ref szOppConItem_InterpObj);
                this.GetParameterItemController().GetItemInfo_ItemID(dwItemID_InterpObj_Axis2_Add).GetValueString(ref szOppNodeCon);
                if (HSIOPosCtrlAddAbsOwn == szOppConItem_InterpObj && szOppNodeCon == szInteropObj)
                {
                    dwItemID_BaseCon = dwItemID_InterpObj_Axis2;// 補間対象が軸２
                }

                if (!this.m_bAddHighSpeedIO)
                {
                    this.GetParameterItemController().GetItemInfo_ItemID(dwItemID_InterpObj_Axis3).GetValueString(ref szOppConItem_InterpObj);
                    this.GetParameterItemController().GetItemInfo_ItemID(dwItemID_InterpObj_Axis3_Add).GetValueString(ref szOppNodeCon);
                    if (HSIOPosCtrlAddAbsOwn == szOppConItem_InterpObj && szOppNodeCon == szInteropObj)
                    {
                        dwItemID_BaseCon = dwItemID_InterpObj_Axis3;// 補間対象が軸３
                    }

                    this.GetParameterItemController().GetItemInfo_ItemID(dwItemID_InterpObj_Axis4).GetValueString(ref szOppConItem_InterpObj);
                    this.GetParameterItemController().GetItemInfo_ItemID(dwItemID_InterpObj_Axis4_Add).GetValueString(ref szOppNodeCon);
                    if (HSIOPosCtrlAddAbsOwn == szOppConItem_InterpObj && szOppNodeCon == szInteropObj)
                    {
                        dwItemID_BaseCon = dwItemID_InterpObj_Axis4;// 補間対象が軸４
                    }
                }
            }

            // Any other control method returns 0.
            return dwItemID_BaseCon;
        }

        /// <summary>
        /// 相手制御対象を得る
        /// </summary>
        /// <param name="Row">編集行</param>
        /// <returns>時刻設定列を更新する項目</returns>
        public UInt32 GetOppControl(int Row)
        {
            uint dwItemID_OppCon = 0;

            //制御対象を得る
            string szInteropObj = this.FlexGrid.GetData(Row, 4).ToString();
            // Precondition: cell (Row, 4) carries an item ID. Its combo index is what decides in
            // the m_bAddHighSpeedIO case.
            UInt32 iSelectIndex = this.GetParameterItemController().GetItemInfo_ItemID((uint)
                                                 this.FlexGrid.GetUserData(Row, 4)).GetEditValueUInt();
            string szCtrlMode = this.FlexGrid.GetData(Row, 3).ToString();

            // 補間制御の補間対象のアイテムID
            uint dwItemID_InterpObj_Axis1 = System.Convert.ToUInt32((Row - 1) * 11 + ItemIDTableDataAxis1 + 1 + 2);
            // Uses the same 11-IDs-per-row formula as GetBaseControl.
            uint dwItemID_InterpObj_Axis2 = System.Convert.ToUInt32((Row - 1) * 11 + ItemIDTableDataAxis2 + 1 + 2);
            uint dwItemID_InterpObj_Axis3 = System.Convert.ToUInt32((Row - 1) * 11 + ItemIDTableDataAxis3 + 1 + 2);
            uint dwItemID_InterpObj_Axis4 = System.Convert.ToUInt32((Row - 1) * 11 + ItemIDTableDataAxis4 + 1 + 2);

            if (this.m_bAddHighSpeedIO)
            {
                // 補間制御の補間対象のアイテムID
                dwItemID_InterpObj_Axis1 = System.Convert.ToUInt32((Row - 1) * 11 + 212001);
                dwItemID_InterpObj_Axis2 = System.Convert.ToUInt32((Row - 1) * 11 + 312001);
            }

            if (this.m_bAddHighSpeedIO)
            {
                // Combo index 0 picks channel 1, index 1 picks channel 2, and any other value
                // falls back to channel 1.
                if (0 == iSelectIndex) // CH.1
                {
                    dwItemID_OppCon = dwItemID_InterpObj_Axis1;
                }
                else if (1 == iSelectIndex) // CH.2
                {
                    dwItemID_OppCon = dwItemID_InterpObj_Axis2;
                }
                else
                {
                    dwItemID_OppCon = dwItemID_InterpObj_Axis1;
                }
            }
            else if (HSIOPosInterpObjAxis1 == szInteropObj)
            {
                // Otherwise the displayed target name picks the axis, and an unknown name falls
                // back to axis 1.
                dwItemID_OppCon = dwItemID_InterpObj_Axis1;
            }
            else if (HSIOPosInterpObjAxis2 == szInteropObj)
            {
                dwItemID_OppCon = dwItemID_InterpObj_Axis2;
            }
            else if (HSIOPosInterpObjAxis3 == szInteropObj)
            {
                dwItemID_OppCon = dwItemID_InterpObj_Axis3;
            }
            else if (HSIOPosInterpObjAxis4 == szInteropObj)
            {
                dwItemID_OppCon = dwItemID_InterpObj_Axis4;
            }
            else
            {
                dwItemID_OppCon = dwItemID_InterpObj_Axis1;
            }

            return dwItemID_OppCon;
        }

        /// <summary>
        /// 時刻設定列の初期化
        /// </summary>
        /// <param name="SelectControlWay">選択された制御方法</param>
        /// <param name="ItemID">アイテムID</param>
        public void SetNewOppBetTimeCol(string SelectControlWay, uint ItemID)
        {
            // 補間制御の時刻設定列の動的追加・設置
            ParameterChannelItemInfo posOppConItem = this.GetParameterItemController().GetItemInfo_ItemID(ItemID);

            // 時刻設定列に１項目追加
            this.AddControlInfo(ref posOppConItem);

            // AddControlInfo has just added the opposite methods as combo entries, so the value
            // set here is one the combo lists. Relative-own maps to relative-opposite, and any
            // other method maps to absolute-opposite.
            if (HSIOPosCtrlAddRelOwn == SelectControlWay)
            {
                // 相手制御の制御方法
                posOppConItem.SetValueString(this.HSIOPosCtrlAddRelOppo);
            }
            else
            {
                // 相手制御の制御方法
                posOppConItem.SetValueString(this.HSIOPosCtrlAddAbsOppo);
            }

            // ItemID + 1 is the interpolation target of the opposite row and is pointed back at
            // this group's axis. Groups outside 2 to 5 leave it unchanged.
            ParameterChannelItemInfo posInterpObj = this.GetParameterItemController().GetItemInfo_ItemID(ItemID + 1);
            if (2 == this.m_GroupID)
            {
                posInterpObj.SetValueString(this.HSIOPosInterpObjAxis1);
            }
            else if (3 == this.m_GroupID)
            {
                posInterpObj.SetValueString(this.HSIOPosInterpObjAxis2);
            }
            else if (4 == this.m_GroupID)
            {
                posInterpObj.SetValueString(this.HSIOPosInterpObjAxis3);
            }
            else if (5 == this.m_GroupID)
            {
                posInterpObj.SetValueString(this.HSIOPosInterpObjAxis4);
            }

            // 制御方法が自動的設定された場合、補間対象を変更不可に設定する。
            posOppConItem.ItemValid = false;
        }

        /// <summary>
        /// 時刻設定列の復帰
        /// </summary>
        /// <param name="ItemID">アイテムID</param>
        public void RestoreOldOppBetTimeCol(UInt32 ItemID)
        {
            // 補間制御の時刻設定列の動的復帰
            ParameterChannelItemInfo posOppConItem = this.GetParameterItemController().GetItemInfo_ItemID(ItemID);

            // 制御方法の設定を移す
            posOppConItem.SetValueString(posOppConItem.ComboInfo[0].szItemName);

            //時刻設定列の１項目削除
            this.RemoveControlInfo(ref posOppConItem);

            // The value moves to entry 0 before the opposite entries are removed; AddControlInfo
            // appends them, so they follow any entries already present. The target item is reset
            // to its first entry as well.
            ParameterChannelItemInfo posInterpObj = this.GetParameterItemController().GetItemInfo_ItemID(ItemID + 1);
            posInterpObj.SetValueString(posInterpObj.ComboInfo[0].szItemName);
            // Re-enables the editing that SetNewOppBetTimeCol turned off.
            posOppConItem.ItemValid = true;
        }

        /// <summary>
        /// 時刻設定列に１項目追加
        /// </summary>
        /// <param name="ItemInfo">補間制御の制御方法アイテム情報</param>
        public void AddControlInfo(ref ParameterChannelItemInfo ItemInfo)
        {
            // The added entries use the interpolation edit values as IDs and the opposite method
            // names as text.
            ST_PARAM_WNDINFO_COMBO stInfoRelOwn;
            stInfoRelOwn.dwItemID = ParamHighSpeedIODlgPartsCtrl.EditValueInteroperRel;
            stInfoRelOwn.szItemName = this.HSIOPosCtrlAddRelOppo;

            ST_PARAM_WNDINFO_COMBO stInfoAbsOwn;
            stInfoAbsOwn.dwItemID = ParamHighSpeedIODlgPartsCtrl.EditValueInteroperAbs;
            stInfoAbsOwn.szItemName = this.HSIOPosCtrlAddAbsOppo;

            // The Contains checks keep repeated calls, such as from BuildCellPos and
            // SetNewOppBetTimeCol, from adding the same entry twice.
            if (!ItemInfo.ComboInfo.Contains(stInfoRelOwn))
            {
                ItemInfo.ComboInfo.Add(stInfoRelOwn);
            }

            if (!ItemInfo.ComboInfo.Contains(stInfoAbsOwn))
            {
                ItemInfo.ComboInfo.Add(stInfoAbsOwn);
            }
        }

        /// <summary>
        /// 時刻設定列の時刻設定列1項目削除
        /// </summary>
        /// <param name="ItemInfo">補間制御の制御方法アイテム情報</param>
        public void RemoveControlInfo(ref ParameterChannelItemInfo ItemInfo)
        {
            ST_PARAM_WNDINFO_COMBO stInfoRelOwn;
            stInfoRelOwn.dwItemID = ParamHighSpeedIODlgPartsCtrl.EditValueInteroperRel;
            stInfoRelOwn.szItemName = this.HSIOPosCtrlAddRelOppo;

            ST_PARAM_WNDINFO_COMBO stInfoAbsOwn;
            stInfoAbsOwn.dwItemID = ParamHighSpeedIODlgPartsCtrl.EditValueInteroperAbs;
            stInfoAbsOwn.szItemName = this.HSIOPosCtrlAddAbsOppo;

            // Removal is guarded the same way, so calling it on an item without these entries
            // changes nothing.
            if (ItemInfo.ComboInfo.Contains(stInfoAbsOwn))
            {
                ItemInfo.ComboInfo.Remove(stInfoAbsOwn);
            }

            if (ItemInfo.ComboInfo.Contains(stInfoRelOwn))
            {
                ItemInfo.ComboInfo.Remove(stInfoRelOwn);
            }
        }

        #endregion

    }
}
