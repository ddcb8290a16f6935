/*
 * RWw device number limits 0 to 2047, or 0x40 (64) for MaxFXV.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    
    
    internal static class WriteDeviceNoRWwRange {
        public const int Max = 2047;
        public const int Min = 0;
        public const int MaxFXV = 0x40;
    }
}
