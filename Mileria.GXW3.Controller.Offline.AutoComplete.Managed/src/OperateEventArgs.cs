/*
 * Carries one window message (Msg, WParam, LParam) from Listener to its event handlers, along with
 * flags the handlers can set. IsDefaultProc starts true, so the default window procedure runs
 * unless a BeforeDefProc handler sets it to false. Dispose only marks the object as disposed,
 * since it holds no other resources.
 */
using System;
using System.Security.Permissions;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    /// <summary>
    /// ウィンドウメッセージ取得イベント引数クラス
    /// </summary>
    internal class OperateEventArgs : EventArgs, IDisposable
    {


        /// <summary>
        /// Disposeフラグ
        /// </summary>
        private bool m_bDisposed;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal OperateEventArgs()
        {            
            // With these defaults, a message that no handler changes gets normal window
            // processing.
            IsDefaultProc = true;
            IsVisible = false;
            Msg = 0;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~OperateEventArgs()
        {
            Dispose(false);
        }

        /// <summary>
        /// 不要になった場合の解放、破棄を行います。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 不要になった場合の解放、破棄を行います。
        /// 実行ファイルはユーザー側で必ずコールすることが必要です
        /// </summary>
        /// <param name="disposing">true:マネージリソース/アンマネージリソース両方を解放　/false:アンマネージリソースのみ解放</param>
        private void Dispose(bool disposing)
        {
            if (!m_bDisposed)
            {
                m_bDisposed = true;
            }
        }


        //サブクラスでのウィンドウプロシージャ呼び出しの可否
        public Boolean IsDefaultProc { get; set; }

        //表示するかどうか(Default False)
        public Boolean IsVisible { get; set; }

        public int Msg { get; set; }

        public IntPtr WParam { get; set; }

        public IntPtr LParam { get; set; }
    }
}
