using System.Text.RegularExpressions;

namespace Mileria.GXW3.Utility.Managed.DeviceAnalyzer
{
    // GetRadixType is called by the dialogs that show device numbers (forced ON/OFF, PLC data
    // operation) and is not in the first commit: the radix a device's number is written in.
    public partial class CDeviceAnalyzerProxy
    {
        /// <summary>The bit and word devices numbered in hexadecimal; the others count in decimal.</summary>
        private static readonly Regex s_hexDevice = new Regex("^(SB|SW|DX|DY|X|Y|B|W)[0-9A-F]+$", RegexOptions.IgnoreCase);
        private static readonly Regex s_decDevice = new Regex("^[A-Z]+[0-9]+$", RegexOptions.IgnoreCase);

        /// <summary>The radix of the device's number; UNDEFINE_NUMBER for no device name.</summary>
        public RadixType GetRadixType(string device)
        {
            string name = (device ?? string.Empty).Trim();
            return s_hexDevice.IsMatch(name) ? RadixType.HEX : s_decDevice.IsMatch(name) ? RadixType.DEC : RadixType.UNDEFINE_NUMBER;
        }
    }
}
