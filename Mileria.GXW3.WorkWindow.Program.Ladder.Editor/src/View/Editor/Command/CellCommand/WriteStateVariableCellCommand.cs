/*
 * Carries out write-state commands on variable cells of the ladder grid by overriding the hooks of
 * WriteStateCellCommandBase. Each hook first checks the runtime type of the command parameter and
 * throws LDSystemException on a mismatch. Most hooks then resolve the current cell through
 * GetCurrentVariableViewCell, which guarantees a non-null VariableViewCell or throws. Circuit
 * changes go through the shared m_ladderProcessor (CreatePouVariable, CreateNote) together with a
 * MoveCursorOriginator built from the splitter control. Comment changes go through the
 * PlatformAdapter. The argument and comment dialogs chain by key: Tab in EditArgment leads on to
 * the comment dialog, and Shift+Tab in either dialog leads back to argument editing.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Resources;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Mil;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
	/// <summary>
	/// 状態セル(書込み)実行コマンド
	/// AvariVar
	/// </summary>
    internal class WriteStateVariableCellCommand : WriteStateCellCommandBase
    {
        #region 公開メソッド

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderProcessor">LadderProcessor</param>
        internal WriteStateVariableCellCommand(LadderProcessor ladderProcessor)
            : base(ladderProcessor)
        {
        }

        #endregion

        #endregion

        #region 被保護メソッド

        #region コンテキスト種類別情報

        /// <summary>
        /// [新規で回路を作成]ダイアログを表示する
        /// </summary>
        /// <param name="commandParam">コマンドへの入力パラメータ</param>
        protected override void ShowNewCircuitDialog(CommandParamBase commandParam)
        {
            // コマンドへの入力パラメータが条件に合致しているかチェックする
            if (!(commandParam is EditCellCommandParam))
            {
                // システムエラー (プログラミングミス)
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // 回路編集画面を表示させる
            (commandParam as EditCellCommandParam).InitialDlgType = INITIAL_DLG_TYPE.CURRENT_CELL_DLG;
            // Marks the parameter with CURRENT_CELL_DLG and then reuses ShowCircuitDialog, so a
            // new-circuit request on this cell is served by the ordinary circuit dialog with that
            // initial type. The cast above is valid only because of the type check before it.
            ShowCircuitDialog(commandParam);
        }

        /// <summary>
        /// デバイスの増加を行う
        /// </summary>
        /// <param name="commandParam">コマンドへの入力パラメータ</param>
        protected override void IncrementDevice(CommandParamBase commandParam)
        {
            // コマンドへの入力パラメータが条件に合致しているかチェックする
            if (!(commandParam is CellCommandParamBase))
            {
                // システムエラー (プログラミングミス)
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The cast cannot fail here, because the type check above has already rejected every
            // other parameter type.
            CellCommandParamBase cellCommandParam = (CellCommandParamBase)commandParam;

            // カレントセル位置のセルを取得する
            VariableViewCell viewCell = GetCurrentVariableViewCell(cellCommandParam.CurrentBlockID, cellCommandParam.CurrentGridPos, cellCommandParam.LadderViewModel);
            // Throws only when the cell is both uneditable and broken. A cell with just one of the
            // two flags continues to the increment.
            if (viewCell.IsUnEditable && viewCell.IsBroken)
            {
                // 編集不可エラー
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE); 
            }

            // IsModify stays false when the incremented text equals the current text; in that case
            // nothing is written to the circuit.
            bool IsModify = false;
            string strResult =string.Empty;
            // An LDApplicationException raised while parsing, incrementing or writing is caught
            // below and dropped, so a failed increment ends the command silently instead of
            // reaching the caller.
            try
            {
                // The increment type is set to EndWithUnderlineNumber before either Increment call
                // uses this object.
                IncrementCommon common = new IncrementCommon(cellCommandParam.PlatformAdapter);
                common.SetIncrementPosition(ContinuePasteInformation.IncrementType.EndWithUnderlineNumber);
                // The label name takes priority: the device name is parsed only when the label
                // name is null or empty. The two branches differ only in the source string they
                // parse and compare against.
                if (String.IsNullOrEmpty(viewCell.LabelName))
                {
                    // デバイスの変換
                    Variable varResult = cellCommandParam.PlatformAdapter.UserStringToVariableNoCashe(viewCell.DeviceName, VariableType.AVARIABLE);

                    // 複合変数の場合
                    if (varResult is CompoundVariable)
                    {
                        // A compound variable gets a new object back from
                        // IncrementCompoundVariable, whereas a plain variable is changed in place
                        // through ref. The step is +1 in both cases.
                        varResult = common.IncrementCompoundVariable(varResult, 1, true);
                    }
                    else
                    {
                        common.Increment(ref varResult, 1, false, true);
                    }

                    // The incremented variable is turned back into user text and compared with the
                    // original device name to see whether anything changed.
                    strResult = cellCommandParam.PlatformAdapter.VariableToUserString(varResult, false);
                    if (!strResult.Equals(viewCell.DeviceName))
                    {
                        IsModify = true;
                    }
                }
                else
                {
                    // ローカルラベル変数の変換
                    Variable varResult = cellCommandParam.PlatformAdapter.UserStringToVariableNoCashe(viewCell.LabelName, VariableType.AVARIABLE);

                    // 複合変数の場合
                    if (varResult is CompoundVariable)
                    {
                        varResult = common.IncrementCompoundVariable(varResult, 1, true);
                    }
                    else
                    {
                        common.Increment(ref varResult, 1, false, true);
                    }

                    // Same comparison as in the device branch, but against the label name this
                    // branch started from.
                    strResult = cellCommandParam.PlatformAdapter.VariableToUserString(varResult, false);
                    if (!strResult.Equals(viewCell.LabelName))
                    {
                        IsModify = true;
                    }
                }
                if (IsModify)
                {
                    // Writes the new name at the same block and grid position and passes the
                    // cell's existing Note along with it.
                    m_ladderProcessor.CreatePouVariable(cellCommandParam.CurrentBlockID, cellCommandParam.CurrentGridPos, strResult, viewCell.Note, new MoveCursorOriginator(cellCommandParam.SplitterControl));
                }
            }
            catch (LDApplicationException)
            {
            }
        }

        /// <summary>
        /// デバイスの減少を行う
        /// </summary>
        /// <param name="commandParam">コマンドへの入力パラメータ</param>
        protected override void DecrementDevice(CommandParamBase commandParam)
        {
            // コマンドへの入力パラメータが条件に合致しているかチェックする
            if (!(commandParam is CellCommandParamBase))
            {
                // システムエラー (プログラミングミス)
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // DecrementDevice repeats IncrementDevice step for step with a step of -1. Keep the
            // two methods in step when changing either.
            CellCommandParamBase cellCommandParam = (CellCommandParamBase)commandParam;

            // カレントセル位置のセルを取得する
            VariableViewCell viewCell = GetCurrentVariableViewCell(cellCommandParam.CurrentBlockID, cellCommandParam.CurrentGridPos, cellCommandParam.LadderViewModel);
            // Same edit guard as in IncrementDevice: it throws only when the cell is both
            // uneditable and broken.
            if (viewCell.IsUnEditable && viewCell.IsBroken)
            {
                // 編集不可エラー
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            bool IsModify = false;
            string strResult = string.Empty;
            try
            {
                IncrementCommon common = new IncrementCommon(cellCommandParam.PlatformAdapter);
                common.SetIncrementPosition(ContinuePasteInformation.IncrementType.EndWithUnderlineNumber);
                if (String.IsNullOrEmpty(viewCell.LabelName))
                {
                    // デバイスの変換
                    Variable varResult = cellCommandParam.PlatformAdapter.UserStringToVariableNoCashe(viewCell.DeviceName, VariableType.AVARIABLE);

                    // 複合変数の場合
                    if (varResult is CompoundVariable)
                    {
                        // The step of -1 goes through the same compound/plain split as in
                        // IncrementDevice.
                        varResult = common.IncrementCompoundVariable(varResult, -1, true);
                    }
                    else
                    {
                        common.Increment(ref varResult, -1, false, true);
                    }

                    strResult = cellCommandParam.PlatformAdapter.VariableToUserString(varResult, false);
                    if (!strResult.Equals(viewCell.DeviceName))
                    {
                        IsModify = true;
                    }
                }
                else
                {
                    // ローカルラベル変数の変換
                    Variable varResult = cellCommandParam.PlatformAdapter.UserStringToVariableNoCashe(viewCell.LabelName, VariableType.AVARIABLE);

                    // 複合変数の場合
                    if (varResult is CompoundVariable)
                    {
                        varResult = common.IncrementCompoundVariable(varResult, -1, true);
                    }
                    else
                    {
                        common.Increment(ref varResult, -1, false, true);
                    }

                    Variable result = varResult;

                    strResult = cellCommandParam.PlatformAdapter.VariableToUserString(result, false);
                    // A change is detected by comparing the result text with the label name this
                    // branch started from.
                    if (!strResult.Equals(viewCell.LabelName))
                    {
                        IsModify = true;
                    }
                }
                if (IsModify)
                {
                    // The decremented name replaces the cell content at the same position, and the
                    // existing Note is kept.
                    m_ladderProcessor.CreatePouVariable(cellCommandParam.CurrentBlockID, cellCommandParam.CurrentGridPos, strResult, viewCell.Note, new MoveCursorOriginator(cellCommandParam.SplitterControl));
                }
            }
            catch (LDApplicationException)
            {
            }
        }

        /// <summary>
        /// [引数の編集]ダイアログを表示する
        /// </summary>
        /// <param name="commandParam">コマンドへの入力パラメータ</param>
        protected override void EditArgment(CommandParamBase commandParam)
        {
            // コマンドへの入力パラメータが条件に合致しているかチェックする
            if (!(commandParam is EditArgmentCommadParam))
            {
                // システムエラー (プログラミングミス)
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The cast is safe after the type check, and the parameter must also carry an
            // EditArgmentCommand to drive the dialogs.
            EditArgmentCommadParam cmdParam = (EditArgmentCommadParam)commandParam;

            // カレントセル位置を取得する
            VariableViewCell viewCell = GetCurrentVariableViewCell(cmdParam.CurrentBlockID, cmdParam.CurrentGridPos, cmdParam.LadderViewModel);
            
            string tmpOrginalStr = viewCell.LabelName;
            // GetEditString derives the dialog flags from the label, device name, comment type and
            // safety type, and writes the text to show into tmpOrginalStr. Pou_Variable is added
            // because this cell is a POU variable.
            EDIT_ARGMENT editArgmentStatus = GetEditString(viewCell.LabelName, viewCell.DeviceName, viewCell.CommentType, viewCell.SafetyType, out tmpOrginalStr);
            editArgmentStatus = editArgmentStatus | EDIT_ARGMENT.Pou_Variable;

            // Starts as the cell comment. After each argument edit it is replaced with the comment
            // read from the refreshed cell, so the comment dialog shows the comment of the name
            // now in the cell.
            string originalComment = viewCell.Comment;
            LDArgmentEditBox.EditResult result;
            // Each pass shows the argument dialog and possibly the comment dialog. The loop
            // repeats only when the comment dialog ends with Shift+Tab, which returns the user to
            // argument editing.
            do
            {
                // Reset at the start of every pass so that an earlier Shift+Tab result cannot
                // carry over into this pass.
                result = LDArgmentEditBox.EditResult.EditCancel;

                // The cell is read again on every pass, because CreatePouVariable in an earlier
                // pass may have replaced the content at this position.
                viewCell = GetCurrentVariableViewCell(cmdParam.CurrentBlockID, cmdParam.CurrentGridPos, cmdParam.LadderViewModel);
                tmpOrginalStr = viewCell.LabelName;

                // 編集ダイアログの表示状態を取得する
                editArgmentStatus = GetEditString(viewCell.LabelName, viewCell.DeviceName, viewCell.CommentType, viewCell.SafetyType, out tmpOrginalStr);

                // [ローカルラベル/デバイス名]
                cmdParam.EditArgmentCommand.EditDeviceLabelName(tmpOrginalStr, originalComment, editArgmentStatus | EDIT_ARGMENT.Pou_Variable);
                // The dialog result decides the path below: EditCancel skips the write, EnterTab
                // continues to the comment dialog, and any other value ends the command.
                result = cmdParam.EditArgmentCommand.GetEditResult();

                // 編集後ローカルラベル/デバイス名
                string checkStr = cmdParam.EditArgmentCommand.getLabelDeviceString();
                // A write happens only when the dialog was not cancelled and the text differs.
                // Unchanged text skips validation entirely and goes straight to the Tab handling.
                if (LDArgmentEditBox.EditResult.EditCancel != result && tmpOrginalStr != checkStr)
                {
                    // The wait cursor stays up for validation and the write. It is disposed on
                    // every exit, including the exceptions and the early return inside.
                    using (new WaitCursor())
                    {
                        // 編集不可エラー
                        if (viewCell.IsUnEditable && viewCell.IsBroken)
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE); 
                        }
                        // 変数を取得
                        Variable variable = cmdParam.PlatformAdapter.UserStringToVariable(checkStr, VariableType.AVARIABLE);

                        // [OK]ボタンが有効化の判定
                        if (!cmdParam.PlatformAdapter.IsDevice(checkStr) && (0 != cmdParam.PlatformAdapter.KeyWordCheck(0xFFFF, 2, checkStr))
                            || ((variable == null) || !cmdParam.PlatformAdapter.CheckInputLabelDeviceLength(checkStr) || !cmdParam.PlatformAdapter.CheckArrayNo(checkStr)))
                        {
                            // The text is rejected when a non-device text fails the keyword check,
                            // when it does not convert to a variable, when it is too long, or when
                            // it fails the array number check. The error then carries the label
                            // and array label maximum lengths as strings for its message.
                            string LabelMaxLength = cmdParam.PlatformAdapter.GetLabelMaxLength().ToString();
                            string ArrayLabelMaxLength = cmdParam.PlatformAdapter.GetArrayLabelMaxLength().ToString();

                            LDApplicationException exection = new LDApplicationException(LDApplicationException.ErrorCode.CONVERT_LABEL_ERROR);
                            // The two maximum lengths are stored in the exception's Data
                            // dictionary, in that order, before the exception is thrown.
                            exection.Data[new string[0].ToString()] = new string[] { LabelMaxLength, ArrayLabelMaxLength }; ;
                            throw exection;
                        }

                        // bFloatType becomes true only when the analyzer classifies the text as
                        // DeviceKindConstDouble. An analyzer exception leaves it false, so the
                        // range check then runs as non-float.
                        bool bFloatType = false;
                        try
                        {
                            // The analyzer proxy is disposed by the using block right after its
                            // one query.
                            using (CDeviceAnalyzerProxy deviceAnalyzer = new CDeviceAnalyzerProxy())
                            {
                                short deviceKind = deviceAnalyzer.GetDeviceKind(checkStr);
                                if (DeviceKind.DeviceKindConstDouble == deviceKind)
                                {
                                    bFloatType = true;
                                }
                            }
                        }
                        catch (DeviceAnalyzerApplicationException)
                        {
                        }
                        // Only text recognised as a device is range checked; label names skip this
                        // test.
                        if (cmdParam.PlatformAdapter.IsDevice(checkStr))
                        {
                            if (!cmdParam.PlatformAdapter.IsDeviceInRange(checkStr, bFloatType))
                            {
                                throw new LDApplicationException(LDApplicationException.ErrorCode.Device_range_Error);
                            }
                        }

                        // The variable type of the POU composite cell at this position is mapped
                        // to an assumed data type. CreateNewDevLabelName uses that type when it
                        // makes a new label.
                        VariableType variableType = PouCompositeCellOperator.GetPouCompositeVariableType(cmdParam.CurrentBlockID,
                                                                                                         cmdParam.CurrentGridPos,
                                                                                                         cmdParam.PlatformAdapter, cmdParam.LadderViewModel);
                        Mileria.GXW3.Domain.Managed.Lang.DataType assumptionDataType = cmdParam.PlatformAdapter.MilArgSpecToDomainType(new MilArgSpec(variableType, -1, MilArgType.AbstVar));

                        // 新規ローカルラベルを登録
                        if (!cmdParam.PlatformAdapter.PrepareRegisterUndefinedLabel(ref checkStr))
                        {
                            // PrepareRegisterUndefinedLabel may rewrite checkStr through ref. When
                            // it returns false, the whole command ends with no write and no
                            // comment dialog.
                            return;
                        }
                        // 新規ローカルラベル名を作成
                        checkStr = CreateNewDevLabelName(checkStr, cmdParam.PlatformAdapter, cmdParam.PouId, assumptionDataType);
                        // An empty name from CreateNewDevLabelName means no write is made. The Tab
                        // handling below still runs.
                        if (!string.IsNullOrEmpty(checkStr))
                        {
                            // The validated, possibly rewritten name replaces the cell content,
                            // and the existing Note is kept.
                            m_ladderProcessor.CreatePouVariable(cmdParam.CurrentBlockID, cmdParam.CurrentGridPos, checkStr, viewCell.Note, new MoveCursorOriginator(cmdParam.SplitterControl));
                        }
                    }//using
                }
                // Only EnterTab goes on to the comment dialog; Enter-confirm and cancel both end
                // the command here.
                if (LDArgmentEditBox.EditResult.EnterTab != result)
                {
                    return;
                }

                // 変数を取得する
                viewCell = GetCurrentVariableViewCell(cmdParam.CurrentBlockID, cmdParam.CurrentGridPos, cmdParam.LadderViewModel);
                // デバイスコメント
                if (viewCell.Variable is CompoundVariable)
                {
                    // For a compound variable, the text to edit is built by
                    // CompoundVariableinfoAnalyzer using LdBodyId. Other variables use the cell
                    // comment as it is.
                    originalComment = CompoundVariableinfoAnalyzer.GetCompoundVariableInfo(viewCell.Variable as CompoundVariable,
                                                                                                 cmdParam.PlatformAdapter, cmdParam.LdBodyId).GetEditComment();
                }
                else
                {
                    originalComment = viewCell.Comment;
                }
                
                // [デバイスコメント]ダイアログ
                if ((!cmdParam.PlatformAdapter.LadderOptionAccessor.ShowDeviceCommentOption) ||
                    (editArgmentStatus == EDIT_ARGMENT.NoteStatement) || // ローカルメモ
                    (!cmdParam.PlatformAdapter.IsCanRegComment(cmdParam.PouId, checkStr)) ||
                    (viewCell.Variable is UndefinedLabel))
                {
                    // The comment dialog is skipped when the device comment option is off, when
                    // the status is NoteStatement, when no comment can be registered for checkStr,
                    // or when the cell holds an UndefinedLabel.
                    return;
                }
                // タブキーでもダイアログを表示する
                if (LDArgmentEditBox.EditResult.EnterTab != result)
                {
                    break;
                }

                // The comment dialog opens on the refreshed comment and the cell's comment storage
                // type.
                cmdParam.EditArgmentCommand.EditDeviceComment(originalComment, viewCell.CommentType);
                result = cmdParam.EditArgmentCommand.GetEditResult();

                // 編集後コメント
                string strNewComment = cmdParam.EditArgmentCommand.getDeviceCommentString();
                // A comment is saved only when the dialog was not cancelled and the text actually
                // changed.
                if (LDArgmentEditBox.EditResult.EditCancel != result && originalComment != strNewComment)
                {
                    // The comment is keyed by checkStr, the argument dialog text after any rewrite
                    // by PrepareRegisterUndefinedLabel or CreateNewDevLabelName.
                    SetNewComment(cmdParam.LdBodyId, checkStr, strNewComment, cmdParam.PlatformAdapter);
                }

            } while (LDArgmentEditBox.EditResult.EnterShiftTab == result);
        }

        /// <summary>
        /// [簡易コメント編集]ダイアログを表示する
        /// </summary>
        /// <param name="commandParam">コマンドへの入力パラメータ</param>
        protected override void SimpleEditCommentVariable(CommandParamBase commandParam)
        {
            // コマンドへの入力パラメータが条件に合致しているかチェックする
            if (!(commandParam is EditArgmentCommadParam))
            {
                // システムエラー (プログラミングミス)
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The cast is safe after the type check above.
            EditArgmentCommadParam commadParam = (EditArgmentCommadParam)commandParam;
            if (commadParam == null)
            {
                return;
            }

            // カレントセル位置を取得する
            VariableViewCell viewCell = GetCurrentVariableViewCell(commadParam.CurrentBlockID, commadParam.CurrentGridPos, commadParam.LadderViewModel);
            if (viewCell == null)
            {
                return;
            }

            string tmpOrginalStr = viewCell.LabelName;
            // The returned flags are ignored here; only the out text is used, as the name under
            // which the new comment is saved.
            GetEditString(viewCell.LabelName, viewCell.DeviceName, viewCell.CommentType, viewCell.SafetyType, out tmpOrginalStr);

            // デバイスコメント
            string originalComment = viewCell.Comment;
            LDArgmentEditBox.EditResult result = LDArgmentEditBox.EditResult.EditCancel;
            // A compound variable takes its editable comment from CompoundVariableinfoAnalyzer,
            // the same way as in EditArgment.
            if (viewCell.Variable is CompoundVariable)
            {
                originalComment = CompoundVariableinfoAnalyzer.GetCompoundVariableInfo(viewCell.Variable as CompoundVariable,
                                                                                             commadParam.PlatformAdapter, commadParam.LdBodyId).GetEditComment();
            }
            // This opens the comment dialog directly, without the argument dialog first.
            commadParam.EditArgmentCommand.EditDeviceComment(originalComment, viewCell.CommentType);
            result = commadParam.EditArgmentCommand.GetEditResult();

            string strNewComment = commadParam.EditArgmentCommand.getDeviceCommentString();
            // Nothing is saved on cancel or when the text is unchanged. Even then, a Shift+Tab
            // result below still leads on to argument editing.
            if (LDArgmentEditBox.EditResult.EditCancel != result && originalComment != strNewComment)
            {
                // The comment is stored under the name text from GetEditString, not under the raw
                // cell label.
                SetNewComment(commadParam.LdBodyId, tmpOrginalStr, strNewComment, commadParam.PlatformAdapter);
            }

            // Shift+Tabキーの場合は引数の編集を呼び出す
            if (LDArgmentEditBox.EditResult.EnterShiftTab == result)
            {
                // Shift+Tab re-enters EditArgment with the same parameter. EditArgment may in turn
                // reopen the comment dialog, so the user can move back and forth between the two.
                EditArgment(commandParam);
            }
        }

        /// <summary>
        /// デバイスコメントを記述を行う
        /// </summary>
        /// <param name="commandParam">コマンドへの入力パラメータ</param>
        protected override void EditComment(CommandParamBase commandParam)
        {
            // コマンドへの入力パラメータが条件に合致しているかチェックする
            if (!(commandParam is EditCellCommandParam))
            {
                // システムエラー (プログラミングミス)
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The cast is safe after the type check above.
            EditCellCommandParam editCellCommandParam = (EditCellCommandParam)commandParam;

            // カレントセル位置を取得する
            VariableViewCell viewCell = GetCurrentVariableViewCell(editCellCommandParam.CurrentBlockID, editCellCommandParam.CurrentGridPos, editCellCommandParam.LadderViewModel);

            // ローカルラベル
            string labelName = viewCell.LabelName;

            // ローカルラベル名が無かったらデバイス名
            if (string.IsNullOrEmpty(labelName))
            {
                // The label name is preferred, and the device name is used only when the label
                // name is null or empty. Either way the comment dialog receives a single-element
                // list.
                labelName = viewCell.DeviceName;
            }

            // ローカルラベルのリスト
            List<string> listLabelName = new List<string>();
            listLabelName.Add(labelName);

            // デバイスコメント編集ダイアログを表示する
            DoShowDeviceCommentEditDialog(commandParam, listLabelName);
        }

        /// <summary>
        /// 次セルが接続可能かを判定する
        /// </summary>
        /// <param name="commandParam">コマンドへの入力パラメータ</param>
        protected override void GetLineContactable(CommandParamBase commandParam)
        {
            // コマンドへの入力パラメータが条件に合致しているかチェックする
            if (!(commandParam is GetLineContactableCommandParam))
            {
                // システムエラー (プログラミングミス)
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The answer is returned through cmdParam.IsLineContactable rather than as a return
            // value.
            GetLineContactableCommandParam cmdParam = (GetLineContactableCommandParam)commandParam;

            // カレントセル位置の次のセル位置の取得
            ViewCell targetCell = cmdParam.LadderViewModel.GetCell(cmdParam.CurrentBlockID, new GridPos(cmdParam.CurrentGridPos.Col + 1, cmdParam.CurrentGridPos.Row));
            // nullだったら
            if (null == targetCell)
            {
                // When there is no cell one column to the right (for example, current Col 3, Row 5
                // checks Col 4, Row 5), no line can connect.
                cmdParam.IsLineContactable = false;
                return;
            }

            // ポーの場合は
            if ((targetCell is PouViewCell)
                || (targetCell is HiddenViewCell))
            {
                // A POU cell or hidden cell on the right blocks the connection; any other existing
                // cell allows it.
                cmdParam.IsLineContactable = false;
            }
            else
            {
                cmdParam.IsLineContactable = true;
            }
        }

        /// <summary>
        /// デバイスコメントを削除する
        /// </summary>
        /// <param name="commandParam">コマンドへの入力パラメータ</param>
        protected override void DeleteDeviceComment(CommandParamBase commandParam)
        {
            // コマンドへの入力パラメータが条件に合致しているかチェックする
            if (!(commandParam is CellCommandParamBase))
            {
                // システムエラー (プログラミングミス)
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The cast is safe after the type check above.
            CellCommandParamBase cellCommandParam = (CellCommandParamBase)commandParam as CellCommandParamBase;

            // カレントセル位置を取得する
            VariableViewCell viewCell = GetCurrentVariableViewCell(cellCommandParam.CurrentBlockID, cellCommandParam.CurrentGridPos, cellCommandParam.LadderViewModel);
            // An empty comment means there is nothing to delete, so PlatformAdapter is never
            // called.
            if (String.IsNullOrEmpty(viewCell.Comment))
            {
                return;
            }

            //親のPOU Id
            ulong parentPouId = cellCommandParam.PlatformAdapter.GetParentPouId(cellCommandParam.LdBodyId);

            // Without a label, the comment is cleared on the device name under the parent POU of
            // LdBodyId.
            if (String.IsNullOrEmpty(viewCell.LabelName))
            {
                // デバイスコメントを消去する
                cellCommandParam.PlatformAdapter.SetDeviceComment(parentPouId, viewCell.DeviceName, String.Empty);
            }
            else
            {
                // In assigned-device reference mode, the label's assigned device is looked up. The
                // device comment is cleared when that device differs from the label name, and the
                // label comment is cleared otherwise.
                if (cellCommandParam.PlatformAdapter.IsReferenceAssinedDeviceComment())
                {
                    // デバイスコメントを消去する
                    string AssDev = cellCommandParam.PlatformAdapter.GetAssingedDeviceForGlobalLabel(parentPouId, viewCell.LabelName);
                    if (viewCell.LabelName != AssDev)
                    {
                        cellCommandParam.PlatformAdapter.SetDeviceComment(parentPouId, AssDev, String.Empty);
                    }
                    else
                    {
                        // Here the assigned device equals the label name itself, so the label
                        // comment is cleared instead.
                        cellCommandParam.PlatformAdapter.SetLabelCommentByLabelId(parentPouId, viewCell.LabelName, String.Empty);
                    }
                }
                else
                {
                    // ローカルラベルのコメント削除する
                    cellCommandParam.PlatformAdapter.SetLabelCommentByLabelId(parentPouId, viewCell.LabelName, String.Empty);
                }
            }
        }
        #endregion

        #region ヘルパメソッド

        /// <summary>
        /// カレントセル位置の状態セル情報を取得する
        /// </summary>
        /// <param name="currentBlockID">ブロック ID</param>
        /// <param name="gridPos">GridPos情報</param>
        /// <param name="ladderViewModel">LadderViewModel</param>
        private VariableViewCell GetCurrentVariableViewCell(Id currentBlockID, GridPos gridPos, LadderViewModel ladderViewModel)
        {
            // Throws LDSystemException when the model or block ID is null.
            if (null == ladderViewModel || null == currentBlockID || null == currentBlockID) 
            {
                // システムエラー (プログラミングミス)
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // Callers get either a non-null VariableViewCell or an exception, so they do not
            // null-check the result except in SimpleEditCommentVariable.
            ViewCell viewCell = ladderViewModel.GetCell(currentBlockID, gridPos);
            if (null == viewCell)
            {
                // システムエラー (プログラミングミス)
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // A cell of any other kind at this position is treated as a programming error, not a
            // user error.
            if (!(viewCell is VariableViewCell))
            {
                // システムエラー (プログラミングミス)
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            return (VariableViewCell)viewCell;
        }

        #endregion

        #endregion

        #region 内部メソッド

        /// <summary>
        /// [注釈の編集]ダイアログを表示する
        /// </summary>
        /// <param name="commandParam">コマンドへの入力パラメータ</param>
        protected override void EditNote(CommandParamBase commandParam)
        {
            // コマンドへの入力パラメータが条件に合致しているかチェックする
            EditCellCommandParam cellCommandParam = commandParam as EditCellCommandParam;
            // The as-cast turns a wrong parameter type into null, which is then reported as a
            // programming error.
            if (null == cellCommandParam)
            {
                // システムエラー (プログラミングミス)
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // 出力引数セルは注釈セルを持たない
            FlatGridGeometry flatGridGeometry = new FlatGridGeometry(cellCommandParam.TotalColCount);
            // The PouInArgEndCol column is computed from TotalColCount. A note edit in that column
            // is refused with Cant_Edit_Note before any cell lookup.
            int endCol = flatGridGeometry.PouInArgEndCol;
            if (cellCommandParam.CurrentGridPos.Col == endCol)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.Cant_Edit_Note);
            }

            // カレントセル位置のセルを取得する
            ViewCell viewCell = cellCommandParam.LadderViewModel.GetCell(cellCommandParam.CurrentBlockID, cellCommandParam.CurrentGridPos);
            // A missing cell at the current position is a programming error.
            if (null == viewCell)
            {
                // システムエラー (プログラミングミス)
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // Any cell kind other than VariableViewCell is also a programming error.
            VariableViewCell variableViewCell = viewCell as VariableViewCell;
            if (null == variableViewCell)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // 注釈情報を取得する
            CommentStorageType commentType = CommentStorageType.None;
            string oldComment = string.Empty;
            // With no note, the dialog opens with storage type None and empty text.
            if (null != variableViewCell.Note)
            {
                commentType = variableViewCell.Note.StorageType;
                oldComment = variableViewCell.Note.Text;
            }

            // 注釈ダイアログ表示
            FollowCellDialogParam param = new FollowCellDialogParam(m_ladderProcessor, cellCommandParam.LadderViewModel, cellCommandParam.PlatformAdapter, cellCommandParam.PouId,
                                                                    cellCommandParam.CurrentBlockID, cellCommandParam.CurrentGridPos, new MoveCursorOriginator(cellCommandParam.SplitterControl),
                                                                    cellCommandParam.CellRectangle, cellCommandParam.LadderProgramRectangle);
            // GetResultNoteDialog returns null unless the dialog is confirmed. The text is limited
            // to MAX_NOTE_STRING_LENGTH.
            Note newNote = GetResultNoteDialog(param, commentType, oldComment, MAX_NOTE_STRING_LENGTH);

            // OKボタンが押下の場合
            if (null != newNote)
            {
                // The new note is written at the current position, with cursor handling taken from
                // the dialog parameter's ViewOriginator.
                m_ladderProcessor.CreateNote(cellCommandParam.CurrentBlockID, cellCommandParam.CurrentGridPos, newNote, param.ViewOriginator);
            }
        }
        #endregion

        #region 行頭ーゲートコイル削除

        /// <summary>
        /// 行頭ーゲートコイルを削除する
        /// </summary>
        /// <param name="commandParam">コマンドへの入力パラメータ</param>
        protected override void DeleteCol(CommandParamBase commandParam)
        {
            // Column deletion is not available from a variable cell, so every call throws
            // CANT_EXEC_CELL_ERROR.
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR); 
        }
        #endregion
    }
}
