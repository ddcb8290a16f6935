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
