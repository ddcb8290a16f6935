/*
 * Handles deleting, cutting, copying and pasting parameter grid cells, and jumping to an item
 * given by part label and label name, as part of the IntelliParameterControl partial class. Each
 * cell operation first moves a grid cell to the top-left cell of its merged range. It then maps
 * that cell to an item ID and a channel number through CreateItemIDForActiveCell and
 * CreateChannelNoForActiveCell, and loads the item from m_ParameterData. Changed values are
 * collected as before/after pairs in an OperationData, which reaches m_UndoInfoCtrl only when it
 * holds entries. Behaviour branches on m_stActiveGroup.dwEditorType and on whether the
 * auto-refresh UI is open. m_stActiveGroup is read by the edit paths and replaced by the jump and
 * tree-selection methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    public partial class IntelliParameterControl : EditorControl
    {
        #region 内蔵Parameter時Separate部品変更処理に関する関数

        /// <summary>
        /// ユニットのSeparate部品処理を考慮した変更ラベル取得
        /// </summary>
        /// <param name="ichannel">チャネル</param>
        /// <param name="ChangeItem">変更前ラベルを持つ変更対象アイテム</param>
        /// <param name="TargetItem">変更後ラベルを持つ変更対象アイテム</param>
        /// <returns>変更対象ラベルのチャネル指標</returns>
        private int GetTargetChannelForSeparate(int ichannel, IntelliParameterItemData ChangeItem, IntelliParameterItemData TargetItem)
        {
            //初期化
            bool bChangeItemIsSeparate = false; //変更前アイテムが、Separat部品かどうか
            // Both flags stay false unless the Separate marker is found, so items whose labels
            // lack the marker are treated as non-Separate.
            bool bTargetItemIsSeparate = false; //変更後アイテムが、Separat部品かどうか
            // Returned unchanged in every case except a change from a Separate item to a
            // non-Separate item.
            int iChannelA = ichannel;   //チャネルを、初期化

            //変更前アイテムが、Separate部品かどうかを判定する
            string szChangeProfile = ChangeItem.GetPartLabel();
            // Both part labels are read up front because the Separate test and the prefix cut
            // below need them.
            string szTargetProfile = TargetItem.GetPartLabel();
            // Ordinal IndexOf makes the marker test case-sensitive and culture-independent, so the
            // marker may appear anywhere in the part label.
            if (-1 != szChangeProfile.IndexOf(szProfile_PartType_Separate, StringComparison.Ordinal))
            {
                // A match anywhere in the label sets the flag; its position is not checked.
                bChangeItemIsSeparate = true;
            }
            //変更後アイテムが、Separate部品かどうかを判定する
            if (-1 != szTargetProfile.IndexOf(szProfile_PartType_Separate, StringComparison.Ordinal))
            {
                // Same substring test as for the pre-change item, so the two flags are comparable.
                bTargetItemIsSeparate = true;
            }

            //変更前後でSeparate部品かどうかが異なる場合
            if (!bTargetItemIsSeparate.Equals(bChangeItemIsSeparate))
            {
                //Separate部品→Separat部品以外へ変更時
                if (bChangeItemIsSeparate)
                {
                    //同一部品名称のラベルリストを作る
                    //作業場所の作成
                    List<string> strChangeLabelList = new List<string>();
                    //変更前アイテムの部品ラベルからブロックラベル部分を削ったものを接頭語に使用する
                    string szChangeProfileData = szChangeProfile.Substring(0, szChangeProfile.Length - ChangeItem.GetBlockLabel().Length);
                    //GroupLabelNameのリストからチャネル分のデータを拾ってくる
                    foreach (ST_GROUP_LABELNAME stGroupLabel in m_ParameterData.GetGroupLabelName())
                    {
                        // Keeps every group label that contains the prefix. The list order follows
                        // GetGroupLabelName, and that order decides the channel index found below.
                        if (-1 != stGroupLabel.strGroupLabel.IndexOf(szChangeProfileData, StringComparison.Ordinal))
                        {
                            // Duplicate group labels are added again, which shifts later positions
                            // in the list.
                            strChangeLabelList.Add(stGroupLabel.strGroupLabel);
                        }
                    }

                    // Declared outside the loop so its value after the search can be used as the
                    // result.
                    int iTemp;
                    // Linear search for the exact pre-change part label. Example: if the filtered
                    // list is [L0, L1, L2] and the part label equals L1, the loop breaks with
                    // iTemp = 1.
                    for (iTemp = 0; iTemp < strChangeLabelList.Count; iTemp++)
                    {
                        // Exact string equality, unlike the substring match used to build the
                        // list.
                        if (ChangeItem.GetPartLabel() == strChangeLabelList[iTemp])
                        {
                            // The first equal entry wins, so the lowest matching index is
                            // returned.
                            break;
                        }
                    }

                    // If no entry equals the part label, the loop runs to the end and iTemp equals
                    // the list count, one past the last index.
                    iChannelA = iTemp;
                }
            }

            // When both items are Separate or both are not, or when only the new item is Separate,
            // this is still the incoming ichannel.
            return iChannelA;
        }

        #endregion

        /// <summary>
        /// Commits the edit through AfterEditParameterGrid before focus returns to the grid.
        /// </summary>
        private void ParameterGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            // Runs the shared after-edit handling with the same sender and cell arguments the grid
            // supplied.
            AfterEditParameterGrid(sender, e);
            // Puts keyboard focus back on the grid after the editor closes, so later key events
            // reach ParameterGrid_KeyUp.
            ParameterGrid.Focus();
        }
        /// <summary>
        /// Handles the Apps (context-menu) key and the Delete key on the grid. Delete runs two
        /// passes over the selection: the first clears or resets values and records undo entries,
        /// and the second refreshes related controls and effect items.
        /// </summary>
        void ParameterGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Reassigned on every inner iteration and possibly moved up or left by a merged range,
            // so they hold no state across cells.
            int iStartRow = 0;
            int iStartCol = 0;
            // KeyData must equal Keys.Apps exactly, so the key pressed together with a modifier
            // does not open the menu.
            if (Keys.Apps == e.KeyData)
            {
                // Uses the current mouse position rather than the selected cell's location for the
                // menu.
                ContextMenuEventArgs EventArgs = new ContextMenuEventArgs();
                EventArgs.Point = System.Windows.Forms.Control.MousePosition;
                // Returns right after the menu so the Delete handling below cannot also run.
                IntelliShowContextMenuEventHandler(this, EventArgs);
                return;
            }

            //削除実行時、フォーカスの位置でオペレーションを選択する
            IntelliParameterItemData CurrentItem = new IntelliParameterItemData();
            // Before and after texts are compared per cell; an undo entry is added only when they
            // differ.
            string szBeforeString = "";
            // Overwritten in every branch below before the comparison at the end of the cell loop.
            string szAfterString = "";
            // Only an exact Delete with no modifiers triggers deletion.
            if (Keys.Delete == e.KeyData)
            {
                //フォーカス位置の確認
                CellRange ActiveRange = ParameterGrid.Selection;
                // Captures the selection's left column so each cell can be checked against it
                // inside the loop.
                Point StartPoint = new Point(ActiveRange.c1, ActiveRange.r1);

                // c2 - (c1 - 1) equals c2 - c1 + 1, the number of selected columns. Example: c1 =
                // 3, c2 = 5 gives 3.
                int iSelectionC2 = ParameterGrid.Selection.c2 - (ParameterGrid.Selection.c1 - 1);
                // Same count for rows. Example: r1 = 4, r2 = 4 gives one row.
                int iSelectionR2 = ParameterGrid.Selection.r2 - (ParameterGrid.Selection.r1 - 1);

                //Undo用のアイテム編集情報リストの取得
                OperationData EditData = new OperationData();
                // Identifies this control and the active group on the undo record so the operation
                // can later be replayed against the same view.
                EditData.EditorControl = this;
                // The group is taken from m_stActiveGroup as it is when Delete is pressed.
                EditData.EditGroup = m_stActiveGroup.wGroupID;

                iStartCol = ParameterGrid.Selection.c1;
                iStartRow = ParameterGrid.Selection.r1;

                //フラグ追加
                bool bExeFlag = false;

                // Loops over each row offset i and column offset j of the selection rectangle.
                for (int i = 0; i < iSelectionR2; i++)
                {
                    // Offsets are relative to the selection origin, which the merged-range search
                    // below may shift.
                    for (int j = 0; j < iSelectionC2; j++)
                    {
                        // Reset to the selection origin for each cell, because the merged-range
                        // search may have moved them for the previous cell.
                        iStartCol = ParameterGrid.Selection.c1;
                        iStartRow = ParameterGrid.Selection.r1;
                        // Skips the cell if the selection's left column no longer equals the one
                        // captured before the loop.
                        if (iStartCol != StartPoint.X)
                        {
                            continue;
                        }

                        // Finds a merged range containing cell (row iStartRow + i, column
                        // iStartCol + j). The four checks reject ranges that lie above, below,
                        // left or right of it.
                        for (int k = 0; k < ParameterGrid.MergedRanges.Count; k++)
                        {
                            if (iStartRow + i < ParameterGrid.MergedRanges[k].TopRow)
                            {
                                continue;
                            }
                            if (iStartRow + i > ParameterGrid.MergedRanges[k].BottomRow)
                            {
                                continue;
                            }
                            if (iStartCol + j < ParameterGrid.MergedRanges[k].LeftCol)
                            {
                                continue;
                            }
                            if (iStartCol + j > ParameterGrid.MergedRanges[k].RightCol)
                            {
                                continue;
                            }
                            // Shifts the origin so that iStartRow + i lands on the range's top
                            // row. Example: r1 = 5, i = 2 gives row 7; in a range spanning rows 6
                            // to 8, iStartRow becomes 4, and 4 + 2 = 6.
                            iStartRow = ParameterGrid.MergedRanges[k].TopRow - i;
                            // Likewise puts iStartCol + j on the range's left column, so every
                            // cell of a merged block addresses the same item.
                            iStartCol = ParameterGrid.MergedRanges[k].LeftCol - j;
                            // Only the first containing range in MergedRanges order is used.
                            break;
                        }

                        // Builds the item ID from the anchor cell's column and row.
                        uint dwCreateItemID = CreateItemIDForActiveCell(iStartCol + j, iStartRow + i);

                        // Cells that map to no item are skipped; CurrentItem is reused across
                        // iterations and refilled by reference.
                        if (false == m_ParameterData.GetIntelliParameterItemSelectItemID(ref CurrentItem, dwCreateItemID))
                        {
                            continue;
                        }

                        // The channel chooses which of the item's per-channel values this cell
                        // shows.
                        int iCreateChannelNo = CreateChannelNoForActiveCell(iStartCol + j, iStartRow + i);

                        // Stores the value before deletion for the undo record.
                        CurrentItem.GetParameterData(iCreateChannelNo, ref szBeforeString);

                        //削除不可エリアは処理対象外
                        if (CurrentItem.IsReadOnly((ushort)iCreateChannelNo)
                            && m_stActiveGroup.dwEditorType != 1u
                            && m_stActiveGroup.dwEditorType != 2u
                            )
                        {
                            continue;
                        }

                        // Channels flagged by IsRefGuidance are never cleared by Delete.
                        if (CurrentItem.IsRefGuidance(iCreateChannelNo) == true)
                        {
                            continue;
                        }

                        // Expands the tree nodes above row iStartRow, from the root down, so the
                        // affected row is visible.
                        ExpandParentItem(iStartRow);


                        // Set when the auto-refresh handler takes over the cell. That stops the
                        // per-cell undo entry below for such cells.
                        bool bSkipAfterString = false;

                        // With the auto-refresh UI open, the two refresh-group labels get their
                        // own handlers and every other item goes to ExecDeleteDeviceInputValue.
                        if (IsOpenedAutoRefreshUI() == true)
                        {
                            if (CurrentItem.GetLabelName() == "_RefreshGroup")
                            {
                                // Passes the grid row (iStartRow + i) and the item to the
                                // refresh-group handler.
                                m_CommandHandlerForAutoRef.ExecSubRefreshGroup(iStartRow + i, CurrentItem);
                            }
                            else if (CurrentItem.GetLabelName() == "_RefreshGroupNo")
                            {
                                m_CommandHandlerForAutoRef.ExecSubRefreshNo(iStartRow + i, CurrentItem);
                            }
                            else
                            {
                                // EditData is passed by reference so this handler works on the
                                // same undo record.
                                m_CommandHandlerForAutoRef.ExecDeleteDeviceInputValue(ref EditData);
                                bSkipAfterString = true;
                                // Marks that at least one device input was deleted, so the
                                // auto-refresh data is written and the used-device dictionary
                                // rebuilt once after the loop.
                                bExeFlag = true;//フラグを立てる
                            }

                            // The after value is read from the cell's channel, iCreateChannelNo.
                            CurrentItem.GetParameterData(iCreateChannelNo, ref szAfterString);
                        }
                        else if (m_stActiveGroup.dwEditorType == 1)
                        {
                            // Editor type 1 removes the stored data and clears the grid cell
                            // rather than restoring a default.
                            DeleteDBData(iStartCol + j, iStartRow + i);
                            DeleteGridData(iStartCol + j, iStartRow + i, iCreateChannelNo);
                            // The after text is empty for deleted cells, so any non-empty before
                            // value yields an undo entry.
                            szAfterString = "";
                        }
                        else if (m_stActiveGroup.dwEditorType == 2)
                        {
                            // Editor type 2 deletes in the same way as type 1.
                            DeleteDBData(iStartCol + j, iStartRow + i);
                            DeleteGridData(iStartCol + j, iStartRow + i, iCreateChannelNo);
                            szAfterString = "";
                        }
                        else
                        {
                            //デフォルト値のセット
                            szAfterString = SetDefaultValue(iStartCol + j, iStartRow + i, iCreateChannelNo, true);
                        }
                        // Records undo only for cells whose text actually changed and that the
                        // auto-refresh delete path did not handle.
                        if (false == bSkipAfterString && szBeforeString != szAfterString)
                        {
                            //アイテム編集情報のセット
                            EdittingData SetEdittingData = new EdittingData();
                            // The undo entry uses the anchor cell coordinates, not the raw
                            // selected cell.
                            SetEdittingData.Row = iStartRow + i;
                            SetEdittingData.Col = iStartCol + j;
                            SetEdittingData.BeforeString = szBeforeString;
                            SetEdittingData.AfterString = szAfterString;
                            //Undo用アイテム編集情報リストへ追加
                            EditData.AddData(SetEdittingData);
                        }
                    }
                }
                // Done once after the loop instead of per cell, so the write and the rebuild run
                // at most once per Delete.
                if (true == bExeFlag)
                {
                    // Writes the item data for the auto-refresh UI before the used-device
                    // dictionary is rebuilt from it.
                    m_ProjectDataAccessIF.WriteItemDataForAutoRef();
                    m_CommandHandlerForAutoRef.ExecCreateUsedDeviceDic();
                }

                //Undo用編集情報リストへ登録
                if (0 < EditData.Count)
                {
                    // Empty operations are not registered, so a Delete that changed nothing adds
                    // no undo step.
                    m_UndoInfoCtrl.AddOperationData(EditData);
                }

                // 削除したセルのアイテムに関連する他の部品を更新
                for (int i = 0; i < iSelectionR2; i++)
                {
                    // Second pass over the same rectangle with the same anchor resolution. It runs
                    // after every value has been cleared, so refreshes see the final values.
                    for (int j = 0; j < iSelectionC2; j++)
                    {
                        // Reset to the selection origin per cell, as in the first pass.
                        iStartCol = ParameterGrid.Selection.c1;
                        iStartRow = ParameterGrid.Selection.r1;
                        for (int k = 0; k < ParameterGrid.MergedRanges.Count; k++)
                        {
                            if (iStartRow + i < ParameterGrid.MergedRanges[k].TopRow)
                            {
                                continue;
                            }
                            if (iStartRow + i > ParameterGrid.MergedRanges[k].BottomRow)
                            {
                                continue;
                            }
                            if (iStartCol + j < ParameterGrid.MergedRanges[k].LeftCol)
                            {
                                continue;
                            }
                            if (iStartCol + j > ParameterGrid.MergedRanges[k].RightCol)
                            {
                                continue;
                            }
                            // Same shift as in the first pass: iStartRow + i and iStartCol + j end
                            // up on the merged range's top-left cell.
                            iStartRow = ParameterGrid.MergedRanges[k].TopRow - i;
                            iStartCol = ParameterGrid.MergedRanges[k].LeftCol - j;
                            break;
                        }

                        // The item is looked up again for each cell because CurrentItem was
                        // overwritten during the first pass.
                        uint dwCreateItemID = CreateItemIDForActiveCell(iStartCol + j, iStartRow + i);

                        // Cells with no item are skipped here as well.
                        if (false == m_ParameterData.GetIntelliParameterItemSelectItemID(ref CurrentItem, dwCreateItemID))
                        {
                            continue;
                        }
                        // Same channel derivation as in the first pass.
                        int iCreateChannelNo = CreateChannelNoForActiveCell(iStartCol + j, iStartRow + i);

                        // Unlike the first pass, this skips every read-only channel, including
                        // those in editor types 1 and 2.
                        if (CurrentItem.IsReadOnly((ushort)iCreateChannelNo))
                        {
                            continue;
                        }

                        // Initialised to an empty list so later use is defined even when no branch
                        // assigns it.
                        List<IntelliParameterItemData> EffectList = new List<IntelliParameterItemData>();

                        // Auto-refresh controls are refreshed only while that UI is open.
                        if (true == IsOpenedAutoRefreshUI())
                        {
                            if (CurrentItem.GetLabelName() == "_RefreshGroup")
                            {
                                // Receives the channel's value after deletion, which is passed to
                                // the refresh-group control update.
                                string szDefaultValue = "";
                                // Reads the value now stored for the channel, after the first pass
                                // reset or cleared it.
                                CurrentItem.GetParameterData(iCreateChannelNo, ref szDefaultValue);
                                m_CommandHandlerForAutoRef.ExecUpdateCtlOnRefreshGroup(CurrentItem,
                                                                                       iStartRow + i,
                                                                                       iStartCol + j,
                                                                                       iStartCol + j - 1,
                                                                                       szDefaultValue);
                            }
                            else if (CurrentItem.GetLabelName() != "_RefreshGroupNo")
                            {
                                //セルのコントロールスタイルを更新
                                UpdateCellStyle(CurrentItem, iStartRow + i, iStartCol + j, iCreateChannelNo, "");
                                // Grid state is reset after each cell style update so the next
                                // cell starts from current grid state.
                                ResetGridState();

                                // Items whose values depend on this item are updated from the
                                // effect list; a null or empty list means none.
                                EffectList = CurrentItem.GetEffectItemList();
                                if (EffectList != null && 0 < EffectList.Count)
                                {
                                    // Effect items are updated for the same channel as the deleted
                                    // cell.
                                    UpdateEffectItems(iCreateChannelNo, CurrentItem, EffectList);
                                }
                            }
                        }

                        //テンポラリデータアクセスクラスから、イベント情報を削除し、
                        //更新依頼情報を登録
                        EffectList = CurrentItem.GetEffectItemList();
                        // Effect items are queued for every non-read-only cell, whether or not the
                        // auto-refresh UI is open.
                        if (EffectList != null)
                        {
                            // An empty effect list queues nothing.
                            if (0 < EffectList.Count)
                            {
                                // Passes the channel so dependants are updated for the value that
                                // was deleted.
                                UpdateEffectItems(iCreateChannelNo, CurrentItem, EffectList);
                            }
                        }
                    }
                }

                //他のアイテムデータのデフォルト値をセット
                RelatedItemSetDefaultValue(ref EditData, false);

                //グリッドの状態を更新
                ResetGridState();

                // Reloads the range-check buffer from the edited item array so range checks see
                // the deleted values.
                m_ProjectDataAccessIF.ResetRangeData(m_ParameterData.GetIntelliParameterItemDataArray());

                //engunit 更新
                ResetAllEngUnit();

                //色更新
                UpDateAllParameterGroupColor();

                //ツリーの色更新を追加
                UpdateParameterTreeStatus();

                // Focus returns to the grid after the view refreshes.
                ParameterGrid.Focus();
                // Marks the project as modified once per Delete.
                m_ProjectDataAccessIF.UpdateModifiedDate();
            }
        }

        /// <summary>
        /// Expands row iRow and all its ancestors. Recursing on the parent first means outer nodes
        /// open before inner ones; a negative row is ignored.
        /// </summary>
        private void ExpandParentItem(int iRow)
        {
            // Negative indexes stop the recursion and protect the Rows indexer.
            if (0 <= iRow)
            {
                // A root-level node has no parent, which ends the recursion.
                if (ParameterGrid.Rows[iRow].Node.Parent != null)
                {
                    // Uses the parent node's row index to climb one level.
                    ExpandParentItem(ParameterGrid.Rows[iRow].Node.Parent.Row.Index);
                }

                // Expanded last, after every ancestor is open.
                ParameterGrid.Rows[iRow].Node.Expanded = true;
            }
        }

        /// <summary>
        /// Grid resize event handler that only recomputes the grid size.
        /// </summary>
        public void GridResize(object sender, EventArgs e)
        {
            // All sizing logic lives in ResizeParameterGridSize.
            ResizeParameterGridSize();
        }

        /// <summary>
        /// Reports a category's status through this control's parameter error check.
        /// </summary>
        protected override ushort CheckCategoryStatus(ushort wCategoryID)
        {
            // The returned ushort is passed through unchanged.
            return CheckParameterCategoryError(wCategoryID);
        }

        #region 制御インテリパラメータ専用Delegate

        //部品ラベルとラベル名からグループIDを取得
        public bool GetGroupIDSelectLabel(string szPartLabel, string szLabelName, ref ushort wGroupID)
        {
            // Holds the result of each lookup step; the first failure returns false.
            bool retSP = false;
            // Filled by GetCategoryIDForItemID and then used to find the group.
            ushort wCategoryID = 0;
            // Filled by reference from the label lookup.
            IntelliParameterItemData CurrentItem = new IntelliParameterItemData();

            // Converts the project-side part label to the label form the parameter data uses
            // before searching.
            string szParamPartLabel = m_ParameterData.ChangeProjectLabelForParamLabel(szPartLabel);

            // Set before any lookup so that every failed path leaves the caller with
            // ushort.MaxValue as the group ID.
            wGroupID = ushort.MaxValue;

            // Finds the item by converted part label and label name.
            retSP = m_ParameterData.GetIntelliParameterItemSelectLabel(szParamPartLabel, szLabelName, ref CurrentItem);
            if (false == retSP)
            {
                return false;
            }

            // Maps the item's ID to its category.
            retSP = m_ParameterData.GetCategoryIDForItemID(CurrentItem.m_dwItemID, ref wCategoryID);
            if (false == retSP)
            {
                return false;
            }

            // Maps the category to its group; on success wGroupID holds the group.
            retSP = GetGroupID(wCategoryID, ref wGroupID);
            if (false == retSP)
            {
                return false;
            }

            // True here, since each earlier false already returned.
            return retSP;
        }

        //制御ジャンプ対応
        public void JumpToErrorItem(string szPartLabel, string szLabelName, int iIndexX)
        {
            // The jump target is computed below from the item ID and iIndexX.
            UInt32 dwJumpRow = 0;
            UInt32 dwJumpCol = 0;

            // Same label conversion as GetGroupIDSelectLabel, so both lookups find the same item.
            string szParamPartLabel = m_ParameterData.ChangeProjectLabelForParamLabel(szPartLabel);

            IntelliParameterItemData CurrentItem = new IntelliParameterItemData();
            // Ends the jump if the label pair names no item.
            bool retSP = m_ParameterData.GetIntelliParameterItemSelectLabel(szParamPartLabel, szLabelName, ref CurrentItem);

            if (false == retSP)
            {
                return;
            }

            // Filled by GetGroupIDSelectLabel; its bool result is ignored, so a failed lookup
            // leaves ushort.MaxValue here.
            ushort wGroupID = 0;
            // Performs the item lookup a second time, this time to find the group.
            GetGroupIDSelectLabel(szPartLabel, szLabelName, ref wGroupID);

            List<ST_PARAMETER_GROUP> stGroup = new List<ST_PARAMETER_GROUP>();
            // The group list is used to switch groups and then to choose the tree node.
            GetGroupInfo(ref stGroup);

            // The display is rebuilt only when the target group differs from the active one.
            if (m_stActiveGroup.wGroupID != wGroupID)
            {
                // Stays 0 when the group ID is ushort.MaxValue, so the first group in the list
                // becomes active.
                int iTemp = 0;
                if (wGroupID != ushort.MaxValue)
                {
                    // Linear search for the group with the matching ID; the first match wins.
                    for (iTemp = 0; iTemp < stGroup.Count; ++iTemp)
                    {
                        if (stGroup[iTemp].wGroupID == wGroupID)
                        {
                            break;
                        }
                    }
                }
                // The active group is replaced before the grid is redrawn, so DisplayParameterData
                // and the refreshes use the new group.
                m_stActiveGroup = stGroup[iTemp];

                //アクティブグループ情報の設定
                m_ToolControl.SetActiveGroupInfo(stGroup[iTemp].wGroupID, stGroup[iTemp].strCategoryLabel);


                //指定グループを取得し、画面を表示する
                DisplayParameterData(wGroupID);
                // These refreshes follow the redraw so state, units and colours match the newly
                // shown group.
                ResetGridState();
                ResetAllEngUnit();
                UpDateAllParameterGroupColor();
            }

            // Editor types 1, 2 and 4 lay out m_iAddRange + 1 columns per index, so the column is
            // scaled by that width.
            if (m_stActiveGroup.dwEditorType == 1u || m_stActiveGroup.dwEditorType == 2u || m_stActiveGroup.dwEditorType == 4u)
            {
                // Example: iIndexX = 3, m_iAddRange = 2 and 1 fixed column give (3 - 1) * 3 + 1 =
                // 7.
                dwJumpCol = (UInt32)(((iIndexX - 1) * (m_iAddRange + 1)) + ParameterGrid.Cols.Fixed);
                // The row is the item's offset from the group's first item ID.
                dwJumpRow = (UInt32)(CurrentItem.m_dwItemID - m_stActiveGroup.dwGroupIndex);
            }
            else
            {
                // Other editor types use one column per index. Example: iIndexX = 3 with 1 fixed
                // column gives column 3.
                dwJumpCol = (UInt32)((iIndexX - 1) + ParameterGrid.Cols.Fixed);
                dwJumpRow = (UInt32)(CurrentItem.m_dwItemID - m_stActiveGroup.dwGroupIndex);
            }

            // The cursor moves once the grid shows the target group.
            JumpCursor(dwJumpCol, dwJumpRow);

            //ツリービューを更新する処理
            int iIndex = 0;

            // Keeps the last group entry with the matching ID whose dwJumpRow is at or above the
            // jump row, which selects the category containing that row.
            for (int i = 0; i < stGroup.Count; i++)
            {
                if (stGroup[i].dwJumpRow <= dwJumpRow && stGroup[i].wGroupID == wGroupID)
                {
                    iIndex = i;
                }
            }

            // Updates the tree selection to the category found.
            ChangeTreeSelectionForIntelli(stGroup[iIndex].wCategoryID);

            // Focus returns to the grid so the jumped-to cell can be edited right away.
            ParameterGrid.Focus();
        }

        /// <summary>
        /// Selects the tree node for a category without triggering the tree's selection handler,
        /// then makes that category the active group.
        /// </summary>
        private void ChangeTreeSelectionForIntelli(ushort wCategoryID)
        {
            ST_PARAMETER_GROUP CategoryInfo = new ST_PARAMETER_GROUP();

            // Ends without any change when the category is unknown.
            if (false == GetCategoryInfo(wCategoryID, ref CategoryInfo))
            {
                return;
            }

            string szGroupLabel = "";
            // The group label is needed to build the node's full path.
            if (false == GetGroupLabel(CategoryInfo.wGroupID, ref szGroupLabel))
            {
                return;
            }

            // First tries the nested path "group label\category label", the backslash being the
            // TreeView's default path separator.
            TreeNode DispTreeNode = SearchTreeNodeFullPath(TreeView_Parameter.Nodes, szGroupLabel + @"\" + CategoryInfo.strCategoryLabel);
            // Falls back to a top-level node whose FullPath equals just the category label.
            if (null == DispTreeNode)
            {
                foreach (TreeNode node in TreeView_Parameter.Nodes)
                {
                    if (node.FullPath.Equals(CategoryInfo.strCategoryLabel))
                    {
                        DispTreeNode = node;
                        break;
                    }
                }
                // Nothing changes if neither path matches.
                if (null == DispTreeNode)
                {
                    return;
                }
            }

            // Already selected: nothing to do, and m_stActiveGroup is left unchanged.
            if (DispTreeNode == TreeView_Parameter.SelectedNode)
            {
                return;
            }

            // The AfterSelect handler is detached while SelectedNode is set, so the selection
            // change does not run ParameterTreeView_AfterSelect. It is attached again right after.
            TreeView_Parameter.AfterSelect -= new TreeViewEventHandler(ParameterTreeView_AfterSelect);
            TreeView_Parameter.SelectedNode = DispTreeNode;
            TreeView_Parameter.AfterSelect += new TreeViewEventHandler(ParameterTreeView_AfterSelect);

            // The active group becomes the category info, which keeps the grid's active group
            // matched with the tree.
            m_stActiveGroup = CategoryInfo;
        }

        /// <summary>
        /// Shows an information message box with text loaded from the string resources.
        /// </summary>
        public void ShowJumpError()
        {
            // Text and caption come from GXW3StringID entries through m_ResourceManager.
            MessageBox.Show(m_ResourceManager.GetString(GXW3StringID.STRID_D3004_2210), m_ResourceManager.GetString(GXW3StringID.STRID_D0001), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        /// <summary>
        /// Builds tab-separated clipboard text from the range. Each merged block is read once at
        /// its top-left cell, and each row ends with "\r".
        /// </summary>
        private void Copy(CellRange cellRange)
        {
            // Built up cell by cell and row by row.
            string szCopyingString = "";

            // Both bounds are inclusive, so a single-cell range runs once.
            for (int i = cellRange.r1; i <= cellRange.r2; ++i)
            {
                for (int j = cellRange.c1; j <= cellRange.c2; ++j)
                {
                    // Starts as the cell itself and is moved to the merged range's top-left cell
                    // if one contains it.
                    int iRowA = i;
                    int iColA = j;
                    // The four checks reject ranges that do not contain cell (i, j); the first
                    // range that contains it wins.
                    for (int k = 0; k < ParameterGrid.MergedRanges.Count; k++)
                    {
                        if (i < ParameterGrid.MergedRanges[k].TopRow)
                        {
                            continue;
                        }
                        if (i > ParameterGrid.MergedRanges[k].BottomRow)
                        {
                            continue;
                        }
                        if (j < ParameterGrid.MergedRanges[k].LeftCol)
                        {
                            continue;
                        }
                        if (j > ParameterGrid.MergedRanges[k].RightCol)
                        {
                            continue;
                        }
                        // Every cell of a merged block addresses the same anchor.
                        iRowA = ParameterGrid.MergedRanges[k].TopRow;
                        iColA = ParameterGrid.MergedRanges[k].LeftCol;
                        break;
                    }


                    // Lower rows of a merged block are skipped entirely, with no value and no tab,
                    // so each block is copied once.
                    if (i > iRowA)
                    {
                        continue;
                    }
                    // On a block's top row, columns right of the anchor are skipped only when the
                    // anchor lies inside the selection. If the selection starts inside a block,
                    // its first cell still copies the anchor's value.
                    if (i == iRowA)
                    {
                        // 結合セルの最上位行に対し、割り当て済みの左隣のセルのとき
                        if (cellRange.c1 <= iColA && j > iColA)
                        {
                            continue;
                        }
                    }

                    // The item ID comes from the anchor cell.
                    uint dwCreateItemID = CreateItemIDForActiveCell(iColA, iRowA);

                    IntelliParameterItemData CurrentItem = new IntelliParameterItemData();

                    // A cell with no item ends the copy before the clipboard is written, so
                    // nothing is copied.
                    if (false == m_ParameterData.GetIntelliParameterItemSelectItemID(ref CurrentItem, dwCreateItemID))
                    {
                        return;
                    }

                    // The channel decides which per-channel value, format and range are read.
                    int iCreateChannelNo = CreateChannelNoForActiveCell(iColA, iRowA);

                    string szValue = "";

                    // Stays Format_NA if the item reports no format, which leaves the cell's text
                    // empty.
                    InputFormat eInputFormat = InputFormat.Format_NA;
                    CurrentItem.GetInputFormat(iCreateChannelNo, ref eInputFormat);
                    //入力フォーマットがエディットの場合
                    if (eInputFormat == InputFormat.Format_Edit)
                    {
                        // Receives the stored value, which is then formatted for display.
                        string szInputValue = "";
                        // Receives the item's minimum increment for this channel and controls how
                        // the value string is formatted.
                        int iMinInc = 0;

                        //パブリック属性から入力文字列を取得する
                        CurrentItem.GetParameterData(iCreateChannelNo, ref szInputValue);
                        //最小入力値をiMinIncに取得する
                        CurrentItem.GetMinInc(iCreateChannelNo, ref iMinInc);
                        // Starts from the raw value; ChangeMinIncString may replace it.
                        szValue = szInputValue;

                        ChangeMinIncString(iMinInc, szInputValue, ref szValue);

                        // Hex items are stored as decimal text and copied as hex. Example: "255"
                        // becomes "FF".
                        if (IsItemDataHex(CurrentItem, iCreateChannelNo) && !string.IsNullOrEmpty(szValue))
                        {
                            try
                            {
                                // Convert.ToUInt64 parses decimal text and throws on non-numeric,
                                // negative or too-large input.
                                szValue = Convert.ToUInt64(szValue).ToString("X");
                            }
                            catch (System.Exception)
                            {
                                // On a parse failure the earlier szValue is kept unchanged.
                                ;
                            }
                        }
                    }
                    else if (InputFormat.Format_ComboBox == eInputFormat)
                    {                        
                        // Combo-box cells copy the text CreateComboBox builds for the current
                        // value.
                        szValue = CreateComboBox(CurrentItem, iCreateChannelNo);
                    }
                    else if (InputFormat.Format_Tool == eInputFormat)
                    // 入力フォーマットがプロファイルエディタの場合
                    {
                        // Filled with the item's range entries for this channel; the first entry
                        // names the tool kind.
                        List<ST_RANGE> stRange = new List<ST_RANGE>();
                        // レンジ情報取得
                        CurrentItem.GetRangeValue(iCreateChannelNo, ref stRange);

                        // Reads the first range entry's maximum value as text; the tool kind is
                        // the part after the dialog prefix.
                        string szParamButtonPushKind = stRange[0].uMaxRange.Getstring();
                        // DIALOG_を削除し、プロファイルエディタを特定
                        szParamButtonPushKind = szParamButtonPushKind.Substring(szParamButtonPushKind.IndexOf(szDefine_Profile_Dialog) +
                                                                                szDefine_Profile_Dialog.Length);

                        // Only this tool kind copies its stored value; every other tool cell
                        // copies empty text.
                        if ("UserRegistFrameEditor" == szParamButtonPushKind)
                        {  
                            string szCurrentString = "";

                            // 現在値取得
                            CurrentItem.GetParameterData(iCreateChannelNo, ref szCurrentString);

                            szValue = szCurrentString;
                        }
                    }

                    // Empty values are still written, so columns stay aligned.
                    szCopyingString += szValue;

                    // No tab follows the last column of a row.
                    if (j < cellRange.c2)
                    {
                        szCopyingString += "\t";
                    }
                }
                // Rows end with a carriage return only, without a line feed.
                szCopyingString += "\r";
            }

            try
            {
                // Any clipboard exception is swallowed, so a failed copy leaves the clipboard as
                // it was.
                ClipBoard.SetDataObject(szCopyingString);
            }
            catch { }
        }
        /// <summary>
        /// Menu or shortcut copy of the current selection, which also marks the copy as a normal
        /// copy.
        /// </summary>
        public override void Copy()
        {
            // Leaving a ByPosCopy state first refreshes the shortcut menu before the state
            // changes.
            if (CopyStatus.ByPosCopy == m_copyStatus)
            {
                UpdateAfterShortcutMenu();
            }
            // Set before copying so later menu state checks see a normal copy.
            m_copyStatus = CopyStatus.ByNormalCopy;
            // Copies the grid's current selection.
            Copy(ParameterGrid.Selection);
        }
        /// <summary>
        /// Editor type 1 allows cutting a single cell only; cutting is denied for pattern 1 with
        /// unit type 4. Otherwise the base class decides.
        /// </summary>
        public override bool CanCut()
        {
            //制御インテリで、部品組立画面の場合は、単一セルのみ使用可能
            if (m_stActiveGroup.dwEditorType == 1u)
            {
                // Any range wider or taller than one cell returns false.
                CellRange cellRange;
                cellRange = ParameterGrid.Selection;
                if (cellRange.r1 != cellRange.r2 || cellRange.c1 != cellRange.c2)
                {
                    return false;
                }
                // A single cell still needs the base class's approval.
                return base.CanCut();
            }

            //通信インテリで、ユニットスイッチ設定だった場合は、不可
            if (1 == m_iIntelliParamPattern && 4u == GetUnitType())
            {
                // Denied before the base class is consulted.
                return false;
            }

            // All other cases defer to the base class.
            return base.CanCut();
        }
        /// <summary>
        /// Same single-cell rule as CanCut for editor type 1, without the unit-type restriction.
        /// </summary>
        public override bool CanCopy()
        {
            //制御インテリで、部品組立画面の場合は、単一セルのみ使用可能
            if (m_stActiveGroup.dwEditorType == 1u)
            {
                // Reads the current selection to test its size.
                CellRange cellRange;
                cellRange = ParameterGrid.Selection;
                if (cellRange.r1 != cellRange.r2 || cellRange.c1 != cellRange.c2)
                {
                    // Multi-cell selections cannot be copied in editor type 1.
                    return false;
                }
                return base.CanCopy();
            }
            // All other editor types defer to the base class.
            return base.CanCopy();
        }
        /// <summary>
        /// Copies the selection, then clears or resets each cell. Changes are recorded for undo,
        /// and auto-refresh data and other views are updated afterwards.
        /// </summary>
        public override void Cut()
        {
            // Collects one entry per changed cell; it is registered only when non-empty.
            OperationData EditData = new OperationData();
            CellRange cellRange;
            // Captured before Copy so the loop walks the same range that was copied.
            cellRange = ParameterGrid.Selection;

            // Queued effect-item update info is cleared before the edits, so only updates queued
            // by this cut remain.
            m_ProjectDataAccessIF.DeleteUpdateEffectItemInfoListAll();


            //Undo用のアイテム編集情報リストの取得
            EditData.EditorControl = this;
            // Tags the undo record with this control and the active group.
            EditData.EditGroup = m_stActiveGroup.wGroupID;

            // Copying first puts the values on the clipboard before they are removed.
            Copy();

            for (int i = cellRange.r1; i <= cellRange.r2; ++i)
            {
                for (int j = cellRange.c1; j <= cellRange.c2; ++j)
                {
                    // Starts as the cell itself and moves to the merged block's top-left cell if a
                    // range contains it.
                    int iRowA = i;
                    int iColA = j;
                    // Same containment test as in Copy; unlike Copy, non-anchor cells of a block
                    // are not skipped here.
                    for (int k = 0; k < ParameterGrid.MergedRanges.Count; k++)
                    {
                        if (i < ParameterGrid.MergedRanges[k].TopRow)
                        {
                            continue;
                        }
                        if (i > ParameterGrid.MergedRanges[k].BottomRow)
                        {
                            continue;
                        }
                        if (j < ParameterGrid.MergedRanges[k].LeftCol)
                        {
                            continue;
                        }
                        if (j > ParameterGrid.MergedRanges[k].RightCol)
                        {
                            continue;
                        }
                        iRowA = ParameterGrid.MergedRanges[k].TopRow;
                        iColA = ParameterGrid.MergedRanges[k].LeftCol;
                        break;
                    }

                    // The item ID comes from the anchor cell.
                    uint dwCreateItemID = CreateItemIDForActiveCell(iColA, iRowA);

                    IntelliParameterItemData CurrentItem = new IntelliParameterItemData();

                    // The first cell with no item ends the cut. Cells already handled keep their
                    // changes, and the undo record is not registered.
                    if (false == m_ParameterData.GetIntelliParameterItemSelectItemID(ref CurrentItem, dwCreateItemID))
                    {
                        return;
                    }

                    // The channel decides which per-channel value is cleared.
                    int iCreateChannelNo = CreateChannelNoForActiveCell(iColA, iRowA);

                    //削除不可エリアは処理対象外
                    if (CurrentItem.IsRefGuidance(iCreateChannelNo) == true)
                    {
                        continue;
                    }

                    string szBeforeString = "";
                    string szAfterString = "";
                    // Stores the value before the cut for the undo comparison.
                    CurrentItem.GetParameterData(iCreateChannelNo, ref szBeforeString);

                    //読み取り専用のセルで、未登録または自動リフレッシュ編集対象のものは処理対象外
                    if
                    (
                        CurrentItem.IsReadOnly(iCreateChannelNo)
                    &&
                        m_stActiveGroup.dwEditorType != 1u
                    &&
                        m_stActiveGroup.dwEditorType != 2u
                    &&
                    (
                        (string.Empty == szBeforeString)
                    ||
                        (m_ParameterData.IsAutoRefreshEditControl(CurrentItem))
                    )
                    )
                    {
                        continue;
                    }

                    // Type 1 deletes at the anchor cell, type 2 at the raw selected cell (j, i),
                    // and other types restore the default.
                    if (m_stActiveGroup.dwEditorType == 1u)
                    {
                        DeleteDBData(iColA, iRowA);
                        DeleteGridData(iColA, iRowA, iCreateChannelNo);
                    }
                    else if (m_stActiveGroup.dwEditorType == 2u)
                    {
                        // Uses the raw loop coordinates rather than the merged anchor.
                        DeleteDBData(j, i);
                        DeleteGridData(j, i, iCreateChannelNo);
                    }
                    else
                    {
                        //デフォルト値のセット
                        SetDefaultValue(iColA, iRowA, iCreateChannelNo, false);
                    }

                    // When the item is edited through auto-refresh data, the default value is also
                    // sent to whichever auto-refresh modes are active.
                    if (IsEditingAutoRefreshData(CurrentItem))
                    {
                        // Receives the channel's default, which is passed on as text.
                        UVALUE szValueForClient = new UVALUE();
                        //自動参照UI>>>
                        if (true == IsUsingRdDeviceMode())
                        {
                            CurrentItem.GetDefaultValue(iCreateChannelNo, ref szValueForClient);
                            m_CommandHandlerForAutoRef.ExecUpdateDeviceBlock(CurrentItem,
                                                                       iRowA,
                                                                       iColA,
                                                                       iCreateChannelNo,
                                                                       szValueForClient.Getstring());
                            // 占有点数の表示を更新しておく
                            m_ExtendMenuForAutoRef.UpdateOccupiedPointsCtl(
                                        m_CommandHandlerForAutoRef.ExecGetOcupiedPoint(true));

                        }
                        // Unit-label mode checks read-only twice, so read-only channels update
                        // neither the block data nor the occupied points.
                        if (true == IsUsingUnitLabelMode())
                        {
                            CurrentItem.GetDefaultValue(iCreateChannelNo, ref szValueForClient);
                            if (false == CurrentItem.IsReadOnly(iCreateChannelNo))
                            {
                                m_CommandHandlerForAutoRef.ExecUpdateBlockDataAtUnitLabelModeEx(CurrentItem,
                                                                          iRowA,
                                                                          iColA,
                                                                          iCreateChannelNo,
                                                                          szValueForClient.Getstring());
                            }

                            if (false == CurrentItem.IsReadOnly(iCreateChannelNo))
                            {
                                m_ExtendMenuForAutoRef.UpdateOccupiedPointsCtl(
                                                        m_CommandHandlerForAutoRef.ExecGetOcupiedPoint(true));
                            }
                        }
                        //<<<自動参照UIここまで

                    }

                    // Refresh-group items update their control only when the channel is a combo
                    // box.
                    if (InteliModuleAutoRefreshUIData.IsItemForKindOfRefreshGroup(CurrentItem))
                    {
                        UVALUE szTempValueForClient = new UVALUE();
                        CurrentItem.GetDefaultValue(iCreateChannelNo, ref szTempValueForClient);

                        // Starts as Format_Edit, so no control update happens if the item reports
                        // no format.
                        InputFormat eInputFormat = InputFormat.Format_Edit;
                        CurrentItem.GetInputFormat(iCreateChannelNo, ref eInputFormat);
                        // The control gets the channel's default value as text.
                        if (eInputFormat == InputFormat.Format_ComboBox)
                        {
                            m_CommandHandlerForAutoRef.ExecUpdateCtlOnRefreshGroup(CurrentItem,
                                                                                    iRowA,
                                                                                    iColA,
                                                                                    iCreateChannelNo,
                                                                                    szTempValueForClient.Getstring());
                        }

                    }

                    //テンポラリデータアクセスクラスから、イベント情報を削除し、
                    //更新依頼情報を登録
                    List<IntelliParameterItemData> EffectList = CurrentItem.GetEffectItemList();
                    if (EffectList != null)
                    {
                        // A null or empty effect list queues nothing.
                        if (0 < EffectList.Count)
                        {
                            UpdateEffectItems(iCreateChannelNo, CurrentItem, EffectList);
                        }
                    }

                    // Reads the value after the clear or reset to compare with the stored value.
                    CurrentItem.GetParameterData(iCreateChannelNo, ref szAfterString);
                    // Unchanged cells add no undo entry, so cutting empty or default cells adds
                    // none.
                    if (szBeforeString != szAfterString)
                    {
                        //アイテム編集情報のセット
                        EdittingData SetEdittingData = GetEdittingData(iColA, iRowA, szBeforeString, szAfterString);
                        //Undo用アイテム編集情報リストへ追加
                        EditData.AddData(SetEdittingData);
                    }
                }
            }
            //他のアイテムデータのデフォルト値をセット
            RelatedItemSetDefaultValue(ref EditData, false);

            // All follow-up work except the final view update needs at least one recorded change.
            if (0 < EditData.Count)
            {
                //>>>自動参照UI
                if (true == IsOpenedAutoRefreshUI())
                {
                    // With the auto-refresh UI open, the used-device dictionary is rebuilt and the
                    // item data written.
                    m_CommandHandlerForAutoRef.ExecCreateUsedDeviceDic();

                    m_ProjectDataAccessIF.WriteItemDataForAutoRef();
                }
                //<<<自動参照UIここまで

                //加工データをレンジチェッカー用のバッファへコピーする
                m_ProjectDataAccessIF.ResetRangeData(m_ParameterData.GetIntelliParameterItemDataArray());

                // Refreshes the shortcut menu before the undo step is registered.
                UpdateAfterShortcutMenu();
                //Undo用編集情報リストへ登録
                m_UndoInfoCtrl.AddOperationData(EditData);

                //>>>自動参照UI
                if (true == IsOpenedAutoRefreshUI())
                {

                    // With the auto-refresh UI open, the selection moves to the last cell that
                    // changed.
                    ParameterGrid.Select(EditData[EditData.Count - 1].Row, EditData[EditData.Count - 1].Col);
                    //<<<自動参照UIここまで
                }
            }

            //>>>自動参照UI
            {
                //他画面更新メッセージ発行
                m_ProjectDataAccessIF.FireEvent_UpdateOtherParameterView(true);
            }
            //<<<自動参照UIここまで

            ParameterGrid.Focus();
        }
        /// <summary>
        /// Pastes into the current selection, then makes the stored data match the grid and writes
        /// the auto-refresh data. Other views are told to update.
        /// </summary>
        public override void Paste()
        {
            // Queued effect-item info is cleared first so only this paste's updates are queued.
            m_ProjectDataAccessIF.DeleteUpdateEffectItemInfoListAll();

            // The paste itself is done by the overload that takes the selection range.
            Paste(ParameterGrid.Selection);

            // For editor types 1 and 2, blank entries are removed after pasting.
            CorrectDBAfterEdit();

            //>>>自動参照UI
            //自動生成部品の調整
            if (m_bCellsExecUpdateDeviceBlockCalled == true)
            {
                // Cleared before the write, so it is already false when the exception is thrown.
                m_bCellsExecUpdateDeviceBlockCalled = false;
                if (false == m_ProjectDataAccessIF.WriteItemDataForAutoRef())
                {
                    throw new IntelliModuleSystemException(ErrorCode.Unknown);
                }
            }
            else
            {
                // Without the flag, the write's result is ignored.
                m_ProjectDataAccessIF.WriteItemDataForAutoRef();
            }
            {
                //他画面更新メッセージ発行
                m_ProjectDataAccessIF.FireEvent_UpdateOtherParameterView(true);
            }
            //<<<自動参照UIここまで

            ParameterGrid.Focus();
        }

        /// <summary>
        /// 貼り付け実行後、編集保持領域と画面内容の整合性を整える。
        /// </summary>
        private void CorrectDBAfterEdit()
        {
            // Only editor types 1 and 2 need this clean-up.
            if (m_stActiveGroup.dwEditorType == 1u ||
                m_stActiveGroup.dwEditorType == 2u)
            {
                // The item is taken from the user data of grid cell (1, 1).
                object ob = ParameterGrid.GetUserData(1, 1);
                // No item at that cell means nothing to clean.
                if (false == (ob is IntelliParameterItemData))
                {
                    return;
                }

                IntelliParameterItemData CurrentItem = ob as IntelliParameterItemData;
                // Removes blank data stored for that item's part label.
                m_ProjectDataAccessIF.DeleteBlankData(CurrentItem.GetPartLabel());
            }
        }

        /// <summary>
        /// Reports whether (iRow, iCol) lies inside a merged range without being its top-left cell.
        /// Example: for a block spanning rows 4 to 5 and columns 2 to 3, (4, 2) gives false, (4, 3)
        /// true, (5, 2) true and (6, 2) false.
        /// </summary>
        private bool PasteMergedRanges(int iRow, int iCol)
        {
            // Ranges are checked in MergedRanges order, and the first decision reached is
            // returned.
            for (int i = 0; i < ParameterGrid.MergedRanges.Count; i++)
            {
                // The top-left cell of a range returns false at once, before the containment test
                // for that range.
                if (iRow == ParameterGrid.MergedRanges[i].TopRow)
                {
                    if (iCol == ParameterGrid.MergedRanges[i].LeftCol)
                    {
                        return false;
                    }
                }
                // Ranges that lie above, below or left of the cell are passed over.
                if (iRow < ParameterGrid.MergedRanges[i].TopRow)
                {
                    continue;
                }
                if (iRow > ParameterGrid.MergedRanges[i].BottomRow)
                {
                    continue;
                }
                if (iCol < ParameterGrid.MergedRanges[i].LeftCol)
                {
                    continue;
                }
                // With the other three bounds already passed, this confirms the cell is inside the
                // range.
                if (iCol <= ParameterGrid.MergedRanges[i].RightCol)
                {
                    return true;
                }
            }
            // A cell in no merged range is not treated as covered.
            return false;
        }
    }
}
