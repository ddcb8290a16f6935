/*
 * Fills command parameter objects with this grid's current state before a command runs.
 * CreateCommandParamSub is the entry point. It tests the runtime type of the parameter and, for
 * each known type, copies in the state that type needs: the splitter parent, current block ID and
 * grid position, view model, platform adapter, body ID, selection-based cell selectors, context
 * menus, or helper objects bound to this grid. Cell-based parameters then go through
 * CreateCellCommandParamSub, which calls each category helper in a fixed order, and each helper
 * tests for its own subtypes. Commands carried inside parameters must be of the expected editor
 * class, otherwise LDSystemException with PROGRAMMING_ERROR is raised. Values are read from
 * CurrentCell, Selections.Ranges.ActiveRange and EditorGridModel, so the cursor and selection must
 * be in place before the call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using LadderBase = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using LadderViewCell = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    public partial class LDEditorGridControl : GridControl, Renderer.IF.IGridControlAccesor
    {
        /// <summary>
        /// コマンドに渡すパラメータを生成します（移植）
        /// </summary>
        /// <param name="param">コマンドに渡すパラメータ</param>
        internal void CreateCommandParamSub(LadderBase.Command.Param.CommandParamBase param)
        {
            // A null parameter has nothing to fill, so the method returns without touching the
            // grid.
            if (param == null)
            {
                // パラメータがない場合は処理を抜ける
                return;
            }
            // The branches form one if/else chain of type tests, so a parameter that matches
            // several listed types is handled only by the first branch it matches.
            if (param is LadderBase.Command.Param.CellCommandParamBase)
            {
                // Runs before Parent is read as a splitter; the `as` cast below yields null when
                // the parent is some other control.
                CheckParentIsSplitter();
                Syncfusion.Windows.Forms.SplitterControl splitterControl = Parent as Syncfusion.Windows.Forms.SplitterControl;
                ((LadderBase.Command.Param.CellCommandParamBase)param).SplitterControl = splitterControl;
                ((LadderBase.Command.Param.CellCommandParamBase)param).CurrentBlockID = EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID).GetLadderBlockID(this.CurrentCell.RowIndex - LadderEditorDefine.ROW_OFFSET);
                // The block ID is looked up from the current row minus ROW_OFFSET, the grid rows
                // that sit above the ladder content. A null result means the row maps to no block.
                if (((LadderBase.Command.Param.CellCommandParamBase)param).CurrentBlockID == null)
                {
                    // BLOCK稜界のセルを選択していた場合カーソルを抜ける
                    this.CurrentCell.MoveTo(-1, -1);
                    // Returning here leaves CurrentGridPos and the remaining fields unset and
                    // skips the category helpers, so the command gets a parameter whose
                    // CurrentBlockID is null.
                    return;
                }
                // 移植
                ((LadderBase.Command.Param.CellCommandParamBase)param).CurrentGridPos = GetGridPos(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, ((LadderBase.Command.Param.CellCommandParamBase)param).CurrentBlockID);
                ((LadderBase.Command.Param.CellCommandParamBase)param).LadderViewModel = EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID);
                ((LadderBase.Command.Param.CellCommandParamBase)param).PlatformAdapter = EditorGridModel.PlatformAdapter;
                ((LadderBase.Command.Param.CellCommandParamBase)param).LdBodyId = EditorGridModel.LdBodyId;
                // Block, position and model fields are filled first because the category helpers
                // read them from the parameter; the BackSpace path, for example, uses
                // CurrentGridPos, CurrentBlockID and LadderViewModel.
                this.CreateCellCommandParamSub((LadderBase.Command.Param.CellCommandParamBase)param);
            }
            else if (param is LadderBase.Command.Param.MoveCellCommandParam)
            {
                // MoveCellコマンドの場合


                // コマンドを取得
                LDEditorCellMove command = ((LadderBase.Command.Param.MoveCellCommandParam)param).MoveCellCommand as LDEditorCellMove;
                // The caller attaches the move command. If it is missing or not an
                // LDEditorCellMove, the `as` cast gives null and a programming error is raised.
                if (command == null)
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                // The command receives the live CurrentCell and model objects, not copies of their
                // values, so it acts on the grid's cursor when it runs.
                command.CurrentCell = this.CurrentCell;
                command.EditorGridModel = this.EditorGridModel;
            }
            else if (param is LadderBase.Command.Param.ContextMenuCommandParam)
            {
                ((LadderBase.Command.Param.ContextMenuCommandParam)param).ContextMenuStrip = m_contextMenu;

                // 20200526 ValueInput対応 Sta ===>
                if (IsIstCell())
                {
                    // The default menu m_contextMenu was set above and is replaced only for IST
                    // cells. A focused IST in monitor or simulator mode gets the monitor menu, an
                    // IST edit cell gets the edit menu, and any other IST cell gets the focus
                    // menu.
                    if (IsIstFocused()
                        && (Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.MONITOR == GetEditMode()
                            || Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.LD_MODE_TYPE_LADDER_SIMULATOR == GetEditMode()))
                    {
                        // モニタ中またはシミュレータ中であるとき
                        ((LadderBase.Command.Param.ContextMenuCommandParam)param).ContextMenuStrip = m_contextIstMonitorMenu;
                        // Each menu choice is paired with its own Set…Command call, which sets up
                        // the command state for the menu just chosen.
                        SetIstMonitorStateCommand();
                    }
                    else if (IsIstEditCell())
                    {
                        ((LadderBase.Command.Param.ContextMenuCommandParam)param).ContextMenuStrip = m_contextIstMenuStrip;
                        SetIstStateCommand();
                    }
                    else
                    {
                        ((LadderBase.Command.Param.ContextMenuCommandParam)param).ContextMenuStrip = m_contextIstFocusMenu;
                        SetIstFoucsStateCommand();
                    }
                }
                // 20200526 ValueInput対応 End <===

                GridCellRendererBase curRender;
                // 20200526 ValueInput対応 Sta <===
                curRender = this.GetCellRenderer(((LadderBase.Command.Param.ContextMenuCommandParam)param).ClickEventArgs.RowIndex, ((LadderBase.Command.Param.ContextMenuCommandParam)param).ClickEventArgs.ColIndex);
                // 20200526 ValueInput対応 End <===
                if (curRender.CurrentStyle.CellValue as LadderViewCell.ViewCell is PouViewCell)
                {
                    //デフォルトパラメータを取得します
                    ((LadderBase.Command.Param.ContextMenuCommandParam)param).PlatformAdapter = EditorGridModel.PlatformAdapter;
                    // 行×列参照ラベル化の判定処理の構造上の問題回避のため、レンダラを受け渡し
                    ((LadderBase.Command.Param.ContextMenuCommandParam)param).Renderer = curRender;
                }
            }
            else if (param is LadderBase.Command.Param.DeleteRowParam)
            {
                // DeleteRowコマンドの場合

                CheckParentIsSplitter();
                ((LadderBase.Command.Param.DeleteRowParam)param).SplitterControl = Parent as Syncfusion.Windows.Forms.SplitterControl;
                ((LadderBase.Command.Param.DeleteRowParam)param).SelectCell = new LDGridCellSelector(this, this.Selections.Ranges.ActiveRange.Top, this.Selections.Ranges.ActiveRange.Left);
                ((LadderBase.Command.Param.DeleteRowParam)param).DeleteRowInfo.Clear();
                // DeleteRowInfo is cleared just before CreateDeleteRowParam fills it, so entries
                // left from an earlier use of the same parameter object do not pile up. SelectCell
                // records the top-left cell of the active selection range.
                CreateDeleteRowParam(((LadderBase.Command.Param.DeleteRowParam)param).DeleteRowInfo);
            }
            else if (param is LadderBase.Command.Param.InsertRowParam)
            {
                // InsertRowコマンドの場合

                ((LadderBase.Command.Param.InsertRowParam)param).InsertRowList.Clear();
                // 移植
                this.CreateInsertRowParam((LadderBase.Command.Param.InsertRowParam)param);
                // The insert list is cleared and rebuilt first. The splitter and the active
                // range's top row are attached afterwards.
                CheckParentIsSplitter();
                ((LadderBase.Command.Param.InsertRowParam)param).SplitterControl = Parent as Syncfusion.Windows.Forms.SplitterControl;
                ((LadderBase.Command.Param.InsertRowParam)param).SelectRow = new LDGridSelectRow(this.Selections.Ranges.ActiveRange.Top, this);
            }
            else if (param is LadderBase.Command.Param.ChangeShowCommentParam)
            {// ラダー（表示注釈切り替え）
                // Used when switching note display. The carried command must be an
                // LDViewChangeCommentCommand, or a programming error is raised.
                LadderBase.Command.Param.ChangeShowCommentParam changeComment = (LadderBase.Command.Param.ChangeShowCommentParam)param;

                // コマンドを取得
                LDViewChangeCommentCommand command = changeComment.ViewCommand as LDViewChangeCommentCommand;
                if (command == null)
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                // The command gets this grid's view model, the grid itself and the editor model,
                // so it can work on this grid when it runs.
                command.LadderViewModel = EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID);
                command.GridControl = this;
                command.EditorGridModel = this.EditorGridModel;
                // The active range's top-left cell is captured at parameter-build time, not at
                // execution time.
                changeComment.SelectCell = new LDGridCellSelector(this, this.Selections.Ranges.ActiveRange.Top, this.Selections.Ranges.ActiveRange.Left);
            }
            else if (param is LadderBase.Command.Param.SetScaleCommandParam)
            {
                LadderBase.Command.Param.SetScaleCommandParam setScale = (LadderBase.Command.Param.SetScaleCommandParam)param;
                // The scale parameter is filled entirely by CreateSetScaleCommandInfo.
                CreateSetScaleCommandInfo(setScale);
            }
            else if (param is LadderBase.Command.Param.ShowSelectedStatementParam)
            {
                // ST・IL検索
                SetShowSelectedStatementParam(param);
            }
            else if (param is LadderBase.Command.Param.GetLineContactableCommandParam)
            {
                // LINE COIL可能かどうか
                LadderBase.Command.Param.GetLineContactableCommandParam ct = (LadderBase.Command.Param.GetLineContactableCommandParam)param;
                SetGetLineContactableCommandParam(ct);
            }
            else if (param is LadderBase.Command.Param.RefreshViewCommand)
            {// ビューのリフレッシュ(登録時に使用)
                ((LadderBase.Command.Param.RefreshViewCommand)param).RefreshView = new LDEditorRefreshCurrentCell(this.CurrentCell, this);
                ((LadderBase.Command.Param.RefreshViewCommand)param).LdBodyId = EditorGridModel.LdBodyId;
                ((LadderBase.Command.Param.RefreshViewCommand)param).PlatformAdapter = EditorGridModel.PlatformAdapter;
            }
            else if (param is LadderBase.Command.Param.SetFontSizeCommandParam)
            {// ラダー（文字サイズ変更）
                LadderBase.Command.Param.SetFontSizeCommandParam paramFontSize = (LadderBase.Command.Param.SetFontSizeCommandParam)param;
                // The Font built from the platform's colour and font data exists only to read its
                // Size; the using block disposes it straight away.
                using (Font font = this.EditorGridModel.PlatformAdapter.GetColorFontData().font.ToFont())
                {
                    paramFontSize.CurrentFontSize = font.Size;
                }
                // The font-size helper is bound to this grid and its model, so the command can
                // resize this grid. Adapter and body ID go along with it.
                paramFontSize.SetFontSize = new LDEditorSetFontSize(this, EditorGridModel);
                paramFontSize.PlatAdapter = this.EditorGridModel.PlatformAdapter;
                paramFontSize.LdBodyId = EditorGridModel.LdBodyId;
            }

            // 20200624 ValueInput対応 Sta ===>
            else if (param is LadderBase.Command.Param.ChangeEditModeCommandParam)
            {
                ((LadderBase.Command.Param.ChangeEditModeCommandParam)param).EditMode = new LDChangeEditMode(this.EditorGridModel);
            }
            // 20200624 ValueInput対応 End <===

            // 20201222 動作変更カスタマイズ sta ===>
            else if (param is LadderBase.Command.Param.RegisterDeviceCommandParam)
            {
                ((LadderBase.Command.Param.RegisterDeviceCommandParam)param).PlatformAdapter = this.EditorGridModel.PlatformAdapter;
                ((LadderBase.Command.Param.RegisterDeviceCommandParam)param).ViewCellList.Clear();

                // ViewCellList is cleared and then filled from every range in Selections.Ranges,
                // in range order. AddRange does not remove duplicates, so a cell covered by two
                // overlapping ranges is appended once per range.
                foreach (GridRangeInfo range in this.Selections.Ranges)
                {
                    ((LadderBase.Command.Param.RegisterDeviceCommandParam)param).ViewCellList.AddRange(GetSelectedViewList(range));
                }
            }
            // 20201222 動作変更カスタマイズ End <===
        }


        /// <summary>
        /// Always runs all seven category helpers in this order, each doing its own type test on
        /// the same parameter. An earlier helper can change CurrentGridPos before a later one reads
        /// it.
        /// </summary>
        internal void CreateCellCommandParamSub(LadderBase.Command.Param.CellCommandParamBase param)
        {
            CreateCellCommandParamForEditLine(param);
            CreateCellCommandParamForDeleteCell(param);
            CreateCellCommandParamForEditCell(param);
            CreateCellCommandParamForEditRowCol(param);
            CreateCellCommandParamForViewChange(param);
            CreateCellCommandParamForWatch(param);
            CreateCellCommandParamForNopTemporay(param);
        }
        /// <summary>
        /// Handles line-editing parameters: attach and detach, keyboard line edits and mouse line
        /// edits.
        /// </summary>
        private void CreateCellCommandParamForEditLine(LadderBase.Command.Param.CellCommandParamBase param)
        {
            if (param == null)
            {
                // パラメータがない場合は処理を抜ける
                return;
            }
            // The shift command must be an LDEditorShiftCell. It receives the live current cell
            // and this grid's view model.
            if (param is LadderBase.Command.Param.ChangeConnectParam)
            {// LineにCellをくっつけたり、離したりする時に使われる


                // コマンドを取得
                LDEditorShiftCell command = ((LadderBase.Command.Param.ChangeConnectParam)param).ShiftCellCommand as LDEditorShiftCell;
                if (command == null)
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                command.CurrentCell = this.CurrentCell;
                command.LadderViewModel = EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID);
            }
            else if (param is LadderBase.Command.Param.EditLineCommandParam)
            {
                // コマンドを取得
                LadderBase.Command.Param.EditLineCommandParam editLine = (LadderBase.Command.Param.EditLineCommandParam)param;
                // Keyboard line edits carry a cell-move command, which must be an LDEditorCellMove
                // or a programming error is raised.
                LDEditorCellMove command = editLine.MoveCellCommand as LDEditorCellMove;
                if (command == null)
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                command.CurrentCell = this.CurrentCell;
                command.EditorGridModel = this.EditorGridModel;

                // Only a LEFT direction changes the target. CurrentGridPos is offset by (-1, 0),
                // while CurrentCell itself is not moved.
                if (LadderBase.Command.IF.MOVE_DERECTION.LEFT == editLine.Direction)
                {
                    editLine.CurrentGridPos = editLine.CurrentGridPos.Diff(-1, 0);
                }
            }
            // This is a separate `if`, not part of the chain above, so a mouse line-edit parameter
            // is still examined even if one of the earlier branches matched.
            if (param is LadderBase.Command.Param.EditLineMouseCommandParam)
            {
                LadderBase.Command.Param.EditLineMouseCommandParam editLine = (LadderBase.Command.Param.EditLineMouseCommandParam)param;
                this.CreateEditLineMouseCommandParam(editLine);
            }
        }
        private void CreateCellCommandParamForEditRowCol(LadderBase.Command.Param.CellCommandParamBase param)
        {
            if (param == null)
            {
                // パラメータがない場合は処理を抜ける
                return;
            }
            // For column insertion, ColCount is Right − Left + 1 of the active range. For example,
            // a selection from column 5 to column 7 gives 3.
            if (param is LadderBase.Command.Param.InsertColParam)
            {// 行列挿入カーソル左範囲選択
                // The new position takes its column from the range's left edge minus COL_OFFSET
                // and keeps the row computed earlier by CreateCommandParamSub.
                LadderBase.Command.Param.InsertColParam setSpan = (LadderBase.Command.Param.InsertColParam)param;
                // 選択範囲の列数を入力
                setSpan.ColCount = this.Selections.Ranges.ActiveRange.Right - this.Selections.Ranges.ActiveRange.Left + 1;
                //現在位置コマンドパラメータよりやや左寄りの位置を取得
                setSpan.CurrentGridPos = new Mileria.GXW3.Domain.Managed.Grid.GridPos(this.Selections.Ranges.ActiveRange.Left - LadderEditorDefine.COL_OFFSET, setSpan.CurrentGridPos.Row);
            }
        }
        /// <summary>
        /// Deleteキーを押下時のコマンドパラメータを生成します
        /// </summary>
        /// <param name="param">Deleteキー押下時に実行されるコマンドのパラメータ</param>
        private void CreateCellCommandParamForDeleteCell(LadderBase.Command.Param.CellCommandParamBase param)
        {
            if (param == null)
            {
                // パラメータがない場合は処理を抜ける
                return;
            }
            // BackSpace targets the cell before the cursor. The target steps one column left,
            // wraps to the end of the previous row when at the row start, and is then adjusted for
            // hidden spanned cells.
            if (param is LadderBase.Command.Param.BackSpaceCellCommandParam)
            {// ラダーBackSpace


                // コマンドを取得
                LadderBase.Command.Param.BackSpaceCellCommandParam cellCommandParam = (LadderBase.Command.Param.BackSpaceCellCommandParam)param;
                // NeedMoveUp is reset to false before the checks below, so it ends true only if
                // one of the later conditions sets it.
                LDEditorCellMove command = cellCommandParam.MoveCellCommand as LDEditorCellMove;

                // 　框未描画用の処理
                cellCommandParam.NeedMoveUp = false;

                // The move command must be an LDEditorCellMove, or a programming error is raised.
                if (command == null)
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                // 左端? ピン挿入or要素挿入位置の検査は不要で良い。PIN/要素の挿入時に上のロウのセルが企画外の＋になっているから。
                if (LadderEditorDefine.COL_POINTER_CELL - LadderEditorDefine.COL_OFFSET == cellCommandParam.CurrentGridPos.Col
                    || this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue is LadderViewCell.PIStatementViewCell
                    || this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue is LadderViewCell.NoteViewCell)
                {
                    // At row 0 of a block, the previous grid row belongs to the block above. The
                    // block ID is therefore looked up again from RowIndex − 1, and GetGridPos is
                    // given column ColCount so the position lands at that row's right end.
                    if (cellCommandParam.CurrentGridPos.Row == 0)
                    {
                        // 行が0でブロックが1以上ある?
                        cellCommandParam.CurrentBlockID = cellCommandParam.LadderViewModel.GetLadderBlockID(this.CurrentCell.RowIndex - 1 - LadderEditorDefine.ROW_OFFSET);
                        // GetGridPosでBlock意識された値返ってくるので行指定は値そのままで左になるように右端を求める。
                        cellCommandParam.CurrentGridPos = this.GetGridPos(this.CurrentCell.RowIndex - 1, this.ColCount, cellCommandParam.CurrentBlockID);
                    }
                    else
                    {
                        // ブロックが0でCellが先頭になったor行が1以上ある
                        cellCommandParam.CurrentGridPos = new Mileria.GXW3.Domain.Managed.Grid.GridPos(this.ColCount - LadderEditorDefine.COL_OFFSET, cellCommandParam.CurrentGridPos.Row - 1);
                    }
                }
                else
                {
                    // The ordinary case steps one column left in the same row. For example, column
                    // 4 in row 2 becomes column 3 in row 2.
                    cellCommandParam.CurrentGridPos = new Mileria.GXW3.Domain.Managed.Grid.GridPos(cellCommandParam.CurrentGridPos.Col - 1, cellCommandParam.CurrentGridPos.Row);
                }
                // ビューセルとして表示していない場合は
                Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.ViewCell viewCell = cellCommandParam.LadderViewModel.GetCell(cellCommandParam.CurrentBlockID, cellCommandParam.CurrentGridPos);

                // A hidden cell is covered by a spanning cell, so its span offsets are subtracted
                // to reach the visible owner. For example, position (5, 3) with LeftSpan 2 and
                // TopSpan 1 becomes (3, 2); the block ID is unchanged.
                if (viewCell is LadderViewCell.HiddenViewCell)
                {
                    // 次に削除するセルが見えていないのであれば、右上に見えてるセルへ移動する
                    // 垂直非表示になっている以上は、必ず前のロウに見えているセルがある
                    LadderViewCell.HiddenViewCell hidden = (LadderViewCell.HiddenViewCell)viewCell;

                    // ビューとして意識されていない左方向のセル数を求める。
                    // ビューとしての表示されているセルの左隣なら0,表示されているセルからSpainを加味して（-してるが）LeftSpan分左にあるなら1が求まる様にしたい。
                    cellCommandParam.CurrentGridPos = new Domain.Managed.Grid.GridPos(cellCommandParam.CurrentGridPos.Col - hidden.LeftSpan, cellCommandParam.CurrentGridPos.Row - hidden.TopSpan);

                    // When the covering cell is an IstCell, NeedMoveUp is set so the command moves
                    // the cursor up one row.
                    if (hidden.HiddenBy is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.IstCell)
                    {
                        // 非表示になっているセルが一時展開のIST命令で一時削除時表示位置を変更しているなら、1行UPしてやる必要がある
                        cellCommandParam.NeedMoveUp = true;
                    }
                }

                // The note check tests viewCell as fetched before the span adjustment above. It
                // sets NeedMoveUp for an element or variable that has a note, except at row 1 of a
                // PouCompositeGrid block.
                if (cellCommandParam.LadderViewModel.IsNoteVisible)
                {// 注釈表示ON?
                    if (viewCell is ElementViewCell && ((ElementViewCell)viewCell).Element.Note != null
                        || viewCell is VariableViewCell && ((VariableViewCell)viewCell).Note != null)
                    {
                        //レイヤーサブルーチン内の要素でないなら、PIN拡張行UP
                        if (!(cellCommandParam.LadderViewModel.LadderModel.GetLadderBlock(cellCommandParam.CurrentBlockID)
                            is Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid)
                            || 1 != cellCommandParam.CurrentGridPos.Row)
                        {
                            cellCommandParam.NeedMoveUp = true;
                        }
                    }
            }
                // With statements visible, a pointer cell whose pointer carries a PIStatement also
                // sets NeedMoveUp.
                if (cellCommandParam.LadderViewModel.IsStatementVisible
                    && viewCell is PointerViewCell && ((PointerViewCell)viewCell).Pointer.PIStatement != null)
                {
                    // 非表示になっているのがPIN拡張行でISTがあるなら削除すると１行上に移動
                    cellCommandParam.NeedMoveUp = true;
                }
                // SelectCell records the active range's top-left cell. The command then receives
                // the live cursor and the model.
                cellCommandParam.SelectCell = new LDGridCellSelector(this, this.Selections.Ranges.ActiveRange.Top, this.Selections.Ranges.ActiveRange.Left);
                // 削除コマンドを取得
                command.CurrentCell = this.CurrentCell;
                command.EditorGridModel = EditorGridModel;
            }
            else if (param is LadderBase.Command.Param.DeleteCommandParam)
            {// ラダーDELETE

                // コマンドパラメータを取得
                LadderBase.Command.Param.DeleteCommandParam cellCommandParam = (LadderBase.Command.Param.DeleteCommandParam)param;

                // 処理前のクリア
                cellCommandParam.DeleteElementInfo.Clear();
                // Both delete lists are cleared, and the selection is recorded before
                // CreateDeleteParam fills the lists from the current selection.
                cellCommandParam.DeleteRowInfo.Clear();
                cellCommandParam.SelectCell = new LDGridCellSelector(this, this.Selections.Ranges.ActiveRange.Top, this.Selections.Ranges.ActiveRange.Left);
                CreateDeleteParam(cellCommandParam);
            }
        }
        /// <summary>
        /// ウォッチ登録時のパラメータを生成を行う
        /// </summary>
        /// <param name="param">コマンドに渡すパラメータ</param>
        private void CreateCellCommandParamForWatch(LadderBase.Command.Param.CellCommandParamBase param)
        {
            // Handles watch registration. A batch registration leaves the parameter exactly as the
            // caller supplied it.
            if (param == null)
            {
                // パラメータがない場合は処理を抜ける
                return;
            }
            // ウォッチ登録
            if (param is LadderBase.Command.Param.RegistWatchCommandParam)
            {
                // コマンドパラメータを取得
                LadderBase.Command.Param.RegistWatchCommandParam cellCommandParam = (LadderBase.Command.Param.RegistWatchCommandParam)param;

                // バッチ登録はDialogから入力変数名を直接入力するので選択範囲は無視
                // この場合、カレント座標あたりのブロックへとする
                if (cellCommandParam.IsBatchRegist)
                {
                    // 何もしない
                }
                else
                {
                    // A non-batch registration gets this grid's view model and adapter, and its
                    // element list is emptied before it is rebuilt.
                    cellCommandParam.LadderViewModel = EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID);
                    cellCommandParam.PlatformAdapter = EditorGridModel.PlatformAdapter;
                    cellCommandParam.RegistElementInfo.Clear();

                    // The bare catch below takes any exception from this block, including the
                    // programming error raised when there is no current cell, and turns it into an
                    // empty RegistElementInfo.
                    try
                    {
                        List<Tuple<Mileria.GXW3.Domain.Managed.Lang.Id, List<Mileria.GXW3.Domain.Managed.Grid.GridPos>>> info;
                        Rectangle? rect;
                        // Fills info, a list of block IDs each paired with grid positions, from
                        // the current selection, along with an optional rectangle.
                        GetSelectedGridModelRange(out info, out rect);

                        // Auto registration throws away the selection result and builds a list
                        // with at most one entry, for the block under the cursor.
                        if (cellCommandParam.IsAutoRegist)
                        {
                            // カレント位置のブロック情報のみを取得
                            if (!this.CurrentCell.HasCurrentCell)
                            {
                                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                            }

                            info = new List<Tuple<Domain.Managed.Lang.Id, List<Domain.Managed.Grid.GridPos>>>();
                            // The block ID for the cursor row is found the same way as in
                            // CreateCommandParamSub, from RowIndex − ROW_OFFSET.
                            Domain.Managed.Lang.Id ladderBlockId = cellCommandParam.LadderViewModel.GetLadderBlockID(this.CurrentCell.RowIndex - LadderEditorDefine.ROW_OFFSET);
                            // An LDSystemException from the translation check is swallowed here,
                            // which leaves info empty. Any other exception reaches the outer
                            // catch.
                            try
                            {
                                if (cellCommandParam.LadderViewModel.LadderModel.IsTranslatedBlock(ladderBlockId))  // 変換済みかを調べる
                                {
                                    // The block is added with a null position list and only when
                                    // IsTranslatedBlock reports it as translated.
                                    info.Add(new Tuple<Domain.Managed.Lang.Id, List<Domain.Managed.Grid.GridPos>>(ladderBlockId, null));
                                }
                            }
                            catch (LDSystemException ) { }
                        }
                        else
                        {
                            // 選択しているバッチ情報を取得
                            GetSelectedGridModelRange(out info, out rect);
                        }
                        // 取得したバッチ情報を格納
                        cellCommandParam.RegistElementInfo = info;
                    }
                    catch
                    {
                        // 選択範囲が異常のため
                        // 登録要素情報を削除
                        cellCommandParam.RegistElementInfo = new List<Tuple<Mileria.GXW3.Domain.Managed.Lang.Id, List<Mileria.GXW3.Domain.Managed.Grid.GridPos>>>();
                    }
                }
            }
        }
    }
}
