using Mileria.GXW3.Entity.Managed.Framework;
using System.Runtime.InteropServices;


namespace Mileria.GXW3.Entity.Managed.Base.SystemInfo
{
    /// <summary>
    /// ステータスバーの情報を管理するクラス
    /// </summary>
    public interface IStatusBarInfo : IElement
    {
        /// <summary>
        /// オンライン情報の言語設定
        /// </summary>
        /// <param name="szLanguage">言語文字列</param>
        /// <returns>true: 言語更新成功, false:言語更新失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetLanguage(string szLanguage);
        /// <summary>
        /// オンライン情報の言語取得
        /// </summary>
        string GetLanguage();
        /// <summary>
        /// オンライン情報のパソコン情報更新
        /// </summary>
        /// <param name="szPcType">パソコン情報</param>
        /// <returns>true: パソコン情報更新成功, false:パソコン情報更新失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetPcType(string szPcType);
        /// <summary>
        /// オンライン情報のパソコン情報取得
        /// </summary>
        string GetPcType();
        /// <summary>
        /// オンライン情報の通信状態設定
        /// </summary>
        /// <param name="szConnection">通信状態文字列</param>
        /// <returns>true: 通信状態更新成功, false:通信状態更新失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetConnection(string szConnection);
        /// <summary>
        /// オンライン情報の通信状態取得
        /// </summary>
        string GetConnection();
        /// <summary>
        /// オンライン情報のカーソル位置設定
        /// </summary>
        /// <param name="szCursorPosition">カーソル位置文字列</param>
        /// <returns>true: カーソル位置更新成功, false:カーソル位置更新失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetCursorPosition(string szCursorPosition);
        /// <summary>
        /// オンライン情報のカーソル位置取得
        /// </summary>
        string GetCursorPosition();
        /// <summary>
        /// オンライン情報の操作モード設定
        /// </summary>
        /// <param name="szEditMode">操作モード文字列</param>
        /// <returns>true: 操作モード更新成功, false:操作モード更新失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetEditMode(string szEditMode);
        /// <summary>
        /// オンライン情報の操作モード取得
        /// </summary>
        string GetEditMode();

        /// <summary>
        /// システムラベルの更新通知設定。
        /// </summary>
        /// <remarks>
        /// ラベルトランスレータ内部の通知停止に使用されます
        /// </remarks>
        /// <param name="bChangeEnable">更新通知状態</param>
        /// <returns>true: 成功, false: 失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetSystemLabelChangeNotice([MarshalAs(UnmanagedType.U1)] bool bChangeEnable);

        /// <summary>
        /// システムラベルの更新通知取得。
        /// </summary>
        /// <remarks>
        /// ラベルトランスレータ内部の通知停止に使用されます
        /// </remarks>
        /// <returns>true: 成功, false: 失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSystemLabelChangeNotice();
    }

}
