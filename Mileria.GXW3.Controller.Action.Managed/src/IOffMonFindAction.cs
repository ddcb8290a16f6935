using System;
using System.Collections.Generic;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Action.Managed {
    /// <summary>
    /// ラベル/デバイス参照禁止検索
    /// </summary>
    /// <remarks>
    /// ラベル/デバイス参照禁止検索のファンクションです。
    /// </remarks>
    public interface IOffMonFindAction : IService, IVersionable {
        /// <summary>
        /// ファンクションです。
        /// </summary>
        /// <param name="isMonitor">検索タイプがモニタならtrue</param>
        /// <param name="infoList">検索対象リスト</param>
        void ShowOffMonFind(bool isMonitor, List<OffMonDeviceInfo> infoList);
    }
}
