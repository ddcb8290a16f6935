/*
 * Works out how many device units an instruction operand covers, for the instruction named by a
 * mnemonic and argument count. The Is* entry points look up a key built from the mnemonic and
 * argument count in the static tables m_blockCommandDictionaryspcial, m_staticCommandData and
 * m_blockCommandListFXV, then by argument index. Each argument comes as a tuple whose Item1 says
 * whether Item2 holds a known value, plus its circuit element. The helpers get the range from
 * those values, from the distance between a start and an end device, or from a K-digit
 * designation. They clamp the result to at least 1 and may set octFlag for X/Y handling.
 */
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    public partial class Mnemonic
    {
        /// <summary>
        /// Returns false when the table has no entry for this mnemonic, argument count and
        /// argIndex, or when the argument that holds the count is null. Otherwise it writes range
        /// (at least 1) and returns true. The entry's ArgIndex names the argument that supplies the
        /// count, and ArgIndex2 names a second one or is -1.
        /// </summary>
        private static bool IsRangeSpecial(string mn, int argNum, int argIndex, List<Tuple<bool, int,bool>> argList, List<CircuitElementArg> argElemList, ref int range, ref bool octFlag)
        {
            MwAN mwAN = new MwAN( mn , argNum );
            if (!m_blockCommandDictionaryspcial.ContainsKey(mwAN))
            {
                return false;
            }
            if (!m_blockCommandDictionaryspcial[mwAN].ContainsKey(argIndex))
            {
                return false;
            }
            int num = m_blockCommandDictionaryspcial[mwAN][argIndex].ArgIndex;
            // A null tuple at the source index means no usable count, so the caller gets false and
            // range is left untouched.
            if (argList[num] != null)
            {
                int num2 = m_blockCommandDictionaryspcial[mwAN][argIndex].ArgIndex2;
                BlockmoveType type = m_blockCommandDictionaryspcial[mwAN][argIndex].Type;
                // The element at argIndex, not the count source, decides whether Bl_norm2 is
                // reduced to Bl_norm.
                CorrectBlockmoveType(argElemList[argIndex], ref type);
                // -1 means the range comes from one source argument, and only this path applies
                // the device-specific correction and can set octFlag.
                if (-1 == num2)
                {
                    range = CalculateRange(argList[num], argElemList[num], type);
                    CorrectDeviceRange(type, argElemList[num], argElemList[argIndex], argList[num], argList[argIndex], ref range, ref octFlag);
                }
                else if (argList[num2] != null)
                {
                    range = CalculateRange(argList[num], argList[num2], argElemList[num], argElemList[num2], type);
                }
                // Zero or negative results, such as a count of 0 under Bl_norm, become 1 so
                // callers always get a positive range.
                if (0 >= range)
                {
                    range = 1;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns a fixed range from m_staticCommandData when both the mnemonic/argument-count key
        /// and argIndex are present, and false otherwise. No clamping is done here.
        /// </summary>
        private static bool IsRangeConst(string mn, int argNum, int argIndex, ref int range)
        {
            MwAN mwAN = new MwAN( mn , argNum );
            if (!m_staticCommandData.ContainsKey(mwAN))
            {
                return false;
            }
            if (!m_staticCommandData[mwAN].ContainsKey(argIndex))
            {
                return false;
            }
            range = m_staticCommandData[mwAN][argIndex];
            return true;
        }
        /// <summary>
        /// Copies the value of any of the twelve K or H constant types into number and returns
        /// true. For any other variable it returns false and leaves number unchanged. The explicit
        /// (int) cast narrows unsigned 32-bit and all 64-bit values, so values beyond the int range
        /// do not come through unchanged.
        /// </summary>
        private static bool GetConstValue(Variable var, ref int number)
        {
            if (var is KConst16S)
            {
                number = (int)((KConst16S)var).Value;
                return true;
            }
            if (var is KConst16U)
            {
                number = (int)((KConst16U)var).Value;
                return true;
            }
            if (var is KConst32S)
            {
                number = (int)((KConst32S)var).Value;
                return true;
            }
            if (var is KConst32U)
            {
                number = (int)((KConst32U)var).Value;
                return true;
            }
            if (var is KConst64S)
            {
                number = (int)((KConst64S)var).Value;
                return true;
            }
            if (var is KConst64U)
            {
                number = (int)((KConst64U)var).Value;
                return true;
            }
            if (var is HConst16S)
            {
                number = (int)((HConst16S)var).Value;
                return true;
            }
            if (var is HConst16U)
            {
                number = (int)((HConst16U)var).Value;
                return true;
            }
            if (var is HConst32S)
            {
                number = (int)((HConst32S)var).Value;
                return true;
            }
            if (var is HConst32U)
            {
                number = (int)((HConst32U)var).Value;
                return true;
            }
            if (var is HConst64S)
            {
                number = (int)((HConst64S)var).Value;
                return true;
            }
            if (var is HConst64U)
            {
                number = (int)((HConst64U)var).Value;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Turns a single count into a range according to the block-move type. An unknown count
        /// (Item1 false) is taken as 1. Types not listed, and Bl_PRUN with a known count, return
        /// the count itself.
        /// </summary>
        private static int CalculateRange(Tuple<bool,int,bool> var , CircuitElementArg elem, BlockmoveType type)
        {
            int num = var.Item1 ? var.Item2 : 1;
            switch (type)
            {
                case BlockmoveType.Bl_norm:
                    return num;
                case BlockmoveType.Bl_norm2:
                    return num * 2;
                case BlockmoveType.Bl_Div2mod2:
                    // Rounds half the count up. For example, 5 gives 2 + 1 = 3 and 4 gives 2.
                    return num / 2 + num % 2;
                case BlockmoveType.Bl_Div4mod4:
                    // Rounds a quarter of the count up. For example, 9 gives 3 and 8 gives 2.
                    if (0 < num % 4)
                    {
                        return num / 4 + 1;
                    }
                    return num / 4;
                case BlockmoveType.Bl_Mul16:
                    return num * 16;
                case BlockmoveType.Bl_mul4:
                    return num * 4;
                case BlockmoveType.Bl_Div4add1:
                    // Adds 1 even when the count divides evenly. For example, 8 gives 3.
                    return num / 4 + 1;
                case BlockmoveType.Bl_2MulP:
                    // Two to the power of the count. For example, 3 gives 8. Counts of 31 or more
                    // do not fit in an int after the cast.
                    return (int)Math.Pow(2.0, (double)num);
                case BlockmoveType.Bl_mulpBit:
                    return (int)Math.Pow(2.0,num);
                case BlockmoveType.Bl_val16:
                    return 16;
                case BlockmoveType.Bl_Val1Bit_2Word:
                    return 1;
                case BlockmoveType.Bl_NormBit:
                    return num;
                case BlockmoveType.Bl_SEGL:
                    // Integer division drops the remainder first. For example, 6 gives 8 + 1*4 =
                    // 12, and 3 gives 8.
                    int num2 = num / 4;
                    return 8 + num2 * 4;
                case BlockmoveType.Bl_Val8:
                    return 8;
                case Mnemonic.BlockmoveType.Bl_MTR_FXV:
                    return num * 8;
                case Mnemonic.BlockmoveType.Bl_PRUN:
                    // With no known count, the range is read from the element's K-digit
                    // designation instead.
                    if (!var.Item1)
                    {
                        return CalculateRangeDevKit(elem);
                    }
                    break;
            }
            return num;
        }
        /// <summary>
        /// Combines two counts into a range. Unknown counts are taken as 1. For Bl_Dev_Start it
        /// measures from a start device to an end device only when at least one count is unknown.
        /// When both are known, and for any unlisted type, it returns 1.
        /// </summary>
        private static int CalculateRange(Tuple<bool , int ,bool> var1, Tuple<bool, int, bool> var2, CircuitElementArg elem1, CircuitElementArg elem2, BlockmoveType type)
        {
            int num = var1.Item1 ? var1.Item2 : 1;
            int num2 = var2.Item1 ? var2.Item2 : 1;
            switch (type)
            {
                case BlockmoveType.Bl_Mul_nm:
                    // For example, counts 3 and 4 give 12, and Bl_2Mul_nm gives 24.
                    return num * num2;
                case BlockmoveType.Bl_2Mul_nm:
                    return num * num2 * 2;
                case BlockmoveType.Bl_Dev_Start:
                    if (!var1.Item1 || !var2.Item1)
                    {
                        return CalculateRangeDevStartEnd(elem1, elem2);
                    }
                    break;
            }
            return 1;
        }
        /// <summary>
        /// Measures the distance from a start device to an end device. It returns 1 whenever the
        /// two cannot be compared: the types differ, the symbols, codes or blocks differ, the start
        /// is not below the end, or analysis throws. Both elements are expected to be of the same
        /// argument kind, because the second is cast to the first one's type.
        /// </summary>
        private static int CalculateRangeDevStartEnd(CircuitElementArg argElement1, CircuitElementArg argElement2)
        {
            if (argElement1 is CircuitElementVariableArg)
            {
                // A block-qualified variable is handled by comparing block devices and entry
                // devices separately.
                BlockVariable blockVariableDevice = GetBlockVariableDevice(((CircuitElementVariableArg)argElement1).Variable);
                BlockVariable blockVariableDevice2 = GetBlockVariableDevice(((CircuitElementVariableArg)argElement2).Variable);
                if (null != blockVariableDevice && null != blockVariableDevice2)
                {
                    Device valiableDevice = GetValiableDevice(blockVariableDevice.Block);
                    Device valiableDevice2 = GetValiableDevice(blockVariableDevice2.Block);
                    Device valiableDevice3 = GetValiableDevice(blockVariableDevice.Entry);
                    Device valiableDevice4 = GetValiableDevice(blockVariableDevice2.Entry);
                    // Both devices must sit in the same block, and the start entry must be
                    // strictly below the end entry.
                    if (null != valiableDevice && null != valiableDevice2 && null != valiableDevice3 && null != valiableDevice4 && valiableDevice.Address == valiableDevice2.Address && valiableDevice3.Address < valiableDevice4.Address)
                    {
                        int num = -1;
                        int num2 = (int)(valiableDevice4.Address - valiableDevice3.Address);
                        if (IsBitSpecifiedDevice(argElement1, out num))
                        {
                            // For a bit-specified start, the first word contributes only the bits
                            // from the start bit upward. For example, bit 4 and an entry
                            // difference of 3 give 12 + 2*16 = 44 bits.
                            return 16 - num + (num2 - 1) * 16;
                        }
                        return num2;
                    }
                }
                else if (null == blockVariableDevice && null == blockVariableDevice2)
                {
                    Device valiableDevice5 = GetValiableDevice(((CircuitElementVariableArg)argElement1).Variable);
                    Device valiableDevice6 = GetValiableDevice(((CircuitElementVariableArg)argElement2).Variable);
                    if (null != valiableDevice5 && null != valiableDevice6 && valiableDevice5.Symbol == valiableDevice6.Symbol && valiableDevice5.Address < valiableDevice6.Address)
                    {
                        long num3 = valiableDevice5.Address;
                        long num4 = valiableDevice6.Address;
                        if (IsOctDevice(argElement1))
                        {
                            // For X/Y on octal hardware, the address's hexadecimal text is read
                            // back as octal. For example, 0x20 becomes "20" and then 16, and 0x10
                            // becomes 8, so the difference is 8.
                            num3 = Convert.ToInt32(Convert.ToString(num3, 16), 8);
                            num4 = Convert.ToInt32(Convert.ToString(num4, 16), 8);
                        }
                        int num5 = -1;
                        int num6 = (int)(num4 - num3);
                        if (IsBitSpecifiedDevice(argElement1, out num5))
                        {
                            return 16 - num5 + (num6 - 1) * 16;
                        }
                        // These timer symbols count twice per device in the returned range.
                        if (DeviceSymbol.T == valiableDevice5.Symbol || DeviceSymbol.ST == valiableDevice5.Symbol || DeviceSymbol.LT == valiableDevice5.Symbol || DeviceSymbol.LST == valiableDevice5.Symbol)
                        {
                            return num6 * 2;
                        }
                        return num6;
                    }
                }
            }
            else if (argElement1 is CircuitElementStringArg)
            {
                string text = ((CircuitElementStringArg)argElement1).Text;
                string text2 = ((CircuitElementStringArg)argElement2).Text;
                if (0 < text.Length && 0 < text2.Length)
                {
                    CDeviceAnalyzerProxy cDeviceAnalyzerProxy = new CDeviceAnalyzerProxy();
                    try
                    {
                        // Text operands are normalized first. Indirect and digit-constant forms
                        // are excluded, because they do not name a fixed start and end device.
                        text = cDeviceAnalyzerProxy.NormalizeTC(text);
                        text2 = cDeviceAnalyzerProxy.NormalizeTC(text2);
                        if (!cDeviceAnalyzerProxy.IsIndirect(text) && !cDeviceAnalyzerProxy.IsIndirect(text2) && !cDeviceAnalyzerProxy.IsDigit(text) && !cDeviceAnalyzerProxy.IsDigit(text2))
                        {
                            if (cDeviceAnalyzerProxy.HasExtendedDevice(text) && cDeviceAnalyzerProxy.HasExtendedDevice(text2))
                            {
                                ulong extendedDeviceNo = cDeviceAnalyzerProxy.GetExtendedDeviceNo(text);
                                ulong extendedDeviceNo2 = cDeviceAnalyzerProxy.GetExtendedDeviceNo(text2);
                                ulong deviceNo = cDeviceAnalyzerProxy.GetDeviceNo(text);
                                ulong deviceNo2 = cDeviceAnalyzerProxy.GetDeviceNo(text2);
                                // Extended devices must share the same extended number. Only the
                                // device numbers are then subtracted.
                                if (extendedDeviceNo == extendedDeviceNo2 && deviceNo < deviceNo2)
                                {
                                    int num7 = -1;
                                    int num8 = (int)(deviceNo2 - deviceNo);
                                    if (IsBitSpecifiedDevice(argElement1, out num7))
                                    {
                                        return 16 - num7 + (num8 - 1) * 16;
                                    }
                                    return num8;
                                }
                            }
                            else if (!cDeviceAnalyzerProxy.HasExtendedDevice(text) && !cDeviceAnalyzerProxy.HasExtendedDevice(text2))
                            {
                                // The extension byte is written by both calls and then ignored.
                                // Only the device codes are compared.
                                byte b;
                                byte deviceExtension;
                                cDeviceAnalyzerProxy.GetDeviceCode(text, out b, out deviceExtension);
                                byte b2;
                                cDeviceAnalyzerProxy.GetDeviceCode(text2, out b2, out deviceExtension);
                                // Both texts must have the same device code, and that code must
                                // not be one CheckDeviceCodeStartEnd rejects.
                                if (b == b2 && CheckDeviceCodeStartEnd(b))
                                {
                                    ulong deviceNo3 = cDeviceAnalyzerProxy.GetDeviceNo(text);
                                    ulong deviceNo4 = cDeviceAnalyzerProxy.GetDeviceNo(text2);
                                    if (deviceNo3 < deviceNo4)
                                    {
                                        int num9 = -1;
                                        int num10 = (int)(deviceNo4 - deviceNo3);
                                        if (IsBitSpecifiedDevice(argElement1, out num9))
                                        {
                                            return 16 - num9 + (num10 - 1) * 16;
                                        }
                                        // These device codes count twice per device in the
                                        // returned range.
                                        if (DevicePCode.DevicePCode_LCN == b || DevicePCode.DevicePCode_LZ == b || DevicePCode.DevicePCode_LTN == b || DevicePCode.DevicePCode_LSTN == b)
                                        {
                                            return num10 * 2;
                                        }
                                        return num10;
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return 1;
        }
        /// <summary>
        /// Reads a K-digit designation from an element and returns its digit times 4, or 1 if there
        /// is none. For a variable, the KsConst modifier must sit on an AbstractDevice base. For
        /// example, a modifier value of 4 gives 16.
        /// </summary>
        private static int CalculateRangeDevKit(CircuitElementArg argElement)
        {
            if (argElement is CircuitElementVariableArg)
            {
                Variable variable = ((CircuitElementVariableArg)argElement).Variable;
                if (variable is ModifiedVariable)
                {
                    ModifiedVariable modifiedVariable = (ModifiedVariable)variable;
                    if (modifiedVariable.Modifier is KsConst && modifiedVariable.Base is AbstractDevice)
                    {
                        return ((KsConst)(((ModifiedVariable)variable).Modifier as KsConst)).Value * 4;
                    }
                }
            }
            else if (argElement is CircuitElementStringArg)
            {
                string text = ((CircuitElementStringArg)argElement).Text;
                if (0 < text.Length)
                {
                    CDeviceAnalyzerProxy cDeviceAnalyzerProxy = new CDeviceAnalyzerProxy();
                    try
                    {
                        text = cDeviceAnalyzerProxy.Normalize(text);
                        if (cDeviceAnalyzerProxy.IsDigit(text))
                        {
                            // Takes the single character at position 1 of the normalized text as
                            // the digit. For example, a second character of '2' gives 8. A parse
                            // failure is caught and gives 1.
                            return int.Parse(text.Substring(1, 1)) * 4;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return 1;
        }
        /// <summary>
        /// Reports an X or Y device, but only when the hardware info provider returns 1 for this
        /// support query. Every other case, including analysis failure, returns false. The provider
        /// is fetched through a new ServiceProvider on each call.
        /// </summary>
        private static bool IsOctDevice(CircuitElementArg argElement)
        {
            IHWInfoProvider iHWInfoProvider;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out iHWInfoProvider);
            int supportInfo = iHWInfoProvider.GetSupportInfo(1uL, 25500uL);
            if (1 == supportInfo)
            {
                if (argElement is CircuitElementVariableArg)
                {
                    Device valiableDevice = GetValiableDevice(((CircuitElementVariableArg)argElement).Variable);
                    if (null != valiableDevice && (DeviceSymbol.X == valiableDevice.Symbol || DeviceSymbol.Y == valiableDevice.Symbol))
                    {
                        return true;
                    }
                }
                else if (argElement is CircuitElementStringArg)
                {
                    CDeviceAnalyzerProxy cDeviceAnalyzerProxy = new CDeviceAnalyzerProxy();
                    byte b;
                    byte deviceExtension;
                    string text = ((CircuitElementStringArg)argElement).Text;
                    try
                    {
                        text = cDeviceAnalyzerProxy.Normalize(text);
                        cDeviceAnalyzerProxy.GetDeviceCode(text, out b, out deviceExtension);
                        if (DevicePCode.DevicePCode_X == b || DevicePCode.DevicePCode_Y == b)
                        {
                            return true;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns true with the bit number in iBitNum when the element addresses a single bit. For
        /// a variable this is a DotsConst modifier, and for text the analyzer's bit-specified form.
        /// In every other case iBitNum stays -1 and the result is false.
        /// </summary>
        private static bool IsBitSpecifiedDevice(CircuitElementArg argElement, out int iBitNum)
        {
            iBitNum = -1;
            if (argElement is CircuitElementVariableArg)
            {
                Variable variable = ((CircuitElementVariableArg)argElement).Variable;
                if (variable is ModifiedVariable && ((ModifiedVariable)variable).Modifier is DotsConst)
                {
                    DotsConst dotsConst = ((ModifiedVariable)variable).Modifier as DotsConst;
                    iBitNum = (int)dotsConst.Value;
                    return true;
                }
            }
            else if (argElement is CircuitElementStringArg)
            {
                CDeviceAnalyzerProxy cDeviceAnalyzerProxy = new CDeviceAnalyzerProxy();
                string text = ((CircuitElementStringArg)argElement).Text;
                try
                {
                    text = cDeviceAnalyzerProxy.Normalize(text);
                    if (cDeviceAnalyzerProxy.IsBitSpecified(text))
                    {
                        iBitNum = (int)cDeviceAnalyzerProxy.GetSpecifiedNo(text);
                        return true;
                    }
                }
                catch
                {
                }
            }
            return false;
        }
        /// <summary>
        /// Walks down through modifier layers to a BlockVariable. An AtsConst modifier at any level
        /// stops the walk and gives null, as does any base that is not a BlockVariable.
        /// </summary>
        private static BlockVariable GetBlockVariableDevice(Variable elementVal)
        {
            if (elementVal is ModifiedVariable)
            {
                if (!(((ModifiedVariable)elementVal).Modifier is AtsConst))
                {
                    return GetBlockVariableDevice(((ModifiedVariable)elementVal).Base);
                }
            }
            else if (elementVal is BlockVariable)
            {
                return (BlockVariable)elementVal;
            }
            return null;
        }
        /// <summary>
        /// Returns false for the listed device codes and true for every other code. Only devices
        /// whose codes pass this check can be measured from start to end in text form.
        /// </summary>
        private static bool CheckDeviceCodeStartEnd(byte ucDeviceCode)
        {
            if (DevicePCode.DevicePCode_U != ucDeviceCode && DevicePCode.DevicePCode_TS != ucDeviceCode && DevicePCode.DevicePCode_TC != ucDeviceCode && DevicePCode.DevicePCode_STS != ucDeviceCode && DevicePCode.DevicePCode_STC != ucDeviceCode && DevicePCode.DevicePCode_CS != ucDeviceCode && DevicePCode.DevicePCode_CC != ucDeviceCode && DevicePCode.DevicePCode_LCS != ucDeviceCode && DevicePCode.DevicePCode_LCC != ucDeviceCode && DevicePCode.DevicePCode_LTS != ucDeviceCode && DevicePCode.DevicePCode_LTC != ucDeviceCode && DevicePCode.DevicePCode_LSTS != ucDeviceCode && DevicePCode.DevicePCode_LSTC != ucDeviceCode && DevicePCode.DevicePCode_ER != ucDeviceCode && DevicePCode.DevicePCode_N != ucDeviceCode && DevicePCode.DevicePCode_P != ucDeviceCode && DevicePCode.DevicePCode_I != ucDeviceCode && DevicePCode.DevicePCode_2EN != ucDeviceCode && DevicePCode.DevicePCode_2ES != ucDeviceCode && DevicePCode.DevicePCode_4EN != ucDeviceCode && DevicePCode.DevicePCode_4ES != ucDeviceCode)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Adjusts a range already computed from the count source, depending on the block-move type
        /// and on the element at argIndex. Types not handled below leave range and octFlag
        /// unchanged. rangeArg is expected to be non-null, which IsRangeSpecial ensures before
        /// calling.
        /// </summary>
        private static void CorrectDeviceRange(BlockmoveType type, CircuitElementArg rangeElement, CircuitElementArg indexElement, Tuple<bool, int,bool> rangeArg, Tuple<bool, int, bool> indexArg, ref int range, ref bool octFlag)
        {
            if (BlockmoveType.Bl_PRUN == type)
            {
                // A PRUN range over 8 on a destination that is not octal X/Y sets octFlag and
                // keeps the range.
                if (8 < range && !IsOctDevice(indexElement))
                {
                    octFlag = true;
                    return;
                }
            }
            else if (BlockmoveType.Bl_mulpBit == type || BlockmoveType.Bl_NormBit == type)
            {
                // When Item3 of the index argument is false and that element is not bit-specified,
                // a bit count is turned into a word count, rounding up. For example, 20 becomes 2
                // and 32 becomes 2.
                if (indexArg != null &&  !indexArg.Item3 )
                {
                    int num = -1;
                    if (!IsBitSpecifiedDevice(indexElement, out num))
                    {
                        if (0 < range % 16)
                        {
                            range = range / 16 + 1;
                            return;
                        }
                        range /= 16;
                        return;
                    }
                }
            }
            else if (BlockmoveType.Bl_Val1Bit_2Word == type && !rangeArg.Item3 )
            {
                int num2 = -1;
                // With no bit on the index and no K-digit designation on the range element
                // (CalculateRangeDevKit returns 1), the single-bit range is widened to two words.
                if (!IsBitSpecifiedDevice(indexElement, out num2) && 1 == CalculateRangeDevKit(rangeElement))
                {
                    range = 2;
                }
            }
        }
        /// <summary>
        /// Reduces Bl_norm2 to Bl_norm when the element carries a K-digit designation. That can be
        /// a KsConst modifier, a block variable whose entry has one, a device string the analyzer
        /// reports as a digit form, or other text starting with k1 to k8 in either case. All other
        /// types pass through unchanged.
        /// </summary>
        private static void CorrectBlockmoveType(CircuitElementArg ceRangeElement, ref BlockmoveType btBlocktype)
        {
            bool flag = false;
            if (ceRangeElement is CircuitElementVariableArg)
            {
                Variable variable = ((CircuitElementVariableArg)ceRangeElement).Variable;
                if (variable is ModifiedVariable && (variable as ModifiedVariable).Modifier is KsConst)         
                {
                    flag = true;
                }
                else if (variable is BlockVariable && (variable as BlockVariable).Entry is ModifiedVariable &&((variable as BlockVariable).Entry as ModifiedVariable ).Modifier is KsConst )
                {
                    flag = true;
                }
            }
            else if (ceRangeElement is CircuitElementStringArg)
            {
                using (CDeviceAnalyzerProxy cDeviceAnalyzerProxy = new CDeviceAnalyzerProxy())
                {
                    string text = (ceRangeElement as CircuitElementStringArg).Text;
                    if (cDeviceAnalyzerProxy.IsDeviceString(text))
                    {
                        flag = cDeviceAnalyzerProxy.IsDigit(text);
                    }
                    else
                    {
                        Regex regex = new Regex("^k[1-8]", GXW3RegexOptions.IgnoreCase);
                        flag = regex.IsMatch(text);
                    }
                }
            }
            if (flag && btBlocktype == BlockmoveType.Bl_norm2)
            {
                btBlocktype = BlockmoveType.Bl_norm;
            }
        }

        /// <summary>
        /// Returns true only when the mnemonic and argument count have special block-move entries
        /// but none for this argIndex. A mnemonic without any entries gives false.
        /// </summary>
        public static bool IsArgIgnoreNArgument(string instructionName, int argNum, int argIndex)
        {

            MwAN mwAN = new MwAN(instructionName, argNum);
            if (m_blockCommandDictionaryspcial.ContainsKey(mwAN))
            {
                if (!m_blockCommandDictionaryspcial[mwAN].ContainsKey(argIndex))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Works like the single-source path of IsRangeSpecial, but uses m_blockCommandListFXV and
        /// skips the Bl_norm2 correction. Returns false when there is no entry or the count
        /// argument is null. Otherwise it returns true with range at least 1.
        /// </summary>
        private static bool IsRangeVariableFXV(string mn, int argNum, int argIndex, List<Tuple<bool, int, bool>> argList, List<CircuitElementArg> argElemList, ref int range , ref bool octFlag)
        {
            MwAN mwAN = new MwAN(mn, argNum);
            if (!m_blockCommandListFXV.ContainsKey(mwAN))
            {
                return false;
            }
            if (!m_blockCommandListFXV[mwAN].ContainsKey(argIndex))
            {
                return false;
            }
            int num = m_blockCommandListFXV[mwAN][argIndex].ArgIndex;
            if (argList[num] != null)
            {
                range = CalculateRange(argList[num], argElemList[num], m_blockCommandListFXV[mwAN][argIndex].Type);
                // octFlag is set only for Bl_MTR_FXV with a range over 8, when the element at
                // argIndex is not octal X/Y and its tuple is present with Item3 true. For example,
                // a count of 2 gives 16, which qualifies.
                if (BlockmoveType.Bl_MTR_FXV == m_blockCommandListFXV[mwAN][argIndex].Type && 8 < range && !IsOctDevice(argElemList[argIndex]) && argList[argIndex] != null && argList[argIndex].Item3 )
                {
                    octFlag = true;
                }
                // Zero or negative results become 1, matching IsRangeSpecial.
                if (0 >= range)
                {
                    range = 1;
                }

                return true;
            }
            return false;
        }
    }
}
