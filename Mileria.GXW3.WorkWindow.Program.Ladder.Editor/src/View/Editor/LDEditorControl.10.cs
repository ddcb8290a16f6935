/*
 * Moves the ladder editor's cursor to a requested jump target, and answers the editor's queries on
 * edit mode, status bar, zoom, monitoring and selection. Jump reads the platform's jump
 * information for this ladder body and makes sure the needed ladder blocks are loaded in the
 * active pane's view model. It then turns the model position into a view position and moves the
 * cursor. After that it either opens the inline ST editor in every grid pane, or records search
 * and error-highlight state and lines up the other split panes. Zoom signals arrive through
 * ZoomCallBack, which ConnectZoomInfo registers under m_ZoomSlotId and DisconnectZoomInfo removes.
 * Several queries answer only when the splitter's active pane is an LDEditorGridControl, and
 * return false otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;

using Mileria.GXW3.Exception;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    public partial class LDEditorControl : UserControl, Microsoft.VisualC.MFC.ICommandTarget
    {
        #region *Jump
        /// <summary>
        /// Moves the active grid pane to the position held in the platform's jump information for
        /// this ladder body. Any exception is caught and only clears the error background position,
        /// and the outer finally always resets m_SearchInfo.InJump. So a failed jump leaves no
        /// stale highlight and no raised jump flag. No move is made when the active pane is not a
        /// grid or when the jump information yields no cell position.
        /// </summary>
        public void Jump()
        {
            try
            {
                // ジャンプ可能な表示画面でなければジャンプしない
                if (!(m_splitterControl.ActivePane is LDEditorGridControl))
                {
                    return;
                }

                // The type test above guarantees this cast gives a grid control, not null.
                LDEditorGridControl activePane = m_splitterControl.ActivePane as LDEditorGridControl;

                // jumpInfo is a string-keyed dictionary that later steps read through
                // JumpInfoTransrator and may rewrite in place. PrepareJumpProcess sees it before
                // any position is taken from it.
                Dictionary<string, string> jumpInfo = m_editorGridmodel.PlatformAdapter.GetJumpInfo(m_editorGridmodel.LdBodyId);
                // ジャンプするための事前設定を行う
                PrepareJumpProcess(jumpInfo);

                if (JumpInfoTransrator.CheckPositionTypeValue(jumpInfo, JumpInfoTransrator.PositionType.AbsolutePos))
                {
                    // 絶対位置指定のジャンプの場合は全梯子ブロックをロードしてからジャンプ情報を変換する
                    LadderViewModel viewModel = m_editorGridmodel.GetLadderViewModel(activePane.LDEditorGridControlID);
                    // Selects block ids downward from index 0, using the body's total block count
                    // as the count, so every ladder block of the body is included.
                    Id[] blockIds = viewModel.LadderModel.SelectLadderBlocks(0, m_editorGridmodel.PlatformAdapter.GetLdBodyElement(m_editorGridmodel.LdBodyId).GetBlockCount(""), Direction.DOWN, true, null);
                    try
                    {
                        // The event transaction is ended in finally, so it is closed even if
                        // building the load cache throws; Begin and End must stay paired.
                        viewModel.LadderModel.BeginEventTransaction();
                        viewModel.CreateLoadLadderBlockCashe(blockIds.ToList());
                    }
                    finally
                    {
                        viewModel.LadderModel.EndEventTransaction();
                    }
                    // Passed by ref, so jumpInfo is replaced by the converted form that ToGridPos
                    // reads next.
                    ConvertJumpInfoForAbsolutePos(ref jumpInfo);
                }

                Id ladderBlockId;
                GridPos cellPos;
                bool isEndPos = false;
                // A null block id from ToGridPos means the target is the end section. A null cell
                // position means there is nowhere to move the cursor.
                JumpInfoTransrator.ToGridPos(jumpInfo, out ladderBlockId, out cellPos);
                if (null == ladderBlockId)
                {
                    // 終端セクションへのジャンプ
                    ladderBlockId = m_editorGridmodel.GetLadderViewModel(activePane.LDEditorGridControlID).LadderModel.GetEndBlockId();
                    // isEndPos later overrides the computed view position, but only in the branch
                    // that does not use a view position.
                    isEndPos = true;
                }

                // セルカーソル位置が指定されていない場合は何もしない
                if (null == cellPos)
                {
                    // Returning here still runs the outer finally, so InJump is reset even though
                    // no jump happened.
                    return;
                }

                // 指定梯子の指定位置付近の情報だけロードされている梯子ブロックの場合、ジャンプ先の行を含んだ
                // 情報がロードされるようにロードを行う
                {
                    // ジャンプ先を含む行をロードする
                    BlockGridRowInfo info = m_editorGridmodel.GetLadderViewModel(activePane.LDEditorGridControlID).GetLadderBlockRow(ladderBlockId);
                    // Loads downward from info.Top with a count of Bottom - Top + 2. For example,
                    // Top 10 and Bottom 14 gives a count of 6, so the target rows are present
                    // before positions are converted.
                    m_editorGridmodel.GetLadderViewModel(activePane.LDEditorGridControlID).LoadLadderBlock(info.Top, info.Bottom - info.Top + 2, Direction.DOWN, false, false);
                }

                // Both the block id and the cell position may be replaced by ref here, and every
                // later lookup uses the adjusted pair.
                m_editorGridmodel.GetLadderViewModel(activePane.LDEditorGridControlID).LadderModel.AdjustJumpBlockForNop(ref ladderBlockId, ref cellPos);

                GridPos jumpPos = null;
                // In a view-position jump, cellPos is used unchanged. The view model dictionary is
                // not built, and none of the column, note, statement, IST or end-section
                // corrections below are applied.
                if (JumpInfoTransrator.CheckViewPosJumpInfo(jumpInfo))
                {
                    // 表示位置そのままで移動する
                    jumpPos = cellPos;

                    // ビュー位置への移動のため、スコープは一応クリア
                    m_editorGridmodel.PlatformAdapter.RemovePosScope(m_editorGridmodel.LdBodyId);
                }
                else
                {
                    // ビューモデルを作成する
                    m_editorGridmodel.GetLadderViewModel(activePane.LDEditorGridControlID).CreateViewModelDictionary(ladderBlockId);

                    // Only the column is unknown here, so the row is kept and the column becomes
                    // the pointer statement column minus COL_OFFSET. When both are -1, the else
                    // branch converts the position instead.
                    if (-1 == cellPos.Col && -1 != cellPos.Row)
                    {
                        // ジャンプ先カラムが未指定の場合はポインタ行のステートメントセルへ補正する
                        jumpPos = new GridPos(COL_POINTER_STATEMENT_CELL - Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common.LadderEditorDefine.COL_OFFSET, cellPos.Row);
                    }
                    else
                    {
                        LadderBlockGrid logicBlock = m_editorGridmodel.GetLadderViewModel(activePane.LDEditorGridControlID).LadderModel.GetLadderBlock(ladderBlockId);
                        // A circuit block that is translated and has entries in DiffForSrcDst is
                        // converted with ConvertNormalModelPosToViewPos. Every other block goes
                        // through ConvertToViewPos.
                        if (logicBlock is CircuitBlockGrid && (logicBlock as CircuitBlockGrid).FlatGrid.DiffForSrcDst.Count > 0 && logicBlock.Translated)
                        {
                            jumpPos = m_editorGridmodel.GetLadderViewModel(activePane.LDEditorGridControlID).ConvertNormalModelPosToViewPos(ladderBlockId, cellPos);
                        }
                        else
                        {
                            jumpPos = m_editorGridmodel.GetLadderViewModel(activePane.LDEditorGridControlID).ConvertToViewPos(ladderBlockId, cellPos);
                        }
                    }

                    // The position scope is removed in both branches, so no scope survives a jump.
                    m_editorGridmodel.PlatformAdapter.RemovePosScope(m_editorGridmodel.LdBodyId);

                    // ラダーオプションの組み合わせにより補正するセルの位置を決める
                    if (m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.ShowNoteOption && JumpInfoTransrator.CheckNoteJumpInfo(jumpInfo))
                    {
                        // ノート欄が表示されておりNOTEエラー・ビューポス指定のジャンプであればカーソルセルをノート欄に設定する
                        jumpPos = new GridPos(jumpPos.Col, jumpPos.Row - 1);
                    }
                    else if (m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.ShowStatementOption && JumpInfoTransrator.CheckPIStatementJumpInfo(jumpInfo))
                    {
                        // ステートメント欄が表示されておりステートメントエラー・ビューポス指定のジャンプであればカーソルセルをステートメント欄に設定する
                        jumpPos = new GridPos(COL_GRID_PISTATEMENTCELL, 0);
                    }
                    else if (JumpInfoTransrator.CheckIstJumpInfo(jumpInfo))
                    {
                        // Puts the column past the pointer area, near the middle of the remaining
                        // columns, keeping the row. For example, ColSize 2 and ColCount 20 give 2
                        // + (20 - 2 + 1 - 4) / 2 = 2 + 15 / 2 = 9 with integer division.
                        jumpPos = new GridPos(GridModelCommon.PointerGridGeometry.ColSize + (activePane.ColCount - GridModelCommon.PointerGridGeometry.ColSize + 1 - 4) / 2, jumpPos.Row);
                        // When the computed cell is not an IST view cell, the target falls back to
                        // the step-number column on row 0.
                        if (!(m_editorGridmodel.GetLadderViewModel(activePane.LDEditorGridControlID).GetCell(ladderBlockId, jumpPos) is IstViewCell))
                        {
                            jumpPos = new GridPos(GridModelCommon.PointerGridGeometry.StepNoCol, 0);
                        }
                    }
                    else if (JumpInfoTransrator.CheckIstTitleJumpInfo(jumpInfo))
                    {
                        // Steps one row up from the converted position, as the note case does.
                        jumpPos = new GridPos(jumpPos.Col, jumpPos.Row - 1);
                    }
                    
                    // Applied last, so an end-section jump ignores every correction above.
                    if (isEndPos)
                    {
                        //終端セクションへのジャンプの場合は先頭行へ
                        jumpPos = new GridPos(activePane.ColCount - LadderEditorDefine.COL_OFFSET, 0);
                    }
                }

                // Stays 0 unless the panes are split left-right without scroll synchronization. In
                // that case it keeps the horizontal scroll value that is restored after EndUpdate.
                int leftCol = 0;

                // グリッドの表示を止める
                activePane.BeginUpdate();
                // BeginUpdate is paired with EndUpdate and Refresh in the finally below. Painting
                // resumes even on an exception or on the early return from the IST branch.
                try
                {
                    // ジャンプ直前時点の表示開始行を取っておく
                    int prevFirstRow = activePane.TopRowIndex;

                    // ジャンプ処理
                    m_SearchInfo.InJump = true;
                    // After this call the pane's CurrentCell holds the real cursor. The code below
                    // reads CurrentCell for the row and column, and uses jumpPos only for the
                    // history and the cell lookup.
                    activePane.Jump(ladderBlockId, jumpPos);

                    // 位置情報を保存する
                    m_editorGridmodel.GetLadderViewModel(activePane.LDEditorGridControlID).LadderModel.LDBody.SetJumpHistoryPosition(ladderBlockId.ToString(), jumpPos.Col, jumpPos.Row);

                    // The cell at the target decides the path: IST cells open the inline ST
                    // editor, and everything else takes the search and highlight path.
                    ViewCell cell = m_editorGridmodel.GetLadderViewModel(activePane.LDEditorGridControlID).GetCell(ladderBlockId, jumpPos);
                    // A hidden cell counts when the cell covering it is an IST cell, so a jump
                    // into any column of a merged IST area is handled as IST.
                    if (cell is IstViewCell || (cell is HiddenViewCell && (cell as HiddenViewCell).HiddenBy is IstCell))
                    {
                        // ISTがあるPIセクションへのジャンプの場合はエディタを開く

                        int col = activePane.CurrentCell.ColIndex;
                        // A hidden cell is shifted left by its LeftSpan to reach its merge source.
                        // For example, column 12 with LeftSpan 3 becomes column 9, and the cell is
                        // looked up again at jumpPos moved by -3 columns.
                        if (cell is HiddenViewCell)
                        {
                            //マージされているセルの場合はマージ元のセルに位置づける
                            // ※ここでは結合セルはセルは横にしか結合しない前提条件
                            col -= (cell as HiddenViewCell).LeftSpan;
                            cell = m_editorGridmodel.GetLadderViewModel(activePane.LDEditorGridControlID).GetCell(ladderBlockId, jumpPos.Diff(-(cell as HiddenViewCell).LeftSpan, 0));
                        }
                        ulong istblockid = (cell as IstViewCell).IstBlockId;
                        // The cursor is moved to the source column and the closed outline row is
                        // opened first, so the editor bounds below are taken from the opened row.
                        if (m_editorGridmodel.IsCloseRow(activePane.CurrentCell.RowIndex))
                        {
                            //Closeしている行ならはじめにOpenにしておく
                            activePane.CurrentCell.MoveTo(activePane.CurrentCell.RowIndex, col);
                            activePane.DoCommand(
                                COMMAND_TYPE.OUTLINE_OPEN_CLOSE_COMMAND
                                    );
                            Rectangle cellbounds = new Rectangle();
                            // The cell bounds go from this control's coordinates to screen
                            // coordinates and then into the pane's client coordinates. The size is
                            // kept, and the result becomes the rectangle of the new IST editor.
                            Rectangle viewbounds = activePane.CurrentCell.Renderer.GetCellBoundsCore(
                                activePane.CurrentCell.RowIndex, col);
                            Point currpoint = this.PointToScreen(
                                new Point(viewbounds.X, viewbounds.Y)
                                );
                            viewbounds.X = currpoint.X;
                            viewbounds.Y = currpoint.Y;
                            cellbounds.Location = activePane.PointToClient(viewbounds.Location);
                            cellbounds.Size = viewbounds.Size;
                            // An existing editor for the IST block is reused. Only a newly created
                            // one is reparsed at once.
                            LDIstEditorControl istEditor = activePane.GetIstEditorControl(istblockid);
                            if (null == istEditor)
                            {
                                istEditor = activePane.CreateIstControl(cellbounds, istblockid, activePane.CurrentCell.RowIndex, col, true);
                                istEditor.ReparseNow();
                            }
                        }

                        // A non-search jump always recentres. A search jump recentres only when
                        // the jump changed the first visible row, so a target already on screen
                        // does not scroll.
                        if (!JumpInfoTransrator.CheckSearchJumpInfo(jumpInfo))
                        {
                            activePane.MoveScreenToCenter();
                        }
                        else if (prevFirstRow != activePane.TopRowIndex)
                        {
                            activePane.MoveScreenToCenter();
                        }

                        // 分割されている各画面のインラインSTへジャンプする
                        for (int row = 0; row < m_splitterControl.RowCount; row++)
                        {
                            // Every pane in the splitter's row and column grid is visited, and
                            // only grid panes are handled.
                            for (int column = 0; column < m_splitterControl.ColumnCount; column++)
                            {
                                Control pane = m_splitterControl.GetPane(row, column);
                                if (pane is LDEditorGridControl)
                                {
                                    LDEditorGridControl gridPane = pane as LDEditorGridControl;
                                    LDIstEditorControl paneIstEditor = gridPane.GetIstEditorControl(istblockid);
                                    // A pane without an editor for this IST block is focused and
                                    // jumps through JumpInlineSTBox; a pane with one jumps through
                                    // that editor. The "T" entry is blanked for from-function
                                    // jumps in both cases, and because jumpInfo is shared it stays
                                    // blank for the following panes.
                                    if (null == paneIstEditor)
                                    {
                                        gridPane.Focus();
                                        if (JumpInfoTransrator.CheckFromFuncJumpInfo(jumpInfo))
                                        {
                                            jumpInfo["T"] = string.Empty;
                                        }
                                        gridPane.JumpInlineSTBox(istblockid, jumpInfo);
                                    }
                                    else if (JumpInfoTransrator.CheckFromFuncJumpInfo(jumpInfo))
                                    {
                                        jumpInfo["T"] = string.Empty;
                                        paneIstEditor.Jump(jumpInfo);
                                    }
                                    else
                                    {
                                        paneIstEditor.Jump(jumpInfo);
                                    }
                                }
                            }
                        }
                        // Leaving here skips the search info, the highlight colours, the outline
                        // open and the split-pane sync. The finally blocks still run EndUpdate,
                        // Refresh and the InJump reset.
                        return;
                    }

                    // Records this jump in m_SearchInfo, which SetUpdateConvertRunning resets once
                    // an update run ends.
                    m_SearchInfo.SetSearchInfo(jumpInfo);

                    // 検索でのジャンプ、トレースによるずらし幅調整
                    if (JumpInfoTransrator.CheckErrorJump(jumpInfo))
                    {
                        // エラー箇所へのジャンプ時にエラー背景色を表示する色に変更する
                        m_editorGridmodel.FontColor.JumpCellBackColor = m_editorGridmodel.FontColor.ErrorCellBackColor;
                    }
                    else
                    {
                        // Non-error jumps use the translator's default jump colour, so an earlier
                        // error jump's colour does not remain.
                        m_editorGridmodel.FontColor.JumpCellBackColor = Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator.DefalutJumpColor;
                    }

                    // Jump後のカーソルがエラー対象の行を貫通している場合
                    if (activePane.CurrentCell.HasCurrentCell &&
                        JumpInfoTransrator.CheckErrorJump(jumpInfo))
                    {
                        // The error highlight position is the cursor cell after the jump, not
                        // jumpPos, so any cursor correction the pane made is included.
                        m_editorGridmodel.FontColor.Error_BackColor_Row = activePane.CurrentCell.RowIndex;
                        m_editorGridmodel.FontColor.Error_BackColor_Col = activePane.CurrentCell.ColIndex;
                    }
                    else
                    {
                        // 背景色のクリア
                        ClearErrorBackColorPos();
                    }

                    // The open/close command acts on the current row, so a closed target row is
                    // opened after the cursor is already on it.
                    if (m_editorGridmodel.IsCloseRow(activePane.CurrentCell.RowIndex))
                    {
                        //Closeしている行なら開く
                        activePane.DoCommand(
                            COMMAND_TYPE.OUTLINE_OPEN_CLOSE_COMMAND
                            );
                    }

                    // 本来はLD上でのスクロールの場合スクロール同期をさせないのが正しい動作だが
                    // ジャンプ処理をなるべく共通化するためにここでスクロールから抜ける前に無理やりスクロールを戻してしまうことにする
                    if (IsLeftRightSplit() && !IsLeftRightSynchronized)
                    {
                        // Read inside the update block and written back only after EndUpdate, so
                        // recentring does not leave an unsynchronized left-right pane scrolled.
                        leftCol = activePane.HScrollBar.Value;
                    }

                    // [検索での]ジャンプ時の表示行がジャンプ直前と異なる場合のみ
                    // 位置調整する(ジャンプ直前に表示されていた行の区間の間にジャンプ先が
                    // ない場合は位置調整する。あるときはしない。)                    
                    if (!JumpInfoTransrator.CheckSearchJumpInfo(jumpInfo))
                    {
                        activePane.MoveScreenToCenter();
                    }
                    else if (prevFirstRow != activePane.TopRowIndex)
                    {
                        activePane.MoveScreenToCenter();
                    }
                }
                finally
                {
                    activePane.EndUpdate();
                    activePane.Refresh();
                }
                // Restores the saved value through the splitter's horizontal scroll bar for the
                // active pane.
                if (IsLeftRightSplit() && !IsLeftRightSynchronized)
                {
                    (m_splitterControl.GetHScrollBar(activePane) as HScrollBar).Value = leftCol;
                }

                // Only split views need syncing, and not the unsynchronized left-right case, where
                // each pane keeps its own scroll.
                if (m_splitterControl.RowCount > 1 ||
                    m_splitterControl.ColumnCount > 1)
                { //分割されている場合のみ分割されているもう片方の表示も合わせる
                    if (!(IsLeftRightSplit() && !IsLeftRightSynchronized))
                    {
                        int currRow = 0;
                        int currCol = 0;
                        // The active pane's cursor cell is the target for every pane.
                        activePane.CurrentCell.GetCurrentCell(out currRow, out currCol);
                        List<LDEditorGridControl> listControl = new List<LDEditorGridControl>();
                        LDEditorGridControl activeGridControl = null;

                        // Only visible panes are moved. The active pane is appended a second time,
                        // so with active A and other pane B the order is A, B, A and the active
                        // pane is moved last.
                        foreach (LDEditorGridControl ctrl in GetLdEditorControls().Where(ctrl => ctrl.Visible))    // ラダーモニタ実行時、見えている分割画面のみ移動する
                        {
                            if (activePane == ctrl)
                            {
                                //カーソルのアクティブな梯子エディタは最後にも同期
                                activeGridControl = ctrl;
                            }
                            listControl.Add(ctrl);
                        }
                        if (activeGridControl != null)
                        {
                            listControl.Add(activeGridControl);
                        }
                        foreach (LDEditorGridControl ctrl in listControl)
                        {
                            ctrl.BeginUpdate();
                            try
                            {
                                // グリッドコントロールの表示位置はジャンプ先の位置に指定するため、ForceSetCurrentCellActionを用いる(ForceSetCurrentCellActionはClickedCell状態でも反応する)
                                ctrl.CurrentCell.MoveTo(currRow, currCol, GridSetCurrentCellOptions.ForceSetCurrentCellAction);
                                ctrl.Focus();

                                // Each pane writes to its own grid model's font colours, but
                                // always takes the error colour from the active control's model.
                                if (JumpInfoTransrator.CheckErrorJump(jumpInfo))
                                {
                                    // エラー箇所へのジャンプ時にエラー背景色を表示する色に変更する
                                    ctrl.EditorGridModel.FontColor.JumpCellBackColor = m_editorGridmodel.FontColor.ErrorCellBackColor;
                                }
                                else
                                {
                                    ctrl.EditorGridModel.FontColor.JumpCellBackColor = Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator.DefalutJumpColor;
                                }

                                // Jump後のカーソルがエラー対象の行を貫通している場合
                                if (ctrl.CurrentCell.HasCurrentCell &&
                                    JumpInfoTransrator.CheckErrorJump(jumpInfo))
                                {
                                    ctrl.EditorGridModel.FontColor.Error_BackColor_Row = ctrl.CurrentCell.RowIndex;
                                    ctrl.EditorGridModel.FontColor.Error_BackColor_Col = ctrl.CurrentCell.ColIndex;
                                }
                                else
                                {
                                    // 背景色のクリア
                                    ctrl.EditorGridModel.FontColor.JumpCellBackColor = Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator.DefalutJumpColor;
                                    // Clearing here writes row and column 0 and the default colour
                                    // straight to each pane's model, instead of calling
                                    // ClearErrorBackColorPos.
                                    ctrl.EditorGridModel.FontColor.Error_BackColor_Row = 0;
                                    ctrl.EditorGridModel.FontColor.Error_BackColor_Col = 0;
                                }
                            }
                            finally
                            {
                                ctrl.EndUpdate();
                                ctrl.Refresh();
                            }
                        }
                        // The loop focused each pane in turn, so focus is given back to the active
                        // pane.
                        activePane.Focus();
                    }
                }
            }
            catch
            {
                //ジャンプ中はusingの補足出来ない範囲で例外に落ちても何も起こって欲しくないので.
                ClearErrorBackColorPos();
            }
            finally
            {
                // Runs after both normal and failed jumps, so InJump is set only while Jump is
                // running.
                m_SearchInfo.InJump = false;
            }
        }
        #endregion

        public bool IsEditDocument()
        {
            // Returns IsEditeMode's answer unchanged.
            return IsEditeMode();
        }

        /// <summary>
        /// デバイスコメント行編集中かを判定する
        /// </summary>
        /// <returns></returns>
        public bool IsDeviceCommentEditMode()
        {
            LD_MODE_TYPE ldModeType = m_editorGridmodel.PlatformAdapter.GetPrgMode(m_editorGridmodel.LdBodyId);

            // True only when IsEditeMode holds and the grid model's EditMode is Comment. The note
            // and statement checks below differ only in the EditMode value they compare.
            if (IsEditeMode() && LadderEditorDefine.EditorEditMode.Comment == m_editorGridmodel.EditMode)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// ノート欄行編集中かを判定する
        /// </summary>
        /// <returns></returns>
        public bool IsNoteEditMode()
        {
            LD_MODE_TYPE ldModeType = m_editorGridmodel.PlatformAdapter.GetPrgMode(m_editorGridmodel.LdBodyId);

            // Same test as the comment-edit check, with EditMode Note.
            if (IsEditeMode() && LadderEditorDefine.EditorEditMode.Note == m_editorGridmodel.EditMode)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ステートメント欄編集中かを判定する
        /// </summary>
        /// <returns></returns>
        public bool IsStatementEditMode()
        {
            LD_MODE_TYPE ldModeType = m_editorGridmodel.PlatformAdapter.GetPrgMode(m_editorGridmodel.LdBodyId);

            // Same test as the comment-edit check, with EditMode Statement.
            if (IsEditeMode() && LadderEditorDefine.EditorEditMode.Statement == m_editorGridmodel.EditMode)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Any exception is swallowed, so a status bar update never breaks the caller. Nothing
        /// happens when there is no platform adapter.
        /// </summary>
        public virtual void SetStatusBar()
        {
            try
            {
                if (m_editorGridmodel.PlatformAdapter != null)
                {
                    // 上書きモード取得
                    bool overwriteMode = m_editorGridmodel.PlatformAdapter.GetOverwriteMode(m_editorGridmodel.LdBodyId);

                    // Writes the overwrite mode just read back to the platform for the same body.
                    m_editorGridmodel.PlatformAdapter.SetOverwriteMode(m_editorGridmodel.LdBodyId, overwriteMode);

                    // 通常表示画面でない場合はstepnoは表示しない。
                    if (!(m_splitterControl.ActivePane is LDEditorGridControl))
                    {
                        // The overwrite mode is still updated when the active pane is not a grid.
                        // Only the step-number timer restart is skipped.
                        return;
                    }

                    // ステップ番号取得＆設定
                    LDEditorGridControl activePane = m_splitterControl.ActivePane as LDEditorGridControl;
                    object tmp = activePane[activePane.CurrentCell.RowIndex, activePane.CurrentCell.ColIndex].CellValue;

                    // Stop and then Start restarts the timer's interval, so repeated calls within
                    // one interval push its tick back until calls stop.
                    m_DisplayStepNoTimer.Stop();
                    m_DisplayStepNoTimer.Start();
                }
            }
            catch (System.Exception)
            {
            }
        }

        public void SetUpdateConvertRunning(bool bIsRunning)
        {
            // Only a change from running to not running triggers cleanup; every other call just
            // stores the flag. For example, true then false clears the error position, resets the
            // search info and queues RebuildViews, while false then false does nothing more.
            if (m_bIsConverterRunning && !bIsRunning)
            {
                // 更新系動作が終了したときにエラー背景色をクリアする
                m_bIsConverterRunning = bIsRunning;
                ClearErrorBackColorPos();
                m_SearchInfo.ResetSearchInfo();

                // 編集完了時にDispose処理されているとInvokeで例外がでるのでチェックする
                if (this.IsHandleCreated)
                {
                    // BeginInvoke posts RebuildViews to the control's UI thread and returns at
                    // once. It needs a window handle, which the IsHandleCreated test checks.
                    this.BeginInvoke(new MethodInvoker(RebuildViews));
                }
            }
            else
            {
                m_bIsConverterRunning = bIsRunning;
            }
        }

        /// <summary>ステータスバーの表示領域をクリアする</summary>
        public void ClearStatusBar()
        {
            try
            {
                // Exceptions from the platform are swallowed, and a missing adapter leaves the
                // status bar as it is.
                if (m_editorGridmodel.PlatformAdapter != null)
                {
                    // ステータスバーの表示をクリアする
                    m_editorGridmodel.PlatformAdapter.ClearStatusBar();
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Sets both the scroll minimum and the control size to the given width and height. When
        /// auto scaling is on, it also works out a fit scale for the active grid pane.
        /// </summary>
        public void AutoResize(int width, int height, bool bIsZoomed)
        {
            // スクロール可能サイズを修正しコントロールサイズを修正する
            Size size = new Size(width, height);
            this.AutoScrollMinSize = size;
            this.Size = size;

            if (m_splitterControl!=null&&IsAutoSize())
            {
                LDEditorGridControl activeGrid = m_splitterControl.ActivePane as LDEditorGridControl;
                if (null == activeGrid)
                {
                    return;
                }

                // フラクションコントロールを使用するとGetZoomFitRateメソッドが無限リピートほかの理由でフリーズするという症状が発生したが、
                // Math.Floorを使用することで回避できた（理由は調査しましたがよくわかりません）。
                ushort newScale = (ushort)System.Math.Floor(activeGrid.GetZoomFitRate() * this.m_editorGridControl.EditorGridModel.Scale);
                
                // The floored scale is clamped into SCALE_MIN to SCALE_MAX. For example, a fit
                // rate of 0.8 at scale 125 gives 100 before clamping.
                if (SCALE_MIN > newScale)
                {
                    newScale = (ushort)SCALE_MIN;
                }
                else if (SCALE_MAX < newScale)
                {
                    newScale = (ushort)SCALE_MAX;
                }

                // An unchanged scale is not applied again.
                if (System.Math.Abs(this.m_editorGridControl.EditorGridModel.Scale - newScale) >= 1)
                {
                    // For the active window, only the platform's zoom display scale is set, and
                    // the method returns without changing the grid's scale.
                    if (m_editorGridmodel.PlatformAdapter.GetActiveWindowId() == m_editorGridmodel.LdBodyId)
                    {
                        activeGrid.EditorGridModel.PlatformAdapter.SetZoomInfoDispScale(newScale);
                        return;
                    }
                    
                    // Otherwise the scale is applied directly, unless the window is docked and
                    // zoomed.
                    if (!m_editorGridmodel.PlatformAdapter.GetDockingFlag() || !bIsZoomed)
                    {
                        activeGrid.DoChangeZoomScale(newScale);
                    }
                }
            }
        }

		/// <summary>
		/// ズーム設定変更通知コールバック
		/// </summary>
		/// <param name="e">　</param>
		/// <param name="args">　</param>
        /// <remarks>
        /// ドキュメントの変更でコールバックが呼ばれるため真偽値を返す必要があります。
        /// </remarks>
        /// <returns></returns>
        public bool ZoomCallBack(IElement e, SignalArgs args)
        {
            // Returns true when the signal is handled or ignored. It returns false only on
            // LDSystemException, and other exceptions reach the caller.
            try
            {
                string strActiveWindowId = null, strChangeAllZoomScale = null, strAutoZoom = null;

                // 通知されたウィンドウの判定
                if (args.TryGetValue("ActiveWindowId", out strActiveWindowId))
                {
                    // The ladder body id is turned into a tree-view id so it can be compared with
                    // the ActiveWindowId value in the signal.
                    ulong ladderTreeViewId = m_editorGridmodel.PlatformAdapter.TranslateProjectToTreeViewId(m_editorGridmodel.LdBodyId);
                    // 通知方法より不要と考えられますが安全を期してアクティブ窓ID取得
                    ulong prgTreeViewId = 0;

                    // When the id does not parse or names another window, only the all-zoom key is
                    // checked, through the else branch below. The first key found wins, in the
                    // order DispScale, RequestInitialize, AllChangeDispScaleLD, AutoZoom.
                    if (ulong.TryParse(strActiveWindowId, out prgTreeViewId) && (prgTreeViewId == ladderTreeViewId))
                    {
                        if (args.ContainsKey("DispScale"))
                        {
                            ChangeZoomScale();
                        }
                        else if (args.ContainsKey("RequestInitialize"))
                        {
                            m_editorGridmodel.PlatformAdapter.InitializeZoomInfo();
                        }
                        else if (args.TryGetValue("AllChangeDispScaleLD", out strChangeAllZoomScale))
                        {
                            // 列幅の取得
                            List<int> objColWidthList = GetColWidth();
                            // 全体ズームサイズ変更
                            m_editorGridmodel.PlatformAdapter.ChangeAllZoomScale(objColWidthList);
                        }
                        else if (args.TryGetValue("AutoZoom", out strAutoZoom))
                        {
                            int iFlagToInt = 0;

                            if (int.TryParse(strAutoZoom, out iFlagToInt))
                            {
                                // Any nonzero integer turns auto scaling on, and "0" turns it off.
                                // A value that is not an integer leaves AutoScaling unchanged and
                                // skips the fit.
                                m_editorGridmodel.PlatformAdapter.AutoScaling = (0 != iFlagToInt);

                                DoAutoZoomFit();

                            }
                        }
                    }
                    else if (args.TryGetValue("AllChangeDispScaleLD", out strChangeAllZoomScale))
                    {
                        // 他梯子エディタの場合の全体ズーム変更
                        ChangeDeactiveZoomScale();
                    }
                }

                return true;
            }
            catch (LDSystemException)
            {
                // エラー通知はステータスバー表示中止
                return false;
            }
        }

        /// <summary>
        /// アクティブ窓に対するAutoSizeの有効無効の取得
        /// </summary>
        /// <returns>自動サイズ合わせか</returns>
        public bool IsAutoSize()
        {
            // Each link is checked for null, so the answer is false rather than an exception while
            // the model or adapter is missing.
            return (this.m_editorGridmodel != null && this.m_editorGridmodel.PlatformAdapter != null && this.m_editorGridmodel.PlatformAdapter.AutoScaling);
        }

        /// <summary>
        /// 梯子エディタのズーム変更
        /// 別梯子と共通の梯子オプションを持っているので
        /// 共通の設定ファイルから設定ファイルから
		/// ズーム情報を取得し変更する
        /// </summary>
        public void ChangeZoomScale()
        {
            // The scale is applied only when UpdateZoomInfo reports true and the active pane is a
            // grid.
            if (m_editorGridmodel.PlatformAdapter.UpdateZoomInfo() && m_splitterControl.ActivePane is LDEditorGridControl)
            {
                (m_splitterControl.ActivePane as LDEditorGridControl).DoChangeZoomScale(m_editorGridmodel.PlatformAdapter.GetZoomInfo().DispScale);
            }
        }

        /// <summary>
        /// Handles the all-zoom signal for editors whose window is not the active one. It works on
        /// m_editorGridControl rather than the splitter's active pane.
        /// </summary>
        private void ChangeDeactiveZoomScale()
        {
            // The shared zoom info's AutoZoom flag decides between fitting to the window and
            // applying the shared display scale.
            if (this.m_editorGridControl.EditorGridModel.PlatformAdapter.GetZoomInfo().AutoZoom)
            {
                this.m_editorGridControl.EditorGridModel.PlatformAdapter.AutoScaling = true;

                if (this.m_editorGridControl.EditorGridModel != null && this.m_editorGridControl.EditorGridModel.PlatformAdapter != null)
                {
                    decimal percent = this.m_editorGridControl.GetZoomFitRate();
                    // A fit rate of 0 or less changes nothing. For example, a rate of 0.5 at scale
                    // 200 gives a new scale of 100.
                    if (percent > 0)
                    {
                        ushort newScale = (ushort)System.Math.Floor(percent * this.m_editorGridControl.EditorGridModel.Scale);
                        this.m_editorGridControl.DoChangeZoomScale(newScale);
                    }
                }
            }
            else
            {
                this.m_editorGridControl.EditorGridModel.PlatformAdapter.AutoScaling = false;

                if (m_editorGridmodel.PlatformAdapter.UpdateZoomInfo())
                {
                    this.m_editorGridControl.DoChangeZoomScale(m_editorGridmodel.PlatformAdapter.GetZoomInfo().DispScale);
                }
            }

        }

        #region ズームメソッド
        public void ConnectZoomInfo()
        {
            // A slot id of 0 means no connection, so a second call while connected does not
            // register the callback again.
            if (m_editorGridmodel.PlatformAdapter != null && m_ZoomSlotId == 0)
            {
                m_ZoomSlotId = m_editorGridmodel.PlatformAdapter.SetZoomConnect(
                                        new CallBack(ZoomCallBack),
                                        m_editorGridmodel.PlatformAdapter.GetLdBodyScale(m_editorGridmodel.LdBodyId),
                                        m_editorGridmodel.PlatformAdapter.GetLdBodyAutoScaling(m_editorGridmodel.LdBodyId));
            }
        }

        public void DisconnectZoomInfo()
        {
            // The slot id is reset to 0 after disconnecting, which lets ConnectZoomInfo register
            // again.
            if (m_editorGridmodel.PlatformAdapter != null && m_ZoomSlotId > 0)
            {
                m_editorGridmodel.PlatformAdapter.DisconnectZoomInfo(m_ZoomSlotId);
                m_ZoomSlotId = 0;
            }
        }

        public void ZoomOut()
        {
            if (m_editorGridmodel.PlatformAdapter != null)
            {
                m_editorGridmodel.PlatformAdapter.ZoomOut();
            }
        }

        public void ZoomIn()
        {
            if (m_editorGridmodel.PlatformAdapter != null)
            {
                m_editorGridmodel.PlatformAdapter.ZoomIn();
            }
        }

        public void ZoomFit()
        {
            // Each call flips auto scaling and passes the new state to the platform's zoom info.
            m_editorGridmodel.PlatformAdapter.AutoScaling = !m_editorGridmodel.PlatformAdapter.AutoScaling;
            m_editorGridmodel.PlatformAdapter.SetZoomInfoAutoScale(m_editorGridmodel.PlatformAdapter.AutoScaling);
        }

        #endregion

        #region ラダーモニタメソッド

        public void SetMonitorValueDec()
        {
            if (m_editorGridmodel.PlatformAdapter != null)
            {
                // Changes the shared ladder option that decides how monitored values are shown,
                // here decimal and hexadecimal in the method below.
                m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.MonValueDispMode = Monitor_Value.Dec;
            }
        }

        public void SetMonitorValueHex()
        {
            if (m_editorGridmodel.PlatformAdapter != null)
            {
                m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.MonValueDispMode = Monitor_Value.Hex;
            }
        }

        public bool IsMonitorMode()
        {
            LD_MODE_TYPE mode = m_editorGridmodel.PlatformAdapter.GetPrgMode(m_editorGridmodel.LdBodyId);

            // Only OFFLN_MON and O_S_MON count as monitor mode; every other program mode returns
            // false.
            if (LD_MODE_TYPE.OFFLN_MON == mode ||
                LD_MODE_TYPE.O_S_MON == mode)
            {
                return true;
            }
            return false;
        }

        public LD_MODE_TYPE GetMonitorMode()
        {
            return m_editorGridmodel.PlatformAdapter.GetPrgMode(m_editorGridmodel.LdBodyId);
        }

        public void MonitorStart()
        {
            try
            {
                // Any exception from starting or stopping the monitor is swallowed.
                ChangeStartMonitor();
            }
            catch
            {
            }
        }

        public void MonitorStop()
        {
            try
            {
                ChangeStopMonitor();
            }
            catch
            {
            }
        }
        /// <summary>
        /// ラダーモニタ状態を取得する
        /// </summary>
        /// <returns>モニタ状態はtrue</returns>
        public bool IsMonitoring()
        {
            bool isMonitoring = false;
            try
            {
                // A failure in the platform call is reported as not monitoring.
                isMonitoring = m_editorGridmodel.PlatformAdapter.IsMonitoring(m_editorGridmodel.LdBodyId);
            }
            catch
            {
                isMonitoring = false;
            }

            return isMonitoring;
        }

        /// <summary>
        /// オフラインモニタ状態を取得する
        /// </summary>
        /// <returns>モニタ状態はtrue</returns>
        public bool IsOfflineMonitoring()
        {
            bool isMonitoring = false;
            try
            {
                // As with IsMonitoring, an exception counts as not monitoring.
                isMonitoring = m_editorGridmodel.PlatformAdapter.IsOffLineMonitoring();
            }
            catch
            {
                isMonitoring = false;
            }

            return isMonitoring;
        }

        public bool IsIstEditing()
        {
            if (!(m_splitterControl.ActivePane is LDEditorGridControl))
            {
                return false;
            }

            return (m_splitterControl.ActivePane as LDEditorGridControl).IsIstEditing();
        }

        #endregion

        #region zoom back
        public bool IsZoomBack()
        {
            ILdBody ldBodyData = m_editorGridmodel.PlatformAdapter.GetLdBodyElement(m_editorGridmodel.LdBodyId);
            // FunctionMode is tested as bit flags, so either the SfcTransition or the SfcAction
            // bit gives true. A null body gives false.
            if (null != ldBodyData &&
                (ldBodyData.FunctionMode & (FunctionMode.SfcTransition | FunctionMode.SfcAction)) != 0)
            {
                return true;
            }
            return false;
        }

        public void ZoomBack()
        {
            m_editorGridmodel.PlatformAdapter.ZoomBack();
        }
        #endregion

        #region 行選択
        /// <summary>
        /// 行選択されているかを取得する
        /// </summary>
        /// <returns>行選択されているはｔｒｕｅ</returns>
        public bool IsSelectedRows()
        {
            // Row and column selection are read from the active grid pane, and both report false
            // for any other pane type.
            if (!(m_splitterControl.ActivePane is LDEditorGridControl))
            {
                return false;
            }

            return (m_splitterControl.ActivePane as LDEditorGridControl).IsSelectedRows();
        }

        /// <summary>
        /// カラム選択されているかを取得する
        /// </summary>
        /// <returns>カラム選択されているはｔｒｕｅ</returns>
        public bool IsSelectedCols()
        {
            if (!(m_splitterControl.ActivePane is LDEditorGridControl))
            {
                return false;
            }

            return (m_splitterControl.ActivePane as LDEditorGridControl).IsSelectedCols();
        }
        #endregion

        public bool IsIstFocused()
        {
            // IST focus and the current-grid test follow the same rule, with false for a pane that
            // is not a grid.
            if (!(m_splitterControl.ActivePane is LDEditorGridControl))
            {
                return false;
            }

            return (m_splitterControl.ActivePane as LDEditorGridControl).IsIstFocused();
        }

        public bool IsCurrentGridPane()
        {
            if (!(m_splitterControl.ActivePane is LDEditorGridControl))
            {
                return false;
            }

            return (m_splitterControl.ActivePane as LDEditorGridControl).IsCurrentGridPane;
        }
    }
}
