using Mileria.GXW3.Entity.Managed.Framework;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.SystemInfo
{
    /// <summary>
    /// システム情報を管理するクラス
    /// </summary>
    public interface ISystemStatus : IElement
    {
        /// <summary>
        /// UI サイレントモードの設定
        /// </summary>
        /// <param name="bSilent">true:サイレントモード, false:通常モード</param>
        void SetUISilentMode([MarshalAs(UnmanagedType.U1)] bool bSilent);
        /// <summary>
        /// UI サイレントモードの取得
        /// </summary>
        /// <returns>true:サイレントモード, false:通常モード</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetUISilentMode();

        /// <summary>
        /// パース中断要求
        /// </summary>
        void RequestToSuspendParseProcess();
        /// <summary>
        /// パース再開要求
        /// </summary>
        void RequestToResumeParseProcess();
    }
}
