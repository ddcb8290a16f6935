/*
 * Holds lookup data for a sensor compensation unit: buffer-memory addresses for its settings, the
 * list of supported unit codes, and the formatting of device address strings. The abstract base
 * exposes the addresses as properties with protected setters. SensorCompUnitDBTypeL fills them in
 * its constructor, and CreateDB hands out a factory that builds that subclass. GetDeviceAddr turns
 * either an operation or a buffer address, plus the unit's start I/O number, into a device string.
 */
using System;
using System.Linq;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeL
{
    internal abstract class SensorCompUnitDB
    {
        /// <summary>
        /// X and Y addresses print the sum as uppercase hex. The U format prints the unit number in
        /// hex but the buffer address in decimal after the separator.
        /// </summary>
        private const string DEVICE_ADDR_FORMAT_TYPE_X = "X{0:X}";
        private const string DEVICE_ADDR_FORMAT_TYPE_Y = "Y{0:X}";
        private const string DEVICE_ADDR_FORMAT_TYPE_U = "U{0:X}\\G{1:d}";

        /// <summary>
        /// Indexed by the numeric value of OPERATION_TYPE, so its order must match that enum. The
        /// first four entries become X inputs for the status and flag members, and the last four
        /// become Y outputs for the commands. For example, ERROR_FLAG (1) maps to X with offset 2.
        /// </summary>
        private readonly ST_SENCEORCOMP_IO_INFO[] SENCEORCOMP_IO_INFO_LIST = 
        {
            new ST_SENCEORCOMP_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 1 },
            new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 2 },
            new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 8 },
            new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 11 },
        
            new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 1 },
            new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 2 },
            new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 8 },
            new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 11 },
        };
   
        public uint ErrorCode{ get; protected set; }
        /// <summary>
        /// In the type L subclass most of these arrays hold four addresses spaced 0x20 apart, while
        /// CompensationKind holds one. Callers choose the index.
        /// </summary>
        public uint[] CompensationKind{ get; protected set; }
        public uint ControlMode{ get; protected set; }
        public uint[] StopMode{ get; protected set; }
        public uint[] Compensation { get; protected set; }
        public uint[] Offset { get; protected set; }
        public uint[] Gain { get; protected set; }
        public uint[] OffsetLatchCommand { get; protected set; }
        public uint[] OffsetLatchStatus{ get; protected set; }
        public uint[] GainLatchCommand{ get; protected set; }
        public uint[] GainLatchStatus{ get; protected set; }
        public uint[] InputRange{ get; protected set; }
        public uint[] PVValue{ get; protected set; }
        public uint[] DecimalPoint{ get; protected set; }

        private static readonly Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] SUPPORT_CPUS_TYPE_L =
        {
            new ST_GD2COMUIINTELLITOOL_UNITCODETYPE() { wProperCode = 0x8540, wCorrProperCode = 0x0000, wCPUSeries = 2 },
            new ST_GD2COMUIINTELLITOOL_UNITCODETYPE() { wProperCode = 0x8541, wCorrProperCode = 0x0000, wCPUSeries = 2 },
            new ST_GD2COMUIINTELLITOOL_UNITCODETYPE() { wProperCode = 0x8542, wCorrProperCode = 0x0000, wCPUSeries = 2 },
            new ST_GD2COMUIINTELLITOOL_UNITCODETYPE() { wProperCode = 0x8543, wCorrProperCode = 0x0000, wCPUSeries = 2 },
        };


        /// <summary>
        /// Returns a new array, so replacing its elements leaves the static table unchanged.
        /// </summary>
        public static ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] GetSupportCpus()
        {
            return SUPPORT_CPUS_TYPE_L.ToArray();
        }
        
        /// <summary>
        /// Returns a delegate rather than an instance, and each call of the delegate constructs a
        /// fresh SensorCompUnitDBTypeL.
        /// </summary>
        public static Func<SensorCompUnitDB> CreateDB()
        {
            return () => new SensorCompUnitDBTypeL();
        }

        public enum ON_OFF : uint
        {
            OFF = 0,
            ON = 1,
        }

        public enum OPERATION_TYPE
        {
            SETTING_OPERATION_MODE_STATUS,
            ERROR_FLAG,
            SETTING_VALUE_BUCKUP_COMPLETION_FLAG,
            SETTING_CHANGE_COMPLETION_FLAG,
            SETTING_OPERATION_MODE_COMMAND,
            ERROR_RESET_COMMAND,
            SETTING_VALUE_BUCKUP_COMMAND,
            SETTING_CHANGE_COMMAND,
        }

        private enum SIGNAL_TYPE
        {
            SIGNAL_X,
            SIGNAL_Y,
        }

        private struct ST_SENCEORCOMP_IO_INFO
        {
            public SIGNAL_TYPE signalType;
            public int realAddr;
        }

        public enum STOP_MODE_KIND : uint
        {
            STOP = 0,
            MONITOR = 1,
            MONITOR_ALARM = 2,
        }

        public enum COMPRNSATION_KIND
        {
            POINT1 = 0,
            POINT2 = 1,
        }

        /// <summary>
        /// Each key maps to an array of permitted values, and key 256 maps to an empty array.
        /// Reading an absent key through the indexer throws KeyNotFoundException.
        /// </summary>
        public readonly System.Collections.Generic.Dictionary<int, int[]> TAGET_STOP_MODE_CHANGE_LIST = new System.Collections.Generic.Dictionary<int, int[]>
        {
            { 0, new int[] { 0, 1, 2, 3 } },
            { 1, new int[] { 0, 1 } },
            { 2, new int[] { 0, 1, 2, 3 } },
            { 3, new int[] { 0, 2, 3 } },
            { 4, new int[] { 0, 1, 2, 3 } },
            { 256, new int[0] }
        };
       

        /// <summary>
        /// The offset is added to the start I/O number before hex formatting. For ERROR_FLAG with
        /// startIO 0x10, the sum is 2 + 16 = 18, which gives "X12". An enum value outside 0 to 7
        /// throws IndexOutOfRangeException when the table is read.
        /// </summary>
        public string GetDeviceAddr(OPERATION_TYPE type, ushort startIO)
        {
            string addr = "";
            ST_SENCEORCOMP_IO_INFO ioInfo = SENCEORCOMP_IO_INFO_LIST[(int)type];
            if(ioInfo.signalType == SIGNAL_TYPE.SIGNAL_X)
            {
                addr = String.Format(NumberFormat.DefaultInfo, DEVICE_ADDR_FORMAT_TYPE_X, ioInfo.realAddr  + startIO);
            }
            else
            {
                addr = String.Format(NumberFormat.DefaultInfo, DEVICE_ADDR_FORMAT_TYPE_Y, ioInfo.realAddr  + startIO);
            }

            return addr;
        }

        public string GetDeviceAddr(ushort startIO, uint realAddr)
        {
            // The start I/O number is divided by 0x10 with integer division, so the lowest hex
            // digit is dropped. With startIO 0x20 and realAddr 0x221, the result is "U2\G545". Any
            // startIO from 0x20 to 0x2F gives the same unit number.
            return String.Format(NumberFormat.DefaultInfo, DEVICE_ADDR_FORMAT_TYPE_U, startIO / 0x10, realAddr);
        }
    }

    internal class SensorCompUnitDBTypeL : SensorCompUnitDB
    {
        /// <summary>
        /// Addresses are fixed for this unit type. Each per-channel array steps by 0x20, so entry n
        /// is the first entry plus 0x20 times n.
        /// </summary>
        public SensorCompUnitDBTypeL()
        {
            ErrorCode = 0x0000;
            CompensationKind = new uint[] { 0x0311 };
            ControlMode = 0x00B7;
            StopMode = new uint[] { 0x0021, 0x0041, 0x0061, 0x0081 };
            Compensation = new uint[] { 0x002D, 0x004D, 0x006D, 0x008D };
            Offset = new uint[] { 0x0221, 0x0241, 0x0261, 0x0281 };
            Gain = new uint[] { 0x0223, 0x0243, 0x0263, 0x0283 };
            OffsetLatchCommand = new uint[] { 0x0224, 0x0244, 0x0264, 0x0284 };
            OffsetLatchStatus = new uint[] { 0x0225, 0x0245, 0x0265, 0x0285 };
            GainLatchCommand = new uint[] { 0x0226, 0x0246, 0x0266, 0x0286 };
            GainLatchStatus = new uint[] { 0x0227, 0x0247, 0x0267, 0x0287 };
            InputRange = new uint[] { 0x0020, 0x0040, 0x0060, 0x0080 };
            PVValue = new uint[] { 0x0009, 0x000A, 0x000B, 0x000C };
            DecimalPoint = new uint[] { 0x0001, 0x0002, 0x0003, 0x0004 };
        }
    }
}
