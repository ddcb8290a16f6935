/*
 * Replaces text inside one ladder cell for the search engine, with one pair of methods (downward
 * and upward) for each of three cell kinds and a separate handler for end cells. Each method reads
 * the current target and start index from the ResultInfo it is given and tries one replacement in
 * the string for that target: the instruction text, an argument's comment, or the element's note.
 * If nothing was replaced, nothing is marked not found and no error is set, the method calls
 * itself again with the state ResultInfo now holds. The downward and upward methods visit the
 * targets in opposite orders. The upward methods end their pass by marking the result not found.
 */
#region using

using System;
using System.Linq;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;

#endregion


namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
    public partial class LdSearchEngine : StringSearchEngine
    {
        /// <summary>
        /// Handles a cell holding one element with a single argument, for a downward search. The
        /// targets are tried in order: INST_NAME (instruction plus its argument), then ARGS (the
        /// argument's comment, through ReplaceComment), then COMMENT (the element's note). The
        /// branch comments below name the following target, not the one being tested.
        /// </summary>
        private void ReplaceSingleCellForDown(string oldString, string newString, SingleCellElementCell singleCell, ref ResultInfo resultInfo)
        {
            // Both values are read again on each recursive call, so each pass works on whatever
            // target and position the previous pass left in resultInfo.
            int nStartIndex = resultInfo.GetStartIndex();
            string searchTarget = resultInfo.GetTarget();
            int nReplacePos = -1;
            // The instruction name is shown in the user's notation so that it matches the text
            // being searched.
            string cmdName = UserStringToCircuitElementTranslator.ConvCommandName(m_CircuitElementOperatorToUserStringTranslator.Translate(singleCell.Element.Operator));
            // Inst Check
            string milCmd = resultInfo.GetMilCommandName();
            // A command name already held in resultInfo overrides the translated one, except for
            // coil-operator elements, which keep their own name.
            if (!string.IsNullOrEmpty(milCmd) && !(singleCell.Element.Operator is CircuitElementCoilOperatorArg))
            {
                cmdName = milCmd;
            }
            // The search targets are compared by string equality against the shared map, so
            // resultInfo must hold exactly one of the map's values.
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.INST_NAME] == searchTarget)
            {
                // GetCommand
                string command = GetCommandString(singleCell.Element.Args[0]);
                // The instruction and its argument are searched as one line joined by a single
                // space. For example, an instruction LD with argument X0 is searched as "LD X0".
                string cmdString = cmdName + " " + command;
                nReplacePos = ReplaceString(ref cmdString, oldString, newString, nStartIndex, resultInfo);
                // Splitting on single spaces checks that the edit kept the "name argument" shape.
                // A new string with a space, or one that leaves a double space, gives more than
                // two parts.
                string[] cmd = cmdString.Split(new char[] { ' ' });
                PostSearchReplace(ref resultInfo, nReplacePos, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.ARGS]);
                // For example, replacing X0 with X1 in "LD X0" gives two parts with the name
                // unchanged, so the argument is written back. Replacing LD gives a different first
                // part, and inserting a space gives three parts. Both of these are rejected with
                // the Include_Inst error.
                if (cmd.Length == 2)
                {
                    command = cmd[1];
                    // Only the argument may change. The rebuilt first part must still equal the
                    // instruction name.
                    if (cmdName == cmd[0])
                    {
                        SetInstWithArgsForSingleCell(singleCell, resultInfo, cmdName, command, nReplacePos, oldString);
                    }
                    else
                    {
                        // The result is reset before the error is set. The target is then set to
                        // ARGS, so a later call starts at the argument comment.
                        InitResultInfo(ref resultInfo);
                        resultInfo.SetErrorDescription(m_errMsg_Include_Inst);
                        resultInfo.SetTarget(LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.ARGS]);
                    }
                }
                else
                {
                    // This is the same rejection as above, for an edit that changed the number of
                    // space-separated parts.
                    InitResultInfo(ref resultInfo);
                    resultInfo.SetErrorDescription(m_errMsg_Include_Inst);
                    resultInfo.SetTarget(LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.ARGS]);
                }
            }
            //    - COMMENT
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.ARGS] == searchTarget)
            {
                // GetCommand
                string command = GetCommandString(singleCell.Element.Args[0]);
                // ReplaceComment is given COMMENT as the next target, so the note is tried after
                // the argument's comment.
                ReplaceComment(command, oldString, newString, nStartIndex, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.COMMENT], ref resultInfo);
            }
            //    - NOTE
            else
                if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.COMMENT] == searchTarget)
                {
                    String searchString = string.Empty;
                    resultInfo.SetErrorDescription(string.Empty);
                    // A note is searched only on a coil element, while notes are shown, comments
                    // are not ignored and a note exists. In every other case nReplacePos stays -1.
                    if (singleCell.Element.IsCoil && this.IsNoteVisible() && !IgnoreComment && singleCell.Element.Note != null)
                    {
                        searchString = ((Comment)singleCell.Element.Note).Text;
                        nReplacePos = ReplaceString(ref searchString, oldString, newString, nStartIndex, resultInfo);
                    }
                    // PostSearchReplace gets an empty next target, because the note is the last
                    // target in the downward order.
                    PostSearchReplace(ref resultInfo, nReplacePos, string.Empty);
                    if (-1 != nReplacePos)
                    {
                        // A replacement that would make the note too long is not written back, and
                        // the note text stays as it was.
                        if (CheckNoteMaxLength(searchString, resultInfo))
                        {
                            ((Comment)singleCell.Element.Note).Text = searchString;
                        }
                        else
                        {
                            // On a length failure, the start index moves to the last character of
                            // the unchanged note. The method returns at once, skipping the
                            // recursive retry.
                            resultInfo.SetStartIndex(((Comment)singleCell.Element.Note).Text.Length - 1);
                            return;
                        }
                    }
                }
            // The method retries only when no replacement happened, the result is not marked not
            // found and no error was recorded. Each return path must therefore change one of
            // these, or change the target, for the recursion to end.
            if (-1 == nReplacePos && !resultInfo.IsNotFound() && string.IsNullOrEmpty(resultInfo.GetErrorDescription()))
            {
                ReplaceSingleCellForDown(oldString, newString, singleCell, ref resultInfo);
            }
        }

        /// <summary>
        /// Upward counterpart for a single-argument cell, which visits the targets in reverse:
        /// COMMENT (note), then ARGS (argument comment), then INST_WITH_ARGS (instruction plus
        /// argument). INST_NAME is first mapped to INST_WITH_ARGS, so an upward pass that starts on
        /// the instruction goes straight to the last branch.
        /// </summary>
        private void ReplaceSingleCellForUp(string oldString, string newString, SingleCellElementCell singleCell, ref ResultInfo resultInfo)
        {
            int nStartIndex = resultInfo.GetStartIndex();
            string searchTarget = resultInfo.GetTarget();
            int nReplacePos = -1;
            string cmdName = UserStringToCircuitElementTranslator.ConvCommandName(m_CircuitElementOperatorToUserStringTranslator.Translate(singleCell.Element.Operator));
            // Inst Check
            string milCmd = resultInfo.GetMilCommandName();
            if (!string.IsNullOrEmpty(milCmd) && !(singleCell.Element.Operator is CircuitElementCoilOperatorArg))
            {
                cmdName = milCmd;
            }
            // The upward order has no INST_NAME step of its own. It is renamed, and resultInfo is
            // updated too, so later calls see the same target.
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.INST_NAME] == searchTarget)
            {
                searchTarget = LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.INST_WITH_ARGS];
                resultInfo.SetTarget(searchTarget);
            }
            //   - COMMENT
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.COMMENT] == searchTarget)
            {
                // Replace
                string searchString = string.Empty;
                // The same four conditions as the downward note branch. When they fail,
                // nReplacePos stays -1 and ARGS is offered as the next target.
                if (singleCell.Element.IsCoil && this.IsNoteVisible() && !IgnoreComment && singleCell.Element.Note != null)
                {
                    searchString = ((Comment)singleCell.Element.Note).Text;
                    nReplacePos = ReplaceString(ref searchString, oldString, newString, nStartIndex, resultInfo);
                }
                // ARGS is handed on as the next target, which continues the upward order from note
                // to argument comment.
                PostSearchReplace(ref resultInfo, nReplacePos, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.ARGS]);
                if (-1 != nReplacePos)
                {
                    if (CheckNoteMaxLength(searchString, resultInfo))
                    {
                        ((Comment)singleCell.Element.Note).Text = searchString;
                    }
                    else
                    {
                        // A failed length check moves the start index to 0, the upward counterpart
                        // of moving to the note's end when going down. The method then returns
                        // without retrying.
                        resultInfo.SetStartIndex(0);
                        return;
                    }
                }
            }
            //    - ARGS
            else
                if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.ARGS] == searchTarget)
                {
                    // GetCommand
                    string command = GetCommandString(singleCell.Element.Args[0]);
                    // ReplaceComment is given INST_WITH_ARGS as the next target, so the
                    // instruction line is tried after the argument comment.
                    ReplaceComment(command, oldString, newString, nStartIndex, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.INST_WITH_ARGS], ref resultInfo);
                }
                //    - INST_WITH_ARGS
                else
                    if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.INST_WITH_ARGS] == searchTarget)
                    {
                        // The same "name argument" line as in the downward INST_NAME branch. It is
                        // checked by the same two-part and unchanged-name rules below.
                        string command = GetCommandString(singleCell.Element.Args[0]);
                        string cmdString = cmdName + " " + command;
                        nReplacePos = ReplaceString(ref cmdString, oldString, newString, nStartIndex, resultInfo);
                        PostSearchReplace(ref resultInfo, nReplacePos, string.Empty);
                        string[] cmd = cmdString.Split(new char[] { ' ' });
                        // Unlike the downward branch, a rejected edit here only sets the error and
                        // does not reset resultInfo.
                        if (cmd.Length == 2)
                        {
                            command = cmd[1];
                            if (cmdName == cmd[0])
                            {
                                SetInstWithArgsForSingleCell(singleCell, resultInfo, cmdName, command, nReplacePos, oldString);
                            }
                            else
                            {
                                resultInfo.SetErrorDescription(m_errMsg_Include_Inst);
                            }
                        }
                        else
                        {
                            resultInfo.SetErrorDescription(m_errMsg_Include_Inst);
                        }
                        // The instruction line is the last upward target. Marking the result not
                        // found ends the recursion whether or not the replacement succeeded.
                        resultInfo.SetNotFound(true); // to stop recursive call of this method
                    }
            // This is the same retry rule as the downward method. The not-found flag set in the
            // INST_WITH_ARGS branch guarantees that the upward order ends there.
            if (-1 == nReplacePos && !resultInfo.IsNotFound() && string.IsNullOrEmpty(resultInfo.GetErrorDescription()))
            {
                ReplaceSingleCellForUp(oldString, newString, singleCell, ref resultInfo);
            }
        }

        /// <summary>
        /// Downward replacement for a command cell, which holds an instruction that may have
        /// several arguments. The order is INST_NAME (the whole instruction line) and then COMMENT
        /// (the note). Command cells do not use an ARGS step.
        /// </summary>
        private void ReplaceCommandCellForDown(string oldString, string newString, CommandCell commandCell, ref ResultInfo resultInfo)
        {
            int nStartIndex = resultInfo.GetStartIndex();
            string searchTarget = resultInfo.GetTarget();
            int nReplacePos = -1;
            string cmdName = UserStringToCircuitElementTranslator.ConvCommandName(m_CircuitElementOperatorToUserStringTranslator.Translate(commandCell.Element.Operator));
            // Inst Check
            string milCmd = resultInfo.GetMilCommandName();
            if (!string.IsNullOrEmpty(milCmd) && !(commandCell.Element.Operator is CircuitElementCoilOperatorArg))
            {
                cmdName = milCmd;
            }
            // INST_NAME -> ARGS
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.INST_NAME] == searchTarget)
            {
                // GetCommand
                string[] command = new string[commandCell.ArgumentCount];
                // Builds the instruction name followed by every argument, each preceded by one
                // space. With no arguments, the line is just the name.
                string cmdString = cmdName;
                for (int i = 0; i < commandCell.ArgumentCount; i++)
                {
                    command[i] = GetCommandString(commandCell.Element.Args[i]);
                    cmdString = cmdString + " " + command[i];
                }
                nReplacePos = ReplaceString(ref cmdString, oldString, newString, nStartIndex, resultInfo);
                // COMMENT is passed on as the next target after the instruction line.
                PostSearchReplace(ref resultInfo, nReplacePos, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.COMMENT]);
                // Any match inside a command cell's instruction line is rejected. resultInfo is
                // reset and given the Include_Inst error, and the built string is never written
                // back to the cell.
                if (-1 != nReplacePos)
                {
                    InitResultInfo(ref resultInfo);
                    resultInfo.SetErrorDescription(m_errMsg_Include_Inst);
                }
                // The target is set to COMMENT after the reset as well as without one. The next
                // pass therefore always moves on to the note.
                resultInfo.SetTarget(LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.COMMENT]);
            }
            //    - COMMENT
            else
                if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.COMMENT] == searchTarget)
                {
                    String searchString = string.Empty;
                    // In a command cell, the note is searched only when the instruction has no
                    // arguments or the search works on a selection.
                    if (commandCell.ArgumentCount == 0 || resultInfo.IsSelection())
                    {
                        if (commandCell.Element.IsCoil && !IgnoreComment && this.IsNoteVisible() && commandCell.Element.Note != null)
                        {
                            searchString = ((Comment)commandCell.Element.Note).Text;
                            nReplacePos = ReplaceString(ref searchString, oldString, newString, nStartIndex, resultInfo);
                        }
                    }
                    PostSearchReplace(ref resultInfo, nReplacePos, string.Empty);
                    if (-1 != nReplacePos)
                    {
                        if (CheckNoteMaxLength(searchString, resultInfo))
                        {
                            ((Comment)commandCell.Element.Note).Text = searchString;
                        }
                        else
                        {
                            // On a length failure, the start index moves to the note's last
                            // character and the method returns, as in the single-cell case.
                            resultInfo.SetStartIndex(((Comment)commandCell.Element.Note).Text.Length - 1);
                            return;
                        }
                    }
                }
            // This is the same retry rule as the other methods. The COMMENT branch passes an empty
            // next target, so it is the last downward step.
            if (-1 == nReplacePos && !resultInfo.IsNotFound() && string.IsNullOrEmpty(resultInfo.GetErrorDescription()))
            {
                ReplaceCommandCellForDown(oldString, newString, commandCell, ref resultInfo);
            }
        }

        /// <summary>
        /// Upward replacement for a command cell: COMMENT (note) first, then INST_WITH_ARGS (the
        /// instruction line), with INST_NAME mapped to INST_WITH_ARGS on entry.
        /// </summary>
        private void ReplaceCommandCellForUp(string oldString, string newString, CommandCell commandCell, ref ResultInfo resultInfo)
        {
            int nStartIndex = resultInfo.GetStartIndex();
            string searchTarget = resultInfo.GetTarget();
            int nReplacePos = -1;
            // The target is rewritten here, before the command name is computed. This has no
            // effect on the name, which depends only on the element and resultInfo's command name.
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.INST_NAME] == searchTarget)
            {
                searchTarget = LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.INST_WITH_ARGS];
                resultInfo.SetTarget(searchTarget);
            }
            string cmdName = UserStringToCircuitElementTranslator.ConvCommandName(m_CircuitElementOperatorToUserStringTranslator.Translate(commandCell.Element.Operator));
            // Inst Check
            string milCmd = resultInfo.GetMilCommandName();
            if (!string.IsNullOrEmpty(milCmd) && !(commandCell.Element.Operator is CircuitElementCoilOperatorArg))
            {
                cmdName = milCmd;
            }
            //   - COMMENT
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.COMMENT] == searchTarget)
            {
                // Replace
                string searchString = string.Empty;
                // Unlike the downward branch, a selection does not allow the note to be searched.
                // The note is searched only when the instruction has no arguments.
                if (commandCell.ArgumentCount == 0 && commandCell.Element.IsCoil && !IgnoreComment && this.IsNoteVisible() && commandCell.Element.Note != null)
                {
                    searchString = ((Comment)commandCell.Element.Note).Text;
                    nReplacePos = ReplaceString(ref searchString, oldString, newString, nStartIndex, resultInfo);
                }
                // INST_WITH_ARGS follows the note in the upward order.
                PostSearchReplace(ref resultInfo, nReplacePos, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.INST_WITH_ARGS]);
                if (-1 != nReplacePos)
                {
                    if (CheckNoteMaxLength(searchString, resultInfo))
                    {
                        ((Comment)commandCell.Element.Note).Text = searchString;
                    }
                    else
                    {
                        // A note that would exceed the length limit is left unchanged. The start
                        // index goes back to 0 and the method returns.
                        resultInfo.SetStartIndex(0);
                        return;
                    }
                }
            }
            //    - INST_WITH_ARGS
            else
                if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.INST_WITH_ARGS] == searchTarget)
                {
                    // GetCommand
                    string[] command = new string[commandCell.ArgumentCount];
                    string cmdString = cmdName;
                    for (int i = 0; i < commandCell.ArgumentCount; i++)
                    {
                        command[i] = GetCommandString(commandCell.Element.Args[i]);
                        cmdString = cmdString + " " + command[i];
                    }
                    // The line is built exactly as in the downward INST_NAME branch.
                    nReplacePos = ReplaceString(ref cmdString, oldString, newString, nStartIndex, resultInfo);
                    PostSearchReplace(ref resultInfo, nReplacePos, string.Empty);
                    // As going down, any match in the instruction line is rejected with the
                    // Include_Inst error, and the cell is never changed.
                    if (-1 != nReplacePos)
                    {
                        resultInfo.SetErrorDescription(m_errMsg_Include_Inst);
                    }
                    // Marks the end of the upward order, so the retry condition below fails even
                    // when nothing matched.
                    resultInfo.SetNotFound(true); // to stop recursive call of this method
                }
            if (-1 == nReplacePos && !resultInfo.IsNotFound() && string.IsNullOrEmpty(resultInfo.GetErrorDescription()))
            {
                ReplaceCommandCellForUp(oldString, newString, commandCell, ref resultInfo);
            }
        }

        /// <summary>
        /// Downward replacement for an argument cell, which shows one argument of an element spread
        /// over several cells. The order is INST_NAME (the argument text), then ARGS (its comment),
        /// then COMMENT (the element's note).
        /// </summary>
        private void ReplaceArgumentCellForDown(string oldString, string newString, ArgumentCell argumentCell, ref ResultInfo resultInfo)
        {
            int nStartIndex = resultInfo.GetStartIndex();
            string searchTarget = resultInfo.GetTarget();
            int nReplacePos = -1;
            // ARGS
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.INST_NAME] == searchTarget)
            {
                // For argument cells, INST_NAME means only this cell's argument text. The
                // instruction name is not part of the searched string.
                string command = GetCommandString(argumentCell.Arg);
                {
                    nReplacePos = ReplaceString(ref command, oldString, newString, nStartIndex, resultInfo);
                    PostSearchReplace(ref resultInfo, nReplacePos, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.ARGS]);
                    // SetInstWithArgsForArgumentCell receives the edited argument, the replace
                    // position, ARGS as the target to continue with, and the original search
                    // string.
                    SetInstWithArgsForArgumentCell(argumentCell, resultInfo, command, nReplacePos, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.ARGS], oldString);
                }
            }
            //    - COMMENT
            else
                if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.ARGS] == searchTarget)
                {
                    // GetCommand
                    string command = GetCommandString(argumentCell.Arg);
                    // COMMENT is the next target after the argument's comment.
                    ReplaceComment(command, oldString, newString, nStartIndex, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.COMMENT], ref resultInfo);
                }
                else
                    // NOTE
                    if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.COMMENT] == searchTarget)
                    {
                        // The note belongs to the whole element, so it is searched only from the
                        // cell holding the last argument, whose Offset equals the argument count
                        // minus 1. For example, with three arguments, only Offset 2 qualifies.
                        // Going down, the note is also skipped during a selection.
                        if (argumentCell.Element.Args.Count() - 1 == argumentCell.Offset && !resultInfo.IsSelection() && argumentCell.Element.IsCoil && this.IsNoteVisible() && !IgnoreComment && argumentCell.Element.Note != null)
                        {
                            String searchString = string.Empty;
                            resultInfo.SetErrorDescription(string.Empty);
                            searchString = ((Comment)argumentCell.Element.Note).Text;
                            nReplacePos = ReplaceString(ref searchString, oldString, newString, nStartIndex, resultInfo);
                            if (-1 != nReplacePos)
                            {
                                if (CheckNoteMaxLength(searchString, resultInfo))
                                {
                                    ((Comment)argumentCell.Element.Note).Text = searchString;
                                }
                                else
                                {
                                    resultInfo.SetStartIndex(((Comment)argumentCell.Element.Note).Text.Length - 1);
                                    return;
                                }
                            }
                        }
                        // PostSearchReplace runs with an empty next target whether or not the note
                        // was searched, so the note is the final downward step.
                        PostSearchReplace(ref resultInfo, nReplacePos, string.Empty);
                    }
            if (-1 == nReplacePos && !resultInfo.IsNotFound() && string.IsNullOrEmpty(resultInfo.GetErrorDescription()))
            {
                ReplaceArgumentCellForDown(oldString, newString, argumentCell, ref resultInfo);
            }
        }

        /// <summary>
        /// Upward replacement for an argument cell, which visits the targets in reverse: COMMENT
        /// (note), then ARGS (argument comment), then ARG_NAME (the argument text). INST_NAME is
        /// mapped to ARG_NAME on entry.
        /// </summary>
        private void ReplaceArgumentCellForUp(string oldString, string newString, ArgumentCell argumentCell, ref ResultInfo resultInfo)
        {
            int nStartIndex = resultInfo.GetStartIndex();
            string searchTarget = resultInfo.GetTarget();
            int nReplacePos = -1;
            // Argument cells use ARG_NAME rather than INST_WITH_ARGS as their last upward target.
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.INST_NAME] == searchTarget)
            {
                searchTarget = LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.ARG_NAME];
                resultInfo.SetTarget(searchTarget);
            }
            // COMMENT
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.COMMENT] == searchTarget)
            {
                // The same last-argument rule as going down. Here a selection does not prevent the
                // note from being searched.
                if (argumentCell.Element.Args.Count() - 1 == argumentCell.Offset && argumentCell.Element.IsCoil && this.IsNoteVisible() && !IgnoreComment && argumentCell.Element.Note != null)
                {
                    String searchString = string.Empty;
                    searchString = ((Comment)argumentCell.Element.Note).Text;
                    nReplacePos = ReplaceString(ref searchString, oldString, newString, nStartIndex, resultInfo);
                    if (-1 != nReplacePos)
                    {
                        if (CheckNoteMaxLength(searchString, resultInfo))
                        {
                            ((Comment)argumentCell.Element.Note).Text = searchString;
                        }
                        else
                        {
                            resultInfo.SetStartIndex(0);
                            return;
                        }
                    }
                }
                // ARGS is handed on so that the argument's comment is tried next.
                PostSearchReplace(ref resultInfo, nReplacePos, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.ARGS]);
            }
            //    - ARGS
            else
                if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.ARGS] == searchTarget)
                {
                    // GetCommand
                    string command = GetCommandString(argumentCell.Arg);
                    // ReplaceComment moves on to ARG_NAME after the argument comment.
                    ReplaceComment(command, oldString, newString, nStartIndex, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.ARG_NAME], ref resultInfo);
                }
                //    - ARG_NAME
                else
                    if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.ARG_NAME] == searchTarget)
                    {
                        // GetCommand
                        string command = GetCommandString(argumentCell.Arg);
                        // Only the argument text is searched and edited, so the instruction name
                        // cannot be changed from here.
                        nReplacePos = ReplaceString(ref command, oldString, newString, nStartIndex, resultInfo);
                        PostSearchReplace(ref resultInfo, nReplacePos, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.ARG_NAME]);
                        // An empty next target is passed, because ARG_NAME is the last upward
                        // target for argument cells.
                        SetInstWithArgsForArgumentCell(argumentCell, resultInfo, command, nReplacePos, string.Empty, oldString);
                    }
            // The retry condition is the same as in every other method in this group.
            if (-1 == nReplacePos && !resultInfo.IsNotFound() && string.IsNullOrEmpty(resultInfo.GetErrorDescription()))
            {
                ReplaceArgumentCellForUp(oldString, newString, argumentCell, ref resultInfo);
            }
        }

        /// <summary>
        /// Handles the end-of-program cell, whose text cannot be replaced.
        /// </summary>
        private void ReplaceEndCell(string oldString, string newString, LadderCellBase cellBase, Variable argGridLabel,
             ref ResultInfo resultInfo)
        {
            // For a real EndCell, the error text is built from the preserved-word message with the
            // cell's Type filled in. Any other cell reaching here gets no error text.
            if (cellBase is EndCell)
            {
                EndCell cell = cellBase as EndCell;
                String msg = string.Format(m_errMsg_Preserved_Word, cell.Type);
                resultInfo.SetErrorDescription(msg);
            }
            // The result is always marked not found, so no replacement is reported for this cell
            // either way.
            resultInfo.SetNotFound(true);
        }
    }
}
