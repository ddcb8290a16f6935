using System;

namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    /// <summary>
    /// デバイス割付方法
    /// </summary>
    static class DeviceAssignMethod
    {
        /// <summary>
        /// 点数指定で割り付け
        /// </summary>
        public const UInt16 AssignMethodPoint = 0;

        /// <summary>
        /// 最終指定で割り付け
        /// </summary>
        public const UInt16 AssignMethodLast = 1;
    }
}
