using System;

namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    /// <summary>
    /// デバイスの最小、最大取得クラス
    /// </summary>
    static class DeviceLot
    {
        /// <summary>
        /// 1点
        /// </summary>
        public const UInt16 Lot1 = 1;
        /// <summary>
        /// 16点
        /// </summary>
        public const UInt16 Lot16 = 16;
    }
}
