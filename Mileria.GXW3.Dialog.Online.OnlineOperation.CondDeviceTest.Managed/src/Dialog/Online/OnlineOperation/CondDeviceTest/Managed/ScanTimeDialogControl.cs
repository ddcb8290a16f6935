using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Runtime.InteropServices;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.CondDeviceTest.Managed
{
    /// <summary>
    /// This class is for overall control of Controlled Device Scanning's dialog.
    /// </summary>
    public class ScanTimeDialogControl : ICondDeviceTest, IDialog, IDisposable
    {
        /// <summary>
        /// Written to lStatus for every range built here.
        /// </summary>
        private const int NORMAL_MODE = 0;
        /// <summary>
        /// Values for wPattern. 0 marks a sequence program step, and 3 marks an SFC step or its
        /// zoom ladder.
        /// </summary>
        private const ushort SEQUENCE_PATTERN = 0;
        private const ushort SFCBLOCK_PATTERN = 1;
        private const ushort SFCSTEP_PATTERN = 3;
        /// <summary>
        /// The model owns the connection to the controller, and the dialog is its window. Both are
        /// created in InitializeScanTimeDialogControl and released by Dispose.
        /// </summary>
        private ScanTimeDialogModel m_cScanTimeDialogModel = null;
        private CondDeviceTestFunction m_cFunction = null;
        ScanTimeDialog m_cScanTimeMeasurementDlg = null;
        private bool m_bDisposed = false;

        [DllImport("User32.DLL")]
        public static extern IntPtr GetActiveWindow();

        [DllImport("user32.dll")]
        extern static int GetWindowRect(IntPtr hwnd, ref RECT lpRect);
        /// <summary>
        /// The fields follow the Win32 RECT order (left, top, right, bottom), which GetWindowRect
        /// fills in place. Reordering them would swap the coordinates.
        /// </summary>
        private struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ScanTimeDialogControl()
        {
            m_bDisposed = false;
            m_cFunction = new CondDeviceTestFunction();
        }

        /// <summary>
        /// Controls initialization of relative to Scan Time Measurement dialog.
        /// </summary>
        /// <remarks>
        /// Initializes m_cScanTimeDialogModel and m_cScanTimeMeasurementDlg.
        /// </remarks>
        /// <returns>True if succeeded.</returns>
        public bool InitializeScanTimeDialogControl()
        {
            // Sets Model layer.
            m_cScanTimeDialogModel = new ScanTimeDialogModel();
            // When the model fails to initialize, it stays assigned and no dialog is created.
            // DoModal then returns -1 because the dialog is null.
            if (false == m_cScanTimeDialogModel.Initialize())
            {
                return false;
            }
            // Sets dialog.
            m_cScanTimeMeasurementDlg = new ScanTimeDialog();
            if (false == m_cScanTimeMeasurementDlg.Initialize(this))
            {
                // The dialog is released and cleared on failure, so DoModal later returns -1 and
                // Dispose skips it. The model stays assigned and is released by Dispose.
                m_cScanTimeMeasurementDlg.Dispose();
                m_cScanTimeMeasurementDlg = null;
                return false;
            }
            return true;
        }

        #region IDispose members
        /// <summary>
        /// Destructor  
        /// </summary>
        ~ScanTimeDialogControl()
        {
            Dispose(false);
        }

        /// <summary>
        /// Performs preparation of its dispose and resources releasing.
        /// </summary>
        /// <param name="disposing">
        /// "true" if from Dispose()
        /// "false"  if from destructor
        /// </param>
        protected virtual void Dispose(Boolean disposing)
        {
            // Makes disposing idempotent; a second call does nothing. When called from the
            // finalizer (disposing false), only the flag is set, because the dialog and model are
            // managed objects.
            if (!m_bDisposed)
            {
                if (disposing)
                {
                    if (null != m_cScanTimeMeasurementDlg)
                    {
                        m_cScanTimeMeasurementDlg.Dispose();
                        m_cScanTimeMeasurementDlg = null;
                    }
                    if (null != m_cScanTimeDialogModel)
                    {
                        m_cScanTimeDialogModel.Dispose();
                        m_cScanTimeDialogModel = null;
                    }
                }
                m_bDisposed = true;
            }
        }

        /// <summary>
        /// Disposes userdef-class-original instance.
        /// </summary>
        /// <returns>None</returns>
        public void Dispose()
        {
            Dispose(true);
            // No finalizer run is needed once the dialog and model are released here.
            GC.SuppressFinalize(this);
        }
        #endregion

        #region IDialog members

        /// <summary>
        /// Closes this dialog.
        /// </summary>
        /// <returns>
        /// True if succeeded.
        /// </returns>
        public virtual bool Close()
        {
            // Requires InitializeScanTimeDialogControl to have succeeded, since the dialog must
            // exist.
            m_cScanTimeMeasurementDlg.Close();
            return true;
        }

        /// <summary>
        /// Gives an opportunity to do something just before close the dialog.
        /// </summary>
        /// <remarks>
        /// For showing a progress dialog.
        /// </remarks>
        /// <returns>True.</returns>
        public bool BeforeClose()
        {
            // For closing application error.
            m_cScanTimeDialogModel.Terminate();
            // The model is terminated, then closed, then released, in that order. It is set to
            // null afterwards, so Dispose skips it and DoModal returns -1. Methods that forward to
            // the model must not be called after this.
            m_cScanTimeDialogModel.Close();
            m_cScanTimeDialogModel.Dispose();
            m_cScanTimeDialogModel = null;
            return true;
        }

        /// <summary>
        /// Shows this dialog in the modal mode.
        /// </summary>
        /// <remarks>
        /// Even if the dialog in the modal mode, who is already exist, is in shown, 
        /// so nothing happen.
        /// </remarks>
        /// <returns>
        /// DialogResult type return value.
        /// </returns>
        public virtual DialogResult DoModal()
        {
            DialogResult eRet = DialogResult.None;

            if (null == m_cScanTimeDialogModel)
            {
                // -1 is not a defined DialogResult value. This lets callers tell a missing model
                // or dialog apart from a dialog that closed with None.
                return (DialogResult)(-1);
            }

            if (null == m_cScanTimeMeasurementDlg)
            {
                return (DialogResult)(-1);
            }

            IntPtr hWd = m_cScanTimeDialogModel.GetWindowHandle();
            // A zero handle means there is no owner window to centre on. The dialog is then
            // centred on the screen instead.
            if (IntPtr.Zero != hWd)
            {
                // Gives owner window instance to the dialog.
                IWin32Window owner = new OwnerWindowWrapper(hWd);

                // Gets rect of parent window.
                RECT rc = new RECT();

                GetWindowRect(hWd, ref rc);
                // GetWindowRect gives edges, but Rectangle needs a size. For example, edges 100,
                // 50, 900, 650 become (100, 50, 800, 600).
                Rectangle rcOwner = new Rectangle(rc.left,
                                                   rc.top,
                                                   rc.right - rc.left,
                                                   rc.bottom - rc.top);

                // Sets the position of dialog based on parent window.
                this.SetDialogPosition(m_cScanTimeMeasurementDlg, rcOwner);

                // Do modal display.
                eRet = m_cScanTimeMeasurementDlg.DoModal();
             }
             else
             {
                m_cScanTimeMeasurementDlg.StartPosition = FormStartPosition.CenterScreen;
                eRet = m_cScanTimeMeasurementDlg.DoModal();
            }

            return eRet;
        }

        /// <summary>
        /// Shows this dialog in the modeless mode with parent's handle.
        /// </summary>
        /// <remarks>
        /// Even if the dialog in the modeless mode, who is already exist, is in shown, 
        /// so nothing happen.
        /// </remarks>
        /// <returns>
        /// True if succeeded.
        /// </returns>
        public virtual bool DoModeless(IntPtr Parent)
        {
            // Modeless display does nothing here and always reports success.
            return true;
        }

        /// <summary>
        /// Shows this dialog in the modeless mode without parent's handle.
        /// </summary>
        /// <remarks>
        /// Even if the dialog in the modeless mode, who is already exist, is in shown, 
        /// so nothing happen.
        /// </remarks>
        /// <returns>
        /// True if succeeded.
        /// </returns>
        public virtual bool DoModeless()
        {
            // Modeless display does nothing here and always reports success.
            return true;
        }


        /// <summary>
        /// Sets the active window to the window in the modeless mode.
        /// </summary>
        /// <remarks>
        /// Even if the dialog in the modeless mode, who is already exist, is in shown, 
        /// so nothing happen.
        /// </remarks>
        /// <returns>
        /// True if succeeded.
        /// </returns>
        public virtual bool DoActive()
        {
            bool bRet = true;
            // Requires InitializeScanTimeDialogControl to have succeeded, since the dialog must
            // exist.
            m_cScanTimeMeasurementDlg.Activate();
            return bRet;
        }
        #endregion

        /// <summary>
        /// Places targetDlg centred over the owner rectangle rc. If any part of it would fall
        /// outside the bound of all screens, it is centred in the working area instead.
        /// </summary>
        private void SetDialogPosition(Form targetDlg, Rectangle rc)
        {
            int iScreenHeight = Screen.GetWorkingArea(m_cScanTimeMeasurementDlg).Height;
            int iScreenWidth = Screen.GetWorkingArea(m_cScanTimeMeasurementDlg).Width;

            // Follow parent window center.
            targetDlg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            // Centres the dialog on the owner rectangle, using integer division. For example, an
            // owner at (100, 100) sized 800x600 and a 400x300 dialog give Left = 100 + (800 - 400)
            // / 2 = 300 and Top = 100 + (600 - 300) / 2 = 250. A dialog larger than its owner gets
            // a negative offset, which places it left of or above the owner.
            targetDlg.Left = rc.Left + (rc.Width - targetDlg.Width) / 2;
            targetDlg.Top = rc.Top + (rc.Height - targetDlg.Height) / 2;

            Rectangle rectBound = this.GetTotalBound();
            // The right and bottom edges are compared with the bound's Width and Height. When the
            // bound starts at the origin, these equal its right and bottom edges. Any edge outside
            // the bound triggers the fallback below.
            if (targetDlg.Left < rectBound.Left ||
                targetDlg.Left + targetDlg.Width > rectBound.Width ||
                targetDlg.Top < rectBound.Top ||
                targetDlg.Top + targetDlg.Height > rectBound.Height)
            {
                // SFC program's parts isn't shown. Because maybe in the area which is hidden by SCANTIME Measurement dialog.
                targetDlg.Left = iScreenWidth / 2 - targetDlg.Width / 2;
                // The fallback centres on the size of the working area of the screen holding the
                // dialog. For example, a 1920x1040 working area and a 400x300 dialog give Left =
                // 960 - 200 = 760 and Top = 520 - 150 = 370.
                targetDlg.Top = iScreenHeight / 2 - targetDlg.Height / 2;
            }
        }

        /// <summary>
        /// Gets Rectangle of All screens.
        /// </summary>
        /// <returns>Rectangle of all screens.</returns>
        public Rectangle GetTotalBound()
        {
            // The minimums start at 0, so the origin always lies inside the returned bound, even
            // when every screen lies to its right or below it.
            int iMinX = 0;
            int iMaxX = 0;
            int iMinY = 0;
            int iMaxY = 0;

            foreach (Screen screen in Screen.AllScreens)
            {
                int iX = screen.Bounds.X;
                int iY = screen.Bounds.Y;
                // These hold the right and bottom edges, not sizes. For example, screens (0, 0,
                // 1920, 1080) and (1920, 0, 1280, 1024) give right edges 1920 and 3200 and bottom
                // edges 1080 and 1024. The result is (0, 0, 3200, 1080).
                int iWidth = screen.Bounds.X + screen.Bounds.Width;
                int iHeight = screen.Bounds.Y + screen.Bounds.Height;

                if (iX < iMinX)
                {
                    iMinX = iX;
                }

                if (iY < iMinY)
                {
                    iMinY = iY;
                }

                if (iMaxX < iWidth)
                {
                    iMaxX = iWidth;
                }

                if (iMaxY < iHeight)
                {
                    iMaxY = iHeight;
                }
            }

            int iAllScreenWidth = 0;
            int iAllScreenHeight = 0;
            // The width is measured from the leftmost edge only when no screen lies left of the
            // origin; otherwise it is the rightmost edge itself. The height below follows the same
            // rule.
            if (0 <= iMinX)
            {
                iAllScreenWidth = iMaxX - iMinX;
            }
            else
            {
                iAllScreenWidth = iMaxX;
            }

            if (0 <= iMinY)
            {
                iAllScreenHeight = iMaxY - iMinY;
            }
            else
            {
                iAllScreenHeight = iMaxY;
            }

            return new Rectangle(iMinX, iMinY, iAllScreenWidth, iAllScreenHeight);
        }
        /// <summary>
        /// GetString
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetString(GXW3StringID id)
        {
            return m_cFunction.GetString(id);
        }

        /// <summary>
        /// Get the maximum step number for specified program.
        /// </summary>
        /// <param name="strPouName">Program name.</param>
        /// <returns>Step number.</returns>
        public int GetPouEndStepSize(string strPouName)
        {
            // Uses the shared function object, so it does not need the model.
            return m_cFunction.GetPouEndStepNo(strPouName);
        }

        /// <summary>
        /// Judge whether it is safety program or not.
        /// </summary>
        /// <param name="strPouName">Program name.</param>
        /// <returns></returns>
        public bool IsSafetyPou(string strPouName)
        {
            return m_cFunction.IsSafetyPou(strPouName);
        }

        /// <summary>
        /// Judge whether there is no device(e.g. X0, X1.. , D0, Z0, ..) in the specified program stesp.
        /// </summary>
        /// <param name="strPouName"></param>
        /// <param name="iStepDeviceNo">
        /// Step number.
        /// </param>
        /// <returns></returns>
        public bool IsStepDeviceEmpty(ST_SCANTIME_MEASUREMENT_ZOOM_DATA stZoomData, string strPouName, int iStepDeviceNo)
        {
            return m_cFunction.IsStepDeviceEmpty(stZoomData, strPouName, iStepDeviceNo);
        }
        /// <summary>
        /// CheckConnect
        /// </summary>
        /// <returns></returns>
        public bool CheckConnect()
        {
            // Requires the model, so it must not be called after BeforeClose.
            return m_cScanTimeDialogModel.CheckConnect();
        }

        /// <summary>
        /// Checks the operation target supports bit scan time.
        /// </summary>
        /// <param name="bNeedShowMessage">
        /// This parameter indicates whether the return value "false" was caused by the cancel button or not.
        /// Set "false" when you should not show message to the user.
        /// </param>
        /// <returns>
        /// true   : Supported.
        /// false  : Not supported.
        /// </returns>
        public bool CheckSupportBitScanTime(out bool bNeedShowMessage)
        {
            // bNeedShowMessage tells the caller whether a false result should be reported to the
            // user.
            return m_cScanTimeDialogModel.CheckSupportBitScanTime(out bNeedShowMessage);
        }

        /// <summary>
        /// Register measuring.
        /// </summary>
        /// <param name="stScanTimeRegistData"></param>
        /// <param name="iErrCode"></param>
        /// <returns></returns>
        public bool RegistScanTimeMeasurement(ST_SCANTIME_MEASUREMENT_REGIST_DATA stScanTimeRegistData, out int iErrCode)
        {
            // iErrCode is filled by the model whatever the result.
            return m_cScanTimeDialogModel.RegistScanTimeMeasurement(stScanTimeRegistData, out iErrCode);
        }

        /// <summary>
        /// Release measuring.
        /// </summary>
        /// <param name="lStatus"></param>
        /// <returns></returns>
        public bool FreeScanTimeMeasurement(int lStatus)
        {
            return m_cScanTimeDialogModel.FreeScanTimeMeasurement(lStatus);
        }

        /// <summary>
        /// Get Max, Min and etc... value of measurement scan time.
        /// </summary>
        /// <param name="lExecuteFlag"></param>
        /// <param name="lMicroSecond"></param>
        /// <param name="lFirstData"></param>
        /// <param name="lNowData"></param>
        /// <param name="lMaxData"></param>
        /// <param name="lMinData"></param>
        /// <returns></returns>
        public bool GetScanTimeDetail(ref int lExecuteFlag, ref uint lMicroSecond, ref uint lFirstData,
                                      ref uint lNowData, ref uint lMaxData, ref uint lMinData)
        {
            // All six values are written through the ref parameters by the model. The caller's
            // values are replaced.
            return m_cScanTimeDialogModel.GetScanTimeDetail(ref lExecuteFlag, ref lMicroSecond, ref lFirstData,
                                                              ref lNowData, ref lMaxData, ref lMinData);
        }

        /// <summary>
        /// Get position information relative to specified SFC display instance.
        /// </summary>
        /// <param name="stZoomData">Position information.</param>
        public void GetInitDataForSFCAction(out ST_SCANTIME_MEASUREMENT_ZOOM_DATA stZoomData)
        {
            // Requires the model, so it must not be called after BeforeClose.
            m_cScanTimeDialogModel.GetInitDataForSFCAction(out stZoomData);
        }

        /// <summary>
        /// Get laadder's last step number of inputed program.
        /// </summary>
        /// <param name="strPouName">Program name.</param>
        /// <returns></returns>
        public int GetZoomLadderEndStepNo(ST_SCANTIME_MEASUREMENT_ZOOM_DATA stZoomData, string strPouName)
        {
            return m_cFunction.GetZoomLadderEndStepNo(stZoomData, strPouName);
        }

        /// <summary>
        /// Set initial data for scan time measurement.
        /// </summary>
        /// <param name="stScanTimeData">Scan time data.</param>
        public void SetInitData(ST_SCANTIME_MEASUREMENT_DISPLAY_DATA stScanTimeData)
        {
            m_cScanTimeDialogModel.SetInitData(stScanTimeData);
        }

        /// <summary>
        /// Set initial data for SFC instance for scan time measurement.
        /// </summary>
        /// <param name="stZoomData">Position information.</param>
        public void SetInitDataForSfcAction(ST_SCANTIME_MEASUREMENT_ZOOM_DATA stZoomData)
        {
            m_cScanTimeDialogModel.SetInitDataForSFCAction(stZoomData);
        }

        /// <summary>
        /// Get display data for scan time measurement.
        /// </summary>
        /// <param name="stDisplayData">Scan time data.</param>
        public void GetDisplayData(out ST_SCANTIME_MEASUREMENT_DISPLAY_DATA stDisplayData)
        {
            m_cScanTimeDialogModel.GetDisplayData(out stDisplayData);
        }

        /// <summary>
        /// Get program name list by file name.
        /// </summary>
        /// <param name="strPrgFileName">Program file name.</param>
        /// <returns>Program name list.</returns>
        public List<String> GetPrgPouNameListByPrgFileName(String strPrgFileName)
        {
            // Uses the shared function object, so it does not need the model.
            return (m_cFunction.GetPrgPouNameListByPrgFileName(strPrgFileName));
        }

        /// <summary>
        /// Get step device number of current SFC display instance.
        /// </summary>
        public void GetStepDeviceList(out List<ST_SCANTIME_STEPLIST> listStepList)
        {
            // Requires the model, so it must not be called after BeforeClose.
            m_cScanTimeDialogModel.GetStepDeviceList(out listStepList);
        }

        /// <summary>
        /// Get Tail step number from specified step number based on paramter's program.
        /// </summary>
        /// <param name="strPouName">name of program</param>
        /// <param name="iStepNo">step number</param>
        /// <returns>Tail step of this program</returns>
        public int GetTailStepFromStepNo(string strPouName, int iStepNo)
        {
            return (m_cFunction.GetTailStepFromStepNo(strPouName, iStepNo));
        }

        /// <summary>
        /// Get Head step number from specified step number based on paramter's program.
        /// </summary>
        /// <param name="strPouName">name of program</param>
        /// <param name="iStepNo">step number</param>
        /// <returns>Head step of this program</returns>
        public int GetHeadStepFromStepNo(string strPouName, int iStepNo)
        {
            return (m_cFunction.GetHeadStepFromStepNo(strPouName, iStepNo));
        }

        /// <summary>
        /// Get required parameter relative to given ladder.
        /// </summary>
        /// <param name="strFileName">
        /// name of unit program that its Ladder is your measuring target
        /// </param>
        /// <param name="strStartPouName">
        /// name of program where your ladder is started
        /// </param>
        /// <param name="strEndPouName">
        /// name of program where your ladder is end
        /// </param>
        /// <param name="iStartStepNo">
        /// sequence program step number of pointed inside strStartPouName parameter
        /// </param>
        /// <param name="iEndStepNo">
        /// sequence program step number of pointed inside strEndPouName parameter
        /// </param>
        /// <param name="stRegistData">
        /// required parameter
        /// </param>
        public bool GetRegistDataForLadder(string strFileName,
                                           string strStartPouName, string strEndPouName, int iStartStepNo, int iEndStepNo,
                                           out ST_SCANTIME_MEASUREMENT_REGIST_DATA stRegistData)
        {
            // Builds a range in one sequence program from two program-relative step numbers. The
            // start and end may be in different programs, but both must map into strFileName.
            bool bRet = false;
            stRegistData = new ST_SCANTIME_MEASUREMENT_REGIST_DATA();
            stRegistData.stStartStep = new STSTEPNAMEDUM();
            stRegistData.stEndStep = new STSTEPNAMEDUM();
            // Every range built by this class is registered with lStatus 0.
            stRegistData.lStatus = NORMAL_MODE;
            stRegistData.szFileName = strFileName;

            string strStartFileName = string.Empty;
            int stStartFileStepNo = 0;
            int stEndFileStepNo = 0;
            bRet = m_cScanTimeDialogModel.GetFileNameAndStepNo(strStartPouName,
                                                                iStartStepNo,
                                                                out strStartFileName,
                                                                out stStartFileStepNo);
            if (false == bRet)
            {
                return bRet;
            }
            // Both ends must resolve to exactly the file being measured. The comparison is ordinal
            // and case-sensitive. A start step that lies in another file ends the build with
            // false.
            if (strStartFileName != strFileName)
            {
                return false;
            }

            // A sequence range always has the SFC block and SFC step numbers set to zero. Only the
            // file step number identifies the position.
            stRegistData.stStartStep.wPattern = SEQUENCE_PATTERN;
            stRegistData.stStartStep.wSfcBlockNumber = 0;
            stRegistData.stStartStep.wSfcStepNumber = 0;
            stRegistData.stStartStep.dwSequenceStepNumber = (uint)stStartFileStepNo;

            string strEndFileName = string.Empty;
            // The start half of stRegistData is already filled at this point. If this lookup
            // fails, the caller receives a partly built structure together with false.
            bRet = m_cScanTimeDialogModel.GetFileNameAndStepNo(strEndPouName,
                                                               iEndStepNo,
                                                               out strEndFileName,
                                                               out stEndFileStepNo);
            if (false == bRet)
            {
                return bRet;
            }
            if (strEndFileName != strFileName)
            {
                return false;
            }

            stRegistData.stEndStep.wPattern = SEQUENCE_PATTERN;
            stRegistData.stEndStep.wSfcBlockNumber = 0;
            stRegistData.stEndStep.wSfcStepNumber = 0;
            stRegistData.stEndStep.dwSequenceStepNumber = (uint)stEndFileStepNo;

            return bRet;
        }

        /// <summary>
        /// Get required parameter relative to given SFC zoom ladder.
        /// </summary>
        /// <param name="strFileName">
        /// name of unit program that its Ladder is your measuring target
        /// </param>
        /// <param name="usBlockNo">
        /// block number of SFC zoom ladder for measuring target
        /// </param>
        /// <param name="iStartStepNo">
        /// sequence program step number of pointed inside SFC zoom ladder's program
        /// </param>
        /// <param name="iEndStepNo">
        /// sequence program step number of pointed inside SFC zoom ladder's program
        /// </param>
        /// <param name="stRegistData">
        /// required parameter 
        /// </param>
        public bool GetRegistDataForSfcZoomLadder(string strFileName,
                                                 ushort usBlockNo, int iStartStepNo, int iEndStepNo,
                                                 out ST_SCANTIME_MEASUREMENT_REGIST_DATA stRegistData)
        {
            // Builds a range inside the zoom ladder of one SFC step. Both ends use block usBlockNo
            // and the same SFC step.
            bool bRet = false;
            stRegistData = new ST_SCANTIME_MEASUREMENT_REGIST_DATA();
            stRegistData.stStartStep = new STSTEPNAMEDUM();
            stRegistData.stEndStep = new STSTEPNAMEDUM();
            stRegistData.lStatus = NORMAL_MODE;
            stRegistData.szFileName = strFileName;

            uint uStartFileStepNo = (uint)iStartStepNo;
            uint uEndFileStepNo = (uint)iEndStepNo;
            // The model converts both step numbers in place, replacing the zoom ladder step
            // numbers with file step numbers. On failure, the values are not copied into
            // stRegistData.
            bRet = m_cScanTimeDialogModel.GetFileStepNoForSfcZoomLadder(ref uStartFileStepNo, ref uEndFileStepNo);
            if (false == bRet)
            {
                return bRet;
            }

            ST_SCANTIME_MEASUREMENT_ZOOM_DATA stActionInfo = new ST_SCANTIME_MEASUREMENT_ZOOM_DATA();
            // Both ends take the same SFC step number, the one of the zoom ladder shown now. The
            // casts to ushort keep only the low 16 bits; for example, 70000 becomes 4464.
            m_cScanTimeDialogModel.GetInitDataForSFCAction(out stActionInfo);

            stRegistData.stStartStep.wPattern = SFCSTEP_PATTERN;
            stRegistData.stStartStep.wSfcBlockNumber = usBlockNo;
            stRegistData.stStartStep.wSfcStepNumber = (ushort)stActionInfo.iTargetSfcStepNo;
            stRegistData.stStartStep.dwSequenceStepNumber = uStartFileStepNo;

            stRegistData.stEndStep.wPattern = SFCSTEP_PATTERN;
            stRegistData.stEndStep.wSfcBlockNumber = usBlockNo;
            stRegistData.stEndStep.wSfcStepNumber = (ushort)stActionInfo.iTargetSfcStepNo;
            stRegistData.stEndStep.dwSequenceStepNumber = uEndFileStepNo;

            return bRet;
        }

        /// <summary>
        /// Get required parameter relative to given SFC.
        /// </summary>
        /// <param name="strFileName">
        /// name of unit program that its Ladder is your measuring target
        /// </param>
        /// <param name="usBlockNo">
        /// block number of SFC instance for measuring target
        /// </param>
        /// <param name="iSfcStepNo">
        /// SFC step number that you choose
        /// </param>
        /// <param name="stRegistData">
        /// required parameter
        /// </param>
        public bool GetRegistDataForSFC(string strFileName, ushort usBlockNo, int iSfcStepNo,
                                       out ST_SCANTIME_MEASUREMENT_REGIST_DATA stRegistData)
        {
            // Builds a range covering one whole SFC step of block usBlockNo.
            bool bRet = false;
            stRegistData = new ST_SCANTIME_MEASUREMENT_REGIST_DATA();
            stRegistData.stStartStep = new STSTEPNAMEDUM();
            stRegistData.stEndStep = new STSTEPNAMEDUM();
            stRegistData.lStatus = NORMAL_MODE;
            stRegistData.szFileName = strFileName;

            uint uStartFileStepNo = 0;
            uint uEndFileStepNo = 0;
            // The start and end of the range belong to one SFC step. The model supplies the first
            // and last file step numbers of that step.
            bRet = m_cScanTimeDialogModel.GetFileStepNoForSFC(iSfcStepNo, out uStartFileStepNo, out uEndFileStepNo);
            if (false == bRet)
            {
                return bRet;
            }

            stRegistData.stStartStep.wPattern = SFCSTEP_PATTERN;
            stRegistData.stStartStep.wSfcBlockNumber = usBlockNo;
            stRegistData.stStartStep.wSfcStepNumber = (ushort)iSfcStepNo;
            stRegistData.stStartStep.dwSequenceStepNumber = uStartFileStepNo;

            stRegistData.stEndStep.wPattern = SFCSTEP_PATTERN;
            stRegistData.stEndStep.wSfcBlockNumber = usBlockNo;
            stRegistData.stEndStep.wSfcStepNumber = (ushort)iSfcStepNo;
            stRegistData.stEndStep.dwSequenceStepNumber = uEndFileStepNo;

            return bRet;
        }

        /// <summary>
        /// This class let us be able to get handle of window.
        /// When give its class instance to Show() of dialog-winform, work that allocate the dialog to parent window will be executed.
        /// </summary>
        public class OwnerWindowWrapper : IWin32Window, IDisposable
        {
            /// <summary>
            /// The handle is held but never owned. Disposing the wrapper leaves the window
            /// untouched.
            /// </summary>
            private IntPtr _hwnd;


            /// <summary>
            /// Constructor with handle of window.
            /// </summary>
            /// <param name="handle"></param>
            public OwnerWindowWrapper(IntPtr handle)
            {
                _hwnd = handle;
            }

            /// <summary>
            /// Gets handle of window.
            /// </summary>
            /// <returns>
            /// Handle of window.
            /// </returns>
            public IntPtr Handle
            {
                get { return _hwnd; }
            }

            /// <summary>
            /// Disposes this class instance.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// Destructor
            /// </summary>
            ~OwnerWindowWrapper()
            {
                Dispose(false);
            }

            /// <summary>
            /// Dispose actual
            /// </summary>
            /// <param name="disposing">
            /// "true" if from Dispose()
            /// "false" if from destructor
            /// </param>
            protected virtual void Dispose(bool disposing)
            {
            }
        }
    }

    #region Confirm Model
    /// <summary>
    /// This class provides functions for CondDeviceTestConfirmModel.
    /// </summary>
    public class CondDeviceTestConfirmModel
    {
        ICondDeviceTestController m_ICondDeviceTestController = null;
        private bool m_bDisposed = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public CondDeviceTestConfirmModel()
        {
        }

        #region IDispose members
        /// <summary>
        /// Destructor
        /// </summary>
        /// <remarks>
        /// Should call Close() manually before Dispose;
        /// </remarks>
        ~CondDeviceTestConfirmModel()
        {
            Dispose(true);
        }

        /// <summary>
        /// Free the resources.  
        /// </summary>
        /// <param name="disposing">
        /// "true" if from Dispose()
        /// "false" if from destructor
        /// </param>
        protected virtual void Dispose(Boolean disposing)
        {
        }

        /// <summary>
        /// Dispose userdef-class-original instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Initialize inside process.
        /// </summary>
        /// <returns>True.</returns>
        public bool Initialize()
        {
            ServiceProvider sv = new ServiceProvider();
            // Initialize must be called before every other method, because they all use the
            // controller obtained here.
            sv.ProvideService(out m_ICondDeviceTestController);
            return true;
        }

        /// <summary>
        /// Closes this dialog.
        /// </summary>
        public void Close()
        {
            m_ICondDeviceTestController.CloseCondDeviceTestConfirm();
            // The controller is cleared here, so no other method may be called after Close.
            m_ICondDeviceTestController = null;
        }

        /// <summary>
        /// GetWindowHandle
        /// </summary>
        /// <returns></returns>
        public IntPtr GetWindowHandle()
        {
            return m_ICondDeviceTestController.GetWindowHandle();
        }

        /// <summary>
        /// Do load registered information.
        /// </summary>
        /// <returns></returns>
        public bool DoLoadRegisterInfo(out List<ST_CONDDEVICETEST_INFO_MNG> stConnectDataList)
        {
            bool bRet = false;
            uint uiErrorNo = 0;
            // On failure, the error message is already shown here, so callers need not show it
            // again.
            bRet = m_ICondDeviceTestController.GetConditionedDeviceTest2(out stConnectDataList, ref uiErrorNo);
            if (false == bRet)
            {
                m_ICondDeviceTestController.ShowErrorMessage(uiErrorNo);
            }

            return bRet;
        }

        /// <summary>
        /// Do register.
        /// </summary>
        /// <param name="stConnectDataList"></param>
        /// <returns></returns>
        public bool DoRegister(List<ST_CONDDEVICETEST_INFO_MNG> stConnectDataList, out int iErrIndex)
        {
            // The controller call must assign iErrIndex. The -1 remains only if that call throws.
            iErrIndex = -1;
            bool bRet = false;
            uint uiErrorNo = 0;
            // On failure, iErrIndex comes from the controller, and the message is already shown
            // here.
            bRet = m_ICondDeviceTestController.ConditionedDeviceTestRegist2(stConnectDataList, out iErrIndex, ref uiErrorNo);
            if (false == bRet)
            {
                m_ICondDeviceTestController.ShowErrorMessage(uiErrorNo);
            }

            return bRet;
        }

        /// <summary>
        /// Release reqistered specified information.
        /// </summary>
        /// <param name="stConnectDataList"></param>
        /// <param name="iErrIndex"></param>
        /// <returns></returns>
        public bool DoReleaseSelectedData(List<ST_CONDDEVICETEST_INFO_MNG> stConnectDataList, out int iErrIndex)
        {
            iErrIndex = -1;
            bool bRet = false;
            uint uiErrorNo = 0;
            // On failure, iErrIndex comes from the controller, and the message is already shown
            // here.
            bRet = m_ICondDeviceTestController.ConditionedDeviceTestFree2(stConnectDataList, out iErrIndex, ref uiErrorNo);
            if (false == bRet)
            {
                m_ICondDeviceTestController.ShowErrorMessage(uiErrorNo);
            }

            return bRet;
        }

        /// <summary>
        /// Release reqistered all information.
        /// </summary>
        /// <param name="iFunctionType">
        /// 1 : This function was called from scan-time-measurement-dialog.
        /// 2 : This function was called from Control-Device-Scanning-dialog.
        /// </param>
        /// <returns></returns>
        public bool DoReleaseAll(int iFunctionType = 2)
        {
            bool bRet = false;
            uint uiErrorNo = 0;
            // uiErrorNo starts at 0 and is set by the controller only when something goes wrong.
            bRet = m_ICondDeviceTestController.ConditionedDeviceTestAllFree(ref uiErrorNo);
            if (false == bRet)
            {
                // Only a call from the scan time measurement dialog (type 1) treats this error as
                // success. In that case no message is shown and true is returned. Any other type,
                // or any other error, shows the message and returns false.
                if ((1 == iFunctionType) && (uiErrorNo == 0x010A4169) /* Unregister data exist. */)
                {
                    return true;
                }
                else
                {
                    m_ICondDeviceTestController.ShowErrorMessage(uiErrorNo);
                }
            }

            return bRet;
        }
        
        /// <summary>
        /// Get file step number that is changed from step number of part.
        /// </summary>
        /// <returns></returns>
        public bool GetFileNameAndStepNo(string strPouName, int iPouStepNo, out string strFileName, out int iFileStepNo)
        {
            // The controller takes the step number first and returns the file step number before
            // the file name. This is the reverse of this method's order.
            return m_ICondDeviceTestController.PartsStepNoToFileStepNo(iPouStepNo, strPouName, out iFileStepNo, out strFileName);
        }

        /// <summary>
        /// Get step number of part that is changed from file step number.
        /// </summary>
        /// <returns></returns>
        public bool GetPouNameAndStepNo(string strFileName, int iFileStepNo, out string strPouName, out int iPouStepNo)
        {
            // The controller takes the step number first and returns the program step number
            // before the program name. This is the reverse of this method's order.
            return m_ICondDeviceTestController.FileStepNoToPartsStepNo(iFileStepNo, strFileName, out iPouStepNo, out strPouName);
        }
    }
    #endregion

    #region Regist Model
    /// <summary>
    /// This class provides functions for CondDeviceTestRegisterModel.
    /// </summary>
    public class CondDeviceTestRegisterModel
    {
        ICondDeviceTestController m_ICondDeviceTestController = null;
        private bool m_bDisposed = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public CondDeviceTestRegisterModel()
        {
        }

        #region IDispose members
        /// <summary>
        /// Destructor
        /// </summary>
        /// <remarks>
        /// Should call Close() manually before Dispose;
        /// </remarks>
        ~CondDeviceTestRegisterModel()
        {
            Dispose(true);
        }

        /// <summary>
        /// Free the resources.  
        /// </summary>
        /// <param name="disposing">
        /// "true" if from Dispose()
        /// "false" if from destructor
        /// </param>
        protected virtual void Dispose(Boolean disposing)
        {
        }

        /// <summary>
        /// Dispose userdef-class-original instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Initialize inside process.
        /// </summary>
        /// <returns>True.</returns>
        public bool Initialize()
        {
            ServiceProvider sv = new ServiceProvider();
            // Initialize must be called before every other method, because they all use the
            // controller obtained here.
            sv.ProvideService(out m_ICondDeviceTestController);
            return true;
        }

        /// <summary>
        /// Closes this dialog.
        /// </summary>
        public void Close()
        {
            m_ICondDeviceTestController.CloseCondDeviceTestRegister();
            // The controller is cleared here, so no other method may be called after Close.
            m_ICondDeviceTestController = null;
        }

        /// <summary>
        /// GetWindowHandle
        /// </summary>
        /// <returns></returns>
        public IntPtr GetWindowHandle()
        {
            return m_ICondDeviceTestController.GetWindowHandle();
        }

        /// <summary>
        /// Do Register.
        /// </summary>
        /// <param name="stRegisterData"></param>
        /// <returns></returns>
        public bool DoRegister(ST_CONDDEVICETEST_INFO_MNG stRegisterData)
        {
            bool bRet = false;
            // The controller registers a list, so the single entry is wrapped in one. With only
            // one entry, the failing index adds nothing and is not returned.
            List<ST_CONDDEVICETEST_INFO_MNG> stConnectDataList = new List<ST_CONDDEVICETEST_INFO_MNG>();
            stConnectDataList.Add(stRegisterData);
            
            int iErrIndex = -1;
            uint uiErrorNo = 0;
            bRet = m_ICondDeviceTestController.ConditionedDeviceTestRegist2(stConnectDataList, out iErrIndex, ref uiErrorNo);
            if (false == bRet)
            {
                // On failure, the error message is already shown here, so callers need not show it
                // again.
                m_ICondDeviceTestController.ShowErrorMessage(uiErrorNo);
            }

            return bRet;
        }

        /// <summary>
        /// Get file step number that is changed from step number of part.
        /// </summary>
        /// <returns></returns>
        public bool GetFileNameAndStepNo(string strPouName, int iPouStepNo, out string strFileName, out int iFileStepNo)
        {
            return m_ICondDeviceTestController.PartsStepNoToFileStepNo(iPouStepNo, strPouName, out iFileStepNo, out strFileName);
        }
    }
    #endregion
}
