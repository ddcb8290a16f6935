/*
 * Hosts a binary watch view in a form. Initialize stores the BinaryWatchControl it is given, sets
 * localized captions, wires an OnlineController to the memory pane and applies the font. It must
 * run before any key, mouse or close handling, because those paths dereference the stored control.
 * StartMonitor, StopMonitor and UpdateBinaryWatch forward to the memory pane. On closing, the form
 * stops monitoring, then clears and terminates the control. On closing and on deactivation alike,
 * it posts a message carrying its own handle to the process main window. WndProc swallows mouse
 * activation and clicks while the system monitor reports the main frame as disabled.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.BinaryWatch;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
	public partial class BinaryWatchDialog : System.Windows.Forms.Form
	{
        /// <summary>
        /// Set only by Initialize, so it stays null until then.
        /// </summary>
        private BinaryWatchControl m_BinaryWatchControl;

        public BinaryWatchDialog()
        {
            // デザイナーサポートに必要なメソッドです。
            InitializeComponent();

            // コードは InitializeComponent を呼び出した'後に追加してください。
            int width = ClientSize.Width - m_PanelFront.Left;
            int height = ClientSize.Height - m_PanelFront.Top;
            m_PanelFront.Size = new Size(width, height);
        }
        /// <summary>
        /// The finalizer path, Dispose(false), only unhooks the closing and deactivate handlers and
        /// skips disposing the child controls.
        /// </summary>
        ~BinaryWatchDialog()
        {
            Dispose(false);
        }

        public virtual bool Initialize(BinaryWatchControl binaryWatchCtl)
        {
            m_BinaryWatchControl = binaryWatchCtl;
            // タイトル
            this.Text = BinaryWatchMsg.Instance.GetString(GXW3StringID.IDS_BINARYWATCHMONITOR);

            // ボタン
            m_FormatButton.Text = BinaryWatchMsg.Instance.GetString(GXW3StringID.IDS_BINARYWATCHFORMAT);

            // Binds the watch control and this pane into a new OnlineController before the pane's
            // editor is initialized with it.
            OnlineController editController = new OnlineController();
            editController.BinaryWatchCtrl = m_BinaryWatchControl;
            editController.ActiveOnlinePaneControl = (OnlinePaneControl)m_MemoryPanelControl;
            m_MemoryPanelControl.InitializeEditor(editController);

            // フォント設定
            m_BinaryWatchControl.SetFont(this);

            return true;
        }

        private void BinaryWatch_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Monitoring stops before the control is cleared and terminated, so the pane stops
            // while the control it uses is still live.
            StopMonitor();
            m_BinaryWatchControl.ClearBinaryWatchDialogInfo();
            m_BinaryWatchControl.Terminate();

			// The main window receives this form's handle as wParam; the deactivate handler below
			// posts the same message.
			WindowsApiAdapter.PostMessage(
				  System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle
				, 34060u
				, this.Handle
				, 0 );
        }

        protected void BinaryWatch_DeActivated(object sender, System.EventArgs e)
        {
			WindowsApiAdapter.PostMessage(
				  System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle
				, 34060u
				, this.Handle
				, 0 );
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x0021: // WM_MOUSEACTIVATE
                case 0x00A0: // WM_NCMOUSEMOVE
                case 0x00A1: // WM_NCLBUTTONDOWN
                case 0x0201: // WM_LBUTTONDOWN
                case 0x0202: // WM_LBUTTONUP
                    // Defaults to enabled, so clicks pass through when no system monitor
                    // controller is returned.
                    bool isEnabled = true;
                    ISystemMonitorController systemMonitorCtrl;
                    m_BinaryWatchControl.GetSystemMonitorController( out systemMonitorCtrl );
                    if( null != systemMonitorCtrl )
                    {
                        isEnabled = systemMonitorCtrl.GetEnableMainframe();
                    }
                    // When the main frame is disabled, the message is answered here and
                    // base.WndProc is skipped, so the click or activation never reaches the form.
                    if( false == isEnabled )
                    {
                        m.Result = (IntPtr)4;
                        return;
                    }
                    break;

                // The end-session query is answered with zero at once, and the notice box is
                // deferred by posting message 6024 to this window, which the next case handles.
                case 0x0011: // WM_QUERYENDSESSION
                    // ログオフ
                    WindowsApiAdapter.PostMessage(
						Handle,
						6024u,
						IntPtr.Zero,
						0 );
                    m.Result = IntPtr.Zero;
                    return;
                case 6024:
                    {
                        string Msg = BinaryWatchMsg.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_WIN_LOGOFF);
                        string Caption = BinaryWatchMsg.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
                        MessageBox.Show(Msg, Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    return;
                default:
                    break;
            }
            base.WndProc(ref m);
        }

        public virtual void UpdateBinaryWatch()
        {
            m_MemoryPanelControl.UpdateBinaryWatch();
        }

        public bool StartMonitor()
        {
            return m_MemoryPanelControl.StartMonitor();
        }
        public bool StopMonitor()
        {
            return m_MemoryPanelControl.StopMonitor();
        }

        /// <summary>
        /// Opens the display-type dialog only when the arguments are not the shared EventArgs.Empty
        /// instance.
        /// </summary>
        private void FormatButton_Click(object sender, System.EventArgs e)
        {
            if (EventArgs.Empty != e)
            {
                m_MemoryPanelControl.ShowDisplayTypeDialog();
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these checks see keys before the focused child
        /// control does.
        /// </summary>
        private void BinaryWatchDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Escape == e.KeyCode)
            {
                // ESCが押された場合はダイアログを閉じる
                e.Handled = true;
                this.Close();
            }
            if (e.Alt && Keys.O == e.KeyCode)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                m_MemoryPanelControl.ShowDisplayTypeDialog();
            }
            if (e.Control && Keys.A == e.KeyCode && false == e.Shift && false == e.Alt)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                m_MemoryPanelControl.Controller.EditSelectAll();
            }
            if (Keys.Return == e.KeyCode && m_FormatButton.Focused)
            {
                // 書式ボタンにフォーカスがある状態で、Enterが押された場合はボタンのクリック相当の動作を行う
                e.Handled = true;
                e.SuppressKeyPress = true;
                m_MemoryPanelControl.ShowDisplayTypeDialog();
            }
            // Focus moves forward, or backward with Shift; e.Handled stays false for this key.
            if (Keys.Tab == e.KeyCode && m_FormatButton.Focused)
            {
                // Tabが押された場合は次のコントロールへフォーカスして抜ける
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }
    }
}
