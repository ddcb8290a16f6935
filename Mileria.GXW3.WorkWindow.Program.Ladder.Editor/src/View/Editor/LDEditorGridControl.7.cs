/*
 * Turns the grid selection into per-block delete parameters, converts grid coordinates into
 * block-relative model positions and sets up the context menu each time it opens. Menu-click
 * handlers build or fetch a CommandInfo and pass it to DoCommand. Both delete builders use
 * GetGridPos and the same find-or-add pattern, which stores each position once under its block ID
 * in a list of (block ID, positions) tuples. Every handler reports out-of-memory, system and
 * application exceptions through LDEditorErrorMessage. Application errors also pass the function
 * mode and the POU element found through the ladder body's parent ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Syncfusion.Windows.Forms.Grid;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using IPou = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// ラダーエディタ制御
    /// </summary>
    public partial class LDEditorGridControl : GridControl, IGridControlAccesor
    {
        #region 内部メソッド

        /// <summary>
        /// 行削除Param作成
        /// </summary>
        /// <param name="deleteRowList"></param>
        private void CreateDeleteRowParam(List<Tuple<Id, List<int>>> deleteRowList)
        {
            // The selection ranges are copied into a list so they can be sorted by their top edge.
            // Rows are then visited range by range in that order, top to bottom within each range.
            List<GridRangeInfo> selectGridRangeInfoList = new List<GridRangeInfo>();
            foreach (GridRangeInfo groupAreaInfo in Selections.Ranges)
            {
                selectGridRangeInfoList.Add(groupAreaInfo);
            }

            // Overlapping ranges may visit the same row twice. The Contains check below stops a
            // row from being stored twice for its block.
            foreach (GridRangeInfo item in selectGridRangeInfoList.OrderBy(item => item.Top))
            {
                for (int row = item.Top; row <= item.Bottom; row++)
                {
                    // Subtracting ROW_OFFSET turns the grid row into the view model's row index
                    // before the block lookup.
                    Id blockId = EditorGridModel.GetLadderViewModel(LDEditorGridControlID).GetLadderBlockID(row - LadderEditorDefine.ROW_OFFSET);

                    //段数の外だと、ナル
                    if (null != blockId)
                    {
                        // The current cell's column is used because only the row part of the
                        // result is stored. The row comes back relative to the block's first row,
                        // so a row deletion is recorded per block, not as an absolute grid row.
                        GridPos gridPos = GetGridPos(row, CurrentCell.ColIndex, blockId);

                        // dicIndex counts the tuples checked before a match. It reaches
                        // deleteRowList.Count only when no tuple has this block ID.
                        int dicIndex = 0;
                        foreach (var DeleteRowinfo in deleteRowList)
                        {
                            if (DeleteRowinfo.Item1.Equals(blockId))
                            {
                                // A row already listed for this block is skipped, so each block's
                                // list holds distinct relative rows.
                                if (DeleteRowinfo.Item2.Contains(gridPos.Row))
                                {
                                    break;
                                }
                                DeleteRowinfo.Item2.Add(gridPos.Row);
                                break;
                            }
                            dicIndex++;
                        }

                        // This also covers an empty list: Count 0 equals the starting dicIndex 0,
                        // so the first block always gets a new tuple.
                        if (deleteRowList.Count.Equals(dicIndex))
                        {
                            List<int> deleteRowIndex = new List<int>();
                            deleteRowIndex.Add(gridPos.Row);
                            // A new tuple starts with this row as its only entry. Later rows of
                            // the same block are appended to it by the loop above.
                            Tuple<Id, List<int>> deleteRowInfo = new Tuple<Id, List<int>>(blockId, deleteRowIndex);
                            deleteRowList.Add(deleteRowInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 段削除時、余分な行数取得
        /// </summary>
        /// <param name="startRow">削除データの開始行</param>
        /// <returns>行数</returns>
        internal virtual int GetBlockCount(int startRow)
        {
            // endRow is set inside the loop. The loop stops at the first outline cell marked END,
            // or at the first row whose outline cell holds something other than LDOutlineCellData.
            int endRow = 0;
            // lastRow comes from the model's row count and is used directly as the inclusive upper
            // bound for grid row indexes.
            int lastRow = EditorGridModel.GetRowCount(EditorGridModel.GetLadderViewModel(LDEditorGridControlID));

            // The scan walks the outline column downward from startRow. It looks for the row that
            // closes the block starting there.
            for (int idx = startRow; idx <= lastRow; idx++)
            {
                // A row whose outline cell holds no LDOutlineCellData is counted as a block of a
                // single row: endRow becomes startRow, so the result is 1.
                if (this[idx, LadderEditorDefine.COL_OUTLINE_CELL].CellValue is LDOutlineCellData)
                {
                    LDOutlineCellData data = this[idx, LadderEditorDefine.COL_OUTLINE_CELL].CellValue as LDOutlineCellData;
                    // Outline cells that are not the END marker are skipped. The first END cell
                    // found fixes endRow.
                    if (CellBlockData.END != data.CellBlock)
                    {
                        continue;
                    }

                    endRow = idx;
                    break;
                }
                else
                {
                    endRow = startRow;
                    break;
                }
            }

            // Both ends are included in the count. Example: startRow 5 with END at row 7 gives (7
            // - 5) + 1 = 3 rows.
            return (endRow - startRow) + 1;
        }

        /// <summary>
        /// 削除Param作成
        /// </summary>
        /// <param name="command">削除Param</param>
        private void CreateDeleteParam(Command.Param.DeleteCommandParam deleteParam)
        {
            // Whole-row selections are only noted in this loop. CreateDeleteRowParam walks all
            // selection ranges again by itself, so it is called once after the loop, not once per
            // range.
            bool deleteRowFlag = false;

            foreach (GridRangeInfo range in Selections.Ranges)
            {
                // 削除範囲（セル範囲）
                if (GridRangeInfoType.Cells == range.RangeType)
                {
                    // For cell ranges, the block ID is looked up once per row, and every column in
                    // that row is then mapped to a block-relative position.
                    for (int row = range.Top; row <= range.Bottom; row++)
                    {
                        Id blockId = EditorGridModel.GetLadderViewModel(LDEditorGridControlID).GetLadderBlockID(row - LadderEditorDefine.ROW_OFFSET);
                        for (int col = range.Left; col <= range.Right; col++)
                        {
                            GridPos gridPos = GetGridPos(row, col, blockId);

                            // This is the same find-or-add pattern used for rows, here keyed on
                            // GridPos. Contains relies on GridPos equality, so overlapping cell
                            // ranges add each position only once.
                            int dicIndex = 0;
                            foreach (var DeleteElement in deleteParam.DeleteElementInfo)
                            {
                                if (DeleteElement.Item1.Equals(blockId))
                                {
                                    if (DeleteElement.Item2.Contains(gridPos))
                                    {
                                        break;
                                    }
                                    DeleteElement.Item2.Add(gridPos);
                                    break;
                                }
                                dicIndex++;
                            }

                            // No tuple matched this block, or the list was empty, so a new entry
                            // is created for the block.
                            if (deleteParam.DeleteElementInfo.Count.Equals(dicIndex))
                            {
                                List<GridPos> deleteElemnetIndex = new List<GridPos>();
                                deleteElemnetIndex.Add(gridPos);
                                Tuple<Id, List<GridPos>> deleteElementInfo = new Tuple<Id, List<GridPos>>(blockId, deleteElemnetIndex);
                                deleteParam.DeleteElementInfo.Add(deleteElementInfo);
                            }
                        }
                    }
                }
                else if (GridRangeInfoType.Rows == range.RangeType)
                {
                    // Column and other range types set nothing here, so they add no entries to the
                    // delete parameters.
                    deleteRowFlag = true;
                }
            }

            if (deleteRowFlag)
            {
                // A selection that mixes cell ranges and whole-row ranges fills both
                // DeleteElementInfo and DeleteRowInfo.
                CreateDeleteRowParam(deleteParam.DeleteRowInfo);
            }
        }

        /// <summary>
        /// セット座標からグリッド座標に変換する
        /// </summary>
        /// <param name="row">キャレットの行座標</param>
        /// <param name="col">キャレットの列座標</param>
        /// <param name="blockId">実体を指しているブロックID</param>
        /// <returns>グリッドモデルのセット座標</returns>
        internal GridPos GetGridPos(int row, int col, Id blockId)
        {
            // GridPos takes the column first and then the row. The header offsets are removed so
            // that index 0 is the first ladder column and row of the view model.
            GridPos gridPos = new GridPos(col - LadderEditorDefine.COL_OFFSET, row - LadderEditorDefine.ROW_OFFSET);
            GridModelCommon.BlockGridRowInfo blockInfo = EditorGridModel.GetLadderViewModel(LDEditorGridControlID).GetLadderBlockRow(blockId);
            // The row is offset by minus the block's top row, which makes it relative to the
            // block. Example: model row 12 in a block whose Top is 10 becomes row 2, and the
            // column is left as it was.
            return gridPos.Diff(0, -blockInfo.Top);
        }

        /// <summary>
        /// クリックイベントのコマンドパラメータを作成する
        /// </summary>
        /// <param name="e">セルクリックイベント</param>
        /// <returns>コマンド情報</returns>
        private CommandInfo CreateCellClickCommandInfo(GridCellClickEventArgs e)
        {
            // The result stays null for anything but a right click, so callers must accept a null
            // CommandInfo.
            CommandInfo cmdInfo = null;

            // By default the click is cancelled, so the grid does not do its own click handling on
            // body cells. Header clicks are let through just below.
            e.Cancel = true;

            // 行/列ヘッダーの時は、編集可として続行
            if (Header_Col_Row == e.ColIndex || Header_Col_Row == e.RowIndex)
            {
                e.Cancel = false;
            }

            // 右クリックの場合は、コンテキストメニューを表示
            if (MouseButtons.Right == e.MouseEventArgs.Button)
            {
                // A right click on any cell, headers included, produces a context-menu command and
                // lets the grid handle the click.
                cmdInfo = new CommandInfo(COMMAND_TYPE.CONTEXT_MENU_COMMAND, new ContextMenuCommandParam(this, e));
                e.Cancel = false;
            }
            return cmdInfo;
        }

        /// <summary>
        /// 行全体が選択されているかどうか判定する。
        /// </summary>
        /// <returns></returns>
        public bool IsSelectedRows()
        {
            // This reads the selections of the grid that owns the current cell. A single whole-row
            // range makes the result true, even if cell ranges are also selected.
            foreach (GridRangeInfo groupAreaInfo in CurrentCell.Grid.Selections.Ranges)
            {
                if (GridRangeInfoType.Rows == groupAreaInfo.RangeType)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 列全体が選択されているかどうか判定する。
        /// </summary>
        /// <returns></returns>
        public bool IsSelectedCols()
        {
            // Works like IsSelectedRows but tests for whole-column ranges.
            foreach (GridRangeInfo groupAreaInfo in CurrentCell.Grid.Selections.Ranges)
            {
                if (GridRangeInfoType.Cols == groupAreaInfo.RangeType)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// コンテキストメニューが表示する直前のイベントです。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントの引数</param>
        private void OnContextMenuStripOpened(object sender, EventArgs e)
        {
            // Item states persist between openings, so every state this menu depends on is set
            // again each time. All the work is inside one catch-all: any exception stops the
            // remaining updates, and the items keep whatever state they had already reached.
            try
            {
                // One provider instance serves both lookups in this method: the hardware info here
                // and the offline monitor controller later on.
                var serviceProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
                IHWInfoProvider hwInfoProvider;
                // The boolean result of ProvideService is not checked here, unlike the later
                // lookup of IOffMonController.
                serviceProvider.ProvideService(out hwInfoProvider);

                // NOP一時実行の制限有無を取得する
                int retStatus = hwInfoProvider.GetSupportInfo(1ul, 17500ul);
                // retStatus is only compared against 1 further down, where 1 disables the NOP
                // temporary-execution items. The program jump item is always hidden.
                m_programJumpMenuItem.Visible = false;


                m_nameFormatJointCellMenuItem.Visible = false;

                //グループ設定は表示しない。
                m_setGroupMenuItem.Visible = false;
                //グループ設定解除を表示しない。
                m_cancelGroupMenuItem.Visible = false;

                // 回路タイプ、ファンクションボディではオンライン、デバッグ機能を使用できない。
                if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.FUNCTION.Equals(this.GetEditMode()) ||
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.CIRCUIT_TYPE.Equals(this.GetEditMode()))
                { 
                    // In function-body and circuit-type modes, the separator and the online and
                    // debug monitor items are hidden. This method never makes them visible again.
                    this.m_toolStripSeparator6.Visible = false;
                    this.m_MonOnlineMenuItem.Visible = false;
                    this.m_MonDebugMenuItem.Visible = false;
                }

                //貼り付け(P)
                m_pasteMenuItem.Enabled = IsPastable();

                //コピー(C)
                m_copyMenuItem.Enabled = IsCopyable();

                //切り取り(T)
                m_cutMenuItem.Enabled = IsCutable();

                //連続貼り付け(S)
                m_contpasteMenuItem.Enabled = IsPastable();

                //挿入貼り付け
                m_insertpasteMenuItem.Enabled = IsInsertPastable();

                // 【編集】-【元に戻す】
                m_undoMenuItem.Enabled = IsUndoable();
                // 【編集】-【やり直し】
                m_redoMenuItem.Enabled = IsRedoable();

                //
                // FBインスタンス変更
                //
                bool isCurrentCellTypeByFB = IsCurrentCellTypeByFB();
                // The FB instance change item follows whether the current cell is a function
                // block.
                m_editFBInstanceMenuItem.Enabled = isCurrentCellTypeByFB;

                //
                // ファンクションブロックプロパティ管理
                //
                bool isEditJP = CanShowFbPropertyManagement();

                // ファンクションブロックプロパティ管理(オンライン)メニューを隠すかどうか
                m_FBPropertyManagementOnlineMenuItem.Enabled = isEditJP;
                //オフライン中の場合
                if (IsOfflineMonitoring())
                {
                    // Offline monitoring overrides the property-management check for the online
                    // item only. The offline item below always follows isEditJP.
                    m_FBPropertyManagementOnlineMenuItem.Enabled = false;
                }


                // ファンクションブロックプロパティ管理(編集メニューを隠すかどうか)
                m_FBPropertyManagementOfflineMenuItem.Enabled = isEditJP;

                //[名称統一表示]
                if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DEV_LBL_DISP_TYPE.ONE_CELL.Equals(EditorGridModel.LdBodyOption.LabelDisplay))
                {
                    // The label display option decides which of the three format items gets the
                    // check mark. Any value other than ONE_CELL or MERGED_CELL checks the
                    // line-break item.
                    m_nameFormatOneCellMenuItem.Checked = true;
                }
                else if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DEV_LBL_DISP_TYPE.MERGED_CELL.Equals(EditorGridModel.LdBodyOption.LabelDisplay))
                {
                    m_nameFormatJointCellMenuItem.Checked = true;
                }
                else
                {
                    m_nameFormatCRLFMenuItem.Checked = true;
                }

                // [編集]-[FB定義]
                isCurrentCellTypeByFB = IsCurrentCellTypeByPou();
                // [表示]-[選択ラベル表示(見出し行)]
                m_selectedLabelEditorHeaderDisplayMenuItem.Enabled = isCurrentCellTypeByFB;
                // [表示]-[選択ラベル表示(分割行)]
                m_selectedLabelEditorSplitDisplayMenuItem.Enabled = isCurrentCellTypeByFB;
                //  [表示]-[POU用ラベル表示(見出し行)]
                m_programEditorHeaderDisplayMenuItem.Enabled = isCurrentCellTypeByFB;
                //  [表示]-[POU用ラベル表示(分割行)]
                m_programEditorSplitDisplayMenuItem.Enabled = isCurrentCellTypeByFB;
                // [編集]-[FB定義]
                m_editFBDefineMenuItem.Enabled = isCurrentCellTypeByFB;
                // [編集]-[FB定義更新]
                m_editFBUpdateMenuItem.Enabled = IsUndefineFbFun();

                // [編集]→[デバイスコメント編集]
                bool canShowDeviceComment = CanShowDeviceComment();
                // [表示]-[選択デバイスコメント表示(見出し行)]
                m_deviceCommentEditorHeaderDisplayMenuItem.Enabled = canShowDeviceComment;

                // [表示]-[選択デバイスコメント表示(分割行)]
                m_deviceCommentEditorSplitDisplayMenuItem.Enabled = canShowDeviceComment;

                // [編集]→[SFCズームバック]
                m_sfcZoomBackMenuItem.Enabled = CanZoomBack();


                // ステートメント形式セクション変更
                m_changeStatementSection.Enabled = IsStatementCell();


                // 行/列選択時の編集メニューの有効・無効を制御する。
                bool isSelectedRows = IsSelectedRows();
                // Column insert and delete are disabled whenever any whole-row or whole-column
                // range is selected.
                bool isSelectedCols = IsSelectedCols();
                m_insertcolMenuItem.Enabled = !(isSelectedCols || isSelectedRows);
                m_deletecolMenuItem.Enabled = !(isSelectedCols || isSelectedRows);

                //[行挿入]、[行削除]
                m_insertrowMenuItem.Enabled = !isSelectedCols;
                // Row insert and delete stay available with whole-row selections. Only
                // whole-column selections disable them.
                m_deleterowMenuItem.Enabled = !isSelectedCols;


                // isCurrentCellTypeByFB now holds the result of IsCurrentCellTypeByPou, assigned a
                // few lines above. So FB pin add and delete follow the POU check, not the FB
                // check.
                m_editFBPinAddMenuItem.Enabled = isCurrentCellTypeByFB;
                m_editFBPinDeleteMenuItem.Enabled = isCurrentCellTypeByFB;


                // 【表示】-【コメント表示】チェックマーク表示
                bool isShowComment = IsShowComment();
                bool isStatementVisible = IsStatementVisible();
                bool isNoteVisible = IsNoteVisible();
                m_changeShowDeviceCommentMenuItem.Checked = isShowComment;
                m_ChangeShowStatementMenuItem.Checked = isStatementVisible;
                m_ChangeShowNoteMenuItem.Checked = isNoteVisible;
                // The show-all check mark appears only when device comments, statements and notes
                // are all visible.
                m_ChangeShowAllCommentMenuItem.Checked = isShowComment && isStatementVisible && isNoteVisible;

                //フォントサイズ自動適用
                m_fontSizeToAutoMenuItem.Checked = IsAutoVisible();

                // アウトライン式ON/OFF
                m_outlineOpenCloseMenuItem.Enabled = EditorGridModel.IsShowOutline;
                // Both outline open and close items depend only on whether the outline is shown.
                m_allOutlineOpenCloseMenuItem.Enabled = EditorGridModel.IsShowOutline;

                //ステートメントコメント置換、ノートコメント置換
                m_changeStrageTypeMenuItem.Enabled = IsChangeStatementNoteType();


                // インラインスクリプトボックス挿入（行・列）
                if (IsSFC())
                {
                    // In SFC the inline script box item is always disabled, whatever the
                    // selection.
                    m_inlineSTBoxMenuItem.Enabled = false;
                }
                else
                {
                    // Outside SFC, the item is disabled on IST view rows, on IST title rows and
                    // for whole-column selections.
                    m_inlineSTBoxMenuItem.Enabled = !((IsISTViewRow() || IsISTTitleRow()) || isSelectedCols);
                }

                //接点反転
                m_changeABtoolMenuItem.Enabled = IsChangeInvertCell();

                m_changePNFMenuItem.Enabled = !(isSelectedCols || isSelectedRows);

                m_deleteCommentMenuItem1.Enabled = !(isSelectedCols || isSelectedRows);

                // Watch registration, in all four variants, and device replacement are blocked
                // only by whole-column selections.
                m_registerWatchMenuItem1.Enabled = !isSelectedCols;
                m_registerWatchMenuItem2.Enabled = !isSelectedCols;
                m_registerWatchMenuItem3.Enabled = !isSelectedCols;
                m_registerWatchMenuItem4.Enabled = !isSelectedCols;

                m_allDevReplaceMenuItem.Enabled = !isSelectedCols;

                // NOP一時実行の無効・有効制御を行う。
                if (1 == retStatus) //NOP一時実行を制限する場合
                {
                    // When retStatus is 1, all four NOP items are disabled, the state item
                    // included. The other two branches leave the state item as it was.
                    m_nopTmpExecMenuItem.Enabled = false;
                    m_nopTmpResetMenuItem.Enabled = false;
                    m_nopTmpApplyMenuItem.Enabled = false;
                    m_nopTmpStateMenuItem.Enabled = false;
                }
                else if (EditorGridModel.PlatformAdapter.IsSafetyPou()
                       || EditorGridModel.PlatformAdapter.IsSFCActionMode()
                       || EditorGridModel.PlatformAdapter.IsSFCTransitionMode())
                {
                    // Safety POUs and SFC action or transition modes disable execute, reset and
                    // apply, but not the state item.
                    m_nopTmpExecMenuItem.Enabled = false;
                    m_nopTmpResetMenuItem.Enabled = false;
                    m_nopTmpApplyMenuItem.Enabled = false;
                }
                else
                {
                    // Otherwise the three NOP items need a whole-row selection.
                    m_nopTmpExecMenuItem.Enabled = isSelectedRows; //解除は常にあって問題ないはずだが安全側に倒しました
                    m_nopTmpResetMenuItem.Enabled = isSelectedRows;
                    m_nopTmpApplyMenuItem.Enabled = isSelectedRows;
                }


                //強制ON/OFF
                m_DebugForcedIOMenuItem.Enabled = true;

                // メニュー項目を無効化するか否かを判定する
                if (!(EditorGridModel.PlatformAdapter.IsForcedOnOffEnabledProject())
                    || IsOfflineMonitoring())
                {
                    // Forced ON/OFF is first enabled and then disabled when the project does not
                    // support it or offline monitoring is active.
                    m_DebugForcedIOMenuItem.Enabled = false;
                }

                // 条件付きデバイスのテスト機能をONにするか、OFFにするか判定
                m_DebugCondDeviceTestRegisterMenuItem.Enabled = true;
                // The conditional device test items follow the same pattern: enable them, then
                // disable all three together under the same kind of condition.
                m_DebugCondDeviceTestConfirmMenuItem.Enabled = true;
                m_DebugCondDeviceTestReleaseAllMenuItem.Enabled = true;

                // メニュー項目を無効化するか否かを判定する
                if (!(EditorGridModel.PlatformAdapter.IsCondDeviceTestEnabledProject())
                    || IsOfflineMonitoring())
                {
                    m_DebugCondDeviceTestRegisterMenuItem.Enabled = false;
                    m_DebugCondDeviceTestConfirmMenuItem.Enabled = false;
                    m_DebugCondDeviceTestReleaseAllMenuItem.Enabled = false;
                }

                // 値変更
                m_MonModifyValMenuItem.Enabled = true;

                // オフライン中の場合

                if (IsOfflineMonitoring())
                {
                    // Value change is allowed unless offline monitoring is active.
                    m_MonModifyValMenuItem.Enabled = false;
                }

                //ラダー変換
                //FB/FN変換
                //ST/FB/SFC変換
                //ISTモニタ変換
                m_LDConvertMenuItem.Enabled = true;
                m_ConvertMenuItem.Enabled = true;
                m_ISTConvertMenuItem.Enabled = true;
                m_IstMonConvertMenuItem.Enabled = true;
                // The four convert items are disabled only when offline monitoring is active and
                // the writing-by-converting option is on. Either one alone leaves them enabled.
                if (IsOfflineMonitoring() && EditorGridModel.PlatformAdapter.CommonOptionAccessor.WritingByConverting)
                {

                    m_LDConvertMenuItem.Enabled = false;
                    m_ConvertMenuItem.Enabled = false;
                    m_ISTConvertMenuItem.Enabled = false;
                    m_IstMonConvertMenuItem.Enabled = false;
                }



                // [編集]→[ヘルプ表示]
                m_CommandHelpMenuItem.Enabled = true;
                // The help item starts enabled. It can only be disabled when the current cell
                // holds a function block or function view cell.
                object cellValue = this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue;

                if (cellValue is FunctionBlockViewCell || cellValue is FunctionViewCell)
                {
                    string helpCmndStr = string.Empty;
                    bool cmndDevFlag = false;
                    string helpName = string.Empty;
                    ViewCell fbOrFunCell = cellValue as ViewCell;
                    // The help command string, device flag and help name come from the cell
                    // through out parameters. Only when the flag is set is the element searched
                    // and CheckCanDispHelp consulted.
                    GetHelpCommandAndDevice(fbOrFunCell, out helpCmndStr, out cmndDevFlag, out helpName);
                    if (cmndDevFlag)
                    {
                        IElement ele = SearchFbFunElement(helpCmndStr);
                        //ヘルプファイルがあるか否か
                        if (!CheckCanDispHelp(ele))
                        {
                            m_CommandHelpMenuItem.Enabled = false;
                        }
                    }
                }

                //リアルタイムモニタ機能
                //ローカルシミュレーション中
                bool isSimulation = this.IsSimulation();
                bool isSystemSimulation = this.IsSystemSimulation();
                bool isOfflineMonitoring = this.IsOfflineMonitoring();
                // Real-time monitoring needs no local simulation, no system simulation and no
                // offline monitoring.
                m_RealTimeMonitorMenuItem.Enabled = !isSimulation && !isSystemSimulation && !isOfflineMonitoring;

                //ISTモニ行表示設定
                if (EditorGridModel.PlatformAdapter.LadderOptionAccessor.ISTAutoResize)
                {
                    // With IST auto-resize on, both row-size items are disabled. Otherwise the IST
                    // item is always enabled and the other one is blocked by whole-column
                    // selections.
                    m_ISTIstDispRowSizeMenuItem.Enabled = false;
                    m_IstDispRowSizeMenuItem.Enabled = false;
                }
                else
                {
                    m_ISTIstDispRowSizeMenuItem.Enabled = true;
                    m_IstDispRowSizeMenuItem.Enabled = !isSelectedCols;
                }

                //ウェーブモニタメニュー有効化制御
                bool waveMonitorEnable = false;
                // If the provider cannot supply the controller, the wave monitor and find items
                // stay disabled.
                IOffMonController offMon = null;
                if (serviceProvider.ProvideService(out offMon))
                {
                    waveMonitorEnable = offMon.IsLoggingMode();
                }
                m_WaveMonitorMenuItem.Enabled = waveMonitorEnable;
                m_OffMonFindMenuItem.Enabled = waveMonitorEnable;

                //列幅設定は選択範囲で全列のカレントがアクションステートメントでもOK
                m_ColumnWidthSetting.Enabled = !isSelectedRows;
            }
            //General 例外をキャッチ
            catch
            {
                // Debug.Assert only reports in builds where DEBUG is defined. In other builds the
                // exception is swallowed and the menu opens with partly updated states.
                Debug.Assert(false, "Exception");
            }
        }


        /// <summary>
        /// 一行メニューが選択されました。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントの引数</param>
        private void OnNameFormatOneCellMenuItemClicked(object sender, EventArgs e)
        {
            try
            {
                // The command info is fetched from the shared CommandInfoProvider instance by
                // command type, and DoCommand runs it.
                CommandInfo info = CommandInfoProvider.GetInstance().GetCommandInfo(COMMAND_TYPE.VIEW_LABEL_ONELINE_COMMAND);

                DoCommand(info);
            }
            catch (System.OutOfMemoryException outofmemoryException)
            {
                // Out-of-memory is caught on its own, before the editor's own exception types, and
                // reported without POU context.
                LDEditorErrorMessage.ShowErrorMessage(outofmemoryException);
            }
            catch (LDSystemException lsys)
            {
                // システムエラーの場合
                LDEditorErrorMessage.ShowErrorMessage(lsys);
            }
            catch (LDApplicationException lapp)
            {
                // For application errors, the POU ID is taken from the parent of the current
                // ladder body element. The POU element and the function mode are then shown with
                // the message.
                int funcMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong pouId = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id;
                IPou pouElm = EditorGridModel.PlatformAdapter.GetPouElement(pouId);
                LDEditorErrorMessage.ShowErrorMessage(lapp, pouElm, funcMode);
            }
        }

        /// <summary>
        /// 改行メニューが選択されました。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントの引数</param>
        private void OnNameFormatCRLFMenuItemClicked(object sender, System.EventArgs e)
        {
            try
            {
                // Same flow as the one-line handler, with the line-break label display command.
                CommandInfo info = CommandInfoProvider.GetInstance().GetCommandInfo(COMMAND_TYPE.VIEW_LABEL_LINEBREAK_COMMAND);

                DoCommand(info);
            }
            catch (System.OutOfMemoryException outofmemoryException)
            {
                LDEditorErrorMessage.ShowErrorMessage(outofmemoryException);
            }
            catch (LDSystemException lsys)
            {
                // システムエラーの場合
                LDEditorErrorMessage.ShowErrorMessage(lsys);
            }
            catch (LDApplicationException lapp)
            {
                int funcMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong pouId = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id;
                IPou pouElm = EditorGridModel.PlatformAdapter.GetPouElement(pouId);
                LDEditorErrorMessage.ShowErrorMessage(lapp, pouElm, funcMode);
            }
        }

        /// <summary>
        /// 行挿入メニューが選択されました。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントの引数</param>
        private void OninsertrowMenuItemClicked(object sender, EventArgs e)
        {
            try
            {
                // Row insertion passes no selection data here. The command is fetched by type
                // alone.
                CommandInfo info = CommandInfoProvider.GetInstance().GetCommandInfo(COMMAND_TYPE.INSERT_ROW_COMMAND);

                DoCommand(info);
            }
            catch (System.OutOfMemoryException outofmemoryException)
            {
                LDEditorErrorMessage.ShowErrorMessage(outofmemoryException);
            }
            catch (LDSystemException lsys)
            {
                // システムエラーの場合
                LDEditorErrorMessage.ShowErrorMessage(lsys);
            }
            catch (LDApplicationException lapp)
            {
                int funcMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong pouId = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id;
                IPou pouElm = EditorGridModel.PlatformAdapter.GetPouElement(pouId);
                LDEditorErrorMessage.ShowErrorMessage(lapp, pouElm, funcMode);
            }
        }

        /// <summary>
        /// 行削除メニューが選択されました。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントの引数</param>
        private void OndeleterowMenuItemClicked(object sender, EventArgs e)
        {
            // Row deletion is also fetched by type only, so no selection data is passed here.
            try
            {
                // [行削除]コマンド情報を取得
                CommandInfo info = CommandInfoProvider.GetInstance().GetCommandInfo(COMMAND_TYPE.DELETE_ROW_COMMAND);

                // [行削除]コマンドを実行
                DoCommand(info);
            }
            catch (System.OutOfMemoryException outofmemoryException)
            {
                LDEditorErrorMessage.ShowErrorMessage(outofmemoryException);
            }
            catch (LDSystemException lsys)
            {
                // システムエラーの場合
                LDEditorErrorMessage.ShowErrorMessage(lsys);
            }
            catch (LDApplicationException lapp)
            {
                int funcMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong pouId = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id;
                IPou pouElm = EditorGridModel.PlatformAdapter.GetPouElement(pouId);
                LDEditorErrorMessage.ShowErrorMessage(lapp, pouElm, funcMode);
            }
        }

        /// <summary>
        /// 列挿入メニューが選択されました。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントの引数</param>
        private void OninsertcolMenuItemClicked(object sender, EventArgs e)
        {
            try
            {
                // Both values are filled through out parameters by GetSelectedGridModelLastRange.
                // Only the element list is passed to the command.
                List<Tuple<Id, List<GridPos>>> deleteElementInfo;
                Rectangle? selectArea;

                // The last selected range decides which block-relative positions the insert
                // command receives.
                GetSelectedGridModelLastRange(out deleteElementInfo, out selectArea);

                // [列挿入]コマンド情報を作成
                CommandInfo info =
                    new CommandInfo(COMMAND_TYPE.INSERT_COL_COMMAND, new InsertColParam(deleteElementInfo));

                // [列挿入]コマンドを実行
                DoCommand(info);
            }
            catch (System.OutOfMemoryException outofmemoryException)
            {
                LDEditorErrorMessage.ShowErrorMessage(outofmemoryException);
            }
            catch (LDSystemException lsys)
            {
                // システムエラーの場合
                LDEditorErrorMessage.ShowErrorMessage(lsys);
            }
            catch (LDApplicationException lapp)
            {
                int funcMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong pouId = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id;
                IPou pouElm = EditorGridModel.PlatformAdapter.GetPouElement(pouId);
                LDEditorErrorMessage.ShowErrorMessage(lapp, pouElm, funcMode);
            }
        }

        /// <summary>
        /// 列削除メニューが選択されました。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントの引数</param>
        private void OndeletecolMenuItemClicked(object sender, EventArgs e)
        {
            try
            {
                // Column deletion builds the same InsertColParam from the same selection data.
                // Only the command type differs from the insert handler.
                List<Tuple<Id, List<GridPos>>> deleteElementInfo;
                Rectangle? selectArea;

                GetSelectedGridModelLastRange(out deleteElementInfo, out selectArea);

                // [列削除]コマンド情報を作成
                CommandInfo info =
                    new CommandInfo(COMMAND_TYPE.DELETE_COL_COMMAND, new InsertColParam(deleteElementInfo));

                // [列削除]コマンドを実行
                DoCommand(info);
            }
            catch (System.OutOfMemoryException outofmemoryException)
            {
                LDEditorErrorMessage.ShowErrorMessage(outofmemoryException);
            }
            catch (LDSystemException lsys)
            {
                // システムエラーの場合
                LDEditorErrorMessage.ShowErrorMessage(lsys);
            }
            catch (LDApplicationException lapp)
            {
                int funcMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong pouId = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id;
                IPou pouElm = EditorGridModel.PlatformAdapter.GetPouElement(pouId);
                LDEditorErrorMessage.ShowErrorMessage(lapp, pouElm, funcMode);
            }
        }
        #endregion
    }
}
