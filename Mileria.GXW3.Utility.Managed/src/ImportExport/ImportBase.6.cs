/*
 * Checks the lines of one imported function block or function and returns the distinct
 * ImportErrorCode values it finds; each code is added at most once. CheckFunListCode walks the
 * lines with an FbFunStatus state machine. The expected layout is an optional pointer on the first
 * line, then input grid lines checked as coils, then a FUNCALL line that names the block and opens
 * IN:/OUT: parameter declarations, then output grid lines checked as contacts. Labels and
 * declarations collected on the way go into four local dictionaries. After the loop these are
 * compared with the generic FB and function tables, the EN/ENO rules, the parameter limit and the
 * allowed data types. A problem found on a line is recorded as a code, and the walk moves on to
 * the next line.
 */
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.ExternalData.Managed;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Utility.Managed.Translator.Parser;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;

namespace Mileria.GXW3.Utility.Managed.ImportExport
{
    /// <summary>
    /// The import base
    /// </summary>
    public partial class ImportBase : IDisposable
    {
        /// <summary>
        /// Returns an empty list when every check passes. Codes appear in the order problems are
        /// first met. blockList is read by index, and the output grid branch can move the index
        /// past a line it has already consumed.
        /// </summary>
        protected List<ImportErrorCode> CheckFunListCode(List<string> blockList)
        {
            List<ImportErrorCode> errorCodeList = new List<ImportErrorCode>();

            // inputGridDic maps each label used in the input grid, without its leading quote, to
            // the instruction that used it. outputGridDic does the same for the output grid. Both
            // are checked against the declared parameters after the loop.
            Dictionary<string, string> inputGridDic = new Dictionary<string, string>();
            Dictionary<string, string> outputGridDic = new Dictionary<string, string>();
            // inputOuputDic holds the IN: declarations and returnValueDic the OUT: declarations,
            // each as label name to type text, added in line order. The generic function match and
            // the EN/ENO checks read these entries by position.
            Dictionary<string, string> inputOuputDic = new Dictionary<string, string>();
            Dictionary<string, string> returnValueDic = new Dictionary<string, string>();

            // dataName ends as the name from the last FUNCALL line, or stays empty when there is
            // none. All the name checks after the loop use it.
            string dataName = string.Empty;
            // status starts at Point, so only the first line that reaches the state checks may be
            // a pointer. Nothing sets it back to Point.
            FbFunStatus status = FbFunStatus.Point;

            for (int i = 0; i < blockList.Count; i++)
            {
                string code = blockList.ElementAt(i);
                //Strndard command
                if (code.Equals(";*;FUN BLK START", StringComparison.OrdinalIgnoreCase) || code.Equals(";*;FUN BLK END", StringComparison.OrdinalIgnoreCase))
                {
                    // The block start and end markers are the only semicolon lines allowed. They
                    // are passed over before any other test.
                    continue;
                }
                //Get Fb Fun Name
                if (code.StartsWith("FUNCALL ", StringComparison.OrdinalIgnoreCase))
                {
                    // The FUNCALL test runs before the semicolon test below. Every line after it
                    // is read as a parameter declaration until one fails to parse as one.
                    status = FbFunStatus.Call;
                    dataName = code.Substring("FUNCALL ".Length);
                    status = FbFunStatus.InputOutputParam;
                    continue;
                }
                // Any other line starting with a semicolon is treated as a statement inside the
                // block and rejected.
                if (code.StartsWith(";"))
                {
                    if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_Statement_In_Block))
                    {
                        errorCodeList.Add(ImportErrorCode.Error_FbFun_Statement_In_Block);
                    }
                    continue;
                }
                // The first line that gets here moves the state to InputGrid. A pointer, alone or
                // with a trailing semicolon note, is skipped. Any other line falls through and is
                // checked as an input grid line.
                if (status == FbFunStatus.Point)
                {
                    //Not pointer
                    status = FbFunStatus.InputGrid;
                    if (IsPointer(code))
                    {
                        continue;
                    }

                    // SplitWith on a semicolon yields more than one piece when a note follows. The
                    // pointer test then looks only at the text before it.
                    List<string> splitSlashList = SplitWith(code, ';');
                    if (splitSlashList.Count > 1 && IsPointer(splitSlashList.First()))
                    {
                        continue;
                    }
                }
                else
                {
                    // After the first line, a pointer is an error in every state, with or without
                    // a trailing note.
                    if (IsPointer(code))
                    {
                        if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_Pointer))
                        {
                            errorCodeList.Add(ImportErrorCode.Error_FbFun_Pointer);
                        }
                        continue;
                    }

                    List<string> splitSlashList = SplitWith(code, ';');
                    if (splitSlashList.Count > 1 && IsPointer(splitSlashList.First()))
                    {
                        if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_Pointer))
                        {
                            errorCodeList.Add(ImportErrorCode.Error_FbFun_Pointer);
                        }
                        continue;
                    }
                }

                //Input grid
                if (FbFunStatus.InputGrid == status)
                {
                    #region InputGrid
                    // Input grid lines may not carry a semicolon note. More than one piece from
                    // SplitWith means a note is present.
                    List<string> splitSlashInstructionList = SplitWith(code, ';');
                    if (splitSlashInstructionList.Count > 1)
                    {
                        if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_Note_In_InputGrid))
                        {
                            errorCodeList.Add(ImportErrorCode.Error_FbFun_Note_In_InputGrid);
                        }
                        continue;
                    }
                    // The first token is the instruction and the rest are operands, so Count - 1
                    // is the operand count. A line whose translation is not a coil operator is
                    // skipped without an error.
                    List<string> instructionList = SplitWith(code, ' ');
                    //Check variable done
                    //Check allow instruction
                    if (!(us2mo.Translate(instructionList.First().ToUpper(GXW3CultureInfo.CurrentCulture), (instructionList.Count - 1)) is MilCoilOperatorArg))
                    {
                        continue;
                    }
                    // The instruction must match a FbFunInstruction key whose list length equals
                    // the operand count. For example, OUT 'A passes only if the OUT entry has one
                    // element. The same list later serves as the allowed type prefixes.
                    if (!FbFunInstruction.Any(o => o.Key.Equals(instructionList.First(), StringComparison.OrdinalIgnoreCase) && o.Value.Count == instructionList.Count - 1))
                    {
                        if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_Invalid_Instruction))
                        {
                            errorCodeList.Add(ImportErrorCode.Error_FbFun_Invalid_Instruction);
                        }
                        continue;
                    }
                    //Check label
                    if (instructionList.Last().StartsWith("'"))
                    {
                        // A last token starting with a quote is a label and is stored without the
                        // quote, so OUT 'Lbl maps Lbl to OUT. Seeing the same label again in any
                        // case is a multi-use error.
                        if (inputGridDic.Any(o => o.Key.Equals(instructionList.Last().Substring(1), StringComparison.OrdinalIgnoreCase)))
                        {
                            if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_InputGrid_Label_Multi_Used))
                            {
                                errorCodeList.Add(ImportErrorCode.Error_FbFun_InputGrid_Label_Multi_Used);
                            }
                            continue;
                        }
                        // Keys are compared case-insensitively here, but Dictionary.Add is
                        // case-sensitive. The same label in any case is caught above, so Add never
                        // meets an existing key.
                        inputGridDic.Add(instructionList.Last().Substring(1), instructionList.First());
                    }
                    //Check label type
                    else if (instructionList.First().Equals("OUT", StringComparison.OrdinalIgnoreCase))
                    {
                        // A coil without a label gets an undefined-label code chosen by its
                        // instruction: OUT gets the Out code and any other instruction the Move
                        // code. Both branches continue, so only a newly added label reaches the
                        // next-line check.
                        if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_InputParam_Undefined_Label_Out))
                        {
                            errorCodeList.Add(ImportErrorCode.Error_FbFun_InputParam_Undefined_Label_Out);
                        }
                        continue;
                    }
                    else
                    {
                        if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_InputParam_Undefined_Label_Move))
                        {
                            errorCodeList.Add(ImportErrorCode.Error_FbFun_InputParam_Undefined_Label_Move);
                        }
                        continue;
                    }
                    //The LOA XIC X used same label
                    if (i + 1 >= blockList.Count)
                    {
                        // When the labelled coil is the last line, or FUNCALL follows it, there is
                        // nothing to compare and no error is raised.
                        continue;
                    }
                    string nextLine = blockList.ElementAt(i + 1);
                    if (nextLine.StartsWith("FUNCALL ", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    // The next line's note is removed by keeping the text before the first
                    // semicolon. It is then tokenized and translated the same way as the current
                    // line.
                    nextLine = SplitWith(nextLine, ';').First();
                    List<string> nextLineInstructionList = SplitWith(nextLine, ' ');
                    MilLoaContactOperatorArg mod = us2mo.Translate(nextLineInstructionList.First().ToUpper(GXW3CultureInfo.CurrentCulture), (nextLineInstructionList.Count - 1)) as MilLoaContactOperatorArg;
                    // Any next line that is not a LOA LD contact flags the label as multi-used.
                    if (mod == null || mod.LoaType != MilLoaType.LD)
                    {
                        if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_InputGrid_Label_Multi_Used))
                        {
                            errorCodeList.Add(ImportErrorCode.Error_FbFun_InputGrid_Label_Multi_Used);
                        }
                    }
                    #endregion
                    continue;
                }
                //IO Paramter
                if (FbFunStatus.InputOutputParam == status)
                {
                    #region I/O Parameter
                    // A declaration is exactly two tokens: a name, then IN: or OUT: joined to a
                    // type. For example, EN IN:BOOL stores EN with type BOOL.
                    List<string> paramterList = SplitWith(code, ' ');
                    if (paramterList.Count == 2)
                    {
                        if (paramterList[1].StartsWith("IN:", StringComparison.OrdinalIgnoreCase))
                        {
                            string labelName = paramterList[0];
                            string labelType = paramterList[1].Substring("IN:".Length);
                            // Input names must be unique among inputs, compared
                            // case-insensitively.
                            if (inputOuputDic.Any(o => o.Key.Equals(labelName, StringComparison.OrdinalIgnoreCase)))
                            {
                                if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_Label_Used))
                                {
                                    errorCodeList.Add(ImportErrorCode.Error_FbFun_Label_Used);
                                }
                                continue;
                            }
                            // All IN: lines must come before any OUT: line. An IN: after an OUT:
                            // is reported as a sort error and is not stored.
                            if (returnValueDic.Any())
                            {
                                if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_Paramter_Sort))
                                {
                                    errorCodeList.Add(ImportErrorCode.Error_FbFun_Paramter_Sort);
                                }
                                continue;
                            }
                            inputOuputDic.Add(labelName, labelType);
                            continue;
                        }
                        else if (paramterList[1].StartsWith("OUT:", StringComparison.OrdinalIgnoreCase))
                        {
                            string labelName = paramterList[0];
                            string labelType = paramterList[1].Substring("OUT:".Length);
                            // An output name may not repeat another output or any input, compared
                            // case-insensitively.
                            if (returnValueDic.Any(o => o.Key.Equals(labelName, StringComparison.OrdinalIgnoreCase)))
                            {
                                if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_Label_Used))
                                {
                                    errorCodeList.Add(ImportErrorCode.Error_FbFun_Label_Used);
                                }
                                continue;
                            }
                            if (inputOuputDic.Any(o => o.Key.Equals(labelName, StringComparison.OrdinalIgnoreCase)))
                            {
                                if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_Label_Used))
                                {
                                    errorCodeList.Add(ImportErrorCode.Error_FbFun_Label_Used);
                                }
                                continue;
                            }
                            returnValueDic.Add(labelName, labelType);
                            continue;
                        }
                        else
                        {
                            // The first line that is not a two-token IN:/OUT: declaration ends the
                            // parameter section. The state becomes OutputGrid, and this same line
                            // falls through to the output grid checks below. There is no way back
                            // to declarations except through another FUNCALL.
                            status = FbFunStatus.OutputGrid;
                        }
                    }
                    else
                    {
                        status = FbFunStatus.OutputGrid;
                    }
                    #endregion
                }
                //Ouput Grid
                if (FbFunStatus.OutputGrid == status)
                {
                    #region Output grid
                    // Output grid lines may not carry a note. Any piece count other than one is
                    // rejected.
                    List<string> splitSlashInstructionList = SplitWith(code, ';');
                    if (splitSlashInstructionList.Count != 1)
                    {
                        if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_Note_In_OutputGrid))
                        {
                            errorCodeList.Add(ImportErrorCode.Error_FbFun_Note_In_OutputGrid);
                        }
                        continue;
                    }
                    List<string> instructionList = SplitWith(code, ' ');
                    // Instructions beginning with STB, and MC and MCR, are not allowed in the
                    // output grid.
                    if (instructionList.First().StartsWith("STB", StringComparison.OrdinalIgnoreCase) ||
                        instructionList.First().Equals("MC", StringComparison.OrdinalIgnoreCase) ||
                        instructionList.First().Equals("MCR", StringComparison.OrdinalIgnoreCase))
                    {
                        if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_Invalid_Instruction_Stb_Mc_Mcr))
                        {
                            errorCodeList.Add(ImportErrorCode.Error_FbFun_Invalid_Instruction_Stb_Mc_Mcr);
                        }
                        continue;
                    }
                    string instruction = instructionList.First();
                    // For out or reset commands, the translated operator text can replace the
                    // first token before the contact test below.
                    if (IsOutOrResetCommand(instruction))
                    {
                        //The OUTR A:1 B:2, we must split the string to translate to business object.
                        string commandString = "";
                        // Each token is appended after a space with any leading quote removed. For
                        // example, OUT 'A becomes " OUT A".
                        foreach (string splitInstruction in instructionList)
                        {
                            string op = splitInstruction;
                            if (splitInstruction.StartsWith("'"))
                            {
                                op = splitInstruction.Substring(1);
                            }
                            commandString += " " + op;
                        }
                        try
                        {
                            // The circuit translator resolves names against LabelDatabase. A
                            // format error leaves instruction as the first token.
                            UserStringToCircuitElementTranslator subTranslator = new UserStringToCircuitElementTranslator(LabelDatabase);
                            CircuitElement circuitElement = subTranslator.Translate(commandString);
                            //OUT / RST
                            if (!circuitElement.Operator.Text.Equals("c"))
                            {
                                // When the operator text is "c", the first token is kept as the
                                // instruction.
                                instruction = circuitElement.Operator.Text;
                            }
                        }
                        catch (LadderSerializerInvalidFormatException)
                        {
                            //Netxt if to check instruction.
                        }
                    }

                    // Only contact operators are checked further; others are skipped without an
                    // error. The allowed-instruction test below still uses the original first
                    // token, not the translated operator text.
                    if (!(us2mo.Translate(instruction.ToUpper(GXW3CultureInfo.CurrentCulture), (instructionList.Count - 1)) is MilContactOperatorArg))
                    {
                        continue;
                    }
                    //The instruction is not allow
                    if (!FbFunInstruction.Any(o => o.Key.Equals(instructionList.First(), StringComparison.OrdinalIgnoreCase) && o.Value.Count == instructionList.Count - 1))
                    {
                        if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_Invalid_Instruction))
                        {
                            errorCodeList.Add(ImportErrorCode.Error_FbFun_Invalid_Instruction);
                        }
                        continue;
                    }
                    // A contact on TRUE or on DeviceTRUE carries no label of its own. The label is
                    // taken from the coil that GetCoilMilOperatorForLdTrue reads from the
                    // following line.
                    if (instructionList.Last().Equals("TRUE", StringComparison.OrdinalIgnoreCase) || instructionList.Last().Equals(DeviceTRUE, StringComparison.OrdinalIgnoreCase))
                    {
                        List<string> coilList = new List<string>();
                        // The helper fills coilList and returns its own code. Any code other than
                        // Success is recorded as is.
                        ImportErrorCode error = GetCoilMilOperatorForLdTrue(blockList, (i + 1), coilList);
                        if (error != ImportErrorCode.Success)
                        {
                            if (!errorCodeList.Contains(error))
                            {
                                errorCodeList.Add(error);
                            }
                            continue;
                        }
                        //Not using coil
                        if (coilList.Count == 0)
                        {
                            // An empty coilList means no coil follows the TRUE contact. This is
                            // reported as an undefined LD label.
                            if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_OutputParam_Undefined_Label_Ld))
                            {
                                errorCodeList.Add(ImportErrorCode.Error_FbFun_OutputParam_Undefined_Label_Ld);
                            }
                            continue;
                        }
                        //Block.0 LD TRUE  / OTU 'Block.15 -> Used out
                        //!(Block.0 LD TRUE  / OTU Block.15) -> (Block.0 LD TRUE  / OTU Block.15)
                        if (outputGridDic.Any(o => o.Key.Equals(coilList[1].Substring(1), StringComparison.OrdinalIgnoreCase)))
                        {
                            if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_OutputGrid_Label_Multi_Used))
                            {
                                errorCodeList.Add(ImportErrorCode.Error_FbFun_OutputGrid_Label_Multi_Used);
                            }
                            continue;
                        }
                        // Element 1 of coilList, less its first character, becomes the label key,
                        // with element 0 as its instruction. The same key form was looked up just
                        // above.
                        outputGridDic.Add(coilList[1].Substring(1), coilList.First());
                        // The coil line has been consumed, so the index is advanced to stop the
                        // loop from checking it again as an output grid line.
                        i++;
                        //Block.1 LD TRUE  / OUT Block.15 -> Used coil
                        //!(Block.0 LD TRUE  / OTU Block.15) -> LOA (Block.0 LD TRUE  / OTU Block.15)
                        coilList = new List<string>();
                        // The line after that coil is read the same way. Any further coil under
                        // the same TRUE contact counts as a second use of the label.
                        ImportErrorCode secondError = GetCoilMilOperatorForLdTrue(blockList, (i + 1), coilList);
                        if (secondError != ImportErrorCode.Success)
                        {
                            if (!errorCodeList.Contains(secondError))
                            {
                                errorCodeList.Add(secondError);
                            }
                            continue;
                        }
                        if (coilList.Count != 0 && !errorCodeList.Contains(ImportErrorCode.Error_FbFun_OutputGrid_Label_Multi_Used))
                        {
                            errorCodeList.Add(ImportErrorCode.Error_FbFun_OutputGrid_Label_Multi_Used);
                        }
                        continue;
                    }
                    //Check label
                    if (instructionList.Last().StartsWith("'"))
                    {
                        // A quoted last token is an output label, stored without the quote. A
                        // repeat in any case is a multi-use error.
                        if (outputGridDic.Any(o => o.Key.Equals(instructionList.Last().Substring(1), StringComparison.OrdinalIgnoreCase)))
                        {
                            if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_OutputGrid_Label_Multi_Used))
                            {
                                errorCodeList.Add(ImportErrorCode.Error_FbFun_OutputGrid_Label_Multi_Used);
                            }
                            continue;
                        }
                        outputGridDic.Add(instructionList.Last().Substring(1), instructionList.First());
                        continue;
                    }
                    // A contact with neither TRUE nor a label is reported as an undefined LD
                    // label.
                    if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_OutputParam_Undefined_Label_Ld))
                    {
                        errorCodeList.Add(ImportErrorCode.Error_FbFun_OutputParam_Undefined_Label_Ld);
                    }
                    #endregion
                }
            }

            //For generic fb/fun check
            //This condition is for if same generic fb/fun using same name but different paramter
            //The expected is that for that fb/fun will new inputouput paramter, and using new fb/fun to library.
            if (GenericFbInfo.Any(o => o.Value.Any(y => y.szName.Equals(dataName, StringComparison.OrdinalIgnoreCase))))
            {
                // A name equal to any generic function block's name is rejected whatever its
                // parameters are.
                if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_Name_GenericFbFun_SameName_DifferentParameter))
                {
                    errorCodeList.Add(ImportErrorCode.Error_FbFun_Name_GenericFbFun_SameName_DifferentParameter);
                }
            }
            else if (GenericFunInfo.Any(o => o.Value.Any(y => y.szName.Equals(dataName, StringComparison.OrdinalIgnoreCase))))
            {
                // The first GenericFunInfo entry holding the name is taken, and every element of
                // that entry's list is tried in turn until one matches the declared parameters.
                bool isSameGenericFunInfo = false;
                foreach (stBuildinFunArgData funData in GenericFunInfo.FirstOrDefault(o => o.Value.Any(y => y.szName.Equals(dataName, StringComparison.OrdinalIgnoreCase))).Value)
                {
                    // isMatch is set when a compared pair differs, so a true value here means this
                    // argument set is rejected.
                    bool isMatch = false;

                    //IOIO
                    IEnumerable<DbInstructionArgList> IOType = funData.stInstructionArgList.Where(o => o.iArgCtrlType == 0 || o.iArgCtrlType == 2 || o.iArgCtrlType == 4);
                    if (inputOuputDic.Count == IOType.Count())
                    {
                        //INPUT
                        for (int i = 0; i < inputOuputDic.Count; i++)
                        {
                            // Pairs are taken by position with ElementAt. The nth declared name
                            // must equal szDataKind, and its type must equal ConvertDataType of
                            // szDataType, both case-insensitively.
                            KeyValuePair<string, string> inputOuputData = inputOuputDic.ElementAt(i);
                            DbInstructionArgList sameIndexData = IOType.ElementAt(i);
                            if (!ConvertDataType(sameIndexData.szDataType).Equals(inputOuputData.Value, StringComparison.OrdinalIgnoreCase) ||
                                !sameIndexData.szDataKind.Equals(inputOuputData.Key, StringComparison.OrdinalIgnoreCase))
                            {
                                isMatch = true;
                                break;
                            }
                        }
                        if (!isMatch)
                        {
                            //OUT
                            IEnumerable<DbInstructionArgList> OType = funData.stInstructionArgList.Where(o => o.iArgCtrlType == 1 || o.iArgCtrlType == 3 || o.iArgCtrlType == 5);
                            // Outputs are compared only when every input pair matched. An output
                            // count that differs leaves this set unmatched.
                            if (returnValueDic.Count == OType.Count())
                            {
                                string fbReturnValueDataType = string.Empty;
                                for (int i = 0; i < returnValueDic.Count; i++)
                                {
                                    KeyValuePair<string, string> returnValueData = returnValueDic.ElementAt(i);
                                    DbInstructionArgList sameIndexData = OType.ElementAt(i);
                                    if (!ConvertDataType(sameIndexData.szDataType).Equals(returnValueData.Value, StringComparison.OrdinalIgnoreCase) ||
                                        !sameIndexData.szDataKind.Equals(returnValueData.Key, StringComparison.OrdinalIgnoreCase))
                                    {
                                        //Is ouput name is same as fb name, then it is return value.
                                        if (returnValueData.Key.Equals(dataName, StringComparison.OrdinalIgnoreCase) && String.IsNullOrEmpty(returnValueData.Value))
                                        {
                                            // This branch is reached only for an output named like
                                            // the function with an empty type. Its type comes
                                            // unconverted from the first output argument of
                                            // control type 3 or 5 instead of counting as a
                                            // mismatch.
                                            DbInstructionArgList currennt = OType.FirstOrDefault(o => o.iArgCtrlType == 3 || o.iArgCtrlType == 5);
                                            fbReturnValueDataType = currennt.szDataType;
                                        }
                                        else
                                        {
                                             isMatch = true;
                                             break;
                                        }
                                    }
                                }
                                if (!isMatch)
                                {
                                    // On a full match, an empty return type is replaced by the
                                    // table's type, so the checks below see it. The instruction id
                                    // is recorded once, and the search stops.
                                    if (!String.IsNullOrEmpty(fbReturnValueDataType))
                                    {
                                        // The entry is found again by a case-insensitive name
                                        // match so that its stored key can be used for the
                                        // assignment.
                                        KeyValuePair<string, string> oldReturnData = returnValueDic.FirstOrDefault(o => o.Key.Equals(dataName, StringComparison.OrdinalIgnoreCase));
                                        returnValueDic[oldReturnData.Key] = fbReturnValueDataType;
                                    }
                                    isSameGenericFunInfo = true;
                                    if (!m_usedGenericFbFunInstructionIds.Contains(funData.iInstructionId))
                                    {
                                        m_usedGenericFbFunInstructionIds.Add(funData.iInstructionId);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
                // No argument set matched, so the declared parameters differ from those of the
                // generic function with that name.
                if (!isSameGenericFunInfo)
                {
                    if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_Name_GenericFbFun_SameName_DifferentParameter))
                    {
                        errorCodeList.Add(ImportErrorCode.Error_FbFun_Name_GenericFbFun_SameName_DifferentParameter);
                    }
                }
            }
            //For MCFB B
            else if (IsValidMCFBTypeName(dataName))
            {
                // An MCFB type name is rejected with the same code as a generic function block.
                if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_Name_GenericFbFun_SameName_DifferentParameter))
                {
                    errorCodeList.Add(ImportErrorCode.Error_FbFun_Name_GenericFbFun_SameName_DifferentParameter);
                }
            }
            else if (!IsValidMCFUNTypeName(dataName))
            {
                // A name that is neither generic nor a valid MCFUN type name is checked for
                // invalid characters as a FunPou under the project's PC type. Any reported result
                // becomes an error.
                CheckResults result = new CheckResults();
                IProject project = entityProvider.FindFirstElement(Types.Project) as IProject;
                m_checker.CheckDataNameInvalidChar(project.PCType, Types.FunPou, dataName, out result);
                if (result.GetSize() != 0)
                {
                    if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_Name_InvalidChar))
                    {
                        errorCodeList.Add(ImportErrorCode.Error_FbFun_Name_InvalidChar);
                    }
                }
            }

            // The count starts as all declared parameters. The EN/ENO pair and the return value
            // are taken off below when present, so 3 inputs and 2 outputs count as 3 when the EN
            // branch applies.
            int paramterCount = inputOuputDic.Count + returnValueDic.Count;

            //One EN, One ENO
            if (inputOuputDic.Count(o => o.Key.StartsWith("EN", StringComparison.OrdinalIgnoreCase)) > 1 ||
                returnValueDic.Count(o => o.Key.StartsWith("ENO", StringComparison.OrdinalIgnoreCase)) > 1)
            {
                // The test is a prefix match, so any two inputs starting with EN, or any two
                // outputs starting with ENO, raise the error.
                if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_EnEno_Invalid))
                {
                    errorCodeList.Add(ImportErrorCode.Error_FbFun_EnEno_Invalid);
                }
            }

            // When an input key begins with EN followed by a semicolon, the first input must be EN
            // of type BOOL and the first output ENO of type BOOL. An empty output list is itself
            // an error.
            if (inputOuputDic.Any(o => o.Key.StartsWith("EN;", StringComparison.OrdinalIgnoreCase)))
            {
                KeyValuePair<string, string> enPair = inputOuputDic.First();
                if (!enPair.Key.Equals("EN", StringComparison.OrdinalIgnoreCase) ||
                    !enPair.Value.Equals("BOOL", StringComparison.OrdinalIgnoreCase))
                {
                    if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_EnEno_Invalid))
                    {
                        errorCodeList.Add(ImportErrorCode.Error_FbFun_EnEno_Invalid);
                    }
                }
                if (returnValueDic.Count == 0)
                {
                    if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_EnEno_Invalid))
                    {
                        errorCodeList.Add(ImportErrorCode.Error_FbFun_EnEno_Invalid);
                    }
                }
                else
                {
                    KeyValuePair<string, string> enoPair = returnValueDic.First();
                    if (!enoPair.Key.Equals("ENO", StringComparison.OrdinalIgnoreCase) ||
                        !enoPair.Value.Equals("BOOL", StringComparison.OrdinalIgnoreCase))
                    {
                        if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_EnEno_Invalid))
                        {
                            errorCodeList.Add(ImportErrorCode.Error_FbFun_EnEno_Invalid);
                        }
                    }
                }
                // Whether or not the EN/ENO checks failed, the pair is left out of the parameter
                // count.
                paramterCount -= 2;
            }
            else if (returnValueDic.Any(o => o.Key.StartsWith("ENO;", StringComparison.OrdinalIgnoreCase)))
            {
                // An output key beginning with ENO and a semicolon, without the matching input, is
                // an error.
                if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_EnEno_Invalid))
                {
                    errorCodeList.Add(ImportErrorCode.Error_FbFun_EnEno_Invalid);
                }
            }
            // ContainsKey uses the dictionary's default comparer, which is case-sensitive. Only an
            // input named exactly like the function is caught here.
            if (inputOuputDic.ContainsKey(dataName))
            {
                if (!errorCodeList.Contains(ImportErrorCode.Error_Fun_ReturnValue_Invalid))
                {
                    errorCodeList.Add(ImportErrorCode.Error_Fun_ReturnValue_Invalid);
                }
            }
            // When any output type starts with a semicolon, the last output must carry the
            // function's name, compared case-insensitively.
            if (returnValueDic.Any(o => o.Value.StartsWith(";")))
            {
                KeyValuePair<string, string> returnValue = returnValueDic.Last();
                if (!returnValue.Key.Equals(dataName, StringComparison.OrdinalIgnoreCase))
                {
                    if (!errorCodeList.Contains(ImportErrorCode.Error_Fun_ReturnValue_Invalid))
                    {
                        errorCodeList.Add(ImportErrorCode.Error_Fun_ReturnValue_Invalid);
                    }
                }
                // That output is not counted as a parameter.
                paramterCount--;
            }
            //Paramter count
            if (FbFunMaxParamCount < paramterCount)
            {
                // A count equal to FbFunMaxParamCount passes; only a larger count is an error.
                if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_ParamterCount_Over))
                {
                    errorCodeList.Add(ImportErrorCode.Error_FbFun_ParamterCount_Over);
                }
            }

            //ERR009
            foreach (var inputGridData in inputGridDic)
            {
                // Each input grid label must be declared as an input. The undefined-label code is
                // chosen by the instruction that used it, as in the loop.
                string labelName = inputGridData.Key;
                string instruction = inputGridData.Value;
                if (!inputOuputDic.Any(o => o.Key.Equals(labelName, StringComparison.OrdinalIgnoreCase)))
                {
                    if (instruction.Equals("OUT", StringComparison.OrdinalIgnoreCase))
                    {
                        if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_InputParam_Undefined_Label_Out))
                        {
                            errorCodeList.Add(ImportErrorCode.Error_FbFun_InputParam_Undefined_Label_Out);
                        }
                    }
                    else
                    {
                        if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_InputParam_Undefined_Label_Move))
                        {
                            errorCodeList.Add(ImportErrorCode.Error_FbFun_InputParam_Undefined_Label_Move);
                        }
                    }
                }
                // allowTypeList is the first FbFunInstruction list whose key starts with the
                // instruction. This is a prefix match, unlike the exact key match used in the
                // loop.
                List<string> allowTypeList = FbFunInstruction.FirstOrDefault(o => o.Key.StartsWith(instruction, StringComparison.OrdinalIgnoreCase)).Value;
                // FirstOrDefault on a missing name yields a default pair whose Value is null, so
                // an undeclared label skips the type test.
                string labelType = inputOuputDic.FirstOrDefault(o => o.Key.Equals(labelName, StringComparison.OrdinalIgnoreCase)).Value;
                if (labelType != null)
                {
                    // A declared type passes when it starts with any allowed prefix. Otherwise
                    // MOVE still passes unless the type starts with a SystemLabelType entry; any
                    // other instruction fails.
                    if (!allowTypeList.Any(o => labelType.StartsWith(o, StringComparison.OrdinalIgnoreCase)))
                    {
                        if (!instruction.Equals("MOVE", StringComparison.OrdinalIgnoreCase) ||
                            SystemLabelType.Any(o => labelType.StartsWith(o, StringComparison.OrdinalIgnoreCase)))
                        {
                            if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_Label_DataType_Unsupport))
                            {
                                errorCodeList.Add(ImportErrorCode.Error_FbFun_Label_DataType_Unsupport);
                            }
                        }
                    }
                }

            }
            // Output grid labels are checked the same way against the OUT: declarations. LD
            // selects the Ld code and other instructions the Move code.
            foreach (var outputGridData in outputGridDic)
            {
                string labelName = outputGridData.Key;
                string instruction = outputGridData.Value;
                if (!returnValueDic.Any(o => o.Key.Equals(labelName, StringComparison.OrdinalIgnoreCase)))
                {
                    if (instruction.Equals("LD", StringComparison.OrdinalIgnoreCase))
                    {
                        if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_OutputParam_Undefined_Label_Ld))
                        {
                            errorCodeList.Add(ImportErrorCode.Error_FbFun_OutputParam_Undefined_Label_Ld);
                        }
                    }
                    else
                    {
                        if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_OutputParam_Undefined_Label_Move))
                        {
                            errorCodeList.Add(ImportErrorCode.Error_FbFun_OutputParam_Undefined_Label_Move);
                        }
                    }
                }
                // The allowed types for an output label come from the same prefix lookup on its
                // instruction as for input labels.
                List<string> allowTypeList = FbFunInstruction.FirstOrDefault(o => o.Key.StartsWith(instruction, StringComparison.OrdinalIgnoreCase)).Value;
                string labelType = returnValueDic.FirstOrDefault(o => o.Key.Equals(labelName, StringComparison.OrdinalIgnoreCase)).Value;
                if (labelType != null)
                {
                    if (!allowTypeList.Any(o => labelType.StartsWith(o, StringComparison.OrdinalIgnoreCase)))
                    {
                        if (!instruction.Equals("MOVE", StringComparison.OrdinalIgnoreCase) ||
                            SystemLabelType.Any(o => labelType.StartsWith(o, StringComparison.OrdinalIgnoreCase)))
                        {
                            if (!errorCodeList.Contains(ImportErrorCode.Error_FbFun_Label_DataType_Unsupport))
                            {
                                errorCodeList.Add(ImportErrorCode.Error_FbFun_Label_DataType_Unsupport);
                            }
                        }
                    }
                }

            }
            // Returns the distinct codes in the order found; an empty list means the block passed
            // every check.
            return errorCodeList;
        }
    }
}
