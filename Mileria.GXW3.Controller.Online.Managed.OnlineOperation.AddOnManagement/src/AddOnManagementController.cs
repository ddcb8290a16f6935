using System;
using System.Collections.Generic;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Platform.Managed;

#region Class/Header Description
/// <summary>
///add-on management controller
/// </summary>
#endregion

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    /// <summary>
    /// Facade that forwards each add-on operation to one of three helpers: the read controller, the
    /// write controller or the package file converter. Initialize must run first, since every
    /// operation method except IsCalledFromOpenIF dereferences these fields without a null check.
    /// </summary>
    public class AddOnManagementController : IAddOnManagementController, IService, IVersionable, IDisposable
    {
        /// <summary>
        /// variable for AddOnManagementWriteController
        /// </summary>
        protected AddOnManagementWriteController m_addOnManagementWriteController = null;

        /// <summary>
        /// variable for AddOnManagementReadController
        /// </summary>
        protected AddOnManagementReadController m_addOnManagementReadController = null;

        /// <summary>
        /// variable for AddOnManagementApkFileConverter
        /// </summary>
        protected AddOnManagementApkFileConverter m_addOnManagementApkFileConverter = null;

        /// <summary>
        /// dispose flag
        /// </summary>
        private bool m_bDisposed = false;

        #region Dispose
        /// <summary>
        /// destructor
        /// </summary>
        ~AddOnManagementController()
        {
            // Passes false so the sub-controllers are not touched from the finalizer thread, where
            // they may already have been finalized.
            Dispose(false);
        }

        /// <summary>
        /// The process of dispose
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Managed parts are already released at this point, so the finalizer has nothing left
            // to do and is skipped.
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Protected
        /// <summary>
        /// The process of dispose
        /// </summary>
        /// <param name="disposing">false : called by finalize method  true : called by dispose method</param>
        protected virtual void Dispose(bool disposing)
        {
            // Makes repeated Dispose calls harmless; the sub-controllers are disposed at most
            // once.
            if (!m_bDisposed)
            {
                // Managed sub-controllers are released only on the explicit Dispose path.
                if (disposing)
                {
                    // release managed resources
                    if (null != m_addOnManagementWriteController)
                    {
                        // The null checks cover Dispose being called before Initialize created the
                        // sub-controllers.
                        m_addOnManagementWriteController.Dispose();
                    }
                    if (null != m_addOnManagementReadController)
                    {
                        m_addOnManagementReadController.Dispose();
                    }
                }

            }

            // Set on both the disposing and finalizer paths, so any later call returns without
            // doing anything.
            m_bDisposed = true;
        }

        /// <summary>
        /// Reported through InstanceVersion as 1.0.100.0.
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _instVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(1, 0, 100, 0);
        /// <summary>
        /// Both application version bounds use -1 in every field and are returned unchanged by
        /// MinAppVersion and MaxAppVersion.
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);
        protected Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);
        #endregion

        #region IAddOnManagementController interface
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get
            {
                return _instVersion;
            }
        }

        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            get
            {
                return _minAppVersion;
            }
        }

        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get
            {
                return _maxAppVersion;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AddOnManagementController()
        {
        }

        /// <summary>
        /// Initialize process
        /// </summary>
        /// <param name="uiUnitType">Unit Type</param>
        /// <param name="icDnaviClient">Proxy interface</param>
        /// <param name="lFunctionID">function ID of user operation(In case of using DoCommand API)</param>
        /// <param name="lSubFunctionID">sub function ID of user operation(In case of using DoCommand API)</param>
        public virtual void Initialize(uint uiUnitType, IDNaviLiteProxy icDnaviClient, long lFunctionID, long lSubFunctionID)
        {
            // interface instance of write operation
            m_addOnManagementWriteController = new AddOnManagementWriteController();
            // interface instance of read operation
            m_addOnManagementReadController = new AddOnManagementReadController();
            // converter instance
            m_addOnManagementApkFileConverter = new AddOnManagementApkFileConverter();

            // Call the write operation initialize process
            m_addOnManagementWriteController.Initialize(icDnaviClient, lFunctionID, lSubFunctionID);
            // Call the read operation initialize process
            m_addOnManagementReadController.Initialize(icDnaviClient, lFunctionID, lSubFunctionID);
            // Call the converter initialize process
            m_addOnManagementApkFileConverter.Initialize(uiUnitType);
        }

        /// <summary>
        /// Read Add-on installed information
        /// </summary>
        /// <param name="dataInfo">add-on communication information</param>
        /// <returns>success / error</returns>
        public virtual int ReadAddOnInstallInfoForUnit(ref UnitAddOnCommunicationInfo dataInfo)
        {
            // Returns the read controller's status code unchanged; dataInfo is passed by ref so
            // the callee can fill it in.
            return m_addOnManagementReadController.ReadAddOnInstallInfo(ref dataInfo);
        }

        /// <summary>
        /// Read official Add-on package application capacity size
        /// </summary>
        /// <param name="dataInfoList">list of add-on communication information</param>
        /// <returns>success / error</returns>
        public virtual int ReadAddOnSizeForUnit(ref List<UnitAddOnCommunicationInfo> dataInfoList)
        {
            // The read controller may update or replace the list through the ref parameter.
            return m_addOnManagementReadController.ReadAddOnSize(ref dataInfoList);
        }

        /// <summary>
        /// Install Add-on package
        /// </summary>
        /// <param name="dataInfoList">list of add-on communication information</param>
        /// <returns>success / error</returns>
        public virtual int InstallAddOnForUnit(List<UnitAddOnCommunicationInfo> dataInfoList)
        {
            // Install, uninstall and state change all go through the write controller; its status
            // code is returned as-is.
            return m_addOnManagementWriteController.InstallAddOn(dataInfoList);
        }

        /// <summary>
        /// Uninstall Add-on package
        /// </summary>
        /// <param name="dataInfoList">list of add-on communication information</param>
        /// <returns>success / error</returns>
        public virtual int UninstallAddOnForUnit(List<UnitAddOnCommunicationInfo> dataInfoList)
        {
            return m_addOnManagementWriteController.UninstallAddOn(dataInfoList);
        }

        /// <summary>
        /// Change application state
        /// </summary>
        /// <param name="dataInfoList">list of add-on communication information</param>
        /// <returns>success / error</returns>
        public virtual int ChangeAddOnStateForUnit(List<UnitAddOnCommunicationInfo> dataInfoList)
        {
            return m_addOnManagementWriteController.ChangeAddOnState(dataInfoList);
        }

        /// <summary>
        /// Read Unit Add-on free capacity size
        /// </summary>
        /// <param name="iFreeSize">free capacity size</param>
        /// <returns>success / error</returns>
        public virtual int ReadAddOnCapacityForUnit(ref int iFreeSize)
        {
            // Free size comes back through the ref argument; the return value is only the status.
            return m_addOnManagementReadController.ReadAddOnCapacity(ref iFreeSize);
        }

        /// <summary>
        ///Verify the Add-on package
        /// </summary>
        /// <param name="dataInfoList">list of add-on communication information</param>
        /// <returns>success / error</returns>
        public virtual int VerifyAddOnForUnit(List<UnitAddOnCommunicationInfo> dataInfoList)
        {
            // Verification is routed through the read controller, not the write controller.
            return m_addOnManagementReadController.VerifyAddOn(dataInfoList);
        }

        /// <summary>
        /// Check Unit Type
        /// </summary>
        /// <param name="UnitType">Unit type</param>
        /// <param name="UnitName">Unit Name</param>
        /// <returns>success / error</returns>
        public virtual int CheckUnitTypeForUnit(ref int UnitType, ref string UnitName)
        {
            // Unit type and name come back through the ref arguments.
            return m_addOnManagementReadController.CheckUnitTypeForUnit(ref UnitType, ref UnitName);
        }

        /// <summary>
        /// Get Add-on information from package file
        /// </summary>
        /// <param name="filePath">package file path</param>
        /// <param name="headerInfo">package header information </param>
        /// <param name="apkInfo">converted Add-on information from JSON format</param>
        /// <returns>success / error</returns>
        public virtual int GetAddOnInformationFromApkFile(string filePath, ref ApkFileHeaderInfo headerInfo, ref ApkInfoJsonModel apkInfo)
        {
            // Header and add-on details are both filled by the converter from the file at
            // filePath.
            return m_addOnManagementApkFileConverter.GetAddOnInformationFromApkFile(filePath, ref headerInfo, ref apkInfo);
        }

        /// <summary>
        /// Convert Json format to Add-on information
        /// </summary>
        /// <param name="jsonString">JSON file content information</param>
        /// <param name="apkInfo">converted Add-on information from JSON format</param>
        /// <returns>success / error</returns>
        public virtual int ConvertJsonToObject(string jsonString, ref ApkInfoJsonModel apkInfo)
        {
            // Forwards to the converter's ConvertJsonToObject2.
            return m_addOnManagementApkFileConverter.ConvertJsonToObject2(jsonString, ref apkInfo);
        }

        /// <summary>
        /// Determine whether to call OpenIF
        /// </summary>
        /// <returns>bool–  true or false</returns>
        public virtual bool IsCalledFromOpenIF()
        {
            // Defaults to false, which is also the result before Initialize has created the write
            // controller.
            bool bIsCalledFromOpenIF = false;
            if (null != m_addOnManagementWriteController)
            {
                // Only the write controller's flag is consulted; the read controller is not asked.
                bIsCalledFromOpenIF = m_addOnManagementWriteController.IsCalledFromOpenIF();
            }
            return bIsCalledFromOpenIF;
        }
        #endregion
    }
}
