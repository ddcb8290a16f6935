namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Error positions for a settings row. They mostly follow the column order of SimpleCPUColType
    /// but start at 1 and skip the separator columns, so the two numberings cannot be swapped for
    /// each other. Example: PLCNo is position 6 here and column 7 in the grid.
    /// </summary>
    internal static class SimCPUCommErrCode {
        
        /// <summary>
        /// Connect pattern.
        /// </summary>
        public const uint ConnectPattern = 1;
        
        /// <summary>
        /// Communication setting type.
        /// </summary>
        public const uint CommSettingType = 2;
        
        /// <summary>
        /// Communication setting value.
        /// </summary>
        public const uint CommSettingValue = 3;
        
        /// <summary>
        /// Communication target transfer source.
        /// </summary>
        public const uint CommTargetSrcTrans = 4;
        
        /// <summary>
        /// Communication target transfer destination.
        /// </summary>
        public const uint CommTargetDstTrans = 5;
        
        /// <summary>
        /// Comm Target PLCNo number index.
        /// </summary>
        public const uint PLCNo = 6;
        
        /// <summary>
        /// Bit device point number.
        /// </summary>
        public const uint BitDevicePoint = 7;
        
        /// <summary>
        /// Device transfer source.
        /// </summary>
        public const uint BitDeviceSrcTransType = 8;
        
        /// <summary>
        /// Device transfer source start number.
        /// </summary>
        public const uint BitDeviceSrcTransTopNo = 9;
        
        /// <summary>
        /// Device transfer source end number.
        /// </summary>
        public const uint BitDeviceSrcTransLastNo = 10;
        
        /// <summary>
        /// Transfer destination.
        /// </summary>
        public const uint BitDeviceDstTransType = 11;
        
        /// <summary>
        /// Transfer destination start number.
        /// </summary>
        public const uint BitDeviceDstTransTopNo = 12;
        
        /// <summary>
        /// Transfer destination end number.
        /// </summary>
        public const uint BitDeviceDstTransLastNo = 13;
        
        /// <summary>
        ///  Word device point number.
        /// </summary>
        public const uint WordDevicePoint = 14;
        
        /// <summary>
        /// Transfer source.
        /// </summary>
        public const uint WordDeviceSrcTransType = 15;
        
        /// <summary>
        /// Transfer source start number.
        /// </summary>
        public const uint WordDeviceSrcTransTopNo = 16;
        
        /// <summary>
        /// Transfer source end number.
        /// </summary>
        public const uint WordDeviceSrcTransLastNo = 17;
        
        /// <summary>
        /// Transfer destination.
        /// </summary>
        public const uint WordDeviceDstTransType = 18;
        
        /// <summary>
        /// Transfer destination start number.
        /// </summary>
        public const uint WordDeviceDstTransTopNo = 19;
        
        /// <summary>
        /// Transfer destination end number.
        /// </summary>
        public const uint WordDeviceDstTransLastNo = 20;
        
        /// <summary>
        /// Communication timeout time.
        /// </summary>
        public const uint CommTimeOutTime = 21;
        
        /// <summary>
        /// Communication retry count.
        /// </summary>
        public const uint CommRetryCount = 22;
        
        /// <summary>
        /// Error listen time.
        /// </summary>
        public const uint ErrorListenTime = 23;
        
        /// <summary>
        /// Comment.
        /// </summary>
        public const uint Comment = 24;
        
        /// <summary>
        /// CommStartWaitTime.
        /// </summary>
        public const uint CommStartWaitTime = 25;
    }
}
