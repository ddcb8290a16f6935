namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Device names used in the condition input.
    /// </summary>
    internal static class StrConditionDevice {
        
        /// <summary>
        /// Device of input RX (Bit).
        /// </summary>
        public const string RX = "RX";
        
        /// <summary>
        /// Device of input SB (Word).
        /// </summary>
        public const string SB = "SB";
    }
}
