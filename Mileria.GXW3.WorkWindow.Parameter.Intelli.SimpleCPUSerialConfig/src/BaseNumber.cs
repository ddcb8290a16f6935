namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    /// <summary>
    /// ベース進数
    /// </summary>
    static class BaseNumber
    {
        /// <summary>
        /// 10進数
        /// </summary>
        public const int BaseDec = 10;

        /// <summary>
        /// 16進数
        /// </summary>
        public const int BaseHex = 16;
    }
}
