namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    
    
    /// <summary>
    /// Column indexes of the Ud grid.
    /// </summary>
    internal static class UdColType {
        
        /// <summary>
        /// No col no.
        /// </summary>
        public const int No = 0;
        
        /// <summary>
        /// Setting col no.
        /// </summary>
        public const int Setting = 1;
        
        /// <summary>
        /// Max col.
        /// </summary>
        public const int Max = 2;
        
        /// <summary>
        /// All.
        /// </summary>
        public const int All = -1;
        
        /// <summary>
        /// Begin col No.
        /// This property shold be always "0".
        /// </summary>
        public const int FixBegin = 0;
        
        /// <summary>
        /// Last col No.
        /// This property shold be always "No".
        /// </summary>
        public const int FixLast = 0;
    }
}
