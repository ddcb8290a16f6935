using Mileria.GXW3.Entity.Managed.Framework;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.SystemInfo
{
    /// <summary>
    /// ワークウィンドウの情報を管理するクラス。
    /// </summary>
    public interface IWindowControl : IElement
    {
        /// <summary>
        /// 現在編集しているワークウィンドウを指定する。
        /// </summary>
        /// <param name="elementIdList">編集ウィンドウの要素ID</param>
        /// <returns>ステータス(true or false)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetToActiveElementIdList(ulong[] elementIdList);

        /// <summary>
        /// 現在アクティブ中のウィンドウのTreeView上でのElement Idを取得する。
        /// </summary>
        /// <returns>選択中のエントリのElement Id</returns>
        ulong GetOnActiveWindow();

        /// <summary>
        /// 現在編集しているワークウィンドウの要素IDを取得する。
        /// </summary>
        /// <returns>編集しているワークウィンドウの要素IDのリスト</returns>
        ulong[] GetElementIdList();

        /// <summary>
        /// 現在編集しているワークウィンドウを上下2面に表示する。
        /// </summary>
        /// <param name="upper">上段表示のエントリのElement Id</param>
        /// <param name="lower">下段表示のエントリのElement Id</param>
        /// <param name="activeFrame">表示後にフォーカス有にするかどうか</param>
        /// <returns>成否</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ShowTiled(ulong upper, ulong lower, [MarshalAs(UnmanagedType.U1)] bool activeFrame);

        /// <summary>
        /// 現在編集しているワークウィンドウをウィンドウ分割表示する。
        /// </summary>
        /// <param name="upper">上段表示のエントリのElement Id</param>
        /// <param name="lower">下段表示のエントリのElement Id</param>
        /// <param name="arrange">ウィンドウ分割表示の分割値</param>
        /// <param name="ratio">ウィンドウ分割表示の比率値</param>
        /// <returns>成否</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ShowArranged(ulong upper, ulong lower, int arrange, int ratio);

        /// <summary>
        /// 現在編集しているワークウィンドウを一段で倍率を変えて表示する。
        /// </summary>
        /// <param name="zoomId">倍率を適用する領域のTreeViewのElementId(bIsTreeIdがTrueの場合)</param>
        /// <param name="bIsTreeId">zoomIdの情報がTreeViewのElementIdかどうか</param>
        /// <param name="callerId">指定領域を適用した後の表示アクティブ位置(bIsCallerTreeIdがTrueの場合)</param>
        /// <param name="bIsCallerTreeId">callerIdの情報がTreeViewのElementIdかどうか</param>
        /// <param name="bActiveFrame">表示後にフォーカス有にするかどうか</param>
        /// <returns>成否</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ShowZoom(ulong zoomId, [MarshalAs(UnmanagedType.U1)] bool bIsTreeId, ulong callerId, [MarshalAs(UnmanagedType.U1)] bool bIsCallerTreeId, [MarshalAs(UnmanagedType.U1)] bool bActiveFrame);

        /// <summary>
        /// ビルド＆照合の情報を管理する。
        /// </summary>
        /// <param name="commandInfo">ビルド＆照合の情報</param>
        /// <returns>成否</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetToExecutingCommand(PluginCommandInfo commandInfo);

        /// <summary>
        /// 全倍率解除を行う。
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool CloseAllZoom();
        /// <summary>
        /// 全倍率解除の可否を判定する。
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool CheckCloseAllZoom();

        /// <summary>
        /// インラインSFCで開く。
        /// </summary>
        /// <param name="treeViewElementId">TreeViewElementId</param>
        /// <param name="active">True:フレームをアクティブにする False:フレームを非アクティブにする</param>
        /// <returns>成否</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ShowInlineSt(ulong treeViewElementId, [MarshalAs(UnmanagedType.U1)] bool active);

    }
}
