/*
 * Gives every high-speed entry point that is not a device read or write a body that fails through
 * one shared helper; only the release reports success. The navigator is resolved from the stored
 * high-speed handle on each access. Fail returns that navigator's Unsupported result, or the
 * engine's NotSupported constant when none resolves. Nothing here touches the open flags of the
 * device reads and writes, so these open/run/close groups keep no state and fail in any order. Ref
 * arguments are never written, and out lists are assigned null, as C# requires of out parameters.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The DNavi_PcHighSpeedOperationLiteProxy members the native engine offers that have no device behind them here: each
    /// fails with CommunicationEngine.NotSupported (releases succeed).
    /// </summary>
    public partial class DNavi_PcHighSpeedOperationLiteProxy
    {
        /// <summary>The native navigator behind this proxy, or null before it is set.</summary>
        private unsafe DataNavigator Navigator
        {
            // The device read and write methods of this class use this same property, testing it
            // at open and again at each run; it is never cached, so every access resolves the
            // handle afresh.
            get { return CommunicationEngine.FromHandle((IntPtr)m_lpIDNavi_PcHighSpeed); }
        }

        /// <summary>Records and returns the error of an operation the engine cannot run here.</summary>
        private int Fail()
        {
            // One resolution serves both the null test and the call.
            DataNavigator navi = Navigator;
            // The device opens and runs fail through here too, so the whole class reports
            // unsupported work by one path: constant when no navigator, Unsupported otherwise.
            return navi != null ? navi.Unsupported() : CommunicationEngine.NotSupported;
        }

        public virtual int ReleasePCHighSpeedOperation()
        {
            // Returns 0 without looking at the navigator or clearing the device open flags, so a
            // read or write left open stays open after a release.
            return 0;
        }

        /// <summary>
        /// DataOpen keeps no flag, unlike DeviceReadOpen, so DataSend and DataReceive fail the same
        /// way with or without it.
        /// </summary>
        public virtual int DataOpen()
        {
            return Fail();
        }

        public virtual int DataSend(int lSize, Byte[] bDataList)
        {
            return Fail();
        }

        /// <summary>
        /// lReceiceSize and bReceiveDataList are left as passed, so the caller's size stays
        /// whatever it sent.
        /// </summary>
        public virtual int DataReceive(ref int lReceiceSize, ref Byte[] bReceiveDataList)
        {
            return Fail();
        }

        public virtual int DataClose()
        {
            return Fail();
        }

        /// <summary>
        /// Neither connect nor disconnect is treated as a release: both return Fail's code, not 0.
        /// </summary>
        public virtual int DataConnect()
        {
            return Fail();
        }

        public virtual int DataDisconnect()
        {
            return Fail();
        }

        public virtual int GetPartsRunStatus(ref ST_PARTS_RUNSTATUS stPartsRunStatus)
        {
            return Fail();
        }

        /// <summary>
        /// bDataList is never read, so nothing is registered or run whatever its size.
        /// </summary>
        public virtual int PartsRunRegistAndRun( string szFileName, byte[] bDataList, int lStatus, int lFlag)
        {
            return Fail();
        }

        public virtual int PartsRunClose()
        {
            return Fail();
        }

        public virtual int PartsRunOpen()
        {
            return Fail();
        }

        /// <summary>
        /// PCStatusOpen and PCStatusClose bracket the scan-time and program-list calls only by
        /// name; no state links them, and the close fails instead of returning 0.
        /// </summary>
        public virtual int PCStatusOpen()
        {
            return Fail();
        }

        public virtual int RemoteProgramRun(int lStatus, string szFileName, ushort usMode, ushort usSeries, int lTime)
        {
            return Fail();
        }

        public virtual int RemoteProgramStop(int lStatus, string szFileName, ushort usMode)
        {
            return Fail();
        }

        public virtual int ScanTimeRegist(string szFileName, ST_STEPNAME_HIGH stStartStep, ST_STEPNAME_HIGH stEndStep, int lStatus)
        {
            return Fail();
        }

        public virtual int ScanTimeFree(int lStatus)
        {
            return Fail();
        }

        /// <summary>
        /// The five scan-time outputs are not written and keep the caller's values, so the result
        /// must be checked before using them.
        /// </summary>
        public virtual int GetScanTime(ref int lMicroSecond, ref int lFirstData, ref int lNowData, ref int lMaxData, ref int lMinData)
        {
            return Fail();
        }

        public virtual int ProgramListRegist(int lStatus)
        {
            return Fail();
        }

        public virtual int ProgramListFree(int lStatus)
        {
            return Fail();
        }

        public virtual int GetProgramList(ref int lSize, ref byte[] lpvBuffer)
        {
            return Fail();
        }

        public virtual int IntProgramListRegist(int lStatus)
        {
            return Fail();
        }

        public virtual int IntProgramListFree(int lStatus)
        {
            return Fail();
        }

        public virtual int GetIntProgramList(ref int lSize, ref byte[] lpvBuffer)
        {
            return Fail();
        }

        public virtual int PCStatusClose()
        {
            return Fail();
        }

        /// <summary>
        /// MnetCommunicationTestIsAccess reports failure as well, and
        /// MnetCommunicationTestGetLastError does not write lErrorCode, so the reason for a failure
        /// is only in the return value.
        /// </summary>
        public virtual int MnetCommunicationTestOpen()
        {
            return Fail();
        }

        public virtual int MnetCommunicationTestRun(int lNetworkNo, int lStationNo, int lLength, Byte[] vData, int lTimes, int lWatchTime)
        {
            return Fail();
        }

        public virtual int MnetCommunicationTestIsAccess()
        {
            return Fail();
        }

        public virtual int MnetCommunicationTestGetLastError(ref int lErrorCode)
        {
            return Fail();
        }

        public virtual int MnetCommunicationTestClose()
        {
            return Fail();
        }

        public virtual int MnetCommunicationTestGetResult(ref int lSize, ref byte[] vFileData)
        {
            return Fail();
        }

        public virtual int GetSfcActiveBlock(int lDeviceName, string lpwFileName, int lReadBlockNo, int lBlockCount, ref byte[] lpBlockData)
        {
            return Fail();
        }

        public virtual int GetSfcActiveStep(int lDeviceName, string lpwFileName, int lReadBlockNo, int lOffsetStep, ref int lpStepCount, ref byte[] lpStepData)
        {
            return Fail();
        }

        public virtual int GetPortStatus(ref uint ulPortStatus)
        {
            return Fail();
        }

        public virtual int GetSystemMonitorDataOpen()
        {
            return Fail();
        }

        /// <summary>
        /// lSize and both byte buffers stay as passed; no buffer is allocated for the caller.
        /// </summary>
        public virtual int GetSystemMonitorDataRun(int lSystemInfNo,int lUnitNo,int lUnitSu,ref int lSize,ref byte[] bSystemData,ref byte[] bCpuData)
        {
            return Fail();
        }

        public virtual int GetSystemMonitorDataClose()
        {
            return Fail();
        }

        public virtual int OfflineTestOpen()
        {
            return Fail();
        }

        public virtual int OfflineTestFree(int lSelectMode,uint ulLength,string szDevice)
        {
            return Fail();
        }

        public virtual int OfflineTestClose()
        {
            return Fail();
        }

        public virtual int EtherTurnTestOpen()
        {
            return Fail();
        }

        public virtual int EtherTurnTestRun(int lIONumber, int lNetworkNumber, int lStationNumber, ref int lLength, ref byte[] vDataList, ref string szIPAddress)
        {
            return Fail();
        }

        public virtual int EtherTurnTestClose()
        {
            return Fail();
        }

        public virtual int EtherPingTestOpen()
        {
            return Fail();
        }

        public virtual int EtherPingTestRun(int lIONumber, int lNetworkNumber, int lStationNumber, string szIPAddress,int lTimeout)
        {
            return Fail();
        }

        public virtual int EtherPingTestClose()
        {
            return Fail();
        }

        public virtual int CheckDeviceRandom(string szDevice,ref string szDeviceName,ref int lDeviceNumber,ref int lDeviceType,ref int lRadixType)
        {
            return Fail();
        }

        public virtual int ChangeSystemForDuplexQCPUOpen()
        {
            return Fail();
        }

        public virtual int ChangeSystemForDuplexQCPURun(int lKind,int lSystem,int lStatus)
        {
            return Fail();
        }

        /// <summary>
        /// lResult and lStatus are not written, so a loop polling them sees only its own initial
        /// values.
        /// </summary>
        public virtual int GetChangeSystemResultForDuplexQCPURun(ref int lResult,ref int lStatus)
        {
            return Fail();
        }

        public virtual int ChangeSystemForDuplexQCPUClose()
        {
            return Fail();
        }

        public virtual int DriveCopyOpenForDuplexQCPU()
        {
            return Fail();
        }

        public virtual int DriveCopyRunForDuplexQCPU()
        {
            return Fail();
        }

        /// <summary>
        /// lProgress never advances, so a loop waiting for it to complete must stop on the failing
        /// return code.
        /// </summary>
        public virtual int GetDriveCopyResultForDuplexQCPU(ref int lStatus, ref int lDetail, ref int lProgress)
        {
            return Fail();
        }

        public virtual int DriveCopyCloseForDuplexQCPU()
        {
            return Fail();
        }

        public virtual int RemoteOfflineTestOpen()
        {
            return Fail();
        }

        public virtual int RemoteOfflineTestRegist(int lTargetDevice)
        {
            return Fail();
        }

        public virtual int RemoteOfflineTestFree(int lTargetDevice)
        {
            return Fail();
        }

        public virtual int RemoteOfflineTestClose()
        {
            return Fail();
        }

        /// <summary>
        /// bBuf is neither allocated nor filled, and the Run and Close that follow fail
        /// independently of this open.
        /// </summary>
        public virtual int GetHeaderInformationOpen(string szFileName, ref Byte[] bBuf)
        {
            return Fail();
        }

        public virtual int GetHeaderInformationRun(string szFileName, int lSelect, ref int lSize, ref Byte[] bHeaderInformation)
        {
            return Fail();
        }

        public virtual int GetHeaderInformationClose()
        {
            return Fail();
        }

        public virtual int BackupDataOpen()
        {
            return Fail();
        }

        /// <summary>
        /// bStatus and lProgress keep their passed values, so a false status does not mean a backup
        /// is still running.
        /// </summary>
        public virtual int BackupDataResultReadRun(ref bool bStatus, ref int lProgress)
        {
            return Fail();
        }

        public virtual int BackupDataClose()
        {
            return Fail();
        }

        public virtual int GetScanTimeDetail(ref int lExecuteFlag, ref int lMicroSecond, ref int lFirstData, ref int lNowData, ref int lMaxData, ref int lMinData)
        {
            return Fail();
        }

        public virtual int SearchCpuListOnEtherOpen()
        {
            return Fail();
        }

        public virtual int SearchCpuListOnEtherClose()
        {
            return Fail();
        }

        /// <summary>
        /// lCpuListCount is not set, so GetCpuListOnEtherRun gets no count from here, and that call
        /// also leaves stCpuList as passed.
        /// </summary>
        public virtual int SearchCpuListOnEtherRun(int lTimeOut, ref int lCpuListCount)
        {
            return Fail();
        }

        public virtual int GetCpuListOnEtherRun(int lCpuListCount, ref ST_CPULIST[] stCpuList)
        {
            return Fail();
        }

        public virtual int CCLinkGetStatusLogDataInformation(int lIONumber, ref int lSize, ref byte[] vResult)
        {
            return Fail();
        }

        public virtual int CCLinkStatusLogDataRead(int lIONumber, ref int lSize)
        {
            return Fail();
        }

        /// <summary>
        /// The information, read and get steps share no buffer or size here; lSize is taken as
        /// given and vResult is left unchanged.
        /// </summary>
        public virtual int CCLinkGetStatusLogData(int lSize, ref byte[] vResult)
        {
            return Fail();
        }

        public virtual int GetLSBuiltInUnitDataOpen()
        {
            return Fail();
        }

        public virtual int GetLSBuiltInUnitDataClose()
        {
            return Fail();
        }

        public virtual int GetLSBuiltInUnitDataRun(int lStartIO, int lAddress, int lReadSize , ref byte[] vDataList)
        {
            return Fail();
        }

        /// <summary>
        /// vDataList is never read, so nothing reaches the unit whatever lWriteSize says.
        /// </summary>
        public virtual int SetLSBuiltInUnitDataRun(int lStartIO, int lAddress, int lWriteSize , byte[] vDataList)
        {
            return Fail();
        }

        public virtual int GetHeaderInformationOpen_HighSpeed(string szFileName, ref Byte[] bBufList)
        {
            return Fail();
        }

        public virtual int GetHeaderInformationRun_HighSpeed(string szFileName, int lSelect, ref int lSize, ref Byte[] vHeaderInformation)
        {
            return Fail();
        }

        public virtual int CCIEFIPCommunicationTest(int lNetworkNumber, int lStationNumber, string szReqIPAddress, string szDestIPAddress, ref Byte[] vPingDataList, int lTimes, int lWatchTime)
        {
            return Fail();
        }

        public virtual int GetIPCommunicationTestResult(ref int lSize ,ref Byte[] vFileDataList)
        {
            return Fail();
        }

        public virtual int GetSystemInformationData(uint uiSystemNumber, ref int iDataSize, ref ushort[] usData)
        {
            return Fail();
        }

        public virtual int GetSystemInformationData2(uint uiSystemNumber, uint uiSlotNo, ref int iDataSize, ref ushort[] usData)
        {
            return Fail();
        }

        /// <summary>
        /// No path is stored, so later calls behave the same whatever lTransientPath was.
        /// </summary>
        public virtual int ChangeTransientPath(int lTransientPath)
        {
            return Fail();
        }

        public virtual int SetRedundantSystem(int lSystem)
        {
            return Fail();
        }

        public virtual int ForceStartRedundant()
        {
            return Fail();
        }

        public virtual int RedundantUnitTest(int lStartIoNo , int lRequestKind, ref uint uiInternalLoopBackTestResult, ref uint uiRAMTestResult, ref uint uiExternalLoopBackTestResult, ref uint uiExternalSelfLoopBackTestResult)
        {
            return Fail();
        }

        public virtual int FreeRunWriteStatus()
        {
            return Fail();
        }

        public virtual int RunDataSampling( int iSettingNumber )
        {
            return Fail();
        }

        public virtual int StopDataSampling( int iSettingNumber )
        {
            return Fail();
        }

        /// <summary>
        /// WriteLabelDeviceOpen does not set the device write flag, so it neither enables nor
        /// affects DeviceWriteRun.
        /// </summary>
        public virtual int WriteLabelDeviceOpen()
        {
            return Fail();
        }

        public virtual int WriteLabelDeviceRun(ushort wLabelType , uint dwDeviceLength , string lpszDevice , ushort[] usDeviceValueList , string lpszLabelName)
        {
            return Fail();
        }

        public virtual int WriteLabelDeviceClose()
        {
            return Fail();
        }

        public virtual int ScanTimeRegist2(string szFileName , ulong ullProgramInfoCRC , ST_STEPNAME_HIGH stStartStep , ST_STEPNAME_HIGH stEndStep , int lStatus)
        {
            return Fail();
        }

        public virtual int GetScanTimeDetail2(ref int lExecuteFlag , ref uint lMicroSecond , ref uint lFirstData , ref uint lNowData , ref uint lMaxData , ref uint lMinData)
        {
            return Fail();
        }

        public virtual int GetPerformanceMonitorInfo(uint lVersion, uint lInfoTotalNumber, UInt16[] usInfoNumberList, ref uint lPerformanceMonitorID, ref ST_PERFORMANCE_HEADERINFO lpstHeaderInfoResult, ref uint lReadInfoTotalNumber, out List<ST_PERFORMANCEINFO> stPerformanceInfoList)
        {
            // An out parameter must be assigned before returning; default leaves the list null,
            // not empty, so callers must test for null before enumerating it.
            stPerformanceInfoList = default;
            return Fail();
        }

        public virtual int ClearPerformanceMonitorMaximumValue()
        {
            return Fail();
        }

        public virtual int OpenPerformanceMonitorInfo()
        {
            return Fail();
        }

        public virtual int ClosePerformanceMonitorInfo()
        {
            return Fail();
        }

        /// <summary>
        /// Fails even for an id never issued, so the result cannot tell a bad id from an
        /// unsupported call.
        /// </summary>
        public virtual int PerformanceMonitorFree(uint lPerformanceMonitorID)
        {
            return Fail();
        }

        /// <summary>
        /// The id is not checked against any earlier call, and stHeaderInfoResult and
        /// lReadInfoTotalNumber are left as passed.
        /// </summary>
        public virtual int UpdatePerformanceMonitorInfo(uint lVersion, uint lPerformanceMonitorID, uint lInfoTotalNumber, UInt16[] usInfoNumberList, ref ST_PERFORMANCE_HEADERINFO stHeaderInfoResult, ref uint lReadInfoTotalNumber, out List<ST_PERFORMANCEINFO> stPerformanceInfoList)
        {
            // Assigned null by the same out-parameter rule; usInfoNumberList is not read.
            stPerformanceInfoList = default;
            return Fail();
        }
    }
}
