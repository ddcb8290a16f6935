/*
 * Works out argument types and instruction data for ladder circuit elements, drawing on the open
 * project, the hardware-info provider and fixed lookup tables. Generic or "obscure" operand types
 * are narrowed to a concrete type by trying three sources in turn: the argument's own variable,
 * then any other label argument that has the same generic type, then a fixed fallback table.
 * Operator argument specs come from the exceptional-instruction table first, then from the CPU,
 * then from the mnemonic table. The CPU lookups need exactly one project element under the root
 * name, and instruction lists depend on whether the POU is a safety POU and on the current
 * function mode.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.Translator.Mil;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    public partial class PlatformAdapter : IDisposable
    {
        /// <summary>
        /// Reports whether the device string names a system-structure device, and if so which
        /// variable type it maps to. It returns false with VariableType.Unknown when the string
        /// holds the auto-assigned marker, when the device kind is not in
        /// m_systemStructDeviceKindMap, or when anything throws.
        /// </summary>
        internal bool analyzeSystemStructDevice(string deviceString, out VariableType vType)
        {
            bool ret = false;
            vType = VariableType.Unknown;
            try
            {
                // Strings that contain the auto-assigned marker are rejected without being passed
                // to the analyzer.
                if (deviceString.Contains(AutoAssingedChar))
                {
                    ret = false;
                    vType = VariableType.Unknown;
                }
                else
                {
                    // The analyzer proxy is disposable, so the using block releases it once the
                    // kind has been read.
                    using (var deviceAnalyzer = new CDeviceAnalyzerProxy())
                    {
                        short deviceKind = deviceAnalyzer.GetDeviceKind(deviceString);
                        if (m_systemStructDeviceKindMap.ContainsKey(deviceKind))
                        {
                            ret = true;
                            vType = m_systemStructDeviceKindMap[deviceKind];
                        }
                    }
                }
            }
            catch
            {
                // Any failure in the analyzer or the map lookup resets both outputs, so callers
                // never see a partly set result.
                ret = false;
                vType = VariableType.Unknown;
            }
            return ret;
        }

        /// <summary>
        /// Looks up the operator's text and then resolves the argument type by that text, the
        /// element and the argument position.
        /// </summary>
        internal VariableType GetOperatorArgType(CircuitElement element, int argIndex)
        {
            string operatorText = GetOperaterString(element.Operator, element.Args);
            return GetOperatorArgType(operatorText, element, argIndex);
        }

        /// <summary>
        /// Produces the operator text that the type lookups are keyed on, using the user-facing
        /// form from OperatorToUserString.
        /// </summary>
        internal string GetOperaterString(CircuitElementOperatorArg opArg, List<CircuitElementArg> args)
        {
            return OperatorToUserString(opArg);
        }

        /// <summary>
        /// Gives the type that a monitored value should be shown as. A generic type is first
        /// narrowed to a concrete one, and MonitorValueUtility then gets the final say for this
        /// element and argument.
        /// </summary>
        internal VariableType GetMonitorValueVisualType(CircuitElement element, int argIndex, VariableType argType)
        {
            // Only types in the obscure set are narrowed. Concrete types go straight to the
            // replacement step unchanged.
            if (IsObscureVariableType(argType))
            {
                argType = GetClarityVariableType(element, argType, argIndex);
            }
            return MonitorValueUtility.ReplaceArgType(element, argIndex, argType);
        }

        /// <summary>
        /// Fetches the declared types of all of the operator's arguments, so the overload below can
        /// match other arguments that share the same generic type.
        /// </summary>
        internal VariableType GetClarityVariableType(CircuitElement element, VariableType obscureType, int argIndex)
        {
            var argTypes = GetOperatorArgTypes(GetOperaterString(element.Operator, element.Args), element);
            return GetClarityVariableType(element, obscureType, argIndex, argTypes);
        }

        /// <summary>
        /// Narrows a generic operand type to a concrete one in three stages. The first stage uses
        /// the type of this argument's own plain label, the second borrows the type of another
        /// label argument declared with the same generic type, and the last is a fixed table.
        /// Exceptions in the first two stages are swallowed, so a failed lookup just falls through
        /// to the next stage.
        /// </summary>
        internal VariableType GetClarityVariableType(CircuitElement element, VariableType obscureType, int argIndex, VariableType[] argTypes)
        {
            // Stage one applies only when the argument at argIndex is a variable argument and not
            // a constant or other kind of argument.
            if (element.Args[argIndex] is CircuitElementVariableArg)
            {
                try
                {
                    Variable v = (element.Args[argIndex] as CircuitElementVariableArg).Variable;
                    // Devices, undefined labels and modified (qualified) variables are skipped
                    // here because their own type info is not used. They fall through to the later
                    // stages.
                    if (!IsDevice(v) && !(v is UndefinedLabel) && !(v is ModifiedVariable))
                    {
                        TypeInfo varType = GetTypeInfo((element.Args[argIndex] as CircuitElementVariableArg).Variable);
                        // A system-structure type is not returned as the concrete type, so such
                        // labels also fall through.
                        if (!(varType is SystemStructTypeInfo))
                        {
                            // For the three 32-bit generic kinds, a 16-bit array is read as its
                            // 32-bit counterpart. For example, with SignedLongInteger requested
                            // and an INT label whose first dimension has Size 4, the result is
                            // DINT. With Size 1, or with no dimensions, the label's own INT is
                            // returned.
                            if (obscureType == VariableType.LongBitString || obscureType == VariableType.SignedLongInteger || obscureType == VariableType.UnsignedLongInteger)
                            {
                                if ((VariableType.WORD == varType.Type && varType.Dimensions.Count() > 0 && varType.Dimensions[0].Size > 1))
                                {
                                    return VariableType.DWORD;
                                }
                                else if ((VariableType.INT == varType.Type && varType.Dimensions.Count() > 0 && varType.Dimensions[0].Size > 1))
                                {
                                    return VariableType.DINT;
                                }
                            }
                            // In every other case the label's declared type is the answer.
                            return varType.Type;
                        }
                    }
                }
                catch { }
            }

            // Stage two scans every argument and takes the first label argument whose declared
            // operand type equals the requested generic type, so that arguments which share a
            // generic type resolve alike.
            for (int i = 0; i < argTypes.Length; ++i)
            {
                // System-structure generic types are never resolved this way. The test at the end
                // admits only Label variables, so devices and constants are passed over.
                if (!VariableTypeHelper.IsSystemStructure(obscureType) && (argTypes[i] == obscureType) && element.Args[i] is CircuitElementVariableArg &&
                    (element.Args[i] as CircuitElementVariableArg).Variable is Label)
                {
                    try
                    {
                        // The label's type comes from the label table here, not from GetTypeInfo
                        // as in stage one. The same 16-bit-array widening rule then applies.
                        LabelInfo labelInfo = GetLabelInfo((element.Args[i] as CircuitElementVariableArg).Variable as Label);
                        if (!(labelInfo.LabelType is SystemStructTypeInfo))
                        {
                            if (obscureType == VariableType.LongBitString || obscureType == VariableType.SignedLongInteger || obscureType == VariableType.UnsignedLongInteger)
                            {
                                if (VariableType.WORD == labelInfo.LabelType.Type && labelInfo.LabelType.Dimensions.Count() > 0 && labelInfo.LabelType.Dimensions[0].Size > 1)
                                {
                                    return VariableType.DWORD;
                                }
                                else if ((VariableType.INT == labelInfo.LabelType.Type && labelInfo.LabelType.Dimensions.Count() > 0 && labelInfo.LabelType.Dimensions[0].Size > 1))
                                {
                                    return VariableType.DINT;
                                }
                            }
                            // If the matched label has no widening case, its declared type is
                            // used, even though it belongs to a different argument position.
                            return labelInfo.LabelType.Type;
                        }
                    }
                    catch { }
                }
            }

            // Stage three maps each generic kind to a fixed default. Most numeric and bit-string
            // kinds become WORD, the 32-bit and 64-bit kinds become DWORD/DINT and LWORD/LINT, and
            // the real and string kinds become REAL/LREAL and STRING/WSTRING. Any kind not listed
            // also becomes WORD.
            switch (obscureType)
            {
                case VariableType.ANY:
                    return VariableType.WORD;
                case VariableType.ANY_BIT:
                    return VariableType.BOOL;
                case VariableType.ANY_NUM:
                    return VariableType.WORD;
                case VariableType.ANY_STRING:
                    return VariableType.STRING;
                case VariableType.ANYSTRING_SINGLE:
                    return VariableType.STRING;
                case VariableType.ANYSTRING_DOUBLE:
                    return VariableType.WSTRING;
                case VariableType.ANY_ELEMENTARY:
                    return VariableType.WORD;
                case VariableType.ANY_SIMPLE:
                    return VariableType.WORD;
                case VariableType.ANY_INT:
                    return VariableType.WORD;
                case VariableType.ANY_DERIVED:
                    return VariableType.WORD;
                case VariableType.ANY_BOOL:
                    return VariableType.BOOL;
                case VariableType.ANY_STRUCT:
                    return VariableType.WORD;
                case VariableType.AnyWord:
                    return VariableType.WORD;
                case VariableType.AnyDWord:
                    return VariableType.DWORD;
                case VariableType.ANY_REAL:
                    return VariableType.REAL;
                case VariableType.ANYREAL_64:
                    return VariableType.LREAL;
                case VariableType.ANYREAL_32:
                    return VariableType.REAL;
                case VariableType.BIT:
                    return VariableType.BOOL;
                case VariableType.BitWord:
                    return VariableType.WORD;
                case VariableType.UnsignedInteger:
                    return VariableType.WORD;
                case VariableType.BitString:
                    return VariableType.WORD;
                case VariableType.SignedInteger:
                    return VariableType.INT;
                case VariableType.UnsignedLongInteger:
                    return VariableType.DWORD;
                case VariableType.LongBitString:
                    return VariableType.DWORD;
                case VariableType.SignedLongInteger:
                    return VariableType.DINT;
                case VariableType.UnsignedDoubleLongInteger:
                    return VariableType.LWORD;
                case VariableType.DoubleLongBitString:
                    return VariableType.LWORD;
                case VariableType.SignedDoubleLongInteger:
                    return VariableType.LINT;
                case VariableType.ArrayBit:
                    return VariableType.WORD;
                case VariableType.ArrayBitWord:
                    return VariableType.WORD;
                case VariableType.ArrayUnsignedInteger:
                    return VariableType.WORD;
                case VariableType.ArrayBitString:
                    return VariableType.WORD;
                case VariableType.ArraySignedInteger:
                    return VariableType.INT;
                case VariableType.ArrayUnsignedLongInteger:
                    return VariableType.DWORD;
                case VariableType.ArrayLongBitString:
                    return VariableType.DWORD;
                case VariableType.ArraySignedLongInteger:
                    return VariableType.DINT;
                case VariableType.ArrayUnsignedDoubleLongInteger:
                    return VariableType.LWORD;
                case VariableType.ArrayDoubleLongBitString:
                    return VariableType.LWORD;
                case VariableType.ArraySignedDoubleLongInteger:
                    return VariableType.LINT;
                case VariableType.ANY_REAL_ARRAY:
                    return VariableType.REAL;
                case VariableType.ANY_REAL_32_ARRAY:
                    return VariableType.REAL;
                case VariableType.ANY_REAL_64_ARRAY:
                    return VariableType.LREAL;
                case VariableType.ANY_STRING_ARRAY:
                    return VariableType.STRING;
                case VariableType.ANYSTRING_SINGLE_ARRAY:
                    return VariableType.STRING;
                case VariableType.ANYSTRING_DOUBLE_ARRAY:
                    return VariableType.WSTRING;
                case VariableType.ArrayAnyBool:
                    return VariableType.BOOL;
                case VariableType.ANY16_OR_STRING_SINGLE:
                    // This case reads the type of this argument's variable directly. If that type
                    // is accepted where an UnsignedInteger is expected it becomes WORD, and
                    // otherwise STRING. The cast assumes that the argument is a variable argument.
                    if (VariableTypeHelper.Accepts(GetTypeInfo((element.Args[argIndex] as CircuitElementVariableArg).Variable).Type, VariableType.UnsignedInteger))
                    {
                        return VariableType.WORD;
                    }
                    else
                    {
                        return VariableType.STRING;
                    }
                case VariableType.AnyBoolOrTime:
                    // This case chooses BOOL when the argument's variable type is accepted as
                    // ANY_BOOL, and otherwise TIME.
                    if (VariableTypeHelper.Accepts(GetTypeInfo((element.Args[argIndex] as CircuitElementVariableArg).Variable).Type, VariableType.ANY_BOOL))
                    {
                        return VariableType.BOOL;
                    }
                    else
                    {
                        return VariableType.TIME;
                    }
                default:
                    return VariableType.WORD;
            }
        }

        /// <summary>
        /// Membership in m_ObscureVariableTypeHashSet is what decides whether a type needs
        /// narrowing before display.
        /// </summary>
        internal bool IsObscureVariableType(VariableType type)
        {
            return m_ObscureVariableTypeHashSet.Contains(type);
        }

        /// <summary>
        /// The hardware-info provider decides, from the operator name and its argument count,
        /// whether the operator can be run.
        /// </summary>
        internal bool IsSequenceOperator(string op, int argLength)
        {
            return m_HWInfoProvider.IsExecutableOperator(op, argLength);
        }

        /// <summary>
        /// Hands the operator and its typed argument values to EmulateOperation and returns its
        /// success flag.
        /// </summary>
        internal bool ExecuteSequenceOperator(string op, List<Tuple<VariableType, IDeviceValue>> args)
        {
            return EmulateOperation(op, args);
        }

        /// <summary>
        /// Reads the PC type of the single project element. Zero projects, or more than one, count
        /// as an environment error instead of a guess.
        /// </summary>
        internal int GetCpuId()
        {
            IElement[] elements = GetElementByRoot(RootName, Types.Project);
            if (1 != elements.Length)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }

            return (elements[0] as IProject).PCType;
        }

        /// <summary>
        /// Bundles the project's PC type and execution mode, with the same rule that there must be
        /// exactly one project.
        /// </summary>
        internal ST_PARAM_CPU_INFO GetCpuInfo()
        {
            IElement[] elements = GetElementByRoot(RootName, Types.Project);
            if (1 != elements.Length)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }
            var project = elements[0] as IProject;
            return new ST_PARAM_CPU_INFO(project.PCType, project.ExecMode);
        }

        /// <summary>
        /// Uses the CPU ID that the hardware-info provider reports, not the one in the project, and
        /// then fills the caller's set.
        /// </summary>
        internal void GetInstructionList(ref HashSet<InstructionDataList> instructionListHashSet)
        {
            var cpuId = GetHWInfoCPUID(m_HWInfoProvider);
            GetInstructionList(cpuId, ref instructionListHashSet);
        }

        /// <summary>
        /// Adds to the caller's set the instructions that are valid for the given CPU in the
        /// current editing mode. The set is added to and is not cleared first.
        /// </summary>
        internal void GetInstructionList(int cpuId, ref HashSet<InstructionDataList> instructionListHashSet)
        {
            List<DbInstructionListWithCircuit> dbInstructionListWithCircuitList = new List<DbInstructionListWithCircuit>();
            // Safety POUs take priority. Otherwise the function mode picks the SFC action or SFC
            // transition list, and any other mode keeps the normal-circuit list.
            long mode = Normal_Circuit_Mode;
            if (IsSafetyPou())
            {
                mode = Safety_Circuit_Mode;
            }
            else
            {
                switch (GetFunctionMode())
                {
                    case LadderConstant.FunctionMode.SfcAction:
                        mode = SfcAction_Mode;
                        break;
                    case LadderConstant.FunctionMode.SfcTransition:
                        mode = SfcTransition;
                        break;
                    default:
                        break;
                }
            }
            // The provider fills the list through its out parameter. A null result is treated as a
            // programming error, while an empty list simply adds nothing.
            m_HWInfoProvider.GetInstructionListWithCircuit(cpuId, mode, out dbInstructionListWithCircuitList);
            if (dbInstructionListWithCircuitList == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // Sorting by instruction ID in ascending order gives a fixed order for the additions
            // that follow.
            dbInstructionListWithCircuitList.Sort((left, right) => left.iInstructionID - right.iInstructionID);
            var instructionData = new InstructionDataList();
            foreach (DbInstructionListWithCircuit dbIT in dbInstructionListWithCircuitList)
            {
                instructionData.InstructionID = dbIT.iInstructionID;
                instructionData.InstructionName = dbIT.szInstructionName;
                instructionData.Operand = dbIT.iOperandCount;
                instructionData.Pulse = dbIT.bPulse;
                instructionData.InstructionTitle = dbIT.szInstructionTitle;
                instructionData.InstructionClass = dbIT.iInstructionClassID;
                instructionData.DetailClass = dbIT.iDetailClassID;
                instructionData.Comment = dbIT.szComment;
                instructionListHashSet.Add(instructionData);
            }
        }

        /// <summary>
        /// Asks the provider for the display name of a detail class for the provider's CPU. Any
        /// nonzero error code throws instead of returning an empty name.
        /// </summary>
        internal string GetDetailClassName(int detailClass)
        {
            var detailClassName = string.Empty;
            var err = m_HWInfoProvider.GetDetailClassName(GetHWInfoCPUID(m_HWInfoProvider), detailClass, out detailClassName);
            if (err != 0)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            return detailClassName;
        }

        /// <summary>
        /// Takes the ID from the first row of the provider's CPU table. An empty table makes the
        /// index throw.
        /// </summary>
        private int GetHWInfoCPUID(IHWInfoProvider hwInfo)
        {
            List<DbIdTable> cpuTable = new List<DbIdTable>();
            hwInfo.GetCpuID(out cpuTable);
            return cpuTable[0].iID;
        }
        /// <summary>
        /// Returns the project's PC type as text, with the same rule that there must be exactly one
        /// project.
        /// </summary>
        private string GetCpuTypeString()
        {
            IElement[] elements = GetElementByRoot(RootName, Types.Project);
            if (1 != elements.Length)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }

            return (elements[0] as IProject).PCTypeString;
        }

        /// <summary>
        /// m_exceptionalInstruction is keyed by operator text. Item1 of each entry is the argument
        /// count that the special handling applies to, so the same operator with another count is
        /// treated normally.
        /// </summary>
        internal bool IsExceptionalInstruction(string operatorText, int argNum)
        {
            if (m_exceptionalInstruction.ContainsKey(operatorText) &&
                m_exceptionalInstruction[operatorText].Item1 == argNum)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Also requires that argIdx equals Item3 of the entry, which marks the one argument
        /// position whose monitor value needs a sub-argument.
        /// </summary>
        internal bool IsNeedMonitorValueSubArg(string operatorText, int argNum, int argIdx)
        {
            if (m_exceptionalInstruction.ContainsKey(operatorText) &&
                m_exceptionalInstruction[operatorText].Item1 == argNum &&
                m_exceptionalInstruction[operatorText].Item3 == argIdx)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the argument specs for an element from three sources in order. The first is the
        /// exceptional-instruction table, the second is the CPU-based monitor spec, and the last is
        /// the mnemonic table. The result is null when none of them yields a spec.
        /// </summary>
        internal List<MilArgSpec> GetOperatorArg(CircuitElement element)
        {
            if (IsExceptionalInstruction(element.Operator.Text, element.Operator.ArgNum))
            {
                return GetOperatorArgForExceptionalInstruction(element);
            }
            // A null result from the CPU lookup is the signal to try the mnemonic table.
            List<MilArgSpec> operatorArg = GetOperatorArgFromCPUForMonitor(element);
            if (operatorArg == null)
            {
                // The user-facing operator text is converted to a command name and matched
                // together with the argument count. A missing operator or a missing spec list
                // leaves the result null.
                MilOperatorArg mil = Mnemonic.MnemonicToOperator(EditorCommon.ConvCommandName(OperatorToUserString(element.Operator)), element.Operator.ArgNum);
                if (mil != null && mil.ArgSpecs != null)
                {
                    operatorArg = mil.ArgSpecs.ToList();
                }
            }
            return operatorArg;
        }

        /// <summary>
        /// Each spec is built with -1 and MilArgType.None, so only the variable type from Item2
        /// carries any information.
        /// </summary>
        internal List<MilArgSpec> GetOperatorArgForExceptionalInstruction(CircuitElement element)
        {
            List<MilArgSpec> operatorArg = new List<MilArgSpec>();
            // A missing table entry gives null rather than an empty list.
            if (!m_exceptionalInstruction.ContainsKey(element.Operator.Text))
            {
                return null;
            }
            foreach (VariableType vt in m_exceptionalInstruction[element.Operator.Text].Item2)
            {
                operatorArg.Add(new MilArgSpec(vt, -1, MilArgType.None));
            }
            return operatorArg;
        }

        /// <summary>
        /// Fills in the argument specs that are still Unknown, and only for the ADPRW operator, by
        /// looking at each matching circuit argument. Specs that already have a type are left
        /// alone. Each spec is changed in place in the caller's list.
        /// </summary>
        private void CheckCashListForFXV(String opname, List<MilArgSpec> ArgSpecList, List<CircuitElementArg> Args)
        {
            // For any other operator the method returns without touching the list.
            if ("ADPRW" == opname)
            {
                if (null == ArgSpecList)
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                for (int i = 0; i < ArgSpecList.Count; ++i)
                {
                    if (VariableType.Unknown == ArgSpecList[i].Type)
                    {
                        // The argument at the same index as the spec is read as a variable
                        // argument, so the two lists are expected to line up by position.
                        Variable variable = (Args[i] as CircuitElementVariableArg).Variable;
                        if (variable is ModifiedVariable)
                        {
                            ModifiedVariable mv= variable as ModifiedVariable;
                            if (null == mv)
                            {
                                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                            }
                            Variable modifierVariable = mv.Modifier;
                            if(null == modifierVariable)
                            {
                                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                            }

                            // For a constant modifier, the value picks the width. Values 1 to 4
                            // give BitString, 5 to 8 give LongBitString, and 9 to 16 give
                            // DoubleLongBitString. For example, a value of 6 gives LongBitString,
                            // while 0 or 17 leave the type Unknown.
                            if (modifierVariable is KsConst)
                            {
                                int value = (modifierVariable as KsConst).Value;
                                if (1 <= value && 4 >= value)
                                {
                                    ArgSpecList[i].Type = VariableType.BitString;
                                }
                                else if (5 <= value && 8 >= value)
                                {
                                    ArgSpecList[i].Type = VariableType.LongBitString;
                                }
                                else if (9 <= value && 16 >= value)
                                {
                                    ArgSpecList[i].Type = VariableType.DoubleLongBitString;
                                }
                                else
                                {
                                    ArgSpecList[i].Type = VariableType.Unknown;
                                }
                            }
                            else if (modifierVariable is DotsConst)
                            {
                                // A bit-position modifier makes the argument a single bit.
                                ArgSpecList[i].Type = VariableType.ANY_BOOL;
                            }
                            else if ((modifierVariable as AbstractDevice).Symbol == DeviceSymbol.Z)
                            {
                                // With a Z modifier, the base variable decides the type. A bool
                                // base stays a bit, and anything else is treated as a bit string.
                                modifierVariable = mv.Base;
                                if (null == modifierVariable)
                                {
                                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                                }
                                if (!IsBoolVariable(modifierVariable))
                                {
                                    ArgSpecList[i].Type = VariableType.BitString;
                                }
                                else
                                {
                                    ArgSpecList[i].Type = VariableType.ANY_BOOL;
                                }
                            }
                            else
                            {
                                // Any other modifier device defaults to BitString.
                                ArgSpecList[i].Type = VariableType.BitString;
                            }
                        }
                        else if (!IsBoolVariable(variable))
                        {
                            ArgSpecList[i].Type = VariableType.BitString;
                        }
                        else
                        {
                            // An unmodified argument is BOOL when its variable is a bit, and
                            // otherwise BitString.
                            ArgSpecList[i].Type = VariableType.BOOL;
                        }
                    }
                }
            }
        }
    }
}
