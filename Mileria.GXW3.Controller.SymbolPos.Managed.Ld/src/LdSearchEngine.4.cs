/*
 * Replaces matched text inside ladder cells during a search-and-replace pass, one cell per call,
 * with the search position and state carried in a ResultInfo passed by reference. Per-type entry
 * methods check the cell's runtime type and choose a downward or an upward worker. Each worker
 * reads the current target and start index from ResultInfo, replaces text inside that target, and
 * hands the next target to PostSearchReplace or ReplaceComment. Downward workers visit the device
 * text, then its comment, then a statement or note; upward workers visit the same parts in reverse
 * order. A worker calls itself again while nothing was replaced, the search is not marked
 * not-found and no error is set, so it steps through the cell's targets until it gets a hit, an
 * error or the end. Function cells are never replaced, and function block cells only have an
 * array-member instance name rewritten, after checks.
 */
using System;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
    /// <summary>
    /// [Description]LDのREPLACE&SEARCHです。<br/>
    /// [Spec Doc]WP41- フォトリソ機能開発／部品／Controller.SymbolPos／基本設計
    /// </summary>
    public partial class LdSearchEngine : StringSearchEngine
    {
        /// / <summary>
        /// ラダーにおけるバリスエルセルを置換処理する
        /// </summary>
        /// <param name="oldString">置換え前文字列</param>
        /// <param name="newString">置換え後文字列</param>
        /// <param name="cellBase">置換え対象セル</param>
        /// <param name="argGridLabel">置換え対象ラベル</param>
        /// <param name="resultInfo">検索結果</param>
        private void ReplaceVariableCell(string oldString, string newString, LadderCellBase cellBase, Variable argGridLabel, ref ResultInfo resultInfo)
        {
            // Cells of any other type are left untouched and resultInfo is not changed.
            if (cellBase is VariableCell)
            {
                VariableCell variableCell = cellBase as VariableCell;

                // Every direction other than Up, including any value besides Up and Down, takes
                // the downward path.
                if (SearchDirections.Up != SearchDirection)
                {
                    // argGridLabel is forwarded because the variable worker uses it to pick the
                    // variable type when the edited text is converted back into a variable.
                    ReplaceVariableCellForDown(oldString, newString, variableCell, argGridLabel, ref resultInfo);
                }
                else
                {
                    ReplaceVariableCellForUp(oldString, newString, variableCell, argGridLabel, ref resultInfo);
                }
            }
        }

        /// / <summary>
        /// ラダーにおけるコマンドセルを置換処理する
        /// </summary>
        /// <param name="oldString">置換え前文字列</param>
        /// <param name="newString">置換え後文字列</param>
        /// <param name="cellBase">置換え対象セル</param>
        /// <param name="argGridLabel">置換え対象ラベル</param>
        /// <param name="resultInfo">検索結果</param>
        private void ReplaceCommandCell(string oldString, string newString, LadderCellBase cellBase, Variable argGridLabel, ref ResultInfo resultInfo)
        {
            // Only CommandCell instances are handled; any other cell returns with resultInfo
            // unchanged.
            if (cellBase is CommandCell)
            {
                CommandCell commandCell = cellBase as CommandCell;

                // Every direction other than Up is processed downward.
                if (SearchDirections.Up != SearchDirection)
                {
                    ReplaceCommandCellForDown(oldString, newString, commandCell, ref resultInfo);
                }
                else
                {
                    ReplaceCommandCellForUp(oldString, newString, commandCell, ref resultInfo);
                }
            }
        }

        /// / <summary>
        /// ラダーにおけるアーギュメントセルを置換処理する
        /// </summary>
        /// <param name="oldString">置換え前文字列</param>
        /// <param name="newString">置換え後文字列</param>
        /// <param name="cellBase">置換え対象セル</param>
        /// <param name="argGridLabel">置換え対象ラベル</param>
        /// <param name="resultInfo">検索結果</param>
        private void ReplaceArgumentCell(string oldString, string newString, LadderCellBase cellBase, Variable argGridLabel, ref ResultInfo resultInfo)
        {
            // Only ArgumentCell instances are handled; any other cell returns with resultInfo
            // unchanged.
            if (cellBase is ArgumentCell)
            {
                ArgumentCell argumentCell = cellBase as ArgumentCell;

                // Every direction other than Up is processed downward.
                if (SearchDirections.Up != SearchDirection)
                {
                    ReplaceArgumentCellForDown(oldString, newString, argumentCell, ref resultInfo);
                }
                else
                {
                    ReplaceArgumentCellForUp(oldString, newString, argumentCell, ref resultInfo);
                }
            }
        }

        /// <summary>
        /// ラダーにおけるポインタセルを置換処理する
        /// </summary>
        /// <param name="oldString">置換え前文字列</param>
        /// <param name="newString">置換え後文字列</param>
        /// <param name="pointerCell">置換え対象セル</param>
        /// <param name="resultInfo">検索結果</param>
        private void ReplacePointerCellForDown(string oldString, string newString, PointerCell pointerCell, ref ResultInfo resultInfo)
        {
            // Start index and target are read again on each entry, so a recursive call resumes
            // from whatever position and target the previous step stored in resultInfo.
            int startIndex = resultInfo.GetStartIndex();
            string resultTarget = resultInfo.GetTarget();
            int searchIndex = -1;
            // The device text is rendered before the target is known because both the device
            // branch and the comment branch need it; ReplaceComment receives it as its first
            // argument.
            string temp = m_VariableToUserStringTranslator.Translate(pointerCell.Pointer.Variable, null as VariableToUserStringTranslatorOption);
            // Downward order for a pointer cell is device, then comment, then statement; each
            // branch passes the target that follows it to PostSearchReplace or ReplaceComment.
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_Device] == resultTarget)
            {
                // ReplaceString edits temp in place and returns the position of the replaced
                // match, or -1 when it made no replacement.
                searchIndex = ReplaceString(ref temp, oldString, newString, startIndex, resultInfo);
                PostSearchReplace(ref resultInfo, searchIndex, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_Comment]);
                // The pointer's variable is rebuilt from the edited text only when a match was
                // replaced and CheckReplaceDeviceLabelWord accepts the new word; otherwise the
                // cell keeps its old variable.
                if (-1 != searchIndex && CheckReplaceDeviceLabelWord(temp, ref resultInfo))
                {
                    pointerCell.Pointer.Variable = m_UserStringToVariableTranslator.Translate(temp);
                }
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_Comment] == resultTarget)
            {
                // In the downward order the comment is followed by the statement.
                ReplaceComment(temp, oldString, newString, startIndex, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_Statement], ref resultInfo);
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_Statement] == resultTarget)
            {
                string comString = string.Empty;
                // Clearing the error here keeps a message left by an earlier step from blocking
                // the recursive call below when the statement holds no match.
                resultInfo.SetErrorDescription(string.Empty);
                // The statement is only searched when statements are shown, comments are not
                // ignored and the pointer has one; otherwise searchIndex stays -1 and the search
                // moves on.
                if (this.IsStatementVisible() && !IgnoreComment && (null != pointerCell.Pointer.PIStatement))
                {
                    comString = ((Comment)pointerCell.Pointer.PIStatement).Text;
                    searchIndex = ReplaceString(ref comString, oldString, newString, startIndex, resultInfo);
                }
                // The statement is the last downward target, so an empty string is passed as the
                // next target.
                PostSearchReplace(ref resultInfo, searchIndex, string.Empty);
                if (-1 != searchIndex)
                {
                    // When the replaced text fails CheckstatementMaxLength, the statement keeps
                    // its old text.
                    if (CheckstatementMaxLength(comString, resultInfo))
                    {
                        ((Comment)pointerCell.Pointer.PIStatement).Text = comString;
                    }
                    else
                    {
                        // Moves the start index to the last character of the unchanged statement,
                        // for example 9 for a 10-character text, and returns without the recursive
                        // call below.
                        resultInfo.SetStartIndex(((Comment)pointerCell.Pointer.PIStatement).Text.Length - 1);
                        return;
                    }
                }
            }
            // The worker calls itself only when this step replaced nothing, the search has not
            // been marked not-found and no error was reported; the next call makes progress only
            // if this step stored a new target or index in resultInfo.
            if (-1 == searchIndex && !resultInfo.IsNotFound() && string.IsNullOrEmpty(resultInfo.GetErrorDescription()))
            {
                ReplacePointerCellForDown(oldString, newString, pointerCell, ref resultInfo);
            }
        }

        /// <summary>
        /// ラダーにおけるポインタセルを置換処理する
        /// </summary>
        /// <param name="oldString">置換え前文字列</param>
        /// <param name="newString">置換え後文字列</param>
        /// <param name="pointerCell">置換え対象セル</param>
        /// <param name="resultInfo">検索結果</param>
        private void ReplacePointerCellForUp(string oldString, string newString, PointerCell pointerCell, ref ResultInfo resultInfo)
        {
            // Start index and target are read again on each entry, so a recursive call continues
            // from what the previous step left in resultInfo.
            int startIndex = resultInfo.GetStartIndex();
            string resultTarget = resultInfo.GetTarget();
            int searchIndex = -1;
            string temp = m_VariableToUserStringTranslator.Translate(pointerCell.Pointer.Variable, null as VariableToUserStringTranslatorOption);
            // The upward search uses a separate DeviceUp target, so a plain Device target is
            // switched to it and saved; because the chain below starts with a new if, the DeviceUp
            // branch then runs in this same call.
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_Device] == resultTarget)
            {
                resultTarget = LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_DeviceUp];
                resultInfo.SetTarget(resultTarget);
            }
            // Upward order for a pointer cell is statement, then comment, then device, the reverse
            // of ReplacePointerCellForDown.
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_Statement] == resultTarget)
            {
                string comString = string.Empty;
                if (this.IsStatementVisible() && !IgnoreComment && (null != pointerCell.Pointer.PIStatement))
                {
                    comString = ((Comment)pointerCell.Pointer.PIStatement).Text;
                    searchIndex = ReplaceString(ref comString, oldString, newString, startIndex, resultInfo);
                }
                // In the upward order the comment follows the statement.
                PostSearchReplace(ref resultInfo, searchIndex, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_Comment]);
                if (-1 != searchIndex)
                {
                    if (CheckstatementMaxLength(comString, resultInfo))
                    {
                        ((Comment)pointerCell.Pointer.PIStatement).Text = comString;
                    }
                    else
                    {
                        // On a length failure the statement keeps its text and the start index is
                        // reset to 0; there is no return here, but searchIndex is not -1, so no
                        // recursive call follows.
                        resultInfo.SetStartIndex(0);
                    }
                }
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_Comment] == resultTarget)
            {
                // In the upward order the DeviceUp target follows the comment.
                ReplaceComment(temp, oldString, newString, startIndex, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_DeviceUp], ref resultInfo);
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_DeviceUp] == resultTarget)
            {
                // ReplaceString edits temp in place and returns -1 when no replacement was made.
                searchIndex = ReplaceString(ref temp, oldString, newString, startIndex, resultInfo);
                // Device text is the last upward target, so an empty string is passed as the next
                // target.
                PostSearchReplace(ref resultInfo, searchIndex, string.Empty);
                // The pointer's variable changes only when a match was replaced and
                // CheckReplaceDeviceLabelWord accepts the edited text.
                if (-1 != searchIndex && CheckReplaceDeviceLabelWord(temp, ref resultInfo))
                {
                    pointerCell.Pointer.Variable = m_UserStringToVariableTranslator.Translate(temp);
                }
            }
            // Same stop rule as the downward worker: recurse only when nothing was replaced, the
            // search is still open and no error is set.
            if (-1 == searchIndex && !resultInfo.IsNotFound() && string.IsNullOrEmpty(resultInfo.GetErrorDescription()))
            {
                ReplacePointerCellForUp(oldString, newString, pointerCell, ref resultInfo);
            }
        }

        /// <summary>
        /// ラダーにおけるバリスエルセルを置換処理する
        /// </summary>
        /// <param name="oldString">置換え前文字列</param>
        /// <param name="newString">置換え後文字列</param>
        /// <param name="variableCell">置換え対象セル</param>
        /// <param name="resultInfo">検索結果</param>
        private void ReplaceVariableCellForDown(string oldString, string newString, VariableCell variableCell, Variable argGridLabel, ref ResultInfo resultInfo)
        {
            // Start index and target come from resultInfo on every entry, including recursive
            // calls.
            int startIndex = resultInfo.GetStartIndex();
            string resultTarget = resultInfo.GetTarget();
            int searchIndex = -1;
            // Downward order for a variable cell is device, then comment, then note.
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_Device] == resultTarget)
            {
                string temp = m_VariableToUserStringTranslator.Translate(variableCell.Variable, null as VariableToUserStringTranslatorOption);
                searchIndex = ReplaceString(ref temp, oldString, newString, startIndex, resultInfo);
                // The comment target is handed on as the next one when the device text holds no
                // match.
                PostSearchReplace(ref resultInfo, searchIndex, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_Comment]);
                if (-1 != searchIndex)
                {
                    // The type given to the string-to-variable translator is chosen in this order:
                    // DeviceConst when the current variable is an EnConst64 or EeConst64, the type
                    // that TypeInfoUtil finds for argGridLabel in m_LabelDB when a label is given,
                    // otherwise NONE.
                    VariableType type = VariableType.NONE;
                    if ((variableCell.Variable is EnConst64) || (variableCell.Variable is EeConst64))
                    {
                        type = VariableType.DeviceConst;//constant device
                    }
                    else if (null != argGridLabel)
                    {
                        TypeInfoUtil typeInfoUtil = new TypeInfoUtil();
                        type = typeInfoUtil.GetType(argGridLabel, m_LabelDB);
                    }

                    // The cell is changed only when CheckReplaceDeviceLabelWord accepts the edited
                    // text.
                    if (CheckReplaceDeviceLabelWord(temp, ref resultInfo))
                    {
                        Variable inputVariable = m_UserStringToVariableTranslator.Translate(temp, type);
                        // For a cell of constant device type whose new text parses as a device,
                        // the device is checked against the CPU before it is stored.
                        if ((type == VariableType.DeviceConst) && IsDevice(inputVariable))
                        {
                            CheckResults checkResults = null;
                            int cpuId = GetCpuId();
                            try
                            {
                                // If the back-end translation throws, an empty string is passed to
                                // DeviceCheck instead.
                                temp = m_backEndTranslator.Translate(inputVariable, m_deviceToBackEndInputOption);
                            }
                            catch
                            {
                                temp = string.Empty;
                            }
                            try
                            {
                                // DeviceCheck receives the CPU id from GetCpuId and the back-end
                                // form of the device, and returns its findings in checkResults.
                                this.m_CheckerController.DeviceCheck(cpuId, temp, out checkResults);
                            }
                            catch (CheckerControllerException)
                            {
                                // A checker exception sets the cannot-replace message, yet the new
                                // variable is still stored before the method returns.
                                resultInfo.SetErrorDescription(string.Format(m_erroMsg_Can_Not_Replace));
                                variableCell.Variable = inputVariable;
                                return;
                            }
                            // Only the first error code is inspected; a non-zero value sets the
                            // cannot-replace message but does not stop the assignment below, and
                            // the message then also blocks the recursive call.
                            if (0 != checkResults.GetErrorCode(0))
                            {
                                resultInfo.SetErrorDescription(string.Format(m_erroMsg_Can_Not_Replace));
                            }
                        }

                        // Reached whenever the word check passed, with or without the device
                        // check.
                        variableCell.Variable = inputVariable;
                    }
                }
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_Comment] == resultTarget)
            {
                // The device text is rendered here because ReplaceComment takes it as its first
                // argument.
                string temp = m_VariableToUserStringTranslator.Translate(variableCell.Variable, null as VariableToUserStringTranslatorOption);
                // In the downward order the note follows the comment.
                ReplaceComment(temp, oldString, newString, startIndex, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_Note], ref resultInfo);
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_Note] == resultTarget)
            {
                string comString = string.Empty;
                // Clearing the error keeps a message from an earlier step from blocking the
                // recursive call when the note holds no match.
                resultInfo.SetErrorDescription(string.Empty);
                // The note is only searched when notes are shown, comments are not ignored and the
                // cell has one; otherwise searchIndex stays -1.
                if (this.IsNoteVisible() && !IgnoreComment && (null != variableCell.Note))
                {
                    comString = ((Comment)variableCell.Note).Text;
                    searchIndex = ReplaceString(ref comString, oldString, newString, startIndex, resultInfo);
                }
                // The note is the last downward target, so an empty string is passed as the next
                // target.
                PostSearchReplace(ref resultInfo, searchIndex, string.Empty);
                if (-1 != searchIndex)
                {
                    if (CheckNoteMaxLength(comString, resultInfo))
                    {
                        ((Comment)variableCell.Note).Text = comString;
                    }
                    else
                    {
                        // The note keeps its text and the start index moves to its last character,
                        // for example 19 for a 20-character note, before returning without
                        // recursion.
                        resultInfo.SetStartIndex(((Comment)variableCell.Note).Text.Length - 1);
                        return;
                    }
                }
            }

            // Recurse only when nothing was replaced, the search is still open and no error was
            // reported.
            if (-1 == searchIndex && !resultInfo.IsNotFound() && string.IsNullOrEmpty(resultInfo.GetErrorDescription()))
            {
                ReplaceVariableCellForDown(oldString, newString, variableCell, argGridLabel, ref resultInfo);
            }
        }

        /// <summary>
        /// ラダーにおけるバリスエルセルを置換処理する
        /// </summary>
        /// <param name="oldString">置換え前文字列</param>
        /// <param name="newString">置換え後文字列</param>
        /// <param name="variableCell">置換え対象セル</param>
        /// <param name="resultInfo">検索結果</param>
        private void ReplaceVariableCellForUp(string oldString, string newString, VariableCell variableCell, Variable argGridLabel, ref ResultInfo resultInfo)
        {
            // Start index and target come from resultInfo on every entry, including recursive
            // calls.
            int startIndex = resultInfo.GetStartIndex();
            string resultTarget = resultInfo.GetTarget();
            int searchIndex = -1;
            // A plain Device target is switched to DeviceUp and saved; the note and comment checks
            // below then fail, so the DeviceUp branch runs in this same call.
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_Device] == resultTarget)
            {
                resultTarget = LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_DeviceUp];
                resultInfo.SetTarget(resultTarget);
            }
            // Upward order for a variable cell is note, then comment, then device.
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_Note] == resultTarget)
            {
                string comString = string.Empty;
                // The note is only searched when notes are shown, comments are not ignored and the
                // cell has one.
                if (this.IsNoteVisible() && !IgnoreComment && (null != variableCell.Note))
                {
                    comString = ((Comment)variableCell.Note).Text;
                    searchIndex = ReplaceString(ref comString, oldString, newString, startIndex, resultInfo);
                }

                // In the upward order the comment follows the note.
                PostSearchReplace(ref resultInfo, searchIndex, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_Comment]);
                if (-1 != searchIndex)
                {
                    if (CheckNoteMaxLength(comString, resultInfo))
                    {
                        ((Comment)variableCell.Note).Text = comString;
                    }
                    else
                    {
                        // On a length failure the note keeps its text, the start index is reset to
                        // 0 and the method returns without recursion.
                        resultInfo.SetStartIndex(0);
                        return;
                    }
                }
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_Comment] == resultTarget)
            {
                // The device text is rendered because ReplaceComment takes it as its first
                // argument.
                string temp = m_VariableToUserStringTranslator.Translate(variableCell.Variable, null as VariableToUserStringTranslatorOption);
                // In the upward order the DeviceUp target follows the comment.
                ReplaceComment(temp, oldString, newString, startIndex, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_DeviceUp], ref resultInfo);
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_DeviceUp] == resultTarget)
            {
                string temp = m_VariableToUserStringTranslator.Translate(variableCell.Variable, null as VariableToUserStringTranslatorOption);
                searchIndex = ReplaceString(ref temp, oldString, newString, startIndex, resultInfo);
                // Device text is the last upward target, so an empty string is passed as the next
                // target.
                PostSearchReplace(ref resultInfo, searchIndex, string.Empty);
                if (-1 != searchIndex)
                {
                    // Type selection matches the downward worker: DeviceConst for EnConst64 or
                    // EeConst64, else the label's type when argGridLabel is given, else NONE.
                    VariableType type = VariableType.NONE;
                    if ((variableCell.Variable is EnConst64) || (variableCell.Variable is EeConst64))
                    {
                        type = VariableType.DeviceConst;//constant device
                    }
                    else if (null != argGridLabel)
                    {
                        TypeInfoUtil typeInfoUtil = new TypeInfoUtil();
                        type = typeInfoUtil.GetType(argGridLabel, m_LabelDB);
                    }

                    if (CheckReplaceDeviceLabelWord(temp, ref resultInfo))
                    {
                        Variable inputVariable = m_UserStringToVariableTranslator.Translate(temp, type);
                        // Constant-typed cells whose new text parses as a device are checked
                        // against the CPU before being stored.
                        if ((type == VariableType.DeviceConst) && IsDevice(inputVariable))
                        {
                            CheckResults checkResults = null;
                            int cpuId = GetCpuId();
                            try
                            {
                                // A throwing back-end translation leaves an empty string for
                                // DeviceCheck.
                                temp = m_backEndTranslator.Translate(inputVariable, m_deviceToBackEndInputOption);
                            }
                            catch
                            {
                                temp = string.Empty;
                            }
                            try
                            {
                                this.m_CheckerController.DeviceCheck(cpuId, temp, out checkResults);
                            }
                            catch (CheckerControllerException)
                            {
                                // A checker exception sets the cannot-replace message, still
                                // stores the new variable and returns.
                                resultInfo.SetErrorDescription(string.Format(m_erroMsg_Can_Not_Replace));
                                variableCell.Variable = inputVariable;
                                return;
                            }
                            // Only the first error code is inspected; a non-zero value sets the
                            // message, and the variable is still stored below.
                            if (0 != checkResults.GetErrorCode(0))
                            {
                                resultInfo.SetErrorDescription(string.Format(m_erroMsg_Can_Not_Replace));
                            }
                        }
                        variableCell.Variable = inputVariable;
                    }
                }
            }

            // Recurse only when nothing was replaced, the search is still open and no error was
            // reported.
            if (-1 == searchIndex && !resultInfo.IsNotFound() && string.IsNullOrEmpty(resultInfo.GetErrorDescription()))
            {
                ReplaceVariableCellForUp(oldString, newString, variableCell, argGridLabel, ref resultInfo);
            }
        }

        /// <summary>
        /// ラダーにおけるファンクションを置換処理する
        /// </summary>
        /// <param name="oldString">置換え前文字列</param>
        /// <param name="newString">置換え後文字列</param>
        /// <param name="cellBase">置換え対象セル</param>
        /// <param name="resultInfo">検索結果</param>
        private void ReplaceFUNCell(string oldString, string newString, LadderCellBase cellBase, Variable argGridLabel, ref ResultInfo resultInfo)
        {
            // Function cells are never edited: resultInfo is reset, an error naming oldString is
            // set and the search is marked not-found.
            this.InitResultInfo(ref resultInfo);
            resultInfo.SetErrorDescription(string.Format(m_errMsg_Replace_FB_FUN_Label, oldString));
            resultInfo.SetNotFound(true);
        }

        /// <summary>
        /// ラダーにおけるFBを置換処理する
        /// </summary>
        /// <param name="oldString">置換え前文字列</param>
        /// <param name="newString">置換え後文字列</param>
        /// <param name="cellBase">置換え対象セル</param>
        /// <param name="resultInfo">検索結果</param>
        private void ReplaceFBCell(string oldString, string newString, LadderCellBase cellBase, Variable argGridLabel, ref ResultInfo resultInfo)
        {
            // A function block cell can be changed only when m_bIsM2GProject is set, and then only
            // its instance name; otherwise an error is always reported.
            if (m_bIsM2GProject)
            {
                if ((cellBase is FunctionBlockCell))
                {
                    FunctionBlockCell fbCell = cellBase as FunctionBlockCell;                 
                    //// 置換え対象がfbのインスタンスでだけ置換える
                    if (CheckReplaceFBCell(oldString, fbCell, resultInfo))
                    {
                        // Reached only after CheckReplaceFBCell confirmed a non-negative start
                        // index, the instance-name target and an ArrayMember instance.
                        ReplaceFBInstance(oldString, newString, fbCell, ref resultInfo);
                    }
                }              
            }
            else
            {
                // Target and start index are read before InitResultInfo runs, so the message
                // chosen below uses the values the search left.
                string resultTarget = resultInfo.GetTarget();
                int startIndex = resultInfo.GetStartIndex();
                this.InitResultInfo(ref resultInfo);
                // With a non-negative start index the message depends on whether the target equals
                // the literal instance-name key string compared here, rather than a
                // LadderSearchDefine entry.
                if (0 <= startIndex)
                {
                    if ("FB_INSTANCE_NAME=1" == resultTarget)
                    {
                        resultInfo.SetErrorDescription(string.Format(m_errMsg_Replace_FBInstance, oldString));
                    }
                    else
                    {
                        resultInfo.SetErrorDescription(string.Format(m_errMsg_Replace_FB_FUN_Label, oldString));
                    }
                }
                else
                {
                    // A negative start index always gets the instance message.
                    resultInfo.SetErrorDescription(string.Format(m_errMsg_Replace_FBInstance, oldString));
                }
                // Marking not-found ends the search for this cell in every non-M2G case.
                resultInfo.SetNotFound(true);
            }       
        }

        /// <summary>
        /// ラダーにおけるFBを置換処理前チェック処理する
        /// </summary>
        /// <param name="oldString">置換え前文字列</param>
        /// <param name="fbCell">置換え対象セル</param>
        /// <param name="resultInfo">検索結果</param>
        private bool CheckReplaceFBCell(string oldString, FunctionBlockCell fbCell, ResultInfo resultInfo)
        {
            // Returns true only when the start index is non-negative, the target is the FB
            // instance name and the instance is an ArrayMember; each failing case writes its own
            // error message into resultInfo.
            bool bRet = false;
            string resultTarget = resultInfo.GetTarget();
            int startIndex = resultInfo.GetStartIndex();
            
            if (0 <= startIndex)
            {
                if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Target_FBInstanceName] == resultTarget)
                {
                    // Only array-member instances qualify, and CheckReplaceFBInstance relies on
                    // this when it casts the old instance to ArrayMember.
                    if (fbCell.FunctionBlock.Instance is ArrayMember)
                    {
                        bRet = true;

                    }
                    else
                    {
                        resultInfo.SetErrorDescription(string.Format(m_errMsg_Replace_FBInstance, oldString));
                    }
                }
                else
                {
                    // A match in any other part of the block is reported with the FB or function
                    // label message.
                    resultInfo.SetErrorDescription(string.Format(m_errMsg_Replace_FB_FUN_Label, oldString));
                }
            }
            else
            {
                // A negative start index gets the generic cannot-replace message.
                resultInfo.SetErrorDescription(m_erroMsg_Can_Not_Replace);
            }

            return bRet;
        }

        /// <summary>
        /// ラダーにおけるFBインスタンスを置換処理する
        /// </summary>
        /// <param name="oldString">置換え前文字列</param>
        /// <param name="newString">置換え後文字列</param>
        /// <param name="fbCell">置換え対象セル</param>
        /// <param name="resultInfo">検索結果</param>
        private void ReplaceFBInstance(string oldString, string newString, FunctionBlockCell fbCell, ref ResultInfo resultInfo)
        {
            // Start index and target are read again on each entry, so a recursive call continues
            // from what the previous step stored.
            int startIndex = resultInfo.GetStartIndex();
            string resultTarget = resultInfo.GetTarget();
            int searchIndex = -1;
            // The instance is rendered as user text so that ReplaceString can edit it.
            string fbInstanceString = m_VariableToUserStringTranslator.Translate(fbCell.FunctionBlock.Instance, null as VariableToUserStringTranslatorOption);
            searchIndex = ReplaceString(ref fbInstanceString, oldString, newString, startIndex, resultInfo);            
            // The instance name is the only target in this cell, so an empty string is passed as
            // the next target.
            PostSearchReplace(ref resultInfo, searchIndex,string.Empty);
            if (-1 != searchIndex)
            {
                //置換えのチェック
                Variable newFBInstance = null;
                // The instance is replaced only when CheckReplaceFBInstance builds and accepts a
                // new variable; otherwise the error it recorded stays in resultInfo.
                if(CheckReplaceFBInstance(fbCell.FunctionBlock.Instance, oldString, fbInstanceString, ref newFBInstance, ref resultInfo))
                {
                    fbCell.FunctionBlock.Instance = newFBInstance;
                }

                int preSearchIndex = searchIndex;
                int nextIndex = -1;
                // Looks for another occurrence of oldString in the edited instance text, starting
                // from the replaced position; GetNextSearchIndex returns -1 when none remains.
                nextIndex = GetNextSearchIndex(fbInstanceString, oldString, preSearchIndex, resultInfo);

                // With no further occurrence, the search ends for this cell and its target is
                // cleared.
                if (-1 == nextIndex)
                {
                    //次のセルずがない場合
                    resultInfo.SetNotFound(true);
                    resultInfo.SetTarget(string.Empty);
                }
                else
                {
                    // Another occurrence remains, so not-found is cleared and the search can
                    // continue in this cell.
                    resultInfo.SetNotFound(false);
                }
            }

            // Recurse only when nothing was replaced, the search is still open and no error was
            // reported.
            if ((-1 == searchIndex) && !resultInfo.IsNotFound() && string.IsNullOrEmpty(resultInfo.GetErrorDescription()))
            {
                ReplaceFBInstance(oldString, newString, fbCell, ref resultInfo);
            }
        }

        /// <summary>
        /// ラダーにおけるFBインスタンスを置換チェック処理する
        /// </summary>
        /// <param name="oldFBInstance">置換え前FBインスタンス</param>
        /// <param name="oldString">置換え前文字列</param>
        /// <param name="newFBInstanceString">置換え後FBインスタンス文字列</param>
        /// <param name="newFBInstance">置換え後FBインスタンス</param>
        /// <param name="resultInfo">検索結果</param>
        private bool CheckReplaceFBInstance(Variable oldFBInstance,string oldString, string newFBInstanceString, ref Variable newFBInstance, ref ResultInfo resultInfo)
        {
            bool bRet = false;          
            // The edited text is parsed with no type hint; a null result means it could not be
            // converted.
            newFBInstance = m_UserStringToVariableTranslator.Translate(newFBInstanceString, VariableType.NONE);
            //変換不可の場合
            if (null != newFBInstance)
            {
                // The new instance must also be an array member.
                if(newFBInstance is ArrayMember)
                {
                    // obj is non-null on the path from ReplaceFBCell, because CheckReplaceFBCell
                    // accepts only ArrayMember instances.
                    ArrayMember obj = oldFBInstance as ArrayMember;
                    ArrayMember objNew = newFBInstance as ArrayMember;
                    // Both instances must belong to an equal array, so a replacement may change
                    // which element is used but cannot move the instance to another array.
                    if(obj.Array.Equals(objNew.Array))
                    {
                        //予約語チェック
                        try
                        {
                            // A non-zero KeyWordCheck result rejects the new text as a reserved
                            // word and reports it by name.
                            if (KeyWordCheck(65535, 2, newFBInstanceString) != 0)
                            {               
                                resultInfo.SetErrorDescription(string.Format(m_errMsg_Preserved_Word, newFBInstanceString));
                                bRet = false;
                            }
                            else
                            {
                                bRet = true;
                            }
                        }
                        catch
                        {
                            // Any exception from the keyword check is reported as cannot-replace.
                            resultInfo.SetErrorDescription(m_erroMsg_Can_Not_Replace);
                            bRet = false;
                        }
                    }
                    else
                    {
                        // A member of a different array is rejected with the instance message
                        // naming oldString.
                        resultInfo.SetErrorDescription(string.Format(m_errMsg_Replace_FBInstance, oldString));
                        bRet = false;
                    }
                }
                else
                {
                    // A result that is not an array member is rejected as cannot-replace.
                    resultInfo.SetErrorDescription(m_erroMsg_Can_Not_Replace);
                    bRet = false;
                }
            }
            else
            {
                // Text that could not be converted is rejected as cannot-replace.
                resultInfo.SetErrorDescription(m_erroMsg_Can_Not_Replace);
                bRet = false;
            }

            return bRet;
        }
    }
}
