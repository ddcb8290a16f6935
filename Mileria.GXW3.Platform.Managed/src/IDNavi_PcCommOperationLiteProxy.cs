/*
 * Declares the managed contract for a proxy over a native PC communication object, which is handed
 * in as an IntPtr through SetPCCommOperation. Every member returns an int, so each call's outcome
 * comes back as a value. Data comes out through ref parameters, most often a ref int size paired
 * with a ref byte[] buffer, or a ref array of ST_ records. Inputs the callee only reads are passed
 * without ref, so an implementation cannot rebind the caller's variables for them. The interface
 * carries no fields, so any state shared between calls belongs to whatever implements it.
 */
namespace Mileria.GXW3.Platform.Managed
{
    using System;

    /// <summary>
    /// Implementers must supply every member. Method names, parameter order and the MarshalAs
    /// attributes on the two bool parameters are all part of the contract, so changing any of them
    /// breaks every implementer and caller together.
    /// </summary>
    public interface IDNavi_PcCommOperationLiteProxy
    {
        int AllClear(int lDriveName, string szFileName, int lDeviceKind);
        int BackupCpuToMemoryCardPrepare(int lStatus);
        /// <summary>
        /// UnmanagedType.U1 makes bExecuteFormat cross to native code as a single byte, 1 for true
        /// and 0 for false, rather than with the default bool marshaling.
        /// </summary>
        int BackupCpuToMemoryCardStart(int lBackupDrive, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bExecuteFormat, int lRestoreOption, int lStatus, string szTitle);
        /// <summary>
        /// lBreakDeviceSize is a separate argument, and nothing in the signature ties it to
        /// stBreakDevice.Length. lErrorIndex is ref, so the callee can write a value back into it.
        /// </summary>
        int BreakDeviceFree(int lBreakDeviceSize, ST_BREAK_DEVICE[] stBreakDevice, ref int lErrorIndex);
        /// <summary>
        /// The array and error-index arguments have the same shape as BreakDeviceFree's, with an
        /// extra lLogic value in front.
        /// </summary>
        int BreakDeviceRegist(int lLogic, int lBreakDeviceSize, ST_BREAK_DEVICE[] stBreakDevice, ref int lErrorIndex);
        int BreakDownReset(ushort usAllStation, int lTargetUnit);
        /// <summary>
        /// The array is named bBreakPoint here and stBreakPoint in BreakPointRegist, but both have
        /// type ST_BREAK_POINT[], so one array fits both calls.
        /// </summary>
        int BreakPointFree(int lBreakPointSize, ST_BREAK_POINT[] bBreakPoint, ref int lErrorIndex);
        int BreakPointRegist(int lBreakPointSize, ST_BREAK_POINT[] stBreakPoint, ref int lErrorIndex);
        /// <summary>
        /// bResult is ref, so the callee may hand back a different array than the one passed in.
        /// Read the reference left in the variable after the call, not a buffer held elsewhere.
        /// </summary>
        int CCIEFCableTest(int lUnitNumber, int lTargetStationNumber, ref int lSize, ref byte[] bResult);
        int CCIEFChangeStationNumber(int lUnitNumber, byte[] bMacAdress, int lStationNumber);
        int CCIEFClearEventHistory(int lUnitNumber, int lTargetStationNumber, int lClearKind);
        int CCIEFCommunicationClose();
        int CCIEFCommunicationOpen();
        int CCIEFDeleteDisconnectedStation(int lUnitNumber);
        /// <summary>
        /// The three numbered variants and the two All variants below have the same parameter list.
        /// The compiler therefore cannot catch a call to the wrong variant.
        /// </summary>
        int CCIEFGetConfigurationMonitorInformation(int lUnitNumber, ref int lSize, ref byte[] bResult);
        int CCIEFGetConfigurationMonitorInformation2(int lUnitNumber, ref int lSize, ref byte[] bResult);
        int CCIEFGetConfigurationMonitorInformation3(int lUnitNumber, ref int lSize, ref byte[] bResult);
        int CCIEFGetConfigurationMonitorInformationAll(int lUnitNumber, ref int lSize, ref byte[] bResult);
        int CCIEFGetConfigurationMonitorInformationAll2(int lUnitNumber, ref int lSize, ref byte[] bResult);
        /// <summary>
        /// Both counts are outputs through ref. Only the unit and station numbers are plain inputs.
        /// </summary>
        int CCIEFGetCountEventHistory(int lUnitNumber, int lTargetStationNumber, ref int lEventHistoryCount, ref int lLatestHistoryNumber);
        int CCIEFGetDisconnectStation(int lUnitNumber, ref int lSize, ref byte[] bResult);
        /// <summary>
        /// lStartHistoryNunber and lCount go in by value; only lSize and bResult can come back.
        /// </summary>
        int CCIEFGetEventHistoryContents(int lUnitNumber, int lTargetStationNumber, int lStartHistoryNunber, int lCount, ref int lSize, ref byte[] bResult);
        /// <summary>
        /// No size argument accompanies this array, so the returned array's Length is the only size
        /// the caller receives.
        /// </summary>
        int CCIEFGetEventHistorySetting(int lUnitNumber, int lTargetStationNumber, ref byte[] bEventHistorySetting);
        int CCIEFGetNetworkCreation(int lUnitNumber, ref int lSize, ref byte[] bResult);
        int CCIEFGetNetworkCreation2(int lUnitNumber, ref int lSize, ref byte[] bResult);
        int CCIEFGetNetworkInformation(int lUnitNumber, ref int lSize, ref byte[] bResult);
        int CCIEFGetSelectStInformation(int lUnitNumber, int lTargetStationNumber, ref int lSize, ref byte[] bResult);
        int CCIEFGetSelectStInformation2(int lUnitNumber, int lTargetStationNumber, ref int lSize, ref byte[] bResult);
        int CCIEFGetSelectStInformationEX(int lUnitNumber, int lTargetStationNumber, ref int lSize, ref byte[] bResult);
        /// <summary>
        /// lStationNumber is ref while lStationCount and the other ints are by value, so the callee
        /// can write a station number back.
        /// </summary>
        int CCIEFNetworkTest(int lUnitNumber, int lStationType, ref int lStationNumber, int lStationCount, int lOperation);
        int CCIEFSetEventHistorySetting(int lUnitNumber, int lTargetStationNumber, byte[] bEventHistorySetting);
        /// <summary>
        /// Same parameter list as CCIEFChangeStationNumber, so the compiler cannot tell the two
        /// apart at a call site.
        /// </summary>
        int CCIEFSetStationNumber(int lUnitNumber, byte[] bMacAdress, int lStationNumber);
        /// <summary>
        /// Same parameter list as CCIEFSetTempReserveStationRelease below.
        /// </summary>
        int CCIEFSetTempErrorInvalidStation(int lUnitNumber, int lReleaseType, byte[] bReleaseStation);
        int CCIEFSetTempReserveStationRelease(int lUnitNumber, int lReleaseType, byte[] bReleaseStation);
        int ChangeAttribute(string szFileName, byte bAttribute, short sFileType);
        int ChangeQSRunMode(int lCPURunMode);
        int CheckDeviceSize(string szDeviceName, ref int lDeviceSize);
        /// <summary>
        /// lErrorCount is passed apart from wErrorNumber; the signature does not relate it to the
        /// array's Length.
        /// </summary>
        int ClearCurrentError(int lSlotNumber, int lClearStatus, int lErrorCount, ushort[] wErrorNumber);
        int ClearEventHistoryData(int lIONumber);
        int ClearEventHistoryDataM2G(int lIONumber, int lEventLogType);
        int ClearFTPTransferError();
        int ClearIntelligentUnitErrorLogData();
        int Copy(int lsrcDrive, string szSrcFileName, int lDesDrive, string szDesFileName, ushort usFileType);
        int CPUAccessPasswordRegist(string szAccessPassword, int lMode);        
        int DataLoggingClose();
        /// <summary>
        /// usLoggingIDStatus and lIDError are ref outputs, while the mode, operation, ID and file
        /// name are plain inputs.
        /// </summary>
        int DataLoggingDelete(int lMode, int lOperation, ushort usLoggingID, string szFileName, ref ushort usLoggingIDStatus, ref int lIDError);
        int DataLoggingFree(int lMode, ushort usLoggingID, ref ushort usLoggingIDSts, ref int lIDError);
        /// <summary>
        /// lOffset is ref, so the value the callee leaves in it can be passed into the next call.
        /// lSioutze and bFileData also come back through ref.
        /// </summary>
        int DataLoggingGetData(ref int lOffset, ref int lSioutze, ref byte[] bFileData);
        int DataLoggingGetProgress(ref int lProgress);
        int DataLoggingGetSize(ref int lSize);
        int DataLoggingGetWriteResult(ref ushort usLoggingIDSts, ref int lIDError);
        /// <summary>
        /// Paired by name with DataLoggingClose. Any order between the DataLogging calls is not
        /// expressed in the types.
        /// </summary>
        int DataLoggingOpen();
        int DataLoggingRead(string szFileName);
        int DataLoggingRegist(ushort usLoggingID, ref ushort usLoggingIDSts, ref int lIDError);
        int DataLoggingRequestCancel();
        int DataLoggingRun(ushort usLoggingID);
        int DataLoggingStop(ushort usLoggingID);
        int DataLoggingTriggerOn(ushort usLoggingID);
        /// <summary>
        /// stLoggingParaFile is passed without ref, so the callee cannot rebind the caller's
        /// variable.
        /// </summary>
        int DataLoggingWrite(int lMode, int lOperation, ushort usLoggingID, ST_LOGGING_PARA_FILE stLoggingParaFile);
        /// <summary>
        /// Like bExecuteFormat, this bool is marshaled as one byte because of UnmanagedType.U1.
        /// </summary>
        int DeleteDirectory(string szDirectoryName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bDirectoryDeleteBatchFlag);
        int DeleteDirectoryCancel();
        /// <summary>
        /// ulLength is uint, so a negative count cannot be passed. Results come back as 64-bit
        /// values in a ref ulong array.
        /// </summary>
        int DeviceAllRead(uint ulLength, string szDevice, ref ulong[] ui64ValueList);
        int DeviceAllWrite(uint ulLength, string szDevice, ulong[] ui64Value);
        /// <summary>
        /// The parameters form four groups of length, device name and ref array, for bit, word,
        /// double word and quad word, with element types widening from ushort to ulong. C# has no
        /// optional arguments here, so every group must be supplied even when its length is 0.
        /// </summary>
        int DeviceRead(uint dwBitLength, uint dwWordLength, uint dwDWordLength, uint dwQWordLength, string szBitDevice, string szWordDevice, string szDDWordDevice, string szQWordDevice, ref ushort[] usBitValue, ref ushort[] usWordValue, ref uint[] ulDWordValue, ref ulong[] ui64QWordValueList, int lErrorCheck);
        /// <summary>
        /// Mirrors DeviceRead, except that the four arrays are plain inputs and there is no
        /// lErrorCheck argument.
        /// </summary>
        int DeviceWrite(uint dwBitLength, uint dwWordLength, uint dwDWordLength, uint dwQWordLength, string szBitDevice, string szWordDevice, string szDWordDevice, string szQWordDevice, ushort[] usBitValue, ushort[] usWordValue, uint[] ulDWordValue, ulong[] ui64QWordValueList);
        int DriveFormatUnit(int lIONumber, int lSystemSize, int lRunWriteAreaSize);
        int EndWriteSemaphore();
        int Erase();
        int EtherPingTest(int lIONumber, int lNetworkNumber, int lStationNumber, string szIPAddress, int lTimeout); 
        int EtherPutoutErr(int lIONumber, int lNetworkNumber, int lStationNumber);
        /// <summary>
        /// lLength and bData are both ref, so the same arguments carry data in and can carry a
        /// different length and array back.
        /// </summary>
        int EtherTurnTest(int lIONumber, int lNetworkNumber, int lStationNumber, ref int lLength, ref byte[] bData, string szIPAddress);
        int EventHistoryClose();
        int EventHistoryOpen();
        int FileFormat(int lSystemSize, int lRunWriteAreaSize);
        int FreeRunWriteSourceInfo();
        int FTPTransferTest(ushort usLoggingID, string szServerName, string szLoginName, string szPassWord, string szDirectoryPath, int lTransferMode);
        /// <summary>
        /// lFileCount is returned next to the ref array, so it can be read alongside
        /// stAdditionalInfoCRCExtended.Length.
        /// </summary>
        int GetAdditionalInfoCRCListExtended(string szDirectoryName, ref ST_ADDITIONALINFOCRC_EXTENDED[] stAdditionalInfoCRCExtended, ref int lFileCount);
        int GetBackupCpuToMemoryCardDataSize(int lBackupDrive, ref uint ulBackupDataSize);
        /// <summary>
        /// The size, CRC and logic values all come back with the array through ref.
        /// </summary>
        int GetBreakDevice(ref int lBreakDeviceSize, ref uint ulCRC, ref int ulLogic, ref ST_BREAK_DEVICE[] stBreakDevice);
        int GetBreakDownFile(int lDriveName, string szFileName, ref int lSize, ref byte[] vBuffer);
        int GetBreakPoint(ref int lBreakPointSize, ref uint ulCRC, ref ST_BREAK_POINT[] stBreakPoint);
        int GetCardInformation(ref ushort[] usCardInformationList, ref ushort[] usProperCodeList, ref ushort[] usNewProperCode);
        /// <summary>
        /// bSummerTime has no MarshalAs attribute, so it uses default bool marshaling, unlike the
        /// two U1 parameters above. szComment is a ref string the callee can replace.
        /// </summary>
        int GetClockData(ref ST_CPU_TIME stCpuTime, ref int lTimeZone, ref bool bSummerTime, ref string szComment);
        int GetCurrentError(int lSlotNumber, ref int lDataSize, ref byte[] bData);
        /// <summary>
        /// bRegistedIPAddress is a plain array the callee cannot rebind, while bIPAddress is ref
        /// and can be replaced.
        /// </summary>
        int GetDirectConnectionCPURegistStatus(ref int lStatus, byte[] bRegistedIPAddress, ref byte[] bIPAddress);
        int GetDriveCapacityInformation(ref ST_DRIVE_CAPACITYINFORMATION stDriveCapacityInformation);
        int GetDriveInformation(ref ST_DRIVE_INFORMATION stDriveInfomationDum);
        /// <summary>
        /// The ulong pair returned here has the same types as the ullNewAddress and ullOldAddress
        /// inputs of ReadEventHistoryData.
        /// </summary>
        int GetEventHistoryAddress(int lIONumber, ref ulong ullNewAddress, ref ulong ullOldAddress);
        int GetEventHistoryAddressEX(int lIONumber, ref int lFileName, ref int lVersion, ref ulong ullNewAddress, ref ulong ullOldAddress);
        /// <summary>
        /// This variant adds an lEventLogType input and returns a drive number and a version next
        /// to the address pair.
        /// </summary>
        int GetEventHistoryAddressM2G(int lIONumber, int lEventLogType, ref int lplValidityDriveNo, ref int lplVersion, ref ulong ullNewAddress, ref ulong ullOldAddress);
        /// <summary>
        /// Unlike the getters above, both addresses are ref here, together with lOffset, lSize and
        /// bData.
        /// </summary>
        int GetEventHistoryData(ref int lOffset, ref int lSize, ref byte[] bData, ref ulong ullNewAddress, ref ulong ullOldAddress);
        int GetEventHistoryDataSize(ref int lDataSize);
        int GetExtSRAMInformation(int lUnitNumber, ref int lReadSize, ref byte[] bBuffer);
        int GetIntelligentUnitErrorLogCount(ref int lFormatVersion, ref int lErrorLogNumber, ref int lErrorLogCount);
        /// <summary>
        /// Seven ref outputs come back at once; lSize and bBuffer are the data, and the remaining
        /// ints are counts and log numbers.
        /// </summary>
        int GetIntelligentUnitErrorLogData(ref int lSize, ref byte[] bBuffer, ref int lErrorLogCount, ref int lFormatVersion, ref int lNowErrorLogNumber, ref int lNowErrorLogCount, ref int lNextErrorLogNumber);
        int GetIntelligentUnitErrorLogDataSize(ref int lSize);
        int GetMemoryAddress(int lStepNumber, ref int lAddress);
        int GetParameterAddress(ref ST_PARAMETER_ADDRESS stParameterAddress);
        int GetProductNumberInformation(int lUnitNumber, ref int lReadSize, ref byte[] bBuffer);
        int GetProgramInformationList(ref int lSize, ref ST_PROGRAM_INFORMATION_LIST[] stProgramInformationListDum);
        int GetProgramSize(string szFileName, ushort usProgramType, ref int lSize);
        int GetQSRunMode(ref int lCPURunMode);
        int GetRemoteOfflineTestStatus(ref ushort usOfflineTestStatus);
        int GetRemoteResetStatus(ref ushort usRemoteReset);
        int GetROMMarkingStatus(ref int lROMMarking);
        /// <summary>
        /// szFileList is a ref string[], so the callee supplies the whole array along with
        /// lFileCount.
        /// </summary>
        int GetRunWriteBatchErrorDetail(ref int lFileCount, ref string[] szFileList);
        int GetSkipRange(ref int lSkipRangeSize, ref uint ulCRC, ref ST_SKIP_RANGE[] stSkipRange);
        int GetStatus(ref ST_CPU_STATUS stCpuStatus);
        int GetStepRunStatus(ref ST_STEPRUN_STATUS stStepRunStatus);
        /// <summary>
        /// The eight ref ints form four size and address pairs, one for each of System1, 2, 5 and
        /// 6.
        /// </summary>
        int GetSystemData(ref int lSystem1Size, ref int lSystem1Address, ref int lSystem2Size, ref int lSystem2Address, ref int lSystem5Size, ref int lSystem5Address, ref int lSystem6Size, ref int lSystem6Address);
        int IntelligentUnitErrorLogClose();
        int IntelligentUnitErrorLogOpen();
        int Initialization();
        int IntegrationGetCardInformation(ref ushort[] usCardInformation, ref ushort[] usProperCode, ref ushort[] usNewProperCode);
        int MemoryArrange();
        int MemoryClear(int lMemoryType);
        int MiconProgramRead(int lAddress, ref int lReadSize, ref byte[] bBuffer);
        int MiconProgramWrite(int lAddress, int lWriteSize, byte[] bBuffer);
        int MnetConfigurationTest(int lUnitNo, int lStation, ref int lSize, ref byte[] bResult);
        int MnetGClearErrorCount(int lUnitNumber, int lClearKind);
        int MnetGGetConnectionInformation(int lUnitNumber, ref int lSize, ref byte[] bResult);
        int MnetGGetConnectionOrderInformation(int lUnitNumber, ref int lSize, ref byte[] bResult, ref int lSupportStatus);
        int MnetGNetworkMonitor(int lUnitNo, ref int lSize, ref byte[] bResult);
        int MnetGNetworkTest(int lUnitNo, int lStationType, ref int lStationNumber, int lStationCount, int lOperation);
        int MnetGStationMonitor(int lUnitNo, int lTargetStationNumber, ref int lSize, ref byte[] bResult);
        int MnetLoopTest(int lUnitNo, int lStation, ref int lSize, ref byte[] bResult);
        int MnethConfigurationTest(int lNetworkNumber, int lStationNumber, int lStation, ref int lSize, ref byte[] bResult);
        int MnethLoopTest(int lNetworkNumber, int lStationNumber, int lStation, ref int lSize, ref byte[] bResult);
        int MnethNetWorkTest(int lNetworkNumber, int lStationNumber, int lStationType, int lTargetStationNumber, int lOperation);
        int MnethStationOrderTest(int lNetworkNumber, int lStationNumber, int lStation, ref int lSize, ref byte[] bResult);
        int MnetNetWorkTest(int lUnitNo, int lStationType, int lStationNo, int lOperation);
        int MnetStationOrderTest(int lUnitNo, int lStation, ref int lSize, ref byte[] bResult);
        /// <summary>
        /// Same parameter list as MultipleRunWriteBlocksSignal. The array is named stRunWriteBlocks
        /// here and bRunWriteBlocks there, with one type for both.
        /// </summary>
        int MultipleRunWriteBlocks(string szFileName, int lBlockSize, ushort[] usDeviceSet, int lKind, ST_RUNWRITE_BLOCKS[] stRunWriteBlocks, int lStatus, int lBackupStatus, int lRunProgramStep);
        int MultipleRunWriteBlocksSignal(string szFileName, int lBlockSize, ushort[] usDeviceSet, int lKind, ST_RUNWRITE_BLOCKS[] bRunWriteBlocks, int lStatus, int lBackupStatus, int lRunProgramStep);
        int PartsRun(int lFlag);
        int PartsRunFree(int lStatus);
        int PartsRunRegist(string szFileName, byte[] bDatapvData, int lStatus);
        int QSInitialization(int lMode);
        int ReadCPUAccessPassword(ref int lAccessPasswordStatus, ref string szAccessPassword);
        int ReadCRC(string szFileName, ushort usFileType, ref uint ulCRC);
        int ReadEventHistoryData(int lIONumber, ulong ullNewAddress, ulong ullOldAddress);
        int ReadEventHistoryDataEX(int lIONumber, int lFileName, int lVersion, ulong ullNewAddress, ulong ullOldAddress);
        int ReadEventHistoryDataIsAccess(ref int iAccess);
        int ReadEventHistoryDataM2G(int lIONumber, int lEventLogType, int lplVersion, ulong ullNewAddress, ulong ullOldAddress);
        int ReadEventHistoryDataRequestCancel();
        int ReadIntelligentUnitErrorLogData(int lErrorLogNumber, int lErrorLogCount);
        int ReadROMMakeInformation(ref int lDataSize, ref byte[] bROMMakeInformation);
        int ReleasePCCommOperation();
        int ReleaseRegist();
        int RemoteBackupDeviceData();
        int RemoteBackupDeviceDataDelete();
        /// <summary>
        /// The last argument is lUnitNo here and lNetworkNo in RemoteOperation2, which also takes
        /// ST_REMOTE_STATUS2.
        /// </summary>
        int RemoteOperation(ST_REMOTE_STATUS stRemoteStatus, ushort usSelectRmt, int lUnitNo);
        int RemoteOperation2(ST_REMOTE_STATUS2 stRemoteStatus, ushort usSelectRmt, int lNetworkNo);
        int RestoreCpuFromMemoryCard();
        int ROMMarking();
        /// <summary>
        /// bPreDataList and bChgData each travel with their own size argument, lPreSize and
        /// lChgSize, and nothing in the signature checks them against the arrays' lengths.
        /// </summary>
        int RunWrite(int lKind, int lStartStep, byte[] bPreDataList, int lPreSize, byte[] bChgData, int lChgSize, string szFileName, int lOffsetStep, ushort[] usDeviceSet, int lProgramStep, byte[] vBuffer, ushort usSeries, int lStatus, int lBackupStatus, int lRunProgramStep);
        /// <summary>
        /// The arguments overlap with RunWrite's but come in a different order, with usDeviceSet
        /// last, so a call cannot be converted by renaming alone.
        /// </summary>
        int RunWriteQnSignal(int lKind, int lStartStep, byte[] bPreData, int lPreSize, byte[] bChgData, int lChgSize, string szFileName, int lOffsetStep, int lProgramStep, byte[] bTCSetStatus, int lStatus, int lBackupStatus, int lRunProgramStep, ushort[] usDeviceSet);
        int SetClockData(ST_CPU_TIME stCpuTime, ushort usAllStation, int lUnitNo);
        /// <summary>
        /// Adds lTimeZone to SetClockData and takes lNetworkNo where SetClockData takes lUnitNo.
        /// </summary>
        int SetClockData2(ST_CPU_TIME stCpuTime, int lTimeZone, ushort usAllStation, int lNetworkNo);
        int SetExtendTCDeviceforPrgRead(ST_DEVNAME stExtendTDeviceDum, ST_DEVNAME stExtendCDeviceDum);
        /// <summary>
        /// NativePtr is a raw unmanaged address. Nothing in its type checks that it is non-zero or
        /// that the object it points at is still alive.
        /// </summary>
        int SetPCCommOperation(IntPtr NativePtr);
        int SkipRangeFree(int lSkipRangeSize, ST_SKIP_RANGE[] stSkipRange, ref int lErrorIndex);
        /// <summary>
        /// Same shape as SkipRangeFree, so one ST_SKIP_RANGE array and count fit both calls.
        /// </summary>
        int SkipRangeRegist(int lSkipRangeSize, ST_SKIP_RANGE[] stSkipRange, ref int lErrorIndex);
        int SkipRunFree(int lStatus);
        int SkipRunRegist(string szFileName, int lRegistSize, byte[] bData, int lStatus);
        /// <summary>
        /// usReturnStatus is out, so the implementation must assign it before returning normally.
        /// Callers need not initialize it.
        /// </summary>
        int SMBFileWriteTest(int lIONumber, ushort usSettingNumber, string szServerName, string szLoginName, string szPassword, string szDirectoryPath, out ushort usReturnStatus);
        int StartWriteSemaphore(int lMode);
        int StepRun(int lMode, ST_STEPRUN_DATA stStepRunData);
        int StepRunClose();        
        int StepRunOpen();
        int TCSetValueRandomWrite(int lTCPoints, ST_TCSETVALUE_NAME[] stTCSetValueNameList, string szFileName, ushort[] usDeviceSet);
        /// <summary>
        /// bBuffer is ref for the read, while TCSetValueWrite takes a plain array with an explicit
        /// lWriteSize.
        /// </summary>
        int TCSetValueRead(int lDeviceTC, int lDeviceNumber, int lReadSize, ref byte[] bBuffer);
        int TCSetValueWrite(int lDeviceTC, int lDeviceNumber, int lWriteSize, byte[] bBuffer);
        int TransmitROM(int lDrive);
        int WriteDirect(uint ulLength, string szDevice, ulong[] ui64ValueList);
        int WriteQn(byte[] bBuf, int lBufSize);
        int WriteQnSignal(byte[] bPcodeData, int lPcodeDataSize);
        int WriteROMMakeInformation(int lDataSize, byte[] bROMMakeInformation);
        /// <summary>
        /// lSize and usData both come back through ref.
        /// </summary>
        int WorkDeviceRead(int lInfomationNumber, int lDeviceNumber, ref int lSize, ref ushort[] usData);
    }
}
