// Device-string forms the native device analyser reads and the decompiled proxy does not hold;
// called by the ST symbol indexer (190), the binary watch (010), the intelligent module
// parameter (084) and the device comment setting (274). Written from those callers: "D10Z2" is a
// device with an index register, "D0:F" a device with a data-type suffix (the ST lexer's
// ":letters" suffix), and IncreaseDeviceNo steps a device number in the device's own radix.
using System.Text.RegularExpressions;

namespace Mileria.GXW3.Utility.Managed.DeviceAnalyzer
{
    public partial class CDeviceAnalyzerProxy
    {
        private static readonly Regex s_indexed = new Regex(@"^(.+?)(?:Z|LZ)[0-9]+$", RegexOptions.IgnoreCase);
        private static readonly Regex s_suffix = new Regex(@"^(.+):([A-Z]+)$", RegexOptions.IgnoreCase);

        /// <summary>True for a device modified by an index register ("D10Z2").</summary>
        public bool HasIndexForDevice(string szDevice)
        {
            Match m = s_indexed.Match(Trimmed(szDevice));
            return m.Success && IsDeviceString(m.Groups[1].Value);
        }

        /// <summary>The device with its number raised by increaseNo ("D100", 10 gives "D110"; "X0F", 1 gives "X10").</summary>
        public string IncreaseDeviceNo(string szDevice, uint increaseNo)
        {
            string name;
            ulong number;
            if (!Split(szDevice, out name, out number))
            {
                throw TransferException(ResultCode.DeviceNameError);
            }
            return Normalize(name + (s_HexDevices.Contains(name)
                ? (number + increaseNo).ToString("X")
                : (number + increaseNo).ToString()));
        }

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
