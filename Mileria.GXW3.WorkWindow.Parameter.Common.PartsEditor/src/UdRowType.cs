namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    
    
    /// <summary>
    /// Row indexes of the Ud grid.
    /// </summary>
    internal static class UdRowType {
        
        /// <summary>
        /// Title.
        /// </summary>
        public const int Title = 0;
        
        /// <summary>
        /// Value.
        /// </summary>
        public const int Value = 1;
        
        /// <summary>
        /// All.
        /// </summary>
        public const int All = -1;
    }
}
