/*
 * Works out the argument type specifications the ladder editor uses to monitor an instruction. It
 * tries three sources in turn: m_MilArgSpecCache keyed by a signature of the circuit element, then
 * the instruction records from the hardware-info provider, each matched argument by argument
 * against the element's variables, and finally the CPU instruction database taken as is. Results,
 * including a null from the last step, are stored in the cache under the signature. The same class
 * also wraps hardware-info queries for label and comment length limits and for whether a device
 * can hold a comment, with answers cached by device and type code. It also reads a POU's language
 * and a body's label display type, and counts section statements in one POU or across the project.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    public partial class PlatformAdapter : IDisposable
    {
        #region Operator
        /// <summary>
        /// Builds a cache signature from the converted instruction name, the runtime types of the
        /// element's variable arguments and, for some instructions, their TypeInfo. It then returns
        /// the cached spec list, or searches the monitor instruction list, retrying once with the
        /// pulse-converted name. If both searches fail, it falls back to GetOperatorArgFromCPU.
        /// Arguments that are not CircuitElementVariableArg add nothing to the signature. The
        /// result can be null when no database entry matches the name and argument count.
        /// </summary>
        internal List<MilArgSpec> GetOperatorArgFromCPUForMonitor(CircuitElement element)
        {
            List<Type> types = new List<Type>();
            // The user string of the operator goes through ConvCommandName, so the cache key and
            // every later lookup use this converted name rather than the raw operator.
            string OpName = EditorCommon.ConvCommandName(OperatorToUserString(element.Operator));
            List<TypeInfo> typeinfolist = new List<TypeInfo>();
            // The value of m_iRetSupport picks which list of instruction names gets TypeInfo added
            // to the signature. For those names, elements with the same variable classes but
            // different TypeInfo values form different signatures.
            if (1 == m_iRetSupport)
            {
                // For these names each variable argument adds both its runtime type and its
                // TypeInfo to the signature.
                if ("RST" == OpName || "ZRST" == OpName || "ZRSTP" == OpName
                          || "DECO" == OpName || "DECOP" == OpName || "ENCO" == OpName || "ENCOP" == OpName
                          || "SPD" == OpName || "DSPD" == OpName || "PLSY" == OpName || "DPLSY" == OpName || "PWM" == OpName || "DPWM" == OpName || "DHSCR" == OpName || "DSZR" == OpName
                          || "DVIT" == OpName || "DDVIT" == OpName || "TBL" == OpName
                          || "PLSV" == OpName || "DPLSV" == OpName || "DRVI" == OpName || "DDRVI" == OpName || "DRVA" == OpName || "DDRVA" == OpName
                          || "HCMOV" == OpName || "HCMOVP" == OpName || "DHCMOV" == OpName || "DHCMOVP" == OpName
                          || "ADPRW" == OpName)
                {
                    foreach (CircuitElementArg arg in element.Args)
                    {
                        if (arg is CircuitElementVariableArg)
                        {
                            types.Add(((CircuitElementVariableArg)arg).Variable.GetType());
                            TypeInfo typeInfofromVariable = GetTypeInfo(((CircuitElementVariableArg)arg).Variable);
                            typeinfolist.Add(typeInfofromVariable);
                        }
                    }
                }
                else
                {
                    // For all other names only the runtime types go into the signature, so
                    // typeinfolist stays empty.
                    foreach (CircuitElementArg arg in element.Args)
                    {
                        if (arg is CircuitElementVariableArg)
                        {
                            types.Add(((CircuitElementVariableArg)arg).Variable.GetType());
                        }
                    }
                }
            }
            else
            {
                // When m_iRetSupport is not 1, a different name list gets TypeInfo, including the
                // CALL family and ADRSET.
                if ("RST" == OpName
                          || "DECO" == OpName || "DECOP" == OpName || "ENCO" == OpName || "ENCOP" == OpName
                          || "CALL" == OpName || "CALLP" == OpName || "FCALL" == OpName || "FCALLP" == OpName || "ECALL" == OpName || "ECALLP" == OpName || "EFCALL" == OpName || "EFCALLP" == OpName || "XCALL" == OpName
                          || "ADRSET" == OpName || "ADRSETP" == OpName)
                {
                    foreach (CircuitElementArg arg in element.Args)
                    {
                        if (arg is CircuitElementVariableArg)
                        {
                            types.Add(((CircuitElementVariableArg)arg).Variable.GetType());
                            TypeInfo typeInfofromVariable = GetTypeInfo(((CircuitElementVariableArg)arg).Variable);
                            typeinfolist.Add(typeInfofromVariable);
                        }
                    }
                }
                else
                {
                    foreach (CircuitElementArg arg in element.Args)
                    {
                        if (arg is CircuitElementVariableArg)
                        {
                            types.Add(((CircuitElementVariableArg)arg).Variable.GetType());
                        }
                    }
                }
            }

            // キャッシュ検索
            Tuple<string, List<Type>, List<TypeInfo>> signature = Tuple.Create(OpName, types, typeinfolist);
            // The signature holds the name as it was before ConvInstructionPulseDel below, so a
            // hit or a store always uses the unconverted name even when the pulse-converted search
            // succeeds.
            if (m_MilArgSpecCache.ContainsKey(signature))
            {
                return m_MilArgSpecCache[signature];
            }
            TypeInfoUtil typeInfoUtil = new TypeInfoUtil();
            // 命令表から検索
            List<MilArgSpec> SearchArgSpec = new List<MilArgSpec>();
            // This is the same set object as m_InstListCacheForMonitor, not a copy, so
            // ConvInstructionPulseDel and the search work on the shared monitor instruction set.
            HashSet<InstructionDataList> TmpInstListCache = m_InstListCacheForMonitor;
            // The first search uses the name exactly as converted above. SearchArgSpec is passed
            // by ref and comes back empty on failure, so the retry starts from an empty list.
            bool CashOut = SearchOperatorForMonitor(m_HWInfoProvider, typeInfoUtil, TmpInstListCache, ref SearchArgSpec, OpName, element.Args);
            if (!CashOut)
            {
                // ConvInstructionPulseDel rewrites OpName in place using the monitor instruction
                // set. From here on, both the retry and GetOperatorArgFromCPU see the rewritten
                // name.
                EditorCommon.ConvInstructionPulseDel(ref OpName, TmpInstListCache);
                CashOut = SearchOperatorForMonitor(m_HWInfoProvider, typeInfoUtil, TmpInstListCache, ref SearchArgSpec, OpName, element.Args);
            }
            if (CashOut)
            {
                // A successful match is cached under the original signature and returned as the
                // same list object that was stored.
                m_MilArgSpecCache[signature] = SearchArgSpec;
                return m_MilArgSpecCache[signature];
            }

            // The fallback reads the CPU instruction database by name and argument count only,
            // with no per-argument type check. A null result (no entry found) is cached too.
            m_MilArgSpecCache[signature] = GetOperatorArgFromCPU(OpName, element.Args.Count);
            if (1 == m_iRetSupport)
            {
                // The spec list is passed to CheckCashListForFXV along with the element's
                // arguments only when m_iRetSupport is 1, and only on this fallback path.
                CheckCashListForFXV(OpName, m_MilArgSpecCache[signature], element.Args);
            }

            return m_MilArgSpecCache[signature];
        }
#endregion

#region Operator
        /// <summary>
        /// Tries each instruction record whose name equals opname and whose operand count equals
        /// Args.Count. For each record it checks every argument position, and it returns true with
        /// ArgSpec filled from the first record whose positions all pass. On any failure it clears
        /// ArgSpec and returns false, so callers can retry with the same list.
        /// </summary>
        internal bool SearchOperatorForMonitor(IHWInfoProvider HWInfoProvider, TypeInfoUtil info, HashSet<InstructionDataList> instructionList, ref List<MilArgSpec> ArgSpec, string opname, List<CircuitElementArg> Args)
        {
            bool OpCashOut = false;
            // Several records can share a name and operand count, for example variants with
            // different operand types, so each one is tried until one fits.
            foreach (InstructionDataList instList in instructionList.Cast<InstructionDataList>().Where(instList => instList.InstructionName == opname && instList.Operand == Args.Count))
            {
                int Instruction = instList.InstructionID;
                List<DbInstructionArgList> argInfoCache = null;
                // Argument records are cached per InstructionID in
                // m_InstructionArgListCasheForMonitor, and the provider is asked with
                // m_CpuIdForMonitor and false. A null answer is stored before the check below, so
                // later calls for that ID hit the cache and throw again.
                if (!m_InstructionArgListCasheForMonitor.TryGetValue(Instruction, out argInfoCache))
                {
                    argInfoCache = new List<DbInstructionArgList>();
                    HWInfoProvider.GetInstructionArgList(m_CpuIdForMonitor, Instruction, false, out argInfoCache);
                    m_InstructionArgListCasheForMonitor[Instruction] = argInfoCache;
                }
                if (argInfoCache == null)
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                // Args is indexed by record position, so record j is checked against the element's
                // j-th argument. Each argument must be a CircuitElementVariableArg for Variable to
                // be read.
                for (int j = 0; j < argInfoCache.Count; j++)
                {
                    Variable var = (Args[j] as CircuitElementVariableArg).Variable;
                    TypeInfo ti = GetTypeInfo(var);
                    // Passing the variable's own type as the fallback means pass-through data type
                    // IDs, such as 8 or any unlisted ID, always yield vt equal to ti.Type.
                    VariableType vt = ConvertMonitorDataTypeID(argInfoCache[j].iDataTypeID, ti.Type);
                    // 文字列はDouble Wordに変えて、一律Direct のFirstDeviceで振ることにしたため。
                    if (var is Mileria.GXW3.Domain.Managed.Lang.StringConst && VariableTypeHelper.Accepts(vt, VariableType._V_ANY_DOUBLE_WORD))
                    {
                        if (!VariableTypeHelper.Accepts(ti.Type, VariableType._V_ANY_DOUBLE_WORD))
                        {
                            OpCashOut = false;
                            ArgSpec.Clear();
                            break;
                        }
                    }
                    else
                    {
                        // When the variable's type does not pass against vt, tmpType is adjusted
                        // in up to three steps before a final check, so some variables still fit a
                        // record their plain type fails.
                        if (!VariableTypeHelper.Accepts(ti.Type, vt))
                        {
                            VariableType tmpType = ti.Type;
                            // For LTN, LCN and LZ devices, a bit, bit array or bit string array
                            // type is checked as an unsigned double word instead.
                            if (var is AbstractDevice)
                            {
                                DeviceSymbol SymbolKind = (var as AbstractDevice).Symbol;
                                if(SymbolKind == DeviceSymbol.LTN || SymbolKind == DeviceSymbol.LCN
                                || SymbolKind == DeviceSymbol.LZ
                                )
                                {
                                    if (ti.Type == VariableType._V_BIT || ti.Type == VariableType._V_BIT_ARRAY || ti.Type == VariableType._V_BIT_STRING_ARRAY)
                                    {
                                        tmpType = VariableType._V_DOUBLE_WORD_UNSIGNED;
                                    }

                                }
                            }

                            // For a defined label checked against ANY16, ANY_REAL or a double word
                            // constant, a bit or bit set whose first dimension has more than one
                            // element is checked as the matching array type.
                            if (var is DefinedLabel)
                            {
                                if( vt == VariableType._V_ANY16 || vt == VariableType._V_ANY_REAL || vt == VariableType._V_DOUBLE_WORD_CONSTANT)
                                {
                                    if (ti.Type== VariableType._V_BIT && ti.Dimensions.Count() >0 && ti.Dimensions[0].Size > 1)
                                    {
                                        tmpType = VariableType._V_BIT_ARRAY;
                                    }
                                    else if (ti.Type == VariableType._V_BIT_SET && ti.Dimensions.Count() > 0 && ti.Dimensions[0].Size > 1)
                                    {
                                        tmpType = VariableType._V_BIT_SET_ARRAY;
                                    }
                                }
                            }

                            // A system struct type replaces tmpType with its SystemStructType. Any
                            // exception here is swallowed, so tmpType keeps the value chosen in
                            // the steps above.
                            try
                            { 
                                TypeInfo ti_tmp = GetTypeInfo(var);
                                if( ti_tmp is Mileria.GXW3.Domain.Managed.Lang.SystemStructTypeInfo )
                                {
                                    tmpType = ((Mileria.GXW3.Domain.Managed.Lang.SystemStructTypeInfo)ti_tmp).SystemStructType;
                                }
                            }
                            catch  
                            {

                            }

                            // If even the adjusted type fails, the specs gathered so far are
                            // dropped and the loop moves on to the next candidate record.
                            if (!VariableTypeHelper.Accepts(tmpType, vt))
                            {
                                OpCashOut = false;
                                ArgSpec.Clear();
                                break;

                            }
                        }
                    }
                    // The flag is set after each accepted position, so it ends true only when the
                    // last position passed. If a record has no argument entries, the flag keeps
                    // its earlier value, which is false.
                    OpCashOut = true;
                    // Each accepted position adds a spec carrying the resolved vt, so the list
                    // ends up in argument order.
                    ArgSpec.Add(new MilArgSpec(vt, -1, (MilArgType)MDArgType.RUNG));
                }

                // The first record whose positions all pass wins. Later records with the same name
                // and count are never looked at.
                if (OpCashOut)
                {
                    return OpCashOut;
                }
             }
            // No candidate matched, or none existed, so the list is left empty for the caller's
            // retry.
            ArgSpec.Clear();
            return false;
        }

        /// <summary>
        /// Cuts the name at the first underscore when it sits after the first character and sets
        /// unsigned to true. For example, "XYZ_U" gives "XYZ" with unsigned true. A name with no
        /// underscore, or with one only at index 0, comes back unchanged with unsigned false.
        /// </summary>
        internal string AbateSignedSymbol( string opname, out bool unsigned)
        {
            int _pulse = opname.IndexOf("_");
            unsigned = false;
            if (0 < _pulse && !string.IsNullOrEmpty(opname))
            {
                unsigned = true;
                opname = opname.Substring(0, _pulse);
            }
            return opname;
        }

        /// <summary>
        /// Removes a single trailing "P", so "MOVP" becomes "MOV". A name without a final P is
        /// returned unchanged, and "P" alone becomes an empty string.
        /// </summary>
        internal string AbateSeffixSymbol(string opname)
        {
            if (opname.EndsWith("P"))
            {
                opname = opname.Substring(0, opname.Length - 1);
            }
            return opname;
        }

        /// <summary>
        /// CPU情報データベースから命令の引数情報を取得する。
        /// </summary>
        /// <param name="opname">命令</param>
        /// <param name="argNum">引数の数</param>
        /// <returns>引数情報のリスト</returns>
        public List<MilArgSpec> GetOperatorArgFromCPU(string opname, int argNum)
        {
            List<MilArgSpec> argstemp = new List<MilArgSpec>();
            CDeviceAnalyzerProxy analyzer = new CDeviceAnalyzerProxy();
            HashSet<InstructionDataList> instructionHashSet = new HashSet<InstructionDataList>();
            // The instruction set is rebuilt by GetInstructionList on every call rather than taken
            // from the monitor cache.
            GetInstructionList(ref instructionHashSet);
            IEnumerable<InstructionDataList> list = instructionHashSet.Cast<InstructionDataList>().Where((instList) => { if (instList.InstructionName == opname && instList.Operand == argNum) { return true; } return false; }); ;
            // If nothing matches the name and count, it tries again with the pulse-converted name.
            // The lambda captures newopname, so opname itself stays as passed.
            if (list.Count() == 0)
            {
                string newopname = opname;
                EditorCommon.ConvInstructionPulseDel(ref newopname, instructionHashSet);
                list = instructionHashSet.Cast<InstructionDataList>().Where((instList) => { if (instList.InstructionName == newopname && instList.Operand == argNum) { return true; } return false; }); ;
            }
            foreach (InstructionDataList instValue in list)
            {
                List<DbInstructionArgList> instructionArgList = new List<DbInstructionArgList>();
                // Unlike the monitor search, this call uses GetHWInfoCPUID and true, and its
                // results are not stored in the per-instruction argument cache.
                m_HWInfoProvider.GetInstructionArgList(GetHWInfoCPUID(m_HWInfoProvider), instValue.InstructionID, true, out instructionArgList);
                if (instructionArgList == null)
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                foreach (DbInstructionArgList sValue in instructionArgList)
                {
                    // Each record's type comes from its data type ID. For pass-through IDs it
                    // falls back to the type worked out from the record's device kind, which is
                    // VOID unless the pointer case applies.
                    argstemp.Add(new MilArgSpec(ConvertMonitorDataTypeID(sValue.iDataTypeID, ConvertDeviceStringToLabelDataType(analyzer, sValue)), -1, (MilArgType)MDArgType.RUNG));
                }

                // Only the first matching entry is used. Its specs are returned as soon as its
                // records are converted.
                return argstemp;
            }

            // Null means no entry matched the name and count, even after pulse conversion.
            return null;
        }

        /// <summary>
        /// Maps an instruction record to a label data type from its device kind, but only when the
        /// record's data kind plus "0" equals m_szPointer. Every other record gives VOID.
        /// </summary>
        private VariableType ConvertDeviceStringToLabelDataType(CDeviceAnalyzerProxy analyzer, DbInstructionArgList instructionRecord)
        {
            VariableType retType = VariableType._V_VOID;
            try
            {
                // The comparison string is the data kind with "0" appended, and the same string is
                // what GetDeviceKind analyzes below.
                string sindex = instructionRecord.szDataKind + "0";
                if (m_szPointer == sindex)
                {
                    // Several kinds share one result: both constant double kinds and the double
                    // word kind give DOUBLE_WORD, timer and TC kinds give CONTACT_T, and index,
                    // other and unknown kinds give VOID.
                    short deviceKind = analyzer.GetDeviceKind(instructionRecord.szDataKind + "0");
                    if (DeviceKind.DeviceKindBit == deviceKind)
                    {
                        retType = VariableType._V_BOOL;
                    }
                    else if (DeviceKind.DeviceKindConstDouble == deviceKind)
                    {
                        retType = VariableType._V_DOUBLE_WORD;
                    }
                    else if (DeviceKind.DeviceKindConstDoubleWord == deviceKind)
                    {
                        retType = VariableType._V_DOUBLE_WORD;
                    }
                    else if (DeviceKind.DeviceKindConstFloat == deviceKind)
                    {
                        retType = VariableType._V_FLOAT;
                    }
                    else if (DeviceKind.DeviceKindConstWord == deviceKind)
                    {
                        retType = VariableType._V_WORD;
                    }
                    else if (DeviceKind.DeviceKindCounter == deviceKind)
                    {
                        retType = VariableType._V_CONTACT_C;
                    }
                    else if (DeviceKind.DeviceKindDoubleWord == deviceKind)
                    {
                        retType = VariableType._V_DOUBLE_WORD;
                    }
                    else if (DeviceKind.DeviceKindIndex == deviceKind)
                    {
                        retType = VariableType._V_VOID;
                    }
                    else if (DeviceKind.DeviceKindLongCounter == deviceKind)
                    {
                        retType = VariableType._V_CONTACT_LC;
                    }
                    else if (DeviceKind.DeviceKindLongIndex == deviceKind)
                    {
                        retType = VariableType._V_VOID;
                    }
                    else if (DeviceKind.DeviceKindLongRetentiveTimer == deviceKind)
                    {
                        retType = VariableType._V_CONTACT_LSTN;
                    }
                    else if (DeviceKind.DeviceKindLongTC == deviceKind)
                    {
                        retType = VariableType._V_CONTACT_LT;
                    }
                    else if (DeviceKind.DeviceKindLongTimer == deviceKind)
                    {
                        retType = VariableType._V_CONTACT_LT;
                    }
                    else if (DeviceKind.DeviceKindOther == deviceKind)
                    {
                        retType = VariableType._V_VOID;
                    }
                    else if (DeviceKind.DeviceKindPointer == deviceKind)
                    {
                        retType = VariableType._V_POINTER;
                    }
                    else if (DeviceKind.DeviceKindRetentiveTimer == deviceKind)
                    {
                        retType = VariableType._V_CONTACT_STN;
                    }
                    else if (DeviceKind.DeviceKindTC == deviceKind)
                    {
                        retType = VariableType._V_CONTACT_T;
                    }
                    else if (DeviceKind.DeviceKindTimer == deviceKind)
                    {
                        retType = VariableType._V_CONTACT_T;
                    }
                    else if (DeviceKind.DeviceKindWord == deviceKind)
                    {
                        retType = VariableType._V_WORD;
                    }
                    else if (DeviceKind.DeviceKindWord_K == deviceKind)
                    {
                        retType = VariableType._V_WORD;
                    }
                    else
                    {
                        retType = VariableType._V_VOID;
                    }
                }
            }
            catch
            {
                // Any failure in the analyzer, including for an unreadable device string, gives
                // VOID instead of an exception.
                retType = VariableType._V_VOID;
            }

            return retType;
        }


        /// <summary>
        /// Maps a product data type ID to a VariableType through a fixed table. Several IDs share a
        /// result; for example 2, 4 and 11 all give ANY32. IDs 12 and 16 give VOID.
        /// </summary>
        internal VariableType ConvertMonitorDataTypeID(int ProductDataTypeID, VariableType inputVariable = VariableType._V_VOID)
        {
            VariableType retType = VariableType._V_VOID;
            switch (ProductDataTypeID)
            {
                case 1:
                    retType = VariableType._V_DOUBLE_INTEGER;
                    break;
                case 2:
                    retType = VariableType._V_ANY32;
                    break;
                case 3:
                    retType = VariableType._V_DOUBLE_WORD_CONSTANT;
                    break;
                case 4:
                    retType = VariableType._V_ANY32;
                    break;
                case 5:
                    retType = VariableType._V_DOUBLE_WORD_CONSTANT;
                    break;
                case 6:
                    retType = VariableType._V_ANY;
                    break;
                case 7:
                    retType = VariableType._V_ANY_BIT;
                    break;
                case 8:
                    // This is a pass-through case. IDs 8, 13, 14, 15, 19, 22, 23 and 32 all return
                    // the inputVariable argument, which is VOID when the caller omits it.
                    retType = inputVariable;
              break;
                case 9:
                    retType = VariableType._V_ANY16;
                    break;
                case 10:
                    retType = VariableType._V_ANY_REAL;
                    break;
                case 11:
                    retType = VariableType._V_ANY32;
                    break;
                case 12:
                    retType = VariableType._V_VOID;
                    break;
                case 13:
                    retType = inputVariable;
                    break;
                case 14:
                    retType = inputVariable;
                    break;
                case 15:
                    retType = inputVariable;
                    break;
                case 16:
                    retType = VariableType._V_VOID;
                    break;
                case 18:
                    retType = VariableType._V_DOUBLE_INTEGER_CONSTANT;
                    break;
                case 19:
                    retType = inputVariable;
                    break;
                case 20:
                    retType = VariableType._V_DOUBLE_WORD_CONSTANT;
              break;
                case 21:
                    retType = VariableType._V_ANY_INTEGER;
                    break;
                case 22:
                    retType = inputVariable;
                    break;
                case 23:
                    retType = inputVariable;
                    break;
                case 24:
                    retType = VariableType._V_WORD_CONSTANT;
                    break;
                case 25:
                    retType = VariableType._V_DOUBLE_INTEGER_CONSTANT;
                    break;
                case 26:
                    retType = VariableType._V_INTEGER_CONSTANT;
                    break;
                case 27:
                    retType = VariableType._V_ANY_FLOAT;
                    break;
                case 28:
                    retType = VariableType._V_ANY_REAL;
                    break;
                case 29:
                    retType = VariableType._V_ANY16;
                    break;
                case 30:
                    retType = VariableType._V_ANY_REAL;
                    break;
                case 31:
                    retType = VariableType._V_ANY16;
                    break;
                case 32:
                    retType = inputVariable;
                  break;
                // Unlisted IDs, such as 17 or 0, also return inputVariable, so an unknown ID never
                // raises an error.
                default:
                    retType = inputVariable;
                    break;
            }

            return retType;
        }
#endregion

#region CommandArgument
        /// <summary>
        /// Fills the caller's set with one CommandArgument per argument record of the instruction,
        /// taken from the CPU found by GetHWInfoCPUID. Each entry holds the record's number, data
        /// kind and type, and the names of its device table entries. A null record list throws
        /// PROGRAMMING_ERROR before the set is touched.
        /// </summary>
        internal void GetInstructionArgList(int instructionId, ref HashSet<CommandArgument> commandArgumentHashSet)
        {
            List<DbInstructionArgList> list = new List<DbInstructionArgList>();
            m_HWInfoProvider.GetInstructionArgList(GetHWInfoCPUID(m_HWInfoProvider), instructionId, true, out list);
            if (list == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // CommandArgument is a struct, so each Add stores a copy holding that record's values
            // and the hash set gets one entry per record.
            CommandArgument commandArgument = new CommandArgument();
            foreach (DbInstructionArgList dbinfo in list)
            {
                commandArgument.ArgNumber = dbinfo.iArgNumber;
                commandArgument.DataKind = dbinfo.szDataKind;
                commandArgument.DataType = dbinfo.szDataType;
                // A new ArrayList is made for every record. Copying the struct copies only the
                // list reference, so reusing one list would make all stored entries share the same
                // device names.
                commandArgument.UseDevices = new ArrayList();
                foreach (DbIdTable subInfo in dbinfo.stDBTable)
                {
                    commandArgument.UseDevices.Add(subInfo.szName);
                }

                commandArgumentHashSet.Add(commandArgument);
            }
        }
#endregion

#region CPUStatus
        /// <summary>
        /// ラベル名の最大文字数を取得する。
        /// </summary>
        /// <returns>ラベル名の最大文字数。</returns>
        public uint GetLabelMaxLength()
        {
            uint iLableMaxLength = 0;
            // The provider is queried on every call and the value is not cached here.
            m_HWInfoProvider.GetLabelMaxLength(out iLableMaxLength);
            return iLableMaxLength;
        }

        /// <summary>
        /// コメント登録文字数のMAXサイズを取得するメソッド
        /// </summary>
        /// <returns>取得したコメント登録文字数のMAXサイズ</returns>
        internal uint GetCommentMaxLengthFromHWInfo()
        {
            uint COMMENT_MAX_LENGTH = 0;
            // Like the label limit, this reads the comment limit straight from the provider on
            // each call.
            m_HWInfoProvider.GetCommentMaxLength(out COMMENT_MAX_LENGTH);
            return COMMENT_MAX_LENGTH;
        }

        // Variableから取得する
        internal bool CanRegisterCommentDevice(Variable variable)
        {
            // Returns whether the hardware-info provider allows a comment on the variable's
            // device. The answer comes from its user string, turned into device and type codes.
            // Only Device, BlockVariable and ModifiedVariable are checked; any other variable, or
            // an empty user string, gives false.
            bool ret = false;
            try
            {
                CDeviceAnalyzerProxy analyze = new CDeviceAnalyzerProxy();
                byte devicecode = 0;
                byte typecode = 0;
                if (variable is Device)
                {
                    string str = VariableToUserString(variable, false);
                    if (!string.IsNullOrEmpty(str))
                    {
                        // A leading D is dropped from DX and DY strings before analysis, so "DX10"
                        // is analyzed as "X10".
                        if (str.StartsWith("DX") || str.StartsWith("DY"))
                        {
                            str = str.Substring(1);
                        }

                        analyze.GetDeviceCode(str, out devicecode, out typecode);
                        UInt32 exdevicenumber = 0;

                        // The key holds only the device and type codes with an extended number of
                        // 0, so every device with the same codes shares one cached answer.
                        CanRegisterCommentDeviceData canRegisterCommentDeviceData = new CanRegisterCommentDeviceData(devicecode, typecode, exdevicenumber);
                        bool dicBool = false;
                        // The first query for a key goes to the provider and is stored in
                        // m_CanRegCmntDic. Later queries reuse the stored value without asking
                        // again.
                        if (! m_CanRegCmntDic.TryGetValue(canRegisterCommentDeviceData, out dicBool))
                        {
                            ret = m_HWInfoProvider.CanSetDeviceComment(devicecode, typecode, exdevicenumber);
                            m_CanRegCmntDic.Add(canRegisterCommentDeviceData, ret);
                        }
                        else
                        {
                            ret = dicBool;
                        }


                    }
                }
                else if (variable is BlockVariable)
                {
                    string str = VariableToUserString(variable, false);
                    if (!string.IsNullOrEmpty(str))
                    {
                        // Block variables pass their extended device number from the analyzer, and
                        // their answer is not cached.
                        analyze.GetDeviceCode(str, out devicecode, out typecode);
                        UInt32 exdevicenumber = (UInt32)analyze.GetExtendedDeviceNo(str);
                        ret = m_HWInfoProvider.CanSetDeviceComment(devicecode, typecode, exdevicenumber);
                    }
                }
                else if (variable is ModifiedVariable)
                {
                    string str = VariableToUserString(variable, false);
                    if (!string.IsNullOrEmpty(str))
                    {
                        // Modified variables use extended number 0 and are also queried on every
                        // call without caching.
                        analyze.GetDeviceCode(str, out devicecode, out typecode);
                        UInt32 exdevicenumber = 0;
                        ret = m_HWInfoProvider.CanSetDeviceComment(devicecode, typecode, exdevicenumber);
                    }
                }
            }
            catch (DeviceAnalyzerApplicationException)
            {
                // An analyzer error means the device cannot take a comment. Out-of-memory is
                // rethrown as is, and every other exception becomes an Environment_Error
                // LDSystemException.
                ret = false;
            }
            catch (OutOfMemoryException)
            {
                throw;
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }

            return ret;
        }

        /// <summary>
        /// 言語種別取得メソッド。
        /// </summary>
        /// <param name="pouId">プログラム実行単位ID</param>
        /// <returns>プログラム実行単位に対応する言語種別</returns>
        internal Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.POU_LANG_TYPE GetLangType(ulong pouId)
        {
            // A POU ID with no element is treated as a programming error rather than given a
            // default language.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou pou = GetPouElement(pouId);
            if (pou == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            return pou.LangType;
        }

        /// <summary>
        /// ラベルの表示形式を取得する。
        /// </summary>
        /// <param name="bodyId">ボディID</param>
        /// <returns>デバイスラベルの表示形式</returns>
        internal DEV_LBL_DISP_TYPE GetDeviceLabelDspType(ulong bodyId)
        {
            // The display type is read from the body found by bodyId, taken as a ladder body.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody Body =
              GetBodyElement(bodyId) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody;
            return Body.DevLblDispType;
        }
#endregion
#region SectionStatement
        /// <summary>
        /// Counts the section statement blocks in the body of the given POU, and only a ladder body
        /// is counted. Other body kinds give 0.
        /// </summary>
        internal int GetSectionStatementCountInPou(ulong pouId)
        {
            int retint = 0;
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody body = GetBodyElementByPouIdForSectionStatement(pouId, false);
            if (body is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody)
            {
                ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody)body).Open();
                // The body is opened before reading and closed in finally, so it is closed even
                // when reading fails.
                try
                {
                    retint = ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody)body).GetSectionStatementBlockItemsList().Count;
                }
                catch (Mileria.GXW3.Entity.Managed.Storage.LadderStorageException)
                {
                    // A ladder storage error while reading the blocks counts as 0 statements
                    // instead of propagating.
                    retint = 0;
                }
                finally
                {
                    ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody)body).Close();
                }
            }
            return retint;
        }

        internal int GetSectionStatementCountInProject()
        {
            int retint = 0;
            // Sums the per-POU count over every POU under RootName. Each POU's body is opened and
            // closed in turn, and one failing POU adds 0 to the total.
            IEnumerable<IElement> pouList = GetElementByRoot(RootName, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Pou);
            foreach (IElement pou in pouList)
            {
                retint += GetSectionStatementCountInPou(pou.Id);
            }

            return retint;
        }
#endregion
}
}
