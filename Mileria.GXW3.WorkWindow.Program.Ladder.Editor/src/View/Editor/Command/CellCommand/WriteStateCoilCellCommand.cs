/*
 * Handles the per-cell editing commands for a single-element coil cell in write state. Each
 * override either throws to refuse the operation or forwards to a shared helper on
 * WriteStateCellCommandBase. Only note editing and line editing carry their own logic. Note
 * editing reads the current note off the cell's element, shows a dialog seeded with it and hands
 * any result to the LadderProcessor. Line editing reloads the view model around the active row,
 * may create a line and then defers to the base. Every override takes the general CommandParamBase
 * and throws a programming error when it is not the concrete param type it needs.
 */
using System;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// 線モード時に、CoilCellCommand
    /// </summary>
    class WriteStateCoilCellCommand : WriteStateCellCommandBase
    {
        /// <summary>
        /// The processor is passed to the base, which exposes it as m_ladderProcessor for the note
        /// and line edits below.
        /// </summary>
        internal WriteStateCoilCellCommand(LadderProcessor ladderProcessor) : base(ladderProcessor)
        {

        }
        /// <summary>
        /// (UC)列削除(エラー)
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void DeleteCol(Param.CommandParamBase commandParam)
        {
            // Column deletion is refused outright on this cell kind, so the caller gets an
            // application error and the grid is not changed.
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
        }

        /// <summary>
        /// (UC)デバイス増加
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void IncrementDevice(Param.CommandParamBase commandParam)
        {
            // Delegates to the base helper shared with the other single-element cell commands; the
            // coil adds no rule of its own for stepping the device.
            this.IncrementDeviceForSingleElement(commandParam);
        }

        /// <summary>
        /// (UC)デバイス減少
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void DecrementDevice(Param.CommandParamBase commandParam)
        {
            this.DecrementDeviceForSingleElement(commandParam);
        }

        /// <summary>
        /// (UC)直接入力モードでセルコメント編集
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void EditComment(Param.CommandParamBase commandParam)
        {
            this.DoEditSingleCellComment(commandParam);
        }

        /// <summary>
        /// (UC)直接入力モードでセル引数編集
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void EditArgment(Param.CommandParamBase commandParam)
        {
            // The false argument is forwarded to the shared argument editor as it stands.
            this.DoEditSingleCellArgment(commandParam, false);
        }

        /// <summary>
        /// (UC)SimpleComment編集
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void SimpleEditComment(Param.CommandParamBase commandParam)
        {
            this.DoSimpleEditComment(commandParam);
        }

        /// <summary>
        /// (UC)コイル用の注釈編集ダイアログを表示する
        /// </summary>
        /// <param name="commandParam">ダイアログパラメーター</param>
        protected override void EditNote(Param.CommandParamBase commandParam)
        {
            // Only EditCellCommandParam carries the block ID, grid position and rectangles used
            // below, so any other param type is treated as a caller error.
            if (!(commandParam is Param.EditCellCommandParam))
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            Param.EditCellCommandParam param = commandParam as Param.EditCellCommandParam;

            // The cell is looked up from the view model at the cursor's block and grid position.
            Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.ViewCell viewCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);
            // A missing cell and a cell of the wrong kind both end in the same programming error.
            if (viewCell == null ||
                !(viewCell is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.SingleCellElementViewCell))
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.SingleCellElementViewCell singleCellViewCell = viewCell as Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.SingleCellElementViewCell;

            // These defaults describe an element with no note, storage type None and empty text,
            // and the dialog is seeded with them in that case.
            Mileria.GXW3.Domain.Managed.Lang.CommentStorageType type = Mileria.GXW3.Domain.Managed.Lang.CommentStorageType.None;
            string noteText = string.Empty;
            if (singleCellViewCell.Element.Note != null)
            {
                // The existing note is read as a Comment so that both its storage type and its
                // text can seed the dialog.
                type = (singleCellViewCell.Element.Note as Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Comment).StorageType;
                noteText = (singleCellViewCell.Element.Note as Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Comment).Text;
            }

            // The dialog param bundles the processor, view model, cursor position and screen
            // rectangles for the dialog. The new MoveCursorOriginator built here is later passed
            // to CreateNote as ViewOriginator.
            Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param.FollowCellDialogParam followCellParam = new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param.FollowCellDialogParam(m_ladderProcessor,
                param.LadderViewModel,
                param.PlatformAdapter,
                param.PouId,
                param.CurrentBlockID,
                param.CurrentGridPos,
                new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento.MoveCursorOriginator(param.SplitterControl),
                param.CellRectangle,
                param.LadderProgramRectangle);
            // MAX_NOTE_STRING_LENGTH from the base is passed as the length limit for the dialog; a
            // null result means no note is written.
            Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Note resultNote = GetResultNoteDialog(followCellParam, type, noteText, MAX_NOTE_STRING_LENGTH);

            if (resultNote != null)
            {
                // The note is written through the processor together with the originator taken
                // from the dialog param, so the same originator object accompanies the change.
                m_ladderProcessor.CreateNote(param.CurrentBlockID,
                                             param.CurrentGridPos,
                                             resultNote,
                                             followCellParam.ViewOriginator);
            }
        }

        /// <summary>
        /// (UC)デバイスコメント削除を呼び出す
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void DeleteDeviceComment(Param.CommandParamBase commandParam)
        {
            this.DoDeleteDeviceComment(commandParam);
        }

        /// <summary>
        /// (UC)線属性編集可能かを取得する
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void GetLineContactable(Param.CommandParamBase commandParam)
        {
            // In write state a coil cell is always reported as line-contactable; the param type
            // check is the only way this can fail.
            if (!(commandParam is Param.GetLineContactableCommandParam))
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            (commandParam as Param.GetLineContactableCommandParam).IsLineContactable = true;
        }

        /// <summary>
        /// (UC)線属性編集
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void EditLineCommand(Param.CommandParamBase commandParam)
        {
            if (!(commandParam is Param.EditLineCommandParam))
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            Param.EditLineCommandParam param = commandParam as Param.EditLineCommandParam;

            // Row 1 is the fallback when there is no active grid pane, so the reload below always
            // receives a row.
            int currenRow = 1;
            if (param.SplitterControl != null && param.SplitterControl.ActivePane is LDEditorGridControl)
            {
                currenRow = (param.SplitterControl.ActivePane as LDEditorGridControl).CurrentCell.RowIndex;
            }
            // The grid row is converted by subtracting ROW_OFFSET, and the view model is reloaded
            // at that row before the block is examined. With the fallback row 1 the argument is 1
            // - ROW_OFFSET.
            param.LadderViewModel.LoadWithUnloadCash(currenRow - Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common.LadderEditorDefine.ROW_OFFSET);

            // A line is created only when the current block is a PouCompositeGrid; for any other
            // block type only the base handling runs.
            if (param.LadderViewModel.LadderModel.GetLadderBlock(param.CurrentBlockID) is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid)
            { 
                m_ladderProcessor.CreateLine(param.CurrentBlockID,
                                         param.CurrentGridPos,
                                         param.RowCount,
                                         param.ColCount,
                                         new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento.MoveCursorOriginator(param.SplitterControl));
            }

            // The base handling runs in every case, after any line creation.
            base.EditLineCommand(commandParam);
        }
    }
}
