namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Column indexes of the settings grid. The separator columns sit between the source and
    /// destination groups and take no input, so the editable range from EditBeginCol to EditLastCol
    /// includes cells that are never edited.
    /// </summary>
    internal static class SimpleCPUColType {
        
        /// <summary>
        /// All.
        /// </summary>
        public const int All = -1;
        
        /// <summary>
        /// None.
        /// </summary>
        public const int None = -1;
        
        /// <summary>
        /// Setting no col no.
        /// </summary>
        public const int SettingNo = 0;
        
        /// <summary>
        /// Connect pattern col no.
        /// </summary>
        public const int ConnectPattern = 1;
        
        /// <summary>
        /// Communication setting type setting col no.
        /// </summary>
        public const int CommSettingType = 2;
        
        /// <summary>
        /// Communication setting value setting col no.
        /// </summary>
        public const int CommSettingValue = 3;
        
        /// <summary>
        /// Communication target transfer source setting col no.
        /// </summary>
        public const int CommTargetSrcTrans = 4;
        
        /// <summary>
        /// Communication target separator col no.
        /// </summary>
        public const int CommTargetSeparator = 5;
        
        /// <summary>
        /// Communication target transfer destination setting col no.
        /// </summary>
        public const int CommTargetDstTrans = 6;
        
        /// <summary>
        /// PLCNo col no.
        /// </summary>
        public const int PLCNo = 7;
        
        /// <summary>
        /// Bit device point number setting col no.
        /// </summary>
        public const int BitDevicePoint = 8;
        
        /// <summary>
        /// Bit device transfer source type setting col no.
        /// </summary>
        public const int BitDeviceSrcTransType = 9;
        
        /// <summary>
        /// Bit device transfer source start number col no.
        /// </summary>
        public const int BitDeviceSrcTransTopNo = 10;
        
        /// <summary>
        /// Bit device transfer source end number setting col no.
        /// </summary>
        public const int BitDeviceSrcTransLastNo = 11;
        
        /// <summary>
        /// Bit device connect symbol col no.
        /// </summary>
        public const int BitDeviceSeparator = 12;
        
        /// <summary>
        /// Bit device transfer destination type setting col no.
        /// </summary>
        public const int BitDeviceDstTransType = 13;
        
        /// <summary>
        /// Bit device transfer destination start number col no.
        /// </summary>
        public const int BitDeviceDstTransTopNo = 14;
        
        /// <summary>
        /// Bit device transfer destination end number setting col no.
        /// </summary>
        public const int BitDeviceDstTransLastNo = 15;
        
        /// <summary>
        /// Word device point number setting col no.
        /// </summary>
        public const int WordDevicePoint = 16;
        
        /// <summary>
        /// Word device transfer source type setting col no.
        /// </summary>
        public const int WordDeviceSrcTransType = 17;
        
        /// <summary>
        /// Word device transfer source start number col no.
        /// </summary>
        public const int WordDeviceSrcTransTopNo = 18;
        
        /// <summary>
        /// Word device transfer source end number setting col no.
        /// </summary>
        public const int WordDeviceSrcTransLastNo = 19;
        
        /// <summary>
        /// Word device connect symbol col no.
        /// </summary>
        public const int WordDeviceSeparator = 20;
        
        /// <summary>
        /// Word device transfer destination type setting col no.
        /// </summary>
        public const int WordDeviceDstTransType = 21;
        
        /// <summary>
        /// Word device transfer destination start number col no.
        /// </summary>
        public const int WordDeviceDstTransTopNo = 22;
        
        /// <summary>
        /// Word device transfer destination end number setting col no.
        /// </summary>
        public const int WordDeviceDstTransLastNo = 23;
        
        /// <summary>
        /// Communication timeout time setting col no.
        /// </summary>
        public const int CommTimeOutTime = 24;
        
        /// <summary>
        /// Communication retry count setting col no.
        /// </summary>
        public const int CommRetryCount = 25;
        
        /// <summary>
        /// Error listen time setting col no.
        /// </summary>
        public const int ErrorListenTime = 26;
        
        /// <summary>
        /// Comment col no.
        /// </summary>
        public const int Comment = 27;
        
        /// <summary>
        /// Max col.
        /// </summary>
        public const int Max = 28;
        
        /// <summary>
        /// Edit begin col no.
        /// </summary>
        public const int EditBeginCol = 1;
        
        /// <summary>
        /// Edit last col no.
        /// </summary>
        public const int EditLastCol = 27;
    }
}
