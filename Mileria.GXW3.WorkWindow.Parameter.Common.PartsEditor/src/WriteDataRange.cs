/*
 * Integer write data limits 0 to 65535, the full 16-bit unsigned range.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    
    
    internal static class WriteDataRange {
        public const int Max = 65535;
        public const int Min = 0;
    }
}
