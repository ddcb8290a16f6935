using System;

namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    /// <summary>
    /// 出力データ形式
    /// </summary>
    static class CPUDataTiming
    {
        /// <summary>
        /// 交信要求
        /// </summary>
        public const UInt16 CommRequest    = 0 ;
        /// <summary>
        /// 定期
        /// </summary>
        public const UInt16 CommRegular    = 1 ;
    }
}
