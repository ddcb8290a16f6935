namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Trigger values for device communication.
    /// </summary>
    internal static class SimpleDevCommTrigger {
        
        /// <summary>
        /// Communictaion trigger for Request.
        /// </summary>
        public const byte Request = 0;
        
        /// <summary>
        /// Communictaion trigger for FixedInterval.
        /// </summary>
        public const byte FixedInterval = 1;
    }
}
