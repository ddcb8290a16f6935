/*
 * Setting value limits 1 to 65535, with 0 used for an empty entry and an input length limit of 4.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class UdDataRange {
        public const uint Empty = 0;
        public const uint SettingMin = 1;
        public const uint SettingMax = 65535;
        public const uint MaxLength = 4;
    }
}
