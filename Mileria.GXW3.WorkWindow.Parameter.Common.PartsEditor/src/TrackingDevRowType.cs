namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    
    
    /// <summary>
    /// Row indexes of the tracking grid. Value is row 2, which leaves row 1 between Title and
    /// Value.
    /// </summary>
    internal static class TrackingDevRowType {
        
        /// <summary>
        /// Title.
        /// </summary>
        public const int Title = 0;
        
        /// <summary>
        /// Value.
        /// </summary>
        public const int Value = 2;
        
        /// <summary>
        /// All.
        /// </summary>
        public const int All = -1;
    }
}
