/*
 * Multiplier setting codes. The values are not the multipliers themselves; for example, times32 is
 * 32773.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class Times {
        public const int times4 = 2;
        public const int times16 = 4;
        public const int times32 = 32773;
        public const int times64 = 32774;
        public const int times128 = 32775;
    }
}
