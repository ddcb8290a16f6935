namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Values for the communication setting type column.
    /// </summary>
    internal static class SimpleCPUCommunicateCommSettingType {
        
        /// <summary>
        /// On request
        /// </summary>
        public const int OnRequest = 0;
        
        /// <summary>
        /// Fixed interval
        /// </summary>
        public const int FixedIntrvl = 1;
    }
}
