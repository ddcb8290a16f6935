// Device symbols and stepping back of CDeviceAnalyzerProxy that the intelligent parameter window's
// device manager (084) calls and the decompiled proxy does not hold.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Mileria.GXW3.Utility.Managed.DeviceAnalyzer
{
    public partial class CDeviceAnalyzerProxy
    {
        /// <summary>The device dwDecrease devices back ("D103" and 3 give "D100"); empty when it is no device or would fall below 0.</summary>
        public string DecreaseDeviceNo(string szDevice, uint dwDecrease)
        {
            string name;
            ulong number;
            if (!Split(szDevice, out name, out number) || number < dwDecrease)
            {
                return string.Empty;
            }
            ulong next = number - dwDecrease;
            return name + (s_HexDevices.Contains(name)
                ? next.ToString("X", CultureInfo.InvariantCulture)
                : next.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The device's symbol with any unit/module prefix ("U0\G" for "U0\G100") and its base symbol
        /// without it ("G"); for a plain device both are the name ("D" for "D100").
        /// </summary>
        public void GetDeviceSymbolString(string szDevice, out string szSymbol, out string szSymbolBase)
        {
            string text = (szDevice ?? string.Empty).Trim().ToUpperInvariant();
            int sep = text.LastIndexOf('\\');
            string prefix = sep < 0 ? string.Empty : text.Substring(0, sep + 1);
            string rest = text.Substring(sep + 1);
            string name;
            ulong number;
            szSymbolBase = Split(rest, out name, out number) ? name : Regex.Match(rest, "^[A-Z]*").Value;
            szSymbol = prefix + szSymbolBase;
        }
    }
}
