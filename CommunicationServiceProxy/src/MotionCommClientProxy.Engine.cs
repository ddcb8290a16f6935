/*
 * Gives MotionCommClientProxy every engine operation as a member that only reports failure: each
 * int member returns Fail's CommunicationEngine.NotSupported, and GetSessionInfo returns false. No
 * argument is read or assigned, so ref and array outputs come back exactly as the caller passed
 * them. The class keeps no state between calls, so no order is required: opening, reading,
 * monitoring, releasing and closing all fail the same way whenever they are called.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The MotionCommClientProxy members the native engine offers that have no device behind them here: each
    /// fails with CommunicationEngine.NotSupported (releases succeed).
    /// </summary>
    public partial class MotionCommClientProxy
    {
        /// <summary>The error of an operation the engine cannot run here.</summary>
        private int Fail()
        {
            // Every int member below returns this value, so changing it here changes the result of
            // all of them at once.
            return CommunicationEngine.NotSupported;
        }

        public virtual int SetRemotePassword(string szPassword)
        {
            return Fail();
        }

        public virtual int SetParentWindow(IntPtr hWnd)
        {
            return Fail();
        }

        public virtual int GetRemotePassword(ref string szPassword)
        {
            return Fail();
        }

        /// <summary>
        /// Nothing is stored from the cycle time, window or open structure, so later calls fail the
        /// same way whether or not Open was called.
        /// </summary>
        public virtual int Open(int lCycleTime, IntPtr hWnd, ValueType stComOpen)
        {
            return Fail();
        }

        public virtual int Open(int lCpuType , int lUnitIONumber , ValueType stComOpen)
        {
            return Fail();
        }

        /// <summary>
        /// Close fails too, even with nothing open, so a caller treating any nonzero result as an
        /// error sees one here.
        /// </summary>
        public virtual int Close()
        {
            return Fail();
        }

        /// <summary>
        /// None of the ref outputs is assigned, so lAboutCpuType, lCodeSize, wExtendedCode and
        /// szCpuName keep the caller's values.
        /// </summary>
        public virtual int CheckCPUType(int lEntryFlag, ref int lAboutCpuType, ref int lCodeSize, ref ushort wExtendedCode, ref string szCpuName)
        {
            return Fail();
        }

        public virtual int SetDrive(int lDriveName)
        {
            return Fail();
        }

        public virtual int ReadFile(string szFileName, ushort wFileType)
        {
            return Fail();
        }

        public virtual int GetSizeFile(ref int lSize)
        {
            return Fail();
        }

        /// <summary>
        /// lOffset, lSize and vFileData are not assigned, so the caller's counters and buffer come
        /// back unchanged.
        /// </summary>
        public virtual int GetDataFile(ref int lOffset, ref int lSize, ref byte[] vFileData)
        {
            return Fail();
        }

        public virtual int ReadFileList(string szDirectoryName)
        {
            return Fail();
        }

        /// <summary>
        /// No list is built, so lCount and stFileList stay as given, and FreeFileList still fails
        /// although there is nothing to free.
        /// </summary>
        public virtual int GetFileList(ref int lCount, ref STWFILELIST_LFN_MANAGE[] stFileList)
        {
            return Fail();
        }

        public virtual int FreeFileList()
        {
            return Fail();
        }

        /// <summary>
        /// This returns the not-supported code itself, not an error recorded by an earlier file
        /// call, since no call records one.
        /// </summary>
        public virtual int GetLastErrorFile()
        {
            return Fail();
        }

        public virtual int IsAccessFile()
        {
            return Fail();
        }

        /// <summary>
        /// lProgress is never written, so a progress poll never advances.
        /// </summary>
        public virtual int GetProgressFile(ref int lProgress)
        {
            return Fail();
        }

        public virtual int ReadDynamicLabelInformation(string[] szLabelArray, string[] szExtendNameArray)
        {
            return Fail();
        }

        public virtual int GetDynamicLabelInformation(ref ulong ullLabelCheckData, ref int lCount, ref ValueType[] stDynamicLabelInfo)
        {
            return Fail();
        }

        public virtual int SetDynamicLabelCheckData(ulong ullLabelCheckData)
        {
            return Fail();
        }

        public virtual int ChangeEDevToText(ValueType stEDevCode, byte ucCheckMode ,ref string wcText)
        {
            return Fail();
        }

        /// <summary>
        /// The device name arrays are not read and the ref value arrays stay the caller's own.
        /// </summary>
        public virtual int ReadDirectRandom(string[] szBitDevice, string[] szWordDevice, string[] szDWordDevice, string[] szQWordDevice, int lErrorCheck, ref UInt16[] wBitValue, ref UInt16[] wWordValue, ref uint[] dwDWordValue, ref ulong[] ullQWordValue)
        {
            return Fail();
        }

        public virtual int WriteDirectRandom(string[] szBitDevice, string[] szWordDevice, string[] szDWordDevice, string[] szQWordDevice, UInt16[] wBitValue, UInt16[] lpwWordValue, uint[] dwDWordValue, ulong[] ullQWordValue)
        {
            return Fail();
        }

        public virtual int SetDeviceBlocks(ushort wBlockSize, ValueType[] stDeviceBlocks)
        {
            return Fail();
        }

        /// <summary>
        /// stDeviceBlocks is not filled, whatever wBlockSize says.
        /// </summary>
        public virtual int GetValueBlocks(ushort wBlockSize, ref ValueType[] stDeviceBlocks)
        {
            return Fail();
        }

        public virtual int ReadBlocks()
        {
            return Fail();
        }

        public virtual int DeleteAllBlocks()
        {
            return Fail();
        }

        /// <summary>
        /// No monitor step keeps any state, so adding, entry, start, stop and free can come in any
        /// order and each fails alike.
        /// </summary>
        public virtual int MonitorAddDeviceRandom(string[] szBitDevice, string[] szWordDevice, string[] szDWordDevice, string[] szQWordDevice)
        {
            return Fail();
        }

        public virtual int MonitorEntryRandom()
        {
            return Fail();
        }

        public virtual int MonitorFreeRandom()
        {
            return Fail();
        }

        public virtual int MonitorStartRandom()
        {
            return Fail();
        }

        public virtual int MonitorStopRandom()
        {
            return Fail();
        }

        /// <summary>
        /// All four lengths and all four value arrays come back unchanged.
        /// </summary>
        public virtual int GetMonitorValueRandom(ref uint dwBitLength, ref uint lpdwWordLength, ref uint lpdwDWordLength, ref uint lpdwQWordLength, ref UInt16[] wBitValue, ref UInt16[] wWordValue, ref uint[] dwDWordValue, ref ulong[] ullQWordValue)
        {
            return Fail();
        }

        public virtual int DeleteAllRandom()
        {
            return Fail();
        }

        /// <summary>
        /// Like GetLastErrorFile, this reports the not-supported code rather than a stored error.
        /// </summary>
        public virtual int GetLastErrorRandom()
        {
            return Fail();
        }

        public virtual int IsAccessRandom()
        {
            return Fail();
        }

        public virtual int GetProgressRandom(ref int lProgress)
        {
            return Fail();
        }

        public virtual int GetLastErrorBlock()
        {
            return Fail();
        }

        public virtual int IsAccessBlock()
        {
            return Fail();
        }

        public virtual int GetProgressBlock(ref int lProgress)
        {
            return Fail();
        }

        /// <summary>
        /// Unlike the rest this returns false, marshalled as a one-byte bool; wSessionNo and
        /// lpucSessionID are left as given.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] public virtual bool GetSessionInfo(ref UInt16 wSessionNo, Byte[] lpucSessionID)
        {
            return false;
        }
    }
}
