namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    
    
    /// <summary>
    /// Column indexes of the tracking grid.
    /// </summary>
    internal static class TrackingDevColType {
        
        /// <summary>
        /// TrackingBlockNo col No.
        /// </summary>
        public const int TrackingBlockNo = 0;
        
        /// <summary>
        /// GlobalDevSetting col No.
        /// </summary>
        public const int GlobalDevSetting = 1;
        
        /// <summary>
        /// LocalDevSetting col No.
        /// </summary>
        public const int LocalDevSetting = 2;
        
        /// <summary>
        /// GlobalLabelSetting col No.
        /// </summary>
        public const int GlobalLabelSetting = 3;
        
        /// <summary>
        /// LocalLabelSetting col No.
        /// </summary>
        public const int LocalLabelSetting = 4;
        
        /// <summary>
        /// UnitLabelExSetting col No.
        /// </summary>
        public const int UnitLabelExSetting = 5;
        
        /// <summary>
        /// BlockSize col No.
        /// </summary>
        public const int BlockSize = 6;
        
        /// <summary>
        /// Max col.
        /// </summary>
        public const int Max = 7;
        
        /// <summary>
        /// Value.
        /// </summary>
        public const int Value = 1;
        
        /// <summary>
        /// All.
        /// </summary>
        public const int All = -1;
        
        /// <summary>
        /// None.
        /// </summary>
        public const int None = -1;
        
        /// <summary>
        /// Begin col No.
        /// This property shold be always "0".
        /// </summary>
        public const int FixBegin = 0;
    }
}
