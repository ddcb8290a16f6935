/*
 * Handles editing requests on a note cell. Structural edits such as inserting or deleting a
 * column, insert-paste and every line dialog are refused with application exceptions. Note content
 * changes reach LadderProcessor in two ways: ChangeNoteType for a storage-type change, and
 * CreateNote for text entered either in a dialog (ShowNewCircuitDialog, which EditNote reuses) or
 * in the inline argument editor (EditArgment). Comment editing does not target the note itself but
 * the cell one row below it, and collects that cell's argument or device names for the device
 * comment dialog. Each handler that reads its parameter first checks its type and throws a
 * programming-error LDSystemException if the type does not match.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    using Mileria.GXW3.Domain.Managed.Grid;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
    using Mileria.GXW3.Standard.Managed;
    using System.Collections.Generic;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;


    /// <summary>
    /// ラダープログラムの作成（編集中の命令入力）で扱うコマンドの1つです。
    /// ラダーの入力状態を管理します。
    /// </summary>
    internal class WriteStateNoteCellCommand : WriteStateCellCommandBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderProcessor">ローカル管理</param>
        internal WriteStateNoteCellCommand(LadderProcessor ladderProcessor)
            : base(ladderProcessor)
        {
        }

        /// <see cref="WriteStateCellCommandBase.ChangeStrageType(CommandParamBase)" /> 
        protected override void ChangeStrageType(CommandParamBase commandParam)
        {
            // The check runs before the cast on the next line, so a parameter of any other type
            // fails with a programming error.
            if (!(commandParam is CellCommandParamBase))
            {
                throw new
                    LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            CellCommandParamBase cellParam = commandParam as CellCommandParamBase;
            // Passes the cell's block and grid position together with a MoveCursorOriginator built
            // from the splitter control. This matches how the other processor calls in this class
            // supply the cursor originator.
            m_ladderProcessor.ChangeNoteType(cellParam.CurrentBlockID, cellParam.CurrentGridPos, new MoveCursorOriginator(cellParam.SplitterControl));            
        }

        /// <see cref="WriteStateCellCommandBase.ShowCircuitDialog(CommandParamBase)" /> 
        protected override void ShowCircuitDialog(CommandParamBase commandParam)
        {
            // The parameter must be an EditCellCommandParam because InitialDlgType is read from
            // it.
            if (!(commandParam is EditCellCommandParam))
            {
                throw new
                    LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            EditCellCommandParam param = commandParam as EditCellCommandParam;
            // Only the UNIT_DECL and FOCUS_PART initial dialog types fall through to the base
            // dialog; any other type is refused.
            if (Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common.INITIAL_DLG_TYPE.UNIT_DECL == param.InitialDlgType ||
                Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common.INITIAL_DLG_TYPE.FOCUS_PART == param.InitialDlgType)
            {
                // The base implementation handles the two allowed dialog types.
                base.ShowCircuitDialog(commandParam);
            }
            else
            {
                // All other dialog types are reported to the user as a cell that cannot be
                // executed.
                throw new
                LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
            }
        }

        /// <see cref="WriteStateCellCommandBase.InsertCol(CommandParamBase)" /> 
        protected override void InsertCol(CommandParamBase commandParam)
        {
            // Column insertion is refused for a note cell with CANT_INSERT_COL_ERROR.
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_INSERT_COL_ERROR);
        }

        /// <see cref="WriteStateCellCommandBase.DeleteCol(CommandParamBase)" /> 
        protected override void DeleteCol(CommandParamBase commandParam)
        {
            // Column deletion is refused with CANT_EXEC_CELL_ERROR, a different code from the one
            // InsertCol uses.
            throw new
                    LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
        }

        /// <see cref="WriteStateCellCommandBase.InsertPaste(CommandParamBase)" />
        protected override void InsertPaste(CommandParamBase commandParam)
        {
            // Pasting by insertion is refused because the note counts as an uneditable circuit
            // element here.
            throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
        }

        /// <see cref="WriteStateCellCommandBase.ShowNewCircuitDialog(CommandParamBase)" /> 
        protected override void ShowNewCircuitDialog(CommandParamBase commandParam)
        {
            // Both this method and EditNote require an EditCellCommandParam.
            if (!(commandParam is EditCellCommandParam))
            {
                throw new
                    LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            EditCellCommandParam param = (commandParam as EditCellCommandParam);
            
            // Assumes the cell at the current position is a NoteViewCell; its Text and StorageType
            // seed the dialog.
            NoteViewCell cell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos) as NoteViewCell;
            // The dialog parameter bundles the processor, view model, adapter, POU id, position,
            // cursor originator and rectangles. Its ViewOriginator is reused in the CreateNote
            // call below.
            FollowCellDialogParam newCommandParam = new FollowCellDialogParam(m_ladderProcessor, param.LadderViewModel, param.PlatformAdapter, param.PouId, param.CurrentBlockID, param.CurrentGridPos, new MoveCursorOriginator(param.SplitterControl), param.CellRectangle, param.LadderProgramRectangle);
            Note note;
            // The cell directly below, one row down in the same column, decides which dialog
            // opens. If it is an Ist cell, the Ist dialog is used with the embedded (Ittai) storage type
            // instead of the note's own storage type.
            if (param.LadderViewModel.GetCell(param.CurrentBlockID, new GridPos(param.CurrentGridPos.Col, param.CurrentGridPos.Row + 1)) is IstViewCell)
            {
                // Both dialogs cap the text at MAX_NOTE_STRING_LENGTH, the same limit that
                // EditArgment enforces.
                note = GetResultIstDialog(newCommandParam, Mileria.GXW3.Domain.Managed.Lang.CommentStorageType.Ittai, cell.Text, MAX_NOTE_STRING_LENGTH);
            }
            else
            {
                // Otherwise the note keeps its own storage type, and its current text is shown for
                // editing.
                note = GetResultNoteDialog(newCommandParam, cell.StorageType, cell.Text, MAX_NOTE_STRING_LENGTH);
            }
            // A null result from either dialog leaves the ladder untouched.
            if (null == note)
            {
                return;
            }
            // The note returned by the dialog is written at the current position.
            m_ladderProcessor.CreateNote(param.CurrentBlockID, param.CurrentGridPos, note, newCommandParam.ViewOriginator);
        }

        /// <see cref="WriteStateCellCommandBase.ShowEditHlineDlg(CommandParamBase)" /> 
        protected override void ShowEditHlineDlg(CommandParamBase commandParam)
        {
            // None of the four line dialogs are available on a note cell; each one throws
            // CANT_SHOW_LINE_DLG_ERROR.
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
        }

        /// <see cref="WriteStateCellCommandBase.EditNote(CommandParamBase)" /> 
        protected override void EditNote(CommandParamBase commandParam)
        {
            // Editing a note runs the same dialog path as creating one, so both end in CreateNote.
            ShowNewCircuitDialog(commandParam);
        }

        /// <see cref="WriteStateCellCommandBase.EditComment(CommandParamBase)" /> 
        protected override void EditComment(CommandParamBase commandParam)
        {
            // The parameter must be at least a CellCommandParamBase to locate the cells.
            if (!(commandParam is CellCommandParamBase))
            {
                throw new
                    LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            CellCommandParamBase cellParam = (commandParam as CellCommandParamBase);
            // Comment editing targets the cell one row below in the same column, not the note cell
            // itself. For example, a note at Row 3 looks up Row 4.
            ViewCell cell = cellParam.LadderViewModel.GetCell(cellParam.CurrentBlockID, new GridPos(cellParam.CurrentGridPos.Col, cellParam.CurrentGridPos.Row + 1));
            // A note with no cell below it is treated as a programming error.
            if (null == cell)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // Collects one display string per device or argument of the cell below.
            List<string> list = new List<string>();
            // An argument cell adds one string per element argument, each converted by
            // VariableToUserString with false.
            if (cell is ArgumentViewCell)
            {
                foreach (Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.CircuitElementVariableArg argument in (cell as ArgumentViewCell).Element.Args)
                {
                    list.Add(cellParam.PlatformAdapter.VariableToUserString(argument.Variable, false));
                }
            }
            else if (cell is CommandViewCell)
            {
                // A command cell is handled the same way as an argument cell, one string per
                // argument.
                foreach (Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.CircuitElementVariableArg argument in (cell as CommandViewCell).Element.Args)
                {
                    list.Add(cellParam.PlatformAdapter.VariableToUserString(argument.Variable, false));
                }
            }
            else if (cell is SingleCellElementViewCell)
            {
                // The label name is preferred, and the device name is used when the label is null
                // or empty. For example, an empty label and device "M10" give ["M10"].
                string deviceName = (cell as SingleCellElementViewCell).LabelName;
                if (string.IsNullOrEmpty(deviceName))
                {
                    deviceName = (cell as SingleCellElementViewCell).DeviceName;
                }
                // The chosen name is added even if it is also empty, so the list count becomes 1
                // and the dialog still opens.
                list.Add(deviceName);
            }
            // The list stays empty for any other cell type, or for an argument or command cell
            // with no arguments, and that case is refused.
            if (0 != list.Count)
            {
                // Opens the shared device comment dialog with the collected names.
                DoShowDeviceCommentEditDialog(cellParam, list);
            }
            else
            {
                // Reported to the user when there is no device or argument to comment.
                throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_DEVICECOMMENT_DLG_ERROR);
            }           
        }

        /// <see cref="WriteStateCellCommandBase.ShowDeleteHlineDlg(CommandParamBase)" /> 
        protected override void ShowDeleteHlineDlg(CommandParamBase commandParam)
        {
            // Refused for the same reason as ShowEditHlineDlg.
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
        }

        /// <see cref="WriteStateCellCommandBase.ShowEditVlineDlg(CommandParamBase)" /> 
        protected override void ShowEditVlineDlg(CommandParamBase commandParam)
        {
            // Vertical line editing is refused on a note cell as well.
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
        }

        /// <see cref="WriteStateCellCommandBase.ShowDeleteVlineDlg(CommandParamBase)" /> 
        protected override void ShowDeleteVlineDlg(CommandParamBase commandParam)
        {
            // Vertical line deletion is refused on a note cell as well.
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
        }

        /// <see cref="WriteStateCellCommandBase.EditArgment(CommandParamBase)" /> 
        protected override void EditArgment(CommandParamBase commandParam)
        {
            // Inline editing needs an EditArgmentCommadParam, because it drives the
            // EditArgmentCommand that the parameter carries.
            if (!(commandParam is EditArgmentCommadParam))
            {
                throw new
                    LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            EditArgmentCommadParam param = commandParam as EditArgmentCommadParam;
            // The current cell must be a note; anything else is a programming error, because this
            // path reads note text and storage type.
            if (!(param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos) is NoteViewCell))
            {
                throw new
                    LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            NoteViewCell target = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos) as NoteViewCell;

            // 引数等入力の解放
            string argment = target.Text;
            // NoteStatement selects the editor mode used for note text.
            EDIT_ARGMENT type = EDIT_ARGMENT.NoteStatement;

            // Auto-complete is hidden before the form opens. The form is seeded with the current
            // note text, an empty second string and 0.
            param.EditArgmentCommand.HideAutoComplete(true);
            param.EditArgmentCommand.ShowForm(argment, string.Empty, type, 0);

            // The entered text is read after ShowForm returns. The wait cursor stays up while the
            // note is rebuilt and is restored when the using block ends.
            using ( new WaitCursor())
            {
                // 入力された値を取得
                string inputLabel = param.EditArgmentCommand.getLabelDeviceString();
                // 入力された値が、元の値と違っていたらステートメントを作る。
                if (argment != inputLabel)
                {
                    // The length is checked only when the text has changed; unchanged text returns
                    // without any edit. A string one character longer than MAX_NOTE_STRING_LENGTH
                    // throws here.
                    if (MAX_NOTE_STRING_LENGTH < inputLabel.Length)
                    {
                        LDApplicationException ex = new LDApplicationException(LDApplicationException.ErrorCode.Note_Max_Over_Error);
                        // The exception carries the limit as a one-element string array stored
                        // under the key "System.String[]".
                        ex.Data[typeof(string[]).ToString()] = new string[] { MAX_NOTE_STRING_LENGTH.ToString() };
                        throw ex;
                    }
                    // The rebuilt note keeps the cell's existing storage type, so only the text
                    // changes.
                    Note note = new Note(inputLabel, target.StorageType);
                    // CreateNote replaces the note at the same position, using a cursor originator
                    // built from the splitter control.
                    m_ladderProcessor.CreateNote(param.CurrentBlockID, param.CurrentGridPos, note, new MoveCursorOriginator(param.SplitterControl));
                }
            }

        }

        /// <see cref="WriteStateCellCommandBase.EditVLineCommand(CommandParamBase)" /> 
        protected override void EditVLineCommand(CommandParamBase commandParam)
        {
        }

    }
}
