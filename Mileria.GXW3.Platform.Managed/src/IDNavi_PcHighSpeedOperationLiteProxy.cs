/*
 * Declares a managed contract for a broad set of controller operations. Every member returns an
 * int status, and results come back through ref or out parameters rather than through the return
 * value. The first pair of members accepts and releases IntPtr handles that an implementation can
 * hold between calls. Most features are declared as members that share a prefix and end in Open,
 * Run and Close. The interface keeps no state and enforces no call order itself, so any ordering
 * belongs to the implementation.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Platform.Managed
{
    public interface IDNavi_PcHighSpeedOperationLiteProxy
    {

        	/// <summary>
        	/// This is the only member taking two IntPtr arguments, while
        	/// ReleasePCHighSpeedOperation takes none, so an implementation that needs them later
        	/// has to keep both pointers itself.
        	/// </summary>
        	int SetPCHighSpeedOperation( IntPtr NativeHighSpeedPtr, IntPtr NativeHighSpeedPtr2);

         	int ReleasePCHighSpeedOperation();

         	int DataOpen();

         	/// <summary>
         	/// The byte count is passed apart from the array, so as far as this signature goes
         	/// lSize and bDataList.Length are independent values.
         	/// </summary>
         	int DataSend(int lSize, Byte[] bDataList);

         	/// <summary>
         	/// Both the size and the array are ref, so an implementation can hand back a new array
         	/// and report its length in lReceiceSize instead of filling a buffer sized by the
         	/// caller.
         	/// </summary>
         	int DataReceive(ref int lReceiceSize, ref Byte[] bReceiveDataList);

         	int DataClose();

         	int DataConnect();

         	int DataDisconnect();

         	/// <summary>
         	/// The struct is passed by ref, so its fields are written into the caller's own
         	/// variable.
         	/// </summary>
         	int GetPartsRunStatus(ref ST_PARTS_RUNSTATUS stPartsRunStatus);

         	int PartsRunRegistAndRun( string szFileName, byte[] bDataList, int lStatus, int lFlag);

         	int PartsRunClose();

         	int PartsRunOpen();

         	int DeviceAllReadOpen();

         	/// <summary>
         	/// The read values come back through a ref ulong array that the implementation may
         	/// replace; DeviceAllWriteRun takes the same arguments with the array by value.
         	/// </summary>
         	int DeviceAllReadRun(uint ulLength, string szDevice, ref ulong[] ui64ValueList);

         	int DeviceAllReadClose();

         	int DeviceAllWriteOpen();

         	int DeviceAllWriteRun(uint ulLength, string szDevice, ulong[] ui64ValueList);

         	int DeviceAllWriteClose();

         	int DeviceReadOpen();

         	/// <summary>
         	/// Four lengths pair with four device strings and four ref arrays of rising width: bit
         	/// and word values as ushort, double words as uint and quad words as ulong. lErrorCheck
         	/// has no counterpart in DeviceWriteRun.
         	/// </summary>
         	int DeviceReadRun(uint dwBitLength, uint dwWordLength, uint dwDWordLength, uint dwQWordLength, string szBitDevice, string szWordDevice, string szDDWordDevice, string szQWordDevice,  ref ushort[] usBitValue, ref ushort[] usWordValue, ref uint[] ulDWordValue, ref ulong[] ui64QWordValueList, int lErrorCheck);

         	int DeviceReadClose();

         	int DeviceWriteOpen();

         	/// <summary>
         	/// Mirrors DeviceReadRun's four length, device and array triples, but the arrays are
         	/// taken by value, so the implementation cannot replace the caller's arrays.
         	/// </summary>
         	int DeviceWriteRun(uint ulBitLength, uint ulWordLength, uint ulDWordLength, uint ulQWordLength, string szBitDevice, string szWordDevice, string szDWordDevice, string szQWordDevice, ushort[] ulBitValueList, ushort[] ulWordValueList, uint[] ulDWordValueList, ulong[] ulQWordValueList);

         	int DeviceWriteClose();

         	int PCStatusOpen();

         	int RemoteProgramRun(int lStatus, string szFileName, ushort usMode, ushort usSeries, int lTime);

         	int RemoteProgramStop(int lStatus, string szFileName, ushort usMode);

         	/// <summary>
         	/// The start and end steps are passed by value as ST_STEPNAME_HIGH structs;
         	/// ScanTimeRegist2 adds a ulong CRC between the file name and the steps.
         	/// </summary>
         	int ScanTimeRegist(string szFileName, ST_STEPNAME_HIGH stStartStep, ST_STEPNAME_HIGH stEndStep, int lStatus);

         	int ScanTimeFree(int lStatus);

         	/// <summary>
         	/// All five results are int here; GetScanTimeDetail adds lExecuteFlag in front, and
         	/// GetScanTimeDetail2 returns the same values as uint.
         	/// </summary>
         	int GetScanTime(ref int lMicroSecond, ref int lFirstData, ref int lNowData, ref int lMaxData, ref int lMinData);

         	int ProgramListRegist(int lStatus);

         	int ProgramListFree(int lStatus);

         	/// <summary>
         	/// lpvBuffer is ref, so an implementation can supply an array of its own size and
         	/// report it in lSize; GetIntProgramList has the same shape.
         	/// </summary>
         	int GetProgramList(ref int lSize, ref byte[] lpvBuffer);

         	int IntProgramListRegist(int lStatus);

         	int IntProgramListFree(int lStatus);

         	int GetIntProgramList(ref int lSize, ref byte[] lpvBuffer);

         	int PCStatusClose();

         	int MnetCommunicationTestOpen();

         	/// <summary>
         	/// The caller's byte array is sent with lLength given separately; the result data and
         	/// the last error code are read through their own members of the same group.
         	/// </summary>
         	int MnetCommunicationTestRun(int lNetworkNo, int lStationNo, int lLength, Byte[] vData, int lTimes, int lWatchTime);

         	int MnetCommunicationTestIsAccess();

         	int MnetCommunicationTestGetLastError(ref int lErrorCode);

         	int MnetCommunicationTestClose();

         	int MnetCommunicationTestGetResult(ref int lSize, ref byte[] vFileData);

		/// <summary>
		/// Both SFC members take the same device, file and block arguments; GetSfcActiveStep adds a
		/// step offset and reports a step count through lpStepCount.
		/// </summary>
		int GetSfcActiveBlock(int lDeviceName, string lpwFileName, int lReadBlockNo, int lBlockCount, ref byte[] lpBlockData);

		int GetSfcActiveStep(int lDeviceName, string lpwFileName, int lReadBlockNo, int lOffsetStep, ref int lpStepCount, ref byte[] lpStepData);

		int GetPortStatus(ref uint ulPortStatus);

		int GetSystemMonitorDataOpen();

		/// <summary>
		/// Two separate byte arrays, system data and CPU data, are filled, but only one size comes
		/// back through lSize.
		/// </summary>
		int GetSystemMonitorDataRun(int lSystemInfNo,int lUnitNo,int lUnitSu,ref int lSize,ref byte[] bSystemData,ref byte[] bCpuData);

		int GetSystemMonitorDataClose();

		int OfflineTestOpen();

		int OfflineTestFree(int lSelectMode,uint ulLength,string szDevice);

		int OfflineTestClose();

		int EtherTurnTestOpen();

		/// <summary>
		/// Besides the byte data, an IP address string is returned by ref, so the caller's string
		/// variable is replaced.
		/// </summary>
		int EtherTurnTestRun(int lIONumber, int lNetworkNumber, int lStationNumber, ref int lLength, ref byte[] vDataList, ref string szIPAddress);

		int EtherTurnTestClose();

		int EtherPingTestOpen();

		int EtherPingTestRun(int lIONumber, int lNetworkNumber, int lStationNumber, string szIPAddress,int lTimeout);

		int EtherPingTestClose();

		/// <summary>
		/// One device string is split into a name, a number, a device type and a radix type through
		/// four ref outputs; IDNavi_PcMonOperationLiteProxy declares the same shape as
		/// CheckDeviceRandomForMonitoring.
		/// </summary>
		int CheckDeviceRandom(string szDevice,ref string szDeviceName,ref int lDeviceNumber,ref int lDeviceType,ref int lRadixType);

		int ChangeSystemForDuplexQCPUOpen();

		int ChangeSystemForDuplexQCPURun(int lKind,int lSystem,int lStatus);

		int GetChangeSystemResultForDuplexQCPURun(ref int lResult,ref int lStatus);

		int ChangeSystemForDuplexQCPUClose();

		int DriveCopyOpenForDuplexQCPU();

		int DriveCopyRunForDuplexQCPU();

		/// <summary>
		/// Status, detail and progress come back together in one call, separate from
		/// DriveCopyRunForDuplexQCPU, which takes no arguments.
		/// </summary>
		int GetDriveCopyResultForDuplexQCPU(ref int lStatus, ref int lDetail, ref int lProgress);

		int DriveCopyCloseForDuplexQCPU();

		int RemoteOfflineTestOpen();

		int RemoteOfflineTestRegist(int lTargetDevice);

		int RemoteOfflineTestFree(int lTargetDevice);

		int RemoteOfflineTestClose();

		/// <summary>
		/// The Open member already takes the file name and a ref buffer, and the Run member takes
		/// the file name again with a selector; the _HighSpeed pair repeats this shape.
		/// </summary>
		int GetHeaderInformationOpen(string szFileName, ref Byte[] bBuf);

		int GetHeaderInformationRun(string szFileName, int lSelect, ref int lSize, ref Byte[] bHeaderInformation);

		int GetHeaderInformationClose();

		int BackupDataOpen();

		/// <summary>
		/// Completion is reported as a bool plus an int progress rather than through the int return
		/// value.
		/// </summary>
		int BackupDataResultReadRun(ref bool bStatus,  ref int lProgress);

		int BackupDataClose();

		int GetScanTimeDetail(ref int lExecuteFlag, ref int lMicroSecond, ref int lFirstData, ref int lNowData, ref int lMaxData, ref int lMinData);

		int SearchCpuListOnEtherOpen();

		int SearchCpuListOnEtherClose();

		/// <summary>
		/// The number of CPUs found comes back in lCpuListCount, and GetCpuListOnEtherRun takes
		/// that count as a plain int when it fills the ref ST_CPULIST array.
		/// </summary>
		int SearchCpuListOnEtherRun(int lTimeOut, ref int lCpuListCount);

		int GetCpuListOnEtherRun(int lCpuListCount, ref ST_CPULIST[] stCpuList);

		int CCLinkGetStatusLogDataInformation(int lIONumber, ref int lSize, ref byte[] vResult);

		/// <summary>
		/// CCLink log reading is split in three: an information call, a read that reports lSize,
		/// and a fetch that takes that size back in by value.
		/// </summary>
		int CCLinkStatusLogDataRead(int lIONumber, ref int lSize);

		int CCLinkGetStatusLogData(int lSize, ref byte[] vResult);

		int GetLSBuiltInUnitDataOpen();

		int GetLSBuiltInUnitDataClose();

		int GetLSBuiltInUnitDataRun(int lStartIO, int lAddress, int lReadSize , ref byte[] vDataList);

		/// <summary>
		/// Write counterpart of GetLSBuiltInUnitDataRun, with the same start I/O, address and size
		/// arguments and the array passed by value.
		/// </summary>
		int SetLSBuiltInUnitDataRun(int lStartIO, int lAddress, int lWriteSize , byte[] vDataList);

		int GetHeaderInformationOpen_HighSpeed(string szFileName, ref Byte[] bBufList);

		int GetHeaderInformationRun_HighSpeed(string szFileName, int lSelect, ref int lSize, ref Byte[] vHeaderInformation);

		/// <summary>
		/// Unlike the other test members, the ping data is taken by ref, so the implementation may
		/// give a different array back to the caller.
		/// </summary>
		int CCIEFIPCommunicationTest(int lNetworkNumber, int lStationNumber, string szReqIPAddress, string szDestIPAddress, ref Byte[] vPingDataList, int lTimes, int lWatchTime);

		int GetIPCommunicationTestResult(ref int lSize ,ref Byte[] vFileDataList);

		int GetSystemInformationData(uint uiSystemNumber, ref int iDataSize, ref ushort[] usData);

		/// <summary>
		/// Adds a slot number to GetSystemInformationData's arguments; both return ushort words and
		/// a size by ref.
		/// </summary>
		int GetSystemInformationData2(uint uiSystemNumber, uint uiSlotNo, ref int iDataSize, ref ushort[] usData);

		int ChangeTransientPath(int lTransientPath);

		int SetRedundantSystem(int lSystem);

		int ForceStartRedundant();

		/// <summary>
		/// The four test results come back as separate uint values through ref.
		/// </summary>
		int RedundantUnitTest(int lStartIoNo , int lRequestKind, ref uint uiInternalLoopBackTestResult, ref uint uiRAMTestResult, ref uint uiExternalLoopBackTestResult, ref uint uiExternalSelfLoopBackTestResult);

		int FreeRunWriteStatus();

		int RunDataSampling( int iSettingNumber );

		int StopDataSampling( int iSettingNumber );

		int WriteLabelDeviceOpen();

		/// <summary>
		/// The label type, device, value list and label name are taken together, with the device
		/// length passed apart from the array.
		/// </summary>
		int WriteLabelDeviceRun(ushort wLabelType , uint dwDeviceLength , string lpszDevice , ushort[] usDeviceValueList , string lpszLabelName);

		int WriteLabelDeviceClose();

		int ScanTimeRegist2(string szFileName , ulong ullProgramInfoCRC , ST_STEPNAME_HIGH stStartStep , ST_STEPNAME_HIGH stEndStep , int lStatus);

		int GetScanTimeDetail2(ref int lExecuteFlag , ref uint lMicroSecond , ref uint lFirstData ,  ref uint lNowData , ref uint lMaxData , ref uint lMinData);

		// -------------------------------------
		// 通信性能監視
		// -------------------------------------
		int GetPerformanceMonitorInfo(uint lVersion, uint lInfoTotalNumber, UInt16[] usInfoNumberList, ref uint lPerformanceMonitorID, ref ST_PERFORMANCE_HEADERINFO lpstHeaderInfoResult, ref uint lReadInfoTotalNumber, out List<ST_PERFORMANCEINFO> stPerformanceInfoList);
		int ClearPerformanceMonitorMaximumValue();
		int OpenPerformanceMonitorInfo();
		int ClosePerformanceMonitorInfo();
		/// <summary>
		/// Takes the ID that GetPerformanceMonitorInfo returns through lPerformanceMonitorID;
		/// UpdatePerformanceMonitorInfo takes the same ID as an input.
		/// </summary>
		int PerformanceMonitorFree(uint lPerformanceMonitorID);
		/// <summary>
		/// The info list is an out List, so an implementation must assign it before it returns
		/// normally, even when the status reports a failure.
		/// </summary>
		int UpdatePerformanceMonitorInfo(uint lVersion, uint lPerformanceMonitorID, uint lInfoTotalNumber, UInt16[] usInfoNumberList, ref ST_PERFORMANCE_HEADERINFO stHeaderInfoResult, ref uint lReadInfoTotalNumber, out List<ST_PERFORMANCEINFO> stPerformanceInfoList);

	}
}
