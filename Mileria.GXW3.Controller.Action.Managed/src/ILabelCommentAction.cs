using System;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Action.Managed {
    /// <summary>
    /// ラベルからのファンクション。
    /// </summary>
    /// <remarks>
    /// ラベル定義のコメント更新のために使用します。
    /// </remarks>
    public interface ILabelCommentAction : IService, IVersionable {
        /// <summary>
        /// ファンクションです。（ラベル定義のコメント更新）
        /// </summary>
        /// <param name="labelElementID">ラベルのエレメントID</param>
        /// <param name="lRowID">ラベル定義での行ID</param>
        /// <param name="windowElementId">ウィンドウのエレメントID</param>
        void UpdateLabelCommentWindow(UInt64 labelElementID, Int32 lRowID, UInt64 windowElementId);
        /// <summary>
        /// ファンクションです。（ラベル定義のコメント更新）
        /// </summary>
        /// <param name="labelElementID">ラベルのエレメントID</param>
        /// <param name="InstanceName">インスタンス名</param>
        /// <param name="windowElementId">ウィンドウのエレメントID</param>
        void UpdateLabelCommentWindowByName(UInt64 labelElementID, String InstanceName, UInt64 windowElementId);
    }
}
