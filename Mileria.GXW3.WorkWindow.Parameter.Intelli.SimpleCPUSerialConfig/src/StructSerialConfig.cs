using System;
using System.Runtime.InteropServices;
namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    /// <summary>
    /// 表示Serial Confing 0xE002的前4个字节
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct ST_SERIAL_CONFIG_HEADER
    {
        /// <summary>
        /// 通信等待时间
        /// </summary>
        public UInt16 CommWaitTime;
        /// <summary>
        /// 条目数量
        /// </summary>
        public UInt16 ParameterCount;
    }

    /// <summary>
    /// 表示Serial Confing 软元件转送设置的内容
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct ST_TRANS_DEVICE
    {
        /// <summary>
        /// Bit软元件数量
        /// </summary>
        public UInt16 BitDeviceSize;
        /// <summary>
        /// Word软元件数量
        /// </summary>
        public UInt16 WordDeviceSize;
        /// <summary>
        /// Bit软元件转送对象
        /// </summary>
        public ST_DEVICE_CODE DstBitDevice;
        /// <summary>
        /// Word软元件转送对象
        /// </summary>
        public ST_DEVICE_CODE DstWordDevice;
        /// <summary>
        /// Bit软元件转送源
        /// </summary>
        public ST_DEVICE_CODE SrcBitDevice;
        /// <summary>
        /// Word软元件转送源
        /// </summary>
        public ST_DEVICE_CODE SrcWordDevice;
    }
}
