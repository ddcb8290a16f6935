using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Pairs a regex for one IEC address shape with the CPUs it applies to, a device name and a
    /// composite format. The format's {n} placeholders index the dot-separated segments that follow
    /// the first one, and an O or H format spec prints that segment in octal or hex.
    /// </summary>
    public struct IecAddress
    {
        public string   IecFormat { get; private set; }
        public CpuType  SupportedCpu { get; private set; }
        public string   MelsecDevice { get; private set; }
        public string   MelsecFormat { get; private set; }

        /// <summary>
        /// Chaining to this() zero-initializes the struct so the auto-property setters may be
        /// called from the constructor.
        /// </summary>
        public IecAddress(string iecFormat, CpuType supportedCpu, string melsecDevice, string melsecFormat) : this()
        {
            IecFormat = iecFormat;
            SupportedCpu = supportedCpu;
            MelsecDevice = melsecDevice;
            MelsecFormat = melsecFormat;
        }
    }

    public class DeviceConverter
    {
        private static readonly char[] IecAddressSeparator =
        {
            '.'
        };

        private static readonly IecAddress[] iecAddressTypeMap =
        {
            new IecAddress(@"^(%I)(X)?\d+$", CpuType.FX5U, "X", "X{0:O}"),
            new IecAddress(@"^(%I)(X)?\d+$", CpuType.R120, "X", "X{0:H}"),
            new IecAddress(@"^(%Q)(X)?\d+$", CpuType.FX5U, "Y", "Y{0:O}"),
            new IecAddress(@"^(%Q)(X)?\d+$", CpuType.R120, "Y", "Y{0:H}"),
            new IecAddress(@"^(%I)(X)?1.\d+$", CpuType.R120, "DX", "DX{0:H}"),
            new IecAddress(@"^(%Q)(X)?1.\d+$", CpuType.R120, "DY", "DY{0:H}"),
            new IecAddress(@"^(%M)(X)?0.\d+$", CpuType.FX5U | CpuType.R120, "M", "M{0}"),
            new IecAddress(@"^(%M)(X)?1.\d+$", CpuType.R120, "B", "B{0:H}"),
            new IecAddress(@"^(%M)(X)?2.\d+$", CpuType.FX5U | CpuType.R120, "S", "S{0}"),
            new IecAddress(@"^(%M)(X)?3.\d+$", CpuType.FX5U | CpuType.R120, "TS", "TS{0}"),
            new IecAddress(@"^(%M)(X)?4.\d+$", CpuType.FX5U | CpuType.R120, "CS", "CS{0}"),
            new IecAddress(@"^(%M)(X)?5.\d+$", CpuType.FX5U | CpuType.R120, "TC", "TC{0}"),
            new IecAddress(@"^(%M)(X)?6.\d+$", CpuType.FX5U | CpuType.R120, "CC", "CC{0}"),
            new IecAddress(@"^(%M)(X)?7.\d+$", CpuType.R120, "F", "F{0}"),
            new IecAddress(@"^(%M)(X)?8.\d+$", CpuType.R120, "L", "L{0}"),
            new IecAddress(@"^(%M)(X)?9.\d+$", CpuType.R120, "V", "V{0}"),
            new IecAddress(@"^(%M)(X)?10.\d+$", CpuType.R120, "SM", "SM{0}"),
            new IecAddress(@"^(%M)(X)?11.\d+$", CpuType.R120, "SB", "SB{0:H}"),
            new IecAddress(@"^(%M)(X)?13.\d+$", CpuType.R120, "STS", "STS{0}"),
            new IecAddress(@"^(%M)(X)?15.\d+$", CpuType.R120, "STC", "STC{0}"),
            new IecAddress(@"^(%M)(X)?17.\d+$", CpuType.R120, "BL", "BL{0}"),
            new IecAddress(@"^(%M)(X)?18.\d+$", CpuType.R120, "TR", "TR{0}"),
            new IecAddress(@"^(%M)[D|W]0.\d+$", CpuType.FX5U | CpuType.R120, "D", "D{0}"),
            new IecAddress(@"^(%M)[D|W]1.\d+$", CpuType.R120, "W", "W{0:H}"),
            new IecAddress(@"^(%M)[D|W]2.\d+$", CpuType.FX5U | CpuType.R120, "R", "R{0}"),
            new IecAddress(@"^(%M)[D|W]3.\d+$", CpuType.FX5U | CpuType.R120, "TN", "TN{0}"),
            new IecAddress(@"^(%M)[D|W]4.\d+$", CpuType.FX5U | CpuType.R120, "CN", "CN{0}"),
            new IecAddress(@"^(%M)[D|W]5.\d+$", CpuType.R120, "A", "A{0}"),
            new IecAddress(@"^(%M)[D|W]7.\d+$", CpuType.FX5U | CpuType.R120, "Z", "Z{0}"),
            new IecAddress(@"^(%M)[D|W]10.\d+$", CpuType.R120, "SD", "SD{0}"),
            new IecAddress(@"^(%M)[D|W]11.\d+$", CpuType.R120, "SW", "SW{0:H}"),
            new IecAddress(@"^(%M)[D|W]12.\d+$", CpuType.R120, "ZR", "ZR{0}"),
            new IecAddress(@"^(%MW)6.\d+$", CpuType.FX5U | CpuType.R120, "V", "V{0}"),
            new IecAddress(@"^(%MW)13.\d+$", CpuType.R120, "STN", "STN{0}"),
            new IecAddress(@"^(%MD)14.\d+$", CpuType.R120, "U", "U{0:H}"),
            new IecAddress(@"^(%MW)16.\d+$", CpuType.R120, "J", "J{0}"),
            new IecAddress(@"^(%MW)30.\d+$", CpuType.FX5U | CpuType.R120, "P", "P{0}"),
            new IecAddress(@"^(%I)(X)?16.\d+.\d+$", CpuType.R120, "JX", "J{0}\\X{1:H}"),
            new IecAddress(@"^(%Q)(X)?16.\d+.\d+$", CpuType.R120, "JY", "J{0}\\Y{1:H}"),
            new IecAddress(@"^(%M)(X)?16.\d+.1.\d+$", CpuType.R120, "JB", "J{0}\\B{2:H}"),
            new IecAddress(@"^(%M)(X)?16.\d+.11.\d+$", CpuType.R120, "JSB", "J{0}\\SB{2:H}"),
            new IecAddress(@"^(%M)[D|W]16.\d+.1.\d+$", CpuType.R120, "JW", "J{0}\\W{2:H}"),
            new IecAddress(@"^(%M)[D|W]16.\d+.11.\d+$", CpuType.R120, "JSW", "J{0}\\SW{2:H}"),
            new IecAddress(@"^(%M)[D|W]14.\d+.\d+$", CpuType.FX5U | CpuType.R120, "UG", "U{0:H}\\G{1}"),
            new IecAddress(@"^(%M)(X)?17.\d+.2.\d+$", CpuType.R120, "BLS", "BL{0}\\S{2}"),
            new IecAddress(@"^(%M)(X)?17.\d+.18.\d+$", CpuType.R120, "BLTR", "BL{0}\\TR{2}"),
            new IecAddress(@"^(%I)[X|D|W]?19.\d+.\d+$", CpuType.FX5U, "KnX", "K{0}X{1:O}"),
            new IecAddress(@"^(%I)[X|D|W]?19.\d+.\d+$", CpuType.R120, "KnX", "K{0}X{1:H}"),
            new IecAddress(@"^(%Q)[X|D|W]?19.\d+.\d+$", CpuType.FX5U, "KnY", "K{0}Y{1:O}"),
            new IecAddress(@"^(%Q)[X|D|W]?19.\d+.\d+$", CpuType.R120, "KnY", "K{0}Y{1:H}"),
            new IecAddress(@"^(%I)[X|D|W]?19.\d+.1.\d+$", CpuType.R120, "KnDX", "K{0}DX{2:H}"),
            new IecAddress(@"^(%Q)[X|D|W]?19.\d+.1.\d+$", CpuType.R120, "KnDY", "K{0}DY{2:H}"),
            new IecAddress(@"^(%M)[D|W]19.\d+.0.\d+$", CpuType.FX5U | CpuType.R120, "KnM", "K{0}M{2}"),
            new IecAddress(@"^(%M)[D|W]19.\d+.1.\d+$", CpuType.R120, "KnB", "K{0}B{2:H}"),
            new IecAddress(@"^(%M)(X)?19.\d+.2.\d+$", CpuType.FX5U, "KnS", "K{0}S{2}"),
            new IecAddress(@"^(%M)[D|W]19.\d+.2.\d+$", CpuType.FX5U | CpuType.R120, "KnS", "K{0}S{2}"),
            new IecAddress(@"^(%M)[D|W]19.\d+.7.\d+$", CpuType.R120, "KnF", "K{0}F{2}"),
            new IecAddress(@"^(%M)[D|W]19.\d+.8.\d+$", CpuType.R120, "KnL", "K{0}L{2}"),
            new IecAddress(@"^(%M)[D|W]19.\d+.9.\d+$", CpuType.R120, "KnV", "K{0}V{2}"),
            new IecAddress(@"^(%M)[D|W]19.\d+.10.\d+$", CpuType.R120, "KnSM", "K{0}SM{2}"),
            new IecAddress(@"^(%M)[D|W]19.\d+.11.\d+$", CpuType.R120, "KnSB", "K{0}SB{2:H}"),
            new IecAddress(@"^(%M)[D|W]19.\d+.17.\d+$", CpuType.R120, "KnBL", "K{0}BL{2}"),
            new IecAddress(@"^(%M)[D|W]19.\d+.18.\d+$", CpuType.R120, "KnTR", "K{0}TR{2}"),
            new IecAddress(@"^(%M)(X)?19.\d+.3.\d+$", CpuType.R120, "KnTS", "TS{2}"),
            new IecAddress(@"^(%M)[D|W]19.\d+.3.\d+$", CpuType.FX5U | CpuType.R120, "KnTS", "TS{2}"),
            new IecAddress(@"^(%M)(X)?19.\d+.4.\d+$", CpuType.R120, "KnCS", "CS{2}"),
            new IecAddress(@"^(%M)[D|W]19.\d+.4.\d+$", CpuType.FX5U | CpuType.R120, "KnCS", "CS{2}"),
            new IecAddress(@"^(%M)(X)?19.\d+.5.\d+$", CpuType.R120, "KnTC", "TC{2}"),
            new IecAddress(@"^(%M)[D|W]19.\d+.5.\d+$", CpuType.FX5U | CpuType.R120, "KnTC", "TC{2}"),
            new IecAddress(@"^(%M)(X)?19.\d+.6.\d+$", CpuType.R120, "KnCC", "CC{2}"),
            new IecAddress(@"^(%M)[D|W]19.\d+.6.\d+$", CpuType.FX5U | CpuType.R120, "KnCC", "CC{2}"),
            new IecAddress(@"^(%I)[X|D|W]?19.\d+.16.\d+.\d+$", CpuType.R120, "JnKnX", "J{2}\\K{0}X{3:H}"),
            new IecAddress(@"^(%Q)[X|D|W]?19.\d+.16.\d+.\d+$", CpuType.R120, "JnKnY", "J{2}\\K{0}Y{3:H}"),
            new IecAddress(@"^(%M)[D|W]19.\d+.16.\d+.1.\d+$", CpuType.R120, "JKnB", "J{2}\\K{0}B{4:H}"),
            new IecAddress(@"^(%M)[D|W]19.\d+.16.\d+.11.\d+$", CpuType.R120, "JKnSB", "J{2}\\K{0}SB{4:H}"),
            new IecAddress(@"^(%M)[D|W]19.\d+.17.\d+.2.\d+$", CpuType.R120, "BLKnS", "BL{2}\\K{0}S{4}"),
            new IecAddress(@"^(%M)[D|W]19.\d+.17.\d+.18.\d+$", CpuType.R120, "BLKnTR", "BL{2}\\K{0}TR{4}"),
            new IecAddress(@"^(%M)(X)?0.\d+.\d+$", CpuType.FX5U | CpuType.R120, "D.b", "D{0}.{1:H}"),
            new IecAddress(@"^(%M)(X)?1.\d+.\d+$", CpuType.R120, "W.b", "W{0:H}.{1:H}"),
            new IecAddress(@"^(%M)(X)?2.\d+.\d+$", CpuType.R120, "R.b", "R{0}.{1:H}"),
            new IecAddress(@"^(%M)(X)?7.\d+.\d+$", CpuType.R120, "Z.b", "Z{0}.{1:H}"),
            new IecAddress(@"^(%M)(X)?10.\d+.\d+$", CpuType.R120, "SD.b", "SD{0}.{1:H}"),
            new IecAddress(@"^(%M)(X)?11.\d+.\d+$", CpuType.R120, "SW.b", "SW{0:H}.{1:H}"),
            new IecAddress(@"^(%M)(X)?12.\d+.\d+$", CpuType.R120, "ZR.b", "ZR{0}.{1:H}"),
            new IecAddress(@"^(%M)(X)?14.\d+.\d+.\d+$", CpuType.R120, "UG.b", "U{0:H}\\G{1}.{2:H}"),
            new IecAddress(@"^(%M)(X)?16.\d+.1.\d+.\d+$", CpuType.R120, "JW.b", "J{0}\\W{2:H}.{3:H}"),
            new IecAddress(@"^(%M)(X)?16.\d+.11.\d+.\d+$", CpuType.R120, "JSW.b", "J{0}\\SW{2:H}.{3:H}"),
        };

        /// <summary>
        /// Fixed replacements used by ConvertMelsecAddress for FX5U, and several keys share one
        /// target. A key hit takes priority over the generic M-to-SM and D-to-SD renaming. The
        /// lookup uses the whole input string, so K4M8004 or D8004.1 misses the keys and falls
        /// through to the generic rule.
        /// </summary>
        protected static Dictionary<string, string> dictChangedSpecialDevices = new Dictionary<string, string>()
        {
            { "M8004", "SM0" },
            { "M8009", "SM0" },
            { "M8061", "SM0" },
            { "M8064", "SM0" },
            { "M8065", "SM0" },
            { "M8066", "SM0" },
            { "M8091", "SM701" },
            { "M8131", "SM5001" },
            { "M8133", "SM5001" },
            { "M8138", "SM5001" },
            { "M8139", "SM5000" },
            { "M8165", "SM703" },
            { "M8235", "SM4580" },
            { "M8236", "SM4581" },
            { "M8237", "SM4582" },
            { "M8238", "SM4583" },
            { "M8239", "SM4584" },
            { "M8240", "SM4585" },
            { "M8241", "SM4580" },
            { "M8242", "SM4582" },
            { "M8243", "SM4584" },
            { "M8244", "SM4580" },
            { "M8245", "SM4582" },
            { "M8318", "SM0" },
            { "M8489", "SM0" },
            { "D8004", "SD0" },
            { "D8009", "SD0" },
            { "D8061", "SD0" },
            { "D8064", "SD0" },
            { "D8065", "SD0" },
            { "D8066", "SD0" },
            { "D8101", "SD8001" },
            { "D8166", "SD83" },
            { "D8489", "SD0" }
        };

        /// <summary>
        /// Custom formatter handed to string.Format. GetFormat returns itself only when asked for
        /// ICustomFormatter, so every placeholder in a MelsecFormat string is routed through Format
        /// below.
        /// </summary>
        private class DeviceFormatter : IFormatProvider, ICustomFormatter
        {
            public object GetFormat(Type formatType)
            {
                if (formatType == typeof(ICustomFormatter))
                {
                    return this;
                }

                return null;
            }

            /// <summary>
            /// Only the first character of the format spec is inspected, case-insensitively: O
            /// selects base 8, H selects base 16, and anything else, including no spec, goes to
            /// HandleOtherFormats.
            /// </summary>
            public string Format(string format, object arg, IFormatProvider formatProvider)
            {
                int toBase;

                string suffix = string.Empty;
                if (!string.IsNullOrEmpty(format))
                {
                    suffix = (format.Length > 1) ? format.Substring(0, 1) : format;
                }

                string suffixUpper = suffix.ToUpperInvariant();
                switch (suffixUpper)
                {
                case "O":
                    toBase = 8;
                    break;
                case "H":
                    toBase = 16;
                    break;
                default:
                    // A FormatException from another spec is rethrown with the spec text, and
                    // ConvertIecToMelsec catches it and reports failure.
                    try
                    {
                        return HandleOtherFormats(format, arg);
                    }
                    catch (FormatException e)
                    {
                        throw new FormatException(string.Format("The format of '{0}' is invalid.", format), e);
                    }
                }

                // The segment string is parsed as decimal and then rendered in the chosen base.
                // Segment 10 prints as 12 under O and as a under H, and the caller upper-cases the
                // result.
                return Convert.ToString(Convert.ToInt64(arg), toBase).Trim();
            }

            /// <summary>
            /// Segments arrive as strings, which are not IFormattable, so a plain {0} placeholder
            /// returns the segment text unchanged, leading zeros included. A null argument becomes
            /// empty text.
            /// </summary>
            private string HandleOtherFormats(string format, object arg)
            {
                if (arg is IFormattable)
                {
                    return ((IFormattable)arg).ToString(format, CultureInfo.CurrentCulture);
                }
                else if (arg != null)
                {
                    return arg.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Returns the device string and sets success to true on the first table match. It returns
        /// an empty string with success set to false when the address has no leading %, no entry
        /// fits both CPU and pattern, or formatting throws FormatException.
        /// </summary>
        public static string ConvertIecToMelsec(string iecAddress, CpuType cpuType, out bool success)
        {
            if (iecAddress.StartsWith("%"))
            {
                foreach (IecAddress entry in iecAddressTypeMap)
                {
                    // HasFlag requires every bit of cpuType to be set in the entry, so an entry
                    // flagged FX5U | R120 serves either CPU on its own.
                    if (entry.SupportedCpu.HasFlag(cpuType))
                    {
                        // Matching uses an upper-cased copy, while the split and prefix checks
                        // below use the original text.
                        if (Regex.Match(iecAddress.ToUpperInvariant(), entry.IecFormat).Success)
                        {
                            string melsecAddress = string.Empty;

                            List<string> list = new List<string>();

                            string melsecFormat = entry.MelsecFormat;

                            list = iecAddress.Split(IecAddressSeparator).ToList();
                            if (list.Count == 1)
                            {
                                if (iecAddress.StartsWith("%IX") || iecAddress.StartsWith("%QX"))
                                {
                                    iecAddress = iecAddress.Insert(3, ".");
                                }
                                else if (iecAddress.StartsWith("%I") || iecAddress.StartsWith("%Q"))
                                {
                                    iecAddress = iecAddress.Insert(2, ".");
                                }
                                list = iecAddress.Split(IecAddressSeparator).ToList();
                            }

                            // The first segment holds the prefix and area number that the regex
                            // already checked, so it is dropped and {0} refers to the next
                            // segment. For %MW0.100 the list becomes 100, and D{0} yields D100.
                            list.RemoveAt(0);

                            try
                            {
                                // A placeholder index beyond the number of segments makes
                                // string.Format throw FormatException, which counts as a failed
                                // conversion.
                                melsecAddress = string.Format(new DeviceFormatter(), melsecFormat, list.ToArray()).ToUpperInvariant();
                            }
                            catch (FormatException)
                            {
                                success = false;
                                return string.Empty;
                            }

                            success = true;
                            return melsecAddress;
                        }
                    }
                }
            }

            success = false;
            return string.Empty;
        }

        /// <summary>
        /// Rewrites an already converted device string for FX5U, and for any other CPU the input
        /// comes back unchanged. Rules are tried in order and the first matching pattern decides,
        /// even when its range check then keeps the input.
        /// </summary>
        public static string ConvertMelsecAddress(string melsecAddress, CpuType cpuType)
        {
            if (cpuType == CpuType.FX5U)
            {
                // V registers become Z registers offset by ten, so V3 gives Z13. A number too
                // large for int makes Parse throw, and the input is returned as is.
                Match m = Regex.Match(melsecAddress, "^V(\\d+)$");
                if (m.Success)
                {
                    try
                    {
                        return "Z" + (int.Parse(m.Groups[1].Value) + 10).ToString();
                    }
                    catch
                    {
                        return melsecAddress;
                    }
                }

                // M devices numbered 8000 to 8999, optionally with a Kn prefix and leading zeros,
                // become SM devices with the same number. M8100 gives SM8100 and K4M8000 gives
                // K4SM8000, while M8004 hits the dictionary and gives SM0.
                m = Regex.Match(melsecAddress, "^(K\\d+)?M0*(8\\d{3})$");
                if (m.Success)
                {
                    if (dictChangedSpecialDevices.ContainsKey(melsecAddress))
                    {
                        return dictChangedSpecialDevices[melsecAddress];
                    }

                    return m.Groups[1].Value + "SM" + m.Groups[2].Value;
                }

                // D devices numbered 8000 to 8999 with an optional single-digit bit suffix become
                // SD devices. D8200.F gives SD8200.F, while D8101 is found in the dictionary and
                // gives SD8001.
                m = Regex.Match(melsecAddress, "^D0*(8\\d{3})([.][0-9A-F])?$");
                if (m.Success)
                {
                    if (dictChangedSpecialDevices.ContainsKey(melsecAddress))
                    {
                        return dictChangedSpecialDevices[melsecAddress];
                    }

                    return "SD" + m.Groups[1].Value + m.Groups[2].Value;
                }

                m = Regex.Match(melsecAddress, "^U(\\d+)\\\\G(\\d+)$");
                if (m.Success)
                {
                    try
                    {
                        // The module number of a U\\G address is raised by two, so U1\\G5 becomes
                        // U3\\G5.
                        return "U" + (int.Parse(m.Groups[1].Value) + 2).ToString() + "\\G" + m.Groups[2].Value;
                    }
                    catch
                    {
                        return melsecAddress;
                    }
                }

                // C, CC, CS or CN devices numbered 200 to 299 match this pattern, but only 200 to
                // 234 are renamed to LC with the number less 200. CN234 gives LCN34, while C250
                // stays as it is.
                m = Regex.Match(melsecAddress, "^C([CSN])?0*(2\\d{2})$");
                if (m.Success)
                {
                    try
                    {
                        int num = int.Parse(m.Groups[2].Value);
                        if (200 <= num && num <= 234)
                        {
                            return "LC" + m.Groups[1].Value + (num - 200).ToString();
                        }

                        return melsecAddress;
                    }
                    catch
                    {
                        return melsecAddress;
                    }
                }

                // T, TC, TS or TN devices numbered 246 to 255 become ST devices counted from 246,
                // so TS255 gives STS9 and T246 gives ST0. The rest of 200 to 299 stays unchanged.
                m = Regex.Match(melsecAddress, "^T([CSN])?0*(2\\d{2})$");
                if (m.Success)
                {
                    try
                    {
                        int num = int.Parse(m.Groups[2].Value);
                        if (246 <= num && num <= 255)
                        {
                            return "ST" + m.Groups[1].Value + (num - 246).ToString();
                        }

                        return melsecAddress;
                    }
                    catch
                    {
                        return melsecAddress;
                    }
                }
            }

            return melsecAddress;
        }
    }
}
