// Device stepping of CDeviceAnalyzerProxy that the binary watch dialog (010) and the device tools
// call and the decompiled proxy does not hold: a device string moved on by a number of devices,
// and whether a device string carries an index register ("Z" or "LZ" and its number).
using System.Globalization;
using System.Text.RegularExpressions;

namespace Mileria.GXW3.Utility.Managed.DeviceAnalyzer
{
    public partial class CDeviceAnalyzerProxy
    {
        /// <summary>True when the device string ends in an index register, as "D100Z2" or "D100LZ1".</summary>
        public bool HasIndexForDevice(string szDevice)
        {
            string name;
            ulong number;
            Match m = Regex.Match(szDevice ?? string.Empty, "L?Z[0-9]+$", RegexOptions.IgnoreCase);
            return m.Success && m.Index > 0 && Split(szDevice.Substring(0, m.Index), out name, out number);
        }

        /// <summary>The device dwIncrease devices on ("D100" and 3 give "D103", "X1F" and 1 "X20"); empty when it is no device.</summary>
        public string IncreaseDeviceNo(string szDevice, uint dwIncrease)
        {
            string name;
            ulong number;
            if (!Split(szDevice, out name, out number))
            {
                return string.Empty;
            }
            ulong next = number + dwIncrease;
            return name + (s_HexDevices.Contains(name)
                ? next.ToString("X", CultureInfo.InvariantCulture)
                : next.ToString(CultureInfo.InvariantCulture));
        }
    }
}

namespace Mileria.GXW3.Utility.Managed.DeviceAnalyzer
{
    // The questions of the ST window (239) about index modification.
    public partial class CDeviceAnalyzerProxy
    {
        /// <summary>True when the device ends in a local index register (the local prefix before the index, as "D100" + local "Z2").</summary>
        public bool IsLocalIndexForDevice(string szDevice)
        {
            string s = (szDevice ?? string.Empty).Trim();
            Match m = Regex.Match(s, Regex.Escape(LocalPrefix) + "L?Z[0-9]+$", RegexOptions.IgnoreCase);
            return m.Success && m.Index > 0;
        }

        /// <summary>True when the modifier or the device of an extended device ("U3\G100") ends in a local index register.</summary>
        public bool IsLocalIndexForExtendedDevice(string szDevice)
        {
            string s = szDevice ?? string.Empty;
            int yen = s.IndexOf('\\');
            if (yen <= 0 || yen == s.Length - 1)
            {
                return false;
            }
            return IsLocalIndexForDevice(s.Substring(0, yen)) || IsLocalIndexForDevice(s.Substring(yen + 1));
        }

        /// <summary>The kind of the device itself, without its index modification ("D100Z2" gives the kind of "D100", "Z2" the index kind).</summary>
        public short GetDeviceRawKind(string szDevice)
        {
            string s = (szDevice ?? string.Empty).Trim();
            Match m = Regex.Match(s, "(" + Regex.Escape(LocalPrefix) + ")?L?Z[0-9]+$", RegexOptions.IgnoreCase);
            return GetDeviceKind(m.Success && m.Index > 0 ? s.Substring(0, m.Index) : s);
        }
    }
}
