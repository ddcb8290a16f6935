/*
 * Runs a dialog that switches a controller between safety mode and test mode, either through a
 * redundant (duplex) controller or by temporarily connecting to the other CPU and driving the mode
 * change there. DoModal sets everything up in a fixed order. It initializes the dialog with this
 * object, closes the tools of every CipSafetyUnitModule in the project, and obtains the redundant
 * and safety-mode controllers from a ServiceProvider. Only then does it show the dialog modally,
 * owned by the main window when a handle is available. The internal TryTo… methods dereference
 * those two controller fields unchecked, so they only work once DoModal has filled them. Every
 * result is reported through the dialog's ShowMessage.
 */
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using System;
using System.Windows.Forms;
using System.Security.Permissions;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.Help.Managed.EManualController;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyModeChange.Managed
{
    /// <summary>
    /// Owns the dialog from construction until Dispose. It is also the object handed to the
    /// dialog's Initialize, which is how the dialog can reach the internal mode-change methods
    /// below.
    /// </summary>
    public class SafetyModeChangeControl : ISafetyModeChange, IDialog, IDisposable
    {

        #region ÉÅÉìÉoÇîfÇ´óéÇ∆Ç∑piblic, protectedÇÃÇ›
        /// <summary>
        /// Created in the constructor and used both as the modal window and as the surface for
        /// every message; set to null once disposed.
        /// </summary>
        private SafetyModeChangeDlg m_SafetyModeChangeDlg = null;
        protected bool _disposed;
        #endregion
        #region ÉÅÉìÉo
        /// <summary>
        /// Null until DoModal obtains it from the ServiceProvider; every mode-change and message
        /// method uses it without a null check.
        /// </summary>
        private ISafetyModeChangeController m_ISafetyModeCtrl = null;
        private IRedundantController m_IRedundantCtrl = null;
        /// <summary>
        /// Passed to SetInitialParameter as the second argument, after iSubFunctionID, so the
        /// argument order matters.
        /// </summary>
        const int lDNaviFunctionGroupID = 2;
        const int iSubFunctionID = 66;
        #endregion

        /// <summary>
        /// constructor
        /// </summary>
        public SafetyModeChangeControl()
        {
            m_SafetyModeChangeDlg = new SafetyModeChangeDlg();
        }



        #region ISafetyModeChangeÉÅÉìÉoä÷êî
        /// <summary>
        /// For duplex, the redundant controller performs the whole change and reports who changed
        /// mode. Otherwise the connection is switched with ReplaceConnectCpu(true), the standby
        /// retry loop runs, and the connection is restored. Messages are shown for every result
        /// except Abort, and the error code is returned to the caller.
        /// </summary>
        internal uint TryToSafetyMode(bool bDuplex, ref bool bRet)
        {
            uint uiUserAuthenticated = (uint)EnumConfirmUserAuthentication.Done;
            uint uiErrorCode = 0;
            // Only the duplex call writes this value; on the standby path it stays 0, which
            // ShowMsgSafetyModeChg ignores because it only reads it when bDuplex is true.
            uint uiWhoChangedMode = 0x00000000;
            bRet = false;
            if (bDuplex)
            {
                uiErrorCode = m_IRedundantCtrl.TryToSafetyModeDuplex(uiUserAuthenticated, ref bRet, ref uiWhoChangedMode);
            }
            else
            {
                uiErrorCode = m_IRedundantCtrl.ReplaceConnectCpu(true);
                // RestoreConnectCpu is called only when the replace succeeded; a failed replace
                // skips the loop and its code goes straight to message display.
                if (uiErrorCode == (uint)ResultStatus.Normal)
                {
                    uiErrorCode = TryToSafetyModeStandBy(ref bRet);
                    m_IRedundantCtrl.RestoreConnectCpu();
                }
            }

            // Abort is returned by the standby loop when the logon dialog is not confirmed, so a
            // cancelled logon produces no further message.
            if ((uint)ResultStatus.Abort != uiErrorCode)
            {
                this.ShowMsgSafetyModeChg(bDuplex, bRet, uiErrorCode, uiWhoChangedMode);
                if (bDuplex)
                {
                    ShowDuplexErrorMsg(uiErrorCode);
                }
            }

            return uiErrorCode;
        }

        /// <summary>
        /// Makes at most two controller attempts. Example: the first call returns the logon error,
        /// its message is shown, the logon dialog returns Normal, and the loop runs again. If that
        /// second call returns Normal, the loop stops and Normal is returned. A second logon error
        /// is not retried, because isUserAuthErrUserAuthenticated is already true.
        /// </summary>
        private uint TryToSafetyModeStandBy(ref bool bRet)
        {
            uint uiUserAuthenticated = (uint)EnumConfirmUserAuthentication.Done;
            uint uiErrorCode = (uint)ResultStatus.Normal;
            string strErrorMessage = null;
            bool bToBeContinued = true;
            bool isUserAuthErrUserAuthenticated = false;
            while (bToBeContinued)
            {
                uiErrorCode = this.m_ISafetyModeCtrl.TryToSafetyMode(uiUserAuthenticated, out bRet, (int)CONST_Value.SafetyCPUMapSafetyCtrlCPU);
                if (IsUserAuthenticattionLogonError(uiErrorCode) && (false == isUserAuthErrUserAuthenticated))
                {
                    bool bRetMsg = this.m_ISafetyModeCtrl.GetErrorMessage(uiErrorCode,out strErrorMessage);
                    // Proceeds if either the lookup succeeded or it still produced a string; only
                    // when both fail does it fall to the system-error branch.
                    if ((true == bRetMsg) || (strErrorMessage != null))
                    {
                        this.m_SafetyModeChangeDlg.ShowMessage(strErrorMessage);
                        isUserAuthErrUserAuthenticated = true;
                        uint uiDlgRet = m_ISafetyModeCtrl.ShowUserAuthLogonDlgToPLC(false);
                        if (uiDlgRet != (uint)ResultStatus.Normal)
                        {
                            uiErrorCode = (uint)ResultStatus.Abort;
                            bToBeContinued = false;
                            break;
                        }

                        // Re-runs the controller call with the flag set, so this branch can be
                        // entered only once.
                        continue;
                    }
                    else
                    {
                        //system error
                        ModeChangeOperationMessage.Instance.ShowSystemErrorMessage();
                        // Leaves with the logon error code still set, so the caller will also run
                        // ShowMsgSafetyModeChg for it.
                        break;
                    }
                }
                // Any result other than a first logon error ends the loop after a single attempt.
                bToBeContinued = false;
                break;
            }
            return uiErrorCode;
        }


        /// <summary>
        /// Mirrors TryToSafetyMode, but bRet stays local and is not reported, and
        /// ShowMsgTestModeChg does not receive it.
        /// </summary>
        internal uint TryToTestMode(bool bDuplex)
        {
            uint uiUserAuthenticated = (uint)EnumConfirmUserAuthentication.Done;
            bool bRet = false;
            uint uiErrorCode = 0;
            uint uiWhoChangedMode = 0x00000000;
            // Reading Handle forces the WinForms window handle to be created if it does not exist
            // yet, so the controller always gets a valid HWND.
            this.m_ISafetyModeCtrl.SetHWND(m_SafetyModeChangeDlg.Handle);
            if (bDuplex)
            {
                uiErrorCode = m_IRedundantCtrl.TryToTestModeDuplex(uiUserAuthenticated, ref bRet , ref uiWhoChangedMode);
            }
            else
            {
                uiErrorCode = m_IRedundantCtrl.ReplaceConnectCpu(true);
                if (uiErrorCode == (uint)ResultStatus.Normal)
                {
                    uiErrorCode = TryToTestModeStandBy();
                    m_IRedundantCtrl.RestoreConnectCpu();
                }
            }

            if ((uint)ResultStatus.Abort != uiErrorCode)
            {
                this.ShowMsgTestModeChg(bDuplex, uiErrorCode , uiWhoChangedMode);
                if (bDuplex)
                {
                    ShowDuplexErrorMsg(uiErrorCode);
                }
            }

            return uiErrorCode;
        }
        /// <summary>
        /// Same single-retry logon loop as TryToSafetyModeStandBy, but the controller's
        /// TryToTestMode is called without the CPU map argument.
        /// </summary>
        private uint TryToTestModeStandBy()
        {
            uint uiUserAuthenticated = (uint)EnumConfirmUserAuthentication.Done;
            bool bRet = false;
            uint uiErrorCode = (uint)ResultStatus.Normal;
            string strErrorMessage = null;
            bool bToBeContinued = true;
            bool isUserAuthErrUserAuthenticated = false;
            while (bToBeContinued)
            {
                uiErrorCode = this.m_ISafetyModeCtrl.TryToTestMode(uiUserAuthenticated, out bRet);
                if (IsUserAuthenticattionLogonError(uiErrorCode) && (false == isUserAuthErrUserAuthenticated))

                {
                    bool bRetMsg = this.m_ISafetyModeCtrl.GetErrorMessage(uiErrorCode,out strErrorMessage);
                    if ((true == bRetMsg) || (strErrorMessage != null))
                    {
                        this.m_SafetyModeChangeDlg.ShowMessage(strErrorMessage);
                        isUserAuthErrUserAuthenticated = true;
                        uint uiDlgRet = m_ISafetyModeCtrl.ShowUserAuthLogonDlgToPLC(false);
                        if (uiDlgRet != (uint)ResultStatus.Normal)
                        {
                            uiErrorCode = (uint)ResultStatus.Abort;
                            bToBeContinued = false;
                            break;
                        }
                        
                        continue;
                    }
                    else
                    {
                        //system error
                        ModeChangeOperationMessage.Instance.ShowSystemErrorMessage();
                        break;
                    }
                }
                bToBeContinued = false;
                break;
            }
            return uiErrorCode;
        }


        /// <summary>
        /// Forwards directly to the redundant controller; this needs DoModal to have set
        /// m_IRedundantCtrl.
        /// </summary>
        internal uint GetDuplexModeMsgSafetyModeChg(bool bSafetyMode, ref _stDuplexModePrmMsg2 stDuplexModePrm)
        {
            return m_IRedundantCtrl.GetDuplexModeMsgSafetyModeChg(bSafetyMode, ref stDuplexModePrm);
        }

        #region Duplex
        /// <summary>
        /// Forwards directly to the redundant controller and returns its code unchanged.
        /// </summary>
        internal uint CheckAlreadyUserAuthenticatedDuplex()
        {
            return m_IRedundantCtrl.CheckAlreadyUserAuthenticatedDuplex();
        }
        #endregion

        #endregion

        #region x`ÉÅÉìÉoä÷åW
        /// <summary>
        /// Show Message of ChangeSagetyMode
        /// </summary>
        /// <param name="uiErrorCode"></param>
        private void ShowMsgSafetyModeChg(bool bDuplex, bool bResult,uint uiErrorCode , uint uiWhoChangedMode)
        {

            // Checks run in priority order: a non-ResultOK error code shows exactly one error
            // message, then a false bResult shows the failure text. Only a fully successful change
            // reaches the success messages.
            string strErrorMessage = null;
            if (uiErrorCode != (uint)ResultStatus.ResultOK)
            {
                // These two codes have dedicated texts; ShowDuplexErrorMsg skips the same two
                // codes so they are not reported twice.
                if (uiErrorCode == (uint)ResultStatus.CanceledForSanityChecksUser)
                {
                    this.m_SafetyModeChangeDlg.ShowMessage(GXW3StringID.IDS_SafetyDlg_MODECHANGE_SANITYCHECK_NOTCONFIRM_USER);
                    return;
                }
                else if (uiErrorCode == (uint)ResultStatus.RedStandByFalsification)
                {
                    this.m_SafetyModeChangeDlg.ShowMessage(GXW3StringID.IDS_SafetyDlg_MODECHANGE_RED_STANDBY_FALSIFICATION);
                    return;
                }
                else
                {
                    // The bool result of GetErrorMessage is ignored here; only whether the
                    // returned string is empty decides between showing it and the system error.
                    m_ISafetyModeCtrl.GetErrorMessage(uiErrorCode, out strErrorMessage);
                    if (!string.IsNullOrEmpty(strErrorMessage))
                    {
                        this.m_SafetyModeChangeDlg.ShowMessage(strErrorMessage);
                    }
                    else
                    {
                        //system error
                        ModeChangeOperationMessage.Instance.ShowSystemErrorMessage();
                    }
                    return;
                }
            }

            if (false == bResult)
            {
                this.m_SafetyModeChangeDlg.ShowMessage(GXW3StringID.IDS_SafetyDlg_MODECHANGE_FAIL);
                return;
            }

            if (bDuplex)
            {
                // A value of 0 (never written by the controller) shows the same start message as
                // CHANGE_NO_MAIN_NO_STANDBY; any value not listed shows nothing.
                switch (uiWhoChangedMode)
                {
                    case 0x00000000:
                    case (uint)EnumRedund_Mode_Chg_Who.CHANGE_NO_MAIN_NO_STANDBY:
                        this.m_SafetyModeChangeDlg.ShowMessage(GXW3StringID.IDS_SafetyDlg_MODECHANGE_START);
                        break;
                    case (uint)EnumRedund_Mode_Chg_Who.CHANGE_SAFETY_MAIN_TEST_STANDBY:
                        this.m_SafetyModeChangeDlg.ShowMessage(GXW3StringID.IDS_SafetyDlg_MODECHANGE_STOP_NOT_AFTER);
                        break;
                    case (uint)EnumRedund_Mode_Chg_Who.CHANGE_SAFETY_MAIN_NOT_CHANGE_STANDBY:
                        this.m_SafetyModeChangeDlg.ShowMessage(GXW3StringID.IDS_SafetyDlg_MODECHANGE_SAFETY_MODE);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // The standby path has no who-changed information, so success always shows the
                // same end message.
                this.m_SafetyModeChangeDlg.ShowMessage(GXW3StringID.IDS_SafetyDlg_MODECHANGE_SAFETY_END);
            }
        }


        private void ShowMsgTestModeChg(bool bDuplex, uint uiErrorCode , uint uiWhoChangedMode)
        {

            // Unlike the safety variant, this has no special texts for the sanity-check or
            // falsification codes; they are looked up through GetErrorMessage like any other
            // error.
            string strErrorMessage = null;
            if (uiErrorCode != (uint)ResultStatus.ResultOK)
            {
                m_ISafetyModeCtrl.GetErrorMessage(uiErrorCode, out strErrorMessage);
                if (!string.IsNullOrEmpty(strErrorMessage))
                {
                    this.m_SafetyModeChangeDlg.ShowMessage(strErrorMessage);
                }
                else
                {
                    //system error
                    ModeChangeOperationMessage.Instance.ShowSystemErrorMessage();
                }
                return;
            }

            if (!bDuplex)
            {
                this.m_SafetyModeChangeDlg.ShowMessage(GXW3StringID.IDS_SafetyDlg_MODECHANGE_TEST_END);
                return;
            }
            else
            {
                switch (uiWhoChangedMode)
                {
                    // A value of 0 and CHANGE_NO_MAIN_NO_STANDBY both give the same TEST_END text
                    // that the non-duplex branch shows.
                    case 0x00000000:
                    case (uint)EnumRedund_Mode_Chg_Who.CHANGE_NO_MAIN_NO_STANDBY:
                        this.m_SafetyModeChangeDlg.ShowMessage(GXW3StringID.IDS_SafetyDlg_MODECHANGE_TEST_END);
                       break;
                    case (uint)EnumRedund_Mode_Chg_Who.CHANGE_SAFETY_MAIN_TEST_STANDBY:
                        this.m_SafetyModeChangeDlg.ShowMessage(GXW3StringID.IDS_SafetyDlg_MODECHANGE_STANDBY_TEST_FAIL);
                        break;
                    case (uint)EnumRedund_Mode_Chg_Who.CHANGE_SAFETY_MAIN_NOT_CHANGE_STANDBY:
                           // This case uses a string ID from the setting-dialog group rather than
                           // an IDS_SafetyDlg_ one.
                           this.m_SafetyModeChangeDlg.ShowMessage(GXW3StringID.IDS_SETTING_DIALOG_SAFETYMODE_CHANGE_SAFETY);
                        break;
                    default:
                        break;
                }
            }
        }

        private bool IsUserAuthenticattionLogonError(uint uiErrorCode)
        {
            bool bRet = false;
            // Only this exact code triggers the logon retry in the two standby loops; every other
            // code is handled after the loop.
            if (0x010A4300 == uiErrorCode)
            {
                bRet = true;
            }
            return bRet;
        }

        private void ShowDuplexErrorMsg(uint uiErrorCode)
        {
            // These codes already received dedicated texts in ShowMsgSafetyModeChg, so returning
            // here avoids a second message. For test mode they were reported through
            // GetErrorMessage instead.
            if ((uint)ResultStatus.CanceledForSanityChecksUser == uiErrorCode ||
                (uint)ResultStatus.RedStandByFalsification == uiErrorCode)
            {
                return;
            }

            // Called after the mode message on every non-Abort duplex result, success included;
            // nothing is shown when the controller returns an empty or null text.
            string strErrorMessage = m_IRedundantCtrl.GetDuplexErrMsg();
            if (!string.IsNullOrEmpty(strErrorMessage))
            {
                this.m_SafetyModeChangeDlg.ShowMessage(strErrorMessage);
            }

        }
        #endregion

        #region IDialogÇÃÉÅÉìÉoÇÃé¿ëï
        /// <summary>
        /// DoModalÉÅÉìÉoÇÃé¿ëï
        /// </summary>
        /// <returns></returns>
        public virtual DialogResult DoModal()
        {
            // Each step returns Abort before the next, so on failure the controller fields may
            // stay null and the dialog is never shown.
            if (false == m_SafetyModeChangeDlg.Initialize(this))
            {
                return DialogResult.Abort;
            }
            if (false == CloseCipSafetyTool())
            {
                return DialogResult.Abort;
            }
            ServiceProvider provider = new ServiceProvider();
            provider.ProvideService<IRedundantController>(out m_IRedundantCtrl);
            if (null == m_IRedundantCtrl)
            {
                ModeChangeOperationMessage.Instance.ShowSystemErrorMessage();
                return DialogResult.Abort;
            }
            // Configures the redundant controller before the safety-mode controller is requested.
            m_IRedundantCtrl.SetInitialParameter(iSubFunctionID, lDNaviFunctionGroupID);
            provider.ProvideService<ISafetyModeChangeController>(out m_ISafetyModeCtrl);
            if (null == m_ISafetyModeCtrl)
            {
                ModeChangeOperationMessage.Instance.ShowSystemErrorMessage();
                return DialogResult.Abort;
            }
            DialogResult ret = DialogResult.Abort;

            ISystemMonitorController instSystemMonitorCtrl;
            provider.ProvideService<ISystemMonitorController>(out instSystemMonitorCtrl);
            // The system monitor controller is used without a null check. A zero handle means no
            // owner window, so the else branch positions the dialog itself.
            IntPtr iptrMainWindowHandle = instSystemMonitorCtrl.GetWindowHandle();
            if (IntPtr.Zero != iptrMainWindowHandle)
            {
                // Wraps the raw handle so ShowDialog can take the main window as its IWin32Window
                // owner.
                MainframeWrapper ParentWnd = new MainframeWrapper(
                    iptrMainWindowHandle);
                ret = m_SafetyModeChangeDlg.ShowDialog(ParentWnd);
            }
            else
            {
                // Besides setting CenterScreen, it computes the position from the working area.
                // Example: an area of 1920x1040 and a 400x300 dialog give Left 760 and Top 370.
                m_SafetyModeChangeDlg.StartPosition = FormStartPosition.CenterScreen;
                int height = Screen.GetWorkingArea(m_SafetyModeChangeDlg).Height;
                int width = Screen.GetWorkingArea(m_SafetyModeChangeDlg).Width;
                m_SafetyModeChangeDlg.Left = (width / 2) - (m_SafetyModeChangeDlg.Width / 2);
                m_SafetyModeChangeDlg.Top = (height / 2) - (m_SafetyModeChangeDlg.Height / 2);
                ret = m_SafetyModeChangeDlg.ShowDialog();
            }



            return ret;
        }
        /// <summary>
        /// DoModelessÉÅÉìÉoÇÃé¿ëï
        /// </summary>
        /// <param name="Parent"></param>
        /// <returns></returns>
        public virtual bool DoModeless(IntPtr Parent)
        {
            // Modeless display is not supported; it does nothing and reports success.
            return true;
        }
        /// <summary>
        /// CloseÉÅÉìÉoÇÃé¿ëï
        /// </summary>
        /// <returns></returns>
        public virtual bool Close()
        {
            // Does nothing and reports success; closing happens through the modal dialog itself.
            return true;
        }
        #endregion
        /// <summary>
        /// DisposeÇÃé¿ëï
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose(bool disposing)ÉÅÉÇÉäè¡ãé
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The _disposed guard makes repeated calls harmless. The disposing flag is not
            // consulted, so the finalizer path also disposes the dialog.
            if (!this._disposed && this.m_SafetyModeChangeDlg != null)
            {
                this.m_SafetyModeChangeDlg.Dispose();
                this.m_SafetyModeChangeDlg = null;

            }
            this._disposed = true;
        }

        ~SafetyModeChangeControl()
        {
            this.Dispose(false);
        }


        /// <summary>
        /// Walks every CipSafetyUnitModule descendant of the "Project" root and asks each to close
        /// its tool. It stops at the first element that is not an ICipSafetyUnitModule or whose
        /// CloseTool returns false, and then returns false. With no such elements it returns true.
        /// The using block disposes the EntityProvider in every case.
        /// </summary>
        private bool CloseCipSafetyTool()
        {
            bool bRet = true;
            using (EntityProvider provider = new EntityProvider())
            {
                foreach (
                IElement element
                        in provider.FindRoot("Project")
                            .FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.CipSafetyUnitModule)
                )
                {
                    ICipSafetyUnitModule cipSafetyObj = element as ICipSafetyUnitModule;
                    if ((null == cipSafetyObj) || (false == cipSafetyObj.CloseTool()))
                    {
                        bRet = false;
                        break;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Adapts a raw window handle to IWin32Window for ShowDialog. It only stores the handle and
        /// does not close or release it; its Dispose methods do nothing.
        /// </summary>
        public class MainframeWrapper : IWin32Window, IDisposable
        {
            private IntPtr _hwnd;
            public MainframeWrapper(IntPtr handle)
            {
                _hwnd = handle;
            }

            #region IWin32Windowì‡
            public IntPtr Handle
            {
                get
                {
                    return _hwnd;
                }
            }
            #endregion

            #region IDisposable ÉÅÉìÉoÇ≈Ç∑
            /// <summary>
            /// Dispose()ÇÃé¿ëï
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// Dispose()ÉÅÉÇÉäè¡ãé
            /// </summary>
            /// <param name="disposing"></param>
            protected virtual void Dispose(bool disposing)
            {
            }

            #endregion

            ~MainframeWrapper()
            {
                this.Dispose(false);
            }
        }
    }
}
