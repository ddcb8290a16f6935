namespace Mileria.SOLNORIA.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// SOLNORIA core control class.
    /// </summary>
    /// <since>1.0.0.0, 1.1.0.0, 1.2.1.0, 1.2.2.0, 1.2.3.0</since>
    /// <version>1.2.3.0</version>
    public abstract class SOLNORIACoreCtrl
    {
        #region Lifecycle

        /// <summary>
        /// Create an instance.
        /// </summary>
        /// <param name="cCommandLine">Command line.</param>
        protected SOLNORIACoreCtrl(SOLNORIACommandLine cCommandLine)
        {
            // The command line is stored once here and exposed read-only to subclasses through
            // cCommandLine.
            m_cCommandLine = cCommandLine;
        }

        #endregion

        #region Attribute

        /// <summary>
        /// Command line.
        /// </summary>
        protected SOLNORIACommandLine cCommandLine
        {
            get
            {
                return m_cCommandLine;
            }
        }
        #endregion

        #region Protected Attribute

        /// <summary>
        /// Application form.
        /// </summary>
        public Form cApplicationForm
        {
            get {
                // Returns the setting form typed as a plain Form, so it is null until a subclass
                // assigns cBaseEdit.
                return cBaseEdit;
            }
        }

        /// <summary>
        /// Icon controller.
        /// </summary>
        protected SOLNORIAIconCtrl cSOLNORIAIconCtrl
        {
            get
            {
                return m_cSOLNORIAIconCtrl;
            }

            set
            {
                m_cSOLNORIAIconCtrl = value;
            }
        }

        #endregion

        #region Public Attribute

        /// <summary>
        /// Unit catalog data controller.
        /// </summary>
        public SOLNORIAUnitCatalogDataCtrl cUnitCatalogDataCtrl
        {
            get
            {
                return m_cUnitCatalogDataCtrl;
            }

            protected set
            {
                m_cUnitCatalogDataCtrl = value;
            }
        }

        /// <summary>
        /// Configuration setting data controller.
        /// </summary>
        public SOLNORIAConfigurationSettingDataCtrl cConfigurationSettingDataCtrl
        {
            get
            {
                return m_cConfigurationSettingDataCtrl;
            }

            protected set
            {
                m_cConfigurationSettingDataCtrl = value;
            }
        }

        /// <summary>
        /// Detect device data controller.
        /// </summary>
        public SOLNORIADetectDeviceDataCtrl cDetectDeviceDataCtrl
        {
            get
            {
                return m_cDetectDeviceDataCtrl;
            }

            protected set
            {
                m_cDetectDeviceDataCtrl = value;
            }
        }
        #endregion

        #region Private Attribute

        /// <summary>
        /// Setting form.
        /// </summary>
        protected SOLNORIABaseEdit cBaseEdit
        {
            get
            {
                return m_cBaseEdit;
            }

            set
            {
                m_cBaseEdit = value;
            }
        }
        #endregion

        #region Method

        #region Public
        /// <summary>
        /// Initialize.
        /// </summary>
        /// <param name="cDialogOwner">Dialog Owner.</param>
        /// <returns>Return code.</returns>
        public uint Initialize(IWin32Window cDialogOwner)
        {
            // The steps run in a fixed order: the GXW3 version check comes first, then the profile
            // lock, and protocol setup only runs if both pass.
            uint iResult = SOLNORIAReturnCode.SUCCESS;

            try
            {
                // Check the appropriateness of GXW3
                iResult = SOLNORIAVersionChecker.CheckGXW3Version(GetGXW3SupportVersion());
                // A failed version check is passed straight back to the caller so it can tell a
                // version mismatch apart from other failures.
                if (SOLNORIAReturnCode.SUCCESS != iResult)
                {
                    return iResult;
                }

                // If another tool holds the profile operation mutex, initialization stops here,
                // before any protocol state is built.
                if (SOLNORIAMutex.IsLocked(GetProfileOperationMutexName()))
                {
                    return SOLNORIAReturnCode.PROFILE_OPERTION_RUNNING;
                }

                // Protocol-specific setup runs last, so it can assume the version check and the
                // lock check have already passed.
                iResult = this.InitializeForProtocol(cDialogOwner);
                if (SOLNORIAReturnCode.SUCCESS != iResult)
                {
                    return iResult;
                }
            }
            catch
            {
                // Any exception from the checks or from the subclass becomes SYSTEM_ERROR; no
                // exception leaves this method.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Terminate.
        /// </summary>
        public void Terminate()
        {
            // Releases protocol state; this method holds no resources of its own to free.
            this.TerminateForProtocol();
        }

        /// <summary>
        /// Initialize for SOLNORIACoreControl.
        /// </summary>
        /// <param name="cDialogOwner">Dialog Owner.</param>
        /// <returns>Return code.</returns>
        protected abstract uint InitializeForProtocol(IWin32Window cDialogOwner);

        /// <summary>
        /// Terminate for SOLNORIACoreControl.
        /// </summary>
        protected abstract void TerminateForProtocol();

        /// <summary>
        /// Get application name.
        /// </summary>
        /// <returns>Application name.</returns>
        public abstract string GetApplicationName();

        /// <summary>
        /// Get language.
        /// </summary>
        /// <returns>Language.</returns>
        public abstract string GetLanguage();

        /// <summary>
        /// Get number of output shown limit.
        /// </summary>
        /// <returns>number of output to be shown limit.</returns>
        public abstract int OutputShowLimitCount();

        /// <summary>
        /// Check system configuration.
        /// </summary>
        /// <param name="outputWindowDataList">Message list.</param>
        /// <param name="cAdditionalInfo">Additional information.</param>
        /// <param name="iErrorCount">Error count.</param>
        /// <param name="iWarningCount">Warning count.</param>
        /// <param name="iInformationCount">Information count.</param>
        /// <returns>Return code.</returns>
        public abstract uint CheckSystemConfigAdditionalInfo(ref List<SOLNORIAOutputWindowData> outputWindowDataList, out IMNCCheckSystemConfigAddtionalInfo cAdditionalInfo, out int iErrorCount, out int iWarningCount, out int iInformationCount);

        /// <summary>
        /// Check system configuration.(Notification was not changed)
        /// </summary>
        /// <param name="outputWindowDataList">Message list.</param>
        /// <param name="iWarningCount">Warning count.</param>
        /// <param name="iInformationCount">Information count.</param>
        /// <returns>Return code.</returns>
        public abstract uint UnChangedCheckSystemConfig(ref List<SOLNORIAOutputWindowData> outputWindowDataList, out int iWarningCount, out int iInformationCount);

        /// <summary>
        /// Save.
        /// </summary>
        /// <returns>Return code.</returns>
        public abstract uint Save();

        /// <summary>
        /// Get support version of GX Works3.
        /// </summary>
        /// <returns>Support version.</returns>
        public abstract string GetGXW3SupportVersion();

        /// <summary>
        /// Export notification file for received data driver maker security key modification operation notification.
        /// </summary>
        /// <param name="cAdditionalInfo">Additional information.</param>
        /// <returns>Return code.</returns>
        public abstract uint ExportNotifyFile(IMNCCheckSystemConfigAddtionalInfo cAdditionalInfo);

        /// <summary>
        /// Delete the notification file (used for received data driver maker security key modification operation notification).
        /// </summary>
        /// <returns>Return code</returns>
        public abstract uint DeleteNotifyFile();

        /// <summary>
        /// Check system configuration.
        /// </summary>
        /// <param name="outputWindowDataList">Message list.</param>
        /// <param name="iErrorCount">Error count.</param>
        /// <param name="iWarningCount">Warning count.</param>
        /// <param name="iInformationCount">Information count.</param>
        /// <returns>Return code.</returns>
        public uint CheckSystemConfig(ref List<SOLNORIAOutputWindowData> outputWindowDataList, out int iErrorCount, out int iWarningCount, out int iInformationCount)
        {
            IMNCCheckSystemConfigAddtionalInfo cAdditionalInfo;
            // The additional info is thrown away here; callers who need it must call
            // CheckSystemConfigAdditionalInfo directly.
            return CheckSystemConfigAdditionalInfo(ref outputWindowDataList, out cAdditionalInfo, out iErrorCount, out iWarningCount, out iInformationCount);
        }

        /// <summary>
        /// Delete profile from unit catalogue.
        /// </summary>
        /// <param name="cMNCPUnitCatalogData">Target delete profiles</param>
        /// <param name="cMessageResult">Message view.</param>
        /// <returns>Return code.</returns>
        public uint DeleteProfile(SOLNORIAUnitCatalogData cMNCPUnitCatalogData, IMNCMessageViewer cMessageResult)
        {
            try
            {
                // Null arguments return INVALID_ARGS before anything else, with no message shown,
                // because there may be no viewer to show it on.
                if (null == cMNCPUnitCatalogData || null == cMessageResult)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // The mutex is held for the whole deletion so the configuration tool and the
                // profile management tool never change profiles at the same time; the using block
                // releases it on every return path.
                using (SOLNORIAMutex cMutex = SOLNORIAMutex.WaitOne(GetProfileOperationMutexName()))
                {
                    // A null mutex means the lock could not be taken, so the user is told the
                    // operation is busy and the method returns CANCEL.
                    if (null == cMutex)
                    {
                        cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00030004, new object[] { GetApplicationName(), Mileria.SOLNORIA.Common.Properties.Resources.FUNCTION_NAME_PROFILE_DELETE });
                        return SOLNORIAReturnCode.CANCEL;
                    }

                    bool bIsRunning;
                    // Besides the mutex, a second running copy of this same executable also blocks
                    // the operation.
                    uint iResult = CheckOtherProcessRunning(out bIsRunning);
                    if (SOLNORIAReturnCode.SUCCESS != iResult)
                    {
                        cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00010004);
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    else if (bIsRunning)
                    {
                        cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00030004, new object[] { GetApplicationName(), Mileria.SOLNORIA.Common.Properties.Resources.FUNCTION_NAME_PROFILE_DELETE });
                        return SOLNORIAReturnCode.CANCEL;
                    }

                    iResult = this.DeleteProfileForProtocol(cMNCPUnitCatalogData, cMessageResult);

                    // INVALID_ARGS from the subclass is reported as SYSTEM_ERROR with a generic
                    // message, because the caller's own arguments were already checked.
                    if (SOLNORIAReturnCode.INVALID_ARGS == iResult)
                    {
                        cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00010004);
                        iResult = SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    if (SOLNORIAReturnCode.SUCCESS != iResult)
                    {
                        return iResult;
                    }
                }
            }
            catch
            {
                // cMessageResult is non-null here, since a null viewer returns before any code
                // that could throw.
                cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00010004);
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Delete profile from unit catalogue.
        /// </summary>
        /// <param name="cSOLNORIAProfileList">Target delete profiles</param>
        /// <param name="cMessageResult">Message view.</param>
        /// <param name="cProgressParam">Progress param.</param>
        /// <returns>Return code.</returns>
        public uint DeleteProfile(List<IMNCProfileMrgData> cSOLNORIAProfileList, IMNCMessageViewer cMessageResult, IMNCProgressDlgParam cProgressParam)
        {
            try
            {
                // All three arguments are required; an empty list is accepted and gives zero
                // progress followed by SUCCESS.
                if (null == cSOLNORIAProfileList || null == cMessageResult || null == cProgressParam)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                using (SOLNORIAMutex cMutex = SOLNORIAMutex.WaitOne(GetProfileOperationMutexName()))
                {
                    if (null == cMutex)
                    {
                        cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00030004, new object[] { GetApplicationName(), Mileria.SOLNORIA.Common.Properties.Resources.FUNCTION_NAME_PROFILE_DELETE });
                        // This overload returns PROFILE_OPERTION_RUNNING when busy, where the
                        // single-profile overload returns CANCEL, so callers must check for both.
                        return SOLNORIAReturnCode.PROFILE_OPERTION_RUNNING;
                    }

                    bool bIsRunning;
                    uint iResult = CheckOtherProcessRunning(out bIsRunning);
                    if (SOLNORIAReturnCode.SUCCESS != iResult)
                    {
                        cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00010004);
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    else if (bIsRunning)
                    {
                        cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00030004, new object[] { GetApplicationName(), Mileria.SOLNORIA.Common.Properties.Resources.FUNCTION_NAME_PROFILE_DELETE });
                        return SOLNORIAReturnCode.PROFILE_OPERTION_RUNNING;
                    }

                    // Progress dialog display call
                    int iDeleteProfileTotalCount = cSOLNORIAProfileList.Count(p => p.IsDeleteTarget);
                    int iSuccessCount = 0, iFailCount = 0;
                    // Progress starts at 0 of the total before the first deletion, so the dialog
                    // shows a valid state right away.
                    cProgressParam.SetProgress(iSuccessCount + iFailCount, iDeleteProfileTotalCount);
                    cProgressParam.strDecription = string.Format(Mileria.SOLNORIA.Utility.SOLNORIACultureInfo.CurrentCulture, Mileria.SOLNORIA.Common.Properties.Resources.PROFILE_MANAGEMENT_DELETE_PROGRESS_DECRIPTION,
                        (iSuccessCount + iFailCount), iDeleteProfileTotalCount);

                    // A failure on one profile does not stop the loop; each item records its own
                    // DeleteSuccess and the method still returns SUCCESS at the end.
                    foreach (IMNCProfileMrgData iSOLNORIAProfileData in cSOLNORIAProfileList)
                    {
                        if (iSOLNORIAProfileData.IsDeleteTarget)
                        {
                            iResult = DeleteProfileForProtocol(iSOLNORIAProfileData.UnitCatalogData, cMessageResult);

                            // If delete successful --> Add number of successes to  number of successes for delete process successful
                            if(SOLNORIAReturnCode.SUCCESS == iResult)
                            {
                                // DeleteSuccess is written only on items that are delete targets;
                                // items that are not targets keep their old value.
                                iSOLNORIAProfileData.DeleteSuccess = true;
                                iSuccessCount++;
                            }
                            // Delete failed ---> Add number of successes to  number of failures for delete process succeeded
                            else
                            {
                                iSOLNORIAProfileData.DeleteSuccess = false;
                                iFailCount++;
                            }

                            // Cancel is checked after each deletion, so the profile already being
                            // deleted always finishes first.
                            if (cProgressParam.bIsCanceled)
                            {
                                // On cancel, CANCEL comes back only if nothing was deleted; once
                                // any profile was removed the result is SUCCESS. For example,
                                // cancelling after 2 successes and 1 failure returns SUCCESS.
                                return 0 == iSuccessCount ? SOLNORIAReturnCode.CANCEL : SOLNORIAReturnCode.SUCCESS;
                            }

                            // Progress dialog display call
                            cProgressParam.SetProgress(iSuccessCount + iFailCount, iDeleteProfileTotalCount);
                            cProgressParam.strDecription = string.Format(Mileria.SOLNORIA.Utility.SOLNORIACultureInfo.CurrentCulture, Mileria.SOLNORIA.Common.Properties.Resources.PROFILE_MANAGEMENT_DELETE_PROGRESS_DECRIPTION,
                                (iSuccessCount + iFailCount), iDeleteProfileTotalCount);
                        }
                    }
                }
            }
            catch
            {
                cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00010004);
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Register profile to unit catalogue.
        /// </summary>
        /// <param name="strSelectedFilePathList">Selected file name array.</param>
        /// <param name="cMessageResult">Message view.</param>
        /// <param name="cOutWndResultList">Output window data.</param>
        /// <param name="bUpdateUnitCatalog">Whether you want to execute minimal processing.</param>
        /// <returns>Return code.</returns>
        public uint RegisterProfile(List<string> strSelectedFilePathList, IMNCMessageViewer cMessageResult, out List<SOLNORIAOutputWindowData> cOutWndResultList, out bool bUpdateUnitCatalog)
        {
            // The out values are set first so they are defined even on early returns and when an
            // exception is thrown.
            cOutWndResultList = null;
            bUpdateUnitCatalog = false;

            try
            {
                if (null == strSelectedFilePathList || null == cMessageResult)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                using (SOLNORIAMutex cMutex = SOLNORIAMutex.WaitOne(GetProfileOperationMutexName()))
                {
                    if (null == cMutex)
                    {
                        cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00030004, new object[] { GetApplicationName(), Mileria.SOLNORIA.Common.Properties.Resources.FUNCTION_NAME_PROFILE_REGISTER });
                        return SOLNORIAReturnCode.CANCEL;
                    }

                    bool bIsRunning;
                    uint iResult = CheckOtherProcessRunning(out bIsRunning);
                    if (SOLNORIAReturnCode.SUCCESS != iResult)
                    {
                        cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00010004);
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    else if (bIsRunning)
                    {
                        cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00030004, new object[] { GetApplicationName(), Mileria.SOLNORIA.Common.Properties.Resources.FUNCTION_NAME_PROFILE_REGISTER });
                        return SOLNORIAReturnCode.CANCEL;
                    }

                    // The subclass fills cOutWndResultList and bUpdateUnitCatalog; on failure they
                    // keep whatever the subclass wrote.
                    iResult = this.RegisterProfileForProtocol(strSelectedFilePathList, cMessageResult, out cOutWndResultList, out bUpdateUnitCatalog);

                    if (SOLNORIAReturnCode.INVALID_ARGS == iResult)
                    {
                        cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00010004);
                        iResult = SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    if (SOLNORIAReturnCode.SUCCESS != iResult)
                    {
                        return iResult;
                    }
                }
            }
            catch
            {
                cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00010004);
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Execute Form unnecessary processing.
        /// </summary>
        /// <returns>Return code.</returns>
        public virtual uint ExecuteNoneFormProcess()
        {
            // The base version reports NOT_IMPLEMENTED; subclasses that support running without a
            // form override it.
            return SOLNORIAReturnCode.NOT_IMPLEMENTED;
        }
        #endregion

        #region Private

        /// <summary>
        /// Check that no other processes are running.
        /// </summary>
        /// <param name="bIsRunning">Whether it is running or not.</param>
        /// <returns>Return code.</returns>
        private uint CheckOtherProcessRunning(out bool bIsRunning)
        {
            bIsRunning = false;

            try
            {
                // Since there is a difference between process name is embedded here , obtaining the process name from the application of other applications start(MNCCOnfigureTool.exe or SOLNORIAProfileMng.exe)
                System.Diagnostics.Process[] cProcessList = System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName);
                // One match is this process itself, so two or more mean another copy is running.
                bIsRunning = 1 < cProcessList.Length;
            }
            catch
            {
                // If the process list cannot be read, this returns SYSTEM_ERROR with bIsRunning
                // false; callers check the return code before the flag.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Delete profile from unit catalogue(Called by "DeleteProfile" method).
        /// </summary>
        /// <param name="cMNCPUnitCatalogData">Target delete profiles</param>
        /// <param name="cMessageResult">Message view.</param>
        /// <returns>Return code.</returns>
        protected abstract uint DeleteProfileForProtocol(SOLNORIAUnitCatalogData cMNCPUnitCatalogData, IMNCMessageViewer cMessageResult);

        /// <summary>
        /// Register profile to unit catalogue(Called by "RegisterProfile" method).
        /// </summary>
        /// <param name="strSelectedFilePathList">Selected file name array.</param>
        /// <param name="cMessageResult">Message view.</param>
        /// <param name="cOutWndResultList">Output window data.</param>
        /// <param name="bUpdateUnitCatalog">Whether you want to execute minimal processing.</param>
        /// <returns>Return code.</returns>
        protected abstract uint RegisterProfileForProtocol(List<string> strSelectedFilePathList, IMNCMessageViewer cMessageResult, out List<SOLNORIAOutputWindowData> cOutWndResultList, out bool bUpdateUnitCatalog);

        /// <summary>
        /// Returns mutex name for exclusion between configuration tool and profile management tool.
        /// </summary>
        /// <returns>Mutex name</returns>
        protected abstract string GetProfileOperationMutexName();
        #endregion

        #endregion

        #region Member Variable

        #region Private

        /// <summary>
        /// Command line.
        /// </summary>
        private SOLNORIACommandLine m_cCommandLine;

        /// <summary>
        /// Icon controller.
        /// </summary>
        private SOLNORIAIconCtrl m_cSOLNORIAIconCtrl;

        /// <summary>
        /// Unit catalog data controller.
        /// </summary>
        private SOLNORIAUnitCatalogDataCtrl m_cUnitCatalogDataCtrl;

        /// <summary>
        /// Configuration setting data controller.
        /// </summary>
        private SOLNORIAConfigurationSettingDataCtrl m_cConfigurationSettingDataCtrl;

        /// <summary>
        /// Detect device data controller.
        /// </summary>
        private SOLNORIADetectDeviceDataCtrl m_cDetectDeviceDataCtrl;

        /// <summary>
        /// Setting form.
        /// </summary>
        private SOLNORIABaseEdit m_cBaseEdit;
        #endregion

        #endregion
    }

    /// <summary>
    /// The core controller class that extends class that is performing processing common to those protocol depending on each of the protocol.
    /// </summary>
    /// <since>1.0.0.0, 1.1.0.0, 1.2.1.0, 1.2.2.0</since>
    /// <version>1.2.2.0</version>
    /// <typeparam name="TMNCIconCtrlType">Icon Controller.</typeparam>
    /// <typeparam name="TMNCUnitCatalogDataCtrlType">Unit catalog data controller.</typeparam>
    /// <typeparam name="TMNCConfigurationSettingDataCtrlType">Configuration setting data controller.</typeparam>
    public abstract class SOLNORIACoreCtrlFieldWrapper<TMNCIconCtrlType, TMNCUnitCatalogDataCtrlType, TMNCConfigurationSettingDataCtrlType> : SOLNORIACoreCtrl
        where TMNCIconCtrlType : SOLNORIAIconCtrl
        where TMNCUnitCatalogDataCtrlType : SOLNORIAUnitCatalogDataCtrl
        where TMNCConfigurationSettingDataCtrlType : SOLNORIAConfigurationSettingDataCtrl
    {
        #region Lifecycle

        /// <summary>
        /// Create an instance.
        /// </summary>
        /// <param name="cCommandLine">Command line.</param>
        protected SOLNORIACoreCtrlFieldWrapper(SOLNORIACommandLine cCommandLine)
            : base(cCommandLine)
        {
        }
        #endregion

        #region Attribute

        #region Protected

        /// <summary>
        /// Protocol independent icon controller.
        /// </summary>
        public TMNCIconCtrlType cSOLNORIAProtocolIconCtrl
        {
            get
            {
                // With as, a null controller stays null, but a controller of the wrong type throws
                // instead of quietly becoming null.
                TMNCIconCtrlType retCtrl = cSOLNORIAIconCtrl as TMNCIconCtrlType;
                if ((cSOLNORIAIconCtrl != null)
                    && (retCtrl == null))
                {
                    throw new InvalidCastException();
                }
                
                return retCtrl;
            }
        }
        #endregion

        #region Public

        /// <summary>
        /// Protocol independent unit catalog data controller.
        /// </summary>
        public TMNCUnitCatalogDataCtrlType cProtocolUnitCatalogDataCtrl
        {
            get
            {
                // Same rule as the icon controller: null passes through, and a controller of the
                // wrong runtime type throws InvalidCastException.
                TMNCUnitCatalogDataCtrlType retCtrl = cUnitCatalogDataCtrl as TMNCUnitCatalogDataCtrlType;
                if ((cUnitCatalogDataCtrl != null)
                   && (retCtrl == null))
                {
                    throw new InvalidCastException();
                }

                return retCtrl;
            }
        }
        #endregion

        #region Private

        /// <summary>
        /// Protocol independent configuration setting data controller.
        /// </summary>
        protected TMNCConfigurationSettingDataCtrlType cProtocolConfigurationSettingDataCtrl
        {
            get
            {
                // Same rule as the icon controller: null passes through, and a controller of the
                // wrong runtime type throws InvalidCastException.
                TMNCConfigurationSettingDataCtrlType retCtrl = cConfigurationSettingDataCtrl as TMNCConfigurationSettingDataCtrlType;
                if ((cConfigurationSettingDataCtrl != null)
                   && (retCtrl == null))
                {
                    throw new InvalidCastException();
                }

                return retCtrl;
            }
        }
        #endregion

        #endregion
    }
}
