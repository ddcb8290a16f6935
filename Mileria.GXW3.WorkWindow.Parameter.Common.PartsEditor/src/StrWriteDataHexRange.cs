/*
 * Hex text bounds 0000h to FFFFh, the same 0 to 65535 range.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class StrWriteDataHexRange {
        public const string Max = "FFFFh";
        public const string Min = "0000h";
    }
}
