/*
 * Station number limits: 1 to 64, or 1 to 32 where MaxFXV applies.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class StationNoRange {
        
        public const int Max = 64;
        
        public const int Min = 1;
        
        public const int MaxFXV = 32;
    }
}
