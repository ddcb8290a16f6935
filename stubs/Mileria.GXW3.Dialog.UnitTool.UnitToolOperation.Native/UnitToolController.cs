// Stand-in for the controller that the maker's native unit tool layer (the DZ client behind the
// unit tool common operation controllers, parts 320 and 321) talks to. It reaches no device: the
// connected controller is kept in memory (its devices, the buffer memory of its intelligent units,
// the units it carries, its CPU state and system information), and every call reads or changes it.
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup
{
    /// <summary>One intelligent unit mounted on the simulated controller.</summary>
    public sealed class UnitToolUnit
    {
        public string UnitName = string.Empty;
        public string DeviceModel = string.Empty;
        public uint ProperCode;
        public uint CorrProperCode;
        public uint AdpNo;
        public uint ChCnt;
        public int StartIO;
        public int SlotNo;
        public int UnitNo;
        public uint[] CorrProperCodes = new uint[0];
        public bool VersionFlag;
        public bool Writable = true;

        /// <summary>The start I/O as the selection dialog shows it (hex, four digits).</summary>
        public string StartIOString
        {
            get { return string.Format("{0:X4}", StartIO); }
        }
    }

    /// <summary>The connected controller, as the native layer sees it.</summary>
    public sealed class UnitToolController
    {
        /// <summary>The controller the unit tools are connected to; its units and devices are read
        /// from the file UNITTOOL_CONTROLLER_STATE names, when set.</summary>
        public static UnitToolController Current = Load(Environment.GetEnvironmentVariable("UNITTOOL_CONTROLLER_STATE"));

        /// <summary>Reads a controller from lines "unit PROPERCODE STARTIO SLOT NAME" (codes and I/O
        /// in hex) and "device NAME VALUE"; '#' starts a comment. No file: an empty controller.</summary>
        public static UnitToolController Load(string path)
        {
            UnitToolController controller = new UnitToolController();
            if (string.IsNullOrEmpty(path) || !System.IO.File.Exists(path))
            {
                return controller;
            }
            foreach (string line in System.IO.File.ReadAllLines(path))
            {
                string[] f = line.Split(new[] { '#' }, 2)[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length >= 5 && f[0] == "unit")
                {
                    controller.Units.Add(new UnitToolUnit
                    {
                        ProperCode = Convert.ToUInt32(f[1], 16),
                        StartIO = Convert.ToInt32(f[2], 16),
                        SlotNo = int.Parse(f[3]),
                        UnitNo = Convert.ToInt32(f[2], 16) >> 4,
                        ChCnt = (uint)(Convert.ToInt32(f[2], 16) >> 4),
                        UnitName = f[4],
                        DeviceModel = f[4],
                    });
                }
                else if (f.Length >= 3 && f[0] == "device")
                {
                    controller.TryWrite(f[1], ulong.Parse(f[2]));
                }
                else if (f.Length >= 4 && f[0] == "sysmon")
                {
                    // sysmon INFONO SLOT BYTES(hex, two digits a byte): a system monitor block.
                    byte[] block = new byte[f[3].Length / 2];
                    for (int i = 0; i < block.Length; i++)
                    {
                        block[i] = Convert.ToByte(f[3].Substring(i * 2, 2), 16);
                    }
                    controller.SystemMonitorData[SystemKey(ushort.Parse(f[1]), int.Parse(f[2]))] = block;
                }
            }
            return controller;
        }

        /// <summary>Return code of a call that succeeded.</summary>
        public const int Ok = 0;
        /// <summary>Error code of a device name the controller does not hold.</summary>
        public const int ErrDevice = 0x4030;
        /// <summary>Error code of a call made out of order (run without open, read without area).</summary>
        public const int ErrSequence = 0x4031;
        /// <summary>Error code of a unit or information block the controller does not hold.</summary>
        public const int ErrNoUnit = 0x4032;

        public readonly Dictionary<string, ulong> Devices = new Dictionary<string, ulong>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<int, byte[]> BufferMemory = new Dictionary<int, byte[]>();
        public readonly List<UnitToolUnit> Units = new List<UnitToolUnit>();
        public readonly Dictionary<long, byte[]> SystemInformation = new Dictionary<long, byte[]>();
        /// <summary>System monitor data by (information number, slot).</summary>
        public readonly Dictionary<long, byte[]> SystemMonitorData = new Dictionary<long, byte[]>();
        /// <summary>Files of the controller's drives by (drive, name); a transfer reads and writes them.</summary>
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        public int CpuStatus;
        public int CpuCount = 1;
        public int CpuNo = 1;
        public uint CpuSystem;
        public uint ExtCpuCode;
        public bool Connected = true;

        /// <summary>Reads a device; "U2\G69.A" is bit A of the word U2\G69.</summary>
        public bool TryRead(string device, out ulong value)
        {
            value = 0;
            string word;
            int bit;
            if (!Split(device, out word, out bit))
            {
                return false;
            }
            ulong w;
            Devices.TryGetValue(word, out w);
            value = bit < 0 ? w : (w >> bit) & 1UL;
            return true;
        }

        public bool TryWrite(string device, ulong value)
        {
            string word;
            int bit;
            if (!Split(device, out word, out bit))
            {
                return false;
            }
            if (bit < 0)
            {
                Devices[word] = value;
            }
            else
            {
                ulong w;
                Devices.TryGetValue(word, out w);
                Devices[word] = (value & 1UL) != 0 ? w | (1UL << bit) : w & ~(1UL << bit);
            }
            return true;
        }

        private static bool Split(string device, out string word, out int bit)
        {
            word = (device ?? string.Empty).Trim();
            bit = -1;
            if (word.Length < 2 || !char.IsLetter(word[0]))
            {
                return false;
            }
            int dot = word.LastIndexOf('.');
            if (dot > 0)
            {
                try
                {
                    bit = Convert.ToInt32(word.Substring(dot + 1), 16);
                }
                catch (FormatException)
                {
                    return false;
                }
                word = word.Substring(0, dot);
            }
            return bit < 64;
        }

        /// <summary>The buffer memory of the unit at startIO, grown to hold byteEnd bytes.</summary>
        public byte[] Buffer(int startIO, int byteEnd)
        {
            byte[] memory;
            if (!BufferMemory.TryGetValue(startIO, out memory))
            {
                memory = new byte[0];
            }
            if (memory.Length < byteEnd)
            {
                Array.Resize(ref memory, byteEnd);
            }
            BufferMemory[startIO] = memory;
            return memory;
        }

        public static long SystemKey(ushort systemNo, int unitNo)
        {
            return ((long)systemNo << 32) | (uint)unitNo;
        }
    }
}
