/*
 * Fills out DNavi_PcCommOperationLiteProxy with controller operations that have no backing here:
 * CPU status and clock, file and drive handling, data logging, event history, step run, run-time
 * writes and network diagnostics all return the result of Fail. Fail resolves the native
 * DataNavigator from the proxy's handle on each call and lets it report the unsupported request,
 * or returns CommunicationEngine.NotSupported when the handle resolves to nothing. Only
 * ReleasePCCommOperation and ReleaseRegist succeed, with 0. No method reads its arguments or
 * writes its ref outputs, so open/close, regist/free and start/end pairs keep no state between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The DNavi_PcCommOperationLiteProxy members the native engine offers that have no device behind them here: each
    /// fails with CommunicationEngine.NotSupported (releases succeed).
    /// </summary>
    public partial class DNavi_PcCommOperationLiteProxy
    {
        /// <summary>The native navigator behind this proxy, or null before it is set.</summary>
        private unsafe DataNavigator Navigator
        {
            // FromHandle is called on every read, so the navigator is not cached. DeviceRead and
            // DeviceWrite use this same property, so they get the same navigator, or null, as the
            // calls here.
            get { return CommunicationEngine.FromHandle((IntPtr)m_lpIDNavi_PcCommOperation); }
        }

        /// <summary>Records and returns the error of an operation the engine cannot run here.</summary>
        private int Fail()
        {
            // One local keeps the handle lookup to a single call per failure.
            DataNavigator navi = Navigator;
            // A resolved navigator produces the code through Unsupported, so the failed call is
            // reported to that navigator. The constant is the fallback for a proxy whose handle
            // resolves to null.
            return navi != null ? navi.Unsupported() : CommunicationEngine.NotSupported;
        }

        /// <summary>
        /// Like MemoryClear, Erase and the format calls below, AllClear runs nothing but Fail. This
        /// method clears no drive, file or device memory, whatever lDriveName or lDeviceKind say.
        /// </summary>
        public virtual int AllClear(int lDriveName, string szFileName, int lDeviceKind)
        {
            return Fail();
        }

        public virtual int BackupCpuToMemoryCardPrepare(int lStatus)
        {
            return Fail();
        }

        /// <summary>
        /// MarshalAs(U1) on bExecuteFormat only shapes how the bool crosses an interop boundary, as
        /// a single byte. For a managed caller it has no effect, and the value is never read here.
        /// </summary>
        public virtual int BackupCpuToMemoryCardStart(int lBackupDrive, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bExecuteFormat, int lRestoreOption, int lStatus, string szTitle)
        {
            return Fail();
        }

        /// <summary>
        /// lErrorIndex is left as the caller passed it. Nothing inspects stBreakDevice, so
        /// lErrorIndex is never set to point at an entry in it.
        /// </summary>
        public virtual int BreakDeviceFree(int lBreakDeviceSize, ST_BREAK_DEVICE[] stBreakDevice, ref int lErrorIndex)
        {
            return Fail();
        }

        /// <summary>
        /// Regist and Free pairs such as this one and BreakDeviceFree keep no list between them. A
        /// Free after a Regist has nothing to remove and goes through Fail just the same.
        /// </summary>
        public virtual int BreakDeviceRegist(int lLogic, int lBreakDeviceSize, ST_BREAK_DEVICE[] stBreakDevice, ref int lErrorIndex)
        {
            return Fail();
        }

        public virtual int BreakDownReset(ushort usAllStation, int lTargetUnit)
        {
            return Fail();
        }

        public virtual int BreakPointFree(int lBreakPointSize, ST_BREAK_POINT[] bBreakPoint, ref int lErrorIndex)
        {
            return Fail();
        }

        public virtual int BreakPointRegist(int lBreakPointSize, ST_BREAK_POINT[] stBreakPoint, ref int lErrorIndex)
        {
            return Fail();
        }

        /// <summary>
        /// The CCIEF diagnostics share one shape: lSize and bResult are ref outputs that stay as
        /// passed. A null bResult is still null afterwards, and lSize keeps its input value.
        /// </summary>
        public virtual int CCIEFCableTest(int lUnitNumber, int lTargetStationNumber, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        public virtual int CCIEFChangeStationNumber(int lUnitNumber, byte[] bMacAdress, int lStationNumber)
        {
            return Fail();
        }

        public virtual int CCIEFClearEventHistory(int lUnitNumber, int lTargetStationNumber, int lClearKind)
        {
            return Fail();
        }

        /// <summary>
        /// CCIEFCommunicationOpen and CCIEFCommunicationClose both go through Fail, so no session
        /// is opened here. A caller that closes unconditionally gets Fail's result there too.
        /// </summary>
        public virtual int CCIEFCommunicationClose()
        {
            return Fail();
        }

        public virtual int CCIEFCommunicationOpen()
        {
            return Fail();
        }

        public virtual int CCIEFDeleteDisconnectedStation(int lUnitNumber)
        {
            return Fail();
        }

        public virtual int CCIEFGetConfigurationMonitorInformation(int lUnitNumber, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        public virtual int CCIEFGetConfigurationMonitorInformation2(int lUnitNumber, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        public virtual int CCIEFGetConfigurationMonitorInformation3(int lUnitNumber, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        public virtual int CCIEFGetConfigurationMonitorInformationAll(int lUnitNumber, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        public virtual int CCIEFGetConfigurationMonitorInformationAll2(int lUnitNumber, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        /// <summary>
        /// Both counters come back with their input values. A caller that loops up to
        /// lEventHistoryCount without checking the returned code would use whatever it passed in.
        /// </summary>
        public virtual int CCIEFGetCountEventHistory(int lUnitNumber, int lTargetStationNumber, ref int lEventHistoryCount, ref int lLatestHistoryNumber)
        {
            return Fail();
        }

        public virtual int CCIEFGetDisconnectStation(int lUnitNumber, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        /// <summary>
        /// Neither lStartHistoryNunber nor lCount is range-checked, because no argument is read,
        /// and bResult stays as passed.
        /// </summary>
        public virtual int CCIEFGetEventHistoryContents(int lUnitNumber, int lTargetStationNumber, int lStartHistoryNunber, int lCount, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        public virtual int CCIEFGetEventHistorySetting(int lUnitNumber, int lTargetStationNumber, ref byte[] bEventHistorySetting)
        {
            return Fail();
        }

        public virtual int CCIEFGetNetworkCreation(int lUnitNumber, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        public virtual int CCIEFGetNetworkCreation2(int lUnitNumber, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        public virtual int CCIEFGetNetworkInformation(int lUnitNumber, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        public virtual int CCIEFGetSelectStInformation(int lUnitNumber, int lTargetStationNumber, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        public virtual int CCIEFGetSelectStInformation2(int lUnitNumber, int lTargetStationNumber, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        public virtual int CCIEFGetSelectStInformationEX(int lUnitNumber, int lTargetStationNumber, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        public virtual int CCIEFNetworkTest(int lUnitNumber, int lStationType, ref int lStationNumber, int lStationCount, int lOperation)
        {
            return Fail();
        }

        public virtual int CCIEFSetEventHistorySetting(int lUnitNumber, int lTargetStationNumber, byte[] bEventHistorySetting)
        {
            return Fail();
        }

        public virtual int CCIEFSetStationNumber(int lUnitNumber, byte[] bMacAdress, int lStationNumber)
        {
            return Fail();
        }

        public virtual int CCIEFSetTempErrorInvalidStation(int lUnitNumber, int lReleaseType, byte[] bReleaseStation)
        {
            return Fail();
        }

        public virtual int CCIEFSetTempReserveStationRelease(int lUnitNumber, int lReleaseType, byte[] bReleaseStation)
        {
            return Fail();
        }

        /// <summary>
        /// No file lookup happens, so an existing szFileName and a missing one give the same
        /// result, whatever bAttribute and sFileType hold.
        /// </summary>
        public virtual int ChangeAttribute(string szFileName, byte bAttribute, short sFileType)
        {
            return Fail();
        }

        public virtual int ChangeQSRunMode(int lCPURunMode)
        {
            return Fail();
        }

        /// <summary>
        /// lDeviceSize is not set. A caller that sizes a buffer from it without checking the
        /// returned code gets back the value it passed in.
        /// </summary>
        public virtual int CheckDeviceSize(string szDeviceName, ref int lDeviceSize)
        {
            return Fail();
        }

        /// <summary>
        /// Nothing compares lErrorCount with the length of wErrorNumber, so a mismatch is not
        /// detected.
        /// </summary>
        public virtual int ClearCurrentError(int lSlotNumber, int lClearStatus, int lErrorCount, ushort[] wErrorNumber)
        {
            return Fail();
        }

        public virtual int ClearEventHistoryData(int lIONumber)
        {
            return Fail();
        }

        public virtual int ClearEventHistoryDataM2G(int lIONumber, int lEventLogType)
        {
            return Fail();
        }

        public virtual int ClearFTPTransferError()
        {
            return Fail();
        }

        public virtual int ClearIntelligentUnitErrorLogData()
        {
            return Fail();
        }

        /// <summary>
        /// Copy takes a drive number and a name for both ends but resolves neither. Equal source
        /// and destination give the same result as different ones.
        /// </summary>
        public virtual int Copy(int lsrcDrive, string szSrcFileName, int lDesDrive, string szDesFileName, ushort usFileType)
        {
            return Fail();
        }

        public virtual int CPUAccessPasswordRegist(string szAccessPassword, int lMode)
        {
            return Fail();
        }

        /// <summary>
        /// Callers use the data-logging calls as an open, register, run, read and close sequence,
        /// but each goes through Fail on its own. DataLoggingClose needs no prior DataLoggingOpen
        /// here.
        /// </summary>
        public virtual int DataLoggingClose()
        {
            return Fail();
        }

        public virtual int DataLoggingDelete(int lMode, int lOperation, ushort usLoggingID, string szFileName, ref ushort usLoggingIDStatus, ref int lIDError)
        {
            return Fail();
        }

        public virtual int DataLoggingFree(int lMode, ushort usLoggingID, ref ushort usLoggingIDSts, ref int lIDError)
        {
            return Fail();
        }

        /// <summary>
        /// lOffset, lSioutze and bFileData all stay as the caller passed them. A read loop that
        /// advances by lSioutze would not move forward unless it checks the returned code first.
        /// </summary>
        public virtual int DataLoggingGetData(ref int lOffset, ref int lSioutze, ref byte[] bFileData)
        {
            return Fail();
        }

        /// <summary>
        /// lProgress is not updated, so a polling loop that waits only on its value would not see
        /// it change.
        /// </summary>
        public virtual int DataLoggingGetProgress(ref int lProgress)
        {
            return Fail();
        }

        public virtual int DataLoggingGetSize(ref int lSize)
        {
            return Fail();
        }

        public virtual int DataLoggingGetWriteResult(ref ushort usLoggingIDSts, ref int lIDError)
        {
            return Fail();
        }

        public virtual int DataLoggingOpen()
        {
            return Fail();
        }

        public virtual int DataLoggingRead(string szFileName)
        {
            return Fail();
        }

        public virtual int DataLoggingRegist(ushort usLoggingID, ref ushort usLoggingIDSts, ref int lIDError)
        {
            return Fail();
        }

        public virtual int DataLoggingRequestCancel()
        {
            return Fail();
        }

        public virtual int DataLoggingRun(ushort usLoggingID)
        {
            return Fail();
        }

        public virtual int DataLoggingStop(ushort usLoggingID)
        {
            return Fail();
        }

        public virtual int DataLoggingTriggerOn(ushort usLoggingID)
        {
            return Fail();
        }

        /// <summary>
        /// lMode and lOperation select nothing. Every combination reaches the same Fail call.
        /// </summary>
        public virtual int DataLoggingWrite(int lMode, int lOperation, ushort usLoggingID, ST_LOGGING_PARA_FILE stLoggingParaFile)
        {
            return Fail();
        }

        /// <summary>
        /// As on BackupCpuToMemoryCardStart, MarshalAs(U1) matters only for interop. The batch flag
        /// is never consulted, no deletion starts, and DeleteDirectoryCancel below goes through
        /// Fail too.
        /// </summary>
        public virtual int DeleteDirectory(string szDirectoryName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bDirectoryDeleteBatchFlag)
        {
            return Fail();
        }

        public virtual int DeleteDirectoryCancel()
        {
            return Fail();
        }

        /// <summary>
        /// Unlike DeviceRead and DeviceWrite, which forward to the navigator, DeviceAllRead and
        /// DeviceAllWrite go through Fail. ui64ValueList keeps the caller's array.
        /// </summary>
        public virtual int DeviceAllRead(uint ulLength, string szDevice, ref ulong[] ui64ValueList)
        {
            return Fail();
        }

        public virtual int DeviceAllWrite(uint ulLength, string szDevice, ulong[] ui64Value)
        {
            return Fail();
        }

        public virtual int DriveFormatUnit(int lIONumber, int lSystemSize, int lRunWriteAreaSize)
        {
            return Fail();
        }

        /// <summary>
        /// StartWriteSemaphore and EndWriteSemaphore keep no lock state. An End without a Start is
        /// not detected, and both go through Fail.
        /// </summary>
        public virtual int EndWriteSemaphore()
        {
            return Fail();
        }

        public virtual int Erase()
        {
            return Fail();
        }

        /// <summary>
        /// No IP address is parsed and no timeout is applied in this method. lTimeout and
        /// szIPAddress are dropped with the other arguments.
        /// </summary>
        public virtual int EtherPingTest(int lIONumber, int lNetworkNumber, int lStationNumber, string szIPAddress, int lTimeout)
        {
            return Fail();
        }

        public virtual int EtherPutoutErr(int lIONumber, int lNetworkNumber, int lStationNumber)
        {
            return Fail();
        }

        public virtual int EtherTurnTest(int lIONumber, int lNetworkNumber, int lStationNumber, ref int lLength, ref byte[] bData, string szIPAddress)
        {
            return Fail();
        }

        public virtual int EventHistoryClose()
        {
            return Fail();
        }

        /// <summary>
        /// Nothing records whether event history is open. The Get and Read event-history calls
        /// below therefore do not depend on EventHistoryOpen being called first.
        /// </summary>
        public virtual int EventHistoryOpen()
        {
            return Fail();
        }

        public virtual int FileFormat(int lSystemSize, int lRunWriteAreaSize)
        {
            return Fail();
        }

        public virtual int FreeRunWriteSourceInfo()
        {
            return Fail();
        }

        public virtual int FTPTransferTest(ushort usLoggingID, string szServerName, string szLoginName, string szPassWord, string szDirectoryPath, int lTransferMode)
        {
            return Fail();
        }

        /// <summary>
        /// Both ref outputs stay as passed: the structure array is not allocated and lFileCount is
        /// not reset.
        /// </summary>
        public virtual int GetAdditionalInfoCRCListExtended(string szDirectoryName, ref ST_ADDITIONALINFOCRC_EXTENDED[] stAdditionalInfoCRCExtended, ref int lFileCount)
        {
            return Fail();
        }

        public virtual int GetBackupCpuToMemoryCardDataSize(int lBackupDrive, ref uint ulBackupDataSize)
        {
            return Fail();
        }

        public virtual int GetBreakDevice(ref int lBreakDeviceSize, ref uint ulCRC, ref int ulLogic, ref ST_BREAK_DEVICE[] stBreakDevice)
        {
            return Fail();
        }

        public virtual int GetBreakDownFile(int lDriveName, string szFileName, ref int lSize, ref byte[] vBuffer)
        {
            return Fail();
        }

        public virtual int GetBreakPoint(ref int lBreakPointSize, ref uint ulCRC, ref ST_BREAK_POINT[] stBreakPoint)
        {
            return Fail();
        }

        public virtual int GetCardInformation(ref ushort[] usCardInformationList, ref ushort[] usProperCodeList, ref ushort[] usNewProperCode)
        {
            return Fail();
        }

        /// <summary>
        /// stCpuTime, lTimeZone, bSummerTime and szComment are all left unfilled. SetClockData and
        /// SetClockData2 below also go through Fail, so the clock is neither read nor set here.
        /// </summary>
        public virtual int GetClockData(ref ST_CPU_TIME stCpuTime, ref int lTimeZone, ref bool bSummerTime, ref string szComment)
        {
            return Fail();
        }

        public virtual int GetCurrentError(int lSlotNumber, ref int lDataSize, ref byte[] bData)
        {
            return Fail();
        }

        public virtual int GetDirectConnectionCPURegistStatus(ref int lStatus, byte[] bRegistedIPAddress, ref byte[] bIPAddress)
        {
            return Fail();
        }

        /// <summary>
        /// The drive-information structures passed by ref here and in GetDriveInformation come back
        /// unchanged.
        /// </summary>
        public virtual int GetDriveCapacityInformation(ref ST_DRIVE_CAPACITYINFORMATION stDriveCapacityInformation)
        {
            return Fail();
        }

        public virtual int GetDriveInformation(ref ST_DRIVE_INFORMATION stDriveInfomationDum)
        {
            return Fail();
        }

        public virtual int GetEventHistoryAddress(int lIONumber, ref ulong ullNewAddress, ref ulong ullOldAddress)
        {
            return Fail();
        }

        public virtual int GetEventHistoryAddressEX(int lIONumber, ref int lFileName, ref int lVersion, ref ulong ullNewAddress, ref ulong ullOldAddress)
        {
            return Fail();
        }

        public virtual int GetEventHistoryAddressM2G(int lIONumber, int lEventLogType, ref int lplValidityDriveNo, ref int lplVersion, ref ulong ullNewAddress, ref ulong ullOldAddress)
        {
            return Fail();
        }

        /// <summary>
        /// The offset, the size and both history addresses come back as passed. A caller that feeds
        /// ullNewAddress and ullOldAddress into ReadEventHistoryData gets its own values back.
        /// </summary>
        public virtual int GetEventHistoryData(ref int lOffset, ref int lSize, ref byte[] bData, ref ulong ullNewAddress, ref ulong ullOldAddress)
        {
            return Fail();
        }

        public virtual int GetEventHistoryDataSize(ref int lDataSize)
        {
            return Fail();
        }

        public virtual int GetExtSRAMInformation(int lUnitNumber, ref int lReadSize, ref byte[] bBuffer)
        {
            return Fail();
        }

        public virtual int GetIntelligentUnitErrorLogCount(ref int lFormatVersion, ref int lErrorLogNumber, ref int lErrorLogCount)
        {
            return Fail();
        }

        public virtual int GetIntelligentUnitErrorLogData(ref int lSize, ref byte[] bBuffer, ref int lErrorLogCount, ref int lFormatVersion, ref int lNowErrorLogNumber, ref int lNowErrorLogCount, ref int lNextErrorLogNumber)
        {
            return Fail();
        }

        public virtual int GetIntelligentUnitErrorLogDataSize(ref int lSize)
        {
            return Fail();
        }

        /// <summary>
        /// lStepNumber is not mapped to anything, and lAddress keeps its input.
        /// </summary>
        public virtual int GetMemoryAddress(int lStepNumber, ref int lAddress)
        {
            return Fail();
        }

        public virtual int GetParameterAddress(ref ST_PARAMETER_ADDRESS stParameterAddress)
        {
            return Fail();
        }

        public virtual int GetProductNumberInformation(int lUnitNumber, ref int lReadSize, ref byte[] bBuffer)
        {
            return Fail();
        }

        public virtual int GetProgramInformationList(ref int lSize, ref ST_PROGRAM_INFORMATION_LIST[] stProgramInformationListDum)
        {
            return Fail();
        }

        public virtual int GetProgramSize(string szFileName, ushort usProgramType, ref int lSize)
        {
            return Fail();
        }

        public virtual int GetQSRunMode(ref int lCPURunMode)
        {
            return Fail();
        }

        public virtual int GetRemoteOfflineTestStatus(ref ushort usOfflineTestStatus)
        {
            return Fail();
        }

        public virtual int GetRemoteResetStatus(ref ushort usRemoteReset)
        {
            return Fail();
        }

        public virtual int GetROMMarkingStatus(ref int lROMMarking)
        {
            return Fail();
        }

        public virtual int GetRunWriteBatchErrorDetail(ref int lFileCount, ref string[] szFileList)
        {
            return Fail();
        }

        public virtual int GetSkipRange(ref int lSkipRangeSize, ref uint ulCRC, ref ST_SKIP_RANGE[] stSkipRange)
        {
            return Fail();
        }

        /// <summary>
        /// stCpuStatus keeps its input contents, so its fields should only be read when the
        /// returned code shows success.
        /// </summary>
        public virtual int GetStatus(ref ST_CPU_STATUS stCpuStatus)
        {
            return Fail();
        }

        public virtual int GetStepRunStatus(ref ST_STEPRUN_STATUS stStepRunStatus)
        {
            return Fail();
        }

        /// <summary>
        /// All eight size and address values are ref outputs, and every one stays as passed.
        /// </summary>
        public virtual int GetSystemData(ref int lSystem1Size, ref int lSystem1Address, ref int lSystem2Size, ref int lSystem2Address, ref int lSystem5Size, ref int lSystem5Address, ref int lSystem6Size, ref int lSystem6Address)
        {
            return Fail();
        }

        public virtual int IntelligentUnitErrorLogClose()
        {
            return Fail();
        }

        public virtual int IntelligentUnitErrorLogOpen()
        {
            return Fail();
        }

        /// <summary>
        /// Initialization, like QSInitialization below, runs only Fail. This method sends no reset
        /// or mode change.
        /// </summary>
        public virtual int Initialization()
        {
            return Fail();
        }

        public virtual int IntegrationGetCardInformation(ref ushort[] usCardInformation, ref ushort[] usProperCode, ref ushort[] usNewProperCode)
        {
            return Fail();
        }

        public virtual int MemoryArrange()
        {
            return Fail();
        }

        /// <summary>
        /// lMemoryType chooses nothing, so every memory type reaches the same Fail call.
        /// </summary>
        public virtual int MemoryClear(int lMemoryType)
        {
            return Fail();
        }

        /// <summary>
        /// bBuffer and lReadSize are returned as passed. MiconProgramWrite below likewise ignores
        /// lAddress and lWriteSize.
        /// </summary>
        public virtual int MiconProgramRead(int lAddress, ref int lReadSize, ref byte[] bBuffer)
        {
            return Fail();
        }

        public virtual int MiconProgramWrite(int lAddress, int lWriteSize, byte[] bBuffer)
        {
            return Fail();
        }

        /// <summary>
        /// The Mnet test and monitor calls follow the CCIEF pattern: lSize and bResult stay as the
        /// caller passed them.
        /// </summary>
        public virtual int MnetConfigurationTest(int lUnitNo, int lStation, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        public virtual int MnetGClearErrorCount(int lUnitNumber, int lClearKind)
        {
            return Fail();
        }

        public virtual int MnetGGetConnectionInformation(int lUnitNumber, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        public virtual int MnetGGetConnectionOrderInformation(int lUnitNumber, ref int lSize, ref byte[] bResult, ref int lSupportStatus)
        {
            return Fail();
        }

        public virtual int MnetGNetworkMonitor(int lUnitNo, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        /// <summary>
        /// lStationNumber is a ref parameter but is not written, so the caller keeps its own value.
        /// </summary>
        public virtual int MnetGNetworkTest(int lUnitNo, int lStationType, ref int lStationNumber, int lStationCount, int lOperation)
        {
            return Fail();
        }

        public virtual int MnetGStationMonitor(int lUnitNo, int lTargetStationNumber, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        public virtual int MnetLoopTest(int lUnitNo, int lStation, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        public virtual int MnethConfigurationTest(int lNetworkNumber, int lStationNumber, int lStation, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        public virtual int MnethLoopTest(int lNetworkNumber, int lStationNumber, int lStation, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        public virtual int MnethNetWorkTest(int lNetworkNumber, int lStationNumber, int lStationType, int lTargetStationNumber, int lOperation)
        {
            return Fail();
        }

        public virtual int MnethStationOrderTest(int lNetworkNumber, int lStationNumber, int lStation, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        public virtual int MnetNetWorkTest(int lUnitNo, int lStationType, int lStationNo, int lOperation)
        {
            return Fail();
        }

        public virtual int MnetStationOrderTest(int lUnitNo, int lStation, ref int lSize, ref byte[] bResult)
        {
            return Fail();
        }

        /// <summary>
        /// None of the run-time write calls checks that lBlockSize matches stRunWriteBlocks or that
        /// the arrays are non-null. The arguments are accepted and dropped.
        /// </summary>
        public virtual int MultipleRunWriteBlocks(string szFileName, int lBlockSize, ushort[] usDeviceSet, int lKind, ST_RUNWRITE_BLOCKS[] stRunWriteBlocks, int lStatus, int lBackupStatus, int lRunProgramStep)
        {
            return Fail();
        }

        public virtual int MultipleRunWriteBlocksSignal(string szFileName, int lBlockSize, ushort[] usDeviceSet, int lKind, ST_RUNWRITE_BLOCKS[] bRunWriteBlocks, int lStatus, int lBackupStatus, int lRunProgramStep)
        {
            return Fail();
        }

        public virtual int PartsRun(int lFlag)
        {
            return Fail();
        }

        public virtual int PartsRunFree(int lStatus)
        {
            return Fail();
        }

        public virtual int PartsRunRegist(string szFileName, byte[] bDatapvData, int lStatus)
        {
            return Fail();
        }

        public virtual int QSInitialization(int lMode)
        {
            return Fail();
        }

        public virtual int ReadCPUAccessPassword(ref int lAccessPasswordStatus, ref string szAccessPassword)
        {
            return Fail();
        }

        public virtual int ReadCRC(string szFileName, ushort usFileType, ref uint ulCRC)
        {
            return Fail();
        }

        public virtual int ReadEventHistoryData(int lIONumber, ulong ullNewAddress, ulong ullOldAddress)
        {
            return Fail();
        }

        public virtual int ReadEventHistoryDataEX(int lIONumber, int lFileName, int lVersion, ulong ullNewAddress, ulong ullOldAddress)
        {
            return Fail();
        }

        public virtual int ReadEventHistoryDataIsAccess(ref int iAccess)
        {
            return Fail();
        }

        public virtual int ReadEventHistoryDataM2G(int lIONumber, int lEventLogType, int lplVersion, ulong ullNewAddress, ulong ullOldAddress)
        {
            return Fail();
        }

        public virtual int ReadEventHistoryDataRequestCancel()
        {
            return Fail();
        }

        public virtual int ReadIntelligentUnitErrorLogData(int lErrorLogNumber, int lErrorLogCount)
        {
            return Fail();
        }

        public virtual int ReadROMMakeInformation(ref int lDataSize, ref byte[] bROMMakeInformation)
        {
            return Fail();
        }

        /// <summary>
        /// ReleasePCCommOperation and ReleaseRegist return 0 without consulting the navigator, so
        /// teardown succeeds whether or not the handle resolves.
        /// </summary>
        public virtual int ReleasePCCommOperation()
        {
            return 0;
        }

        public virtual int ReleaseRegist()
        {
            return 0;
        }

        public virtual int RemoteBackupDeviceData()
        {
            return Fail();
        }

        public virtual int RemoteBackupDeviceDataDelete()
        {
            return Fail();
        }

        /// <summary>
        /// usSelectRmt and lUnitNo pick no target, so this method issues no remote command for
        /// stRemoteStatus.
        /// </summary>
        public virtual int RemoteOperation(ST_REMOTE_STATUS stRemoteStatus, ushort usSelectRmt, int lUnitNo)
        {
            return Fail();
        }

        public virtual int RemoteOperation2(ST_REMOTE_STATUS2 stRemoteStatus, ushort usSelectRmt, int lNetworkNo)
        {
            return Fail();
        }

        public virtual int RestoreCpuFromMemoryCard()
        {
            return Fail();
        }

        public virtual int ROMMarking()
        {
            return Fail();
        }

        /// <summary>
        /// RunWrite has the widest argument list here. No array length is compared with its size
        /// argument (lPreSize, lChgSize), and all of it is dropped before Fail.
        /// </summary>
        public virtual int RunWrite(int lKind, int lStartStep, byte[] bPreDataList, int lPreSize, byte[] bChgData, int lChgSize, string szFileName, int lOffsetStep, ushort[] usDeviceSet, int lProgramStep, byte[] vBuffer, ushort usSeries, int lStatus, int lBackupStatus, int lRunProgramStep)
        {
            return Fail();
        }

        public virtual int RunWriteQnSignal(int lKind, int lStartStep, byte[] bPreData, int lPreSize, byte[] bChgData, int lChgSize, string szFileName, int lOffsetStep, int lProgramStep, byte[] bTCSetStatus, int lStatus, int lBackupStatus, int lRunProgramStep, ushort[] usDeviceSet)
        {
            return Fail();
        }

        public virtual int SetClockData(ST_CPU_TIME stCpuTime, ushort usAllStation, int lUnitNo)
        {
            return Fail();
        }

        public virtual int SetClockData2(ST_CPU_TIME stCpuTime, int lTimeZone, ushort usAllStation, int lNetworkNo)
        {
            return Fail();
        }

        public virtual int SetExtendTCDeviceforPrgRead(ST_DEVNAME stExtendTDeviceDum, ST_DEVNAME stExtendCDeviceDum)
        {
            return Fail();
        }

        /// <summary>
        /// lErrorIndex keeps its input, as in the break-point calls above.
        /// </summary>
        public virtual int SkipRangeFree(int lSkipRangeSize, ST_SKIP_RANGE[] stSkipRange, ref int lErrorIndex)
        {
            return Fail();
        }

        public virtual int SkipRangeRegist(int lSkipRangeSize, ST_SKIP_RANGE[] stSkipRange, ref int lErrorIndex)
        {
            return Fail();
        }

        public virtual int SkipRunFree(int lStatus)
        {
            return Fail();
        }

        public virtual int SkipRunRegist(string szFileName, int lRegistSize, byte[] bData, int lStatus)
        {
            return Fail();
        }

        /// <summary>
        /// An out parameter must be assigned before the method returns, so usReturnStatus is set to
        /// its default of 0 first. The login name and password passed in are not used.
        /// </summary>
        public virtual int SMBFileWriteTest(int lIONumber, ushort usSettingNumber, string szServerName, string szLoginName, string szPassword, string szDirectoryPath, out ushort usReturnStatus)
        {
            usReturnStatus = default;
            return Fail();
        }

        public virtual int StartWriteSemaphore(int lMode)
        {
            return Fail();
        }

        /// <summary>
        /// StepRunOpen, StepRun and StepRunClose keep no step state, so StepRun needs no prior
        /// StepRunOpen to reach the same Fail result.
        /// </summary>
        public virtual int StepRun(int lMode, ST_STEPRUN_DATA stStepRunData)
        {
            return Fail();
        }

        public virtual int StepRunClose()
        {
            return Fail();
        }

        public virtual int StepRunOpen()
        {
            return Fail();
        }

        /// <summary>
        /// lTCPoints is not compared with the length of stTCSetValueNameList.
        /// </summary>
        public virtual int TCSetValueRandomWrite(int lTCPoints, ST_TCSETVALUE_NAME[] stTCSetValueNameList, string szFileName, ushort[] usDeviceSet)
        {
            return Fail();
        }

        public virtual int TCSetValueRead(int lDeviceTC, int lDeviceNumber, int lReadSize, ref byte[] bBuffer)
        {
            return Fail();
        }

        public virtual int TCSetValueWrite(int lDeviceTC, int lDeviceNumber, int lWriteSize, byte[] bBuffer)
        {
            return Fail();
        }

        public virtual int TransmitROM(int lDrive)
        {
            return Fail();
        }

        /// <summary>
        /// WriteDirect writes nothing despite taking a length and values. Only DeviceWrite forwards
        /// device values to the navigator.
        /// </summary>
        public virtual int WriteDirect(uint ulLength, string szDevice, ulong[] ui64ValueList)
        {
            return Fail();
        }

        public virtual int WriteQn(byte[] bBuf, int lBufSize)
        {
            return Fail();
        }

        public virtual int WriteQnSignal(byte[] bPcodeData, int lPcodeDataSize)
        {
            return Fail();
        }

        public virtual int WriteROMMakeInformation(int lDataSize, byte[] bROMMakeInformation)
        {
            return Fail();
        }

        /// <summary>
        /// lSize and usData stay as passed, so this last member matches the rest: its outputs are
        /// never written, whatever code comes back.
        /// </summary>
        public virtual int WorkDeviceRead(int lInfomationNumber, int lDeviceNumber, ref int lSize, ref ushort[] usData)
        {
            return Fail();
        }
    }
}
