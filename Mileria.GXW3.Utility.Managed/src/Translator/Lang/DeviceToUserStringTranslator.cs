using System;
using System.Collections.Generic;
using System.Globalization;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang
{
    /// <summary>
    /// Writes a device or constant as the user types it in the ladder: the device name and its
    /// number ("D100", "X1F": hexadecimal for the X/Y/B/W style devices), "K10"/"H0FF" for
    /// integer constants, "E1.5" for reals, a string in double quotes, and the digit, bit and
    /// indirect parts ("K4", ".F", "@") of a modified variable. A safety program's device carries
    /// its "SA\" prefix. Used by VariableToUserStringTranslator and
    /// DeviceToBackEndInputStringTranslator.
    /// </summary>
    public class DeviceToUserStringTranslator
    {
        private static readonly HashSet<DeviceSymbol> s_HexDevices = new HashSet<DeviceSymbol>
        {
            DeviceSymbol.X, DeviceSymbol.Y, DeviceSymbol.FX, DeviceSymbol.FY, DeviceSymbol.B, DeviceSymbol.SB,
            DeviceSymbol.DX, DeviceSymbol.DY, DeviceSymbol.RX, DeviceSymbol.RY, DeviceSymbol.W, DeviceSymbol.SW,
            DeviceSymbol.RWr, DeviceSymbol.RWw,
        };

        /// <summary>Symbols whose ladder name is not the symbol's own name.</summary>
        private static readonly Dictionary<DeviceSymbol, string> s_Names = new Dictionary<DeviceSymbol, string>
        {
            { DeviceSymbol.SfcS, "S" }, { DeviceSymbol.SfcTR, "TR" }, { DeviceSymbol.SfcBL, "BL" },
            { DeviceSymbol.Zs, "Z" }, { DeviceSymbol.ZZs, "ZZ" }, { DeviceSymbol.LZs, "LZ" }, { DeviceSymbol.Vis, "V" },
            { DeviceSymbol.Us, "U" }, { DeviceSymbol.Js, "J" }, { DeviceSymbol.SfcBLs, "BL" },
        };

        /// <summary>The modified variable whose parts are being written (SetVariableInstance).</summary>
        private ModifiedVariable m_variable;

        /// <summary>The device's text: its display string when it has one and the option does not ignore it.</summary>
        public string Translate(AbstractDevice d, VariableToUserStringTranslatorOption option = null)
        {
            option = option ?? VariableToUserStringTranslatorOption.DefaultOption;
            if (!option.IgnoreDisplayString && d.Text != null)
            {
                return d.Text;
            }
            return TranslateIgnoreDisplayString(d, option);
        }

        /// <summary>The device's text built from its symbol and value, whatever its display string.</summary>
        public string TranslateIgnoreDisplayString(AbstractDevice d, VariableToUserStringTranslatorOption option = null)
        {
            string s = TryTranslate(d, option ?? VariableToUserStringTranslatorOption.DefaultOption, false);
            if (s == null)
            {
                throw new MiscSerializerUnsupportedItemException();
            }
            return s;
        }

        /// <summary>The text of a device or constant (display string first); null for any other variable.</summary>
        public string TryTranslate(Variable v, VariableToUserStringTranslatorOption option)
        {
            return TryTranslate(v as AbstractDevice, option ?? VariableToUserStringTranslatorOption.DefaultOption, true);
        }

        /// <summary>Remembers the modified variable whose base and modifier are written next.</summary>
        public void SetVariableInstance(ModifiedVariable mv)
        {
            m_variable = mv;
        }

        /// <summary>The safety prefix ("SA\") when the remembered variable is a safety device's, else "".</summary>
        public string TranslateSafetyDevicePrefix()
        {
            return (m_variable != null && (m_variable.Base is SafetyDevice || m_variable.Modifier is SafetyDevice))
                ? new SafetyDevice(DeviceSymbol.None, 0).Prefix : string.Empty;
        }

        /// <summary>The text with the safety prefix in front, once.</summary>
        public string TranslateSafetyDevicePrefix(string text)
        {
            string prefix = TranslateSafetyDevicePrefix();
            return (prefix.Length == 0 || text.StartsWith(prefix, StringComparison.Ordinal)) ? text : prefix + text;
        }

        private string TryTranslate(AbstractDevice d, VariableToUserStringTranslatorOption option, bool useDisplayString)
        {
            if (d == null)
            {
                return null;
            }
            if (useDisplayString && !option.IgnoreDisplayString && d.Text != null)
            {
                return d.Text;
            }
            if (d is Device)
            {
                Device device = d as Device;
                string prefix = (d is SafetyDevice) ? (d as SafetyDevice).Prefix : string.Empty;
                string number = s_HexDevices.Contains(device.Symbol)
                    ? device.Address.ToString("X", CultureInfo.InvariantCulture)
                    : device.Address.ToString(CultureInfo.InvariantCulture);
                return prefix + SymbolName(device.Symbol) + number + TypeSuffix(device.VariableType);
            }
            if (d is KConst16S) return "K" + Invariant((d as KConst16S).Value);
            if (d is KConst16U) return "K" + Invariant((d as KConst16U).Value);
            if (d is KConst32S) return "K" + Invariant((d as KConst32S).Value);
            if (d is KConst32U) return "K" + Invariant((d as KConst32U).Value);
            if (d is KConst64S) return "K" + Invariant((d as KConst64S).Value);
            if (d is KConst64U) return "K" + Invariant((d as KConst64U).Value);
            if (d is HConst16S) return "H" + ((ushort)(d as HConst16S).Value).ToString("X", CultureInfo.InvariantCulture);
            if (d is HConst16U) return "H" + (d as HConst16U).Value.ToString("X", CultureInfo.InvariantCulture);
            if (d is HConst32S) return "H" + ((uint)(d as HConst32S).Value).ToString("X", CultureInfo.InvariantCulture);
            if (d is HConst32U) return "H" + (d as HConst32U).Value.ToString("X", CultureInfo.InvariantCulture);
            if (d is HConst64S) return "H" + ((ulong)(d as HConst64S).Value).ToString("X", CultureInfo.InvariantCulture);
            if (d is HConst64U) return "H" + (d as HConst64U).Value.ToString("X", CultureInfo.InvariantCulture);
            if (d is EnConst32) return "E" + (d as EnConst32).Value.ToString("R", CultureInfo.InvariantCulture);
            if (d is EnConst64) return "E" + (d as EnConst64).Value.ToString("R", CultureInfo.InvariantCulture);
            if (d is EeConst32) return "E" + (d as EeConst32).Value.ToString("0.######E+0", CultureInfo.InvariantCulture);
            if (d is EeConst64) return "E" + (d as EeConst64).Value.ToString("0.##############E+0", CultureInfo.InvariantCulture);
            if (d is StringConst)
            {
                string value = (d as StringConst).Value ?? string.Empty;
                // The option doubles a quote inside the string so that it reads back as one.
                return "\"" + (option.UseDoubleQuoteForStringConstant ? value.Replace("\"", "\"\"") : value) + "\"";
            }
            if (d is KsConst) return "K" + Invariant((d as KsConst).Value);
            if (d is DotsConst) return "." + (d as DotsConst).Value.ToString("X", CultureInfo.InvariantCulture);
            if (d is AtsConst) return "@";
            return null;
        }

        private static string SymbolName(DeviceSymbol symbol)
        {
            string name;
            return s_Names.TryGetValue(symbol, out name) ? name : symbol.ToString();
        }

        /// <summary>The data type a device is read as, when it is not the device's own ("D0:UD").</summary>
        private static string TypeSuffix(VariableType type)
        {
            switch (type)
            {
                case VariableType.UINT: return ":U";
                case VariableType.DINT: return ":D";
                case VariableType.UDINT: return ":UD";
                case VariableType.REAL: return ":E";
                case VariableType.LREAL: return ":ED";
                default: return string.Empty;
            }
        }

        private static string Invariant(IFormattable value)
        {
            return value.ToString(null, CultureInfo.InvariantCulture);
        }
    }
}
