/*
 * Start X/Y limits: minimum 0, CPU 15872, unit 4080; both maxima are multiples of InputUnitXY
 * (16).
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class StratXY_MaxMin {
        public const uint CPU = 15872;
        
        public const uint Unit = 4080;
        
        public const uint Min = 0;
        
        public const uint InputUnitXY = 16;
    }
}
