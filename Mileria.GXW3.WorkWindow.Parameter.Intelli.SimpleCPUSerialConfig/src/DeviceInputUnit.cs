namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    /// <summary>
    /// デバイスの入力単位定義
    /// </summary>
    static class DeviceInputUnit
    {
        /// <summary>
        /// ビットデバイス
        /// </summary>
        public const uint BitDeviceUnit = 0x10;

        /// <summary>
        /// ワードデバイス
        /// </summary>
        public const uint WordDeviceUnit = 0x1;
    }
}
