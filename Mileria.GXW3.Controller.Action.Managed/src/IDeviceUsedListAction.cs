using System;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Action.Managed
{
    /// <summary>
    /// ファンクションIDeviceUsedListActionの定義です。
    /// </summary>
    /// <remarks>
    /// デバイスの使用リストのファンクションです。
    /// </remarks>
    public interface IDeviceUsedListAction : IService, IVersionable
    {
        /// <summary>
        /// ファンクションです。（デバイス使用状況一覧ビュー 検索開始アクション）
        /// </summary>
        /// <param name="szSearchInfo">検索情報</param>
        void Search(string szSearchInfo);
    }
}
