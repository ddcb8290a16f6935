namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Protocol number limits. Numbering starts at 1, so a value of 0 is out of range.
    /// </summary>
    internal static class SimpleDevCommProtocolNoRange {
        
        /// <summary>
        /// Max protocol no for normal.
        /// </summary>
        public const ushort Max_Normal = 256;
        
        /// <summary>
        /// Max protocol no for extension 1.
        /// </summary>
        public const ushort Max_Extend1 = 512;
        
        /// <summary>
        /// Min protocol no.
        /// </summary>
        public const ushort Min = 1;
    }
}
