namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Value limits checked when a cell is edited. Where a second range has only a Min, the code
    /// shows no upper bound for it. Example: Galrilor AnS M takes 0 to 8191 or values from 9000 up.
    /// </summary>
    internal static class SimpleCPUMinMaxValue {
        /// <summary>
        /// A lower minimum for XCOM than the general minimum of 10.
        /// </summary>
        public const uint CommSettingValue_Min_XCOM = 1;
        public const uint CommSettingValue_Min = 10;
        public const uint CommSettingValue_Max = 65535;
        public const uint DevicePoint_Max = 512;
        public const uint CommTimeOutTime_Min = 10;
        public const uint CommTimeOutTime_Max = 65535;
        public const uint CommRetryCount_Min = 0;
        public const uint CommRetryCount_Max = 255;
        public const uint ErrorListenTime_Min = 1;
        public const uint ErrorListenTime_Max = 300;
        public const uint KEYENCEDeviceBitPart_Min = 0;
        public const uint KEYENCEDeviceBitPart_Max = 15;
        public const uint YokogawaDeviceBitPart_Min = 1;
        /// <summary>
        /// The Yokogawa bit part starts at 1, while the KEYENCE bit part starts at 0.
        /// </summary>
        public const uint YokogawaDeviceBitPart_Max = 64;
        public const uint GalrilorAns_DeviceR_Last_four_digits_Min = 0;
        public const uint GalrilorAns_DeviceR_Last_four_digits_Max = 8191;
        public const uint GalrilorAns_DeviceM_RANGE1_Min = 0;
        public const uint GalrilorAns_DeviceM_RANGE1_Max = 8191;
        public const uint GalrilorAns_DeviceM_RANGE2_Min = 9000;
        public const uint GalrilorAns_DeviceD_RANGE1_Min = 0;
        public const uint GalrilorAns_DeviceD_RANGE1_Max = 6143;
        public const uint GalrilorAns_DeviceD_RANGE2_Min = 9000;
        public const uint GalrilorFX3_DeviceM_RANGE1_Min = 0;
        public const uint GalrilorFX3_DeviceM_RANGE1_Max = 7679;
        public const uint GalrilorFX3_DeviceM_RANGE2_Min = 8000;
    }
}
