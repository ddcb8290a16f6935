using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor
{
    public partial class DataHandler
    {
        /// <summary>
        /// A BOOL label is served from a bit device (M, SM, L, F, V, S, X, Y, B, SB, DX, DY, RX, RY, ...).
        /// </summary>
        private static bool IsValidBoolDevice(Variable var, bool isArray)
        {
            var device = var as Device;
            return device != null && device.Symbol <= DeviceSymbol.RY;
        }

        /// <summary>
        /// A word, double word, real or string label is served from a word device (D, SD, FD, G, VD,
        /// R, ZR, W, SW).
        /// </summary>
        private static bool IsValidWordOrStringDevice(Variable var, bool isString)
        {
            var device = var as Device;
            return device != null && device.Symbol >= DeviceSymbol.D && device.Symbol <= DeviceSymbol.SW;
        }
    }
}
