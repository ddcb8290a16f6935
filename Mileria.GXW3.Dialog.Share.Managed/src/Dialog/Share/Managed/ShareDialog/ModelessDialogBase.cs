/*
 * Keeps a modeless dialog in step with the process's main window and tells that window when the
 * dialog closes or loses focus. When the dialog's handle is created, a nested NativeWindow
 * subclasses the process main window, reads its current enabled state, and then watches WM_ENABLE
 * so the visible dialog is enabled and disabled along with it. When the handle is destroyed or the
 * dialog is disposed, that subclass is released. Closing and deactivation each post message 34060
 * to the main window, with the dialog handle as wParam, through PostMessage, which queues the
 * message and does not wait for it to be handled.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Share.Managed.ShareDialog
{
    //-----------------------------------------------------------------------------

    /// <summary>
    /// 他のアプリケーション操作のオープンを許す為の Dialog 基底クラス
    /// </summary>
    [System.ComponentModel.DesignerCategory("")]
    abstract public class ModelessDialogBase: Form
    {
        //-------------------------------------------------------------------------
        // Public メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ModelessDialogBase()
        {
            // Closing and deactivation post the same message with the same arguments, so the main
            // window receives it for either event and may receive it more than once for one
            // dialog.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ModelessDialogBase_FormClosing);
            this.Deactivate += new System.EventHandler(this.ModelessDialogBase_DeActivated);
        }

        //-------------------------------------------------------------------------
        // IDisposeableの実装

        /// <summary>
        /// Dispose メソッドに依ってリソースを解放する事の無い、アンマネージリソースを解放する処理本体。
        /// Dispose 内でこの関数が呼ばれる以外には呼ばれる事は無い。
        /// </summary>
        ~ModelessDialogBase()
        {
            // Runs only the unmanaged branch of Dispose, which skips the nested main-window
            // watcher because it may already have been finalized.
            Dispose(false);
        }

        //-------------------------------------------------------------------------
        // 保護メソッド

        /// <summary>
        /// リソースを解放する処理本体。
        /// Dispose 内でこの関数が呼ばれる以外には呼ばれる事は無い。
        /// 
        /// このクラスは IDisposable 非派生のインターフェイスの実装に留め、
        /// Dispose method は、Finalize メソッドを持たないクラスにはもっておかず、
        /// IDisposable を継承した派生クラス内に持つようにしましょう。
        /// オーバーライドする場合は継承クラスからの呼び出しを想定し、
        /// 呼び出し側確保の外部リソースを容易に Dispose できるように、
        /// 如何なるケースも括弧内省略形で記述しない様に。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls harmless, so base.Dispose runs at most once
            // through this override.
            if (m_disposed)
            {
                return;
            }

            // The watcher is a managed object with its own finalizer, so it is only touched on the
            // explicit-dispose path.
            if (disposing && (m_stateMainFrame != null))
            {
                m_stateMainFrame.Dispose();
                // Clearing the field lets OnHandleDestroyed see that the watcher is already
                // released.
                m_stateMainFrame = null;
            }

            m_disposed = true;

            base.Dispose(disposing);
        }
        //-------------------------------------------------------------------------
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // Needs a live dialog handle, so it is created here and not in the constructor; after
            // the handle is destroyed and recreated, a fresh watcher is built.
            m_stateMainFrame = new MainFrameState(this);
        }
        //-------------------------------------------------------------------------
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // The main window's subclass is released before the dialog's handle goes away, so
            // WM_ENABLE is no longer routed to a dialog without a handle.
            if (m_stateMainFrame != null)
            {
                m_stateMainFrame.Dispose();
                m_stateMainFrame = null;
            }

            base.OnHandleDestroyed(e);
        }
        //-------------------------------------------------------------------------
        /// <summary>
        /// 親ウィンドウの有効状態が変化した
        /// </summary>
        /// <param name="changeEnable">親ウィンドウの有効状態</param>
        protected virtual void OnMainFrameEnableChanged(bool changeEnable)
        {
            // A hidden dialog ignores the change and keeps its current Enabled value. For example,
            // if the main window is disabled while the dialog is hidden, the dialog is still
            // enabled when it is next shown.
            if (this.Visible == false)
            {
                return;
            }

            // Mirrors the main window, so a visible dialog is disabled while something else has
            // disabled the main window, and is enabled again when the main window is re-enabled.
            this.Enabled = changeEnable;
        }
        //-------------------------------------------------------------------------

        //-------------------------------------------------------------------------
        // 非公開メソッド

        //-------------------------------------------------------------------------
        #region イベントハンドラ

        /// <summary>
        /// 閉じられる時に、メインウィンドウへ解除通知を送る。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModelessDialogBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 解除通知ウィンドウメッセージを送る
            ModelessDialogBase.PostMessage(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle, 34060u, Handle, 0);
        }
        /// <summary>
        /// 非アクティブになった時に、メインウィンドウへ解除通知を送る。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModelessDialogBase_DeActivated(object sender, EventArgs e)
        {
            // 解除通知ウィンドウメッセージを送る
            ModelessDialogBase.PostMessage(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle, 34060u, Handle, 0);
        }
        #endregion

        //-------------------------------------------------------------------------
        #region ネスト定義

        /// <summary>
        /// メインフレームの状態
        /// </summary>
        private class MainFrameState : NativeWindow, IDisposable
        {
            //-------------------------------------------------------------------------
            // Pulic メソッド

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="dlg">管理するダイアログ</param>
            public MainFrameState(ModelessDialogBase dlg)
            {
                // Must be set before EnableWindow is assigned on the next lines, because that
                // setter can call back into the dialog.
                m_dlg = dlg;
                var hwnd = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
                // The field starts as true, so this call reports to the dialog only when the main
                // window is already disabled at creation.
                this.EnableWindow = IsWindowEnabled(hwnd);
                // Subclasses the main window so that its messages pass through WndProc below.
                this.AssignHandle(hwnd);
            }

            //-------------------------------------------------------------------------
            // IDisposeableの実装

            /// <summary>
            /// Dispose メソッドに依ってリソースを解放する事の無い、アンマネージリソースを解放する処理本体。
            /// Dispose 内でこの関数が呼ばれる以外には呼ばれる事は無い。
            /// </summary>
            ~MainFrameState()
            {
                // Also releases the subclass, because ReleaseHandle does not depend on other
                // managed objects.
                Dispose(false);
            }

            /// <summary>
            /// リソースを解放する
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                // The subclass is already released, so the finalizer has nothing left to do.
                GC.SuppressFinalize(this);
            }

            //-------------------------------------------------------------------------
            // 公開プロパティ
            #region 公開プロパティ

            /// <summary>
            /// 親ウィンドウの有効状態を取得、設定する
            /// </summary>
            public bool EnableWindow
            {
                get
                {
                    return m_enableWindow;
                }
                private set
                {
                    // Despite its name, this holds the previous value. Comparing it against the
                    // new value limits notifications to real transitions. For example, two
                    // WM_ENABLE messages with wParam 0 in a row notify the dialog only once.
                    var changeEnable = m_enableWindow;
                    m_enableWindow = value;

                    if (changeEnable != value)
                    {
                        // 変更
                        m_dlg.OnMainFrameEnableChanged(value);
                    }
                }
            }
            private bool m_enableWindow = true;
            #endregion
            //-------------------------------------------------------------------------

            //-------------------------------------------------------------------------
            // イベント[FromMainFrame]受信ハンドラ

            /// <summary>
            /// イベント[FromMainFrame]受信ハンドラ
            /// </summary>
            /// <param name="m">メッセージ</param>
            protected override void WndProc(ref System.Windows.Forms.Message m)
            {
                // Win32 sends WM_ENABLE with wParam nonzero when the window becomes enabled and
                // zero when it becomes disabled.
                const int WM_ENABLE = 0x0A;

                switch (m.Msg)
                {
                    //---------------------------------------------------------------------
                    #region 親ウィンドウの有効状態が変化した
                    case WM_ENABLE:
                        this.EnableWindow = (m.WParam.ToInt32() != 0);
                        break;
                    #endregion
                    //---------------------------------------------------------------------
                }

                // Every message, including WM_ENABLE, is still passed to the main window's own
                // procedure, so the main window behaves as it did before the subclass.
                base.WndProc(ref m);
            }
            //-------------------------------------------------------------------------

            //-------------------------------------------------------------------------
            // Windows API 呼び出し
            #region Windows API 呼び出し

            /// <summary>
            /// Windowが有効か無効かを調べる
            /// </summary>
            /// <param name="hWnd">Windowハンドル</param>
            /// <returns>TRUE=有効/FALSE=無効</returns>
            [DllImport("user32.dll", EntryPoint = "IsWindowEnabled")]
            static extern bool IsWindowEnabled(IntPtr hWnd);

            #endregion
            //-------------------------------------------------------------------------

            //-------------------------------------------------------------------------
            // 保護メソッド

            /// <summary>
            /// リソースを解放する(NativeWindowのHandleを開放する)
            /// </summary>
            /// <param name="disposing"></param>
            protected virtual void Dispose(bool disposing)
            {
                if (m_disposed)
                {
                    return;
                }

                // Restores the main window's original window procedure, after which WndProc above
                // no longer sees its messages.
                ReleaseHandle();

                // Set only after the release, so a second call returns early and does not release
                // the handle again.
                m_disposed = true;
            }
            //-------------------------------------------------------------------------

            //-------------------------------------------------------------------------
            // メンバ変数
            private ModelessDialogBase m_dlg;

            /// <summary>
            /// Tracks the watcher's own disposal, separate from the outer dialog's flag of the same
            /// name.
            /// </summary>
            protected bool m_disposed;
        }
        #endregion
        //-------------------------------------------------------------------------

        //-------------------------------------------------------------------------
        // Windows API 呼び出し
        #region Windows API 呼び出し

        /// <summary>
        /// Message をポストする
        /// </summary>
        /// <param name="hWnd">ハンドル</param>
        /// <param name="Msg">メッセージ</param>
        /// <param name="wParam">WPARAM</param>
        /// <param name="lParam">LPARAM</param>
        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, int lParam);

        #endregion
        //-------------------------------------------------------------------------

        /// <summary>破棄済みか</summary>
        protected bool m_disposed;

        /// <summary>メインフレームの状態</summary>
        private MainFrameState	m_stateMainFrame = null;
    }
}
