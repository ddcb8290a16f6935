/*
 * Declares a second managed proxy contract over a native object, handed in as an IntPtr through
 * SetPCEasyFunction. Its calls mostly read controller, drive and network information into ref byte
 * or ushort arrays, ST_ records and ref strings. Every member returns an int. Several names form
 * Open, Run and Close groups (GetSB, GetSW, SetSB, SimpleNeoWhoAreYou, GetHWSWInfomationToNET10H,
 * CompulsionReleasePassword), but the types themselves enforce no call order.
 */
namespace Mileria.GXW3.Platform.Managed
{
    using System;

    public interface IDNavi_PcEasyFunctionOperationLiteProxy
    {
        /// <summary>
        /// All three strings are ref, so the callee can replace each one. wOperation is the only
        /// plain input.
        /// </summary>
        int AddonOperationEventRegistration(ushort wOperation, ref string szAddonTypeInfo, ref string szAddonName, ref string szAddonVersionInfo);
        /// <summary>
        /// NativePtr is an unmanaged address whose validity the signature cannot check.
        /// </summary>
        int SetPCEasyFunction(IntPtr NativePtr);
        int ReleasePCEasyFunction();
        int WhoAreYou(ref uint lpulCpuType, ref string lpcCpuStr, ref uint lpulCnctType, int lEntryFlag, int lRmtPassFlag, ref uint lpulExtCpuCode);
        /// <summary>
        /// This and the next five methods take a single ref byte[] with no size argument, so the
        /// returned array's Length is the only size the caller gets.
        /// </summary>
        int GetBubunUntenStatus(ref byte[] lpcBuffer);
        int GetSkipInfoStatus(ref byte[] lpcBuffer);
        int GetCardInfoStatus(ref byte[] lpcBuffer);
        int GetLinkInfoStatus(ref byte[] lpcBuffer);
        int GetIONoTable(ref byte[] lpcBuffer);
        int GetWorkBreakDown(ref byte[] lpcBuffer);
        int RunUnitLockOutStart(int lUnitIO);
        int RunUnitLockOutEnd(int lUnitIO);
        /// <summary>
        /// Differs from NeoWhoAreYouForConnectTest only by the trailing ref ushort lExArea2Size.
        /// </summary>
        int NeoWhoAreYou(ref uint lplcncttype, int lEntryFlag, ref string szCpuStr, int lSelectFlag, ref int lplCpuCnt, ref int lplCpuNo, ref ushort[] lpwCpuSystem, int lRmtPassFlag, ref uint lplExtCpuCode, ref ushort lExArea2Size);
        int GetPcDlgInformation(ref ST_DRIVEINFORMATION stDriveInformation, ref ST_CPUSTATUS_PCEASY stCpuStatus, ref ST_COMMON_HEADER_PCEASY stCommonHeader, ref uint lplCpuType, ref string szCpuStr, ref uint cncttype);
        int IntgrationGetDrvInf(ref ST_DRIVEINFORMATION stDriveInformation, ref uint ulCpuType, ref string szCpuStr, ref uint ulCnctType);
        /// <summary>
        /// GetSB and GetSW share this parameter list. The Run forms take lNetKind and sSeries where
        /// these take lNetNo and lStaNo.
        /// </summary>
        int GetSB(int StartDevNo, int lDevTen, int IONo, ref byte[] lpbBuf, int lNetNo, int lStaNo);
        int GetSW(int StartDevNo, int lDevTen, int IONo, ref byte[] lpbBuf, int lNetNo, int lStaNo);
        int GetSBOpen();
        int GetSBRun(int lStartDevNo, int lDevTen, int lIONo, ref byte[] lpbBuf, int lNetKind, short sSeries);
        int GetSBClose();
        int GetSWOpen();
        int GetSWRun(int lStartDevNo, int lDevTen, int lIONo, ref byte[] lpbBuf, int lNetKind, short sSeries);
        int GetSWClose();
        int SimpleNeoWhoAreYou(ref uint lpcncttype, int lEntryFlag);
        int SimpleNeoWhoAreYouCreate();
        int SimpleNeoWhoAreYouCreateClose();
        int GetNetAllStaAndLRAttr(short sPCType, int lUnitNo, int lNetKind, ref byte bAllSta, ref byte[] bLRStatus);
        int PCNewRead(short sSeries, ref uint lCpuType, ref string szCpuStr, ref uint ulCnctType, int lEntryFlag, int lSCpuType);
        int GetExtFileRInformation(int lStartBNo, int lBNoLen, ref byte[] lpcPcStatus, ref byte[] lpcEsStatus, ref ushort usExtFileR);
        int GetNetWAndStaKind(ushort usUnitNo, ref byte bNetData);
        int GetReserveInformation(ushort usSeries, ref byte[] RevInf, int lUnitNo, int lNetKind);
        int GetCCLinkHeadIOStatus(int lUnitNo, ref int lHeadIO);
        int GetCCLinkUnitNo(int lHeadIO, ref int lUnitNo);
        int GetCCLinkRefParaTable(ref byte[] lpvBuf);
        int GetCCLinkSettingStatus(ref ushort usSetBoard);
        int GetParameterUsedDrive(ref ushort sBuffer);
        int SetSBOpen();
        /// <summary>
        /// bBuf is a plain input the callee cannot rebind, and its length is given separately by
        /// lDataSize.
        /// </summary>
        int SetSBRun(byte[] bBuf, int lStartDenNo, int lDataSize, int lStartIO, int NetKind, short sSeries);
        int SetSBClose();
        int GetEthernetInformation(ref byte[] bData);
        int GetBootDriveInformation(ref byte[] bData);
        int GetMemoryCardInfoStatus(ref byte[] bData);
        /// <summary>
        /// The series is passed as ushort here but as short in GetSWRun, so a value over 32767 fits
        /// only this call.
        /// </summary>
        int PutSWRun(int lStartDevNo, int lDevTen, int lIONo, byte[] bBuf, int lNetKind, ushort usSeries);
        int GetQSpecialUnitProperCode(int lPoint, int lOffset, ref int lSeries, ref int lCode);
        int GetALinkReflashDeviceArea(int lUnitNo, ref byte[] lpvLRbox);
        int GetHWSWInfomationToNET10HOpen();
        int GetHWSWInfomationToNET10HRun(int lPoint, int lOffset, ref ushort usNet);
        int GetHWSWInfomationToNET10HClose();
        int RunWriteQnBoot(string szFileName);
        /// <summary>
        /// bStatus is a ref bool without MarshalAs, so it uses default bool marshaling.
        /// </summary>
        int GetRemoteIOsetting(ushort usSlotNo, ref bool bStatus);
        int GetOfflineTestInformation(ref ushort usBuffer);
        int GetMultiRunWriteInformation(ref int lStatus);
        int GetMultiSystemInformation(ref int lCpuCnt, ref int lCpuNo, ref ushort[] usCpuSystem);
        /// <summary>
        /// Despite the b prefix, bData is a ushort array here, unlike the byte[] of
        /// GetEthernetInformation.
        /// </summary>
        int GetEthernetInformation2(ref ushort[] bData);
        int CompulsionReleasePasswordOpen();
        int CompulsionReleasePasswordSetFileName(string szFileName, short sFileType);
        int CompulsionReleasePasswordRun();
        int CompulsionReleasePasswordClose();
        /// <summary>
        /// lSize is returned by this call, while GetHeaderInformation_GetData takes only the array,
        /// so that size is the only one the caller receives.
        /// </summary>
        int GetHeaderInformation_PrepareData(string szFileName, int lSelect, ref int lSize);
        int GetHeaderInformation_GetData(ref byte[] cHeaderInformation);
        int GetDriveSize(int lDrive, ref int lDriveSize);
        int GetCCLinkCardInformation(ushort usSeries, ref int lUnitCount, ref ushort usCCcardInfo);
        int GetRoutingParameter(ushort usSeries, ref ushort[] usBlock);
        int GetDriveInformationEX(ushort usSeries, int lDrive, ref ST_DRIVEINFORMATION_EX stDriveInfo);
        int GetCCLinkTypeNameforQ(int lIONumber, ref byte[] bAnswer);
        int GetCCLinkTypeNameforR(int lIONumber, ref byte[] bAnswer);
        int GetCCLinkRefreshParameter(int lSeries, int lStartIO, ref byte[] bBlock, ref ushort usAvailable);
        int GetCpuGroup(ref uint ulCpuType, ref string szCpuStr);
        int GetStatusInOnlineChangeUnit(ref byte[] bBufferList);
        int GetMultipleBlockInformationForRunWrite(ref ushort[] usBuffer);
        int GetCpuSupportStatus(ref ushort[] usBuffer);
        int GetMultipleRunWriteSupportStatus(ref ushort usBuffer);
        int GetCpuSupportStatusForB(ref ushort[] usBuffer);
        int GetDuplexCPUStatusForDownload(ref int lMode, ref int lSystem, ref int lAffiliate);
        int SimpleNeoWhoAreYouOpen();
        int SimpleNeoWhoAreYouRun(ref uint lpccncttype, int lEntryFlag);
        int SimpleNeoWhoAreYouClose();
        int GetTroubleHistoryDataInPLC(ref int lSize, ref byte[] cBuffer);
        int GetTraceStatus(ref byte[] cBuffer);
        int GetEtherPortErroeHistoryInQnUDE(ref byte[] cBuffer);
        int GetEtherPortConnectionInformationInQnUDE(ref byte[] cBuffer);
        int GetEtherPortOtherInformationInQnUDE(ref byte[] cBuffer);
        int IntgrationGetDrvInf_LargeSize(ref ST_DRIVEINFORMATION_LARGESIZE stDriveInformationLargeSize, ref uint ulCpuType, ref string szCpuStr, ref uint ulCncttype);
        int GetLocalDeviceFileInfo(ref ushort[] usBuffer);
        /// <summary>
        /// Same parameters as NeoWhoAreYou without the final lExArea2Size.
        /// </summary>
        int NeoWhoAreYouForConnectTest(ref uint lplcncttype, int lEntryFlag, ref string szCpuStr, int lSelectFlag, ref int lplCpuCnt, ref int lplCpuNo, ref ushort[] lpwCpuSystem, int lRmtPassFlag, ref uint lplExtCpuCode);
        int GetCpuSupportStatusForR(ref ushort[] usBuffer);
    }
}
