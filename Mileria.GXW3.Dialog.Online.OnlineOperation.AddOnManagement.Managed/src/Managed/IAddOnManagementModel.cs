using System;
using System.Collections.Generic;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed
{
    /// <summary>
    /// The interface for the Add-On control.
    /// </summary>
    public interface IAddOnManagementModel
    {
        #region Method
        /// <summary>
        /// destructer
        /// </summary>
        void Dispose();

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="uiIONumber">Unit object or socket io number</param>
        /// <param name="uiUnitType">unit type</param>
        /// <param name="szUnitName">unit name</param>
        /// <param name="lFunctionID">function id</param>
        /// <param name="lSubFunctionID">sub function id</param>
        /// <param name="bUserAuthentication">user authentication</param>
        /// <param name="bCpuAuthentication">The CPU authentication</param> 
        /// <returns>True is initialized successfully</returns>
        bool Initialize(uint uiIONumber,
                        uint uiUnitType,
                        string szUnitName,
                        long lFunctionID,
                        long lSubFunctionID,
                        bool bUserAuthentication,
                        bool bCpuAuthentication);

        /// <summary>
        /// Get unit IO number
        /// </summary>
        /// <returns>unit IO number</returns>
        uint GetUnitIONumber();

        /// <summary>
        /// Get unit name
        /// </summary>
        /// <returns>Unit name</returns>
        string GetUnitName();

        /// <summary>
        /// Get user authentication
        /// </summary>
        /// <returns>user authentication</returns>
        bool GetUserAuthentication();

        /// <summary>
        /// Get user CPU authentication
        /// </summary>
        /// <returns>user CPU authentication</returns>
        bool GetUserCpuAuthentication();

        /// <summary>
        /// Get unit add-on list
        /// </summary>
        /// <returns>list of unit add-ons</returns>
        List<UnitAddOnLibraryDataInfo> GetUnitAddOnList();

        /// <summary>
        /// Return an List object that contains the unit installed add-on list to show in install dialog.
        /// </summary>
        /// <returns>unit installed add-on list to show in install dialog</returns>
        List<UnitAddOnLibraryInstallDataInfo> GetUnitInstallDlgAddOnList();

        /// <summary>
        /// Get the description text of the unit tab.
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns>description text</returns>
        string GetUnitTabDescriptionText(int index);

        /// <summary>
        /// Get the description text of the install dialog.
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns>description text</returns>
        string GetInstallDescriptionText(int index);

        /// <summary>
        /// Get description text
        /// </summary>
        /// <param name="addon">addon</param>
        /// <returns>description</returns>
        string GetDescriptionText(ApkInfoJsonModel.CAddons addon);

        /// <summary>
        /// Get restriction state
        /// </summary>
        /// <returns>imposed restriction state</returns>
        string GetUnitRestrictionState();

        /// <summary>
        /// Update the unit add-on list to show in install dialog.
        /// </summary>
        /// <param name="filePathList">verified add-on list</param>
        /// <returns>The progress count of install dialog</returns>
        int UpdateUnitInstallDlgAddOnList(SortedDictionary<string, bool> filePathList);

        /// <summary>
        /// Set result of add-on verification
        /// </summary>
        /// <param name="infoList">unit communication information list</param>
        void SetUnitInstallDlgAddOnVerifyResultList(List<UnitAddOnCommunicationInfo> infoList);

        /// <summary>
        /// Create CSV file for add-ons
        /// </summary>
        /// <param name="szPath">CSV file path</param>
        /// <returns>True is CSV file is created successfully</returns>
        bool CreateCSVFile(string szPath);

        /// <summary>
        /// Clear unit add-on communication information list
        /// </summary>
        void ClearUnitAddOnCommunicationInfoList();

        /// <summary>
        /// Get unit add-on communication information list
        /// </summary>
        /// <returns>unit add-on communication information list</returns>
        List<UnitAddOnCommunicationInfo> GetUnitAddOnCommunicationInfoList();

        /// <summary>
        /// Add unit add-on communication information list
        /// </summary>
        /// <param name="AddOnName">add-on name</param>
        /// <param name="PcFilePath">PC file path</param>
        /// <param name="UnitFilePath">unit file path</param>
        /// <param name="Valid">Valid</param>
        /// <param name="Version">Version</param>
        /// <param name="AddOnType">AddOn Type</param>
        /// <param name="Install">Install</param>
        void AddUnitAddOnCommunicationInfoList(string AddOnName, string PcFilePath, string UnitFilePath, bool Valid = true, string Version = null, string AddOnType = null, bool Install = false);

        /// <summary>
        /// Get unit add-on list that failed to install on unit in last time
        /// </summary>
        /// <param name="addOnNameList">unit add-on list</param>
        void GetFailedCommunicationInfoList(List<string> addOnNameList);

        /// <summary>
        /// Install add-ons for unit
        /// </summary>
        /// <returns>result of add-on installation</returns>
        int InstallAddOnForUnit();

        /// <summary>
        /// Uninstall add-ons for unit
        /// </summary>
        /// <returns>result of add-on uninstallation</returns>
        int UninstallAddOnForUnit();

        /// <summary>
        /// Change add-on state for unit
        /// </summary>
        /// <returns>result of add-on state changing operation</returns>
        int ChangeAddOnStateForUnit();

        /// <summary>
        /// Read free space for unit
        /// </summary>
        /// <returns>result of reading free space operation</returns>
        int ReadtUnitFreeSpace();

        /// <summary>
        /// Get free space for unit
        /// </summary>
        /// <returns>result of getting free space operation</returns>
        int GetUnitFreeSpace();

        /// <summary>
        /// Verify add-ons for unit
        /// </summary>
        /// <returns>result of add-ons verification</returns>
        int VerifyAddOnForUnit();

        /// <summary>
        /// Get the add-on install list of unit
        /// </summary>
        /// <returns>result of getting the add-on install list of unit</returns>
        int GetInstallAddOnList();

        /// <summary>
        /// Gets a list of information about all installed add-ons on the unit.
        /// </summary>
        /// <returns>A list of information about all installed add-ons on the unit.</returns>
        List<DetailedAddonRow> GetDetailedAddonList();

        /// <summary>
        /// Set the target mode, with Unit, Sim or App.
        /// </summary>
        /// <param name="mode">The target mode to set to</param>
        void SetTargetMode(TargetMode mode);

        /// <summary>
        /// Check install add-ons for unit
        /// </summary>
        /// <param name="filePathList">File path list</param>
        /// <returns>Result of add-on installation</returns>
        int CheckUnitInstallDlgAddOnList(SortedDictionary<string, bool> filePathList);
        #endregion
    }

    /// <summary>
    /// The target modes you can use Add-on dialog with.
    /// </summary>
    public enum TargetMode
    {
        /// <summary>
        /// Target mode is Unit.
        /// </summary>
        Unit,

        /// <summary>
        /// Target mode is Simulator.
        /// </summary>
        Sim,

        /// <summary>
        /// Target mode is App.
        /// </summary>
        App,
        /// <summary>
        /// Target mode is AppValid.
        /// </summary>
        AppValid
    };
}
