/*
 * Write data values for RY bits: 1 for ON, 0 for OFF.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class WriteData {
        public const int RYON = 1;
        public const int RYOFF = 0;
    }
}
