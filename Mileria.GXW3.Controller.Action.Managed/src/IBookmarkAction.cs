using System;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Action.Managed {
    /// <summary>
    /// ファンクションIBookmarkActionの定義です。
    /// </summary>
    /// <remarks>
    /// ブックマーク操作のファンクションです。
    /// </remarks>
    public interface IBookmarkAction : IService, IVersionable {

        /// <summary>
        /// ファンクションです。（ブックマーク登録）
        /// </summary>
        /// <param name="szPosition">位置情報</param>
        void RegistBookmark(string szPosition);
    }
}
