/*
 * Shows a modal wait box while a caller-supplied WorkProc runs on a separate thread.
 * ShowDialogAndThreadStart starts the thread and then blocks in ShowDialog. The thread waits for
 * the Shown event, runs the callback and marshals Close back to the UI thread, and FormClosed
 * joins it. Initialize must be called first, because Load centres the box over the main dialog.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class WaitCalcForm : Form
    {
        public delegate void WorkProc();
        PLCDataOperationDlg m_MainDlg;
        Thread m_thread;
        bool m_shown = false;
        PLCDataOperationCommonCtrl m_PLCDataOperationCommonCtrl;
        /// <summary>
        /// Assigned before the thread starts, so the thread always sees the callback.
        /// </summary>
        WorkProc CallBackProc;

        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, int lParam);

        /// <summary>
        /// constructor
        /// </summary>
        public WaitCalcForm(PLCDataOperationCommonCtrl cPLCDataOperationCommonCtrl)
        {
            // Default dialog result
            this.DialogResult = DialogResult.OK;

            InitializeComponent();

            Text = cPLCDataOperationCommonCtrl.GetString(GXW3StringID.IDS_COMMON_APPNAME);
            label1.Text = cPLCDataOperationCommonCtrl.GetString(GXW3StringID.IDS_ONLINE_COMMON_NOW_TRANSMITTING);
            cPLCDataOperationCommonCtrl.ChangeFontInControl(this);

            m_PLCDataOperationCommonCtrl = cPLCDataOperationCommonCtrl;
        }

        public void Initialize(PLCDataOperationDlg MainDlg)
        {
            m_MainDlg = MainDlg;
        }
        public void ShowDialogAndThreadStart(WorkProc proc)
        {
            this.CallBackProc = proc;

            // Create thread
            try
            {
                m_thread = new Thread(ThreadMethod);
                m_thread.Priority = ThreadPriority.Lowest;
                m_thread.Name = this.GetType().ToString();
                m_thread.SetApartmentState(ApartmentState.STA);
                m_thread.Start();
            }
            catch
            {
            }

            // The handler is attached after the thread starts, but the thread polls m_shown, so
            // the callback cannot run before the form is on screen.
            this.Shown += new EventHandler(WaitCalcForm_Shown);
            this.ShowDialog();

        }

        // Dialog is in Shown state
        void WaitCalcForm_Shown(object sender, EventArgs e)
        {
            m_shown = true;
        }
        // Thread process
        void ThreadMethod()
        {
            try
            {
                // Polls every 10 ms until the Shown handler sets m_shown, then pauses 50 ms more
                // before invoking the callback.
                while (!m_shown)
                {
                    Thread.Sleep(10);
                }
                Thread.Sleep(50);
                this.CallBackProc.Invoke();
            }
            catch
            {
                // Exceptions from the callback are swallowed; the finally block still runs, so the
                // form closes either way.
                return;
            }
            finally
            {
                // Close runs on the form's own thread, so it is marshalled with Invoke.
                this.Invoke(new MethodInvoker(() =>
                {
                    Close();
                }));
            }
        }

        /// <summary>
        /// load
        /// </summary>
        private void WaitCalcForm_Load(object sender, EventArgs e)
        {
            // Centres over the main dialog. With the main dialog at x 100, width 600, and this
            // form 300 wide, Left = 100 + (600 − 300) / 2 = 250. If Initialize was not called,
            // m_MainDlg is null here.
            int mainLeft = m_MainDlg.Location.X;
            int mainTop = m_MainDlg.Location.Y;
            int mainW = m_MainDlg.Width;
            int mainH = m_MainDlg.Height;

            Left = mainLeft + (mainW - this.Width) / 2;
            Top = mainTop + (mainH - this.Height) / 2;
        }

        private void WaitCalcForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_thread != null)
            {
                // Waits for the worker thread to finish before the form is gone.
                m_thread.Join();
                m_thread = null;
            }
        }
        protected override void WndProc(ref Message m)
        {
            Message msg = m;
            switch (msg.Msg)
            {
             
                // A zero result tells Windows not to end the session yet; the posted WM_ENDSESSION
                // comes back through this method and shows the logoff message.
                case (int)WindowMessagesConst.WM_QUERYENDSESSION:
                    // Notify OS the end of event
                    PostMessage(this.Handle, (uint)WindowMessagesConst.WM_ENDSESSION, IntPtr.Zero, 0);
                    m.Result = IntPtr.Zero;
                    break;

                // End of event from OS
                case (int)WindowMessagesConst.WM_ENDSESSION:
                    string strMsg = m_PLCDataOperationCommonCtrl.GetString(GXW3StringID.IDS_COMMON_WIN_LOGOFF);
                    string strTitle = m_PLCDataOperationCommonCtrl.GetString(GXW3StringID.IDS_COMMON_APPNAME);
                    MessageBox.Show(strMsg,strTitle,MessageBoxButtons.OK,MessageBoxIcon.Error);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Alt+F4 is reported as handled, so with the control box hidden it cannot close the
            // wait box while work runs.
            if ((Keys.F4 | Keys.Alt) == keyData)
            {
                return true;    // Did not pass but exit
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
    }
}
