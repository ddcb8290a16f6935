/*
 * Text forms of StationNoRange's Min, Max and MaxFXV values: 1, 64 and 32.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class StrStationNoRange {
        public const string Max = "64";
        public const string Min = "1";
        public const string MaxFXV = "32";
    }
}
