// The device string as the controller's device record (EDevice) holds it, which the ladder
// editor's local index check (089) reads and the decompiled proxy does not hold: the device's
// code and number; for an index-modified device ("D100Z2", "D100LZ1") the table type in bits 4-6
// of the status's upper byte (0 for Z, 3 for LZ) and the index register number in bits 10-15 of
// the link status. The stand-in devices carry no sign, no specifications and no link block.
using System.Text.RegularExpressions;

namespace Mileria.GXW3.Utility.Managed.DeviceAnalyzer
{
    public partial class CDeviceAnalyzerProxy
    {
        /// <summary>Status bit telling that an index table is given (the upper byte not zero).</summary>
        private const ushort EDeviceIndexed = 0x0100;

        public void GetEDeviceCode(string szDevice, ref byte byNumberSign, ref byte byDeviceKind, ref uint dwStartNumber,
            ref uint dwSpecifications, ref ushort wStatus, ref ushort wLinkStatus, ref byte byLinkBlockNumber, ref byte byLinkStationNumber)
        {
            string text = (szDevice ?? string.Empty).Trim();
            ushort status = 0;
            ushort linkStatus = 0;
            Match m = Regex.Match(text, "(L?)Z([0-9]+)$", RegexOptions.IgnoreCase);
            if (m.Success && m.Index > 0)
            {
                int tableType = m.Groups[1].Length > 0 ? 3 : 0;
                int register = int.Parse(m.Groups[2].Value) & 0x3F;
                status = (ushort)(EDeviceIndexed | (tableType << 12));
                linkStatus = (ushort)(register << 10);
                text = text.Substring(0, m.Index);
            }
            string name;
            ulong number;
            if (!Split(text, out name, out number))
            {
                return;
            }
            byNumberSign = 0;
            byDeviceKind = s_NameToCode[name];
            dwStartNumber = (uint)number;
            dwSpecifications = 0;
            wStatus = status;
            wLinkStatus = linkStatus;
            byLinkBlockNumber = 0;
            byLinkStationNumber = 0;
        }
    }
}
