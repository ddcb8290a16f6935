/*
 * Wraps one OffMonLogForm in a disposable dialog object. The constructor creates the form, DoModal
 * shows it modally and returns its result, and GetSeletctGLVWndID reads back the window ID the
 * form stored when the user confirmed. Callers read the ID after DoModal returns and then call
 * Dispose, which releases the form and sets m_dlg to null.
 */
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.OffMonLogDlg.Managed
{
    /// <summary>
    /// IOffMonLogDlgの実装。
    /// </summary>
    public class OffMonLogDlg : IOffMonLogDlg
    {
        /// <summary>
        /// ダイアログ
        /// </summary>
        private OffMonLogForm m_dlg = null;

        /// <summary>
        /// Disposeされたかどうか。
        /// </summary>
        protected bool _disposed = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OffMonLogDlg()
        {
            // The form is built here, so its string loading, hardware-info query and first grid
            // fill all run when this wrapper is created, before DoModal is called.
            m_dlg = new OffMonLogForm();
        }

        /// <summary>
        ///	デストラクタ。
        /// </summary>
        ~OffMonLogDlg()
        {
            // The finalizer passes false, so the managed form is left alone and only the flag is
            // set.
            Dispose(false);
        }

        # region 自分が呼び出すメソッド

        /// <summary>
        /// コントロールリソースを解放する。
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            // After an explicit dispose, finalization is suppressed so Dispose(false) does not run
            // again later.
            System.GC.SuppressFinalize( this );
        }

        /// <summary>
        /// コントロールリソースを解放する。
        /// </summary>
        protected virtual void Dispose( bool disposing )
        {
            if ( !_disposed )
            {
                // Only an explicit Dispose releases the form, because on the finalizer path the
                // form may already have been finalized.
                if ( disposing )
                {
                    //---解放処理---
                    if (m_dlg != null)
                    {
                        m_dlg.Dispose();
                        m_dlg = null;
                    }
                }
            }
            // The flag is set on every call, so any later call skips the release.
            _disposed = true;
        }

        # endregion

        # region IDialogインターフェースの実装

        /// <summary>
        /// show modal
        /// </summary>
        /// <returns></returns>
        public virtual DialogResult DoModal()
        {
            // Blocks until the form closes. The result is Cancel unless OkClickSub accepted a
            // window and set OK.
            return m_dlg.ShowDialog();
        }

        /// <summary>
        /// モードレス表示
        /// </summary>
        /// <param name="Parent">親ウィンドウハンドル</param>
        public virtual bool DoModeless(System.IntPtr Parent)
        {
            return true;
        }

        /// <summary>
        /// ダイアログ終了
        /// </summary>
        public virtual bool Close()
        {
            return true;
        }

        /// <summary>
        /// 選択された描画先ウィンドウISOWindowIDを返す。
        /// </summary>
        /// <returns>選択された描画先ウィンドウISOWindowID</returns>
        public virtual uint GetSeletctGLVWndID()
        {
            // Returns 0 until the user confirms a window in the form.
            return m_dlg.GetSeletctGLVWndID();
        }
        # endregion
    }
}
