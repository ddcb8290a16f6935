/*
 * Decimal text bounds 0 to 65535, matching WriteDataRange's integer limits.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class StrWriteDataDecRange {
        public const string Max = "65535";
        public const string Min = "0";
    }
}
