/*
 * Wraps a raw window handle as an IWin32Window so it can be passed as the owner of a WinForms
 * dialog. The handle is only stored and is never released. Disposal, whether from Dispose or the
 * finalizer, just sets a flag.
 */
using System;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms {

    /// <summary>
    /// ステートメント注釈クラスオーナウィンドウったパ
    /// </summary>
    internal class StatementNoteEditOwnerWindow : IWin32Window, IDisposable {

        /// <summary>
        /// 画面Hwnd
        /// </summary>
        private IntPtr m_hwnd;

        private bool _isDisposed = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="handle">ウィンドウハンドル(Handle)</param>
        public StatementNoteEditOwnerWindow(IntPtr handle) {
            m_hwnd = handle;
        }

        ~StatementNoteEditOwnerWindow() {
            Dispose(false);
        }

        /// <summary>
        /// ウィンドウハンドル(Handle)を取得します
        /// </summary>
        public IntPtr Handle {
            get {
                return m_hwnd;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A repeated call finds _isDisposed already set and changes nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                _isDisposed = true;
            }
            return;
        }
    }
}
