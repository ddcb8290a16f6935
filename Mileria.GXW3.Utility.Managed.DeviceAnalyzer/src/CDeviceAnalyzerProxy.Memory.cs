// Device kinds and extended device strings of CDeviceAnalyzerProxy that the device memory editor
// (245) and the PLC data dialogs use and the decompiled proxy does not hold. A local device string
// starts with '#' (DevicePCode_MODLOCAL), a safety device with "SA\" (DevicePCode_EXTSA); R and ZR
// are the file registers, ER the extended file register.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Mileria.GXW3.Utility.Managed.DeviceAnalyzer
{
    public partial class CDeviceAnalyzerProxy
    {
        private const string LocalPrefix = "#";
        private const string SafetyPrefix = "SA\\";

        /// <summary>Devices that are never local: I/O, link, special, file register and module devices.</summary>
        private static readonly HashSet<string> s_GlobalOnlyDevices = new HashSet<string>
        {
            "X", "Y", "DX", "DY", "B", "W", "SB", "SW", "SM", "SD", "R", "ZR", "ER", "J", "U", "G",
        };

        /// <summary>The device string without its local or safety prefix.</summary>
        private static string StripPrefix(string szDevice)
        {
            string text = (szDevice ?? string.Empty).Trim().ToUpperInvariant();
            if (text.StartsWith(LocalPrefix, StringComparison.Ordinal))
            {
                return text.Substring(LocalPrefix.Length);
            }
            if (text.StartsWith(SafetyPrefix, StringComparison.Ordinal))
            {
                return text.Substring(SafetyPrefix.Length);
            }
            return text;
        }

        private static string DeviceName(string szDevice)
        {
            string name;
            ulong number;
            return Split(StripPrefix(szDevice), out name, out number) ? name : null;
        }

        public bool IsLocalDevice(string szDevice)
        {
            return (szDevice ?? string.Empty).Trim().StartsWith(LocalPrefix, StringComparison.Ordinal) && DeviceName(szDevice) != null;
        }

        public bool IsSafetyDevice(string szDevice)
        {
            return (szDevice ?? string.Empty).Trim().ToUpperInvariant().StartsWith(SafetyPrefix, StringComparison.Ordinal) && DeviceName(szDevice) != null;
        }

        public bool IsFileRegister(string szDevice)
        {
            string name = DeviceName(szDevice);
            return name == "R" || name == "ZR";
        }

        public bool IsExtFileRegister(string szDevice)
        {
            return DeviceName(szDevice) == "ER";
        }

        /// <summary>
        /// The local device name of a device code ("#D" for D), empty when that device cannot be
        /// local or the code is unknown.
        /// </summary>
        public string GetLocalDeviceType(byte byDeviceCode, byte byExtensionCode)
        {
            foreach (var pair in s_NameToCode)
            {
                if (pair.Value == byDeviceCode)
                {
                    return s_GlobalOnlyDevices.Contains(pair.Key) ? string.Empty : LocalPrefix + pair.Key;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The device string of a device code and number, with ".bit" (hexadecimal) when bBit is
        /// set and the local prefix when bLocal is set; empty for an unknown code.
        /// </summary>
        public string GetDeviceStringEx(byte byDeviceCode, byte byExtensionCode, ulong ullDeviceNo, uint dwExtensionNo, bool bBit, byte byBitNo, bool bLocal)
        {
            string device = GetDeviceString(byDeviceCode, byExtensionCode, (uint)ullDeviceNo, dwExtensionNo, false, 0);
            if (device.Length == 0)
            {
                return device;
            }
            if (bBit)
            {
                device += "." + byBitNo.ToString("X", CultureInfo.InvariantCulture);
            }
            return bLocal ? LocalPrefix + device : device;
        }

        /// <summary>GetDeviceStringEx for the memory dump's devices (timers and counters included).</summary>
        public string GetDeviceStringExTC(byte byDeviceCode, byte byExtensionCode, ulong ullDeviceNo, uint dwExtensionNo, bool bBit, byte byBitNo, bool bLocal)
        {
            return GetDeviceStringEx(byDeviceCode, byExtensionCode, ullDeviceNo, dwExtensionNo, bBit, byBitNo, bLocal);
        }
    }
}
