// Device-string forms the native device analyser reads and the decompiled proxy does not hold,
// called by the ST symbol indexer (190): "D0:F" is a device with a data-type suffix (the ST
// lexer's ":letters" suffix). Index registers and stepping are in CDeviceAnalyzerProxy.Increase.cs.
using System.Text.RegularExpressions;

namespace Mileria.GXW3.Utility.Managed.DeviceAnalyzer
{
    public partial class CDeviceAnalyzerProxy
    {
        private static readonly Regex s_suffix = new Regex(@"^(.+):([A-Z]+)$", RegexOptions.IgnoreCase);

        /// <summary>True for a device followed by a known data-type suffix ("D0:F").</summary>
        public bool HasSuffix(string szDevice)
        {
            return GetSuffixDataType(szDevice) != DataType.TYPE_UNDEFINE;
        }

        /// <summary>
        /// The data type a suffix gives the device: F single float, D double word, U unsigned
        /// word pair, L long; TYPE_UNDEFINE without a known suffix.
        /// </summary>
        public DataType GetSuffixDataType(string szDevice)
        {
            Match m = s_suffix.Match(Trimmed(szDevice));
            if (!m.Success || !IsDeviceString(m.Groups[1].Value))
            {
                return DataType.TYPE_UNDEFINE;
            }
            switch (m.Groups[2].Value.ToUpperInvariant())
            {
                case "F": return DataType.Float;
                case "D": return DataType.Double;
                case "U": return DataType.UnsignedInt;
                case "L": return DataType.SignedLong;
                default: return DataType.TYPE_UNDEFINE;
            }
        }
    }
}
