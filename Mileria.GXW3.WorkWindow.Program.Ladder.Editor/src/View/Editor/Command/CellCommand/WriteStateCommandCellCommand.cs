/*
 * Handles cell commands for a command cell in write state, where the behaviour depends on whether
 * the cell's element is a coil and whether the cell is the last command cell in its block. Note
 * editing follows the coil cell version but refuses elements that are not coils. Comment editing
 * turns every argument variable into a user string for the device comment dialog. Line editing and
 * the line-contactable query test the same conditions: a PouCompositeGrid block whose current cell
 * the LadderProcessor reports through IsLastCommandViewCell. As a result, the query answers true
 * wherever line editing would create a line. Each override rejects a param of the wrong concrete
 * type with a programming error.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// 線モード時に、CommandCellコマンド
    /// </summary>
    class WriteStateCommandCellCommand : WriteStateCellCommandBase
    {
        internal WriteStateCommandCellCommand(LadderProcessor ladderProcessor) : base(ladderProcessor)
        {

        }
        /// <summary>
        /// (UC)極性反転を呼び出す
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ChangePFN(Param.CommandParamBase commandParam)
        {
            // Delegates straight to the base routine, with no check of this cell's own before the
            // change.
            this.DoReveseCalc(commandParam);
        }

        /// <summary>
        /// (UC)コイル用の注釈編集ダイアログを表示する
        /// </summary>
        /// <param name="commandParam">ダイアログパラメーター</param>
        protected override void EditNote(Param.CommandParamBase commandParam)
        {
            // The concrete param type is required because the block ID, grid position and
            // rectangles used below exist only on EditCellCommandParam.
            if (!(commandParam is Param.EditCellCommandParam))
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            Param.EditCellCommandParam param = commandParam as Param.EditCellCommandParam;

            Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.ViewCell viewCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);
            // A null cell and a cell that is not a command cell both end in the same programming
            // error.
            if (viewCell == null ||
                !(viewCell is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.CommandViewCell))
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.CommandViewCell cmdViewCell = viewCell as Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.CommandViewCell;

            // A command element that is not a coil cannot take a note. This is reported as an
            // application error rather than the programming error used for the type checks above.
            if (!cmdViewCell.Element.IsCoil)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.Cant_Edit_Note);
            }

            // With no note on the element, the dialog opens with empty text and storage type None.
            string noteText = string.Empty;

            Mileria.GXW3.Domain.Managed.Lang.CommentStorageType type = Mileria.GXW3.Domain.Managed.Lang.CommentStorageType.None;
            if (cmdViewCell.Element.Note != null)
            {
                // Both the storage type and the text are taken from the existing note, read as a
                // Comment.
                type = (cmdViewCell.Element.Note as Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Comment).StorageType;
                noteText = (cmdViewCell.Element.Note as Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Comment).Text;
            }

            // The MoveCursorOriginator built here travels inside the dialog param and is later
            // handed to CreateNote as ViewOriginator.
            Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param.FollowCellDialogParam followCellParam = new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param.FollowCellDialogParam(m_ladderProcessor,
                param.LadderViewModel,
                param.PlatformAdapter,
                param.PouId,
                param.CurrentBlockID,
                param.CurrentGridPos,
                new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento.MoveCursorOriginator(param.SplitterControl),
                param.CellRectangle,
                param.LadderProgramRectangle);

            // A null result means the dialog produced no note, so nothing is written.
            Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Note resultNote = GetResultNoteDialog(followCellParam, type, noteText, MAX_NOTE_STRING_LENGTH);

            if (resultNote != null)
            {
                // The processor creates the note at the same block and grid position that the
                // dialog was opened for.
                m_ladderProcessor.CreateNote(param.CurrentBlockID,
                                             param.CurrentGridPos,
                                             resultNote,
                                             followCellParam.ViewOriginator);
            }
        }


        /// <summary>
        /// (UC)直接入力モードでセルコメント編集
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void EditComment(Param.CommandParamBase commandParam)
        {
            // Only EditCellCommandParam carries the view model and platform adapter used to read
            // the arguments.
            if (!(commandParam is Param.EditCellCommandParam))
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            Param.EditCellCommandParam param = commandParam as Param.EditCellCommandParam;

            Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.ViewCell viewCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);
            // The is test is also false for a null cell, so a missing cell reaches the same error
            // without a separate null check.
            if (!(viewCell is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.CommandViewCell))
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.CommandViewCell cmdViewCell = viewCell as Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.CommandViewCell;

            // One string is built per argument, in the order of the element's Args; an element
            // with no arguments gives the dialog an empty list.
            List<string> argStrings = new List<string>();
            foreach (Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.CircuitElementVariableArg arg in cmdViewCell.Element.Args)
            {
                // Each argument variable is rendered by the platform adapter in its user form; the
                // false flag is passed as it stands.
                argStrings.Add(param.PlatformAdapter.VariableToUserString(arg.Variable, false));
            }
            // The original param is passed on to the base dialog helper together with the argument
            // strings.
            this.DoShowDeviceCommentEditDialog(commandParam, argStrings);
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

            // Row 1 is the fallback when there is no active grid pane.
            int currenRow = 1;
            if (param.SplitterControl != null && param.SplitterControl.ActivePane is LDEditorGridControl)
            {
                currenRow = (param.SplitterControl.ActivePane as LDEditorGridControl).CurrentCell.RowIndex;
            }
            // The grid row minus ROW_OFFSET is reloaded before the block test. With the fallback
            // row 1, this passes 1 - ROW_OFFSET.
            param.LadderViewModel.LoadWithUnloadCash(currenRow - Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common.LadderEditorDefine.ROW_OFFSET);

            // Lines are created only inside a PouCompositeGrid block.
            if (param.LadderViewModel.LadderModel.GetLadderBlock(param.CurrentBlockID) is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid)
            {
                // Within such a block, a line is created only when the processor reports this cell
                // as the last command cell. This is the same pair of conditions that
                // GetLineContactable checks.
                if (m_ladderProcessor.IsLastCommandViewCell(param.CurrentBlockID, param.CurrentGridPos))
                {
                    m_ladderProcessor.CreateLine(param.CurrentBlockID,
                                                 param.CurrentGridPos,
                                                 param.RowCount,
                                                 param.ColCount,
                                                 new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento.MoveCursorOriginator(param.SplitterControl));
                }
            }

            // The base handling runs whether or not a line was created.
            base.EditLineCommand(commandParam);
        }

        /// <summary>
        /// (UC)線属性編集引数取得
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void GetLineContactable(Param.CommandParamBase commandParam)
        {
            if (!(commandParam is Param.GetLineContactableCommandParam))
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            Param.GetLineContactableCommandParam param = commandParam as Param.GetLineContactableCommandParam;

            // The flag starts false, so any condition that fails below leaves the cell reported as
            // not line-contactable.
            param.IsLineContactable = false;

            if (param.LadderViewModel.LadderModel.GetLadderBlock(param.CurrentBlockID) is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid)
            {
                // The flag is true only for the last command cell of a PouCompositeGrid block,
                // matching the condition EditLineCommand uses to create a line.
                if (m_ladderProcessor.IsLastCommandViewCell(param.CurrentBlockID, param.CurrentGridPos))
                {
                    param.IsLineContactable = true;
                }
            }
        }
    }
}
