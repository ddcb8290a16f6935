// Written for the simple-CPU serial communication dialog (302): the window's format data (the
// choices of each list column, the devices each side can transfer, the partners a serial unit
// can talk to and the value ranges), built in memory for the chosen serial unit.
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    /// <summary>Inclusive range of values.</summary>
    internal struct ValueRange<T> where T : IComparable<T>
    {
        public T Min;
        public T Max;

        public ValueRange(T min, T max)
        {
            Min = min;
            Max = max;
        }

        /// <summary>
        /// Both ends are inclusive. With (0, 247), 247 is valid and 248 is not. If Min exceeds Max,
        /// no value is valid.
        /// </summary>
        public bool Valid(T value)
        {
            return (0 <= value.CompareTo(Min)) && (value.CompareTo(Max) <= 0);
        }
    }

    /// <summary>Ranges of the numeric columns.</summary>
    internal static class MinMaxValue
    {
        public static readonly ValueRange<uint> CommSettingValue = new ValueRange<uint>(1, 65535);
        public static readonly ValueRange<uint> CommTimeOutTime = new ValueRange<uint>(1, 65535);
        public static readonly ValueRange<uint> CommRetryCount = new ValueRange<uint>(0, 10);
        public static readonly ValueRange<uint> ErrorListenTime = new ValueRange<uint>(1, 65535);
        public static readonly ValueRange<uint> CommStartWaitTime = new ValueRange<uint>(0, 255);
        /// <summary>Modbus slave address; 0 is the broadcast.</summary>
        public static readonly ValueRange<uint> AreaCodeForModbus = new ValueRange<uint>(0, 247);
        /// <summary>Station number of the other partner kinds.</summary>
        public static readonly ValueRange<uint> AreaCodeForSolnodexAnS = new ValueRange<uint>(0, SimpleCPUDefaultValue.AreaCodeValue);
        public static readonly ValueRange<uint> Option1 = new ValueRange<uint>(0, 65535);
        public static readonly ValueRange<uint> Option2 = new ValueRange<uint>(0, 65535);
        /// <summary>Points per transfer, counted in words (16 bit points make one).</summary>
        public static readonly ValueRange<uint> DevicePoint = new ValueRange<uint>(1, 64);
    }

    /// <summary>Partner unit kinds.</summary>
    internal static class TargetUnitKind
    {
        /// <summary>
        /// Zero, so a cleared setting and the dialog's first combo item both mean "no partner".
        /// </summary>
        public const uint None = 0;
        public const uint SerialCpu = 1;
        public const uint ModbusRtu = 2;
        /// <summary>The host's own CPU.</summary>
        public const uint Host = 0xFF;

        /// <summary>
        /// Only ModbusRtu counts. This decides the ":area" display suffix and the 0..247 check in
        /// the dialog.
        /// </summary>
        public static bool IsModbus(uint dwUnitKind)
        {
            return ModbusRtu == dwUnitKind;
        }
    }

    internal struct ST_WNDINFO_COMBO
    {
        public string ItemName;
        public uint ItemId;

        /// <summary>
        /// Pairs a combo text with the id stored for it.
        /// </summary>
        public ST_WNDINFO_COMBO(string name, uint id)
        {
            ItemName = name;
            ItemId = id;
        }
    }

    /// <summary>A device a side can transfer.</summary>
    internal struct ST_WNDINFO_DEVINFO
    {
        public string DeviceName;
        public uint DeviceCode;
        public int Radix;
        public uint Lot;
        public uint InputUnit;
        public ValueRange<uint> DeviceRange;
        public List<ValueRange<uint>> ExcludeDeviceRange;

        /// <summary>
        /// Bit devices get Lot16 and the bit input unit, and word devices get Lot1 and the word
        /// unit. The address range is 0..max inclusive, with no exclusions. For example, "X" with
        /// max 0x2FFF accepts 0 through 0x2FFF.
        /// </summary>
        public ST_WNDINFO_DEVINFO(string name, uint code, int radix, bool bBit, uint max)
        {
            DeviceName = name;
            DeviceCode = code;
            Radix = radix;
            Lot = bBit ? DeviceLot.Lot16 : DeviceLot.Lot1;
            InputUnit = bBit ? DeviceInputUnit.BitDeviceUnit : DeviceInputUnit.WordDeviceUnit;
            DeviceRange = new ValueRange<uint>(0, max);
            ExcludeDeviceRange = null;
        }

        public bool IsEmpty
        {
            // A default-constructed value has a null name, so it counts as empty.
            get { return string.IsNullOrEmpty(DeviceName); }
        }
    }

    /// <summary>A partner kind and the devices it offers.</summary>
    internal struct ST_WNDINFO_COMM_TARGET
    {
        public string TargetName;
        public uint TargetUnitKind;
        public string Description;
        /// <summary>
        /// Setup sets this to true only for the Modbus partner.
        /// </summary>
        public bool MaskPLCNo;
        public List<ST_WNDINFO_DEVINFO> TransBitDevice;
        public List<ST_WNDINFO_DEVINFO> TransWordDevice;
    }

    /// <summary>Format data of the window, shared by every row.</summary>
    internal struct ST_WNDINFO
    {
        /// <summary>
        /// Every field keeps its default, with null lists, until Setup runs. Copying this struct
        /// copies the list references, so all copies share the same lists.
        /// </summary>
        public uint RegistMaxCount;
        public uint CommentMaxLen;
        public uint HostUnitID;
        public uint CommSettingMaxCh1;
        public uint CommSettingMaxCh2;
        public string Description;
        public string CommStartWaitTimeDescription;
        public List<ST_WNDINFO_COMBO> ConnectPatternCombo;
        public List<ST_WNDINFO_COMBO> CommSettingCombo;
        public List<ST_WNDINFO_COMBO> PLCNoCombo;
        public List<ST_WNDINFO_DEVINFO> HostTransBitDevice;
        public List<ST_WNDINFO_DEVINFO> HostTransWordDevice;
        public List<ST_WNDINFO_COMM_TARGET> CommTarget;

        /// <summary>Fills the format data for the serial unit.</summary>
        public void Setup(SerialUnitType serialUnit)
        {
            RegistMaxCount = 512;
            // Half of the byte count, so 64 comment bytes would allow 32 characters.
            CommentMaxLen = ST_PARAMETER_ITEM.CommentBytes / 2;
            HostUnitID = TargetUnitKind.Host;
            // The two-channel units share the settings between their channels; each channel
            // may hold half of them.
            CommSettingMaxCh1 = RegistMaxCount / 2;
            // With 512 registrations, each channel may hold 256.
            CommSettingMaxCh2 = RegistMaxCount / 2;
            Description = "Set the data the CPU exchanges with its partners over the serial unit.";
            CommStartWaitTimeDescription = "Time to wait after start-up before the first communication (s).";

            ConnectPatternCombo = new List<ST_WNDINFO_COMBO>
            {
                new ST_WNDINFO_COMBO("Read", 0),
                new ST_WNDINFO_COMBO("Write", 1),
            };
            CommSettingCombo = new List<ST_WNDINFO_COMBO>
            {
                new ST_WNDINFO_COMBO("On request", CPUDataTiming.CommRequest),
                new ST_WNDINFO_COMBO("Fixed interval", CPUDataTiming.CommRegular),
            };
            // Entry 0 is the empty choice with id 0, and "CPU No.1" to "CPU No.4" get ids 1 to 4,
            // so each id equals its number.
            PLCNoCombo = new List<ST_WNDINFO_COMBO>();
            PLCNoCombo.Add(new ST_WNDINFO_COMBO(SimpleCPUExt.EmptyCombo, 0));
            for (uint no = 1; no <= 4; no++)
            {
                PLCNoCombo.Add(new ST_WNDINFO_COMBO("CPU No." + no, no));
            }

            // Every call builds new lists, so the host's devices and the Serial CPU partner's
            // devices are separate objects even though they start equal.
            HostTransBitDevice = CpuBitDevices();
            HostTransWordDevice = CpuWordDevices();

            // The order of this list sets the dialog's combo indices: partner i appears as item i
            // + 1. The host is not in it.
            CommTarget = new List<ST_WNDINFO_COMM_TARGET>
            {
                new ST_WNDINFO_COMM_TARGET
                {
                    TargetName = "Serial CPU",
                    TargetUnitKind = TargetUnitKind.SerialCpu,
                    Description = "A CPU reached through its serial port.",
                    MaskPLCNo = false,
                    TransBitDevice = CpuBitDevices(),
                    TransWordDevice = CpuWordDevices(),
                },
                new ST_WNDINFO_COMM_TARGET
                {
                    TargetName = "Modbus RTU",
                    TargetUnitKind = TargetUnitKind.ModbusRtu,
                    Description = "A Modbus RTU slave; area code 0 broadcasts.",
                    MaskPLCNo = true,
                    TransBitDevice = new List<ST_WNDINFO_DEVINFO>
                    {
                        new ST_WNDINFO_DEVINFO("Coil", 21, Radix.Radix_10, true, 65535),
                        new ST_WNDINFO_DEVINFO("Input", 22, Radix.Radix_10, true, 65535),
                    },
                    TransWordDevice = new List<ST_WNDINFO_DEVINFO>
                    {
                        new ST_WNDINFO_DEVINFO("HoldingRegister", 31, Radix.Radix_10, false, 65535),
                        new ST_WNDINFO_DEVINFO("InputRegister", 32, Radix.Radix_10, false, 65535),
                    },
                },
            };
        }

        /// <summary>
        /// X, Y and B are numbered in hexadecimal and M in decimal, and each allows addresses from
        /// 0 up to the given maximum.
        /// </summary>
        private static List<ST_WNDINFO_DEVINFO> CpuBitDevices()
        {
            return new List<ST_WNDINFO_DEVINFO>
            {
                new ST_WNDINFO_DEVINFO("X", 1, Radix.Radix_16, true, 0x2FFF),
                new ST_WNDINFO_DEVINFO("Y", 2, Radix.Radix_16, true, 0x2FFF),
                new ST_WNDINFO_DEVINFO("M", 3, Radix.Radix_10, true, 32767),
                new ST_WNDINFO_DEVINFO("B", 4, Radix.Radix_16, true, 0x7FFF),
            };
        }

        /// <summary>
        /// Word devices, built fresh on each call like the bit list.
        /// </summary>
        private static List<ST_WNDINFO_DEVINFO> CpuWordDevices()
        {
            return new List<ST_WNDINFO_DEVINFO>
            {
                new ST_WNDINFO_DEVINFO("D", 11, Radix.Radix_10, false, 18431),
                new ST_WNDINFO_DEVINFO("W", 12, Radix.Radix_16, false, 0x1FFF),
                new ST_WNDINFO_DEVINFO("R", 13, Radix.Radix_10, false, 32767),
            };
        }
    }
}
