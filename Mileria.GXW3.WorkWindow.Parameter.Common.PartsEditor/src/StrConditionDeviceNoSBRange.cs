/*
 * Text bounds for SB device numbers, 0000h to 01FFh, which is 0 to 511.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class StrConditionDeviceNoSBRange {
        public const string Max = "01FFh";
        public const string Min = "0000h";
    }
}
