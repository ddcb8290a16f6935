/*
 * Shows a performance monitor dialog modally and serves as the go-between for that dialog and its
 * data model. DoModal creates the model, then the dialog, and initializes each with this object.
 * It then shows the dialog over the system monitor's main window, or centred on the screen when no
 * such window exists. While the dialog is open, it calls back through the forwarding methods,
 * which pass straight to the model. Terminate or Dispose then terminates, disposes and drops the
 * model, after which those forwarding methods can no longer be used.
 */
using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Resource.StringTable.Managed;
using ServiceApi = Mileria.GXW3.ServiceBus.Managed;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using Exception = Mileria.GXW3.Exception.Managed;
using System.Drawing;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor.Managed
{
    /// <summary>
    /// Class for performance monitor control.
    /// </summary>
    public class PerformanceMonitorControl : IPerformanceMonitor, IDialog
    {
        #region PInvoke
        /// <summary>
        /// Get active window handle.
        /// </summary>
        /// <returns>Active window handle.</returns>
        [DllImport("User32.DLL")]
        public static extern IntPtr GetActiveWindow();

        /// <summary>
        /// Fills the RECT with the window's screen coordinates; if the call fails, the RECT keeps
        /// the zero values it was created with.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int GetWindowRect(IntPtr hwnd, ref RECT lpRect);

        /// <summary>
        /// Sequential layout keeps the fields in the Win32 RECT order; right and bottom are edge
        /// coordinates, not sizes, which is why width and height are found by subtraction below.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }
        #endregion

        #region private field
        // Store model instance.
        private PerformanceMonitorModel m_PerformanceMonitorModel;

        // Store view instance.
        private PMDlg m_PerformanceMonitorDlg;
        /// <summary>
        /// 内部廃棄フラグ
        /// </summary>
        private bool _disposed = false;		// 内部廃棄フラグ
        #endregion

        #region constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public PerformanceMonitorControl()
        {
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~PerformanceMonitorControl()
        {
            // The finalizer passes true, so the model release branch in Dispose(bool) also runs
            // when the object is finalized.
            Dispose(true);
        }
        #endregion

        #region protected method

        /// <summary>
        /// Release control.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // if not dispose yet.
            if (false == _disposed)
            {
                // if call from external function.
                if (true == disposing)
                {
                    // Release model.
                    if (m_PerformanceMonitorModel != null)
                    {
                        // The model is terminated before it is disposed; nulling the field makes a
                        // later Terminate or Dispose skip this block.
                        m_PerformanceMonitorModel.Terminate();
                        m_PerformanceMonitorModel.Dispose();
                        m_PerformanceMonitorModel = null;
                    }

                    // Only the reference to the dialog is dropped here; the dialog object itself
                    // is not disposed by this class.
                    m_PerformanceMonitorDlg = null;
                }

                // Set whether or not disposing is true, so every later call to Dispose(bool) does
                // nothing.
                _disposed = true;
            }
        }
        #endregion

        #region public method
        /// <summary>
        /// Release control.
        /// </summary>
        public void Dispose()
        {
            // Release this control ( release Managed resource )
            Dispose(true);

            // method for supress Destractor
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Show performance monitor display.
        /// </summary>
        /// <returns>True on success.</returns>
        public virtual System.Windows.Forms.DialogResult DoModal()
        {
            // Stays Cancel if either the model's or the dialog's Initialize returns false.
            System.Windows.Forms.DialogResult result =
                System.Windows.Forms.DialogResult.Cancel;

            try
            {
                // A new model is created on every call, replacing any earlier reference without
                // releasing it.
                m_PerformanceMonitorModel = new PerformanceMonitorModel();
                if (m_PerformanceMonitorModel.Initialize(this) == true)
                {
                    m_PerformanceMonitorDlg = new PMDlg();
                    
                    // The dialog receives this object so it can reach the model through the
                    // forwarding methods while it is open.
                    if (m_PerformanceMonitorDlg.Initialize(this) == true)
                    {
                        ShowPerformanceMonitorDisplay();

                        // ShowDialog blocks, so OK is set only after the user has closed the
                        // dialog.
                        result = System.Windows.Forms.DialogResult.OK;
                    }
                }
            }
            catch (System.Exception)
            {
                // Any exception from initializing or showing is replaced by a Gxw3SystemException,
                // and the original exception is not attached.
                throw new Mileria.GXW3.Exception.Managed.Gxw3SystemException();
            }
            return result;
        }

        /// <summary>
        /// Modaless
        /// </summary>
        /// <param name="Parent"></param>
        /// <returns></returns>
        public virtual bool DoModeless(IntPtr Parent)
        {
            // Neither overload of DoModeless shows anything; both only report success.
            return true;
        }

        /// <summary>
        /// Modaless
        /// </summary>
        /// <returns></returns>
        public virtual bool DoModeless()
        {
            return true;
        }

        /// <summary>
        /// Close Dialog
        /// </summary>
        /// <returns></returns>
        public virtual bool Close()
        {
            // Does not close the dialog; it only returns true.
            return true;
        }

        /// <summary>
        /// Activates Dialog
        /// </summary>
        /// <returns></returns>
        public virtual bool DoActive()
        {
            // Does not activate anything; it only returns true.
            return true;
        }
        #endregion

        #region ShowPerformanceMonitorDisplay
        /// <summary>
        /// Show performance monitor display.
        /// </summary>
        private void ShowPerformanceMonitorDisplay()
        {
            try
            {
                Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor.ISystemMonitorController service = null;
                ServiceApi.ServiceProvider factory = new ServiceApi.ServiceProvider();
                // The system monitor controller comes from the service bus, and its window handle
                // decides how the dialog is placed.
                factory.ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor.ISystemMonitorController>(out service);

                IntPtr mainWindow = service.GetWindowHandle();

                
                // A zero handle means there is no main window to own or centre on, so the else
                // branch centres on the screen instead.
                if (IntPtr.Zero != mainWindow)
                {
                    // Mainframe OwnerHandle の設定
                    MainframeWrapper mainWindowWrapper = new MainframeWrapper(mainWindow);

                    // Get mainframe window rect.
                    RECT mainWindowRECT = new RECT();
                    GetWindowRect(mainWindow, ref mainWindowRECT);
                    // Converts edge coordinates to a size, for example left 100, right 1100 gives
                    // width 1000.
                    Rectangle mnRect =
                        new Rectangle(mainWindowRECT.left, mainWindowRECT.top,
                            mainWindowRECT.right - mainWindowRECT.left, mainWindowRECT.bottom - mainWindowRECT.top);
                    SetDialogPosition(m_PerformanceMonitorDlg, mnRect);

                    // Show this dialog as modal.
                    m_PerformanceMonitorDlg.ShowDialog(mainWindowWrapper);
                }
                else
                {
                    //ダイアログ位置をタスクバーも含めてダイアログの中心を画面の中心にもってくるようにする 
                    m_PerformanceMonitorDlg.StartPosition = FormStartPosition.CenterScreen;

                    // Show this dialog as modal.
                    m_PerformanceMonitorDlg.ShowDialog();
                    // Runs only after the modal dialog has already returned.
                    m_PerformanceMonitorDlg.Activate();
                }
            }
            catch (System.Exception)
            {
                // Rethrows with the stack intact; DoModal then wraps it.
                throw;
            }
        }
        #endregion

        #region MainframeWrapper内部クラス
        /// <summary>
        /// MainframeWrapper内部クラス
        /// </summary>
        public class MainframeWrapper : IWin32Window, IDisposable
        {
            #region field
            /// <summary>
            /// Wraps a raw window handle as an IWin32Window so it can be passed as the owner to
            /// ShowDialog; the wrapper does not own or release the handle.
            /// </summary>
            private IntPtr _hwnd;
            #endregion

            #region constructor
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="handle"></param>
            public MainframeWrapper(IntPtr handle)
            {
                this._hwnd = handle;
            }
            #endregion

            #region property
            /// <summary>
            /// Window handle.
            /// </summary>
            /// <returns></returns>
            public IntPtr Handle
            {
                get
                {
                    return _hwnd;
                }
            }
            #endregion

            #region public method

            #region IDisposable メンバ

            /// <summary>
            /// Nothing is released, because Dispose(bool) is empty; the pattern only suppresses
            /// finalization.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            ~MainframeWrapper()
            {
                Dispose(false);
            }

            protected virtual void Dispose(bool disposing)
            {
            }

            #endregion
            #endregion
        }
        #endregion

        #region GetCoreCount
        /// <summary>
        /// Get core count.
        /// </summary>
        /// <returns>Return the core count.</returns>
        public System.Int32 GetCoreCount()
        {
            // This method and the forwarding methods below need the model to be set, which happens
            // only inside DoModal and ends with Terminate or Dispose; otherwise a
            // NullReferenceException results.
            return m_PerformanceMonitorModel.GetCoreCount();
        }

        public Int32 GetProgramDetailCount()
        {
            return m_PerformanceMonitorModel.GetProgramDetailCount();
        }

        public Boolean OpenPerformanceMonitorInfo()
        {
            return m_PerformanceMonitorModel.OpenPerformanceMonitorInfo();
        }

        public bool GetBinaryData()
        {
            return m_PerformanceMonitorModel.GetBinaryData();
        }

        public bool UpdateBinaryData()
        {
            return m_PerformanceMonitorModel.UpdateBinaryData();

        }

        public bool FreePerformanceMonitorInfo()
        {
            return m_PerformanceMonitorModel.FreePerformanceMonitorInfo();
        }

        public bool ClosePerformanceMonitorInfo()
        {
            return m_PerformanceMonitorModel.ClosePerformanceMonitorInfo();
        }

        public bool CheckConnect()
        {
            return m_PerformanceMonitorModel.CheckConnect();
        }

        public bool CreateScanTimeChartList(ref List<ScanTimeRatioItemData> rowsScanTimeValueList)
        {
            return m_PerformanceMonitorModel.CreateScanTimeChartList(ref rowsScanTimeValueList);
        }

        public bool CreateRowsScanTimeList(Int32 iRowsIndex, ref List<String> rowsScanTimeValueList)
        {
            return m_PerformanceMonitorModel.CreateRowsScanTimeList(iRowsIndex, ref rowsScanTimeValueList);
        }

        public bool CreateRowsProgramDetailList(Int32 iPrgDetailCount, ref List<String> rowsProgramDetailValueList)
        {
            return m_PerformanceMonitorModel.CreateRowsProgramDetailList(iPrgDetailCount, ref rowsProgramDetailValueList);
        }

        public bool CreateRowsENDProcessList(Int32 iRowsIndex, ref List<String> rowsENDProcessDataList)
        {
            return m_PerformanceMonitorModel.CreateRowsENDProcessList(iRowsIndex, ref rowsENDProcessDataList);
        }

        public Int32 GetCheckedRadioButton()
        {
            // The only forwarding method that reads from the dialog rather than the model.
            return m_PerformanceMonitorDlg.GetCheckedRadioButton();
        }

        #endregion

        #region MaxScanTimeClear IPerformanceMonitorメソッド実装
        /// <summary>
        /// Perforce MonitorのMaxScanTimeをクリアする
        /// </summary>
        /// <returns></returns>
        public UInt32 MaxScanTimeClear()
        {
            // Passes through the model's numeric status result unchanged.
            return m_PerformanceMonitorModel.MaxScanTimeClear();
        }
        #endregion
        #region SetHandle

        public void SetHandle(IntPtr Handle)
        {
            // Hands the handle to the model only; this class keeps no copy of it.
            m_PerformanceMonitorModel.SetHandle(Handle);

        }
        #endregion

        #region SetDialogPosition
        /// <summary>
        /// SetDialogPosition
        /// </summary>
        /// <param name="targetDlg">The target dialog</param>
        /// <param name="rc">The target rect</param>
        private void SetDialogPosition(Form targetDlg, Rectangle rc)
        {

            // Uses the working area (excluding the taskbar) of the screen that holds the dialog;
            // the width and height are used only for the fallback centring.
            int screenH = Screen.GetWorkingArea(m_PerformanceMonitorDlg).Height;

            int screenW = Screen.GetWorkingArea(m_PerformanceMonitorDlg).Width;



            // Manual start position is needed, or the form would ignore the Left and Top values
            // assigned below.
            targetDlg.StartPosition = FormStartPosition.Manual;



            //ダイアログ表示位置 ＝（親ウィンドウの表示範囲 － ダイアログかウィンドウの横画） / 2

            targetDlg.Left = rc.Left + (rc.Width - targetDlg.Width) / 2;

            // Centres on the parent rectangle: for rc (100,100,1000,800) and a 400x300 dialog,
            // Left = 100 + (1000-400)/2 = 400 and Top = 100 + (800-300)/2 = 350.
            targetDlg.Top = rc.Top + (rc.Height - targetDlg.Height) / 2;



            //ダイアログが画面外に表示される場合、画面の中心位置にダイアログを表示する

            Rectangle totalBound = GetTotalBound();

            // Right and bottom edges are compared against the combined rectangle's Width and
            // Height, not against its Right and Bottom.
            if (targetDlg.Left < totalBound.Left || (targetDlg.Left + targetDlg.Width) > totalBound.Width ||

                targetDlg.Top < totalBound.Top || (targetDlg.Top + targetDlg.Height) > totalBound.Height)

            {

                // The fallback uses only the working area's size, not its origin: a 1920x1040 area
                // and a 400x300 dialog give Left 760 and Top 370.
                targetDlg.Left = screenW / 2 - targetDlg.Width / 2;

                targetDlg.Top = screenH / 2 - targetDlg.Height / 2;

            }

        }
        #endregion

        #region GetTotalBound
        /// <summary>
        /// マルチモニタ環境の各モニタのサイズをすべて合わせた矩形を返します。
        /// </summary>
        /// <returns></returns>
        public Rectangle GetTotalBound()
        {
            // Starting every bound at zero means the rectangle always includes the point (0,0).
            int minX = 0;
            int maxX = 0;
            int minY = 0;
            int maxY = 0;
            int width = 0;
            int height = 0;

            foreach (Screen s in Screen.AllScreens)
            {
                //各モニタが区切られている境界線位置を調べる
                int pointMinX = s.Bounds.X;
                int pointMinY = s.Bounds.Y;
                int pointMaxX = s.Bounds.X + s.Bounds.Width;
                int pointMaxY = s.Bounds.Y + s.Bounds.Height;

                //仮に一番左上にあるモニタを原点にした場合、他のモニタの各座標と比較して、
                //左上が一番マイナスに飛び出ている位置を調べる
                if (pointMinX < minX) minX = pointMinX;
                // Negative values occur for monitors placed left of or above the primary one.
                if (pointMinY < minY) minY = pointMinY;
                //右下が一番飛び出ている位置を調べる
                if (maxX < pointMaxX) maxX = pointMaxX;
                if (maxY < pointMaxY) maxY = pointMaxY;
            }

            //配置状態によってサイズが異なるため調整する。
            if (minX >= 0) width = maxX - minX;
            else width = maxX;
            // Trace: screens (-1920,0,1920,1080) and (0,0,2560,1440) give minX -1920, maxX 2560,
            // maxY 1440; minX is negative, so width = 2560, and minY is 0, so height = 1440 - 0 =
            // 1440.
            if (minY >= 0) height = maxY - minY;
            else height = maxY;

            return new Rectangle(minX, minY, width, height);
        }
        #endregion

        #region GetString メソッド
        /// <summary>
        /// メッセージIDから文字列を取得します。
        /// </summary>
        /// <param name="id">リソース文字列ID</param>
        /// <returns>文字列</returns>
        public String GetString(GXW3StringID id)
        {
            // Looks up text through the shared PerformanceMonitorMsg instance.
            return PerformanceMonitorMsg.Instance.GetString(id);
        }
        #endregion

        #region IDialog Members
        #region Terminate
        /// <summary>
        /// 廃棄メソッド
        /// </summary>
        /// <returns></returns>
        public void Terminate()
        {
            // Release model.
            if (m_PerformanceMonitorModel != null)
            {
                // Releases the model the same way Dispose(bool) does, but leaves _disposed unset,
                // so a later DoModal can create a new model.
                m_PerformanceMonitorModel.Terminate();

                m_PerformanceMonitorModel.Dispose();
                m_PerformanceMonitorModel = null;
            }
        }
        #endregion
        #endregion
    }
}
