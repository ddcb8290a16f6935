using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Framework;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.SystemInfo
{
    /// <summary>
    /// 更新対象キューの情報を管理するクラス。
    /// </summary>
    /// <remarks>
    /// Working Windowメッセージ起動時とMonitorStatusクラスのモニタ種別変更イベント時に、
    /// Working Windowのメッセージハンドラから更新対象かを問い合わせる用
    /// </remarks>
    public interface IMonitorStatusQueue : IElement
    {
        /// <summary>
        /// ワークウィンドウの開始
        /// </summary>
        /// <param name="elementIdList">開始するウィンドウのElement Id一覧</param>
        void StartWorkWindow(HashSet<ulong> elementIdList);

        /// <summary>
        /// モニタ種別の情報を更新キューに開始追加する。
        /// </summary>
        /// <remarks>
        /// モニタ種別のウィンドウElement Id一覧を取得し、ワークウィンドウ開始追加
        /// </remarks>
        /// <param name="szMonitorType">モニタ種別</param>
        void Start(string szMonitorType);

        /// <summary>
        /// 指定したウィンドウの停止
        /// </summary>
        /// <param name="elementIdList">停止するウィンドウのElement Id一覧</param>
        void StopWorkWindow(HashSet<ulong> elementIdList);

        /// <summary>
        /// モニタ種別の情報を更新キューから停止する。
        /// </summary>
        /// <remarks>モニタ種別のウィンドウElement Id一覧を取得し、ワークウィンドウからも停止</remarks>
        /// <param name="szMonitorType">モニタ種別</param>
        void Stop(string szMonitorType);

        /// <summary>
        /// 更新情報を取り出す。
        /// </summary>
        /// <remarks>呼び出し回数分だけキューを取り出していく</remarks>
        /// <returns>更新対象が存在しているかどうか</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsUpdate();

        /// <summary>
        /// 特殊な更新対象のFB解析情報を設定
        /// </summary>
        /// <param name="elementId">対象のTreeView上のElement Id</param>
        /// <param name="szFbInstance">FBインスタンス名</param>
        /// <param name="fbElementId">対象のFBインスタンスのElement Id</param>
        void SetFbInstance(ulong elementId, string szFbInstance, ulong fbElementId);
    }
}
