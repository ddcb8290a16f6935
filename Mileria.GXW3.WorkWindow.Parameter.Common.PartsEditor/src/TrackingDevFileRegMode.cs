namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// File register modes.
    /// </summary>
    internal static class TrackingDevFileRegMode {
        /// <summary>
        /// 0 means no file register.
        /// </summary>
        public const uint None = 0;
        
        /// <summary>
        /// Program file register.
        /// </summary>
        public const uint Program = 1;
        
        /// <summary>
        /// Common file register.
        /// </summary>
        public const uint Common = 2;
    }
}
