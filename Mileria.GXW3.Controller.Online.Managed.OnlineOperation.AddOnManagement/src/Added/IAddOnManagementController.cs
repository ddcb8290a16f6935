// Written from its callers (the add-on management and consistency check dialogs) and from
// AddOnManagementController, the service that implements it: the unit add-on operations.
using System.Collections.Generic;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    /// <summary>
    /// Results come back as int codes; members taking ref fill or replace the caller's object or
    /// list in place.
    /// </summary>
    public interface IAddOnManagementController : IService
    {
        void Initialize(uint uiUnitType, IDNaviLiteProxy icDnaviClient, long lFunctionID, long lSubFunctionID);

        int ReadAddOnInstallInfoForUnit(ref UnitAddOnCommunicationInfo dataInfo);

        int ReadAddOnSizeForUnit(ref List<UnitAddOnCommunicationInfo> dataInfoList);

        int InstallAddOnForUnit(List<UnitAddOnCommunicationInfo> dataInfoList);

        int UninstallAddOnForUnit(List<UnitAddOnCommunicationInfo> dataInfoList);

        int ChangeAddOnStateForUnit(List<UnitAddOnCommunicationInfo> dataInfoList);

        int ReadAddOnCapacityForUnit(ref int iFreeSize);

        int VerifyAddOnForUnit(List<UnitAddOnCommunicationInfo> dataInfoList);

        int CheckUnitTypeForUnit(ref int UnitType, ref string UnitName);

        /// <summary>
        /// Reads one package file into both its header and its parsed information model.
        /// </summary>
        int GetAddOnInformationFromApkFile(string filePath, ref ApkFileHeaderInfo headerInfo, ref ApkInfoJsonModel apkInfo);

        /// <summary>
        /// Parses JSON text that is already in memory into the same information model, without
        /// reading a file.
        /// </summary>
        int ConvertJsonToObject(string jsonString, ref ApkInfoJsonModel apkInfo);

        bool IsCalledFromOpenIF();
    }
}
