/*
 * Declares the server-side proxy that IDNaviLiteProxy.Initialize receives. Every member returns an
 * int status, and many also report a separate ref int lReturnCode, so callers have two status
 * values to check. Groups and connections are added and removed by short IDs, while most
 * configuration setters are scoped by an int lGroupID. Application parameters come in plain, EX,
 * EX2 and EX3 forms; the last three take a process name and each uses its own parameter type.
 * Project parameters are set under a project ID and hand out a reserve ID that other members take
 * back as input.
 */
namespace Mileria.GXW3.Platform.Managed
{
    using System;
    using System.Runtime.InteropServices;

    public interface IDNaviServerLiteProxy
    {
        int _GetDNaviModuleInstance(ref IntPtr lpHandle);
        /// <summary>
        /// Group and connection IDs are short here, so nothing above 32767 can be added, even
        /// though the group-scoped setters below take int IDs.
        /// </summary>
        int AddConnection(short sGroupID, short sConnectID);
        int AddGroup(short sGropuID);
        int CopyGroupInformation(int lSrcGroupID, int lDstGroupID, int lCopyTyp);
        int DisableSelfDaoTermination();
        int EndLogging();
        int GetAbsorberErrorMessage(uint ulCode, ref string szMessage, ref bool bDZMessage, ref uint ulRetVal);
        /// <summary>
        /// Two statuses come back: the method's int return and lReturnCode. Nothing here defines
        /// one as implying the other, so check both.
        /// </summary>
        int GetApplicationParameter(ref ST_DZAPPLICATION_PARAMETER stDZApplicationParameter, ref int lReturnCode);
        /// <summary>
        /// The EX forms add szProcessName. EX2 and EX3 differ from EX only in their parameter
        /// types, ST_DZAPPLICATION_PARAMETER2 and ST_DZAPPLICATION_PARAMETER3.
        /// </summary>
        int GetApplicationParameterEX(ref ST_DZAPPLICATION_PARAMETER stParameter, string szProcessName, ref int lReturnCode);
        int GetApplicationParameterEX2(ref ST_DZAPPLICATION_PARAMETER2 stParameter, string szProcessName, ref int lReturnCode);
        int GetApplicationParameterEX3(ref ST_DZAPPLICATION_PARAMETER3 stParameter, string szProcessName, ref int lReturnCode);
        int GetApplicationPointer(ref IntPtr lpPointer, ref int lReturnCode);
        int GetCorrESError(ref uint ulErrorCode);
        int GetCorrFileErrorInfo(ref string szFilePath, ref short sFileType);
        int GetErrorMessage(uint ulErrorCode, ref string szMessage, ref uint ulRetVal);
        int GetLastCompositeErrorCode(ref uint ulErrorCode);
        int GetLastDNaviErrorCode(ref uint ulErrorCode);
        /// <summary>
        /// The count comes back separately from an array that the call may replace, so a loop over
        /// the entries should be bounded by both the count and the array's Length.
        /// </summary>
        int GetLimitedByCPUSeries(ref uint ulLimitCPUValue, ref int lLimitCPUCnt, ref int[] lLimitCPUSeries);
        int GetLimitedByCPUTypes(ref uint ulLimitCPUValue, ref int lLimitCPUCnt, ref int[] lLimitCPUTypes);
        int GetMessageBoxCaption(ref string szCaption, ref uint ulRetVal);
        int GetMessageString(uint ulCode, ref string szMessage, ref uint ulRetVal);
        int GetMfcErrorMessage(ref string szErrorMessage);
        int GetNaviErrorMessage(ref string szDNaviMessage, ref uint ulMessageBoxType);
        int GetProjectIDOfReservID(ST_DZOBJID stReservProjectID, ref ST_DZOBJID stProjectID, ref int lReturnCode);
        /// <summary>
        /// Needs the reserve ID as well as the project ID. SetProjectParameter is the member here
        /// that hands a reserve ID out through ref.
        /// </summary>
        int GetProjectParameter(ST_DZOBJID stProjectID, ST_DZOBJID stReserveID, ref ST_DZPROJECT_PARAMETER stProjectParameter, ref int lReturnCode);
        int GetRequestToServer(ref int lServer);
        int IsESError(ref bool bResult);
        int IsESKeywordError(ref bool bResult);
        int IsFileError(ref bool bResult);
        int IsGeneralError(ref bool bResult);
        int IsMemoryError(ref bool bResult);
        int IsRPasswordError(ref bool bResult);
        int IsShareDBError(ref bool bResult);
        int Initialize();
        int Initialize_HighSpeed();
        int Initialize_LowSpeed();
        int Initialize_WithLicenseID(string szLicenseID);
        /// <summary>
        /// Common custom messages take only an error code, whereas RegisterCustomMessage and its
        /// Remove counterparts add lGroupID. The two sets are added and removed through separate
        /// members.
        /// </summary>
        int RegisterCommonCustomMessage(uint usErrorCode, string szErrorMessage);
        int RegisterCustomMessage(uint ulErrorCode, string szErrorMessage, int lGroupID);
        int RemoveAllCommonCustomMessage();
        int RemoveAllConnections(short sGroupID);
        int RemoveAllCustomMessage(int lGroupID);
        int RemoveAllGroups();
        int RemoveCommonCustomMessage(uint usErrorCode);
        int RemoveConnection(short sGroupID, short sConnectID);
        int RemoveCustomMessage(uint ulErrorCode, int lGroupID);
        int RemoveGroup(short sGroupID);
        int RemoveProjectParameter(ST_DZOBJID stProjectID, ref int lReturnCode);
        int RemoveProjectParameterEX(ST_DZOBJID stProjectID, ref int lReturnCode);
        int ResetError();
        int SetApplicationParameter(ST_DZAPPLICATION_PARAMETER stDZApplicationParameter, ref int lReturnCode);
        int SetApplicationParameterEX(ST_DZAPPLICATION_PARAMETER stParameter, string szProcessName, ref int lReturnCode);
        int SetApplicationParameterEX2(ST_DZAPPLICATION_PARAMETER2 stParameter, string szProcessName, ref int lReturnCode);
        int SetApplicationParameterEX3(ST_DZAPPLICATION_PARAMETER3 stParameter, string szProcessName, ref int lReturnCode);
        int SetApplicationPointer(IntPtr lpPointer, ref int lReturnCode);
        /// <summary>
        /// The native object is passed as a raw IntPtr, which carries no lifetime, so the caller
        /// must keep it valid for as long as the implementation may use it. The same holds for the
        /// other Set...Ptr members.
        /// </summary>
        int SetCnctMgrPtr(IntPtr cCnctMgr, int lGroupID);
        int SetDNaviServerLite(IntPtr DNaviPtr);
        /// <summary>
        /// lSize is passed apart from the array, and the signature does not tie it to the array's
        /// Length, so keep the two consistent. SetSpecialCpuTypeData (with a ushort count) and
        /// SetSupportFunctionInfo pass counts the same way.
        /// </summary>
        int SetESProcessVersion(int lSize, uint[] ulESProcessVersion, int lGroupID);
        int SetLicenseID(string lpcLicenseID);
        int SetLanguageString(string szLanguageString, int lGroupID);
        int SetMakerString(string szMakerString, int lGroupID);
        int SetMessageBoxCaption(string szMesCaptionString, int lGroupID);
        int SetMessageLanguageString(string szLanguageString, int GroupID);
        int SetMonitorCycleTime(int lMonCycleTime, int lGroupID, int lConnectID);
        /// <summary>
        /// MarshalAs(UnmanagedType.U1) sends the bool to native code as a single byte (0 or 1).
        /// Each by-value bool in this interface carries it, while the ref bool outputs do not.
        /// </summary>
        int SetMonitorFlg([MarshalAs(UnmanagedType.U1)] bool bMonFlg, int lGroupID, int lConnectID);
        int SetMNETonEtherDiagMgrPtr(IntPtr lpcMNETonEtherDiagMgr, int lGroupID);
        /// <summary>
        /// Takes a short group ID, unlike the other group-scoped setters here, which take int.
        /// </summary>
        int SetCpuTypeString(string szCpuTypeString, short sGroupID);
        int SetCpuTypeData(ST_CPUTYPE_DATA_ALL szCpuTypeData, int lGroupID);
        int SetEtherDiagMgrPtr(IntPtr vgcEtherDiagMgr, int lGroupID);
        int SetExtraModeForProjectDB2([MarshalAs(UnmanagedType.U1)] bool bExtraMode, int lGroupID);
        int SetForeignInformation(ST_FOREIGN_INFO stForeignInfo, int lGroupID);
        int SetFunctionHideMode(uint ulHideMode, int lGroupID);
        int GetGroupIDOfProjectID(ST_DZOBJID stProjectID, ref int lGroupID, ref int lReturnCode);
        int SetInstallPath(string szInstallPath, int lGroupID);
        int SetIoState_Net10RemoteMaster(ushort usUnitNo, [MarshalAs(UnmanagedType.U1)] bool bIOState, int lGroupID);
        int SetMaxIONumber(ushort usMaxIONum, int lGroupID);
        int SetParameterVersionInfo(uint ulParameterVersioninfo, int lGroupID);
        int SetPCDiagPtr(IntPtr cPCDiagPtr, int lGroupID);
        int SetProjectIDOfReservID(ST_DZOBJID stReservProjectID, ST_DZOBJID stProjectID, ref int lReturnCode);
        int SetProjectParameter(ST_DZOBJID stProjectID, ST_DZPROJECT_PARAMETER stProjectParameter, ref ST_DZOBJID stReserveID, ref int lReturnCode);
        int SetProtectCancelMessageMode(int lMode, int lGroupID);
        int SetRequestToServer(int lServer);
        int SetSpecialCpuTypeData(ushort usNumber, ST_CPUTYPE_DATA[] stCpuTypeDataList, int lGroupID);
        int SetSPForeignInformation(IntPtr InfoObj, int lGroupID, int lConnectID);
        int SetSupportControllerTypeInfo(uint ulSupportControllerTypeinfo, int lGroupID);
        int SetSupportFunctionInfo(int lCount, uint[] ulSupportFunctioninfo, int lGroupID);
        int SetUserProcessingInformation(int lProcessing, int lGDIActivity, IntPtr hParent, int lMessageMode, int lGroupID);
        int SetUsbSupportedFlg([MarshalAs(UnmanagedType.U1)] bool bUsbSprtFlg, int lGroupID);
        int ShowMessage(ref uint uldwRetVal, uint ulErrCode, int lMin, int lMax, string szString, short sdirection);
        int ShowNaviErrorMessage(ref uint ulRetVal);
        /// <summary>
        /// StartLogging is the only logging member that takes a file path. WriteLoggingData and
        /// EndLogging name no file, so they act on state the implementation holds.
        /// </summary>
        int StartLogging(string szFilePath);
        int Terminate();
        int WriteLoggingData(string szLogString);
    }
}
