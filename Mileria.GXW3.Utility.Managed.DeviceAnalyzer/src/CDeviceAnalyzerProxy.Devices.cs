// Device string conversions of CDeviceAnalyzerProxy that its callers (the parameter windows, 266)
// use and the decompiled proxy does not hold: a device string is a device name from DevicePCode
// followed by its number (hexadecimal for the X/Y/B/W style devices, decimal otherwise).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Mileria.GXW3.Utility.Managed.DeviceAnalyzer
{
    public partial class CDeviceAnalyzerProxy
    {
        private const string PCodePrefix = "DevicePCode_";

        /// <summary>Devices numbered in hexadecimal.</summary>
        private static readonly HashSet<string> s_HexDevices = new HashSet<string> { "X", "Y", "B", "W", "SB", "SW", "DX", "DY" };

        /// <summary>Device names (letters only) to their codes, read from DevicePCode.</summary>
        private static readonly Dictionary<string, byte> s_NameToCode = typeof(DevicePCode)
            .GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(f => f.FieldType == typeof(byte) && f.Name.StartsWith(PCodePrefix, StringComparison.Ordinal))
            .Select(f => new KeyValuePair<string, byte>(f.Name.Substring(PCodePrefix.Length), (byte)f.GetValue(null)))
            .Where(p => p.Value != 0 && Regex.IsMatch(p.Key, "^[A-Z]+$"))
            .GroupBy(p => p.Key)
            .ToDictionary(g => g.Key, g => g.First().Value);

        /// <summary>
        /// Splits "D100" into its device name and number; false when the name is no known device
        /// or the number does not fit the device's radix.
        /// </summary>
        private static bool Split(string szDevice, out string name, out ulong number)
        {
            name = null;
            number = 0;
            if (string.IsNullOrEmpty(szDevice))
            {
                return false;
            }
            string text = szDevice.Trim().ToUpperInvariant();
            // The longest device name that prefixes the text wins (e.g. "SD" before "S").
            foreach (var candidate in s_NameToCode.Keys.Where(k => text.StartsWith(k, StringComparison.Ordinal)).OrderByDescending(k => k.Length))
            {
                string digits = text.Substring(candidate.Length);
                NumberStyles style = s_HexDevices.Contains(candidate) ? NumberStyles.AllowHexSpecifier : NumberStyles.None;
                if (digits.Length > 0 && ulong.TryParse(digits, style, CultureInfo.InvariantCulture, out number))
                {
                    name = candidate;
                    return true;
                }
            }
            return false;
        }

        public bool IsDeviceString(string szDevice)
        {
            string name;
            ulong number;
            return Split(szDevice, out name, out number);
        }

        /// <summary>The device code of a device string (0 when it is none) and its extension code (0).</summary>
        public void GetDeviceCode(string szDevice, out byte byDeviceCode, out byte byExtensionCode)
        {
            string name;
            ulong number;
            byDeviceCode = Split(szDevice, out name, out number) ? s_NameToCode[name] : (byte)0;
            byExtensionCode = 0;
        }

        /// <summary>The device number of a device string (0 when it is none).</summary>
        public ulong GetDeviceNo(string szDevice)
        {
            string name;
            ulong number;
            return Split(szDevice, out name, out number) ? number : 0;
        }

        /// <summary>
        /// The device string of a device code and number; empty for an unknown code. The other
        /// arguments (extension number, indexing, format) are not used by the stand-in devices.
        /// </summary>
        public string GetDeviceString(byte byDeviceCode, byte byExtensionCode, uint dwDeviceNo, uint dwExtensionNo, bool bIndex, int iFormat)
        {
            foreach (var pair in s_NameToCode)
            {
                if (pair.Value == byDeviceCode)
                {
                    string number = s_HexDevices.Contains(pair.Key)
                        ? dwDeviceNo.ToString("X", CultureInfo.InvariantCulture)
                        : dwDeviceNo.ToString(CultureInfo.InvariantCulture);
                    return pair.Key + number;
                }
            }
            return string.Empty;
        }

        /// <summary>The device string in its normal form ("d0100" gives "D100"); unchanged when it is none.</summary>
        public string Normalize(string szDevice)
        {
            string name;
            ulong number;
            if (!Split(szDevice, out name, out number))
            {
                return szDevice;
            }
            return name + (s_HexDevices.Contains(name)
                ? number.ToString("X", CultureInfo.InvariantCulture)
                : number.ToString(CultureInfo.InvariantCulture));
        }
    }
}
