namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Lot counts per device kind.
    /// </summary>
    internal static class SimpleCPUDeviceLot {
        
        /// <summary>
        /// Lot count for bit device is 1.
        /// </summary>
        public const ushort Lot1 = 1;
        
        /// <summary>
        /// Lot count for Word devie is 16.
        /// </summary>
        public const ushort Lot16 = 16;
    }
}
