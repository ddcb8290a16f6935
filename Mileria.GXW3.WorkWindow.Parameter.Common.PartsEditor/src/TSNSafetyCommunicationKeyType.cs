namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Key characters checked during input.
    /// </summary>
    internal static class TSNSafetyCommunicationKeyType {
        
        /// <summary>
        /// Delete.
        /// </summary>
        public const char Delete = '\x07';
        
        /// <summary>
        /// BackSpace.
        /// </summary>
        public const char BackSpace = '\b';
        
        /// <summary>
        /// Ctrl.
        /// </summary>
        public const char Ctrl = '\r';
    }
}
