using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using DeviceKind = Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    /// <summary>
    /// The mnemonic analyzer.
    /// </summary>
    public partial class Mnemonic
    {
        #region MwANPair

        /// <summary>
        /// Hold the pair of operator mnemonic name and argument number (struct sample).
        /// </summary>
        private static Dictionary<MwAN, Dictionary<int, int>> m_blockCommandDictionary;

        /// <summary>
        /// Hold the pair of operator mnemonic name and argument number (special sample).
        /// </summary>
        private static Dictionary<MwAN, Dictionary<int, BlockmovetypeData>> m_blockCommandDictionaryspcial;

        /// <summary>
        /// Wm convert file data
        /// </summary>
        private static Dictionary<MwAN, Dictionary<int, int>> m_staticCommandData;

        #endregion

        #region converter

        /// <summary>
        /// The conversion table for instruction name inital
        /// </summary>
        private static Dictionary<string, string> InstructionInitialNameConverter;
        
        /// <summary>
        /// Table of cccc and operator nemonic naming 
        /// </summary>
        private static Dictionary<string, string> CalcCmpInstructionToFunNameConverter;
        #endregion

        #region SLib's naming collision

        /// <summary>
        /// Names that collide between SLib
        /// "name of operater .instruction name of block ".
        /// </summary>
        private static List<string> InstructionNamesakeSLibList;
        #endregion

        private const string GetArgumentsListInstruction = @"^SP?\.CPRTCL$";

        /// <summary>
        /// Argument list ignoring data type
        /// </summary>
        private static List<Tuple<string, int>> InstructionArgListToIgnoreDataType;

        #region MwAN command data

        /// <summary>
        /// wmu convert file data
        /// </summary>
        private static Dictionary<MwAN, Dictionary<int, BlockmovetypeData>> m_blockCommandListFXV;
        
        #endregion

        /// <summary>
        /// Dictionary of instructions for the GXW2 naming to GXW3 renaming.
        /// </summary>
        public static Dictionary<string, string> gxw2InstConvertionDictionary;

        /// <summary>
        /// Dictionary of arguments series that are suitable to apply to the GXW3 mnemonic's order from GXW2's one.
        /// </summary>
        public static Dictionary<string, List<int>> gxw2ArgConvertionDictionary;

        #region MilOperator Mnemonic Dictionaries

        /// <summary>
        ///  Dictionary of type MwAN and MilOperator.
        /// </summary>
        private static Dictionary<MwAN, MilOperatorArg> MnemonicToMilOperator = new Dictionary<MwAN, MilOperatorArg>();

        /// <summary>
        /// Dictionary of type MwAN and MilOperator (user defined).
        /// </summary>
        private static Dictionary<MwAN, MilOperatorArg> UserMnemonicToMilOperator = new Dictionary<MwAN, MilOperatorArg>();

        /// <summary>
        /// Dictionary of type MilOperatorArg and MilOperatorArg.
        /// </summary>
        private static Dictionary<MilOperatorArg, MilOperatorArg> MilOperatorToMilOperator = new Dictionary<MilOperatorArg, MilOperatorArg>();

        /// <summary>
        /// Dictionary of type MilOperatorArg and MwAN.
        /// </summary>
        public static Dictionary<MilOperatorArg, MwAN> MilOperatorToMnemonic = new Dictionary<MilOperatorArg, MwAN>();

        #endregion

        #region QueryArgmentRange process

        /// <summary>
        /// Querys the argment range.
        /// </summary>
        /// <param name="functionName">Name of the function.</param>
        /// <param name="argList">The arg list.</param>
        /// <returns>Argment range list.</returns>
        public static List<Tuple<int, bool>> QueryArgumentRange(string functionName, List<string> argList)
        {
            // Empty or null input gives an empty result, so callers can always index the result by
            // argument position without checking.
            if (argList == null || 1 > argList.Count())
            {
                return new List<Tuple<int, bool>>();
            }

            List<Tuple<int, bool>> rangeList = new List<Tuple<int, bool>>(argList.Count);
            // Every argument starts at one slot and not zero-flagged; each early return below
            // hands back this default list unchanged.
            argList.ForEach((p) =>
            {
                rangeList.Add(new Tuple<int, bool>(1, false));
            });

            if (string.IsNullOrEmpty(functionName))
            {
                return rangeList;
            }

            string upperFunName = functionName.ToUpper(GXW3CultureInfo.CurrentCulture);

            // Names that collide with library block instructions are not resolved here, so each
            // argument keeps the one-slot default.
            if (Mnemonic.InstructionNamesakeSLibList.Contains(upperFunName))
            {
                return rangeList;
            }

            bool gxw2Flag = false;
            // An older-series "_M2" name is renamed before lookup, and the flag selects which
            // argument-order rule applies below.
            gxw2Flag = Mnemonic.ConvertFunctionNameFromGXW2ToGXW3(ref upperFunName);
            string instName = Mnemonic.ConvertToInstructionName(upperFunName);

            // A trailing "_n" is dropped only when n equals the argument count; "ABC_2" with two
            // arguments becomes "ABC", while "ABC_2" with three arguments keeps its suffix and is
            // looked up as written.
            if (Regex.IsMatch(instName, @"_\d$"))
            {
                if (argList.Count.ToString() == instName.Substring(instName.Length - 1))
                {
                    // Remove(Length - 2) strips both the underscore and the single digit, which is
                    // why the pattern matches exactly one digit.
                    instName = instName.Remove(instName.Length - 2);
                    if (string.IsNullOrEmpty(instName))
                    {
                        return rangeList;
                    }
                }
            }

            int argnum = argList.Count;
            MilOperatorArg milArg = Mnemonic.MnemonicToOperator(instName, argnum);

            if (null == milArg)
            {
                return rangeList;
            }

            List<int> argOrderList = new List<int>();
            if (gxw2Flag)
            {
                // The older-series ordering is keyed by the name as typed by the caller, before
                // upper-casing or renaming, so table keys must match that raw spelling.
                argOrderList = OrderByArgumentsForGXW2(functionName, milArg);
            }
            else 
            {
                argOrderList = OrderByArgumentsForGXW3(instName, milArg);
            }

            List<Tuple<bool, int, bool>> constAndZeroFlagList = new List<Tuple<bool, int, bool>>();
            List<int> pitchArgument = new List<int>();
            List<bool> hasDigit = new List<bool>();
            List<CircuitElementArg> variableArgs = new List<CircuitElementArg>();
            using (CDeviceAnalyzerProxy devProxy = new CDeviceAnalyzerProxy())
            {
                for (int i = 0; i < argList.Count; i++)
                {
                    // argOrderList maps caller position to operator argument index, so IndexOf(i)
                    // finds the caller argument that fills operator slot i; the per-argument lists
                    // built here are therefore indexed by operator argument, not by caller
                    // position.
                    string inputArg = argList[argOrderList.IndexOf(i)];

                    // Judge constant value or not.
                    bool isConst = false;
                    // -1 marks "no constant value" in the tuple; the normal-command check only
                    // reads Item2 when Item1 is true.
                    int constValue = -1;

                    // Set special flag
                    bool isSpecialFlag = false;
                    int pitch = 1;

                    // Judge Digit String or not
                    bool isDigit = false;

                    if (devProxy.IsDeviceString(inputArg))
                    {
                        short deviceKind = devProxy.GetDeviceKind(inputArg);

                        // Word and double-word constants carry their value in the device number,
                        // which later sizes block-transfer arguments.
                        if (DeviceKind.DeviceKindConstWord == deviceKind
                            || DeviceKind.DeviceKindConstDoubleWord == deviceKind)
                        {
                            constValue = (int)devProxy.GetDeviceNo(inputArg);
                            isConst = true;
                        }
                        else if (DeviceKind.DeviceKindBit == deviceKind
                            || DeviceKind.DeviceKindWord_K == deviceKind)
                        {
                            // Special setting
                            isSpecialFlag = true;
                        }                        
                        isDigit = devProxy.IsDigit(inputArg);
                        // The pitch is how many bytes one device of this kind holds; non-device
                        // text keeps pitch 1.
                        pitch = GetDeviceBaseRange(instName, argnum, deviceKind, isDigit);
                    }
                    else
                    {
                        if (Mnemonic.GetConstValue(inputArg, ref constValue))
                        {
                            isConst = true;
                        }
                        // Outside device parsing, text starting with K1 to K8 in any case is
                        // treated as a digit-specified argument.
                        Regex digitRegex = new Regex("^k[1-8]", GXW3RegexOptions.IgnoreCase);
                        isDigit = digitRegex.IsMatch(inputArg);
                    }

                    constAndZeroFlagList.Add(new Tuple<bool, int, bool>(isConst, constValue, isSpecialFlag));

                    var argument = new CircuitElementStringArg(argList[argOrderList.IndexOf(i)]);
                    variableArgs.Add(argument);
                    
                    pitchArgument.Add(pitch);
                    hasDigit.Add(isDigit);
                }
            }

            foreach (var pair in
                    argList.Select((val, index) => new
                    {
                        val,
                        index
                    }))
            {
                int range = 1;
                bool zeroFlag = false;
                bool correctRangeFlagForDigit = false;

                // Blank arguments are skipped and keep the default of one slot.
                if (String.Empty != pair.val)
                {
                    // Lists filled in the first loop are indexed by operator argument, so this
                    // caller position must be translated through argOrderList before reading
                    // pitchArgument or hasDigit.
                    int milArgIndex = argOrderList[pair.index];
                    
                    // Query which range is longer and takes it.
                    if (!IsRangeVariableRange(instName, argnum, milArgIndex, constAndZeroFlagList, variableArgs, ref range, ref zeroFlag, ref correctRangeFlagForDigit))
                    {
                        // MinimumRequired of -1 means no minimum count; the argument is then sized
                        // by its data type alone.
                        if (-1 != milArg.ArgSpecs[milArgIndex].MinimumRequired)
                        {
                            if (Mnemonic.IsInstructionArgListToIgnoreDataType(instName, milArgIndex))
                            {
                                correctRangeFlagForDigit = true;
                                // For listed instruction and argument pairs the minimum count is
                                // taken as-is, without multiplying by the type width.
                                range = milArg.ArgSpecs[milArgIndex].MinimumRequired;
                            }
                            else
                            {
                                correctRangeFlagForDigit = true;
                                range = milArg.ArgSpecs[milArgIndex].MinimumRequired * GetVariableRange(milArg.ArgSpecs[milArgIndex].Type);
                            }
                        }
                        else
                        {
                            correctRangeFlagForDigit = true;
                            range = GetVariableRange(milArg.ArgSpecs[milArgIndex].Type);
                        }
                    }

                    // A zero-flagged range is stored unscaled and is not divided by the device
                    // pitch.
                    if (zeroFlag)
                    {
                        rangeList[pair.index] = new Tuple<int, bool>(range, true);
                    }
                    else
                    {
                        // Round up to whole device slots: 5 bytes on a pitch-2 device gives 5/2 =
                        // 2 plus 1 for the remainder, so 3 slots; an exact 4 gives 2.
                        range = (range / pitchArgument[milArgIndex]) + ((range % pitchArgument[milArgIndex] == 0) ? 0 : 1);
                        // A digit-specified argument whose range exceeds one slot collapses to
                        // one, unless the instruction is in the user argument-count list and the
                        // range came from a fixed value; in that case it keeps the computed size.
                        if ((1 < range) && hasDigit[milArgIndex])
                        {
                            if (!UserStringCollector.CollectArgNInstructions().Contains(instName))
                            {
                                range = 1;
                            }
                            else if (correctRangeFlagForDigit)
                            {
                                range = 1;
                            }
                        }
                        rangeList[pair.index] = new Tuple<int, bool>(range, false);
                    }
                }
            }

            return rangeList;
        }

        /// <summary>
        /// Gets the size of the device.
        /// </summary>
        /// <param name="instructionName">Name of the operator instruction.</param>
        /// <param name="argNum">The arg num set.</param>
        /// <param name="deviceKind">The device kind.</param>
        /// <param name="isDigit">Is digit flag.</param>
        /// <returns>
        /// base factor number.
        /// </returns>
        private static int GetDeviceBaseRange(string instructionName, int argNum, short deviceKind, bool isDigit)
        {
            int ret = 1;

            // Judge that this device is Digit-Setting K1 or not.
            if (isDigit)
            {
                ret = 1;
            }
            else if (DeviceKind.DeviceKindLongTimer == deviceKind
                || DeviceKind.DeviceKindLongRetentiveTimer == deviceKind)
            {
                // Long timers inside block-transfer instructions take 4 bytes per device;
                // elsewhere they take 2, like other double-word devices.
                MwAN mwan = new MwAN(instructionName, argNum);
                if (m_blockCommandDictionary.ContainsKey(mwan) || m_blockCommandDictionaryspcial.ContainsKey(mwan))
                {
                    ret = 4;
                }
                else
                {
                    ret = 2;
                }
            }
            else if (DeviceKind.DeviceKindDoubleWord == deviceKind
                || DeviceKind.DeviceKindLongCounter == deviceKind)
            {
                ret = 2;
            }

            return ret;
        }
     
        /// <summary>
        /// Gets the value of the constant.
        /// </summary>
        /// <param name="var">The constant text.</param>
        /// <param name="number">The converted value.</param>
        /// <returns>
        /// True: the input variable is constant, false: the variable is not constant.
        /// </returns>
        private static bool GetConstValue(string var, ref int number)
        {
            // Delete the underscores.
            var = var.Replace("_", "");

            int fromBase = 10;

            if (var.StartsWith("2#"))
            {
                var = var.Remove(0, 2);
                fromBase = 2;
            }
            else if (var.StartsWith("8#"))
            {
                var = var.Remove(0, 2);
                fromBase = 8;
            }
            else if (var.StartsWith("16#"))
            {
                var = var.Remove(0, 3);
                fromBase = 16;
                int uMoji;
                // Hex text is parsed directly; a value with the top bit set, such as "FFFFFFFF",
                // comes back negative.
                if (int.TryParse(
                    var,
                    System.Globalization.NumberStyles.AllowHexSpecifier,
                    null,
                    out uMoji))
                {
                    number = uMoji;
                    return true;
                }
                else
                {
                    return false;
                }
            }

            int val = 0;
            // The decimal TryParse gates every base, so binary and octal text must also be valid
            // decimal digits; "8#19" passes the gate and is then rejected by Convert.ToInt32.
            if (int.TryParse(var, out val))
            {
                try
                {
                    number = Convert.ToInt32(var, fromBase);
                }
                catch (FormatException)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        #endregion

        #region Convert to instruction name

        /// <summary>
        /// Converts to instruction.
        /// </summary>
        /// <param name="functionName">Name of the function.</param>
        /// <returns>instruction name</returns>
        public static string ConvertToInstructionName(string functionName)
        {
            string ret = functionName;

            // "STRING" is shortened to "$" before the table lookups, so the table keys must use
            // the shortened form.
            if (ret.Contains("STRING"))
            {
                ret = ret.Replace("STRING", "$");
            }

            // Only the first table entry whose key is a prefix of the name is applied, and Replace
            // changes every occurrence of that key, not just the prefix.
            foreach (KeyValuePair<string, string> pair in InstructionInitialNameConverter)
            {
                if (ret.StartsWith(pair.Key))
                {
                    ret = ret.Replace(pair.Key, pair.Value);
                    break;
                }
            }

            // Only the first entry contained anywhere in the name is applied, so the table order
            // decides which entry wins when keys overlap.
            foreach (KeyValuePair<string, string> pair in CalcCmpInstructionToFunNameConverter)
            {
                if (ret.Contains(pair.Key))
                {
                    ret = ret.Replace(pair.Key, pair.Value);
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Convert instructions that were used for GXW2 M2CPU to the one appplies the GXW3 M3CPU.
        /// </summary>
        /// <param name="functionName">GXW2 instruction name.</param>
        /// <returns>
        /// True : Convert Succeeded, False : Convert Failed
        /// </returns>
        private static bool ConvertFunctionNameFromGXW2ToGXW3(ref string functionName)
        {
            // A name made up of only "_M2", or one without that suffix, is not an older-series
            // name.
            if (functionName.Length <= "_M2".Count() || !functionName.EndsWith("_M2"))
            {
                // Not *_M2
                return false;
            }

            #region gxw2-GXW2/GXW3

            int cpuType = 0;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                string rootKey = "Project";
                // This reads the controller type from the first Project node; it assumes the
                // project entity exists.
                cpuType = (entityProvider.FindRoot(rootKey).FindDescendants(ProjectInfo.Project.Types.Project)[0] as ProjectInfo.Project.IProject).PCType;
            }
            ServiceProvider serviceProvider = new ServiceProvider();
            ICheckerController checker = null;
            serviceProvider.ProvideService<ICheckerController>(out checker);
            CheckResults checkResults = null;
            checker.KeywordCheck(cpuType, (int)CPUSeries.M2, (int)GXW3KeyWordCheckType.UsableCheck, 0, functionName, out checkResults);
            // If the keyword check returns no results, the name is not usable on the older series
            // and is left unchanged.
            if (checkResults.GetSize() == 0)
            {
                return false;
            }
            #endregion
            if ( Mnemonic.gxw2InstConvertionDictionary.ContainsKey(functionName))
            {
                functionName = Mnemonic.gxw2InstConvertionDictionary[functionName];
            }
            else
            {
                // Names not in the rename table keep their base name, with the "_M2" suffix
                // removed.
                functionName = functionName.Substring(0, functionName.Length - "_M2".Count());
            }
            return true;
        }
        #endregion

        #region Order arguments

        /// <summary>
        /// Orders the arguments.
        /// </summary>
        /// <param name="instructionName">Name of the operator instruction.</param>
        /// <param name="milArg">The mil argument.</param>
        /// <returns> ordered arguments </returns>
        private static List<int> OrderByArgumentsForGXW3(string instructionName, MilOperatorArg milArg)
        {
            List<int> argOrder = new List<int>();

            // This protocol instruction uses a fixed order that moves its fourth operator argument
            // into second place.
            if (Regex.IsMatch(instructionName, GetArgumentsListInstruction))
            {
                argOrder.Add(0);
                argOrder.Add(3);
                argOrder.Add(1);
                argOrder.Add(2);
                argOrder.Add(4);
                return argOrder;
            }
            else
            {
                // Set except argument
                var argPairs =
                    milArg.ArgSpecs.Select((val, index) => new { val, index });
                // Non-device arguments come first and device arguments after, each group kept in
                // declaration order.
                foreach (var argPair in argPairs.Where(p => MilArgType.DEVICE != p.val.ArgType))
                {
                    argOrder.Add(argPair.index);
                }

                // Set argument
                foreach (var argPair in argPairs.Where(p => MilArgType.DEVICE == p.val.ArgType))
                {
                    argOrder.Add(argPair.index);
                }
                return argOrder;
            }
        }

        /// <summary>
        /// Orders the arguments for GXW2.
        /// </summary>
        /// <param name="instructionName">Name of the operator instruction.</param>
        /// <param name="milArg">The mil argument.</param>
        /// <returns>ordered arguments</returns>
        private static List<int> OrderByArgumentsForGXW2(string instructionName, MilOperatorArg milArg)
        {
            List<int> argOrder = new List<int>();

            if (Mnemonic.gxw2ArgConvertionDictionary.ContainsKey(instructionName))
            {
                // The returned list is the shared table entry, not a copy.
                argOrder = Mnemonic.gxw2ArgConvertionDictionary[instructionName];
            }
            else
            {
                // Set except argument
                var argPairs =
                    milArg.ArgSpecs.Select((val, index) => new { val, index });
                foreach (var argPair in argPairs.Where(p => MilArgType.DEVICE != p.val.ArgType))
                {
                    argOrder.Add(argPair.index);
                }

                // Set argument
                foreach (var argPair in argPairs.Where(p => MilArgType.DEVICE == p.val.ArgType))
                {
                    argOrder.Add(argPair.index);
                }
            }
            return argOrder;
        }
 
        #endregion

        #region argument setting

        /// <summary>
        /// Gets the variable range.
        /// </summary>
        /// <param name="type">The type of Mil Operator.</param>
        /// <returns>Argment range.</returns>
        private static int GetVariableRange(VariableType type)
        {
            int range = 1;

            switch (type)
            {
                // Sixteen bit instuction
                case VariableType.Bit16:
                case VariableType.BIT_ARRAY:
                case VariableType.DataRegister:
                case VariableType.WDEVICE:
                case VariableType.FloatVariable:
                case VariableType.ANY16_S:
                case VariableType.SignedInt16Var:
                case VariableType.UInt16BitArrayVariable:
                case VariableType.ANY16_U:
                case VariableType.UnsignedInt16Operand:
                case VariableType.UnsignedInt16Var:
                case VariableType.Variable:
                case VariableType.VariableAny16:
                case VariableType.VariableAny16Operand:
                case VariableType.VariableSignedInt16:
                case VariableType.VariableUnsignedInt16:
                case VariableType.WBitArray:
                case VariableType.WordString:
                case VariableType.WVariable:
                case VariableType.WXBitArray:
                case VariableType.XBitArray:
                    // The sizes are in bytes: 16-bit types take 2, 48-bit types 3, 32-bit types 4
                    // and 64-bit types 5. Unlisted types fall back to 1.
                    range = 2;
                    break;

                // Forty-eight bit instuction
                case VariableType.Float48VariableString:
                case VariableType.ReturnNameVariable:
                case VariableType.PointVariable:
                    range = 3;
                    break;

                // Thirty-two bit instuction
                case VariableType.Bit32:
                case VariableType.DataRegister32BitList:
                case VariableType.DoubleWordString:
                case VariableType.DoubleWordVariable:
                case VariableType.FloatVariableString:
                case VariableType.OrderDouble:
                case VariableType.ANY32_S:
                case VariableType.SignedInt32Var:
                case VariableType.SignedInt32VariableString:
                case VariableType.UInt32Variable:
                case VariableType.ANY32_U:
                case VariableType.UnsignedInt32Operand:
                case VariableType.UnsignedInt32Var:
                case VariableType.UnsignedInt32VariableString:
                case VariableType.VariableAny32:
                case VariableType.VariableSignedInt32:
                case VariableType.VariableUnsignedInt32:
                    range = 4;
                    break;

                // Sixty-four bit instuction
                case VariableType.Float64BitVariable:
                    range = 5;
                    break;

                default:
                    break;
            }

            return range;
        }

        /// <summary>
        /// Judge to range variable instructions.
        /// </summary>
        /// <param name="mn">Name of the mnemonic.</param>
        /// <param name="argNum">The arg num.</param>
        /// <param name="argIndex">Index of the arg.</param>
        /// <param name="argList">The arg list.</param>
        /// <param name="range">The range.</param>
        /// <param name="octFlag">if set to <c>true</c> [oct flag].</param>
        /// <returns>
        /// True: The arguments are range variable instructions, false: The arguments are not range variable instructions.
        /// </returns>
        public static bool IsRangeVariableRange(string mn, int argNum, int argIndex, List<Variable> argList, ref int range, ref bool octFlag)
        {
            //function and parameter type adjust for string 
            List<Tuple<bool, int, bool>> constAndZeroFlagList = new List<Tuple<bool, int, bool>>();
            List<CircuitElementArg> variableArgs = new List<CircuitElementArg>();
            foreach (Variable var in argList)
            {
                var argument = new CircuitElementVariableArg(var);
                variableArgs.Add(argument);
                // A null argument adds a null tuple, keeping the positions aligned with
                // variableArgs; the normal-command check skips nulls.
                if (null == var)
                {
                    constAndZeroFlagList.Add(null);
                    continue;
                }
                int constValue = -1;
                bool isConst = Mnemonic.GetConstValue(var, ref constValue);
                bool isZero = false;
                if (var is Device)
                {
                    VariableType varType = DeviceType.GetType((Device)var);
                    if (VariableType.LONGCOUNTER == varType || VariableType.LONGRETENTIVETIMER == varType)
                    {
                        // Long counters and long retentive timers set the third tuple flag, which
                        // is passed down as the zero or octal flag.
                        isZero = true;
                    }
                }

                constAndZeroFlagList.Add(new Tuple<bool, int, bool>(isConst, constValue, isZero));
            }
            
            // Set special flag
            bool correctRangeFlagForDigit = false;

            return Mnemonic.IsRangeVariableRange(mn, argNum, argIndex, constAndZeroFlagList, variableArgs, ref range, ref octFlag, ref correctRangeFlagForDigit);
        }

        /// <summary>
        /// For wm command.
        /// </summary>
        /// <param name="mn">The muemonic name.</param>
        /// <param name="argNum">The arg nume.</param>
        /// <param name="argIndex">The arg index.</param>
        /// <param name="argList">The argument list.</param>
        /// <param name="range">The range.</param>
        public static void AdjustWordDeviceRange(string mn, int argNum, int argIndex, List<Variable> argList, ref int range)
        {
            int baseRange = 0;

            Device device = GetDevice(argList[argIndex]);

            if (null == device)
            {
                return;
            }

            if (!DeviceType.CheckDoubleWordDevice(device))
            {
                return;
            }

            VariableType type = VariableType.NONE;
            type = DeviceType.GetDoubleWordDeviceType(device);

            if (VariableType.NONE == type)
            {
                return;
            }

            MwAN mwAN = new MwAN(mn, argNum);

            if (m_blockCommandDictionary.ContainsKey(mwAN) || m_blockCommandDictionaryspcial.ContainsKey(mwAN))
            {
                if (VariableType.LONGTIMER == type)
                {
                    baseRange = 4;
                }
                else
                {
                    baseRange = 2;
                }
            }
            else
            {
                baseRange = 2;
            }
            // Rounds up to whole devices: a range of 9 with base 4 becomes 3.
            int remainder = range % baseRange;
            range = range / baseRange;
            if (remainder > 0)
            {
                range = range + 1;
            }
        }

       /// <summary>
        /// Gets the value iable device.
        /// </summary>
        /// <param name="elementVal">The value.</param>
        /// <returns> Valiable Device </returns>
        public static Device GetValiableDevice(Variable elementVal)
        {
            if (elementVal is ModifiedVariable)
            {
                // Modifiers other than AtsConst are unwrapped to reach the base device; an
                // AtsConst-modified value yields null.
                if (!(((ModifiedVariable)elementVal).Modifier is AtsConst))
                {
                    return GetValiableDevice(((ModifiedVariable)elementVal).Base);
                }
            }
            else if (elementVal is AbstractDevice)
            {
                return elementVal as Device;
            }
            return null;
        }
        
        /// <summary>
        /// Check instruction with argument that the constant value is in the data type ignored list
        /// </summary>
        /// <param name="instructionName">Instruction name</param>
        /// <param name="argIndex">Argument index</param>
        /// <returns>
        ///  True: On list, False: Not on list
        /// </returns>
        public static bool IsInstructionArgListToIgnoreDataType(string instructionName, int argIndex)
        {
            return InstructionArgListToIgnoreDataType.Any(a => a.Item1 == instructionName.ToUpper(GXW3CultureInfo.CurrentCulture) && a.Item2 == argIndex);
        }
        #endregion

        #region rangle method
        /// <summary>
        /// Gets device
        /// </summary>
        /// <param name="variable">device variable</param>
        /// <returns>
        /// Device type
        /// </returns>
        private static Device GetDevice(Variable variable)
        {
            Device device = null;

            if (null == variable)
            {
                return device;
            }

            if (variable is Device)
            {
                device = variable as Device;
            }
            else if (variable is ModifiedVariable)
            {
                device = GetDevice((variable as ModifiedVariable).Base);
            }

            return device;
        }

        /// <summary>
        /// Check the instruction whose number of bytes varies depending on arguments
        /// </summary>
        /// <param name="mn">Operator</param>
        /// <param name="argNum">Number of arguments</param>
        /// <param name="argIndex">Argument index</param>
        /// <param name="argList">Set argument list</param>
        /// <param name="argElemList">Argument element list</param>
        /// <param name="range">Number of device blocks</param>
        /// <param name="octFlag">8 Byte device flag</param>
        /// <param name="correctRangeFlagForDigit">Correct Range flag for Digit</param>
        /// <returns>
        /// True: Variable byte instruction, False: Not variable byte instruction
        /// </returns>
        private static bool IsRangeVariableRange(
            string mn,
            int argNum,
            int argIndex,
            List<Tuple<bool, int, bool>> argList,
            List<CircuitElementArg> argElemList,
            ref int range,
            ref bool octFlag,
            ref bool correctRangeFlagForDigit)
        {
            IHWInfoProvider hwInfoProvider;
            new ServiceProvider().ProvideService(out hwInfoProvider);
            // The file-register table is consulted first, and only when the controller supports
            // file registers.
            int useFileRegister = hwInfoProvider.GetSupportInfo((ulong)SupportArea.CpuInformation, (ulong)CpuInformationFunction.UseFileRegister);

            // File Resistor
            if (1 == useFileRegister && IsRangeVariableFXV(mn, argNum, argIndex, argList, argElemList, ref range, ref octFlag))
            {
                return true;
            }

            // Normal command
            if (IsRangeNormalCommand(mn, argNum, argIndex, argList, ref range))
            {
                return true;
            }

            // Special command
            if (IsRangeSpecial(mn, argNum, argIndex, argList, argElemList, ref range, ref octFlag))
            {
                return true;
            }

            // Constants
            if (IsRangeConst(mn, argNum, argIndex, ref range))
            {
                // Special setting
                correctRangeFlagForDigit = true;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check the variable-byte-length instruction
        /// </summary>
        /// <param name="mn">Operator</param>
        /// <param name="argNum">Number of arguments</param>
        /// <param name="argIndex">Argument index</param>
        /// <param name="argList">Set argument list</param>
        /// <param name="range">Number of device blocks</param>
        /// <returns>
        /// True: Variable byte instruction, False: Not variable byte instruction
        /// </returns>
        private static bool IsRangeNormalCommand(string mn, int argNum, int argIndex, List<Tuple<bool, int, bool>> argList, ref int range)
        {
            MwAN mwAN = new MwAN(mn, argNum);

            if (!m_blockCommandDictionary.ContainsKey(mwAN))
            {
                return false;
            }
            if (!m_blockCommandDictionary[mwAN].ContainsKey(argIndex))
            {
                return false;
            }
            // The table maps a sized argument to the argument whose constant value gives its
            // length.
            int index = m_blockCommandDictionary[mwAN][argIndex];

            if (null != argList[index] && argList[index].Item1)
            {
                range = argList[index].Item2;

                // A constant of zero or less still counts as one slot.
                if (0 >= range)
                {
                    range = 1;
                }
                return true;
            }

            return false;
        }

        #endregion
    }
}
