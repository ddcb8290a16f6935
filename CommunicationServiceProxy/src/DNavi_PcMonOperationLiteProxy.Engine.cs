/*
 * Maps this proxy's native handle to a DataNavigator and sends every monitor operation here to one
 * failure path. Navigator is looked up anew on each read, and Fail reports through the navigator
 * when one exists and returns the bare NotSupported code otherwise. Only ReleaseMonOperation
 * returns 0 directly. Every block-device, program-monitor, condition and device-test member
 * returns Fail's code. The random-device Open, Close, Continue and Delete members do the same,
 * even though their CrtOpen, Start, Stop and DeleteAll siblings in the device part work.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The DNavi_PcMonOperationLiteProxy members the native engine offers that have no device behind them here: each
    /// fails with CommunicationEngine.NotSupported (releases succeed).
    /// </summary>
    public partial class DNavi_PcMonOperationLiteProxy
    {
        /// <summary>The native navigator behind this proxy, or null before it is set.</summary>
        private unsafe DataNavigator Navigator
        {
            // The pointer field is cast to IntPtr and resolved by CommunicationEngine.FromHandle;
            // every caller tests the result for null.
            get { return CommunicationEngine.FromHandle((IntPtr)m_lpIDNavi_PcMonOperation); }
        }

        /// <summary>Records and returns the error of an operation the engine cannot run here.</summary>
        private int Fail()
        {
            DataNavigator navi = Navigator;
            // With a navigator, the return is whatever navi.Unsupported() gives. Without one,
            // nothing can hold the error, so the NotSupported constant comes back directly.
            return navi != null ? navi.Unsupported() : CommunicationEngine.NotSupported;
        }

        public virtual int ReleaseMonOperation()
        {
            // Returns 0 even without a navigator and leaves the monitored lists and MonitorRunning
            // untouched.
            return 0;
        }

        public virtual int MMRandomDeviceOpen(int lCycleTime)
        {
            return Fail();
        }

        public virtual int MMRandomDeviceClose()
        {
            return Fail();
        }

        public virtual int MMRandomDeviceContinue()
        {
            // Because Continue goes to Fail, resuming after MMRandomDeviceStop means calling
            // MMRandomDeviceStart again. That appends the names a second time unless
            // MMRandomDeviceDeleteAll runs first.
            return Fail();
        }

        public virtual int MMRandomDeviceDelete(uint ulBitLength, uint ulWordLength, uint ulDWordLength, uint ulQWordLength, string szBitDevice, string szWordDevice, string szDWordDevice, string szQWordDevice)
        {
            // Single removal goes to Fail, so MMRandomDeviceDeleteAll is the only way to shrink
            // the monitored lists.
            return Fail();
        }

        public virtual int MMBlockDeviceOpen(int lCycleTime)
        {
            return Fail();
        }

        public virtual int MMBlockDeviceClose()
        {
            return Fail();
        }

        public virtual int MMBlockDeviceStart(uint ulLength,string szDevice,uint[] ulValueList)
        {
            return Fail();
        }

        public virtual int MMBlockDeviceContinue()
        {
            return Fail();
        }

        public virtual int MMBlockDeviceStop()
        {
            return Fail();
        }

        public virtual int MMBlockDeviceDeleteAll()
        {
            return Fail();
        }

        public virtual int MMBlockDeviceGetValue( ref uint ulBitLength, ref uint ulWordLength, ref uint ulDWordLength, ref uint ulQWordLength, ref UInt16[] usBitValue, ref UInt16[] usWordValue, ref uint[] ulDWordValue, ref ulong[] ullQWordValue )
        {
            // The ref lengths and arrays are left as passed, so callers must check the return code
            // before reading them.
            return Fail();
        }

        public virtual int MMRandomProgramMonitorRegist(string szProgramName)
        {
            return Fail();
        }

        public virtual int MMRandomProgramMonitorFree()
        {
            return Fail();
        }

        public virtual int MMRandomMonitorConditionRegist(int lTrigFlagStepNo, int lTrigFlagWord, int lTrigFlagBit, int lStepFlag, string szFileName, ST_STEPNAME_MON stStepName, string szWordDevice, short sWordMask, short sWordData, string szBitDevice, int lBitFlag)
        {
            return Fail();
        }

        public virtual int MMRandomMonitorConditionFree()
        {
            return Fail();
        }

        public virtual int AdvanceDllLoad(ST_CNCTDATA_MON stCnctData)
        {
            return Fail();
        }

        /// <summary>
        /// Unlike MMRandomDeviceCreate, which returns 0 when a navigator exists, the block create
        /// step always returns Fail's code.
        /// </summary>
        public virtual int MMBlockDeviceCreate()
        {
            return Fail();
        }

        public virtual int MMBlockDeviceCrtOpen(int lCycleTime)
        {
            return Fail();
        }

        public virtual int MMBlockDeviceCreateClose()
        {
            return Fail();
        }

        public virtual int MMBlockDeviceCrtOpenClose()
        {
            return Fail();
        }

        public virtual int CheckDeviceRandomForMonitoring(string szDevice,ref string szDeviceName,ref int lplDeviceNumber,ref int lplDeviceType,ref int lplRadixType)
        {
            // The four ref outputs are never written here.
            return Fail();
        }

        public virtual int ConditionedDeviceTestRegist(int lDeviceOperationSize,ST_DEVICE_OPERATION[] stDeviceOperation,ref int lplErrorIndex)
        {
            return Fail();
        }

        public virtual int ConditionedDeviceTestFree(int lDeviceOperationSize,ST_DEVICE_OPERATION[] stDeviceOperation,ref int lplErrorIndex)
        {
            return Fail();
        }

        public virtual int GetConditionedDeviceTest(ref int lDeviceOperationSize,ref uint llpdwCRC, ref ST_DEVICE_OPERATION[] lpstDeviceOperation)
        {
            return Fail();
        }
    }
}
