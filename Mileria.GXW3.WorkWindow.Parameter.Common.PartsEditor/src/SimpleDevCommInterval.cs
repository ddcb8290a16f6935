namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Wait time limits. The default of 100 lies inside the range 1 to 65535.
    /// </summary>
    internal static class SimpleDevCommInterval {
        
        /// <summary>
        /// Max range for wait time.
        /// </summary>
        public const ushort Max = 65535;
        
        /// <summary>
        /// Min range for wait time.
        /// </summary>
        public const ushort Min = 1;
        
        /// <summary>
        /// Initial value for wait time.
        /// </summary>
        public const ushort Default = 100;
    }
}
