/*
 * Unit kind codes for a communication target. UnitKind_None is 0, and the other values are
 * scattered between 25 and 42, so compare against these constants and not against a numeric range.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class SimpleCPUCommunicateTargetUnitKind {
        
        public const uint UnitKind_None = 0;
        
        public const uint UnitKind_KEYENCE = 33;
        
        public const uint UnitKind_Yokogawa = 38;
        
        public const uint UnitKind_GalrilorAnS = 25;
        
        public const uint UnitKind_GalrilorFX3 = 26;
        
        public const uint UnitKind_Siemens = 40;
        
        public const uint UnitKind_FujiElec = 41;
        
        public const uint UnitKind_Jtekt = 42;
    }
}
