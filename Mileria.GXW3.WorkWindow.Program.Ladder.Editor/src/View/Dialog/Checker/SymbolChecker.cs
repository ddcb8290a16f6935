/*
 * Validates and normalises one edited ladder cell before it is applied, deciding whether editing
 * goes on, creates an FB or function call, creates a POU pin variable, or opens help. Check runs
 * the base check first and then the CheckerEventHandler delegate, which by default runs
 * CheckSymbolToCommands. That chain rejects cells that cannot be edited, rewrites symbol and
 * instruction for the SFC and ST function modes, picks LD or OUT from the cell position and the
 * typed device, detects dotted FB and function input, and then runs the list-code check. All steps
 * read and change the shared m_command (Symbol, Instruction, Argument[0], varType) in a fixed
 * order, so each step sees the rewrites of the ones before it. Errors are raised as
 * LDApplicationException, and any result other than Continue ends the chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.Library.Managed.UnitFBController;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using CircuitSymbol = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common.ViewCommon.CircuitSymbol;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker
{
    internal class SymbolChecker : CheckerBase
    {
        /// <summary>
        /// Compared with m_FunctionMode to choose ST-specific errors, such as rejecting TRAN.
        /// </summary>
        private const int StProgramFunctionMode = 384;
        /// <summary>
        /// Compared with m_FunctionMode to turn OUT or TRAN input into a CMD symbol with a TRAN
        /// instruction, and to reject FB and function calls.
        /// </summary>
        private const int SfcProgramFunctionMode = 640;
        /// <summary>
        /// Error code from ListCodeChecker.Check that CheckSymbolToCommands maps to a more specific
        /// exception, chosen by function mode.
        /// </summary>
        private const int SymbolIsNoDefErrorCode = 303108104;
        /// <summary>
        /// Resource string id whose text CheckPouArgGridChange adds as the argument when a POU pin
        /// is edited with no argument.
        /// </summary>
        private const GXW3StringID DefaultArgumentStringId = (GXW3StringID)300019;

        /// <summary>
        /// Called by Check once the base check returns Continue. The constructor points it at
        /// CheckSymbolToCommands, and because it is protected internal another chain can be put in
        /// its place.
        /// </summary>
        protected internal Func<ParserResult> CheckerEventHandler;
        /// <summary>
        /// Replaced on every CheckSymbolToCommands run and also used by SetCircuitSymbolArgument to
        /// classify the typed device.
        /// </summary>
        private ListCodeChecker m_listCodeChecker;

        internal SymbolChecker(CommandParam command) :
            base(command)
        {
            CheckerEventHandler = CheckSymbolToCommands;
        }
        /// <summary>
        /// A non-Continue result from the base checker is returned unchanged, and then the delegate
        /// chain is not run.
        /// </summary>
        internal override ParserResult Check()
        {
            ParserResult result = base.Check();
            if (ParserResult.Continue != result)
            {
                return result;
            }
            return CheckerEventHandler();
        }
        protected internal ParserResult CheckSymbolToCommands()
        {
           
            ParserResult result = ParserResult.Continue;
            // Must be created before CheckCircuitSymbol, because SetCircuitSymbolArgument calls
            // CheckVariable on this instance.
            m_listCodeChecker = new ListCodeChecker(m_command);
            // Throws before anything in m_command is changed, so a rejected cell leaves the
            // command as it was.
            CheckInputCell();
            // Runs before the symbol checks so that, in SFC mode, OUT or TRAN input has already
            // become symbol CMD with instruction TRAN, which ClearCircuitSymbol then keeps.
            result = CheckSFCProgram();
            if (ParserResult.Continue != result)
            {
                return result;
            }

            //非带符号元件名及符号文本框中都不为空时会出现问题
            LabelInfo info = null;
            // Label info stays null unless SetCircuitSymbol resolves a label at a POU composite
            // pin. CheckFBCommand uses it to recognise array-auxiliary FB instances typed without
            // a dot.
            CheckCircuitSymbol(ref info);
            // A bare symbol with no instruction and no argument becomes the instruction itself,
            // and checking stops with Continue, skipping the FB, function and list-code checks.
            if (CheckSymbolToArgumentEmpty())
            {
                return ParserResult.Continue;
            }

            //检查FB程序单元和FB
            result = CheckFBCommand(info);
            if (ParserResult.Continue != result)
            {
                return result;
            }
            //检查Fun程序单元和Fun
            result = CheckFunCommand();
            if (ParserResult.Continue != result)
            {
                return result;
            }

            // Result comes back through the out parameter and the error code is kept in
            // m_ESBErrorCode for the mapping below.
            m_ESBErrorCode= m_listCodeChecker.Check(out result);
            if (ParserResult.Continue != result)
            {
                // Only the not-defined code is remapped. Any other error code returns the
                // checker's result without an exception.
                if (SymbolIsNoDefErrorCode == m_ESBErrorCode) 
                {
                    // ST mode raises the action error and SFC mode the transition error, whatever
                    // help setting is active.
                    if (StProgramFunctionMode == m_FunctionMode)
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_ACTION_IN_INSTRUCTION);
                    }
                    else if (SfcProgramFunctionMode == m_FunctionMode)
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_TRAN_IN_INSTRUCTION);
                    }
                    else if (m_command.PlatAdapter.LadderOptionAccessor.ShowHelp && ParserResult.HelpStart == result)
                    {
                        // 显示帮助时不提示错误
                    }
                    else
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME);
                    }
                }
                return result;
            }
            // Exact, case-sensitive comparison, so only the upper-case instruction name is caught
            // here.
            if ("NOP" == m_command.Instruction)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.Cant_Input_Nop_Error);
            }
            // These block and stack instructions are rejected with the same error code used for
            // END below.
            if (m_command.Instruction.Equals("ANB") || m_command.Instruction.Equals("ORB") || 
                m_command.Instruction.Equals("MPS") || m_command.Instruction.Equals("MRD") ||
                m_command.Instruction.Equals("MPP"))
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EDIT_END_CELL_ERROR);
            }
            // A non-Continue result here (help, or a pin variable to create) returns at once, so
            // the END check below is skipped for such input.
            result = CheckCreatePouVariable();
            if (ParserResult.Continue != result)
            {
                return result;
            }
            if (m_command.Instruction.Equals("END"))
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EDIT_END_CELL_ERROR);
            }
            return result;
        }
        /// <summary>
        /// Chooses from three cases on the trimmed edit text. With no symbol and no space in the
        /// text (for example "X0"), SetCircuitSymbol derives one. With a symbol and a space (for
        /// example "MOV D0 D1"), ClearCircuitSymbol may drop the symbol. With no symbol, a space,
        /// exactly two arguments, no instruction and a column at or right of ColSize, the symbol
        /// becomes OUT.
        /// </summary>
        private ParserResult CheckCircuitSymbol(ref LabelInfo info)
        {
            if (CircuitSymbol.NONE == m_command.Symbol && m_command.EditData.Trim().IndexOf(" ") == -1)
            {
                return SetCircuitSymbol(ref info);
            }
            if (CircuitSymbol.NONE != m_command.Symbol && m_command.EditData.Trim().IndexOf(" ") > -1)
            {
                ClearCircuitSymbol();
            }
            else if ((CircuitSymbol.NONE == m_command.Symbol && -1 < m_command.EditData.Trim().IndexOf(" "))
                && (2 == m_command.Argument.Count()) && Model.GridModel.GridModelCommon.PointerGridGeometry.ColSize <= m_command.ViewPos.Col
                && string.IsNullOrEmpty(m_command.Instruction))
            {
                m_command.Symbol = CircuitSymbol.OUT;
            }
            return ParserResult.Continue;
        }
        /// <summary>
        /// 检查当前编辑座标是否合法
        /// </summary>
        private void CheckInputCell()
        {
            // Cell at the edited block and view position. Its concrete type decides whether the
            // position can be edited.
            LadderCellBase cell = m_command.ViewModel.GetCell(m_command.BlockId, m_command.ViewPos);
            // Rejects disabled cells, blank cells on a row that has a note position, and
            // instruction, FB, function, name and step number cells.
            if (cell is Model.GridModel.LadderViewCell.DisableEditViewCell ||
                (cell is Model.GridModel.LadderViewCell.BlankViewCell && CommentCellOperator.GetNoteViewPos(m_command.BlockId, m_command.ViewPos.Row, m_command.ViewModel, m_totalColCount) != null) ||
                (cell is Model.GridModel.LadderViewCell.IstViewCell ||
                cell is Model.GridModel.LadderViewCell.FunctionBlockViewCell ||
                cell is Model.GridModel.LadderViewCell.FunctionViewCell ||
                cell is Model.GridModel.LadderViewCell.McNameViewCell ||
                cell is Model.GridModel.LadderViewCell.StepNoViewCell))
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
            // A ViewCell is rejected only when it is both uneditable and broken; either flag alone
            // passes this check.
            if (cell is Model.GridModel.LadderViewCell.ViewCell && ((cell as Model.GridModel.LadderViewCell.ViewCell).IsUnEditable)
                && ((cell as Model.GridModel.LadderViewCell.ViewCell).IsBroken))
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

        }
        /// <summary>
        /// 设定回路符号
        /// </summary>
        private ParserResult SetCircuitSymbol(ref LabelInfo info)
        {
            // Acts only when the position is a POU composite or FB pin and the input is not dotted
            // FB or function text; otherwise the symbol is left unchanged.
            VariableType pouVariableType = PouCompositeCellOperator.GetPouCompositeVariableType(
                                            m_command.BlockId, m_command.ViewPos, m_command.PlatAdapter, m_command.ViewModel);
            Variable inputVariable;
            if ((VariableType.POU_COMPOSITE == pouVariableType || VariableType.FB == pouVariableType) &&
                !IsFBDotString && !IsFunDotString)
            {
                if (VariableType.POU_COMPOSITE == pouVariableType)
                {
                    // For a POU composite pin the edit text is parsed as a variable so it can be
                    // matched to a label, which CheckFBCommand may then use.
                    inputVariable = m_command.PlatAdapter.UserStringToVariableNoCashe(m_command.EditData, VariableType.XIO);
                    // An array member of a label is looked up through the variable on an M2G CPU,
                    // and a plain label is looked up by the typed name.
                    if (inputVariable is ArrayMember && (inputVariable as ArrayMember).Array is Label && m_command.PlatAdapter.IsM2GCPU)
                    {
                        info = m_command.PlatAdapter.GetLabelInfo(inputVariable);
                    }
                    else if (inputVariable is Label)
                    {
                        info = m_command.PlatAdapter.LabelDatabase.LookupByName(m_command.EditData);
                    }
                    // An array-auxiliary label returns early without a symbol, so CheckFBCommand
                    // can treat the input as an FB instance.
                    if (null != info && VariableType.ARRAY_AUXILIARY == info.VariableType)
                    {
                        return ParserResult.Continue;
                    }
                }
                // An argument with no instruction means a bare device was typed, so the symbol is
                // derived from that device.
                if (string.IsNullOrEmpty(m_command.Instruction) && (0 < m_command.Argument.Count()))
                {
                    SetCircuitSymbolArgument();
                }
                else if (string.IsNullOrEmpty(m_command.EditData)) //如果是最后一列，且编辑内容为空，那么将回路符号切换为out,否则为ld
                {
                    // Example: with m_totalColCount 12, column 11 is the last column and gets OUT,
                    // while column 5 gets LD.
                    if ((m_totalColCount - 1) == m_command.ViewPos.Col)
                    {
                        m_command.Symbol = CircuitSymbol.OUT;
                    }
                    else
                    {
                        m_command.Symbol = CircuitSymbol.LD;
                    }
                }
            }
            return ParserResult.Continue;
        }
        private void SetCircuitSymbolArgument()
        {
            bool isOut = false;
            // Upper-cased with the current culture so the prefix tests below also match lower-case
            // input such as "y10".
            string argument = m_command.Argument[0].ToUpper(GXW3CultureInfo.CurrentCulture);
            DeviceCheckResult deviceCheckResult;
            m_listCodeChecker.CheckVariable(argument, out deviceCheckResult);
            // Only a recognised device is tested for output prefixes. For example "Y10", "DY0" or
            // "SA\Y3" make the input an output.
            if (DeviceCheckResult.DEVICE == deviceCheckResult)
            {
                if (argument.StartsWith("Y")
                     || argument.StartsWith("DY")
                     || argument.StartsWith("SA\\Y"))
                {
                    isOut = true;
                }
            }
            // Keywords leave the symbol untouched.
            if (DeviceCheckResult.KEYWORD != deviceCheckResult)
            {
                // At a contact position, LD is set only when the cell is not a POU pin or the pin
                // belongs to an FB. Other pins keep their current symbol.
                if (IsContactCommandName(isOut))
                {
                    if (PouCompositeVariableInOut.NONE == PouCompositeCellOperator.GetPouCompositeVariableInOutType(m_command.BlockId, m_command.ViewPos, m_command.ViewModel, m_command.PlatAdapter.LadderOptionAccessor.CircuitContact + Model.GridModel.GridModelCommon.PointerGridGeometry.ColSize + 1))
                    {
                        m_command.Symbol = CircuitSymbol.LD;
                    }
                    else if (VariableType.FB == PouCompositeCellOperator.GetPouCompositeVariableType(m_command.BlockId, m_command.ViewPos, m_command.PlatAdapter, m_command.ViewModel))
                    {
                        m_command.Symbol = CircuitSymbol.LD;
                    }
                }
                else if ((m_totalColCount - 1 == m_command.ViewPos.Col) || isOut)
                {
                    m_command.Symbol = CircuitSymbol.OUT;
                }

                // Runs after the choice above, so an OUT pin overrides an LD set at a contact
                // position.
                PouCompositeVariableInOut inOut = PouCompositeCellOperator.GetPouCompositeVariableInOutType(m_command.BlockId, m_command.ViewPos,
                                m_command.ViewModel, (m_command.PlatAdapter.LadderOptionAccessor.CircuitContact + Model.GridModel.GridModelCommon.PointerGridGeometry.ColSize + 1));
                if (PouCompositeVariableInOut.OUT == inOut)
                {
                    m_command.Symbol = CircuitSymbol.OUT;
                }
            }
        }
        /// <summary>
        /// True for a column from ColSize up to the one before the last, for input that is not an
        /// output device. Example: with ColSize 1 and 12 columns, columns 1 to 10 qualify.
        /// </summary>
        private bool IsContactCommandName(bool bOutFlag)
        {
            if ((Model.GridModel.GridModelCommon.PointerGridGeometry.ColSize <= m_command.ViewPos.Col)
                && (m_totalColCount - 1 > m_command.ViewPos.Col)
                && !bOutFlag)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Called when a symbol is set and the text holds a space. Outside SFC mode, or when the
        /// instruction is neither OUT nor TRAN, the symbol becomes NONE. It is kept for the OUTH
        /// and OUTHS instructions, for a CMD symbol, or for an OUT symbol with no instruction.
        /// </summary>
        private void ClearCircuitSymbol()
        {
            if ((SfcProgramFunctionMode != m_FunctionMode) ||
                !m_command.Instruction.Equals(CircuitSymbol.OUT.ToString()) && !m_command.Instruction.Equals("TRAN"))
            {
                if (!m_command.Instruction.Equals(OUTHString)
                    && !m_command.Instruction.Equals(OUTHSString)
                    && CircuitSymbol.CMD != m_command.Symbol)
                {
                    if (!string.IsNullOrEmpty(m_command.Instruction) || CircuitSymbol.OUT != m_command.Symbol)
                    {
                        m_command.Symbol = CircuitSymbol.NONE;
                    }
                }
            }
        }
        private ParserResult CheckSFCProgram()
        {
            // TRAN typed while in ST mode is rejected before any symbol rewriting.
            if (m_command.Instruction.Equals("TRAN") && StProgramFunctionMode == m_FunctionMode)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_ACTION_IN_INSTRUCTION);
            }

            if (SfcProgramFunctionMode == m_FunctionMode)
            {
                // In SFC mode, OUT or TRAN typed with no symbol becomes symbol CMD with
                // instruction TRAN.
                if (CircuitSymbol.NONE == m_command.Symbol)
                {
                    if (m_command.Instruction.Equals(CircuitSymbol.OUT.ToString()) || m_command.Instruction.Equals("TRAN"))
                    {
                        m_command.Symbol = CircuitSymbol.CMD;
                        m_command.Instruction = "TRAN";
                    }
                }
                // A bare OUT or CMD symbol with no instruction is turned into the same TRAN
                // command.
                if (string.IsNullOrEmpty(m_command.Instruction))
                {
                    if (CircuitSymbol.OUT == m_command.Symbol || CircuitSymbol.CMD == m_command.Symbol)
                    {
                        m_command.Symbol = CircuitSymbol.CMD;
                        m_command.Instruction = "TRAN";
                    }
                }
            }
            return ParserResult.Continue;
        }
        private ParserResult CheckFunCommand()
        {
            // Only dotted function input with a NONE or CMD symbol is handled; anything else
            // returns Continue.
            if (IsNoneOrCmdSymbol && IsFunDotString)
            {
                if (SfcProgramFunctionMode == m_FunctionMode)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SFCTRAN_IN_FUNPROGRAM);
                }
                // Registers the built-in library function under this name before the lookup, so
                // library functions can be found in the project function database.
                m_command.PlatAdapter.MakeBuildinLibOperation(FunNameString, PlatformAdapter.PouType_Fun);
                Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.FunctionDef functionDef = m_command.PlatAdapter.FunctionDatabase.GetDef(FunNameString, "Project");
                if (null == functionDef)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.UNDEFINED_FUNDEFINE_NAME);
                }
                // Argument[0] must already exist. It is replaced with the definition's data name
                // that the function cell will use.
                m_command.Argument[0] = functionDef.DataName;
                return ParserResult.CreateFUN;
            }
            return ParserResult.Continue;
        }
        private ParserResult CheckFBCommand(LabelInfo info)
        {
            // Handles dotted FB input with a NONE or CMD symbol. Names not yet defined are first
            // registered as unit FB or built-in library FB, and then tried as an FB instance label
            // before the input is rejected.
            if (IsNoneOrCmdSymbol && IsFBDotString)
            {        
                if (IsISTPlusString)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.UNDEFINED_FBDEFINE_NAME);
                }

                if (POUType.FUN == m_pouType)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_FUN_IN_FBPROGRAM);
                }

                // When the name is already defined, the whole branch below is skipped and the FB
                // name is taken from the text after the dot.
                if (!m_command.PlatAdapter.IsFBNameExists(FBNameString))
                {
                    IUnitFBController controller = null;
                    (new ServiceProvider()).ProvideService(out controller);
                    if (true == controller.ContainsUnitFBParts(FBNameString))
                    {
                        PlatformAdapter.AddUnitFB(FBNameString);
                    }

                    m_command.PlatAdapter.MakeBuildinLibOperation(FBNameString, PlatformAdapter.PouType_Fb);

                    // Still undefined after registration, so the name is tried as a label. Only an
                    // array-auxiliary label can go on; any other label, or none, ends in the
                    // undefined-FB error.
                    if (!m_command.PlatAdapter.IsFBNameExists(FBNameString))
                    {
                        Variable fbVariable = m_command.PlatAdapter.UserStringToVariableNoCashe(FBNameString, VariableType.XIO);
                        if (fbVariable is ArrayMember && (fbVariable as ArrayMember).Array is Label && m_command.PlatAdapter.IsM2GCPU)
                        {
                            info = m_command.PlatAdapter.GetLabelInfo(fbVariable);
                        }
                        else
                        {
                            info = m_command.PlatAdapter.LabelDatabase.LookupByName(FBNameString);
                        }
                        if (null != info && VariableType.ARRAY_AUXILIARY == info.VariableType)
                        {
                            ILabelReferenceDataController controller1 = null;
                            (new ServiceProvider()).ProvideService(out controller1);
                            IRowData row = null;
                            // Label element id used with the label name to read the label's row
                            // from the project reference data.
                            ulong labelId = (info.LabelId as LabelId).ElementId;
                            if (fbVariable is ArrayMember && m_command.PlatAdapter.IsM2GCPU)
                            {
                                controller1.SeeLabelInfoByLabelName(labelId, info.Name.ToUpper(GXW3CultureInfo.CurrentCulture), ref row, "Project");
                            }
                            else
                            {
                                controller1.SeeLabelInfoByLabelName(labelId, FBNameString.ToUpper(GXW3CultureInfo.CurrentCulture), ref row, "Project");
                            }
                            string defineStr = null;
                            List<COLUMNID_LIST> columnIdList = new List<COLUMNID_LIST>();
                            columnIdList.Add(COLUMNID_LIST.COLUMNID_DATATYPE);
                            List<IColumnData> rowDataList = new List<IColumnData>();
                            row.GetColumnDataByColumnID(columnIdList, rowDataList);
                            // The data type column holds the FB definition name of the instance.
                            // It stays null when the row has no data, in which case the fallback
                            // lookup below uses the typed name.
                            if (0 < rowDataList.Count)
                            {
                                defineStr = rowDataList.First().ColumnStringValue;
                            }
                            // A missing or unknown data type name falls back to registering the
                            // typed name, and if that name is still undefined the FB is rejected.
                            if (!m_command.PlatAdapter.IsFBNameExists(defineStr))
                            {
                                IUnitFBController unitFBController = null;
                                (new ServiceProvider()).ProvideService(out unitFBController);
                                if (true == unitFBController.ContainsUnitFBParts(FBNameString))
                                {
                                    PlatformAdapter.AddUnitFB(FBNameString);
                                }

                                m_command.PlatAdapter.MakeBuildinLibOperation(FBNameString, PlatformAdapter.PouType_Fb);
                                if (!m_command.PlatAdapter.IsFBNameExists(FBNameString))
                                {
                                    throw new LDApplicationException(LDApplicationException.ErrorCode.UNDEFINED_FBDEFINE_NAME);
                                }
                                defineStr = FBNameString;
                            }

                            if (SfcProgramFunctionMode == m_FunctionMode)
                            {
                                throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SFCTRAN_IN_FBPROGRAM);
                            }
                            m_command.Argument[0] = defineStr;
                            return ParserResult.CreateFB;
                        }
                        throw new LDApplicationException(LDApplicationException.ErrorCode.UNDEFINED_FBDEFINE_NAME);
                    }
                }
                if (SfcProgramFunctionMode == m_FunctionMode)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SFCTRAN_IN_FBPROGRAM);
                }
                // Text after the first dot becomes the FB name. For example "FB.Timer1" gives
                // "Timer1", and text with no dot stays whole because IndexOf returns -1.
                m_command.Argument[0] = m_command.EditData.Remove(0, m_command.EditData.IndexOf(".") + 1);
                return ParserResult.CreateFB;
            }

            // In an FB POU, END typed in any case and with spaces around it is rejected.
            if (POUType.FB == m_pouType && m_command.EditData.Trim().ToUpper(GXW3CultureInfo.CurrentCulture).Equals("END"))
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.FB_PROGRAM_UNUSED_INSTRUCTION);
            }

            // Undotted input that SetCircuitSymbol resolved to an array-auxiliary label is treated
            // as an FB instance, using the same data type column lookup as the dotted path.
            if (IsNoneOrCmdSymbol && null != info && VariableType.ARRAY_AUXILIARY == info.VariableType)
            {
                // Case-sensitive comparison against the literal text, unlike the IsISTPlusString
                // check used for dotted input.
                if (m_command.EditData.Equals("I+ST"))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.UNDEFINED_FBDEFINE_NAME);
                }

                if (POUType.FUN == m_pouType)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_FUN_IN_FBPROGRAM);
                }

                ILabelReferenceDataController controller = null;
                (new ServiceProvider()).ProvideService(out controller);
                IRowData row = null;
                ulong labelId = (info.LabelId as LabelId).ElementId;
                Variable fbVariable = m_command.PlatAdapter.UserStringToVariableNoCashe(m_command.EditData, VariableType.XIO);
                if (fbVariable is ArrayMember && m_command.PlatAdapter.IsM2GCPU)
                {
                    controller.SeeLabelInfoByLabelName(labelId, info.Name.ToUpper(GXW3CultureInfo.CurrentCulture), ref row, "Project");
                }
                else
                {
                    controller.SeeLabelInfoByLabelName(labelId, m_command.EditData.ToUpper(GXW3CultureInfo.CurrentCulture), ref row, "Project");
                }
                string defineStr = null;
                List<COLUMNID_LIST> columnIdList = new List<COLUMNID_LIST>();
                columnIdList.Add(COLUMNID_LIST.COLUMNID_DATATYPE);
                List<IColumnData> rowDataList = new List<IColumnData>();
                row.GetColumnDataByColumnID(columnIdList, rowDataList);
                if (0 < rowDataList.Count)
                {
                    defineStr = rowDataList.First().ColumnStringValue;
                }
                // When the data type name is not a defined FB, the typed text is registered and
                // must then exist. Argument[0] still receives the value read from the row.
                if (!m_command.PlatAdapter.IsFBNameExists(defineStr))
                {
                    IUnitFBController controllerUnitFB = null;
                    (new ServiceProvider()).ProvideService(out controllerUnitFB);
                    if (true == controllerUnitFB.ContainsUnitFBParts(m_command.EditData))
                    {
                        PlatformAdapter.AddUnitFB(m_command.EditData);
                    }

                    m_command.PlatAdapter.MakeBuildinLibOperation(m_command.EditData, PlatformAdapter.PouType_Fb);
                    if (!m_command.PlatAdapter.IsFBNameExists(m_command.EditData))
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.UNDEFINED_FBDEFINE_NAME);
                    }
                }

                if (SfcProgramFunctionMode == m_FunctionMode)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SFCTRAN_IN_FBPROGRAM);
                }
                m_command.Argument[0] = defineStr;
                return ParserResult.CreateFB;
            }
            return ParserResult.Continue;
        }
        /// <summary>
        /// 根据不同的命令类型及带符号信息输入检查以确定是否为默认引脚元素，并显示帮助
        /// </summary>
        /// <returns></returns>
        private ParserResult CheckCreatePouVariable()
        {
            ParserResult result = ParserResult.Continue;
            if ((CircuitSymbol.CMD == m_command.Symbol || CircuitSymbol.NONE == m_command.Symbol) && string.IsNullOrEmpty(m_command.Instruction) ||
                    m_command.Instruction.Equals(CircuitSymbol.CMD.ToString()))
            {
                PouCompositeVariableInOut pouInOut = PouCompositeCellOperator.GetPouCompositeVariableInOutType(m_command.BlockId, m_command.ViewPos,
                    m_command.ViewModel, (m_command.PlatAdapter.LadderOptionAccessor.CircuitContact + Model.GridModel.GridModelCommon.PointerGridGeometry.ColSize + 1));
                if (PouCompositeVariableInOut.NONE == pouInOut)
                {
                    result = ParserResult.HelpStart;
                }
                else if (PouCompositeVariableInOut.NONE != pouInOut)
                {
                    VariableType vType = PouCompositeCellOperator.GetPouCompositeVariableType(m_command.BlockId, m_command.ViewPos, m_command.PlatAdapter, m_command.ViewModel);
                    if (VariableType.FB == vType)
                    {
                        result = ParserResult.HelpStart;
                    }
                    else
                    {
                        result = CheckPouArgGridChange(pouInOut, vType);
                    }
                    // Pin variable type is kept on the command for later steps, whichever branch
                    // set the result.
                    m_command.varType = vType;
                }
            }

            // Always runs last and may override the result with HelpStart.
            result = CheckPouVariableAndNote(result);
            return result;
        }

        private ParserResult CheckPouVariableAndNote(ParserResult parserResult)
        {
            // An input pin with a non-empty note forces help, even if a variable creation result
            // was chosen before.
            if (PouCompositeVariableInOut.IN == PouCompositeCellOperator.GetPouCompositeVariableInOutType(m_command.BlockId, m_command.ViewPos,
                            m_command.ViewModel, (m_command.PlatAdapter.LadderOptionAccessor.CircuitContact + Model.GridModel.GridModelCommon.PointerGridGeometry.ColSize + 1))
                && !string.IsNullOrEmpty(m_command.Note))
            {
                parserResult = ParserResult.HelpStart;
            }

            return parserResult;
        }
        /// <summary>
        /// Reads the cell at (0,0) of each statement block in the order the model returns them.
        /// Blocks whose first cell is not a StatementCell are skipped, and the list is empty when
        /// there are none.
        /// </summary>
        protected internal List<string> GetStatementBlockComments()
        {
            List<string> stmtBlkPres = new List<string>();
            foreach (Id id in m_command.ViewModel.LadderModel.GetStatementBlockIds())
            {
                LadderCellBase cell = m_command.ViewModel.LadderModel.GetCell(id, new GridPos(0, 0));
                if (cell is StatementCell)
                {
                    stmtBlkPres.Add(((StatementCell)cell).Text);
                }
            }
            return stmtBlkPres;
        }
        /// <summary>
        /// True only when the command has no arguments and no instruction and the symbol name is a
        /// registered instruction by itself. In that case the symbol name is copied into
        /// Instruction.
        /// </summary>
        protected bool CheckSymbolToArgumentEmpty()
        {
            if (0 == m_command.Argument.Count() && string.IsNullOrEmpty(m_command.Instruction))
            {
                if(IsOnlyRegistCircuitSymbol(m_command.Symbol.ToString()))
                {
                    m_command.Instruction = m_command.Symbol.ToString();
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns CreateInVariable or CreateOutVariable, chosen by pin direction, when the
        /// argument can become a circuit element; otherwise it returns CreatePouVariable.
        /// </summary>
        private ParserResult CheckPouArgGridChange(PouCompositeVariableInOut pouInOut, VariableType vType)
        {
            ParserResult result = ParserResult.CreatePouVariable;

            // 参数为空时，添加默认参数
            if (0 == m_command.Argument.Count())
            {
                // Ensures Argument[0] exists before it is parsed below.
                m_command.Argument.Add(Singleton<ResourceControllerFactory>.Instance.Create().GetString(DefaultArgumentStringId));
            }

            // A symbol that is not NONE always creates a plain POU variable.
            if (m_command.Symbol == CircuitSymbol.NONE)
            {
                Variable pouVariable = m_command.PlatAdapter.UserStringToVariable(m_command.Argument[0], VariableType.XIO);

                // Example: a bool device at an IN pin whose type allows a circuit argument gives
                // CreateInVariable, and the same at an OUT pin gives CreateOutVariable.
                if (m_command.PlatAdapter.IsBoolVariable(pouVariable) && m_command.PlatAdapter.CanChangeToCircuitArg(vType))
                {
                    result = (PouCompositeVariableInOut.IN == pouInOut ? ParserResult.CreateInVariable : ParserResult.CreateOutVariable);
                }
                else if (!m_command.PlatAdapter.IsBoolVariable(pouVariable) && VariableType.DOUBLE_INTEGER_REVERSED == vType)
                {
                    result = (PouCompositeVariableInOut.IN == pouInOut ? ParserResult.CreateInVariable : ParserResult.CreateOutVariable);
                }
                else if (m_command.PlatAdapter.IsBoolVariable(pouVariable) && VariableType.POU_COMPOSITE == vType)
                {
                    result = (PouCompositeVariableInOut.IN == pouInOut ? ParserResult.CreateInVariable : ParserResult.CreateOutVariable);
                }
                else
                {
                    result = ParserResult.CreatePouVariable;
                }
            }
            else
            {
                result = ParserResult.CreatePouVariable;
            }

            return result;
        }

        /// <summary>
        /// Gate shared by the FB and function checks: dotted input is treated as a call only when
        /// no symbol or a CMD symbol is set.
        /// </summary>
        private bool IsNoneOrCmdSymbol
        {
            get
            {
                return (CircuitSymbol.NONE == m_command.Symbol || CircuitSymbol.CMD == m_command.Symbol);
            }
        }
    }
}
