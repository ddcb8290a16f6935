/*
 * Extends the ladder editor grid control with cursor positioning, edit-dialog control and
 * selection conversion. Arrow-key positions on a function-block argument column jump to the next
 * empty argument slot. Dialog moves run as editor commands or direct grid cursor moves, and the
 * open dialog's parameters are then re-synced to the new current cell. Selections are turned from
 * grid coordinates, which include row and column offsets, into per-block lists of block-relative
 * positions in row-major order. Those lists feed the copyability command that decides whether an
 * OLE drag may start.
 */
using System;
using System.Linq;

using System.Collections.Generic;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.Domain.Managed.Grid;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    ///   <para> LD Editor Control </para>
    /// </summary>
    public partial class LDEditorGridControl : GridControl, IGridControlAccesor
    {
        #region Support FBFUN Arg Input

        /// <summary>
        /// <para>Determine whether arrangement of ArgGrid and NoteArg is FBFUN or not.</para>
        /// <para>FBFUN uses special cursor positioning in such case of pressing arrow key.</para>
        /// <para>The distance between ArgGrid and NoteArg which represents each other is always one row.</para>
        /// <para>Whenerver the first ArgGrid has been changed to correspond with Note on each row, calculate final  position.</para>
        /// </summary>
        private GridPos SupportFBFUNArgInput(GridPos viewPos, int piStatement, Id blockID, FlatGridGeometry flatGridGeometry)
        {
            // The block is looked up through the model processor; if it is not a PouCompositeGrid,
            // or no geometry is given, the requested position is returned unchanged.
            PouCompositeGrid block = EditorGridModel.m_processor.GetLadderBlock(blockID) as PouCompositeGrid;
            if (block == null)
            {
                return viewPos;
            }
            if (flatGridGeometry == null)
            {
                return viewPos;
            }
            // The in-argument cursor column is the last column of the input area and the
            // out-argument column is the first column of the output area. Candidate rows start one
            // row below the statement row.
            LadderViewModel ladderViewModel = this.EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID);
            int endInArgCol = flatGridGeometry.PouInArgEndCol;
            int startOutArgCol = flatGridGeometry.PouOutArgStartCol;
            int topYPosition = piStatement + 1;
            List<GridPos> inrgs = new List<GridPos>();
            List<GridPos> outrgs = new List<GridPos>();
            int argMax = Math.Max(block.InGrids.Count, block.OutGrids.Count);
            // Walks argument indices up to the larger of the input and output counts, so a block
            // with 3 inputs and 1 output still visits index 2 for its inputs alone.
            for (int i = 0; i < argMax; ++i)
            {
                // HasNoteArgGrid reports through its out parameter how many note rows belong to
                // the output argument at this index. That size is added when the row cursor
                // advances.
                int sizeCommentIn = 0;
                if (block.OutGrids.Count > i)
                {
                    ArgGrid argOut = block.OutGrids[i];
                    if(argOut != null)
                    {
                        ladderViewModel.LadderModel.HasNoteArgGrid(argOut, i, false, out sizeCommentIn);
                    }
                }
                // In
                int rowSizeIn = 0;
                if (i < block.InGrids.Count)
                {
                    rowSizeIn = block.InGrids[i].Dimension.RowSize;

                    // Only empty arguments become jump targets. The target is moved one row down
                    // when the cell at the output end column on that row is hidden or a note, so
                    // it lands below the note.
                    if (ladderViewModel.LadderModel.IsFBFUNArgEmpty(block.InGrids[i], true))
                    {
                        GridPos inPos = new GridPos(endInArgCol, topYPosition);
                        ViewCell cell = ladderViewModel.GetViewCell(blockID, new GridPos(flatGridGeometry.PouOutArgEndCol, inPos.Row));
                        if (cell is HiddenViewCell || cell is NoteViewCell)
                        {
                            inPos = new GridPos(inPos.Col, inPos.Row + 1); 
                        }
                        inrgs.Add(inPos);
                    }
                }

                // Out
                int rowSizeOut = 0;
                if (i < block.OutGrids.Count)
                {
                    rowSizeOut = block.OutGrids[i].Dimension.RowSize;

                    if (ladderViewModel.LadderModel.IsFBFUNArgEmpty(block.OutGrids[i], false))
                    {
                        GridPos outPos = new GridPos(startOutArgCol, topYPosition);
                        ViewCell cell = ladderViewModel.GetViewCell(blockID, new GridPos(flatGridGeometry.PouOutArgEndCol, outPos.Row));
                        if (cell is HiddenViewCell || cell is NoteViewCell)
                        {
                            outPos = new GridPos(outPos.Col, outPos.Row + 1); 
                        }
                        outrgs.Add(outPos);
                    }
                }

                // Advances to the next argument by the taller of the two argument heights plus the
                // note rows. For example, a start of 4 with heights 1 and 2 and a 1-row note gives
                // 4 + 2 + 1 = 7.
                topYPosition += Math.Max(rowSizeIn, rowSizeOut) + sizeCommentIn;
            }

            // On the input column the first empty input below the current row is chosen. If there
            // is none, the first output candidate on a row above 0 is taken, which moves the
            // cursor over to the output column.
            if (viewPos.Col == endInArgCol)
            {
                foreach (GridPos each in inrgs)
                {
                    if (viewPos.Row < each.Row)
                    {
                        return each;
                    }
                };
                foreach (GridPos each in outrgs)
                {
                    if (0 < each.Row)
                    {
                        return each;
                    }
                }
            }
            else if (viewPos.Col == startOutArgCol)
            {
                foreach (GridPos each in outrgs)
                {
                    if (viewPos.Row < each.Row)
                    {
                        return each;
                    }
                }
            }
            // A column that matches neither argument column, or one with no candidate below it,
            // keeps the original position.
            return viewPos;
        }
        #endregion


        #region Move Dialog interface
        /// <summary>
        ///   <para> Move cell to appointed direction </para>
        /// </summary>
        /// <param name="direction"> direction of the moving </param>
        internal void MoveDialog(MoveDirection direction)
        {
            // Left and right moves go through the editor's move-cell command. Up and down move the
            // grid's current cell directly. Any other direction returns before the dialog is
            // updated.
            try
            {
                MoveCellCommandParam moveCellCommandParam = null;
                LDEditorCellMove Move = new LDEditorCellMove();

                switch (direction)
                {
                    case MoveDirection.LEFT:
                        moveCellCommandParam = new MoveCellCommandParam(MOVE_DERECTION.LEFT, Move);
                        break;
                    case MoveDirection.RIGHT:
                        moveCellCommandParam = new MoveCellCommandParam(MOVE_DERECTION.RIGHT, Move);
                        break;
                    case MoveDirection.DOWN:
                        this.CurrentCell.MoveDown();
                        break;
                    case MoveDirection.UP:
                        this.CurrentCell.MoveUp();
                        break;
                    default:
                        return;
                };
                if (moveCellCommandParam != null)
                {
                    // Make command
                    CommandInfo commandInfo = new CommandInfo(COMMAND_TYPE.MOVE_CELL_COMMAND, moveCellCommandParam);
                    // Execute command
                    DoCommand(commandInfo);
                }
                // The position of Grid was changed by moving command.
                // So updating dialog position by new cell position.
                UpdateDialogParam(DialogContext.DialogParam);
                // Updating dialog layout.
                DialogContext.Dialog.UpdateParamMove(DialogContext.DialogParam);
            }
            catch (LDApplicationException ex)
            {
                // Application errors are reported with the current function mode and the POU that
                // owns this ladder body, found through the body element's parent id.
                int mode = this.EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong pouId = this.EditorGridModel.PlatformAdapter.GetLdBodyElement(this.EditorGridModel.LdBodyId).Parent.Id;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou pou = this.EditorGridModel.PlatformAdapter.GetPouElement(pouId);

                LDEditorErrorMessage.ShowErrorMessage(ex, pou, mode);
            }
            catch (System.OutOfMemoryException ex)
            {
                // Out-of-memory is reported as a system error carrying the OUT_OF_MEMORY_ERROR
                // code instead of the original exception.
                LDEditorErrorMessage.ShowErrorMessage(new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR));
            }
        }

        #region Update Dialog Param.

        /// <summary>
        /// Converts the grid row and column into a block position and pushes it into the dialog
        /// parameters. Dialogs that follow the cell also receive the current cell's bounds in
        /// screen coordinates: the renderer gives client coordinates, and only the top-left corner
        /// is translated while width and height are kept. Expert and line dialog types are
        /// refreshed only on this following-cell branch, with the current ContinueButton state.
        /// Other parameter types get just the block and position.
        /// </summary>
        private void UpdateDialogParam(DialogParamBase dialogParam, int row, int col, Id blockID)
        {
            try
            {
                GridPos pos = GetGridPos(row, col, blockID);

                if (dialogParam is FollowCellDialogParam)
                {
                    Rectangle rect = this.CurrentCell.Renderer.GetCellBoundsCore(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex);
                    Point point = this.PointToScreen(new Point(rect.X, rect.Y));
                    rect.X = point.X;
                    rect.Y = point.Y;

                    (dialogParam as FollowCellDialogParam).UpdateCellPos(blockID, pos, rect);

                    if (dialogParam is ExpertDialogParam)
                    {
                        (dialogParam as ExpertDialogParam).UpdateDialogType(ExpertDialogParam.ExpertCircuitType.CurrentCell, ExpertDialogParam.ExpertInitTextType.CurrentCell, ContinueButton);
                    }
                    else if (dialogParam is LineDialogParam)
                    {
                        (dialogParam as LineDialogParam).UpdateDialogType((dialogParam as LineDialogParam).DialogType, ContinueButton);
                    }
                }
                else
                {
                    dialogParam.UpdateCellPos(blockID, pos);
                }
            }
            catch (LDApplicationException ex)
            {
                int mode = this.EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong pouId = this.EditorGridModel.PlatformAdapter.GetLdBodyElement(this.EditorGridModel.LdBodyId).Parent.Id;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou pou = this.EditorGridModel.PlatformAdapter.GetPouElement(pouId);

                LDEditorErrorMessage.ShowErrorMessage(ex, pou, mode);
            }
            catch (System.OutOfMemoryException ex)
            {
                LDEditorErrorMessage.ShowErrorMessage(new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR));
            }
        }

        /// <summary>
        /// Resolves the current cell and its owning block, then delegates to the overload above.
        /// The block is found from the grid row minus ROW_OFFSET, the ladder view model's row
        /// space.
        /// </summary>
        private void UpdateDialogParam(DialogParamBase dialogParam)
        {
            try
            {
                if (this.CurrentCellInfo == null)
                {
                    return;      // "Moving dialog" command can't receive active cell
                }
                int row = this.CurrentCellInfo.RowIndex;
                int col = this.CurrentCellInfo.ColIndex;
                Id blockID = this.EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID).GetLadderBlockID((row - LadderEditorDefine.ROW_OFFSET));

                UpdateDialogParam(dialogParam, row, col, blockID);
            }
            catch
            {
                // Any failure here, whatever its type, is shown as an out-of-memory system error.
                LDEditorErrorMessage.ShowErrorMessage(new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR));
            }
        }

        #endregion
        #endregion

        #region EditDialog interface
        // continue button interface
        internal void ChangeContinue()
        {
            // Toggles the flag that UpdateDialogParam passes to expert and line dialog parameters.
            this.ContinueButton = !this.ContinueButton;
        }

        // The Dialog Window is switched by the contents of an inputted dialog command
        internal void ChangeDialog(CommandParam editCommand)
        {
            try
            {
                CommandInfo commandInfo = null;
                // While the instruction edit form is open, the circuit dialog is requested in
                // character mode with the edited data. Otherwise a new-circuit dialog is requested
                // with empty parameters.
                if (this.DialogContext.Dialog is InstructionEditForm)
                {
                    commandInfo = new CommandInfo(COMMAND_TYPE.Show_Circuit_Dialog_Command, new EditCellCommandParam(INITIAL_DLG_TYPE.CHAR_DLG, editCommand.EditData));
                }
                else
                {
                    commandInfo = new CommandInfo(COMMAND_TYPE.SHOW_NEW_CIRCUIT_DIAROG_COMMAND, new EditCellCommandParam());
                }
                // The incoming parameter is stored before DoCommand runs, so it is already set
                // while the command executes.
                this.dialogCommandParam = editCommand;
                DoCommand(commandInfo);
            }
            catch (System.OutOfMemoryException ex)
            {
                LDEditorErrorMessage.ShowErrorMessage(ex);
            }
        }
        #endregion

        #region private method

        /// <summary>
        /// <para>Convert Syncfusion's RangeInfo object to Ladder's Model data.</para>
        /// </summary>
        protected void ConvertToGridModelRange(GridRangeInfo rangeInfo,
                out List<Tuple<Id, List<GridPos>>> gridModelRangeList,
                out Rectangle? rect)
        {
            // The outputs are cleared first so they are defined even when an exception leaves the
            // method.
            gridModelRangeList = null;
            rect = null;

            try
            {
                gridModelRangeList = new List<Tuple<Id, List<GridPos>>>();
                int fromCol = rangeInfo.Left - LadderEditorDefine.COL_OFFSET;
                int rangeWidth = rangeInfo.Width;
                // Leading hidden columns are skipped for the rectangle, with the width shrinking
                // by one per skipped column. If the range starts on one hidden column, the
                // rectangle starts one column later and is one column narrower.
                while (this.HideCols[fromCol + LadderEditorDefine.COL_OFFSET])
                {
                    fromCol++;
                    rangeWidth--;
                }

                // The rectangle is in model coordinates, with offsets removed from the left and
                // top; height is taken as is.
                rect = new Rectangle(
                    fromCol,
                    (rangeInfo.Top - LadderEditorDefine.ROW_OFFSET),
                    rangeWidth,
                    rangeInfo.Height);

                LadderViewModel vm = this.EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID);
                // Each row is mapped to its block, and the helper receives the row relative to
                // that block's top. The column start passed on is the unadjusted left edge,
                // because the helper skips hidden columns one by one.
                for (int row = rangeInfo.Top - LadderEditorDefine.ROW_OFFSET; row < rangeInfo.Bottom; row++)
                {
                    Id blockID = vm.GetLadderBlockID(row);
                    BlockGridRowInfo rowInfo = vm.GetLadderBlockRow(blockID);
                    ConvertToGridModelRange(blockID,
                                            row - rowInfo.Top,
                                            rangeInfo.Left - LadderEditorDefine.COL_OFFSET,
                                            rangeInfo.Right,
                                            rangeInfo.RangeType,
                                            gridModelRangeList);
                }
            }
            catch (System.OutOfMemoryException ex)
            {
                // Out-of-memory and application exceptions propagate; every other exception is
                // replaced by a PROGRAMMING_ERROR system exception.
                throw ex;
            }
            catch (LDApplicationException ex)
            {
                throw ex;
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Adds one row of a range to the block's entry, creating the entry on first use so each
        /// block appears at most once in the list. For cell or column ranges, every visible column
        /// from fromCol up to toCol (exclusive) is added as a block-relative position, in column
        /// order. For row ranges the entry is created with a null position list instead of
        /// individual cells; an existing entry is left untouched.
        /// </summary>
        private void ConvertToGridModelRange(Id blockId, int row, int fromCol, int toCol, GridRangeInfoType rangeInfoType,
            List<Tuple<Id, List<GridPos>>> gridModelRangeList)
        {
            try
            {
                Tuple<Id, List<GridPos>> block = gridModelRangeList.Find((eachValue) => { return eachValue.Item1.Equals(blockId); });
                if (rangeInfoType != GridRangeInfoType.Rows)
                {
                    // Blockごとのレンジリストを記憶する
                    if (block == null)
                    {
                        block = Tuple.Create(blockId, new List<GridPos>());
                        gridModelRangeList.Add(block);
                    }

                    for (int col = fromCol; col < toCol; col++)
                    {
                        if (!this.HideCols[col + LadderEditorDefine.COL_OFFSET])
                        {
                            block.Item2.Add(new GridPos(col, row));
                        }
                    }
                }
                else
                {
                    if (block == null)
                    {
                        block = Tuple.Create(blockId, (List<GridPos>)null);
                        gridModelRangeList.Add(block);
                    }
                }
            }
            catch (System.OutOfMemoryException)
            {
                throw;
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Collects every selected range into one per-block position list and one bounding
        /// rectangle. Ranges are processed top-down, so per-block entries are created in
        /// top-to-bottom order. Both outputs stay null when conversion fails.
        /// </summary>
        private void GetSelectedGridModelRange(out List<Tuple<Id, List<GridPos>>> selectedPosTupleList, out Rectangle? rect)
        {
            selectedPosTupleList = null;
            rect = null;

            try
            {
                GridRangeInfoList selectedRanges = null;
                base.Selections.GetSelectedRanges(out selectedRanges, true);

                selectedPosTupleList = new List<Tuple<Id, List<GridPos>>>();
                // Selectはソートされない
                foreach (GridRangeInfo range in selectedRanges.Cast<GridRangeInfo>().OrderBy(range => range.Top))
                {
                    List<Tuple<Id, List<GridPos>>> gridModelRangeList = null;
                    Rectangle? tmpRect = null;
                    ConvertToGridModelRange(range, out gridModelRangeList, out tmpRect);
                    MergeBlockRange(gridModelRangeList, selectedPosTupleList);
                    if (rect == null)
                    {
                        rect = tmpRect;
                    }
                    else
                    {
                        // Builds the union rectangle. Merging (2,1,3,2) with (4,5,2,1) gives left
                        // 2, top 1, right max(5,6)=6, bottom max(3,6)=6, so the result is
                        // (2,1,4,5).
                        rect = new Rectangle(
                                Math.Min(rect.Value.Left, tmpRect.Value.Left),
                                Math.Min(rect.Value.Top, tmpRect.Value.Top),
                                Math.Max(rect.Value.Right, tmpRect.Value.Right) - Math.Min(rect.Value.Left, tmpRect.Value.Left),
                                Math.Max(rect.Value.Bottom, tmpRect.Value.Bottom) - Math.Min(rect.Value.Top, tmpRect.Value.Top)
                            );
                    }
                }
            }
            catch (System.OutOfMemoryException ex)
            {
                throw ex;
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Merges per-block ranges into the accumulated list. An unseen block's tuple is added as
        /// the same object. A source entry with a null list replaces the existing entry for that
        /// block, so a row selection overrides earlier cell selections. Otherwise each position is
        /// inserted without duplicates.
        /// </summary>
        private void MergeBlockRange(
            List<Tuple<Id, List<GridPos>>> srcRanges,
            List<Tuple<Id, List<GridPos>>> destRanges)
        {
            try
            {
                foreach (Tuple<Id, List<GridPos>> eachRange in srcRanges)
                {
                    Tuple<Id, List<GridPos>> dest = destRanges.Find((eachValue) => { return eachValue.Item1.Equals(eachRange.Item1); });
                    if (dest == null)
                    {
                        destRanges.Add(eachRange);
                    }
                    else if (eachRange.Item2 == null)
                    {
                        destRanges.Remove(dest);
                        destRanges.Add(eachRange);
                    }
                    else
                    {
                        foreach (GridPos pos in eachRange.Item2)
                        {
                            InsertGridPos(pos, dest.Item2);
                        }
                    }
                }
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Inserts a position into a list kept in row-major order, ignoring exact duplicates. The
        /// new position goes before the first entry with a greater row, or the same row and a
        /// greater column. Inserting column 5, row 1 into [(col 2,row 1),(col 0,row 2)] places it
        /// at index 1. Order holds only if the list was already sorted.
        /// </summary>
        private void InsertGridPos(GridPos srcPos, List<GridPos> destList)
        {
            try
            {
                if (-1 != destList.FindIndex(pos => (pos.Row == srcPos.Row && pos.Col == srcPos.Col)))
                {
                    return;
                }

                int index = destList.FindIndex(pos => (pos.Row > srcPos.Row || (pos.Row == srcPos.Row && pos.Col > srcPos.Col)));
                if (-1 == index)
                {
                    destList.Add(srcPos);
                }
                else
                {
                    destList.Insert(index, srcPos);
                }
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Converts only the last range in the selection list. Both outputs stay null when nothing
        /// is selected.
        /// </summary>
        private void GetSelectedGridModelLastRange(
            out List<Tuple<Id, List<GridPos>>> selectedPosTupleList,
            out Rectangle? rect)
        {
            selectedPosTupleList = null;
            rect = null;
            try
            {
                GridRangeInfoList selectedRanges = null;
                base.Selections.GetSelectedRanges(out selectedRanges, true);
                if (selectedRanges != null && 0 < selectedRanges.Count)
                {
                    ConvertToGridModelRange(selectedRanges[selectedRanges.Count - 1], out selectedPosTupleList, out rect);
                }
            }
            catch (System.OutOfMemoryException ex)
            {
                throw ex;
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        /// <summary>
        /// Maps a screen point to its owning block and the position within that block. The point is
        /// converted to client coordinates, then to a grid cell, and the row and column offsets are
        /// removed before the row is made relative to the block's top row.
        /// </summary>
        private Tuple<Id, GridPos> GetCursorPos(int screenPosX, int screenPosY)
        {
            try
            {
                int row = 0;
                int col = 0;
                this.PointToRowCol(this.PointToClient(new Point(screenPosX, screenPosY)), out row, out col);
                row = row - LadderEditorDefine.ROW_OFFSET;
                col = col - LadderEditorDefine.COL_OFFSET;

                LadderViewModel vm = this.EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID);
                Id blockID = vm.GetLadderBlockID(row);

                BlockGridRowInfo rowInfo = vm.GetLadderBlockRow(blockID);
                GridPos pos = new GridPos(col, row - rowInfo.Top);
                return Tuple.Create(blockID, pos);
            }
            catch (System.OutOfMemoryException)
            {
                throw;
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Identifies this editor instance; IsMySession compares an incoming id against its default
        /// string form.
        /// </summary>
        internal System.Guid EditorControlId { get; set; }

        /// <summary>
        /// The comparison is an exact string match against the default Guid format (lowercase,
        /// hyphenated), so an id in another format or case does not match.
        /// </summary>
        private bool IsMySession(string id)
        {
            return this.EditorControlId.ToString() == id;
        }
        /// <summary>
        /// Bit 8 of DragEventArgs.KeyState is the CTRL key.
        /// </summary>
        private bool IsCtrlKeyPressed(DragEventArgs dragEventArgs)
        {
            return 0 < (dragEventArgs.KeyState & 0x8);
        }

        /// <summary>
        /// Bit 4 of DragEventArgs.KeyState is the SHIFT key.
        /// </summary>
        private bool IsShiftKeyPressed(DragEventArgs dragEventArgs)
        {
            return 0 < (dragEventArgs.KeyState & 0x04);
        }
        #endregion
        #region virtual method
        /// <summary>
        /// Decides whether a selected range may start an OLE drag. The drag is cancelled when edit
        /// icons are enabled and the cursor is near a cell, or when copying is not allowed at all.
        /// Otherwise the range is converted to block positions and the copyability command decides,
        /// writing its result into the parameter object read afterwards. Any exception also cancels
        /// the drag.
        /// </summary>
        internal virtual void OnQueryCanOleDragRange(object sender, GridQueryCanOleDragRangeEventArgs eventArgs)
        {
            try
            {
                int row = 0;
                int col = 0;
                if (this.EditorGridModel.Option.IsEnableEditIcon &&
                    GetNearCell(this.PointToClient(Cursor.Position), out row, out col))
                {
                    eventArgs.Cancel = true;
                    return;
                }

                if (!IsCopyable())
                {
                    eventArgs.Cancel = true;
                    return;
                }

                // コピー実行判断
                List<Tuple<Id, List<GridPos>>> selectedPosTupleList = null;
                Rectangle? rect = null;
                ConvertToGridModelRange(eventArgs.Range, out selectedPosTupleList, out rect);

                GetCopyabilityCommandParam copyAbilityCommandParam = new GetCopyabilityCommandParam(selectedPosTupleList);
                CommandInfo copyAbilityCommand = new CommandInfo(COMMAND_TYPE.GET_COPYABILITY_COMMAND, copyAbilityCommandParam);
                this.DoCommand(copyAbilityCommand);

                eventArgs.Cancel = !copyAbilityCommandParam.IsCopyable;
            }
            catch
            {
                eventArgs.Cancel = true;
                return;
            }
        }
        #endregion
    }
}
