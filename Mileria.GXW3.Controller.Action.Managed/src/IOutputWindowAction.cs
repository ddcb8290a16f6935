using System;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Action.Managed {
    /// <summary>
    /// ファンクションIOutputWindowActionの定義です。
    /// </summary>
    /// <remarks>
    /// 出力ウィンドウのファンクションです。
    /// </remarks>
    public interface IOutputWindowAction : IService, IVersionable {
        /// <summary>
        /// ファンクションです。（出力ウィンドウビューの表示）
        /// </summary>
        void ShowOutputWindow();
    }
}
