/*
 * Searches and replaces text inside ladder programs: device and label comments, notes,
 * instruction-list titles, instruction arguments and label lists. Search methods return the next
 * match index, or -1 for none, and record progress in a ResultInfo, which the caller passes back
 * in to resume. Replace methods check a candidate string against reserved words and the
 * instruction checker before they rebuild a cell. Comment lookups choose between the device
 * comment store and label data, going through an assigned device when one is set. When a target is
 * used up, the target field of ResultInfo moves along a fixed chain so the next call searches the
 * next kind of text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Utility.Managed.Translator.Mil;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.Controller.Checker.Managed;


namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
    public partial class LdSearchEngine : StringSearchEngine
    {
        /// <summary>
        /// Returns -1 when comments are hidden, ignored, or resolve to an empty string; the comment
        /// is never searched in those cases.
        /// </summary>
        private int SearchComment(string name, string searchString, int startIndex, ResultInfo resultInfo)
        {
            int nextIndex = -1;
            if (IsCommentVisible() && !IgnoreComment)
            {
                // The name is translated once; the resulting Variable decides whether the comment
                // comes from the device comment store or from label data.
                Variable variable = m_UserStringToVariableTranslator.Translate(name);
                string comment = string.Empty;
                if (IsDevice(variable))
                {
                    uint updateTime = 0;
                    // The update time is requested only because the call needs the out parameter;
                    // it is not used.
                    m_CmntRefController.GetDeviceComment(m_PouId, name, out comment, out updateTime);
                }
                else
                {
                    comment = GetLabelComment(name, variable);
                }
                if (!(string.IsNullOrEmpty(comment)))
                {
                    nextIndex = GetNextSearchIndex(comment, searchString, startIndex, resultInfo);
                }
            }
            return nextIndex;
        }

        /// <summary>
        /// Walks down through modifier, array element and instance member wrappers until it reaches
        /// a DefinedLabel, and returns that label's Id. For example, an array element of a member
        /// of a defined label resolves, in two steps, to the Id of that label. Any other kind of
        /// variable, or a DefinedLabel whose Id is not a LabelId, gives null.
        /// </summary>
        private LabelId GetRootLabelId(Variable variable)
        {
            LabelId labelId = null;
            if (variable is DefinedLabel)
            {
                if ((variable as DefinedLabel).Id is LabelId)
                {
                    labelId = (variable as DefinedLabel).Id as LabelId;
                }
            }
            else if (variable is ModifiedVariable)
            {
                labelId = GetRootLabelId((variable as ModifiedVariable).Base);
            }
            else if (variable is ArrayMember)
            {
                labelId = GetRootLabelId((variable as ArrayMember).Array);
            }
            else if (variable is InstanceMember)
            {
                labelId = GetRootLabelId((variable as InstanceMember).Block);
            }
            return labelId;
        }

        /// <summary>
        /// Comments are not edited here. If the old string occurs in the comment, the result is
        /// reset and given the comment-replacement error message; if not, it is marked as not
        /// replaced. In both cases, and also when comments are hidden or ignored, the target is
        /// finally set to nextReplaceTarget.
        /// </summary>
        private void ReplaceComment(string name, string oldString, string newString, int startIndex, string nextReplaceTarget, ref ResultInfo resultInfo)
        {
            if (IsCommentVisible() && !IgnoreComment)
            {
                Variable variable = m_UserStringToVariableTranslator.Translate(name);
                string comment = string.Empty;
                if (IsDevice(variable))
                {
                    uint updateTime = 0;
                    m_CmntRefController.GetDeviceComment(m_PouId, name, out comment, out updateTime);
                }
                else
                {
                    comment = GetLabelComment(name, variable);
                }

                int nextIndex = GetNextSearchIndex(comment, oldString, startIndex, resultInfo);
                if (-1 != nextIndex)
                {
                    InitResultInfo(ref resultInfo);
                    resultInfo.SetErrorDescription(m_errMsg_Replace_Comment);
                }
                else
                {
                    resultInfo.SetIsNotReplaced(true);
                }
            }
            resultInfo.SetTarget(nextReplaceTarget);
        }

        /// <summary>
        /// Resolves the comment shown for a label name. When assigned-device comments are referred
        /// to, it looks for the device assigned to a label declared in a program or function block
        /// and uses that device's comment. Otherwise it uses the (Variable, string) overload. A
        /// null label, or a label whose root LabelId cannot be found, gives an empty string.
        /// </summary>
        private string GetLabelComment(string name, Variable label)
        {
            string comment = string.Empty;
            if (null != label)
            {
                if (IsReferAssignedDeviceComment())
                {
                    LabelId labelId = GetRootLabelId(label);
                    if (null != labelId)
                    {
                        LabelInfo labelInfo = m_LabelDB.LookupById(labelId);
                        // Only labels whose domain is Program or FunctionBlock are checked for an
                        // assigned device; labels in any other domain go straight to the label's
                        // own comment.
                        if (null != labelInfo && (labelInfo.DomainInfo.Type == DomainType.Program || labelInfo.DomainInfo.Type == DomainType.FunctionBlock))
                        {
                            ServiceProvider serviceProvider = new ServiceProvider();
                            ILabelReferenceDataController referenceManager;
                            serviceProvider.ProvideService(out referenceManager);
                            // The assigned device is looked up by the full name string under the
                            // header that belongs to the current POU.
                            string assignDevice = referenceManager.SeeAssignedDevice(name, GetHeaderId(m_PouId));
                            Variable variable = null;
                            if (!string.IsNullOrEmpty(assignDevice))
                            {
                                variable = m_UserStringToVariableTranslator.Translate(assignDevice);
                            }
                            // An assigned name that is empty, untranslatable or not a device falls
                            // back to the label's own comment, so a label always shows some
                            // comment source.
                            if (null != variable && IsDevice(variable))
                            {
                                uint updateTime = 0;
                                m_CmntRefController.GetDeviceComment(m_PouId, assignDevice, out comment, out updateTime);
                            }
                            else
                            {
                                comment = GetLabelComment(label, name);
                            }
                        }
                        else
                        {
                            comment = GetLabelComment(label, name);
                        }
                    }
                }
                else
                {
                    comment = GetLabelComment(label, name);
                }
            }
            return comment;
        }

        /// <summary>
        /// Notes are searched only when notes are visible and comments are not ignored; a null note
        /// gives -1.
        /// </summary>
        private int SearchNote(Note note, string searchString, int startIndex, ResultInfo resultInfo)
        {
            int nextIndex = -1;
            if (IsNoteVisible() && !IgnoreComment && null != note)
            {
                nextIndex = GetNextSearchIndex(note.Text, searchString, startIndex, resultInfo);
            }
            return nextIndex;
        }

        /// <summary>
        /// An empty or null title gives -1 without searching.
        /// </summary>
        private int SearchIstTitle(string istTitle, string searchString, int startIndex, ResultInfo resultInfo)
        {
            int nextIndex = -1;
            if (!string.IsNullOrEmpty(istTitle))
            {
                nextIndex = GetNextSearchIndex(istTitle, searchString, startIndex, resultInfo);
            }
            return nextIndex;
        }

        /// <summary>
        /// True for AbstractDevice and BlockVariable, and for a ModifiedVariable whose base,
        /// unwrapped recursively, is one of these. Null, labels, array members and instance members
        /// give false.
        /// </summary>
        internal bool IsDevice(Variable variable)
        {
            if (null != variable)
            {
                if (variable is AbstractDevice || variable is BlockVariable)
                {
                    return true;
                }
                else if (variable is ModifiedVariable)
                {
                    return IsDevice((variable as ModifiedVariable).Base);
                }
            }
            return false;
        }
        

        /// <summary>
        /// Applies the outcome of a search step. A hit stores the index so the next search resumes
        /// from it. A miss resets the result, then either moves to the given next target or, when
        /// no target follows, marks the search as not found.
        /// </summary>
        private void PostSearchReplace(ref ResultInfo resultInfo, int nextIndex, string target)
        {
            if (-1 == nextIndex)
            {
                InitResultInfo(ref resultInfo);
                if (string.IsNullOrEmpty(target))
                {
                    resultInfo.SetNotFound(true);
                }
                else
                {
                    resultInfo.SetTarget(target);
                }
            }
            else
            {
                resultInfo.SetStartIndex(nextIndex);
            }
        }

        /// <summary>
        /// Returns the result to its base state: statement target, start index -1, no error, label
        /// index 0 and empty target string. Callers that need another target set it again after
        /// this call.
        /// </summary>
        private void InitResultInfo(ref ResultInfo resultInfo)
        {
            resultInfo.SetTarget(LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.STATEMENT]);
            resultInfo.SetStartIndex(-1);
            resultInfo.SetNotFound(false);
            resultInfo.SetErrorDescription(string.Empty);
            resultInfo.SetFbFunLabelIndex(0);
            resultInfo.SetSearchTargetString(string.Empty);
        }

        /// <summary>
        /// Locates the instruction-list body under the POU's ladder body that matches the cell's
        /// storage. It then creates a string search engine through the generator registered under
        /// that body's SearchEngineKey and copies this engine's search options onto it. The body's
        /// Id is returned through istElementId so the caller can tie later results to that element.
        /// </summary>
        private IStringSearchEngine CreateIstSearchEngine(IstCell istCell, out ulong istElementId)
        {
            // The body and its key are read while the EntityProvider is open; the provider is
            // disposed when the method returns.
            using (var provider = new EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStBody istBody = provider.FindElement(m_PouId).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody).FindChild(istCell.Ist.Storage) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStBody;
                string key = istBody.SearchEngineKey;
                IStringSearchEngineGenerator searchEngineGenerator = null;
                istElementId = istBody.Id;
                var serviceProvider = new ServiceProvider();
                serviceProvider.ProvideService(out searchEngineGenerator, key);
                IStringSearchEngine searchEngine = searchEngineGenerator.Generate();
                searchEngine.SearchDirection = SearchDirection;
                searchEngine.SearchDirection = SearchDirection;
                searchEngine.CaseSensitive = CaseSensitive;
                searchEngine.WordSearch = WordSearch;
                searchEngine.IgnoreComment = IgnoreComment;
                searchEngine.EnginePriority = EnginePriority;
                return searchEngine;
            }
        }

        /// <summary>
        /// Runs only after a match (nextIndex is not -1). It validates argString, builds a checker
        /// string and asks the instruction checker, and then, if no error code is returned,
        /// rebuilds the cell's element from the operator and new argument text. Each failure path
        /// sets an error description and marks the result not found, leaving the cell unchanged.
        /// </summary>
        private void SetInstWithArgsForSingleCell(SingleCellElementCell singleCell, ResultInfo resultInfo, string operatorStr, string argString, int nextIndex, string oldString)
        {
            if (-1 != nextIndex)
            {
                string instructionString = operatorStr;
                // Stops before any checking if argString cannot be translated or is a reserved
                // word; CheckReplaceDeviceLabelWord has already set the error description.
                if (!CheckReplaceDeviceLabelWord(argString, ref resultInfo))
                {
                    return;
                }
                Variable variable = m_UserStringToVariableTranslator.Translate(argString);
                if (!IsDevice(variable))
                {
                    instructionString += " '" + argString;
                }
                else
                {
                    instructionString += " " + m_backEndTranslator.Translate(variable, m_deviceToBackEndInputOption);
                }

                CheckResults checkResult = null;
                int cpuId = GetCpuId();
                int numberOfArguments = 0;
                string instructionStringWithArguments = operatorStr + " " + argString;
                try
                {
                    m_CheckerController.InstructionCheck(cpuId, instructionString, resultInfo.GetFunctionMode(), out numberOfArguments, out checkResult);
                }
                catch (CheckerControllerException)
                {
                    resultInfo.SetErrorDescription(m_erroMsg_Can_Not_Replace);
                    resultInfo.SetNotFound(true);
                    return;
                }
                if (0 == checkResult.GetErrorCode(0))
                {
                    Note note = null;
                    if (null != singleCell.Element.Note)
                    {
                        note = singleCell.Element.Note;
                    }
                    CircuitElement circuitElement = null;
                    try
                    {
                        circuitElement = GetCircuitElement(instructionStringWithArguments);
                    }
                    catch (LadderSerializerInvalidFormatException)
                    {
                        // A format failure while the element is built is reported as the
                        // device-over error. The start index is set to the last character of
                        // oldString, or to 0 when SearchDirection is 2.
                        resultInfo.SetErrorDescription(m_erroMsg_Device_Over);
                        resultInfo.SetNotFound(true);
                        if (2 != SearchDirection)
                        {
                            resultInfo.SetStartIndex(oldString.Length - 1);
                        }
                        else
                        {
                            resultInfo.SetStartIndex(0);
                        }
                        return;
                    }
                    singleCell.Element = circuitElement;
                    singleCell.Element.Note = note;
                }
                else
                {
                    resultInfo.SetErrorDescription(m_erroMsg_Can_Not_Replace);
                    resultInfo.SetNotFound(true);
                }
            }
        }

        /// <summary>
        /// Replaces the argument at the cell's Offset and keeps every other argument of the element
        /// as it is. It rebuilds the full instruction for the instruction checker, and on success
        /// stores the newly translated Variable in the cell. A checker failure moves on to
        /// nextTarget when one is given, and otherwise marks the result not found.
        /// </summary>
        private void SetInstWithArgsForArgumentCell(ArgumentCell argumentCell, ResultInfo resultInfo, string argString, int nextIndex, string nextTarget, string oldString)
        {
            if (-1 != nextIndex)
            {
                CheckResults checkResult = null;
                int cpuId = GetCpuId();
                int numberOfArguments = 0;
                string command = UserStringToCircuitElementTranslator.ConvCommandName(m_CircuitElementOperatorToUserStringTranslator.Translate(argumentCell.Element.Operator));

                string milCommandName = resultInfo.GetMilCommandName();
                // A MIL command name stored in the result overrides the operator's command name,
                // except for coil operators with arguments.
                if (!string.IsNullOrEmpty(milCommandName) && !(argumentCell.Element.Operator is CircuitElementCoilOperatorArg))
                {
                    command = milCommandName;
                }
                string instructionStringWithArguments = command;
                string instructionString = command;
                string[] arguments = new string[argumentCell.Element.Args.Count()];
                // For example, with three arguments and Offset 1, the array becomes the old
                // argument 0, argString, and the old argument 2. Each one is appended both to the
                // checker string and to the plain instruction string.
                for (int index = 0; index < argumentCell.Element.Args.Count(); index++)
                {
                    if (argumentCell.Offset == index)
                    {
                        arguments[index] = argString;
                    }
                    else
                    {
                        arguments[index] = GetCommandString(argumentCell.Element.Args[index]);
                    }
                    // The same argString is checked on each pass of the loop, so a reserved or
                    // untranslatable replacement ends the method before the checker runs.
                    if (!CheckReplaceDeviceLabelWord(argString, ref resultInfo))
                    {
                        return;
                    }
                    VariableType type = argumentCell.Element.Operator.ArgSpecs[index].Type;
                    // Only BIT_DIGIT is kept as a translation hint; every other argument type is
                    // translated with NONE.
                    if (VariableType.BIT_DIGIT != type)
                    {
                        type = VariableType.NONE;
                    }
                    Variable argumentVariable = m_UserStringToVariableTranslator.Translate(arguments[index], type);
                    if (!IsDevice(argumentVariable))
                    {
                        instructionString += " '" + arguments[index];
                    }
                    else
                    {
                        instructionString += " " + m_backEndTranslator.Translate(argumentVariable, m_deviceToBackEndInputOption);
                    }
                    instructionStringWithArguments += " " + arguments[index];
                }
                try
                {
                    m_CheckerController.InstructionCheck(cpuId, instructionString, resultInfo.GetFunctionMode(), out numberOfArguments, out checkResult);
                }
                catch (CheckerControllerException)
                {
                    resultInfo.SetErrorDescription(m_erroMsg_Can_Not_Replace);
                    if (string.IsNullOrEmpty(nextTarget))
                    {
                        resultInfo.SetNotFound(true);
                    }
                    else
                    {
                        resultInfo.SetTarget(nextTarget);
                    }
                    return;
                }
                if (0 == checkResult.GetErrorCode(0))
                {
                    Note note = null;
                    if (null != argumentCell.Element.Note)
                    {
                        note = argumentCell.Element.Note;
                    }
                    // The argument type comes from the MIL operator found for the command and
                    // argument count when that operator has a spec at Offset, and otherwise from
                    // the cell's current operator.
                    MilOperatorArg milOpr = Mnemonic.MnemonicToOperator(command, argumentCell.Element.Args.Count);
                    VariableType argVariableType = argumentCell.Element.Operator.ArgSpecs[argumentCell.Offset].Type;
                    if (null != milOpr && milOpr.ArgSpecs.Count() > argumentCell.Offset)
                    {
                        argVariableType = milOpr.ArgSpecs[argumentCell.Offset].Type;
                    }
                    Variable variableForArg = m_UserStringToVariableTranslator.Translate(argString, argVariableType);
                    // A null translation means argString cannot be held as this argument type. The
                    // device-over error is set and the start index positioned as in the
                    // single-cell case, while the cell keeps its old Variable.
                    if (null != variableForArg)
                    {
                        argumentCell.Variable = variableForArg;
                    }
                    else
                    {
                        resultInfo.SetErrorDescription(m_erroMsg_Device_Over);
                        resultInfo.SetNotFound(true);
                        if (2 != SearchDirection)
                        {
                            resultInfo.SetStartIndex(oldString.Length - 1);
                        }
                        else
                        {
                            resultInfo.SetStartIndex(0);
                        }
                    }
                    // The note is assigned back even when the translation failed.
                    argumentCell.Element.Note = note;
                }
                else
                {
                    resultInfo.SetErrorDescription(m_erroMsg_Can_Not_Replace);
                    if (string.IsNullOrEmpty(nextTarget))
                    {
                        resultInfo.SetNotFound(true);
                        return;
                    }
                    resultInfo.SetTarget(nextTarget);
                }
            }
        }

        /// <summary>
        /// Resumes at fbFunLabelIndex and checks each label's name or comment for searchString. On
        /// a hit it records the target, match index and label index in the result and returns at
        /// once. When no label matches, SetNextSearchTargetForList moves the result to the next
        /// target.
        /// </summary>
        private void SearchLabelList(int fbFunLabelIndex, ResultInfo resultInfo, List<Variable> labelList, string searchString, int startIndex, ref int nextIndex, string target)
        {
            for (int index = fbFunLabelIndex; index < labelList.Count(); index++)
            {
                Variable variable = labelList[index];
                LabelInfo labelInfo = null;
                string variableName = string.Empty;
                // Labels are named through the label database; any other entry is read as an
                // UndefinedLabel by its own name. Labels missing from the database are skipped.
                if (variable is Label)
                {
                    labelInfo = m_LabelDB.LookupById((variable as Label).Id);
                    if (null != labelInfo)
                    {
                        variableName = labelInfo.Name; 
                    }
                }
                else
                {
                    variableName = (variable as UndefinedLabel).Name;
                }

                if ((null != labelInfo || variable is UndefinedLabel))
                {
                    // The function block or function box target, the name target and the local
                    // label target match against label names; every other target matches against
                    // label comments.
                    if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.FBN_FUN_BOX] == target
                        || LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.NAME] == target
                        || LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.LOCAL_LABEL] == target)
                    {
                        resultInfo.SetSearchTargetString(variableName);
                        nextIndex = GetNextSearchIndexForLabelList(variableName, searchString, startIndex);
                        if (-1 != nextIndex)
                        {
                            resultInfo.SetTarget(target);
                            resultInfo.SetStartIndex(nextIndex);
                            resultInfo.SetFbFunLabelIndex(index);
                            return;
                        }
                        // After a miss the result is reset and the target restored, and startIndex
                        // returns to 0 so the next label is searched from its first character;
                        // only the first label resumes from the caller's index.
                        InitResultInfo(ref resultInfo);
                        resultInfo.SetTarget(target);
                        startIndex = 0;
                    }
                    else if (!IgnoreComment && IsCommentVisible() && null != labelInfo)
                    {
                        string comment = labelInfo.Comment;
                        if (!string.IsNullOrEmpty(comment))
                        {
                            resultInfo.SetSearchTargetString(comment);
                            nextIndex = GetNextSearchIndexForLabelList(comment, searchString, startIndex);
                            if (-1 != nextIndex)
                            {
                                resultInfo.SetTarget(target);
                                resultInfo.SetStartIndex(nextIndex);
                                resultInfo.SetFbFunLabelIndex(index);
                                return;
                            }
                            InitResultInfo(ref resultInfo);
                            resultInfo.SetTarget(target);
                            startIndex = 0;
                        }
                    }
                }
            }
            SetNextSearchTargetForList(ref resultInfo, target);
        }

        /// <summary>
        /// Moves to the next target in two chains: name, then public label, then local label, then
        /// ROCH, then not found; and function block or function box, then instruction comment, then
        /// name. Any other target is left as it is.
        /// </summary>
        private void SetNextSearchTargetForList(ref ResultInfo resultInfo, string target)
        {
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.NAME] == target)
            {
                resultInfo.SetTarget(LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.PUBLIC_LABEL]);
                return;
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.PUBLIC_LABEL] == target)
            {
                resultInfo.SetTarget(LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.LOCAL_LABEL]);
                return;
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.LOCAL_LABEL] == target)
            {
                resultInfo.SetTarget(LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.ROCH]);
                return;
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.ROCH] == target)
            {
                resultInfo.SetNotFound(true);
                return;
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.FBN_FUN_BOX] == target)
            {
                resultInfo.SetTarget(LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.INST_COMMENT]);
                return;
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.INST_COMMENT] == target)
            {
                resultInfo.SetTarget(LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.NAME]);
            }
        }

        /// <summary>
        /// Returns false with an error description when the string cannot be translated, or when it
        /// is not a device and the keyword check reports a hit. Devices pass without a keyword
        /// check.
        /// </summary>
        private bool CheckReplaceDeviceLabelWord(string checkTarget, ref ResultInfo resultInfo)
        {
            Variable variable = null;
            variable = m_UserStringToVariableTranslator.Translate(checkTarget);
            if (null == variable)
            {
                resultInfo.SetErrorDescription(string.Format(m_erroMsg_Can_Not_Replace, checkTarget));
                return false;
            }
            if ((null != variable && IsDevice(variable)))
            {
                return true;
            }
            if (0 != KeyWordCheck(65535, 2, checkTarget))
            {
                resultInfo.SetErrorDescription(string.Format(m_errMsg_Preserved_Word, checkTarget));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns 0 when no part is flagged, and otherwise the size of the first non-empty checker
        /// result. A whole string of EN or ENO, in any case, passes at once.
        /// </summary>
        private int KeyWordCheck(int keyWordType, int prohibitionType, string checkTarget)
        {
            ServiceProvider serviceProvider = new ServiceProvider();
            ICheckerController checkController;
            serviceProvider.ProvideService(out checkController);
            CheckResults checkResult = null;
            if (checkTarget.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("EN") || checkTarget.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("ENO"))
            {
                return 0;
            }
            int cpuId = GetCpuId();
            // The string is first split at brackets and commas so that array names and index parts
            // are checked on their own.
            string[] variableTargetList = DivideArray(checkTarget);
            int errorFlag = 0;
            foreach (string variableTarget in variableTargetList)
            {
                // Dotted parts lose some trailing segments before each remaining segment is
                // checked: first a final N, C or S, then a final EN or ENO, then, when
                // prohibitionType is 2 and more than one segment remains, a final A, B, D, E or F.
                // For example, "lbl.A.N" becomes "lbl", "A", then "lbl", so only "lbl" is checked.
                if (variableTarget.Contains("."))
                {
                    string[] divideTarget = variableTarget.Split('.');
                    if (divideTarget[divideTarget.Length - 1].ToUpper(GXW3CultureInfo.CurrentCulture).Equals("N") || divideTarget[divideTarget.Length - 1].ToUpper(GXW3CultureInfo.CurrentCulture).Equals("C") || divideTarget[divideTarget.Length - 1].ToUpper(GXW3CultureInfo.CurrentCulture).Equals("S"))
                    {
                        List<string> temp = divideTarget.ToList<string>();
                        temp.RemoveAt((divideTarget.Length - 1));
                        divideTarget = temp.ToArray<string>();
                    }
                    if (divideTarget[divideTarget.Length - 1].ToUpper(GXW3CultureInfo.CurrentCulture).Equals("EN") || divideTarget[divideTarget.Length - 1].ToUpper(GXW3CultureInfo.CurrentCulture).Equals("ENO"))
                    {
                        List<string> temp = divideTarget.ToList<string>();
                        temp.RemoveAt((divideTarget.Length - 1));
                        divideTarget = temp.ToArray<string>();
                    }
                    if ((2 == prohibitionType) && (1 < divideTarget.Length))
                    {
                        string variableTargetVarType = divideTarget[divideTarget.Length - 1].ToUpper(GXW3CultureInfo.CurrentCulture);
                        if (variableTargetVarType.Equals("A") || variableTargetVarType.Equals("B") || variableTargetVarType.Equals("D") || variableTargetVarType.Equals("E") || variableTargetVarType.Equals("F"))
                        {
                            List<string> temp = divideTarget.ToList<string>();
                            temp.RemoveAt((divideTarget.Length - 1));
                            divideTarget = temp.ToArray<string>();
                        }
                    }
                    foreach (string targetWord in divideTarget)
                    {
                        checkController.KeywordCheck(cpuId, keyWordType, prohibitionType, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody, targetWord, out checkResult);
                        if (null != checkResult && 0 != checkResult.GetSize())
                        {
                            return checkResult.GetSize();
                        }
                    }

                }
                else
                {
                    Variable variable = m_UserStringToVariableTranslator.Translate(variableTarget);
                    // Undotted parts are checked only when they are not devices; an untranslatable
                    // part is checked as well.
                    if (null == variable || !IsDevice(variable))
                    {
                        checkController.KeywordCheck(cpuId, keyWordType, prohibitionType, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody, variableTarget, out checkResult);
                        if (null != checkResult && 0 != checkResult.GetSize())
                        {
                            return checkResult.GetSize();
                        }
                    }
                }
            }
            return errorFlag;
        }

        /// <summary>
        /// Splits on '[', ']' and ','; for example, "a[b,c]" gives "a", "b", "c" and a final empty
        /// string.
        /// </summary>
        private string[] DivideArray(string variableNameArray)
        {
            char[] delimiterChars = { '[', ']', ',' };
            return variableNameArray.Split(delimiterChars);
        }

        /// <summary>
        /// Rejects notes longer than 64 characters, so 64 passes and 65 fails; the message is
        /// formatted with 65, the first length that fails.
        /// </summary>
        private bool CheckNoteMaxLength(string noteString, ResultInfo info)
        {
            if (64 < noteString.Length)
            {
                info.SetErrorDescription(string.Format(m_errMsg_Note_Length_Over, 64 + 1));
                info.SetNotFound(true);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses the same 64-character limit and message pattern as the note check, but with the
        /// title error message.
        /// </summary>
        private bool CheckIstTitleMaxLength(string istTitleString, ResultInfo info)
        {
            if (64 < istTitleString.Length)
            {
                info.SetErrorDescription(string.Format(m_errMsg_IstTitle_Length_Over, 64 + 1));
                info.SetNotFound(true);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The limit comes from m_StatementMaxLength; the message shows the limit plus one, the
        /// first length that fails.
        /// </summary>
        private bool CheckstatementMaxLength(string statement, ResultInfo info)
        {
            if (m_StatementMaxLength < statement.Length)
            {
                info.SetErrorDescription(string.Format(m_errMsg_Statement_Length_Over, m_StatementMaxLength + 1));
                info.SetNotFound(true);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same pattern as the statement check, using m_SectionStatementMaxLength and its own
        /// message.
        /// </summary>
        private bool CheckSectionStatementMaxLength(string sectionstatement, ResultInfo info)
        {
            if (m_SectionStatementMaxLength < sectionstatement.Length)
            {
                info.SetErrorDescription(string.Format(m_errMsg_Section_Statement_Length_Over, m_SectionStatementMaxLength + 1));
                info.SetNotFound(true);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the "Project" root and compares the PC series of the first Project descendant with
        /// M2GSeries. A missing root or a null descendant array gives false.
        /// </summary>
        private bool IsM2GProject()
        {
            bool isM2G = false;
            using (var provider = new EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IRoot root = provider.FindRoot("Project");
                if (null != root)
                {
                    Mileria.GXW3.Entity.Managed.Framework.IElement[] element = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);
                    if (null != element)
                    {

                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject projectElement = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject)element[0];
                        if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PcSeries.M2GSeries == projectElement.PCSeries)
                        {
                            isM2G = true;
                        }
                    }
                }
            }
            return isM2G;
        }
    }
}
