/*
 * Text bounds for RWw device numbers: 0000h to 07FFh (0 to 2047), or 0040h (64) for MaxFXV.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    
    
    internal static class StrWriteDeviceNoRWwRange {
        public const string Max = "07FFh";
        public const string Min = "0000h";
        public const string MaxFXV = "0040h";
    }
}
