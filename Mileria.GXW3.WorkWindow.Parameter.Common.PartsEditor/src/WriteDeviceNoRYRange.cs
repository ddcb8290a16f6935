/*
 * RY device number limits 0 to 895, written as 037Fh in StrWriteDeviceNoRYRange.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    
    
    internal static class WriteDeviceNoRYRange {
        public const int Max = 895;
        public const int Min = 0;
    }
}
