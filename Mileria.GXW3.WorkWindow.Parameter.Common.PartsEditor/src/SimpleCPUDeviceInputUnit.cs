namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Input steps for device point counts: bit devices go in steps of 16, word devices in steps of
    /// 1.
    /// </summary>
    internal static class SimpleCPUDeviceInputUnit {
        
        /// <summary>
        /// Bit device input unit (16 points).
        /// </summary>
        public const uint BitDeviceUnit = 16;
        
        /// <summary>
        /// Word device input unit (1 device).
        /// </summary>
        public const uint WordDeviceUnit = 1;
    }
}
