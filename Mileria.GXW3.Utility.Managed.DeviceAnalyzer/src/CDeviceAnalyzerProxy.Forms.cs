// Device-string forms the native device analyser reads and the decompiled proxy does not hold;
// called by the ladder translators (220), the symbol position indexer (187), the device comment
// setting (274) and the intelligent module parameter (084). Stand-in rules, written from those
// callers: "K4M0" is a digit-specified bit device, "D0.F" a bit-specified word device, "@D0" an
// indirect device, "U3\G10" / "J1\W0" an extended (unit or network) device, "K100" / "H1F" /
// "E1.5" constants, "T0" / "C0" / "ST0" (and the long forms) timer and counter names.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Mileria.GXW3.Utility.Managed.DeviceAnalyzer
{
    public partial class CDeviceAnalyzerProxy
    {
        private static readonly Regex s_digit = new Regex(@"^K[1-8](.+)$", RegexOptions.IgnoreCase);
        private static readonly Regex s_bitSpecified = new Regex(@"^(.+)\.([0-9A-F])$", RegexOptions.IgnoreCase);
        private static readonly Regex s_extended = new Regex(@"^(U|J)([0-9A-F]+)\\(.+)$", RegexOptions.IgnoreCase);
        private static readonly Regex s_tc = new Regex(@"^(LST|LT|LC|ST|T|C)([0-9]+)$", RegexOptions.IgnoreCase);
        private static readonly Regex s_constant = new Regex(@"^(?:K(-?[0-9]+)|H([0-9A-F]+))$", RegexOptions.IgnoreCase);
        private static readonly Regex s_float = new Regex(@"^E[-+]?[0-9.]+(E[-+]?[0-9]+)?$", RegexOptions.IgnoreCase);

        /// <summary>True for a digit-specified bit device such as "K4M0".</summary>
        public bool IsDigit(string szDevice)
        {
            Match m = s_digit.Match(Trimmed(szDevice));
            return m.Success && IsDeviceString(m.Groups[1].Value);
        }

        /// <summary>True for an indirectly specified device such as "@D0".</summary>
        public bool IsIndirect(string szDevice)
        {
            string text = Trimmed(szDevice);
            return text.StartsWith("@", StringComparison.Ordinal) && IsDeviceString(text.Substring(1));
        }

        /// <summary>True for a bit-specified word device such as "D0.F".</summary>
        public bool IsBitSpecified(string szDevice)
        {
            Match m = s_bitSpecified.Match(Trimmed(szDevice));
            return m.Success && IsDeviceString(m.Groups[1].Value);
        }

        /// <summary>The bit number of a bit-specified device ("D0.F" gives 15).</summary>
        public ushort GetSpecifiedNo(string szDevice)
        {
            Match m = s_bitSpecified.Match(Trimmed(szDevice));
            if (!m.Success)
            {
                throw TransferException(ResultCode.BitSpecifiedError);
            }
            return ushort.Parse(m.Groups[2].Value, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
        }

        /// <summary>True for a device reached through a unit or network number ("U3\G10", "J1\W0").</summary>
        public bool HasExtendedDevice(string szDevice)
        {
            return s_extended.IsMatch(Trimmed(szDevice));
        }

        /// <summary>The unit (hexadecimal) or network (decimal) number of an extended device.</summary>
        public uint GetExtendedDeviceNo(string szDevice)
        {
            Match m = s_extended.Match(Trimmed(szDevice));
            if (!m.Success)
            {
                throw TransferException(ResultCode.NoneExtendeddeviceError);
            }
            NumberStyles style = m.Groups[1].Value.ToUpperInvariant() == "U" ? NumberStyles.AllowHexSpecifier : NumberStyles.None;
            return uint.Parse(m.Groups[2].Value, style, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A timer or counter name given without its part ("T10", "LC3") as its current value
        /// device ("TN10", "LCN3"); any other text in its normal form.
        /// </summary>
        public string NormalizeTC(string szDevice)
        {
            Match m = s_tc.Match(Trimmed(szDevice));
            return m.Success ? Normalize(m.Groups[1].Value + "N" + m.Groups[2].Value) : Normalize(szDevice);
        }

        /// <summary>The kind of device a string names, one of DeviceKind's values.</summary>
        public short GetDeviceKind(string szDevice)
        {
            string text = Trimmed(szDevice).ToUpperInvariant();
            if (IsDigit(text))
            {
                return DeviceKind.DeviceKindWord_K;
            }
            Match c = s_constant.Match(text);
            if (c.Success)
            {
                long value = c.Groups[1].Success
                    ? long.Parse(c.Groups[1].Value, CultureInfo.InvariantCulture)
                    : long.Parse(c.Groups[2].Value, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
                return (value < short.MinValue || value > ushort.MaxValue) ? DeviceKind.DeviceKindConstDoubleWord : DeviceKind.DeviceKindConstWord;
            }
            if (s_float.IsMatch(text))
            {
                return DeviceKind.DeviceKindConstFloat;
            }
            Match tc = s_tc.Match(text);
            string name = null;
            ulong number;
            if (!tc.Success && !Split(text, out name, out number))
            {
                return DeviceKind.DeviceKindOther;
            }
            string symbol = tc.Success ? tc.Groups[1].Value : name;
            switch (symbol)
            {
                case "T": case "TN": return DeviceKind.DeviceKindTimer;
                case "ST": case "STN": return DeviceKind.DeviceKindRetentiveTimer;
                case "C": case "CN": return DeviceKind.DeviceKindCounter;
                case "LT": case "LTN": return DeviceKind.DeviceKindLongTimer;
                case "LST": case "LSTN": return DeviceKind.DeviceKindLongRetentiveTimer;
                case "LC": case "LCN": return DeviceKind.DeviceKindLongCounter;
                case "Z": return DeviceKind.DeviceKindIndex;
                case "LZ": return DeviceKind.DeviceKindLongIndex;
                case "P": case "I": return DeviceKind.DeviceKindPointer;
                case "X": case "Y": case "M": case "L": case "F": case "V": case "B": case "SB": case "SM":
                case "S": case "DX": case "DY": case "FX": case "FY":
                case "TS": case "TC": case "STS": case "STC": case "CS": case "CC":
                case "LTS": case "LTC": case "LSTS": case "LSTC": case "LCS": case "LCC":
                    return DeviceKind.DeviceKindBit;
                default:
                    return DeviceKind.DeviceKindWord;
            }
        }

        private static string Trimmed(string szDevice)
        {
            return (szDevice ?? string.Empty).Trim();
        }
    }
}
