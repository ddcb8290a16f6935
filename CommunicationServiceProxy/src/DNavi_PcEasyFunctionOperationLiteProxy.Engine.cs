/*
 * Gives every easy-function entry point of the proxy a body that reports failure through one
 * helper, except the release, which reports success. Each call resolves the navigator again from
 * the stored handle. When a navigator exists, its Unsupported result is returned; otherwise the
 * engine's NotSupported constant is returned. No state is kept between calls, so the
 * open/run/close groups need no order here, and each step fails on its own. No ref or array
 * argument is ever read or written, so caller buffers come back exactly as passed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The DNavi_PcEasyFunctionOperationLiteProxy members the native engine offers that have no device behind them here: each
    /// fails with CommunicationEngine.NotSupported (releases succeed).
    /// </summary>
    public partial class DNavi_PcEasyFunctionOperationLiteProxy
    {
        /// <summary>The native navigator behind this proxy, or null before it is set.</summary>
        private unsafe DataNavigator Navigator
        {
            // Resolved on every access and never cached, so a handle stored after construction is
            // seen by the next call.
            get { return CommunicationEngine.FromHandle((IntPtr)m_lpIDNavi_PcEasyFunction); }
        }

        /// <summary>Records and returns the error of an operation the engine cannot run here.</summary>
        private int Fail()
        {
            // Reads Navigator once into a local so the null test and the call use the same object
            // instead of resolving the handle twice.
            DataNavigator navi = Navigator;
            // There are two failure sources: with a navigator, whatever its Unsupported returns;
            // with none, the NotSupported constant. Callers therefore get a failure code even
            // before any handle is set.
            return navi != null ? navi.Unsupported() : CommunicationEngine.NotSupported;
        }

        /// <summary>
        /// The three ref strings are neither read nor assigned, so the caller's strings come back
        /// unchanged alongside the failure code.
        /// </summary>
        public virtual int AddonOperationEventRegistration(ushort wOperation, ref string szAddonTypeInfo, ref string szAddonName, ref string szAddonVersionInfo)
        {
            return Fail();
        }

        /// <summary>
        /// Returns 0 without resolving the navigator, so releasing succeeds whether or not a handle
        /// was ever set, and it can be called any number of times.
        /// </summary>
        public virtual int ReleasePCEasyFunction()
        {
            return 0;
        }

        /// <summary>
        /// None of the ref outputs (CPU type, CPU string, connection type, extended code) is
        /// written, so a caller must check the return value before trusting them.
        /// </summary>
        public virtual int WhoAreYou(ref uint lpulCpuType, ref string lpcCpuStr, ref uint lpulCnctType, int lEntryFlag, int lRmtPassFlag, ref uint lpulExtCpuCode)
        {
            return Fail();
        }

        /// <summary>
        /// The buffer reference is neither replaced nor filled, so a null buffer stays null and an
        /// allocated one keeps its old bytes; the same holds for every other getter here that takes
        /// a ref byte array.
        /// </summary>
        public virtual int GetBubunUntenStatus(ref byte[] lpcBuffer)
        {
            return Fail();
        }

        public virtual int GetSkipInfoStatus(ref byte[] lpcBuffer)
        {
            return Fail();
        }

        public virtual int GetCardInfoStatus(ref byte[] lpcBuffer)
        {
            return Fail();
        }

        public virtual int GetLinkInfoStatus(ref byte[] lpcBuffer)
        {
            return Fail();
        }

        public virtual int GetIONoTable(ref byte[] lpcBuffer)
        {
            return Fail();
        }

        public virtual int GetWorkBreakDown(ref byte[] lpcBuffer)
        {
            return Fail();
        }

        /// <summary>
        /// Start and end of a lock-out share no flag, so RunUnitLockOutEnd fails the same way
        /// whether or not a start was attempted.
        /// </summary>
        public virtual int RunUnitLockOutStart(int lUnitIO)
        {
            return Fail();
        }

        public virtual int RunUnitLockOutEnd(int lUnitIO)
        {
            return Fail();
        }

        /// <summary>
        /// lExArea2Size, the CPU count and number, and the CPU system array all stay as passed;
        /// nothing here sizes or allocates the array.
        /// </summary>
        public virtual int NeoWhoAreYou(ref uint lplcncttype, int lEntryFlag, ref string szCpuStr, int lSelectFlag, ref int lplCpuCnt, ref int lplCpuNo, ref ushort[] lpwCpuSystem, int lRmtPassFlag, ref uint lplExtCpuCode, ref ushort lExArea2Size)
        {
            return Fail();
        }

        /// <summary>
        /// The three structs passed by ref keep their incoming contents, so a default struct comes
        /// back with all fields still at their defaults.
        /// </summary>
        public virtual int GetPcDlgInformation(ref ST_DRIVEINFORMATION stDriveInformation, ref ST_CPUSTATUS_PCEASY stCpuStatus, ref ST_COMMON_HEADER_PCEASY stCommonHeader, ref uint lplCpuType, ref string szCpuStr, ref uint cncttype)
        {
            return Fail();
        }

        public virtual int IntgrationGetDrvInf(ref ST_DRIVEINFORMATION stDriveInformation, ref uint ulCpuType, ref string szCpuStr, ref uint ulCnctType)
        {
            return Fail();
        }

        public virtual int GetSB(int StartDevNo, int lDevTen, int IONo, ref byte[] lpbBuf, int lNetNo, int lStaNo)
        {
            return Fail();
        }

        public virtual int GetSW(int StartDevNo, int lDevTen, int IONo, ref byte[] lpbBuf, int lNetNo, int lStaNo)
        {
            return Fail();
        }

        /// <summary>
        /// GetSBOpen keeps no open flag, unlike the device opens of the high-speed proxy, so
        /// GetSBRun fails whether or not an open came first. GetSBClose also fails instead of
        /// returning 0 like a release.
        /// </summary>
        public virtual int GetSBOpen()
        {
            return Fail();
        }

        public virtual int GetSBRun(int lStartDevNo, int lDevTen, int lIONo, ref byte[] lpbBuf, int lNetKind, short sSeries)
        {
            return Fail();
        }

        public virtual int GetSBClose()
        {
            return Fail();
        }

        public virtual int GetSWOpen()
        {
            return Fail();
        }

        public virtual int GetSWRun(int lStartDevNo, int lDevTen, int lIONo, ref byte[] lpbBuf, int lNetKind, short sSeries)
        {
            return Fail();
        }

        public virtual int GetSWClose()
        {
            return Fail();
        }

        /// <summary>
        /// This call, the Create/CreateClose pair and the Open/Run/Close trio further down share no
        /// state; each call fails on its own, and lpcncttype is never written.
        /// </summary>
        public virtual int SimpleNeoWhoAreYou(ref uint lpcncttype, int lEntryFlag)
        {
            return Fail();
        }

        public virtual int SimpleNeoWhoAreYouCreate()
        {
            return Fail();
        }

        public virtual int SimpleNeoWhoAreYouCreateClose()
        {
            return Fail();
        }

        public virtual int GetNetAllStaAndLRAttr(short sPCType, int lUnitNo, int lNetKind, ref byte bAllSta, ref byte[] bLRStatus)
        {
            return Fail();
        }

        public virtual int PCNewRead(short sSeries, ref uint lCpuType, ref string szCpuStr, ref uint ulCnctType, int lEntryFlag, int lSCpuType)
        {
            return Fail();
        }

        public virtual int GetExtFileRInformation(int lStartBNo, int lBNoLen, ref byte[] lpcPcStatus, ref byte[] lpcEsStatus, ref ushort usExtFileR)
        {
            return Fail();
        }

        public virtual int GetNetWAndStaKind(ushort usUnitNo, ref byte bNetData)
        {
            return Fail();
        }

        public virtual int GetReserveInformation(ushort usSeries, ref byte[] RevInf, int lUnitNo, int lNetKind)
        {
            return Fail();
        }

        public virtual int GetCCLinkHeadIOStatus(int lUnitNo, ref int lHeadIO)
        {
            return Fail();
        }

        public virtual int GetCCLinkUnitNo(int lHeadIO, ref int lUnitNo)
        {
            return Fail();
        }

        public virtual int GetCCLinkRefParaTable(ref byte[] lpvBuf)
        {
            return Fail();
        }

        public virtual int GetCCLinkSettingStatus(ref ushort usSetBoard)
        {
            return Fail();
        }

        public virtual int GetParameterUsedDrive(ref ushort sBuffer)
        {
            return Fail();
        }

        /// <summary>
        /// The SetSB Open/Run/Close group keeps no state either; SetSBRun never reads bBuf, so
        /// nothing is sent whatever lDataSize or the array length says.
        /// </summary>
        public virtual int SetSBOpen()
        {
            return Fail();
        }

        public virtual int SetSBRun(byte[] bBuf, int lStartDenNo, int lDataSize, int lStartIO, int NetKind, short sSeries)
        {
            return Fail();
        }

        public virtual int SetSBClose()
        {
            return Fail();
        }

        public virtual int GetEthernetInformation(ref byte[] bData)
        {
            return Fail();
        }

        public virtual int GetBootDriveInformation(ref byte[] bData)
        {
            return Fail();
        }

        public virtual int GetMemoryCardInfoStatus(ref byte[] bData)
        {
            return Fail();
        }

        public virtual int PutSWRun(int lStartDevNo, int lDevTen, int lIONo, byte[] bBuf, int lNetKind, ushort usSeries)
        {
            return Fail();
        }

        public virtual int GetQSpecialUnitProperCode(int lPoint, int lOffset, ref int lSeries, ref int lCode)
        {
            return Fail();
        }

        public virtual int GetALinkReflashDeviceArea(int lUnitNo, ref byte[] lpvLRbox)
        {
            return Fail();
        }

        public virtual int GetHWSWInfomationToNET10HOpen()
        {
            return Fail();
        }

        public virtual int GetHWSWInfomationToNET10HRun(int lPoint, int lOffset, ref ushort usNet)
        {
            return Fail();
        }

        public virtual int GetHWSWInfomationToNET10HClose()
        {
            return Fail();
        }

        /// <summary>
        /// szFileName is not opened or checked, so a missing or null name yields the same failure
        /// as a valid one.
        /// </summary>
        public virtual int RunWriteQnBoot(string szFileName)
        {
            return Fail();
        }

        public virtual int GetRemoteIOsetting(ushort usSlotNo, ref bool bStatus)
        {
            return Fail();
        }

        public virtual int GetOfflineTestInformation(ref ushort usBuffer)
        {
            return Fail();
        }

        public virtual int GetMultiRunWriteInformation(ref int lStatus)
        {
            return Fail();
        }

        public virtual int GetMultiSystemInformation(ref int lCpuCnt, ref int lCpuNo, ref ushort[] usCpuSystem)
        {
            return Fail();
        }

        public virtual int GetEthernetInformation2(ref ushort[] bData)
        {
            return Fail();
        }

        /// <summary>
        /// Despite the release-like name, this group is not a release: Open, SetFileName, Run and
        /// Close all return Fail's code, not 0.
        /// </summary>
        public virtual int CompulsionReleasePasswordOpen()
        {
            return Fail();
        }

        public virtual int CompulsionReleasePasswordSetFileName(string szFileName, short sFileType)
        {
            return Fail();
        }

        public virtual int CompulsionReleasePasswordRun()
        {
            return Fail();
        }

        public virtual int CompulsionReleasePasswordClose()
        {
            return Fail();
        }

        /// <summary>
        /// No size is written to lSize, so a caller that sizes the buffer for
        /// GetHeaderInformation_GetData from it gets whatever value it passed in.
        /// </summary>
        public virtual int GetHeaderInformation_PrepareData(string szFileName, int lSelect, ref int lSize)
        {
            return Fail();
        }

        public virtual int GetHeaderInformation_GetData(ref byte[] cHeaderInformation)
        {
            return Fail();
        }

        /// <summary>
        /// lDriveSize is left as passed, so a 0 from a zero-initialised caller means no size was
        /// read, not an empty drive.
        /// </summary>
        public virtual int GetDriveSize(int lDrive, ref int lDriveSize)
        {
            return Fail();
        }

        public virtual int GetCCLinkCardInformation(ushort usSeries, ref int lUnitCount, ref ushort usCCcardInfo)
        {
            return Fail();
        }

        public virtual int GetRoutingParameter(ushort usSeries, ref ushort[] usBlock)
        {
            return Fail();
        }

        public virtual int GetDriveInformationEX(ushort usSeries, int lDrive, ref ST_DRIVEINFORMATION_EX stDriveInfo)
        {
            return Fail();
        }

        public virtual int GetCCLinkTypeNameforQ(int lIONumber, ref byte[] bAnswer)
        {
            return Fail();
        }

        public virtual int GetCCLinkTypeNameforR(int lIONumber, ref byte[] bAnswer)
        {
            return Fail();
        }

        public virtual int GetCCLinkRefreshParameter(int lSeries, int lStartIO, ref byte[] bBlock, ref ushort usAvailable)
        {
            return Fail();
        }

        public virtual int GetCpuGroup(ref uint ulCpuType, ref string szCpuStr)
        {
            return Fail();
        }

        public virtual int GetStatusInOnlineChangeUnit(ref byte[] bBufferList)
        {
            return Fail();
        }

        public virtual int GetMultipleBlockInformationForRunWrite(ref ushort[] usBuffer)
        {
            return Fail();
        }

        public virtual int GetCpuSupportStatus(ref ushort[] usBuffer)
        {
            return Fail();
        }

        public virtual int GetMultipleRunWriteSupportStatus(ref ushort usBuffer)
        {
            return Fail();
        }

        public virtual int GetCpuSupportStatusForB(ref ushort[] usBuffer)
        {
            return Fail();
        }

        public virtual int GetDuplexCPUStatusForDownload(ref int lMode, ref int lSystem, ref int lAffiliate)
        {
            return Fail();
        }

        public virtual int SimpleNeoWhoAreYouOpen()
        {
            return Fail();
        }

        public virtual int SimpleNeoWhoAreYouRun(ref uint lpccncttype, int lEntryFlag)
        {
            return Fail();
        }

        public virtual int SimpleNeoWhoAreYouClose()
        {
            return Fail();
        }

        /// <summary>
        /// Neither lSize nor cBuffer is written, so the caller's size and buffer come back
        /// unchanged with the failure code.
        /// </summary>
        public virtual int GetTroubleHistoryDataInPLC(ref int lSize, ref byte[] cBuffer)
        {
            return Fail();
        }

        public virtual int GetTraceStatus(ref byte[] cBuffer)
        {
            return Fail();
        }

        public virtual int GetEtherPortErroeHistoryInQnUDE(ref byte[] cBuffer)
        {
            return Fail();
        }

        public virtual int GetEtherPortConnectionInformationInQnUDE(ref byte[] cBuffer)
        {
            return Fail();
        }

        public virtual int GetEtherPortOtherInformationInQnUDE(ref byte[] cBuffer)
        {
            return Fail();
        }

        public virtual int IntgrationGetDrvInf_LargeSize(ref ST_DRIVEINFORMATION_LARGESIZE stDriveInformationLargeSize, ref uint ulCpuType, ref string szCpuStr, ref uint ulCncttype)
        {
            return Fail();
        }

        public virtual int GetLocalDeviceFileInfo(ref ushort[] usBuffer)
        {
            return Fail();
        }

        /// <summary>
        /// Takes the same outputs as NeoWhoAreYou minus lExArea2Size, and leaves them untouched in
        /// the same way.
        /// </summary>
        public virtual int NeoWhoAreYouForConnectTest(ref uint lplcncttype, int lEntryFlag, ref string szCpuStr, int lSelectFlag, ref int lplCpuCnt, ref int lplCpuNo, ref ushort[] lpwCpuSystem, int lRmtPassFlag, ref uint lplExtCpuCode)
        {
            return Fail();
        }

        /// <summary>
        /// Like the Q and B variants above, the R support-status array is neither allocated nor
        /// filled.
        /// </summary>
        public virtual int GetCpuSupportStatusForR(ref ushort[] usBuffer)
        {
            return Fail();
        }
    }
}
