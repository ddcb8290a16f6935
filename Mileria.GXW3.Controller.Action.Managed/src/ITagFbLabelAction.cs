using System;
using System.Collections.Generic;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Action.Managed {
    /// <summary>
    /// ファンクションITagFbLabelActionの定義です。
    /// </summary>
    /// <remarks>
    /// ファンクション定義をしています。
    /// </remarks>
    public interface ITagFbLabelAction : IService, IVersionable {

        /// <summary>
        /// グローバルラベル作成
        /// </summary>
        bool CreateGlobalLabel();

        /// <summary>
        /// DeleteGlobalLabel returns nothing, unlike CreateGlobalLabel, so a failure cannot be seen
        /// through its result.
        /// </summary>
        void DeleteGlobalLabel();

        /// <summary>
        /// ラベル登録
        /// </summary>
        /// <param name="tagFbLabelInfos">登録ラベル情報リスト</param>
        Int32 Register(ref List<TagFbLabelInfo> tagFbLabelInfos);

        /// <summary>
        /// タグFB参照ラベル登録
        /// </summary>
        bool RegisterTagFbRefLabel(string tagType, bool bNeedsCheckAlias);
    }
}
