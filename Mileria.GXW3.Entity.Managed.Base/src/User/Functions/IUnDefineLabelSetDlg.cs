using Mileria.GXW3.Entity.Managed.Framework;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions
{
    /// <summary>
    /// 未定義ジャンプラベル表示ダイアログ情報を管理するクラス
    /// </summary>
    public interface IUnDefineLabelSetDlg : IElement
    {
        /// <summary>
        /// ラベルエディタ表示フラグを取得する。
        /// </summary>
        /// <returns>表示する場合はTRUE、表示しない場合はFALSE。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetLabelEditorShowFlag();

        /// <summary>
        /// ラベルエディタ表示フラグを設定する。
        /// </summary>
        /// <param name="newVal">表示する場合はTRUE、表示しない場合はFALSE。</param>
        void SetLabelEditorShowFlag([MarshalAs(UnmanagedType.U1)] bool newVal);

        /// <summary>
        /// 最終行にラベルを追加するかどうかを取得する。
        /// </summary>
        /// <returns>最終行に追加する場合はTRUE、追加しない場合はFALSE。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetIsAddedToLastRow();

        /// <summary>
        /// 最終行にラベルを追加するかどうかを設定する。
        /// </summary>
        /// <param name="newVal">最終行に追加する場合はTRUE、追加しない場合はFALSE。</param>
        void SetIsAddedToLastRow([MarshalAs(UnmanagedType.U1)] bool newVal);
    }
}
