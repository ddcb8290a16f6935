namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Resource setting values, which select between the Normal and Extend1 limits.
    /// </summary>
    internal static class SimpleDevCommResourceSetting {
        
        /// <summary>
        /// Resource setting for Normal.
        /// </summary>
        public const int Normal = 0;
        
        /// <summary>
        /// Resource setting for Extend1.
        /// </summary>
        public const int Extend1 = 1;
    }
}
