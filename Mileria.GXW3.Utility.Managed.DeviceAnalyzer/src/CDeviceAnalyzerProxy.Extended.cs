// Whether an extended device string carries an index register, which the modify value log (158)
// asks of the devices it lists and the decompiled proxy does not hold.
using System.Text.RegularExpressions;

namespace Mileria.GXW3.Utility.Managed.DeviceAnalyzer
{
    public partial class CDeviceAnalyzerProxy
    {
        /// <summary>
        /// True when the device is an extended device (a modifier, a backslash and a device, as
        /// "U3\G100" or "J1\W10") whose modifier or device ends in an index register, as
        /// "U3\G100Z2" or "U3Z1\G100".
        /// </summary>
        public bool HasIndexForExtendedDevice(string szDevice)
        {
            string s = szDevice ?? string.Empty;
            int yen = s.IndexOf('\\');
            if (yen <= 0 || yen == s.Length - 1)
            {
                return false;
            }
            Match m = Regex.Match(s.Substring(0, yen), "L?Z[0-9]+$", RegexOptions.IgnoreCase);
            return (m.Success && m.Index > 0) || HasIndexForDevice(s.Substring(yen + 1));
        }
    }
}
