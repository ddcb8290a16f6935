/*
 * Answers every DNaviServerLiteProxy call here with CommunicationEngine.NotSupported and changes
 * nothing. No argument is read, no ref argument is written, and no error is kept, because this
 * Fail consults no navigator, unlike the one in DNaviLiteProxy. A caller must treat the return
 * code as the only result. It must also ignore whatever the ref arguments hold afterwards.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The DNaviServerLiteProxy members the native engine offers that have no device behind them here: each
    /// fails with CommunicationEngine.NotSupported (releases succeed).
    /// </summary>
    public partial class DNaviServerLiteProxy
    {
        /// <summary>The error of an operation the engine cannot run here.</summary>
        private int Fail()
        {
            // This is a constant code with no side effect, so repeated calls return the same value
            // and leave no trace for GetLastDNaviErrorCode.
            return CommunicationEngine.NotSupported;
        }

        public virtual int _GetDNaviModuleInstance(ref IntPtr lpHandle)
        {
            // lpHandle keeps the caller's value, which is IntPtr.Zero if the caller started from
            // that, so it must not be used as a module instance.
            return Fail();
        }

        public virtual int AddGroup(short sGropuID)
        {
            // No group is created, so a later RemoveGroup or CopyGroupInformation on it fails in
            // the same way.
            return Fail();
        }

        public virtual int CopyGroupInformation(int lSrcGroupID, int lDstGroupID, int lCopyTyp)
        {
            return Fail();
        }

        public virtual int DisableSelfDaoTermination()
        {
            return Fail();
        }

        public virtual int EndLogging()
        {
            // Nothing is being logged, so there is nothing to end.
            return Fail();
        }

        public virtual int GetAbsorberErrorMessage(uint ulCode, ref string szMessage, ref bool bDZMessage, ref uint ulRetVal)
        {
            // szMessage, bDZMessage and ulRetVal come back unchanged, so a message lookup must
            // fall back on text of its own.
            return Fail();
        }

        public virtual int GetApplicationParameter(ref ST_DZAPPLICATION_PARAMETER stDZApplicationParameter, ref int lReturnCode)
        {
            // The parameter struct and lReturnCode come back as passed, so lReturnCode cannot
            // signal success here; only the returned NotSupported reports the outcome.
            return Fail();
        }

        public virtual int GetApplicationParameterEX(ref ST_DZAPPLICATION_PARAMETER stParameter, string szProcessName, ref int lReturnCode)
        {
            return Fail();
        }

        public virtual int GetApplicationParameterEX2(ref ST_DZAPPLICATION_PARAMETER2 stParameter, string szProcessName, ref int lReturnCode)
        {
            return Fail();
        }

        public virtual int GetApplicationParameterEX3(ref ST_DZAPPLICATION_PARAMETER3 stParameter, string szProcessName, ref int lReturnCode)
        {
            // The EX, EX2 and EX3 forms also ignore szProcessName, and all of them leave their ref
            // struct untouched.
            return Fail();
        }

        public virtual int GetApplicationPointer(ref IntPtr lpPointer, ref int lReturnCode)
        {
            // lpPointer is not filled and SetApplicationPointer stores nothing, so no pointer
            // round-trips through the server.
            return Fail();
        }

        public virtual int GetCorrFileErrorInfo(ref string szFilePath, ref short sFileType)
        {
            return Fail();
        }

        public virtual int GetLastDNaviErrorCode(ref uint ulErrorCode)
        {
            // The server keeps no last error, and this call fails itself, so no error code can be
            // fetched from here after any call.
            return Fail();
        }

        public virtual int GetLimitedByCPUSeries(ref uint ulLimitCPUValue, ref int lLimitCPUCnt, ref int[] lLimitCPUSeries)
        {
            // The CPU value, the count and the array ref are left as passed, and the array may be
            // null.
            return Fail();
        }

        public virtual int GetLimitedByCPUTypes(ref uint ulLimitCPUValue, ref int lLimitCPUCnt, ref int[] lLimitCPUTypes)
        {
            return Fail();
        }

        public virtual int GetMessageBoxCaption(ref string szCaption, ref uint ulRetVal)
        {
            // No caption is stored, so SetMessageBoxCaption followed by GetMessageBoxCaption
            // yields no caption.
            return Fail();
        }

        public virtual int GetMessageString(uint ulCode, ref string szMessage, ref uint ulRetVal)
        {
            // ulCode is not looked up. For message text by code, DNaviLiteProxy.GetErrorMessage
            // goes to CommunicationEngine.Message instead.
            return Fail();
        }

        public virtual int GetMfcErrorMessage(ref string szErrorMessage)
        {
            return Fail();
        }

        public virtual int GetProjectIDOfReservID(ST_DZOBJID stReservProjectID, ref ST_DZOBJID stProjectID, ref int lReturnCode)
        {
            // stProjectID and lReturnCode keep their incoming values.
            return Fail();
        }

        public virtual int GetProjectParameter(ST_DZOBJID stProjectID, ST_DZOBJID stReserveID, ref ST_DZPROJECT_PARAMETER stProjectParameter, ref int lReturnCode)
        {
            // No project parameters are held, so setting, getting and removing them all fail with
            // the same code.
            return Fail();
        }

        public virtual int GetRequestToServer(ref int lServer)
        {
            return Fail();
        }

        public virtual int IsESError(ref bool bResult)
        {
            // bResult is not written, so a caller that starts it at false sees false whatever the
            // error kind.
            return Fail();
        }

        public virtual int IsESKeywordError(ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsFileError(ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsGeneralError(ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsMemoryError(ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsRPasswordError(ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsShareDBError(ref bool bResult)
        {
            return Fail();
        }

        public virtual int Initialize_WithLicenseID(string szLicenseID)
        {
            // The license ID is neither checked nor kept, here or in SetLicenseID.
            return Fail();
        }

        public virtual int RegisterCommonCustomMessage(uint usErrorCode, string szErrorMessage)
        {
            // Custom messages are not registered, so the removal calls have nothing to remove and
            // fail in the same way.
            return Fail();
        }

        public virtual int RegisterCustomMessage(uint ulErrorCode, string szErrorMessage, int lGroupID)
        {
            return Fail();
        }

        public virtual int RemoveAllCommonCustomMessage()
        {
            return Fail();
        }

        public virtual int RemoveAllConnections(short sGroupID)
        {
            // No connections or groups are held, so the Remove calls change nothing.
            return Fail();
        }

        public virtual int RemoveAllCustomMessage(int lGroupID)
        {
            return Fail();
        }

        public virtual int RemoveAllGroups()
        {
            return Fail();
        }

        public virtual int RemoveCommonCustomMessage(uint usErrorCode)
        {
            return Fail();
        }

        public virtual int RemoveCustomMessage(uint ulErrorCode, int lGroupID)
        {
            return Fail();
        }

        public virtual int RemoveGroup(short sGroupID)
        {
            return Fail();
        }

        public virtual int RemoveProjectParameter(ST_DZOBJID stProjectID, ref int lReturnCode)
        {
            return Fail();
        }

        public virtual int RemoveProjectParameterEX(ST_DZOBJID stProjectID, ref int lReturnCode)
        {
            return Fail();
        }

        public virtual int ResetError()
        {
            // This fails as well, unlike DNaviLiteProxy.ResetError, which clears a navigator's
            // LastError.
            return Fail();
        }

        public virtual int SetApplicationParameter(ST_DZAPPLICATION_PARAMETER stDZApplicationParameter, ref int lReturnCode)
        {
            return Fail();
        }

        public virtual int SetApplicationParameterEX(ST_DZAPPLICATION_PARAMETER stParameter, string szProcessName, ref int lReturnCode)
        {
            return Fail();
        }

        public virtual int SetApplicationParameterEX2(ST_DZAPPLICATION_PARAMETER2 stParameter, string szProcessName, ref int lReturnCode)
        {
            return Fail();
        }

        public virtual int SetApplicationParameterEX3(ST_DZAPPLICATION_PARAMETER3 stParameter, string szProcessName, ref int lReturnCode)
        {
            return Fail();
        }

        public virtual int SetApplicationPointer(IntPtr lpPointer, ref int lReturnCode)
        {
            return Fail();
        }

        public virtual int SetCnctMgrPtr(IntPtr cCnctMgr, int lGroupID)
        {
            // Manager and diagnostic pointers such as cCnctMgr are neither stored nor
            // dereferenced.
            return Fail();
        }

        public virtual int SetESProcessVersion(int lSize, uint[] ulESProcessVersion, int lGroupID)
        {
            return Fail();
        }

        public virtual int SetLicenseID(string lpcLicenseID)
        {
            return Fail();
        }

        public virtual int SetLanguageString(string szLanguageString, int lGroupID)
        {
            return Fail();
        }

        public virtual int SetMakerString(string szMakerString, int lGroupID)
        {
            return Fail();
        }

        public virtual int SetMessageBoxCaption(string szMesCaptionString, int lGroupID)
        {
            return Fail();
        }

        public virtual int SetMessageLanguageString(string szLanguageString, int GroupID)
        {
            return Fail();
        }

        public virtual int SetMonitorCycleTime(int lMonCycleTime, int lGroupID, int lConnectID)
        {
            // The cycle time is not applied to any group or connection.
            return Fail();
        }

        public virtual int SetMonitorFlg([MarshalAs(UnmanagedType.U1)] bool bMonFlg, int lGroupID, int lConnectID)
        {
            // bMonFlg is marshalled as one byte because of its MarshalAs(U1) attribute, but it is
            // not read.
            return Fail();
        }

        public virtual int SetMNETonEtherDiagMgrPtr(IntPtr lpcMNETonEtherDiagMgr, int lGroupID)
        {
            return Fail();
        }

        public virtual int SetCpuTypeString(string szCpuTypeString, short sGroupID)
        {
            return Fail();
        }

        public virtual int SetCpuTypeData(ST_CPUTYPE_DATA_ALL szCpuTypeData, int lGroupID)
        {
            // The CPU type data is dropped, so the GetLimitedBy calls do not reflect it.
            return Fail();
        }

        public virtual int SetEtherDiagMgrPtr(IntPtr vgcEtherDiagMgr, int lGroupID)
        {
            return Fail();
        }

        public virtual int SetExtraModeForProjectDB2([MarshalAs(UnmanagedType.U1)] bool bExtraMode, int lGroupID)
        {
            return Fail();
        }

        public virtual int SetForeignInformation(ST_FOREIGN_INFO stForeignInfo, int lGroupID)
        {
            return Fail();
        }

        public virtual int SetFunctionHideMode(uint ulHideMode, int lGroupID)
        {
            return Fail();
        }

        public virtual int GetGroupIDOfProjectID(ST_DZOBJID stProjectID, ref int lGroupID, ref int lReturnCode)
        {
            return Fail();
        }

        public virtual int SetInstallPath(string szInstallPath, int lGroupID)
        {
            // Path and string settings for a group are discarded.
            return Fail();
        }

        public virtual int SetIoState_Net10RemoteMaster(ushort usUnitNo, [MarshalAs(UnmanagedType.U1)] bool bIOState, int lGroupID)
        {
            // No I/O state is recorded for usUnitNo.
            return Fail();
        }

        public virtual int SetMaxIONumber(ushort usMaxIONum, int lGroupID)
        {
            return Fail();
        }

        public virtual int SetParameterVersionInfo(uint ulParameterVersioninfo, int lGroupID)
        {
            return Fail();
        }

        public virtual int SetPCDiagPtr(IntPtr cPCDiagPtr, int lGroupID)
        {
            return Fail();
        }

        public virtual int SetProjectIDOfReservID(ST_DZOBJID stReservProjectID, ST_DZOBJID stProjectID, ref int lReturnCode)
        {
            return Fail();
        }

        public virtual int SetProjectParameter(ST_DZOBJID stProjectID, ST_DZPROJECT_PARAMETER stProjectParameter, ref ST_DZOBJID stReserveID, ref int lReturnCode)
        {
            return Fail();
        }

        public virtual int SetProtectCancelMessageMode(int lMode, int lGroupID)
        {
            return Fail();
        }

        public virtual int SetRequestToServer(int lServer)
        {
            // The server choice is not kept, so GetRequestToServer leaves lServer as passed.
            return Fail();
        }

        public virtual int SetSpecialCpuTypeData(ushort usNumber, ST_CPUTYPE_DATA[] stCpuTypeDataList, int lGroupID)
        {
            // stCpuTypeDataList is not read, so its length need not match usNumber here.
            return Fail();
        }

        public virtual int SetSPForeignInformation(IntPtr InfoObj, int lGroupID, int lConnectID)
        {
            return Fail();
        }

        public virtual int SetSupportControllerTypeInfo(uint ulSupportControllerTypeinfo, int lGroupID)
        {
            return Fail();
        }

        public virtual int SetSupportFunctionInfo(int lCount, uint[] ulSupportFunctioninfo, int lGroupID)
        {
            return Fail();
        }

        public virtual int SetUserProcessingInformation(int lProcessing, int lGDIActivity, IntPtr hParent, int lMessageMode, int lGroupID)
        {
            // hParent is not used, so this call parents or shows no window.
            return Fail();
        }

        public virtual int SetUsbSupportedFlg([MarshalAs(UnmanagedType.U1)] bool bUsbSprtFlg, int lGroupID)
        {
            return Fail();
        }

        public virtual int StartLogging(string szFilePath)
        {
            // No log file is opened or created at szFilePath.
            return Fail();
        }

        public virtual int WriteLoggingData(string szLogString)
        {
            // The log string is dropped.
            return Fail();
        }
    }
}
