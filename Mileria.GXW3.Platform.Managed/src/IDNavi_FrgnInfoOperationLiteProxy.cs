/*
 * Declares queries about the configured PLC and environment, plus conversions between CPU type IDs
 * and names. All return an int status with results by ref. Many getters match a server-proxy
 * setter's value type, such as the monitor settings, install path, maker and language strings,
 * hide mode and diagnostic pointers. None of them take a group or connection ID, so the
 * implementation decides which settings they read. Members ending in 2 drop the CPU type string
 * argument. The Is* checks either test a ushort passed in or, with no argument, a CPU type the
 * implementation holds.
 */
namespace Mileria.GXW3.Platform.Managed
{
    using System;

    public interface IDNavi_FrgnInfoOperationLiteProxy
    {
        /// <summary>
        /// Each Convert member reports twice: through its int return and through lReturnCode.
        /// </summary>
        int ConvertPLCTypeIDEsToGppw(int lEsCpuTypeID, ref int lCpuTypeID, ref int lReturnCode);
        int ConvertPLCTypeIDGppwToEs(int lCpuTypeID, ref int lEsCpuTypeID, ref int lReturnCode);
        int ConvertPLCTypeString(string szLanguage, string szOldPLCTypeName, ref string szNewPLCTypeName, ref int lReturnCode);
        /// <summary>
        /// Pointers come back as raw IntPtr values. Nothing in the type keeps the native object
        /// alive, so do not use them beyond the lifetime of what they point to.
        /// </summary>
        int GetCnctMgrPtr(ref IntPtr ipCnctPtr);
        int GetConnectionRoute(ref ushort sRoute1, ref ushort sRoute2, ref ushort sRoute3);
        int GetCPUTypeString(ref string szCpuTypeString);
        int GetCpuSeriesID(string szCpuTypeString, ref ushort sCpuSeriesID);
        int GetCpuSeriesID2(ref ushort sCpuSeriesID);
        int GetCpuSeriesIDGppwVer(string szCpuTypeString, ref ushort usCpuID);
        int GetCpuTypeID(string szCpuTypeString, ref ushort sCpuTypeID);
        int GetCpuTypeID2(ref ushort sCpuTypeID);
        int GetESCpuTypeID(string szCpuTypeString, ref ushort sCpuTypeID);
        int GetESCpuTypeID2(ref ushort sCpuTypeID);
        int GetEtherDiagMgrPtr(ref IntPtr ipEtherPtr);
        int GetExtraModeForProjectDB2(ref bool bExtraMode);
        int GetFunctionHideMode(ref uint ulHideMode);
        int GetInstallPath(ref string szInstallString);
        int GetInstallPathOfDNaviSatellite(ref string szCpuTypeString);
        int GetLanguageString(ref string szLanguageString);
        int GetMakerString(ref string szMakerString);
        int GetMaxIONumber(ref ushort sCpuSeriesID);
        int GetESCpuTypeString(string szCpuTypeString, ref string szESCpyTypeString);
        int GetESCpuTypeString2(ref string szESCpyTypeString);
        int GetMessageLanguageString(ref string szCpuTypeString);
        int GetMNETonEtherDiagMgrPtr(ref IntPtr ipMNetPtr);
        /// <summary>
        /// Takes neither a group ID nor a connection ID, whereas the server proxy's
        /// SetMonitorCycleTime takes both.
        /// </summary>
        int GetMonitorCycleTime(ref int lMonCycleTime);
        int GetMonitorFlg(ref bool bMonFlag);
        /// <summary>
        /// The unit number is a ushort, matching the server proxy's SetIoState_Net10RemoteMaster,
        /// and the state comes back as a bool.
        /// </summary>
        int GetNet10RemoteMasterIOStatus(ushort sUnitNo, ref bool bRMIOStatus);
        int GetParameterVersionInfo(ref uint ulSupportStructionVersion);
        int GetPCDiagPtr(ref IntPtr ipPCDiagPtr);
        int GetPlcSeriesEx(int lPlcTypeID, ref int lPlcSeriesExType);
        int GetPlcSeriesID(int lPLCTypeID, ref int lPLCSeriesID);
        /// <summary>
        /// Returns only the array, so its Length is the count. GetPlcTypeIDList takes a series ID
        /// and returns its array the same way.
        /// </summary>
        int GetPlcSeriesIDList(ref int[] lPlcSeriesIDList);
        int GetPlcSeriesString(int lPLCSeriesID, ref string szPLCSeriesString);
        int GetPlcSeriesString2(int lPLCSeriesID, ref string szPLCSeriesString);
        int GetPlcTypeID(string szPLCType, ref int lPLCTypeID);
        int GetPlcTypeIDList(int lPlcSeriesID, ref int[] lPlcTypeIDList);
        int GetPlcTypeLanguage(int lPLCTypeID, ref int lSupportLanguage);
        int GetPlcTypeString(int lPLCTypeID, ref string szPLCType);
        int GetProtectCancelMessageMode(ref int lMessageMode);
        int GetSPForeignInformation(ref IntPtr ipSPforeignPtr);
        /// <summary>
        /// lCount comes back with an array that may be replaced, so bound reads by both.
        /// </summary>
        int GetSupportFunctionInfo(ref int lCount, ref uint[] SupportFunction);
        int GetSupportInstructionVersionForLib(ref int lSupportInstructionVersion);
        int GetUsbSupportedFlg(ref bool bUSBSpt);
        int IsACPU(ref bool bResult);
        int IsAMotionCPU(ref bool bResult);
        int IsAnACPU(ref bool bResult);
        int IsAnUCPU(ref bool bResult);
        int IsFxCPU(ref bool bResult);
        int IsFxCPU_FX3G(ushort sCputype, ref bool bResult);
        int IsFxCPU_FX3U(ushort sCputype, ref bool bResult);
        int IsLCPU(ushort sCputype, ref bool bResult);
        int IsLCPU_Head(ushort sCputype, ref bool bResult);
        int IsQCPU(ref bool bResult);
        int IsQCPU_AMode(ref bool bResult);
        int IsQCPU_Basic(ushort sCpuType, ref bool bResult);
        int IsQCPU_QnPH(ushort sCpuType, ref bool bResult);
        int IsQCPU_QnPRH(ushort sCpuType, ref bool bResult);
        int IsQCPU_QnU(ushort sCputype, ref bool bResult);
        int IsQCPU_QnU_Small(ushort sCputype, ref bool bResult);
        int IsQCPU_QSS(ushort sCpuType, ref bool bResult);
        int IsQCPU_RemoteIO(ushort sCpuType, ref bool bResult);
        int IsQCPU_Univ(ushort sCputype, ref bool bResult);
        int IsQnACPU(ref bool bResult);
        int IsQnPRHCPUSupported(ref bool bResult);
        int IsQnUDCPU(ushort sCputype, ref bool bResult);
        int IsQnUDECPU(ushort sCputype, ref bool bResult);
        int IsQnUDVCPU(ushort sCputype, ref bool bResult);
        int IsQSCPU(ushort sCputype, ref bool bResult);
        int ReleaseFrgnInfoOperation();
        int SetFrgnInfoOperation(IntPtr NativePtr);
    }
}
