namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Output device names. Their numeric codes are in WriteDevice.
    /// </summary>
    internal static class StrWriteDevice {
        
        /// <summary>
        /// Device of output RY (Bit).
        /// </summary>
        public const string RY = "RY";
        
        /// <summary>
        /// Device of output RWw (Word).
        /// </summary>
        public const string RWw = "RWw";
    }
}
