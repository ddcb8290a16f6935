/*
 * Static helpers for the address-space editor that read project state, convert text and size
 * variables. ConvertEscapeSequences finds every "$" escape in one regex pass and hands each match
 * to either the hex converter or the table lookup; both return the matched text unchanged when
 * they cannot convert it. The public GetVariableWidth picks between two sizing paths. Bool arrays
 * held in label devices are measured as the bit span from the first to the last element's resolved
 * address. Every other variable gets a fixed per-type word size multiplied by its element count.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using DataType = Mileria.GXW3.Domain.Managed.Lang.DataType;
using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex;
using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex.UexActualDataBlocks;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor
{
    internal partial class AddressSpaceEditorUtility
    {
        /// <summary>
        /// Built on first use and then shared. The keys are uppercase, so a lookup must upper-case
        /// the matched text first. $L and $N both map to a line feed.
        /// </summary>
        private static readonly Lazy<Dictionary<string, string>> escapeStringMap = new Lazy<Dictionary<string, string>>(() => new Dictionary<string, string>
        {
            { "$$",     "$" },
            { "$'",     "'" },
            { "$\"",    "\"" },
            { "$L",     "\n" },
            { "$N",     "\n" },
            { "$P",     "\f" },
            { "$R",     "\r" },
            { "$T",     "\t" },
        });

        public static void ShowMessageBox(GXW3StringID stringId, IWin32Window owner, ulong moduleTraceId)
        {
            // The resource text serves as a format string whose {0} receives the display name for
            // moduleTraceId. The caption is the common application name, and the dialog shows a
            // single OK button.
            MessageBox.Show(owner, string.Format(Singleton<StringResource>.Instance.GetString(stringId), GetModuleDisplayName(moduleTraceId)), Singleton<StringResource>.Instance.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static bool IsProjectCompiled()
        {
            bool result = false;

            // プロジェクトプロバイダを取り出す
            using (EntityProvider provider = new EntityProvider())
            {
                // プロジェクトプロバイダからプロジェクトエレメントのセクションを取り出す
                var element = provider.FindRoot("Project");

                result = element.RootCompiledFlag;
            }

            return result;
        }

        public static string ConvertEscapeSequences(string toBeConverted)
        {
            // Hex and single-character escapes are replaced in one pass, so "$24" becomes "$" and
            // that result is not escaped again. Example: "$41" becomes "A".
            // Single-character escapes are matched without regard to case, so "$n" and "$N" both
            // become a line feed.
            toBeConverted = Regex.Replace(toBeConverted, "[$](?:[0-9a-fA-F]{2}|[$'\"lLNnPpRrTt])", match => match.Value.Length == 3 ? ConvertHexEscapeSequenceToCharacter(match.Value) : ConvertEscapeSequenceToCharacter(match.Value));

            return toBeConverted;
        }

        private static string ConvertHexEscapeSequenceToCharacter(string hexValue)
        {
            string hexString = hexValue;
            try
            {
                // Drops the leading "$" and parses the rest as hexadecimal, so "$0A" gives code
                // 10, a line feed. If parsing or the char conversion throws, hexString still holds
                // the input.
                hexString = Convert.ToChar(Int32.Parse(hexValue.Remove(0, 1), System.Globalization.NumberStyles.HexNumber)).ToString();
            }
            catch
            {
                // 変換できない場合は元の文字列を返す
            }

            return hexString;
        }

        private static string ConvertEscapeSequenceToCharacter(string escapeSequence)
        {
            string converted;
            // Upper-casing lets "$t" find the "$T" key. Text that is not in the table comes back
            // unchanged.
            if (!escapeStringMap.Value.TryGetValue(escapeSequence.ToUpper(GXW3CultureInfo.CurrentCulture), out converted))
            {
                converted = escapeSequence;
            }
            return converted;
        }

        public static bool IsBitDevice(byte devCode)
        {
            // Only codes 1 through 31 count as bit devices, so 31 returns true while 0 and 32
            // return false.
            const byte BitDeviceThreshold = 32;
            return 1 <= devCode && devCode < BitDeviceThreshold;
        }

        /// <summary>
        /// アドレスを処理対象とした場合のアドレスビット幅（ワード幅）を取得します。
        /// </summary>
        /// <returns>アドレスのビット幅（ワード幅）</returns>
        public static long GetVariableWidth(ILabelReferenceDataController labelRefController,
                                            CDeviceAnalyzerProxy deviceAnalyzer,
                                            IParameterCpuProgramSetting cpuProgramSetting,
                                            UexAddress address,
                                            List<IArrayData> arrayData)
        {
            long size = 0;
            // The bit-span path needs all of these: a Bool type, more than one IArrayData entry,
            // and the local label, local latch or global label device code. Anything else uses the
            // per-type word size.
            if (address.dataType == DataType.VarType_Bool && arrayData != null && arrayData.Count > 1 && (address.devCode == UexDefines.LocalLabelDevCode || address.devCode == UexDefines.LocalLatchDevCode || address.devCode == UexDefines.GlobalLabelDevCode))
            {
                // CPU内蔵ビットアレイ変数はビット操作されるためビットアレイの最終要素のビットアドレスをビット幅（ワード幅）として使用する
                UexAddress lastElement = new UexAddress { instanceName = address.instanceName + arrayData.GetArrayStringForMaxDimension(), labelListElementId = address.labelListElementId, resourceName = address.resourceName };
                // DEV_NO, BIT_WITHIN_WORDの取得
                lastElement.GetAddressSettings(labelRefController, deviceAnalyzer, cpuProgramSetting);
                // Addresses are flattened to bit numbers as devNo * 16 + bitWithinWord, and the
                // span counts both ends. A first element at devNo 10 bit 0 (160) and a last at
                // devNo 11 bit 3 (179) give 179 - 160 + 1 = 20.
                size = ((lastElement.devNo * 16) + lastElement.bitWithinWord) - ((address.devNo * 16) + address.bitWithinWord) + 1;
            }
            else
            {
                // 1要素あたりのビット幅（ワード幅）を求め要素数を乗算
                size = GetVariableWidth(address.dataType, address.stringLength, arrayData);
            }

            return size;
        }

        /// <summary>
        /// 要素数を除いたアドレスのビット幅（ワード幅）を取得します。
        /// </summary>
        /// <param name="type">アドレスのデータタイプ</param>
        /// <param name="stringLength">アドレスの文字列長</param>
        /// <param name="arrayData">アドレスの配列データ</param>
        /// <returns>要素数を除いたアドレスのビット幅（ワード幅）</returns>
        private static long GetVariableWidth(DataType type, byte stringLength, List<IArrayData> arrayData)
        {
            uint size = 0;

            // Types not listed here leave size at 0, so the result is 0 whatever the element
            // count.
            switch (type)
            {
                case DataType.VarType_Bool:
                case DataType.VarType_Int:
                case DataType.VarType_Word:
                    size = 1;                           // size = 1 word
                    break;

                case DataType.VarType_Dint:
                case DataType.VarType_Real:
                case DataType.VarType_Dword:
                    size = 2;                           // size = 2 words
                    break;

                case DataType.VarType_String:
                    // Strings round up so that the terminator always fits: length 10 gives (10 +
                    // 2) >> 1 = 6 words, and length 9 gives (9 + 1) >> 1 = 5.
                    size = (uint)((stringLength % 2 == 0 ? stringLength + 2 : stringLength + 1) >> 1);      // size = stringSize/2 + termination
                    break;
            }

            // Multiplies by the product of all ArrayCount values, which is 1 when arrayData is
            // null or empty.
            size *= (uint)arrayData.GetArraySizeOrDefault();

            return size;
        }
    }
}
