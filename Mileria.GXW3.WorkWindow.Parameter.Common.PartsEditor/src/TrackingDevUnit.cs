/*
 * Size multipliers: K is 1024 and M is 1024 squared, which is 1048576.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class TrackingDevUnit {
        public const int UnitK = 1024;
        public const int UnitM = 1024 * 1024;
    }
}
