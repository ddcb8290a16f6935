/*
 * Implements the selection, editing, column-width and error-colouring logic of a parameter editor
 * that pairs a group/category tree with a FlexGrid of parameter items. A grid cell is resolved to
 * an anchor cell (GetSelectPosition), then to an item ID (CreateItemIDForActiveCell) and a
 * channel, and the item's data is looked up in m_ParameterData. Edited or combo-selected values
 * are written into the item and then through m_ProjectDataAccessIF. Values are converted between
 * the stored digit string and the displayed decimal text by RemoveMinInc and ChangeMinIncString,
 * and AddEngUnit appends the engineering unit. m_stActiveGroup is shared state that drives ID
 * mapping, width lookup and tree colouring. CheckParameterCategoryError grades each category as 0,
 * 1 or 2, and the tree colours are chosen from that grade.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    #region using
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using C1.Win.C1FlexGrid;

    using Mileria.GXW3.WorkWindow.Parameter.Common;
    using Mileria.GXW3.Controller.Checker.Managed;
    using Mileria.GXW3.Entity.Managed.Base;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Exception.Managed;
    using Mileria.GXW3.HardwareInfo.Managed;
    using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    #endregion

    public partial class IntelliParameterControl : EditorControl
    {
        /// <summary>
        /// ツリー内の任意の項目が選択された時に色を変える関数
        /// </summary>
        /// <param name="wSelectNum">選択された際はカテゴリ番号、展開状態で選択されていない場合はグループ番号</param>
        private void ChangeParameterTreeColor(ushort wSelectNum, List<ST_PARAMETER_GROUP> stGroupArray)
        {
            //選択されているグループの色を変更
            ChangeGroupColorSelectDefault(base.m_stActiveGroup.wGroupID);

            //選択されているカテゴリ色を変更
            ChangeCategoryColorSelectDefault(base.m_stActiveGroup.wCategoryID);

            //選択されているノードの取得
            int iPrevTopRow = 0;
            // GetActiveTreeNode fills both values from the tree's current node; only the level is
            // used below, where the value 0xFFFF marks the case the following comment describes.
            int iPrevLevel = 0;
            this.GetActiveTreeNode(ref iPrevTopRow, ref iPrevLevel);

            //Respective関数を利用してカーソル移動した場合
            if (0xFFFF == iPrevLevel && !m_bJumpSelectGroup)
            {
                // This adjusts wSelectNum so that it indexes stGroupArray in that case. Group
                // jumps (m_bJumpSelectGroup) pass the index unchanged.
                wSelectNum--;
            }

            //選択されたグループ番号またはカテゴリ番号のグループ情報をアクティブグループに設定(ToolControl用)
            base.m_stActiveGroup = stGroupArray[wSelectNum];

            // The old group and category were recoloured with their default or error colour above,
            // using the previous m_stActiveGroup, before it was replaced. The tool control now
            // gets the new group ID and category label.
            m_ToolControl.SetActiveGroupInfo(stGroupArray[wSelectNum].wGroupID, stGroupArray[wSelectNum].strCategoryLabel);

            //カーソルジャンプ関数から呼び出された場合、背景色は変更しない
            if (m_bJumpSelectGroup)
            {
                // Tree top-level nodes are indexed by wGroupID - 1, so group IDs are 1-based. An
                // expanded group highlights its category node; a collapsed group highlights the
                // group node itself.
                if (true == base.TreeView_Parameter.Nodes[base.m_stActiveGroup.wGroupID - 1].IsExpanded)
                {
                    base.SetCategoryColorSelectPattern(base.m_stActiveGroup.wCategoryID, Group_ColorPattern.AlwaysSelect);
                }
                else
                {
                    base.SetGroupColorSelectPattern(base.m_stActiveGroup.wGroupID, Group_ColorPattern.AlwaysSelect);
                }
            }
        }

        /// <summary>
        /// 編集が終わったタイミングで発生する
        /// </summary>
        public void AfterEditParameterGrid(object sender, RowColEventArgs e)
        {
            // The -1 defaults are replaced by GetSelectPosition before they are used.
            int iCol = -1;
            int iRow = -1;

            // While the auto-refresh UI is open, no unit suffix is added to the cell.
            if (true == IsOpenedAutoRefreshUI())
            {
                return;
            }

            // If GetInputFormat fails, the method returns below, so this initial value matters
            // only as a ref target.
            InputFormat iFormat = InputFormat.Format_Edit;
            IntelliParameterItemData stItemData = new IntelliParameterItemData();

            // Merged cells resolve to their top-left cell, so every cell of a merged range maps to
            // the same item.
            GetSelectPosition(ref iRow, ref iCol);

            // Fixed header rows and columns hold no item data.
            if (iCol < this.ParameterGrid.Cols.Fixed ||
                iRow < this.ParameterGrid.Rows.Fixed)
            {
                return;
            }

            // Cells that map to no known item ID end the handler without changing the cell.
            uint dwItemID = CreateItemIDForActiveCell(iCol, iRow);
            if (!m_ParameterData.GetIntelliParameterItemSelectItemID(ref stItemData, dwItemID))
            {
                return;
            }

            int iChannelAxis = CreateChannelNoForActiveCell(iCol, iRow);
            if (!stItemData.GetInputFormat(iChannelAxis, ref iFormat))
            {
                return;
            }
            // Only free-text edit cells get the engineering unit. Combo or other formats keep the
            // text the grid wrote.
            if (InputFormat.Format_Edit == iFormat)
            {
                AddEngUnit(iCol, iRow, stItemData);
            }
        }

        /// <summary>
        /// Parameterグリッドがダブルクリックされたときのイベントに対する処理
        /// <param name="sender">イベントが発生したオブジェクトへの参照</param>
        /// <param name="e">イベント引数を格納したインスタンス</param>
        /// </summary>
        private void ParameterGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Handles a double-click on a heading row by selecting every row that belongs under
            // it.
            int iRow = 0;
            int iCol = 0;
            IntelliParameterItemData stItemData = new IntelliParameterItemData();

            GetSelectPosition(ref iRow, ref iCol);
            uint dwItemID = CreateItemIDForActiveCell(iCol, iRow);
            if (!m_ParameterData.GetIntelliParameterItemSelectItemID(ref stItemData, dwItemID))
            {
                //対象のIDが見つからない場合、何もしない
                return;
            }

            //チャンネル数ここから
            int iChCount = stItemData.GetChannelDataCount();

            //インプットフォーマット設定ここから
            InputFormat iFormat = InputFormat.Format_NA;

            // Only channel 0's format is read, and the return value is ignored, so a failed lookup
            // leaves Format_NA and the row is treated as a heading.
            stItemData.GetInputFormat(0, ref iFormat);

            // A row with no channels or with format NA is a heading row; double-clicking an
            // ordinary item row does nothing.
            if ((0 == iChCount) ||
                (InputFormat.Format_NA == iFormat))
            {
                int iSelectLevel = this.ParameterGrid.Rows[iRow].Node.Level;
                int iTotalRow = this.ParameterGrid.Rows.Count;

                ST_PARAMETER_GROUP stGroup = new ST_PARAMETER_GROUP();
                // GetCategoryInfo is given the item's m_dwCategoryID plus one. If that category
                // belongs to the active group, the scan stops at its dwJumpRow instead of at the
                // grid end.
                GetCategoryInfo((ushort)(stItemData.m_dwCategoryID + 1), ref stGroup);
                if (m_stActiveGroup.wGroupID == stGroup.wGroupID)
                {
                    iTotalRow = (int)stGroup.dwJumpRow;
                }

                int iIncrement;
                // Scans down until a row at the same or a shallower tree level appears. Example:
                // heading at row 5 (level 0), rows 6–8 at level 1, row 9 at level 0; the loop
                // stops at 9.
                for (iIncrement = iRow + 1; iIncrement < iTotalRow; iIncrement++)
                {
                    if (this.ParameterGrid.Rows[iIncrement].Node.Level <= iSelectLevel)
                    {
                        break;
                    }
                }


              // Selects from the heading row to the last child row (5–8 in the example) across all
              // non-fixed columns. With no child rows, only the heading row is selected.
              ParameterGrid.Select(iRow, ParameterGrid.Cols.Fixed,
                                    iIncrement - 1, ParameterGrid.Cols.Count - 1);
            }

        }

        /// <summary>
        /// グリッドのColの大きさが変更した後の処理
        /// </summary>
        public void ParameterGrid_AfterResizeColumn(object sender, RowColEventArgs e)
        {
            // Records the widths after a column resize so that ResizeParameterGridSize can restore
            // them when a category with the same part label is shown again.
            string strPartLabel = "";
            List<int> GridSizeList = new List<int>();
            List<IntelliParameterItemData> IScathef = new List<IntelliParameterItemData>();

            // The part label of the active category's first item is the key for the stored widths.
            // An empty category stores nothing.
            m_ParameterData.GetCategoryArray(m_stActiveGroup.wCategoryID, ref IScathef);

            if (IScathef.Count == 0)
            {
                return;
            }

            strPartLabel = IScathef[0].GetPartLabel();

            //列数分ループ
            for (int iNum = 0; iNum < ParameterGrid.Cols.Count; iNum++)
            {
                // Widths of fixed columns are included, so index 0 of the list is column 0.
                GridSizeList.Add(this.ParameterGrid.Cols[iNum].Width);
            }

            ST_GRID_SIZE stGridInfo =  new ST_GRID_SIZE();

            stGridInfo.stGridSizeList = new List<int>();
            stGridInfo.strPartLabel = strPartLabel;
            stGridInfo.stGridSizeList = GridSizeList;

            // A new entry is appended on every resize, even for a label already stored.
            // ResizeParameterGridSize searches from the end, so the newest entry for a label wins.
            m_stGridInfo.Add(stGridInfo);
        }

        /// <summary>
        /// ParameterGridの幅サイズを設定する
        /// </summary>
        public virtual void ResizeParameterGridSize()
        {
            // グリッドの大きさを取得
            int iFixed = this.ParameterGrid.Cols.Fixed;
            // Starts from the grid width minus 20. The fixed column widths are subtracted later,
            // only when the widths are computed rather than restored.
            int iGridSize = this.ParameterGrid.Width - 20;

            // Fix列分の幅を減算
            int iCol_Cnt = this.ParameterGrid.Cols.Count - iFixed;

            // bSize and index record whether, and where, saved widths were found in m_stGridInfo.
            bool bSize = false;
            int index = -1;
            string strPartLabel = "";

            // With no non-fixed columns there is nothing to size, and this return also keeps the
            // division in the else branch from dividing by zero.
            if (0 == iCol_Cnt)
            {
                return;
            }

            // Filled with the active category's items, or with those of a fallback category when
            // that is empty.
            List<IntelliParameterItemData> IScathef = new List<IntelliParameterItemData>();

            //登録されていないカテゴリ番号だった場合にとりあえずグループに入っているカテゴリを持ってくる
            m_ParameterData.GetCategoryArray(m_stActiveGroup.wCategoryID, ref IScathef);

            if (IScathef.Count == 0)
            {
                // Fallback: takes the first category of the active group that has items, so a part
                // label can still be found.
                List<ST_PARAMETER_GROUP> _stGroupArray = new List<ST_PARAMETER_GROUP>();
                GetGroupInfo(ref _stGroupArray);

                for (int iNum = 0; iNum < _stGroupArray.Count; iNum++)
                {

                    if (m_stActiveGroup.wGroupID == _stGroupArray[iNum].wGroupID)
                    {
                        m_ParameterData.GetCategoryArray(_stGroupArray[iNum].wCategoryID, ref IScathef);

                    }
                    // IScathef is reused by ref across iterations, so the loop stops at the first
                    // non-empty result.
                    if (IScathef.Count != 0)
                    {
                        break;
                    }
                }
            }

            if (IScathef.Count != 0)
            {
                strPartLabel = IScathef[0].GetPartLabel();

                // Searches newest first, matching the append order in
                // ParameterGrid_AfterResizeColumn.
                for (int iNum = m_stGridInfo.Count - 1; iNum >= 0; iNum--)
                {
                    if (strPartLabel == m_stGridInfo[iNum].strPartLabel)
                    {
                        bSize = true;
                        index = iNum;
                        break;
                    }
                }
            }

            // Saved widths are applied column by column. If the saved list is shorter than the
            // grid, the remaining columns keep their widths; extra saved entries are ignored.
            if (bSize)
            {
                //列数分ループ
                for (int iCol = 0; iCol < ParameterGrid.Cols.Count; iCol++)
                {
                    //1度選択したID情報のカラム数と新しく選択したカテゴリのカラム数が違う場合はループから抜ける
                    if (iCol == m_stGridInfo[index].stGridSizeList.Count)
                    {
                        break;
                    }

                    //今選択しているグリッドサイズをリストの数値にする
                    this.ParameterGrid.Cols[iCol].Width = m_stGridInfo[index].stGridSizeList[iCol];
                }
            }

            //初めて選択したID情報だった場合、新しくサイズ情報を取得
            else
            {
                // 全角3文字対応(各項目列の横幅を拡大)
                for (int iCol = 0; iCol < iFixed; iCol++) iGridSize -= this.ParameterGrid.Cols[iCol].Width;
                // Shares the remaining width equally. Example: width 920, one fixed column of 100,
                // four item columns: (920-20-100)/4 = 200 each.
                int iNewOld = iGridSize / iCol_Cnt;
                for (int iCol = this.ParameterGrid.Cols.Fixed; iCol < this.ParameterGrid.Cols.Count; iCol++)
                {
                    // Shares of 100 pixels or less leave the widths as they are, for example 400/5
                    // = 80.
                    if (iNewOld > 100)
                    {
                        this.ParameterGrid.Cols[iCol].Width = iNewOld;
                    }
                }
            }
        }

        /// <summary>
        /// 外部クラスからの指定により、項目ジャンプさせる関数
        /// </summary>
        /// <param name="dwColumn">列</param>
        /// <param name="dwHorizontal">横位置</param>
        protected override void JumpCursor(uint dwColumn, uint dwHorizontal)
        {
            // Takes a target column and row from another class, scrolls and selects that cell,
            // highlights the active group in the tree, and marks the row header.
            uint dwColumn_wk = dwColumn;
            uint dwHorizontal_wk = dwHorizontal;
            int iRows = this.ParameterGrid.Rows.Count - 1;       //スクロール範囲の再計算はしない（外部からのジャンプの場合は、対象グループが表示されていないから計算しない）

            // The comparison is done in long, so the unsigned inputs are compared without
            // wrapping. If either index is past the grid, both fall back to 1.
            if ((long)dwColumn_wk > this.ParameterGrid.Cols.Count - 1 ||
                (long)dwHorizontal_wk > iRows)
            {
                //指定行、列が不正
                dwColumn_wk = 1;
                dwHorizontal_wk = 1;
            }

            // Scrolling puts the target row at the top and the target column at the left; Select
            // with true also brings the cell into view.
            this.ParameterGrid.TopRow = (int)dwHorizontal_wk;
            this.ParameterGrid.LeftCol = (int)dwColumn_wk;
            this.ParameterGrid.Select((int)dwHorizontal_wk, (int)dwColumn_wk, true);

            ushort wCategoryIndex = 0;
            ushort wItemIndex = 0;
            GetGroupIndexInfo((ushort)base.m_stActiveGroup.wCategoryID, ref wCategoryIndex, ref wItemIndex);

            // Highlights the expanded category node or the collapsed group node, as in
            // ChangeParameterTreeColor.
            if (true == base.TreeView_Parameter.Nodes[base.m_stActiveGroup.wGroupID - 1].IsExpanded)
            {
                base.SetCategoryColorSelectPattern(base.m_stActiveGroup.wCategoryID, Group_ColorPattern.AlwaysSelect);
            }
            else
            {
                base.SetGroupColorSelectPattern(base.m_stActiveGroup.wGroupID, Group_ColorPattern.AlwaysSelect);
            }

            //対象の項目を太字で表示する
            this.ParameterGrid.Rows[(short)dwHorizontal_wk].StyleFixedNew.Font = new Font(Control.DefaultFont, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
        }

        /// <summary>
        /// Commits the text of an edit cell to channel iChannelAxis of pItemData and persists it.
        /// Returns false when the minimum increment cannot be read; otherwise returns
        /// WriteItemData's result.
        /// </summary>
        private bool SetParameterDataForEdit(int iChannelAxis, IntelliParameterItemData pItemData, string strParameterData)
        {
            bool ret = false;
            int iError = 0;
            // strCell is the text left in the editor. It is replaced by the formatted value at the
            // end.
            string strCell = this.ParameterGrid.Editor.Text;

            // Blank input: auto-refresh edit items and STRING types keep it blank. Other types
            // except DUMMY become "0" when CheckAddValueForEmpty requires a value; otherwise
            // nothing is changed.
            if (String.IsNullOrEmpty(strCell))
            {
                string dataType = pItemData.GetDataType();

                // RefreshGroupの場合を除く
                if ( !m_ParameterData.IsAutoRefreshEditControl(pItemData) && !dataType.StartsWith("STRING") )
                {
                    if( ! ( "DUMMY" == dataType ) &&    // Dummyの場合を除く
                        CheckAddValueForEmpty( iChannelAxis, pItemData ) )   // 入力済みの他の項目の設定を伴ってデフォルト値を空欄に設定する必要がある場合
                    {
                        strCell = "0";
                        strParameterData = "0";
                        this.ParameterGrid.Editor.Text = "0";
                    }
                }
                else {
                    this.ParameterGrid.Editor.Text = "";
                }
            }

            // The value returned in iError is used below as the minimum-increment exponent passed
            // to ChangeMinIncString. If the read fails, nothing is written.
            ret = pItemData.GetMinInc(iChannelAxis, ref iError);
            if (!ret)
            {
                return false;
            }

            // The item is updated in memory first; WriteItemData then stores it under the item's
            // part label, label name and channel.
            pItemData.SetParameterData(iChannelAxis, strParameterData);

            ret = this.m_ProjectDataAccessIF.WriteItemData(pItemData.GetPartLabel(), pItemData.GetLabelName(), (ushort)iChannelAxis, 0);

            // For hex items, the stored decimal string is shown as uppercase hex, for example
            // "255" becomes "FF". Text that fails conversion, such as a negative number, is left
            // as is.
            if(
                this.IsItemDataHex(pItemData, iChannelAxis) &&
                ! string.IsNullOrEmpty( strParameterData ) &&
                ! this.IsOpenedAutoRefreshUI()
            ) {
                try {
                    // Hexの場合、16進は数値からhex文字列にする
                    strParameterData = Convert.ToUInt64( strParameterData ).ToString( "X" );
                } catch(System.Exception) {
                }
            }
            // Builds the displayed text from the stored value and the minimum increment, then puts
            // it back into the editor.
            this.ChangeMinIncString( iError, strParameterData, ref strCell );
            this.ParameterGrid.Editor.Text = strCell;
            // The project's modified date changes only when the write succeeded.
            if (ret)
            {
                this.m_ProjectDataAccessIF.UpdateModifiedDate();
            }

            return ret;
        }

        /// <summary>
        /// Commits the combo editor's selection by storing the strValue of the chosen ST_COMBOBOX
        /// entry.
        /// </summary>
        private bool SetParameterDataForCombo(int iChannelAxis, IntelliParameterItemData pItemData)
        {
            bool ret = false;
            int iSelectIndex = -1;
            List<ST_COMBOBOX> stComboArray = new List<ST_COMBOBOX>();

            ret = pItemData.GetComboBox(iChannelAxis, ref stComboArray);

            // The selected index is used to index the list read from the item; the two are
            // expected to hold the same entries in the same order.
            iSelectIndex = this.ParameterGrid.ComboBoxEditor.SelectedIndex;

            //なんも選択されていない場合
            if (-1 == iSelectIndex)
            {
                // No selection leaves the item untouched, yet the method reports success.
                return true;
            }
            pItemData.SetParameterData(iChannelAxis, stComboArray[iSelectIndex].strValue);
            // The WriteItemData result is not checked here. The modified date depends on whether
            // GetComboBox succeeded.
            this.m_ProjectDataAccessIF.WriteItemData(pItemData.GetPartLabel(), pItemData.GetLabelName(), (ushort)iChannelAxis, 0);

            if (ret)
            {
                this.m_ProjectDataAccessIF.UpdateModifiedDate();
            }
            return ret;
        }

        /// <summary>
        /// 現在選択されているグリッド情報から選択データ用のアイテムIDを生成する
        /// </summary>
        /// <param name="iCol">選択されているグリッドのI列番号</param>
        /// <param name="iRow">選択されているグリッドの行番号</param>
        /// <returns>生成したアイテムID</returns>
        protected uint CreateItemIDForActiveCell(int iCol, int iRow)
        {
            // Converts a grid cell to an item ID relative to m_stActiveGroup.dwGroupIndex.
            // Negative coordinates give 0.
            uint dwItemID = 0;

            if (0 > iCol || 0 > iRow)
            {
                return dwItemID;
            }

            uint dwEditorType = m_stActiveGroup.dwEditorType;
            // Editor types 1, 2 and 4 lay items out by column; every other type lays them out by
            // row (dwGroupIndex + row).
            if (1 == dwEditorType || 2 == dwEditorType || 4 == dwEditorType)
            {
                if (0 != m_iAddRange)
                {
                    // With m_iAddRange rows added per block, rows fall into blocks of
                    // m_iAddRange+1. The first row of a block (row % (m_iAddRange+1) == 1) is
                    // column-based.
                    if (1 == iRow % (m_iAddRange + 1))
                    {
                        dwItemID = (uint)iCol + m_stActiveGroup.dwGroupIndex;
                    }
                    else
                    {
                        int iRangeCol_Cnt = this.ParameterGrid.Cols.Count - this.ParameterGrid.Cols.Fixed;
                        // Other rows in a block map past the column items by their offset in the
                        // block, whatever the column. Example: range 2, index 100, 3 item columns:
                        // row 1 col 2 gives 102, row 2 gives 104, row 3 gives 105, and row 4 is
                        // column-based again.
                        dwItemID = m_stActiveGroup.dwGroupIndex + (uint)iRangeCol_Cnt + (uint)((iRow - 1) % (m_iAddRange + 1));
                    }
                }
                else
                {
                    dwItemID = (uint)iCol + m_stActiveGroup.dwGroupIndex;
                }
            }
            else
            {
                dwItemID = (uint)iRow + m_stActiveGroup.dwGroupIndex;
            }

            return dwItemID;
        }

        /// <summary>
        /// 現在選択されているグリッドの位置情報(行、列)を取得する
        /// </summary>
        /// <param name="iRow">選択されているグリッドの行番号を出力する変数。</param>
        /// <param name="iCol">選択されているグリッドのI列番号を出力する変数。</param>
        public void GetSelectPosition(ref int iRow, ref int iCol)
        {
            // Starts from the grid cursor. If a merged range contains it, the range's top-left
            // cell is returned instead.
            iRow = this.ParameterGrid.Row;
            iCol = this.ParameterGrid.Col;

            // The first range that contains the cursor wins. Without a match, the cursor cell is
            // returned unchanged.
            for (int iCnt = 0; iCnt < this.ParameterGrid.MergedRanges.Count; iCnt++)
            {
                //指定された行＆列を含む範囲があればそれに置き換える(結合されいない場合は、セルの指定となる)
                if (iRow >= this.ParameterGrid.MergedRanges[iCnt].TopRow && iRow <= this.ParameterGrid.MergedRanges[iCnt].BottomRow)
                {
                    if (iCol >= this.ParameterGrid.MergedRanges[iCnt].LeftCol && iCol <= this.ParameterGrid.MergedRanges[iCnt].RightCol)
                    {
                        iRow = this.ParameterGrid.MergedRanges[iCnt].TopRow;
                        iCol = this.ParameterGrid.MergedRanges[iCnt].LeftCol;

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// アクティブなカテゴリ番号を取得する
        /// </summary>
        /// <returns>カテゴリ番号</returns>
        public ushort GetActiveCategory()
        {
            return m_stActiveGroup.wCategoryID;
        }

        public uint GetActiveEditorType()
        {
            return this.m_stActiveGroup.dwEditorType;
        }


        /// <summary>
        /// パラメータツリーを初期化する関数
        /// 選択されているカテゴリがなかった場合のみ呼び出される
        /// </summary>
        private void CustomizeParamTreeView()
        {
            // Selects and scrolls to the first tree node inside a layout/update suspension, so the
            // tree repaints once at EndUpdate. At least one node must exist.
            this.SuspendLayout();
            //更新中
            this.TreeView_Parameter.BeginUpdate();

            //一時的にツリー表示のスクロールバーを削除
            this.TreeView_Parameter.Scrollable = false;

            // Keeps the selected node highlighted when the tree loses focus.
            this.TreeView_Parameter.HideSelection = false;

            //Selectedのグループを変更
            this.TreeView_Parameter.SelectedNode = this.TreeView_Parameter.Nodes[0];

            //Selectedのグループが表示可能位置かどうか
            this.TreeView_Parameter.Nodes[0].EnsureVisible();

            //スクロールバー表示
            this.TreeView_Parameter.Scrollable = true;

            //更新終了(再描画)
            this.TreeView_Parameter.EndUpdate();
            this.ResumeLayout();
        }

        /// <summary>
        /// Errorパラメータの有無により、カテゴリ背景色を変更する関数
        /// </summary>
        /// <param name="wCategoryID">カテゴリID</param>
        protected override void ChangeCategoryColorSelectDefault(ushort wCategoryID)
        {
            // Only grade 2 (error) gives the error colour; grade 1 (non-default values) is shown
            // with the default colour.
            if (2 == this.CheckParameterCategoryError(wCategoryID))
            {
                base.SetCategoryColorSelectPattern(wCategoryID, Group_ColorPattern.DefaultError);
                return;
            }

            //カテゴリ情報の設定
            base.SetCategoryColorSelectPattern(wCategoryID, Group_ColorPattern.Default);
        }

        /// <summary>
        /// Errorパラメータから属するカテゴリを取得し、背景色を設定する関数
        /// </summary>
        /// <param name="wGroupID">グループID(カテゴリ番号ではない)</param>
        protected override void ChangeGroupColorSelectDefault(ushort wGroupID)
        {
            // A group uses the error colour if any of its categories has grade 2.
            if (CheckParameterGroupError(wGroupID))
            {
                base.SetGroupColorSelectPattern(wGroupID, Group_ColorPattern.DefaultError);
                return;
            }

            //グループ情報の設定
            base.SetGroupColorSelectPattern(wGroupID, Group_ColorPattern.Default);
        }

        /// <summary>
        /// 該当のGroupIDに所属するパラメータのCategoryから、Errorのカテゴリが存在するか
        /// </summary>
        /// <param name="wGroupID">グループID</param>
        /// <returns>true:Errorあり false:なし</returns>
        private bool CheckParameterGroupError(ushort wGroupID)
        {
            // Every entry of m_stGroupArray with this group ID is checked, stopping at the first
            // category with an error. Each check runs the full category validation.
            foreach (ST_PARAMETER_GROUP stGroup in m_stGroupArray)
            {
                if (stGroup.wGroupID == wGroupID)
                {
                    ushort wCategroyErrorCode = this.CheckParameterCategoryError(stGroup.wCategoryID);

                    if (2 == wCategroyErrorCode)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 該当のCategoryIDに属するパラメータから、Errorのパラメータの有無を調べる
        /// </summary>
        /// <param name="wCategoryID">カテゴリID</param>
        /// <returns>2:Errorパラメータ有り 1:デフォルト以外の設定有り 0:なし</returns>
        private ushort CheckParameterCategoryError(ushort wCategoryID)
        {
            // Grades a category. Empty categories are 0. Editor type 5 uses a dedicated path that
            // returns before the checks further down. All other types run the error checks first
            // and the non-default checks after, so an error (2) always outranks a non-default
            // value (1).
            List<IntelliParameterItemData> stItemDataArray = new List<IntelliParameterItemData>();

            IntelliUnitDataKey stIntelliUnitDataKey = new IntelliUnitDataKey();
            ST_PARAMETER_GROUP stCategory = new ST_PARAMETER_GROUP();

            string strPartLabel = null;

            m_ParameterData.GetCategoryArray(wCategoryID, ref stItemDataArray);
            if (1 > stItemDataArray.Count())
            {
                return 0;
            }

            strPartLabel = stItemDataArray[0].GetPartLabel();

            //カテゴリ種別[0:ポジション, 1:システム,起動時処理,条件設定, 2:セーフティ, 3:調整機能, 4:割り込み, 5:リフレッシュ, 6:カレンダ設定(16bit), 7:エリア設定（最大、最小）, 8:サイクリック処理規定値, 9:タグ名称, 10:軸名称, 11:カレンダ設定(32bit)]
            GetCategoryInfo(wCategoryID, ref stCategory);
            
            //情報取得
            IHWInfoProvider stIHWInfoProvider = null;

            // Type 5 path: first decides whether the current device or label mode already counts
            // as a non-default setting. Then it checks every item and channel, the refresh-group
            // items, and the multi-item rules.
            if (5 == stCategory.dwEditorType)
            {
                bool bChangeValue = false;
                IHWInfoProvider stHWInfoProvider = null;

                new ServiceProvider().ProvideService(out stHWInfoProvider);
                // The support query result selects which mode applies: for 2 it is device mode.
                // Otherwise the project's unit-label flag chooses unit-label mode, or else a
                // second query picks device mode or Rd device mode. Not being in the chosen mode
                // marks the category as non-default.
                int iRet = stHWInfoProvider.GetSupportInfo(1, 11600);

                if (2 == iRet)
                {
                    if(false == this.IsUsingDeviceMode())
                    {
                        bChangeValue = true;
                    }
                }
                else
                {
                    if (true == m_ProjectDataAccessIF.CheckUseUnitLabel())
                    {
                        if(false == this.IsUsingUnitLabelMode())
                        {
                            bChangeValue = true;
                        }
                    }
                    else
                    {
                        IHWInfoProvider stHWInfoProvider2 = null;

                        new ServiceProvider().ProvideService(out stHWInfoProvider2);
                        int iRet2 = stHWInfoProvider2.GetSupportInfo(1, 11600);

                        if (1 == iRet2)
                        {
                            if (false == this.IsUsingDeviceMode())
                            {
                                bChangeValue = true;
                            }
                        }
                        else
                        {
                            if (false == this.IsUsingRdDeviceMode())
                            {
                                bChangeValue = true;
                            }
                        }
                    }
                }
                

                // The list is refilled for the same category; the per-channel loop below reads
                // from it.
                m_ParameterData.GetCategoryArray(wCategoryID, ref stItemDataArray);
                foreach (IntelliParameterItemData stItemData in stItemDataArray)
                {
                    for (int iChannelAxis = 0; iChannelAxis < stItemData.GetChannelDataCount(); ++iChannelAxis)
                    {
                        string strValue = "";
                        stItemData.GetParameterData(iChannelAxis, ref strValue);

                        // Device-name checks run only outside unit-label mode. A duplicated device
                        // name, or a failed device check on a non-empty value of an item outside
                        // the refresh group, is an error.
                        if (false == this.IsUsingUnitLabelMode())
                        {
                            if (m_CommandHandlerForAutoRef.ExecCheckDuplicatedDeviceName(stItemData, (ushort)iChannelAxis))
                            {
                                return 2;
                            }

                            string szModifiedValue = "";
                            stItemData.GetParameterData(iChannelAxis, ref strValue);
                            if (String.Empty != strValue &&
                                !InteliModuleAutoRefreshUIData.IsItemForKindOfRefreshGroup(stItemData) &&
                                m_CommandHandlerForAutoRef.ExecDeviceCheck(strValue, ref szModifiedValue) != IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.NoError)
                            {
                                return 2;
                            }
                        }

                        // A channel whose value differs from its default string marks the category
                        // non-default. A null default skips the comparison.
                        UVALUE stDefaultValue = new UVALUE();
                        stItemData.GetDefaultValue((ushort)iChannelAxis, ref stDefaultValue);

                        if (stDefaultValue != null)
                        {
                            if (strValue != stDefaultValue.Getstring())
                            {
                                bChangeValue = true;
                            }
                        }
                    }
                }

                // Refresh-group items have their own error and non-default tests, and an error
                // found here returns at once.
                foreach (IntelliParameterItemData stItemData in stItemDataArray)
                {
                    if (InteliModuleAutoRefreshUIData.IsItemForKindOfRefreshGroup(stItemData))
                    {
                        if (InteliModuleAutoRefreshUIData.IsErrSettingForRefreshGroupItemData(stItemData))
                        {
                            return 2;
                        }

                        if (InteliModuleAutoRefreshUIData.IsNonDefSettingForRefreshGroupItemData(stItemData))
                        {
                            bChangeValue = true;
                        }
                    }
                }

                List<ST_INTELLIPARAM_CHECK> stIntelliParamInformationArray = new List<ST_INTELLIPARAM_CHECK>();
                // Any finding from the combined multi-item check is an error.
                m_ParameterChecker.CheckMultipleIntelliParameter(null, -1, string.Empty, ref stItemDataArray, ref stIntelliParamInformationArray);
                if (0 < stIntelliParamInformationArray.Count)
                {
                    return 2;
                }

                if (bChangeValue)
                {
                    return 1;
                }

                return 0;
            }

            // Interrupt categories (editor type 4) fail when any interrupt-device item has a
            // duplicated interrupt device.
            if (4 == stCategory.dwEditorType)
            {
                if (this.CheckParameterCategoryErrorForInterrupt(stItemDataArray))
                {
                    return 2;
                }
            }

            //データベースから検索
            if (this.m_ProjectDataAccessIF.IsExistOutOfRangeData(strPartLabel, wCategoryID))
            {
                return 2;
            }


            new ServiceProvider().ProvideService(out stIHWInfoProvider);
            if (null != stIHWInfoProvider)
            {
                // When the unit's series requires mandatory or sequential interrupt settings,
                // every channel of each interrupt-device item must pass the range check. If no
                // hardware provider is supplied, this check is skipped.
                string strProfileSeries = stIHWInfoProvider.ConverterSeriesIdToProfileSeriesNameForIntelliUnit(this.m_ParameterData.m_iUnitSeries);

                ushort wValue2 = (ushort)this.m_ParameterData.m_dwDeviceCategoryID;
                if (stIHWInfoProvider.IsMustInterruptSetting(strProfileSeries, wValue2) || stIHWInfoProvider.IsSequentialInterruptSetting(strProfileSeries, wValue2))
                {
                    foreach (IntelliParameterItemData stItemData in stItemDataArray)
                    {
                        if (SpecialCheckPatternKind.InterruptDeviceCheck == stItemData.GetSpecialCheckPattern())
                        {
                            for (int iChArrange = 0; iChArrange < stItemData.GetChannelDataCount(); iChArrange++)
                            {
                                string strValue = "";
                                string strRange = "";
                                stItemData.GetParameterData(iChArrange, ref strValue);
                                if (!this.m_ParameterChecker.IsRange(iChArrange, strValue, stItemData, ref strRange))
                                {
                                    return 2;
                                }
                            }
                        }
                    }
                }
            }

            // For this unit name only, interrupt-device items are checked per channel with
            // CheckInterruputUnit. The loop bound is count-1, so the last channel is not checked.
            if (this.m_ParameterData.m_szUnitName == "QI60")
            {
                foreach (IntelliParameterItemData stItemData in stItemDataArray)
                {
                    if (SpecialCheckPatternKind.InterruptDeviceCheck == stItemData.GetSpecialCheckPattern())
                    {
                        for (int iChArrange = 0; iChArrange < stItemData.GetChannelDataCount()-1; iChArrange++)
                        {
                            string strValue = "";
                            stItemData.GetParameterData(iChArrange, ref strValue);

                            if (!this.m_ParameterChecker.CheckInterruputUnit(iChArrange, strValue, stItemData))
                            {
                                return 2;
                            }
                        }
                    }
                }
            }

            //複数項目の同時チェック
            List<ST_INTELLIPARAM_CHECK> stIntelliParamInformationArray2 = new List<ST_INTELLIPARAM_CHECK>();
            // Runs the same multi-item check as the type 5 path; any finding is an error.
            m_ParameterChecker.CheckMultipleIntelliParameter(null, -1, string.Empty, ref stItemDataArray, ref stIntelliParamInformationArray2);
            if (0 < stIntelliParamInformationArray2.Count)
            {
                return 2;
            }

            //データベースから検索
            if (this.m_ProjectDataAccessIF.IsExistUnDefaultData(strPartLabel, wCategoryID))
            {
                return 1;
            }

            // The group ID for the special-tool check is taken from the first item; the category
            // was already known to be non-empty.
            ushort wGroupID = 0;
            if( 0 < stItemDataArray.Count) {
                wGroupID = stItemDataArray.First().wGroupID;
            }
            if (this.IsExistUndefaultDataBySpecialTool(wGroupID, strPartLabel))
            {
                return 1;
            }

            return 0;
        }

        private bool IsExistUndefaultDataBySpecialTool(ushort wGroupID, string szExclusionLabel)
        {
            // Returns true at the first output table from the tool control, for this group
            // excluding this part label, whose data is not default. An empty table list gives
            // false.
            bool isExist = false;

            foreach (string tblId in m_ToolControl.GetToolOutputDataRegistTblList(wGroupID, szExclusionLabel))
            {
                // 特殊ツールの出力データがデフォルトかを確認する。
                if (!this.m_ProjectDataAccessIF.CheckSpecialToolDataDefault(tblId))
                {
                    isExist = true;
                    break;
                }
            }

            return isExist;
        }

        /// <summary>
        /// 割り込みカテゴリ内でError状態のパラメータがあれば検出する
        /// </summary>
        /// <param name="ItemDataArray"></param>
        /// <returns></returns>
        private bool CheckParameterCategoryErrorForInterrupt(List<IntelliParameterItemData> ItemDataArray)
        {
            // Returns true at the first interrupt-device item with a duplicated interrupt device,
            // checked across all of that item's interrupt devices.
            foreach (IntelliParameterItemData stItemData in ItemDataArray)
            {
                if (SpecialCheckPatternKind.InterruptDeviceCheck == stItemData.GetSpecialCheckPattern())
                {
                    if (true == CheckDuplicatedAllInterruptDevice(stItemData))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 最小桁数をチェックする<br />
        /// 編集時は全桁を見るが、ファイル登録時は下位桁位置まで取得し、判定すべきでない剰余が表示されてしまうので
        /// </summary>
        /// <param name="iMinInc">最小桁</param>
        /// <param name="szSettingData">個々の最小桁を無視した登録データ</param>
        /// <returns>true:最小桁を満たす false:最小桁を満たさない</returns>
        protected bool CheckMinInc(int iMinInc, string szSettingData)
        {
            // A minimum-increment exponent of zero or less needs no check.
            if (0 >= iMinInc)
            {
                return true;
            }

            //切捨て後のデータに指定の最小桁分のデータが含まれているかどうか
            long lMinIncValue = (long)Math.Pow(10, iMinInc);
            long lSetValue = 0;

            if (!long.TryParse(szSettingData, out lSetValue))
            {
                return false;
            }

            if (0 != lSetValue % lMinIncValue)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 最小桁情報で桁を削除する
        /// </summary>
        /// <param name="iMinInc">最小桁</param>
        /// <param name="szSettingData">個々の最小桁を無視した登録データ</param>
        /// <param name="szRemoveData">最小桁情報で足りない値を切捨てた値</param>
        /// <returns>切捨ての有無 true:切捨てあり false:切捨てなし</returns>
        protected bool RemoveMinInc(int iMinInc, string szSettingData, ref string szRemoveData)
        {
            // Converts entered text to the stored digit string, the inverse of ChangeMinIncString.
            // It returns true only when excess decimals were cut off.
            bool bRet = false;
            szRemoveData = szSettingData;

            // "0" and empty input are returned unchanged with false.
            if ("0" == szSettingData || String.IsNullOrEmpty(szSettingData))
            {
                return bRet;
            }

            if (0 < iMinInc)
            {
                // A positive exponent drops that many trailing characters, for example "1500" with
                // 2 becomes "15". Shorter input is not guarded here.
                for (int i = 0; i < iMinInc; i++)
                {
                    szRemoveData = szRemoveData.Remove(szRemoveData.Length - 1);
                }
            }
            else
            {
                int iPos = szRemoveData.IndexOf(".");
                if (-1 == iPos)
                {
                    // A negative exponent with no point appends -iMinInc zeros, for example "12"
                    // with -2 becomes "1200".
                    for (int i = 0; i > iMinInc; i--)    // iMinInc 負数の為
                    {
                        szRemoveData = szRemoveData + "0";
                    }
                }
                else
                {
                    //2回目の検索で見つかってはいけない
                    if (-1 != szRemoveData.Remove(iPos, 1).IndexOf('.'))
                    {
                        return bRet;
                    }

                    //小数点位置
                    int iDecPos = szRemoveData.Length - (iPos + 1);

                    //小数点以下の個数 + iMinInc
                    int iDefPos = (iMinInc) + iDecPos;

                    // Too many decimals: a message naming the allowed count (-iMinInc) is shown
                    // and the excess digits are cut. Example: "1.234" with -2 gives iDefPos 1,
                    // then "1.23", then "123".
                    if (0 < iDefPos)
                    {
                        MessageBox.Show(string.Format(m_ResourceManager.GetString((GXW3StringID)31001), -iMinInc), m_ResourceManager.GetString((GXW3StringID)10000), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        szRemoveData = szRemoveData.Remove(szRemoveData.Length - (iDefPos), iDefPos);
                        iDefPos = 0;
                        bRet = true;
                    }
                    // The point is removed and missing decimals are padded with zeros, for example
                    // "1.5" with -2 becomes "150".
                    szRemoveData = szRemoveData.Remove(iPos, 1);
                    for (int i = 0; i > iDefPos; i--)    // iDefPos 負数の為
                    {
                        szRemoveData = szRemoveData + "0";
                    }
                }
            }
            if (String.IsNullOrEmpty(szRemoveData))
            {
                return bRet;
            }

            string szMinusStr = "";

            //マイナス記号がある場合は取り除いて考える
            if (szRemoveData.StartsWith("-"))
            {
                szRemoveData = szRemoveData.Remove(0, 1);
                szMinusStr = "-";
            }

            if (String.IsNullOrEmpty(szRemoveData))
            {
                // A lone "-" comes back as "-".
                szRemoveData = szMinusStr + szRemoveData;
                return bRet;
            }

            int iLoop = 0;
            // Strips leading zeros but keeps at least one digit. Example: "0.5" with -2 becomes
            // "050", then "50"; "-0.05" becomes "-005", then "-5".
            while ("0" == szRemoveData.Substring(iLoop, 1) && 1 != szRemoveData.Length)
            {
                szRemoveData = szRemoveData.Remove(iLoop, 1);
            }

            szRemoveData = szMinusStr + szRemoveData;       //マイナス復活
            return bRet;
        }

        /// <summary>
        /// 最小桁情報で表示上に必要な桁を補完する
        /// </summary>
        /// <param name="iMinInc">最小桁</param>
        /// <param name="szItemData">個々の最小桁を無視した登録データ</param>
        /// <param name="szResult">最小桁に必要な値を切捨てた値</param>
        protected void ChangeMinIncString(int iMinInc, string szItemData, ref string szResult)
        {
            // Turns a stored digit string into display text. A negative exponent places a decimal
            // point -iMinInc digits from the right, a positive one appends zeros, and zero leaves
            // the text unchanged.
            if (iMinInc < 0)
            {
                // iBuffPos is the digit count without the sign, and iMinus is where zeros and "0."
                // get inserted (position 0 when there is no sign).
                int iBuffPos = szItemData.Length;
                int iMinus = szItemData.IndexOf('-');

                if (-1 != iMinus)
                {
                    iBuffPos--;
                }

                // Too few digits: the fraction is left-padded and prefixed with "0.". Example: "5"
                // with -2 gives "05", then "0.05"; "-5" gives "-0.05"; "50" gives "0.50".
                if (-iMinInc >= iBuffPos)
                {
                    //ビットがない場合は、小数点で対応する
                    int iLoopCnt = -iMinInc - iBuffPos;

                    for (int i = 0; i < iLoopCnt; i++)
                    {
                        szItemData = szItemData.Insert(iMinus + 1, "0");
                    }

                    //小数点を挿入
                    szItemData = szItemData.Insert(iMinus + 1, "0.");
                }
                else
                {
                    //小数点を挿入
                    szItemData = szItemData.Insert(szItemData.Length + iMinInc, ".");
                }
            }
            else
            {
                // Example: "15" with 2 becomes "1500".
                for (int i = 0; i < iMinInc; i++)
                {
                    szItemData += "0";
                }
            }

            szResult = szItemData;
        }

        /// <summary>
        /// 必要な場合は単位を追加する
        /// </summary>
        /// <param name="iCol">グリッドのI列</param>
        /// <param name="iRow">グリッドの行</param>
        /// /// <param name="ItemData">編集された知能ユニットパラメータグリッド</param>
        protected void AddEngUnit(int iCol, int iRow, IntelliParameterItemData ItemData)
        {
            // Rewrites an edit cell as its value followed by the item's engineering unit. The
            // method relies on the value stopping at its first space.
            string stUnit = "";
            int iChannelAxis = CreateChannelNoForActiveCell(iCol, iRow);

            bool ret = ItemData.GetEngUnit(iChannelAxis, ref stUnit);
            // GetData may return null for an unset cell, which is read as an empty string.
            string szResult = Convert.ToString(this.ParameterGrid.GetData(iRow, iCol));

            // These labels are excluded from the zero fill below.
            var ignoreDevAssignItems = new List< string >( new []{
                            "COMMON_P_SafetyRefIOAddress",
                            "COMMON_P_SafetyRefCPUAddress"
            } );
            // An empty cell is shown as "0" unless the label starts with
            // szDefine_Profile_PComment, the item is an interrupt-device item, it is one of the
            // listed labels, or its type is STRING.
            if (String.IsNullOrEmpty(szResult) &&
                0 != ItemData.GetLabelName().IndexOf(szDefine_Profile_PComment, StringComparison.Ordinal) &&
                SpecialCheckPatternKind.InterruptDeviceCheck != ItemData.GetSpecialCheckPattern() &&
                !ignoreDevAssignItems.Contains( ItemData.GetLabelName() ) &&
				!ItemData.GetDataType().StartsWith("STRING", StringComparison.Ordinal)
			) {
                szResult = "0";
            }

            // 空白以降を削除する
            // デバイス割り付けの場合、デバイスメモが含まれるので注意する
            var iSpaceIndex = szResult.IndexOf(' ');
            // Cutting at the first space removes any unit appended earlier, so repeated edits do
            // not stack units. Example: "100 mm" becomes "100", and is written back as "100 mm".
            if (-1 != iSpaceIndex)
            {
                szResult = szResult.Remove(iSpaceIndex);
            }

            // Without a unit, or when GetEngUnit fails, the cell keeps the bare value.
            if (ret && !String.IsNullOrEmpty(stUnit))
            {
                this.ParameterGrid[iRow, iCol] = szResult + " " + stUnit;
            }
            else
            {
                this.ParameterGrid[iRow, iCol] = szResult;
            }
        }
    }
}
