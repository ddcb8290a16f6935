/*
 * Numeric bases 10 and 16 for decimal and hexadecimal, in the form a radix argument such as
 * Convert.ToString takes.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class SimpleCPUBaseNumber {
        
        /// <summary>
        /// Decimal
        /// </summary>
        public const int BaseDec = 10;
        
        /// <summary>
        /// Hexadecimal
        /// </summary>
        public const int BaseHex = 16;
    }
}
