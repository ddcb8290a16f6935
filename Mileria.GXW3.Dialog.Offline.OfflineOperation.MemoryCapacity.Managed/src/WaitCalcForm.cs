/*
 * Shows a small modal wait window while a caller-supplied callback runs on a separate low-priority
 * STA thread, then closes the window when the callback ends. ShowDialogAndThreadStart starts the
 * thread and then blocks in ShowDialog. The worker polls the m_shown flag, which the Shown handler
 * sets, so the callback begins only after the window is visible. Its finally block sends Close
 * back to the UI thread. The Load handler reads m_MainDlg, so Initialize must run before the
 * dialog is shown.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Runtime.InteropServices;
using System.Threading;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    /// <summary>
    /// WaitCalcForm 모달 통신 대기화면
    /// </summary>
    public partial class WaitCalcForm : Form
    {
        /// <summary>
        /// Thread에서 처리할 메소드
        /// </summary>
        public delegate void WorkProc();

        private MemoryCapacityDlg m_MainDlg = null;

        private Thread m_thread = null;
        private bool m_shown = false;

        private MemoryCapacityCommonCtrl m_MemoryCapacityCommonCtrl = null;
        private WorkProc CallBackProc = null;


        ///<summary>
        ///WaitCalcForm. constructor
        ///</summary>
        public WaitCalcForm(MemoryCapacityCommonCtrl cMemoryCapacityCommonCtrl)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;

            InitializeComponent();
            this.Text = cMemoryCapacityCommonCtrl.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
            this.label1.Text = cMemoryCapacityCommonCtrl.GetString((GXW3StringID)StringID.IDS_COMMON_LABEL001);

            cMemoryCapacityCommonCtrl.ChangeFontInControl(this);

            m_MemoryCapacityCommonCtrl = cMemoryCapacityCommonCtrl;

        }

        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, int lParam);
       
        /// <summary>
        /// initialization process
        /// </summary>
        public void Initialize(MemoryCapacityDlg MainDlg)
        {
            m_MainDlg = MainDlg;
        }

        /// <summary>
        /// 모달 통신 대기화면과 전달된 네스티드 함수를 쓰레드를 이용하여 동작 시킨다.
        /// </summary>
        /// <param name="proc">Calc 중 처리해야 할 콜백</param>
        public void ShowDialogAndThreadStart(WorkProc proc)
        {
            // The callback is kept in a field because ThreadMethod, the ThreadStart target, takes
            // no arguments.
            CallBackProc = proc;

            try
            {
                m_thread = new Thread(new ThreadStart(ThreadMethod));
                m_thread.Priority = ThreadPriority.Lowest;
                m_thread.Name = this.GetType().ToString();
                m_thread.SetApartmentState(ApartmentState.STA);
                m_thread.Start();
            }
            catch
            {
            }
            // The handler is attached before ShowDialog, which blocks until the worker closes the
            // form. Until Shown fires, the worker only polls.
            Shown += new EventHandler(WaitCalcForm_Shown);
            ShowDialog();
        }

        private void WaitCalcForm_Shown(object sender, EventArgs e)
        {
            m_shown = true;
        }

        /// <summary>
        /// BackGround 쓰레드 처리
        /// </summary>
        private void ThreadMethod()
        {
            try
            {
                // The worker polls every 10 ms until the window has been shown. This way the
                // finally block's Invoke and Close reach a form that already has a window handle.
                while (false == m_shown)
                {
                    Thread.Sleep(10);
                }

                // ここで若干Sleepを入れないと、入力可能状態を制御した際に、
                // wait表示が残っていまうことがあるため、Sleepを入れる。
                Thread.Sleep(50);

                // asycn command call
                CallBackProc();

            }

            catch (System.Exception)
            {
                // do nothing
                return;
            }

            finally
            {
                // Close has to run on the UI thread that owns the form, so it goes through Invoke.
                // Being in finally, it runs whether the callback returns normally or throws.
                this.Invoke((MethodInvoker)delegate
                {
                    // この状態でないとClose()しない
                    this.Close();
                });
            }
        }

        /// <summary>
        /// Load Event
        /// </summary>
        private void WaitCalcForm_Load(object sender, EventArgs e)
        {
            int iLeft = m_MainDlg.Location.X;
            int iTop = m_MainDlg.Location.Y;
            int iWidth = m_MainDlg.Width;
            int iHeight = m_MainDlg.Height;

            // The form is centred over the main dialog using integer division. For example, with
            // the parent at X=100 and 600 wide and this form 300 wide, Left = 100 + (600-300)/2 =
            // 250. The same formula sets Top.
            this.Left = iLeft + (iWidth - this.Width) / 2;
            this.Top = iTop + (iHeight - this.Height) / 2;
        }

        /// <summary>
        /// formが閉まった際の処理
        /// </summary>
        private void WaitCalcForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The form waits for the worker thread to end before dropping its reference to it.
            if (m_thread != null)
            {
                // スレッドが終わるのを待ってから
                m_thread.Join();

                // スレッドをクローズし、
                m_thread = null;
            }
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_QUERYENDSESSION = 0x0011;
            // This is a private message number that the form posts to itself to show the logoff
            // warning.
            const int WM_ENDSWORK = 6024;

            switch (m.Msg)
            {
                // Setting the result to zero refuses the session end. The warning is posted rather
                // than shown here, so it appears only after this handler has returned its answer.
                case WM_QUERYENDSESSION:
                    // notify click post message
                    PostMessage(this.Handle, WM_ENDSWORK, new IntPtr(0x0000), 0);

                    m.Result = new IntPtr(0);

                    break;

                case WM_ENDSWORK:
                    // Get Messages
                    string strMessage = m_MemoryCapacityCommonCtrl.GetString((GXW3StringID)StringID.IDS_COMMON_WIN_LOGOFF);
                    string strTitle = m_MemoryCapacityCommonCtrl.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);

                    // Message表示
                    MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                default:
                    // Every other message gets the default Form handling.
                    base.WndProc(ref m);
                    break;
            }
        }
    }
}
