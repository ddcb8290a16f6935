using System;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Action.Managed
{
    /// <summary>
    /// デバイス/バッファメモリ一括検索ファンクション
    /// </summary>
    /// <remarks>
    /// ファンクション定義。
    /// </remarks>
    public interface IDeviceAndBufferAllSerachAction : IService, IVersionable
    {
        /// <summary>
        /// デバイスのモニタを表示します。
        /// 対象デバイスは引数で指定します。
        /// </summary>
        /// <param name="deviceName">対象のデバイス名</param>
        void ShowDeviceMonitor(string deviceName);
    }
}
