using System;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Action.Managed
{
    /// <summary>
    /// ファンクションIJumpActionの定義です。
    /// </summary>
    /// <remarks>
    /// ジャンプのファンクションです。
    /// </remarks>
    public interface IJumpAction : IService, IVersionable
    {
        /// <summary>
        /// ジャンプファンクション
        /// </summary>
        /// <param name="szJumpInfo">ジャンプ位置情報</param>
        void Jump(string szJumpInfo);
    }
}
