using System;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Action.Managed {
    /// <summary>
    /// ファンクションICrossReferenceActionの定義です。
    /// </summary>
    /// <remarks>
    /// クロスリファレンスのファンクションです。
    /// </remarks>
    public interface ICrossReferenceAction : IService, IVersionable {
        /// <summary>
        /// クロスリファレンス検索ファンクション
        /// </summary>
        /// <param name="szJumpInfo">ジャンプ位置情報</param>
        /// <param name="stOption">クロスリファレンス設定</param>
        void Search(string szJumpInfo, CrossRefOption stOption);
    }
}
