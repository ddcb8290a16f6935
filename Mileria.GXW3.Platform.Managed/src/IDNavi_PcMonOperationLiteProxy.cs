/*
 * Declares a managed contract for device monitoring with a cycle time. One native pointer is
 * handed over through SetMonOperation and released through ReleaseMonOperation. The random-device
 * and block-device groups each have Open, Start, Continue, Stop, delete and GetValue members, plus
 * Create and CrtOpen variants. Every member returns an int status, and values come back through
 * ref lengths and ref arrays.
 */
using System;

namespace Mileria.GXW3.Platform.Managed
{
    public interface IDNavi_PcMonOperationLiteProxy
    {
		int SetMonOperation(IntPtr NativePtr);

		int ReleaseMonOperation();

		int MMRandomDeviceOpen(int lCycleTime);

		int MMRandomDeviceClose();

		/// <summary>
		/// Devices go in as four strings with four counts; MMRandomDeviceDelete takes the same
		/// eight arguments, and MMRandomDeviceGetValue returns matching counts and arrays by ref.
		/// </summary>
		int MMRandomDeviceStart(uint ulBitLength, uint ulWordLength, uint ulDWordLength, uint ulQWordLength, string szBitDevice, string szWordDevice, string szDWordDevice, string szQWordDevice);

		int MMRandomDeviceContinue();

		int MMRandomDeviceStop();

        int MMRandomDeviceDeleteAll();

        int MMRandomDeviceDelete(uint ulBitLength, uint ulWordLength, uint ulDWordLength, uint ulQWordLength, string szBitDevice, string szWordDevice, string szDWordDevice, string szQWordDevice);

        int MMRandomDeviceGetValue(ref uint ulBitLength, ref uint ulWordLength, ref uint ulDWordLength, ref uint ulQWordLength, ref ushort[] usBitValue, ref ushort[] usWordValue, ref uint[] ulDWordValue, ref ulong[] ullQWordValue);

		int MMBlockDeviceOpen(int lCycleTime);

		int MMBlockDeviceClose();

		/// <summary>
		/// Unlike the random form, the block form takes one length, one device string and a uint
		/// value list.
		/// </summary>
		int MMBlockDeviceStart(uint ulLength,string szDevice,uint[] ulValueList);

		int MMBlockDeviceContinue();

		int MMBlockDeviceStop();

		int MMBlockDeviceDeleteAll();

		/// <summary>
		/// Blocks are started from a single device, yet values come back in the same four-width
		/// shape as MMRandomDeviceGetValue.
		/// </summary>
		int MMBlockDeviceGetValue(
			ref uint	ulBitLength,
        		ref uint	ulWordLength,
			ref uint	ulDWordLength,
			ref uint	ulQWordLength,
			ref UInt16[]	usBitValue,
			ref UInt16[]	usWordValue,
			ref uint[]	ulDWordValue,
			ref ulong[]	ullQWordValue
		);

		int MMRandomProgramMonitorRegist(string szProgramName);

		int MMRandomProgramMonitorFree();

		int MMRandomMonitorConditionRegist(int lTrigFlagStepNo, int lTrigFlagWord, int lTrigFlagBit, int lStepFlag, string szFileName, ST_STEPNAME_MON stStepName, string szWordDevice, short sWordMask, short sWordData, string szBitDevice, int lBitFlag);

		int MMRandomMonitorConditionFree();

		int MMRandomDeviceCrtOpen(int lCycleTime);

		int MMRandomDeviceCreate();

		int MMRandomDeviceCreateClose();

		int MMRandomDeviceCrtOpenClose();

		int AdvanceDllLoad(ST_CNCTDATA_MON stCnctData);

		int MMBlockDeviceCreate();

		int MMBlockDeviceCrtOpen(int lCycleTime);

		int MMBlockDeviceCreateClose();

		int MMBlockDeviceCrtOpenClose();

		int CheckDeviceRandomForMonitoring(string szDevice,ref string szDeviceName,ref int lplDeviceNumber,ref int lplDeviceType,ref int lplRadixType);

		int SetMMErrorFilteringMode(int lMMErrorFilteringMode);
		
		int ResetMMErrorFilter();

		/// <summary>
		/// Register and free both take the operation count apart from the array and report the
		/// position of a failing entry through lplErrorIndex.
		/// </summary>
		int ConditionedDeviceTestRegist(int lDeviceOperationSize,ST_DEVICE_OPERATION[] stDeviceOperation,ref int lplErrorIndex);

		int ConditionedDeviceTestFree(int lDeviceOperationSize,ST_DEVICE_OPERATION[] stDeviceOperation,ref int lplErrorIndex);

		/// <summary>
		/// The stored operations come back with their count and a CRC value, all through ref.
		/// </summary>
		int GetConditionedDeviceTest(ref int lDeviceOperationSize,ref uint llpdwCRC, ref ST_DEVICE_OPERATION[] lpstDeviceOperation);

		/// <summary>
		/// Set and Get form a pair on one uint error code.
		/// </summary>
		int SetMMLastErrorCode(uint ulMMLastErrorCode);
		
		int GetMMLastErrorCode(ref uint ulMMLastErrorCode);

	}
}
