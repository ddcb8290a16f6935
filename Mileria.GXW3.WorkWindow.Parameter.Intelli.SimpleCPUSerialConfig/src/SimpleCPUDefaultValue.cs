namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    /// <summary>
    /// Values filled in when a setting has not been entered; the time values carry no unit here.
    /// </summary>
    internal static class SimpleCPUDefaultValue
    {
        /// <summary>
        /// 间隔时间默认值
        /// </summary>
        public const uint TimeIntervalValue = 100;

        /// <summary>
        /// 超时时间默认值
        /// </summary>
        public const uint TimeOutValue = 5000;

        /// <summary>
        /// 重试次数默认值
        /// </summary>
        public const uint RetryTimesValue = 3;

        /// <summary>
        /// 错误等待时间默认值
        /// </summary>
        public const uint ErrorListenValue = 30;

        /// <summary>
        /// A0000h区域地址
        /// </summary>
        public const uint AreaCodeValue = 0xFFFF;

        /// <summary>
        /// 开始等待时间默认值
        /// </summary>
        public const uint StartWaitTimeValue = 0;
    }
}
