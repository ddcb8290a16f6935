namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    
    
    /// <summary>
    /// Output device codes, matching the names in StrWriteDevice.
    /// </summary>
    internal static class WriteDevice {
        
        /// <summary>
        /// Device of output RY (Bit).
        /// </summary>
        public const int RY = 3;
        
        /// <summary>
        /// Device of output RWw (Word).
        /// </summary>
        public const int RWw = 4;
    }
}
