/*
 * Declares the contract the unit tool dialogs use to pick a unit and talk to the controller, plus
 * the code-filter entry type that the unit selection dialog takes. Callers set up the dialog with
 * SetTitle and SetCodeFilterAry, run DoModal, and then read the chosen unit through the Get
 * members. Controller work comes in Open, Run and Close groups for device reads and writes, buffer
 * memory and system monitor data. Random device monitoring has its own Create, Start, GetValue,
 * Stop and DeleteAll members. Each operation answers with a bool and puts its detail code in
 * lplReturnCode, and GetLastError and GetErrorMessage turn a failure into a code and a text.
 */
using System;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController
{
	/// <summary>
	/// Contract of the unit tool common operation controller (the connection of the unit tool
	/// dialogs of the L/R series to the controller): the unit selection dialog and the selected
	/// unit, device reads and writes, random device monitoring, system monitor data, buffer memory
	/// transfers and the error state. Members as the unit tool dialogs call them; each operation
	/// reports success as a bool and gives details through lplReturnCode or GetLastError.
	/// </summary>
	public interface IUnitToolCommonOperationController
	{
		bool Initialize();
		int DoModal();
		void SetTitle(string lpszTitle);
		/// <summary>
		/// Passing the array replaces the filter in one call, and bWritableOnly narrows the list
		/// further. In the FXV proxy a null array is accepted and gives an empty filter.
		/// </summary>
		void SetCodeFilterAry(ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] stCodeFilterAry, bool bWritableOnly);
		int GetUnitNo();
		string GetUnitName();
		uint GetProperCode();
		uint GetCorrProperCode();
		uint[] GetCorrProperCodeAry();
		ushort GetStartIO();
		string GetStartIOString();
		ushort GetSlotNoIO();
		bool IsWritable();
		bool GetVersionflg();
		bool SetInitialParameter(ref int lplReturnCode);
		/// <summary>
		/// The ref parameters carry the answer back: CPU count, CPU number, CPU system and extended
		/// CPU code, with lplReturnCode as the detail.
		/// </summary>
		bool NeoWhoAreYou(ref int cncttype, int lEntryFlag, string lpbstrCpuStr, int lSelectFlag, ref int lplCpuCnt, ref int lplCpuNo, ref uint lpwCpuSystem, int lRmtPassFlag, ref uint lplExtCpuCode, ref int lplReturnCode);
		bool DeviceReadOpen(ref int lplReturnCode);
		/// <summary>
		/// Reads four device kinds in one call, each named by its start device and length. Bit and
		/// word values come back as 16-bit entries, and double and quad words as 64-bit ones. The
		/// arrays are passed by ref, so the implementation can hand back new arrays.
		/// </summary>
		bool DeviceReadRun(ulong ulBitLength, ulong ulWordLength, ulong ulDWordLength, ulong ulQWordLength, string szBitDevice, string szWordDevice, string szDWordDevice, string szQWordDevice, ref UInt16[] usBitValueList, ref UInt16[] usWordValueList, ref UInt64[] ulDWordValueList, ref UInt64[] ulQWordValueList, int lErrorCheck, ref int lplReturnCode);
		bool DeviceReadClose(ref int lplReturnCode);
		bool DeviceWriteOpen(ref int lplReturnCode);
		/// <summary>
		/// Has the same layout as DeviceReadRun, but the value arrays are passed by value: the
		/// caller fills them, and the implementation cannot replace them.
		/// </summary>
		bool DeviceWriteRun(ulong ulBitLength, ulong ulWordLength, ulong ulDWordLength, ulong ulQWordLength, string szBitDevice, string szWordDevice, string szDWordDevice, string szQWordDevice, UInt16[] usBitValueList, UInt16[] usWordValueList, UInt64[] ulDWordValueList, UInt64[] ulQWordValueList, ref int lplReturnCode);
		bool DeviceWriteClose(ref int lplReturnCode);
		/// <summary>Reads ulLength consecutive devices from szDevice on, one value each.</summary>
		bool DeviceAllReadOpen(ref int lplReturnCode);
		bool DeviceAllReadRun(ulong ulLength, string szDevice, ref UInt64[] ulValueList, ref int lplReturnCode);
		bool DeviceAllReadClose(ref int lplReturnCode);
		bool DeviceAllWriteOpen(ref int lplReturnCode);
		/// <summary>
		/// Unlike DeviceWriteRun, the values travel by ref, so the array the caller holds
		/// afterwards may not be the one it passed in.
		/// </summary>
		bool DeviceAllWriteRun(ulong ulLength, string szDevice, ref UInt64[] ulValueList, ref int lplReturnCode);
		bool DeviceAllWriteClose(ref int lplReturnCode);
		bool ShowNaviErrorMessage();
		/// <summary>
		/// dwCode is a code such as GetLastError returns.
		/// </summary>
		bool GetErrorMessage(uint dwCode, ref string lpszMessage);
		bool GetLastError(ref uint lpdwErrorCode);
		bool ResetMMErrorFilter(ref int lplReturnCode);
		bool SetMMLastErrorCode(int lErrorCode, ref int lplReturnCode);
		bool GetMMLastErrorCode(ref int lplErrorCode, ref int lplReturnCode);
		bool MMRandomDeviceCreate(ref int lplReturnCode);
		bool MMRandomDeviceCreateClose(ref int lplReturnCode);
		bool MMRandomDeviceCrtOpen(int lCycleTime, ref int lplReturnCode);
		bool MMRandomDeviceCrtOpenClose(ref int lplReturnCode);
		bool MMRandomDeviceStart(UInt64 ulBitLength, UInt64 ulWordLength, UInt64 ulDWordLength, UInt64 ulQWordLength, string szBitDevice, string szWordDevice, string szDWordDevice, string szQWordDevice, ref int lplReturnCode);
		/// <summary>
		/// The lengths are ref as well as the arrays, so both the counts and the values can change
		/// on return.
		/// </summary>
		bool MMRandomDeviceGetValue(ref UInt64 ulBitLength, ref UInt64 ulWordLength, ref UInt64 ulDWordLength, ref UInt64 ulQWordLength, ref UInt16[] usBitValueList, ref UInt16[] usWordValueList, ref UInt64[] ulDWordValueList, ref UInt64[] ulQWordValueList, ref int lplReturnCode);
		bool MMRandomDeviceStop(ref int lplReturnCode);
		bool MMRandomDeviceDeleteAll(ref int lplReturnCode);
		/// <summary>System monitor data of one slot: lplFilled bytes of lpbyData are filled.</summary>
		bool GetSystemMonitorDataOpenForX(ref int lplReturnCode);
		bool GetSystemMonitorDataRunForX(int lInfoNo, int lSlotNo, int lErrorFlag, ref int lplFilled, ref byte[] lpbyData, ref byte[] lpbyDetail, ref int lplReturnCode);
		bool GetSystemMonitorDataCloseForX(ref int lplReturnCode);
		/// <summary>
		/// lplSize and lpvSystemData are both ref, so the size and the buffer can change together.
		/// </summary>
		bool GetSystemInformationData(UInt16 usSystemNo, int lUnitNo, ref int lplSize, ref byte[] lpvSystemData, ref int lplReturnCode);
		/// <summary>Buffer memory of a built-in unit (lIONumber: start I/O / 16, lAddress in words).</summary>
		bool GetLSBuiltInUnitDataOpen(ref int lplReturnCode);
		/// <summary>
		/// Following the summary's rule, a unit at start I/O 0x40 is lIONumber 4, and lAddress
		/// counts words.
		/// </summary>
		bool GetLSBuiltInUnitDataRun(int lIONumber, int lAddress, int lSize, ref byte[] lpbyData, ref int lplReturnCode);
		/// <summary>
		/// Writes the same area that GetLSBuiltInUnitDataRun reads, with the same meaning for
		/// lIONumber and lAddress. There is no Set open or close, so writes use the
		/// GetLSBuiltInUnitDataOpen and Close pair.
		/// </summary>
		bool SetLSBuiltInUnitDataRun(int lIONumber, int lAddress, int lSize, ref byte[] lpbyData, ref int lplReturnCode);
		bool GetLSBuiltInUnitDataClose(ref int lplReturnCode);
		bool SetSpecialUnitReadArea(int lStartIO, int lAddrees, int lReadSize, int loffset);
		bool SetSpecialUnitWriteArea(int lStartIO, int lAddrees, int loffset);
		/// <summary>
		/// The names form a sequence: AreaStart, then QUnitRandomWriteRun once per block, then
		/// AreaEnd, each with the same lIONumber and lDestinationIONumber.
		/// </summary>
		bool QUnitRandomWriteAreaStart(ref int lplAddress, ref ushort lpwSize, int lIONumber, int lDestinationIONumber, ref int lplReturnCode);
		bool QUnitRandomWriteRun(byte bBlockSize, ref int lpBlockAddress, ref ushort lpBlockSize, ref byte[] lpBlockData, int lIONumber, int lDestinationIONumber, ref int lplReturnCode);
		bool QUnitRandomWriteAreaEnd(ref int lplAddress, ref ushort lpwSize, int lIONumber, int lDestinationIONumber, ref int lplReturnCode);
		bool QUnitRandomRead(ref int lplAddress, ref ushort lpwSize, byte bBlockSize, int lIONumber, int lDestinationIONumber, int lReciveDataSize, ref int lplReturnCode);
		void SetDriveData(ushort wDrive);
		bool GetDriveData(ref ushort lpwDrive);
		/// <summary>
		/// Opens a file transfer. The bShowMessage and lpbShowedMessage pair recurs in Write, Read,
		/// Close and GetProgress: the caller asks for an error message on failure and learns
		/// whether one was shown.
		/// </summary>
		bool Open(ref int lplFileSize, short sOpenFlag, string lpszFileName, short sFileType, string lpszDrive, short sGroup, int lStart, int lEnd, int lRunStep, int lStartIO, ref byte[] lpMemoryData, int lZRFlag, int lZRDeviceNumber, bool bShowMessage, ref bool lpbShowedMessage);
		bool GetSize(ref int lplSize);
		bool Write(byte[] lpbData, int lSize, bool bShowMessage, ref bool lpbShowedMessage);
		bool Read(byte[] lpbData, int lSize, ref int lplReadSize, bool bShowMessage, ref bool lpbShowedMessage);
		bool Close(bool bShowMessage, ref bool lpbShowedMessage);
		bool GetProgress(ref int lplProgress, bool bShowMessage, ref bool lpbShowedMessage);
	}

	/// <summary>One entry of the unit selection dialog's code filter.</summary>
	public struct ST_GD2COMUIINTELLITOOL_UNITCODETYPE
	{
		public UInt32 wProperCode;
		public UInt32 wCorrProperCode;
		public UInt32 wCPUSeries;
	}
}
