// Stand-in for one connection of the maker's native unit tool layer (the DZ client a unit tool
// common operation controller proxy holds): the unit chosen in its selection dialog, the open
// device read/write sessions, the buffer memory transfer areas and the random device registration,
// all answered from the simulated controller (UnitToolController.Current).
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup
{
    public sealed partial class UnitToolSession
    {
        public const int IDOK = 1;
        public const int IDCANCEL = 2;

        public UnitToolController Controller = UnitToolController.Current;
        public string Title = string.Empty;
        public uint[] CodeFilter = new uint[0];
        public bool WritableOnly;
        public UnitToolUnit Selected = new UnitToolUnit();
        public bool Initialized;
        public bool ReadOpen;
        public bool WriteOpen;
        public uint LastError;
        public int ReadStartIO, ReadAddress, ReadSize, ReadOffset = -1;
        public int WriteStartIO, WriteAddress, WriteOffset = -1;
        public bool TransferOpen;
        public int TransferPosition;
        public readonly List<string>[] RandomDevices = { new List<string>(), new List<string>(), new List<string>(), new List<string>() };
        public bool RandomCreated;
        public bool RandomRunning;

        private bool Fail(int code, ref int returnCode)
        {
            LastError = (uint)code;
            returnCode = code;
            return false;
        }

        private bool Done(ref int returnCode)
        {
            returnCode = UnitToolController.Ok;
            return true;
        }

        public bool Initialize()
        {
            Initialized = true;
            return true;
        }

        public void SetCodeFilter(uint[] codes, bool writableOnly)
        {
            CodeFilter = codes ?? new uint[0];
            WritableOnly = writableOnly;
        }

        /// <summary>The unit selection dialog: the first unit of the controller that the code filter
        /// admits is chosen (IDOK); with none, IDCANCEL.</summary>
        public int DoModal()
        {
            foreach (UnitToolUnit unit in Controller.Units)
            {
                if ((CodeFilter.Length == 0 || Array.IndexOf(CodeFilter, unit.ProperCode) >= 0) && (!WritableOnly || unit.Writable))
                {
                    Selected = unit;
                    return IDOK;
                }
            }
            return IDCANCEL;
        }

        public bool SetInitialParameter(ref int returnCode)
        {
            if (!Initialized || !Controller.Connected)
            {
                return Fail(UnitToolController.ErrSequence, ref returnCode);
            }
            return Done(ref returnCode);
        }

        public bool WhoAreYou(ref int cpuCnt, ref int cpuNo, ref uint cpuSystem, ref uint extCpuCode, ref int returnCode)
        {
            if (!Controller.Connected)
            {
                return Fail(UnitToolController.ErrSequence, ref returnCode);
            }
            cpuCnt = Controller.CpuCount;
            cpuNo = Controller.CpuNo;
            cpuSystem = Controller.CpuSystem;
            extCpuCode = Controller.ExtCpuCode;
            return Done(ref returnCode);
        }

        public bool Open(bool write, bool open, ref int returnCode)
        {
            if (write)
            {
                WriteOpen = open;
            }
            else
            {
                ReadOpen = open;
            }
            return Done(ref returnCode);
        }

        /// <summary>Lists the device names of one width: names separated by line breaks or NUL characters, or one name
        /// followed by the next (count - 1) devices of the same kind.</summary>
        public static List<string> Names(string devices, ulong count)
        {
            List<string> names = new List<string>();
            foreach (string name in (devices ?? string.Empty).Split(new[] { '\n', '\r', '\0' }, StringSplitOptions.RemoveEmptyEntries))
            {
                names.Add(name.Trim());
            }
            if (names.Count == 1 && count > 1)
            {
                string first = names[0];
                int digits = first.Length;
                while (digits > 0 && char.IsDigit(first[digits - 1]))
                {
                    digits--;
                }
                if (digits < first.Length)
                {
                    long number = long.Parse(first.Substring(digits));
                    for (ulong i = 1; i < count; i++)
                    {
                        names.Add(first.Substring(0, digits) + (number + (long)i));
                    }
                }
            }
            return names;
        }

        private bool ReadList(ulong count, string devices, ushort[] into16, ulong[] into64, ref int returnCode)
        {
            if (count == 0)
            {
                return true;
            }
            List<string> names = Names(devices, count);
            if ((ulong)names.Count < count || (into16 != null && (ulong)into16.Length < count) || (into64 != null && (ulong)into64.Length < count))
            {
                return Fail(UnitToolController.ErrDevice, ref returnCode);
            }
            for (ulong i = 0; i < count; i++)
            {
                ulong value;
                if (!Controller.TryRead(names[(int)i], out value))
                {
                    return Fail(UnitToolController.ErrDevice, ref returnCode);
                }
                if (into16 != null)
                {
                    into16[i] = (ushort)value;
                }
                else
                {
                    into64[i] = value;
                }
            }
            return true;
        }

        private bool WriteList(ulong count, string devices, ushort[] from16, ulong[] from64, ref int returnCode)
        {
            if (count == 0)
            {
                return true;
            }
            List<string> names = Names(devices, count);
            if ((ulong)names.Count < count || (from16 != null && (ulong)from16.Length < count) || (from64 != null && (ulong)from64.Length < count))
            {
                return Fail(UnitToolController.ErrDevice, ref returnCode);
            }
            for (ulong i = 0; i < count; i++)
            {
                if (!Controller.TryWrite(names[(int)i], from16 != null ? from16[i] : from64[i]))
                {
                    return Fail(UnitToolController.ErrDevice, ref returnCode);
                }
            }
            return true;
        }

        private static void Fit(ref ushort[] list, ulong count)
        {
            if (list == null || (ulong)list.Length < count)
            {
                list = new ushort[count];
            }
        }

        private static void Fit(ref ulong[] list, ulong count)
        {
            if (list == null || (ulong)list.Length < count)
            {
                list = new ulong[count];
            }
        }

        /// <summary>Reads the bit, word, double word and quad word devices given.</summary>
        public bool Read(ulong bits, ulong words, ulong dwords, ulong qwords, string bitDevice, string wordDevice, string dwordDevice, string qwordDevice,
            ref ushort[] bitValues, ref ushort[] wordValues, ref ulong[] dwordValues, ref ulong[] qwordValues, bool needOpen, ref int returnCode)
        {
            if (needOpen && !ReadOpen)
            {
                return Fail(UnitToolController.ErrSequence, ref returnCode);
            }
            Fit(ref bitValues, bits);
            Fit(ref wordValues, words);
            Fit(ref dwordValues, dwords);
            Fit(ref qwordValues, qwords);
            if (ReadList(bits, bitDevice, bitValues, null, ref returnCode) && ReadList(words, wordDevice, wordValues, null, ref returnCode)
                && ReadList(dwords, dwordDevice, null, dwordValues, ref returnCode) && ReadList(qwords, qwordDevice, null, qwordValues, ref returnCode))
            {
                return Done(ref returnCode);
            }
            return false;
        }

        /// <summary>Writes the bit, word, double word and quad word devices given.</summary>
        public bool Write(ulong bits, ulong words, ulong dwords, ulong qwords, string bitDevice, string wordDevice, string dwordDevice, string qwordDevice,
            ushort[] bitValues, ushort[] wordValues, ulong[] dwordValues, ulong[] qwordValues, bool needOpen, ref int returnCode)
        {
            if (needOpen && !WriteOpen)
            {
                return Fail(UnitToolController.ErrSequence, ref returnCode);
            }
            if (WriteList(bits, bitDevice, bitValues, null, ref returnCode) && WriteList(words, wordDevice, wordValues, null, ref returnCode)
                && WriteList(dwords, dwordDevice, null, dwordValues, ref returnCode) && WriteList(qwords, qwordDevice, null, qwordValues, ref returnCode))
            {
                return Done(ref returnCode);
            }
            return false;
        }

        /// <summary>Sets the special unit read area (byte address, size in bytes, byte offset) and
        /// starts its transfer: the next Reads return it.</summary>
        public bool SetReadArea(int startIO, int address, int size, int offset)
        {
            ReadStartIO = startIO;
            ReadAddress = address;
            ReadSize = size;
            ReadOffset = offset;
            TransferOpen = true;
            TransferPosition = 0;
            return true;
        }

        /// <summary>Sets the special unit write area (byte address, byte offset) and starts its
        /// transfer: the next Writes fill it.</summary>
        public bool SetWriteArea(int startIO, int address, int offset)
        {
            WriteStartIO = startIO;
            WriteAddress = address;
            WriteOffset = offset;
            TransferOpen = true;
            TransferPosition = 0;
            return true;
        }

        /// <summary>Opens a buffer memory transfer on the area set before; the size is the read
        /// area's.</summary>
        public bool OpenTransfer(ref int fileSize)
        {
            if (ReadOffset < 0 && WriteOffset < 0)
            {
                LastError = UnitToolController.ErrSequence;
                return false;
            }
            TransferOpen = true;
            TransferPosition = 0;
            fileSize = ReadOffset < 0 ? 0 : ReadSize;
            return true;
        }

        /// <summary>Reads the next bytes of the read area.</summary>
        public bool ReadTransfer(byte[] data, int size, ref int readSize)
        {
            if (!TransferOpen || ReadOffset < 0 || data == null)
            {
                LastError = UnitToolController.ErrSequence;
                return false;
            }
            int count = Math.Max(0, Math.Min(Math.Min(size, data.Length), ReadSize - TransferPosition));
            int start = ReadAddress + ReadOffset + TransferPosition;
            byte[] memory = Controller.Buffer(ReadStartIO, start + count);
            Array.Copy(memory, start, data, 0, count);
            TransferPosition += count;
            readSize = count;
            return true;
        }

        public bool WriteTransfer(byte[] data, int size)
        {
            if (!TransferOpen || WriteOffset < 0 || data == null || size > data.Length)
            {
                LastError = UnitToolController.ErrSequence;
                return false;
            }
            int start = WriteAddress + WriteOffset + TransferPosition;
            byte[] memory = Controller.Buffer(WriteStartIO, start + size);
            Array.Copy(data, 0, memory, start, size);
            TransferPosition += size;
            return true;
        }

        /// <summary>Ends the transfer and forgets its areas; with none open there is nothing to do.</summary>
        public bool CloseTransfer()
        {
            TransferOpen = false;
            ReadOffset = -1;
            WriteOffset = -1;
            return true;
        }

        /// <summary>The transfer runs at once: an open transfer is complete (100).</summary>
        public bool Progress(ref int progress)
        {
            if (!TransferOpen)
            {
                LastError = UnitToolController.ErrSequence;
                return false;
            }
            progress = 100;
            return true;
        }

        public bool RandomCreate(bool create, ref int returnCode)
        {
            RandomCreated = create;
            if (!create)
            {
                RandomRunning = false;
            }
            return Done(ref returnCode);
        }

        public bool RandomStart(ulong bits, ulong words, ulong dwords, ulong qwords, string bitDevice, string wordDevice, string dwordDevice, string qwordDevice, ref int returnCode)
        {
            if (!RandomCreated)
            {
                return Fail(UnitToolController.ErrSequence, ref returnCode);
            }
            ulong[] counts = { bits, words, dwords, qwords };
            string[] devices = { bitDevice, wordDevice, dwordDevice, qwordDevice };
            for (int i = 0; i < 4; i++)
            {
                List<string> names = counts[i] == 0 ? new List<string>() : Names(devices[i], counts[i]);
                if ((ulong)names.Count < counts[i])
                {
                    return Fail(UnitToolController.ErrDevice, ref returnCode);
                }
                RandomDevices[i] = names.GetRange(0, (int)counts[i]);
            }
            RandomRunning = true;
            return Done(ref returnCode);
        }

        /// <summary>The current values of the devices registered by RandomStart.</summary>
        public bool RandomGetValue(ref ulong bits, ref ulong words, ref ulong dwords, ref ulong qwords,
            ref ushort[] bitValues, ref ushort[] wordValues, ref ulong[] dwordValues, ref ulong[] qwordValues, ref int returnCode)
        {
            if (!RandomRunning)
            {
                return Fail(UnitToolController.ErrSequence, ref returnCode);
            }
            bits = (ulong)RandomDevices[0].Count;
            words = (ulong)RandomDevices[1].Count;
            dwords = (ulong)RandomDevices[2].Count;
            qwords = (ulong)RandomDevices[3].Count;
            return Read(bits, words, dwords, qwords, string.Join("\n", RandomDevices[0]), string.Join("\n", RandomDevices[1]),
                string.Join("\n", RandomDevices[2]), string.Join("\n", RandomDevices[3]), ref bitValues, ref wordValues, ref dwordValues, ref qwordValues, false, ref returnCode);
        }

        public bool RandomStop(bool deleteAll, ref int returnCode)
        {
            RandomRunning = false;
            if (deleteAll)
            {
                foreach (List<string> list in RandomDevices)
                {
                    list.Clear();
                }
            }
            return Done(ref returnCode);
        }

        public bool SystemInformation(ushort systemNo, int unitNo, ref int size, ref byte[] data, ref int returnCode)
        {
            byte[] block;
            if (!Controller.SystemInformation.TryGetValue(UnitToolController.SystemKey(systemNo, unitNo), out block))
            {
                return Fail(UnitToolController.ErrNoUnit, ref returnCode);
            }
            data = (byte[])block.Clone();
            size = block.Length;
            return Done(ref returnCode);
        }

        public static string Message(uint code)
        {
            return code == 0 ? string.Empty : string.Format("Unit tool communication error 0x{0:X4}", code);
        }

        /// <summary>The native layer shows the last error in a box; the stand-in writes it to stderr.</summary>
        public bool ShowLastError()
        {
            if (LastError == 0)
            {
                return false;
            }
            Console.Error.WriteLine(Message(LastError));
            return true;
        }
    }
}
