namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Radix values for device numbers.
    /// </summary>
    internal static class SimpleCPURadix {
        
        /// <summary>
        /// Octal.
        /// </summary>
        public const int Radix_8 = 8;
        
        /// <summary>
        /// Decimal.
        /// </summary>
        public const int Radix_10 = 10;
        
        /// <summary>
        /// Hexadecimal.
        /// </summary>
        public const int Radix_16 = 16;
    }
}
