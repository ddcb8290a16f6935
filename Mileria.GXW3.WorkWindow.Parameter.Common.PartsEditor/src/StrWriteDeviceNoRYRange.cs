/*
 * Text bounds 0000h to 037Fh, the string form of WriteDeviceNoRYRange's 0 to 895.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class StrWriteDeviceNoRYRange {
        public const string Max = "037Fh";
        public const string Min = "0000h";
    }
}
