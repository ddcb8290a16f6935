/*
 * Handles key and dialog commands for a ladder cell that shows one argument of an instruction
 * element while the editor is in the write state. Each handler casts the incoming command
 * parameter, fetches the cell at the current block and grid position, and throws a
 * programming-error exception when the parameter or cell has the wrong type. Changes to argument
 * text go through SetNewArgment, which rebuilds the whole instruction string from the command cell
 * to the left, checks it with the platform adapter and recreates the instruction element. Comment
 * edits go through the platform adapter or base-class helpers, and note edits go through the
 * ladder processor.
 */
using System;
using System.Collections.Generic;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Mil;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// Argument-cell variant of the write-state cell command; it overrides the base handlers and
    /// uses the ladder processor handed to the base constructor as m_ladderProcessor.
    /// </summary>
    class WriteStateArgumentCellCommand : WriteStateCellCommandBase
    {
        #region メンバー

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderProcessor">ラダープロセッサ</param>
        internal WriteStateArgumentCellCommand(LadderProcessor ladderProcessor)
            : base(ladderProcessor)
        {
        }

        #endregion

        #region プロパティ

        #endregion

        #region メソッド
        /// <summary>
        /// F1：回路編集ダイアログを表示する
        /// </summary>
        /// <param name="commandParam">編集セルコマンドパラメータ</param>
        protected override void ShowNewCircuitDialog(CommandParamBase commandParam)
        {
            // Only an EditCellCommandParam carries the dialog control, splitter and rectangles the
            // dialog needs, so any other parameter type is treated as a caller bug.
            if (commandParam is EditCellCommandParam == false)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR); // ----> プログラムエラー
            }
            EditCellCommandParam editCellCommandParam = commandParam as EditCellCommandParam;
            // 前方図記号ダイアログパラメータ
            FollowCellDialogParam circuitDialogParam = new FollowCellDialogParam(
                            m_ladderProcessor,
                            editCellCommandParam.LadderViewModel,
                            editCellCommandParam.PlatformAdapter,
                            editCellCommandParam.PouId,
                            editCellCommandParam.CurrentBlockID,
                            editCellCommandParam.CurrentGridPos,
                            new MoveCursorOriginator(editCellCommandParam.SplitterControl),
                            editCellCommandParam.CellRectangle,
                            editCellCommandParam.LadderProgramRectangle);
            // Shows the argument dialog modally; nothing is returned or applied here, so any
            // change comes from the dialog through the parameter object it was given.
            editCellCommandParam.DialogControl.ShowCircuitEditDialog(Dialog.Common.DialogType.ArgumentDialog, Dialog.Common.DialogMode.MODAL, circuitDialogParam, null);
        }

        /// <summary>
        /// 予約キー（ * C 上キー）：デバイスを増分する
        /// </summary>
        /// <param name="commandParam">星キー等コマンドパラメータ</param>
        protected override void IncrementDevice(CommandParamBase commandParam)
        {
            if (commandParam is CellCommandParamBase == false)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR); // ----> プログラムエラー
            }
            CellCommandParamBase param = commandParam as CellCommandParamBase;

            // The cell must exist and be an ArgumentViewCell; a null or different cell at the
            // cursor means the command was dispatched to the wrong handler.
            ViewCell viewCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);
            if (null == viewCell)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR); // ----> プログラムエラー
            }

            if (viewCell is ArgumentViewCell == false)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR); // ----> プログラムエラー
            }

            // Only a cell that is both uneditable and broken is rejected; this check sits outside
            // the try, so its LDApplicationException reaches the caller, unlike failures during
            // the step itself.
            if (true == viewCell.IsUnEditable && true == viewCell.IsBroken)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE); // 図記号が編集できない
            }

            ArgumentViewCell argCell = viewCell as ArgumentViewCell;

            // needIncrement stays false when the stepped value prints exactly as before, which
            // skips rebuilding the instruction for a step that changed nothing.
            bool needIncrement = false;
            string newArgString = string.Empty;
            try
            {
                IncrementCommon incrementCommon = new IncrementCommon(param.PlatformAdapter);
                // The increment position must be set before either Increment call below, because
                // both branches rely on it.
                incrementCommon.SetIncrementPosition(ContinuePasteInformation.IncrementType.EndWithUnderlineNumber);
                // A label takes priority: the device name is stepped only when LabelName is the
                // empty string, so a cell with both a label and a device has its label changed.
                if (string.Empty == argCell.LabelName)
                {
                    // Parsing uses the non-caching conversion; a compound variable is stepped by
                    // IncrementCompoundVariable, which returns a new variable, while a simple one
                    // is stepped in place through the ref argument.
                    Variable variable = param.PlatformAdapter.UserStringToVariableNoCashe(argCell.DeviceName, VariableType.NORMAL);

                    if (variable is CompoundVariable)
                    {
                        variable = incrementCommon.IncrementCompoundVariable(variable, 1, true);
                    }
                    else
                    {
                        incrementCommon.Increment(ref variable, 1, false, true);
                    }

                    // The result is turned back into display text and compared ordinally with the
                    // original text; identical text means the step had no visible effect.
                    newArgString = param.PlatformAdapter.VariableToUserString(variable, false);
                    if (false == newArgString.Equals(argCell.DeviceName))
                    {
                        needIncrement = true;
                    }
                }
                else
                {
                    Variable variable = param.PlatformAdapter.UserStringToVariableNoCashe(argCell.LabelName, VariableType.NORMAL);

                    if (variable is CompoundVariable)
                    {
                        variable = incrementCommon.IncrementCompoundVariable(variable, 1, true);
                    }
                    else
                    {
                        incrementCommon.Increment(ref variable, 1, false, true);
                    }

                    newArgString = param.PlatformAdapter.VariableToUserString(variable, false);
                    if (false == newArgString.Equals(argCell.LabelName))
                    {
                        needIncrement = true;
                    }
                }

                if (needIncrement)
                {
                    // SetNewArgment rewrites the whole instruction; its invalid-instruction error
                    // is an LDApplicationException and is therefore swallowed by the catch below.
                    SetNewArgment(param, newArgString, argCell);
                }
            }
            catch (LDApplicationException)
            {
                // Any application-level failure while parsing, stepping or rewriting turns the key
                // press into a silent no-op rather than an error report.
                return;
            }
        }

        /// <summary>
        /// 予約キー（ * C 下キー）：デバイスを減分する
        /// </summary>
        /// <param name="commandParam">星キー等コマンドパラメータ</param>
        protected override void DecrementDevice(CommandParamBase commandParam)
        {
            // Same sequence as IncrementDevice with a step of -1: identical validation, the same
            // label-over-device choice and the same silent handling of application errors.
            if (commandParam is CellCommandParamBase == false)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR); // ----> プログラムエラー
            }
            CellCommandParamBase param = commandParam as CellCommandParamBase;

            ViewCell viewCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);
            if (null == viewCell)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR); // ----> プログラムエラー
            }

            if (viewCell is ArgumentViewCell == false)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR); // ----> プログラムエラー
            }

            // As in IncrementDevice, this rejection is outside the try and is reported to the
            // caller.
            if (true == viewCell.IsUnEditable && true == viewCell.IsBroken)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE); // 図記号が編集できない
            }

            ArgumentViewCell argCell = viewCell as ArgumentViewCell;

            bool needIncrement = false;
            string newArgString = string.Empty;
            try
            {
                IncrementCommon incrementCommon = new IncrementCommon(param.PlatformAdapter);
                incrementCommon.SetIncrementPosition(ContinuePasteInformation.IncrementType.EndWithUnderlineNumber);
                // The device name is used only when the cell has no label name.
                if (string.Empty == argCell.LabelName)
                {
                    Variable variable = param.PlatformAdapter.UserStringToVariableNoCashe(argCell.DeviceName, VariableType.NORMAL);

                    if (variable is CompoundVariable)
                    {
                        // A compound variable gets a new object back, so the variable is
                        // reassigned rather than changed through ref.
                        variable = incrementCommon.IncrementCompoundVariable(variable, -1, true);
                    }
                    else
                    {
                        incrementCommon.Increment(ref variable, -1, false, true);
                    }

                    newArgString = param.PlatformAdapter.VariableToUserString(variable, false);
                    if (false == newArgString.Equals(argCell.DeviceName))
                    {
                        needIncrement = true;
                    }
                }
                else
                {
                    Variable variable = param.PlatformAdapter.UserStringToVariableNoCashe(argCell.LabelName, VariableType.NORMAL);

                    if (variable is CompoundVariable)
                    {
                        variable = incrementCommon.IncrementCompoundVariable(variable, -1, true);
                    }
                    else
                    {
                        incrementCommon.Increment(ref variable, -1, false, true);
                    }

                    newArgString = param.PlatformAdapter.VariableToUserString(variable, false);
                    // Unchanged text leaves needIncrement false and the instruction untouched.
                    if (false == newArgString.Equals(argCell.LabelName))
                    {
                        needIncrement = true;
                    }
                }

                if (needIncrement)
                {
                    SetNewArgment(param, newArgString, argCell);
                }
            }
            catch (LDApplicationException)
            {
                // Application-level failures, including a rejected rebuilt instruction, end the
                // command quietly.
                return;
            }
        }


        /// <summary>
        /// 予約キー（ 予約IDなし＋C ／ 仕様書用でのわ）：コメントを編集する
        /// </summary>
        /// <param name="commandParam">編集セルコマンドパラメータ</param>
        protected override void EditComment(CommandParamBase commandParam)
        {
            if (commandParam is EditCellCommandParam == false)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR); // ----> プログラムエラー
            }
            EditCellCommandParam param = commandParam as EditCellCommandParam;
            // A null cell fails the type test below and produces the same programming error as a
            // wrongly typed cell.
            ViewCell viewCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);
            if (false == viewCell is ArgumentViewCell)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR); // ----> プログラムエラー
            }

            ArgumentViewCell argCell = viewCell as ArgumentViewCell;

            List<string> argList = new List<string>();

            // The list holds every argument of the element as display text, in element order, not
            // only this cell's argument; the base dialog helper receives all of them.
            foreach (CircuitElementVariableArg arg in argCell.Element.Args)
            {
                argList.Add(param.PlatformAdapter.VariableToUserString(arg.Variable, false));
            }

            DoShowDeviceCommentEditDialog(commandParam, argList);
        }

        /// <summary>
        /// 予約キー（デバイス／引数（デバイス名が存在しない時は引数一も合わせて編集））
        /// </summary>
        /// <param name="commandParam">セルコマンドパラメータ</param>
        protected override void EditArgment(CommandParamBase commandParam)
        {
            // Runs the full flow: the name editor first, and the comment editor only when the name
            // editor ends with Tab.
            EditArgmentForArg(commandParam, false);
        }

        /// <summary>
        /// 自動編集引数回路セルの時　編集　コメントまたはデバイス名
        /// </summary>
        /// <param name="commandParam">セルコマンドパラメータ</param>
        /// <param name="isCommentOnly">コメントまたはデバイス名</param>
        protected void EditArgmentForArg(CommandParamBase commandParam, bool isCommentOnly)
        {
            if (commandParam is EditArgmentCommadParam == false)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR); // ----> プログラムエラー
            }
            EditArgmentCommadParam param = commandParam as EditArgmentCommadParam;
            ViewCell viewCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);
            if (false == viewCell is ArgumentViewCell)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR); // ----> プログラムエラー
            }

            ArgumentViewCell argCell = viewCell as ArgumentViewCell;

            // srcString is overwritten by GetEditString through its out parameter, which picks the
            // label or device text to edit and the EDIT_ARGMENT mode.
            string srcString = argCell.LabelName;

            EDIT_ARGMENT DeviceLabel_or_name_edit = GetEditString(argCell.LabelName, argCell.DeviceName, argCell.CommentType, argCell.SafetyType, out srcString);

            // getComment starts as the cell's plain comment and is recomputed after the name step
            // on each pass.
            string getComment = argCell.Comment;
            LDArgmentEditBox.EditResult labelNameResult;
            // Each pass edits the name (unless isCommentOnly) and then possibly the comment; an
            // EnterShiftTab result from the comment editor starts another pass, letting the user
            // move back to the name editor.
            do
            {
                labelNameResult = LDArgmentEditBox.EditResult.EditCancel;
                // The cell is fetched again on every pass because SetNewArgment recreates the
                // instruction element, which would leave an earlier cell reference stale.
                viewCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);
                argCell = viewCell as ArgumentViewCell;
                srcString = argCell.LabelName;

                DeviceLabel_or_name_edit = GetEditString(argCell.LabelName, argCell.DeviceName, argCell.CommentType, argCell.SafetyType, out srcString);

                // In comment-only mode buf stays the current label or device text, and it becomes
                // the key under which the comment is stored below.
                string buf = srcString;
                if(!isCommentOnly)
                {
                    param.EditArgmentCommand.EditDeviceLabelName(srcString, getComment, DeviceLabel_or_name_edit);
                    labelNameResult = param.EditArgmentCommand.GetEditResult();

                    buf = param.EditArgmentCommand.getLabelDeviceString();

                    // Nothing is validated or written when the name editor was cancelled or
                    // returned the same text.
                    if ((LDArgmentEditBox.EditResult.EditCancel != labelNameResult) && (srcString != buf))
                    {
                        using (new Mileria.GXW3.Standard.Managed.WaitCursor())
                        {
                            // A cell that is both uneditable and broken is rejected here; the
                            // throw leaves the loop and the method.
                            if (true == viewCell.IsUnEditable && true == viewCell.IsBroken)
                            {
                                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE); // 図記号が編集できない
                            }
                            Variable variable = param.PlatformAdapter.UserStringToVariable (buf, VariableType.NORMAL);
                            // The new text is rejected when it is not a device and fails the
                            // keyword check, does not parse to a variable, fails the length check,
                            // or fails the array-index check.
                            if ((false == param.PlatformAdapter.IsDevice(buf) && (0 != param.PlatformAdapter.KeyWordCheck(65535, 2, buf)))
                                || null == variable || false == param.PlatformAdapter.CheckInputLabelDeviceLength(buf)
                                || false == param.PlatformAdapter.CheckArrayNo(buf))
                            {
                                uint maxLength = param.PlatformAdapter.GetLabelMaxLength();
                                ulong arraymaxLength = param.PlatformAdapter.GetArrayLabelMaxLength();
                                // ラベルもしくはデバイスの名前は{0}～{1}文字までです
                                LDApplicationException exp = new LDApplicationException(LDApplicationException.ErrorCode.CONVERT_LABEL_ERROR);
                                // The label length limit and the array label length limit travel
                                // in the exception's Data under the key "System.String[]", filling
                                // the {0} and {1} of the message.
                                exp.Data[typeof(string[]).ToString()] = new string[] { maxLength.ToString(), arraymaxLength.ToString() };
                                throw exp;
                            }

                            // Argument specs are requested for this operator and its current
                            // argument count; argCell.Offset selects this argument's entry.
                            List<MilArgSpec> argSpecList = param.PlatformAdapter.GetOperatorArgFromCPU(EditorCommon.ConvCommandName(param.PlatformAdapter.OperatorToUserString(argCell.Element.Operator)), argCell.Element.Args.Count);

                            // BIT（型が不定ならBITに合わせておく）
                            DataType type = DataType.VarType_Bool;
                            // Bool is kept when no spec list comes back or it has no entry at
                            // Offset; with two specs and Offset 2, for example, the type stays
                            // Bool.
                            if ((null != argSpecList) && (argSpecList.Count > argCell.Offset))
                            {
                                type = param.PlatformAdapter.MilArgSpecToDomainType(argSpecList[argCell.Offset]);
                            }

                            // 領域外指定のラベル処理
                            if(false == param.PlatformAdapter.PrepareRegisterUndefinedLabel(ref buf))
                            {
                                // A false result from PrepareRegisterUndefinedLabel ends the whole
                                // command, skipping both the write and the comment editor; the
                                // call may also change buf through ref.
                                return;
                            }

                            // buf is replaced by CreateNewDevLabelName's result for this POU and
                            // expected type; a null or empty result skips the write.
                            buf = CreateNewDevLabelName(buf, param.PlatformAdapter, param.PouId, type);
                            if (false == string.IsNullOrEmpty(buf))
                            {
                                SetNewArgment(param, buf, argCell);
                            }
                        }
                    }

                    // Only an EnterTab result goes on to the comment editor; cancel, Enter or
                    // Shift+Tab from the name editor end the command here.
                    if (LDArgmentEditBox.EditResult.EnterTab != labelNameResult)
                    {
                        return;
                    }
                }

                viewCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);
                argCell = viewCell as ArgumentViewCell;

                // For a compound variable the editable comment comes from
                // CompoundVariableinfoAnalyzer instead of the cell's Comment.
                if (argCell.Variable is CompoundVariable)
                {
                    getComment = CompoundVariableinfoAnalyzer.GetCompoundVariableInfo(argCell.Variable as CompoundVariable, param.PlatformAdapter, param.LdBodyId).GetEditComment();
                }
                else
                {
                    getComment = argCell.Comment;
                }

                // The comment editor is offered only when device comments are shown, the edit is
                // not a note statement, a comment can be registered for buf in this POU, and the
                // argument is not an UndefinedLabel; otherwise the loop condition is false and the
                // method ends.
                if (true == param.PlatformAdapter.LadderOptionAccessor.ShowDeviceCommentOption
                    && EDIT_ARGMENT.NoteStatement != DeviceLabel_or_name_edit && true == param.PlatformAdapter.IsCanRegComment(param.PouId, buf) && !(argCell.Variable is UndefinedLabel))
                {
                    if (false == isCommentOnly && LDArgmentEditBox.EditResult.EnterTab != labelNameResult)
                    {
                        break;
                    }

                    // The comment editor's result replaces labelNameResult and so decides whether
                    // the loop runs again.
                    param.EditArgmentCommand.EditDeviceComment(getComment, argCell.CommentType);
                    labelNameResult = param.EditArgmentCommand.GetEditResult();

                    string comment = param.EditArgmentCommand.getDeviceCommentString();

                    // The comment is stored against buf, the label or device name as it stands
                    // after any rename, and only when not cancelled and actually changed.
                    if ((LDArgmentEditBox.EditResult.EditCancel != labelNameResult) && (getComment != comment))
                    {
                        SetNewComment(
                            param.LdBodyId, buf, comment, param.PlatformAdapter);
                    }
                }

            } while (labelNameResult == LDArgmentEditBox.EditResult.EnterShiftTab);
        }

        /// <summary>
        /// 予約キー（ 予約ID＋C ）：コメントを編集する
        /// </summary>
        /// <param name="commandParam">編集セルコマンドパラメータ</param>
        protected override void SimpleEditCommentArgment(CommandParamBase commandParam)
        {
            DoSimpleEditCommentArgment(commandParam);
        }

        protected void DoSimpleEditCommentArgment(CommandParamBase commandParam)
        {
            // The as-cast plus null check rejects both a null parameter and one of another type.
            EditArgmentCommadParam param = commandParam as EditArgmentCommadParam;
            if (null == param)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR); // ----> プログラムエラー
            }

            ViewCell viewCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);
            ArgumentViewCell argCell = viewCell as ArgumentViewCell;
            if (null == argCell)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR); // ----> プログラムエラー
            }

            string srcString = argCell.LabelName;

            // GetEditString picks the label or device text that serves as the key for the stored
            // comment.
            EDIT_ARGMENT DeviceLabel_or_name_edit = GetEditString(argCell.LabelName, argCell.DeviceName, argCell.CommentType, argCell.SafetyType, out srcString);

            string getComment = argCell.Comment;
            LDArgmentEditBox.EditResult labelNameResult = LDArgmentEditBox.EditResult.EditCancel;
            
            if (argCell.Variable is CompoundVariable)
            {
                // A compound variable's editable comment comes from the analyzer, matching
                // EditArgmentForArg.
                getComment = CompoundVariableinfoAnalyzer.GetCompoundVariableInfo(argCell.Variable as CompoundVariable, param.PlatformAdapter, param.LdBodyId).GetEditComment();
            }
            param.EditArgmentCommand.EditDeviceComment(getComment, argCell.CommentType);
            labelNameResult = param.EditArgmentCommand.GetEditResult();

            string comment = param.EditArgmentCommand.getDeviceCommentString();

            if ((LDArgmentEditBox.EditResult.EditCancel != labelNameResult) && (getComment != comment))
            {
                // Written only when not cancelled and changed, keyed by the label or device text
                // chosen above.
                SetNewComment(param.LdBodyId, srcString, comment, param.PlatformAdapter);
            }

            // Shift+Tab from the comment editor switches to the full name-then-comment flow of
            // EditArgmentForArg.
            if (LDArgmentEditBox.EditResult.EnterShiftTab == labelNameResult)
            {
                EditArgmentForArg(commandParam, false);
            }
        }

        /// <summary>
        /// F7：注記文を編集する
        /// </summary>
        /// <param name="commandParam">編集セルコマンドパラメータ</param>
        protected override void EditNote(CommandParamBase commandParam)
        {
            if (commandParam is EditCellCommandParam == false)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR); // ----> プログラムエラー
            }
            EditCellCommandParam param = commandParam as EditCellCommandParam;
            ViewCell viewCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);
            if (null == viewCell || false == viewCell is ArgumentViewCell)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR); // ----> プログラムエラー
            }

            ArgumentViewCell argCell = viewCell as ArgumentViewCell;

            // Notes attach only to coil elements; any other element yields a Cant_Edit_Note
            // application error.
            if (false == argCell.Element.IsCoil)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.Cant_Edit_Note);
            }

            // With no existing note the dialog starts empty with storage type None; otherwise it
            // is seeded from the existing note read as a Comment.
            CommentStorageType storageType = CommentStorageType.None;
            string noteText = string.Empty;
            if (null != argCell.Element.Note)
            {
                storageType = ((Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Comment)argCell.Element.Note).StorageType;
                noteText = ((Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Comment)argCell.Element.Note).Text;
            }

            // コイル前方図記号ダイアログパラメータ
            FollowCellDialogParam noteDialogParam = new FollowCellDialogParam(
                            m_ladderProcessor,
                            param.LadderViewModel,
                            param.PlatformAdapter,
                            param.PouId,
                            param.CurrentBlockID,
                            param.CurrentGridPos,
                            new MoveCursorOriginator(param.SplitterControl),
                            param.CellRectangle,
                            param.LadderProgramRectangle);

            // The dialog text is limited to MAX_NOTE_STRING_LENGTH; a null result means there is
            // nothing to create.
            Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Note note = GetResultNoteDialog(noteDialogParam, storageType, noteText, MAX_NOTE_STRING_LENGTH);

            if (null != note)
            {
                // The ladder processor creates the note at the current cell using the dialog
                // parameter's ViewOriginator.
                m_ladderProcessor.CreateNote(param.CurrentBlockID, param.CurrentGridPos, note, noteDialogParam.ViewOriginator);
            }
        }
        /// <summary>
        /// Rewrites one argument by rebuilding the whole instruction text and recreating its
        /// element; used by IncrementDevice, DecrementDevice and EditArgmentForArg.
        /// </summary>
        private void SetNewArgment(CellCommandParamBase param, string newArgString, ArgumentViewCell argCell)
        {
            // Overwrite mode is forced on for the rewrite and restored in finally, so the caller's
            // mode survives both success and exceptions.
            bool overwriteMode = m_ladderProcessor.IsOverwriteMode;
            try
            {
                m_ladderProcessor.IsOverwriteMode = true;

                // Argument cells sit to the right of their command cell, so the command is
                // Offset+1 columns to the left: an argument at column 7 with Offset 2 gives a
                // command at column 4 in the same row.
                GridPos cmdPos = new GridPos(param.CurrentGridPos.Col - (argCell.Offset + 1), param.CurrentGridPos.Row);

                if (false == param.LadderViewModel.GetCell(param.CurrentBlockID, cmdPos) is CommandViewCell)
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR); // ----> プログラムエラー
                }

                CommandViewCell cmdCell = param.LadderViewModel.GetCell(param.CurrentBlockID, cmdPos) as CommandViewCell;

                List<string> argList = new List<string>();

                foreach (CircuitElementVariableArg arg in cmdCell.Element.Args)
                {
                    argList.Add(param.PlatformAdapter.VariableToUserString(arg.Variable, false));
                }

                // Only this cell's argument is replaced; the others keep their current display
                // text. An Offset past the end of the list throws ArgumentOutOfRangeException.
                argList[argCell.Offset] = newArgString;

                string cmdString = EditorCommon.ConvCommandName(param.PlatformAdapter.OperatorToUserString(cmdCell.Element.Operator));

                // Two strings are built: cmdString keeps the arguments as typed and is what gets
                // written, while cmdStringForCheck passes each through CreatestringForCheck and
                // serves only the check; for operator text OP with arguments A and B, cmdString
                // becomes "OP A B".
                string cmdStringForCheck = cmdString;
                foreach (string strArg in argList)
                {
                    cmdString += " " + strArg;
                    cmdStringForCheck += " " + CreatestringForCheck(strArg, param.PlatformAdapter);
                }

                int errorCode;
                // A return code of 0 means the instruction passed the check; errorCode is not
                // consulted.
                int returnCode = param.PlatformAdapter.InstructionCheck(cmdStringForCheck, out errorCode);
                if (0 == returnCode)
                {
                    // The element is recreated at the command cell's position, keeping the
                    // argument cell's left-top connection and the element's existing note.
                    m_ladderProcessor.CreateCommandElement(param.CurrentBlockID, cmdPos, cmdString,
                        argCell.IsConnectedToLeftTop, argCell.Element.Note, new MoveCursorOriginator(param.SplitterControl));
                }
                else
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME); // 命令またはデバイスの書式不正
                }
            }
            finally
            {
                m_ladderProcessor.IsOverwriteMode = overwriteMode;
            }
        }

        /// <summary>
        /// 線を接続できるかを取得する
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void GetLineContactable(CommandParamBase commandParam)
        {
            if (commandParam is GetLineContactableCommandParam == false)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR); // ----> プログラムエラー
            }

            GetLineContactableCommandParam param = commandParam as GetLineContactableCommandParam;

            if (false == param.ViewCell is ArgumentViewCell)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR); // ----> プログラムエラー
            }

            ArgumentViewCell argCell = param.ViewCell as ArgumentViewCell;
            // A line may attach only when ArgNumber equals the element's argument count; otherwise
            // IsLineContactable keeps whatever value the parameter already held.
            if (argCell.ArgNumber == argCell.Element.Args.Count)
            {
                param.IsLineContactable = true;
            }
        }
        protected override void DeleteDeviceComment(CommandParamBase param)
        {
            if (param is CellCommandParamBase == false)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR); // ----> プログラムエラー
            }
            CellCommandParamBase cellParam = param as CellCommandParamBase;

            var viewCell = cellParam.LadderViewModel.GetCell(cellParam.CurrentBlockID, cellParam.CurrentGridPos);
            if ((null == viewCell) || (false == viewCell is ArgumentViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR); // ----> プログラムエラー
            }
            ArgumentViewCell argumentViewCell = viewCell as ArgumentViewCell;

            // コメントが存在しない場合は実施しない
            if (string.Empty == argumentViewCell.Comment)
            {
                // Nothing is cleared when the cell shows no comment.
                return;
            }

            // Comments are addressed by the POU that owns the ladder body, looked up from
            // LdBodyId.
            ulong pouId = cellParam.PlatformAdapter.GetParentPouId(cellParam.LdBodyId);

            // Without a label the argument is a bare device, so its device comment is cleared
            // directly by device name.
            if (string.Empty == argumentViewCell.LabelName)
            {
                cellParam.PlatformAdapter.SetDeviceComment(pouId, argumentViewCell.DeviceName, string.Empty);
                return;
            }

            // With this setting on, the label is resolved through GetAssingedDeviceForGlobalLabel:
            // a different device name means that device's comment is cleared, while getting the
            // label name back means the label's own comment is cleared.
            if (true == cellParam.PlatformAdapter.IsReferenceAssinedDeviceComment())
            {
                string device = cellParam.PlatformAdapter.GetAssingedDeviceForGlobalLabel(pouId, argumentViewCell.LabelName);

                if (argumentViewCell.LabelName != device)
                {
                    cellParam.PlatformAdapter.SetDeviceComment(pouId, device, string.Empty);
                }
                else
                {
                    cellParam.PlatformAdapter.SetLabelCommentByLabelId(pouId, argumentViewCell.LabelName, string.Empty);
                }
            }
            else
            {
                // With the setting off, the label's own comment is cleared by label name.
                cellParam.PlatformAdapter.SetLabelCommentByLabelId(pouId, argumentViewCell.LabelName, string.Empty);
            }
        }
        #endregion
    }
}
