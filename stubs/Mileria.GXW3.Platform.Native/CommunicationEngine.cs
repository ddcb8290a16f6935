// Stand-in for the maker's native communication service and its data navigators, and for the
// controller device they talk to: each navigator is a native block whose address the proxies
// keep; each connection's device memory (bits and 16-bit words, by device name) is kept in the
// process, so a value written reads back. Operations the stand-in has no device for fail with
// NotSupported rather than answering.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Platform.Native
{
    public class DeviceMemory
    {
        private readonly Dictionary<string, ushort> m_words = new Dictionary<string, ushort>();
        private readonly Dictionary<string, ushort> m_bits = new Dictionary<string, ushort>();

        /// <summary>
        /// The device names of a request: a list split at line breaks, commas, semicolons or
        /// spaces; a single name with a longer length means consecutive devices from it.
        /// </summary>
        public static List<string> Expand(string devices, int count, int width)
        {
            List<string> names = new List<string>();
            if (count <= 0 || string.IsNullOrEmpty(devices)) return names;
            string[] parts = devices.Split(new char[] { '\n', '\r', ',', ';', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length >= count)
            {
                for (int i = 0; i < count; i++) names.Add(parts[i].ToUpperInvariant());
                return names;
            }
            string first = parts.Length > 0 ? parts[0].ToUpperInvariant() : string.Empty;
            int digits = first.Length;
            while (digits > 0 && char.IsDigit(first[digits - 1])) digits--;
            int start;
            if (digits == first.Length || !int.TryParse(first.Substring(digits), out start)) return null;
            for (int i = 0; i < count; i++) names.Add(first.Substring(0, digits) + (start + i * width));
            return names;
        }

        private static string Next(string name, int offset)
        {
            int digits = name.Length;
            while (digits > 0 && char.IsDigit(name[digits - 1])) digits--;
            return name.Substring(0, digits) + (int.Parse(name.Substring(digits)) + offset);
        }

        public ushort ReadBit(string name)
        {
            lock (this) { ushort v; return m_bits.TryGetValue(name, out v) ? v : (ushort)0; }
        }

        public void WriteBit(string name, ushort value)
        {
            lock (this) { m_bits[name] = (ushort)(value != 0 ? 1 : 0); }
        }

        /// <summary>Reads width consecutive 16-bit words from name, lowest first.</summary>
        public ulong ReadWords(string name, int width)
        {
            ulong value = 0;
            lock (this)
            {
                for (int i = 0; i < width; i++)
                {
                    ushort w;
                    m_words.TryGetValue(i == 0 ? name : Next(name, i), out w);
                    value |= (ulong)w << (16 * i);
                }
            }
            return value;
        }

        public void WriteWords(string name, int width, ulong value)
        {
            lock (this)
            {
                for (int i = 0; i < width; i++) m_words[i == 0 ? name : Next(name, i)] = (ushort)(value >> (16 * i));
            }
        }
    }

    public class DataNavigator
    {
        public readonly int GroupID;
        public readonly int ConnectID;
        public readonly IntPtr Handle;
        public readonly DeviceMemory Device;
        /// <summary>The devices registered for monitoring (bit, word, dword, qword lists).</summary>
        public readonly List<string>[] Monitored = { new List<string>(), new List<string>(), new List<string>(), new List<string>() };
        public bool MonitorRunning;
        /// <summary>The navigator's settings (connection, drive, ...), by name, as they were set.</summary>
        public readonly Dictionary<string, object> Settings = new Dictionary<string, object>();
        public int LastError;

        public DataNavigator(int groupID, int connectID, IntPtr handle, DeviceMemory device)
        {
            GroupID = groupID;
            ConnectID = connectID;
            Handle = handle;
            Device = device;
        }

        /// <summary>Reads the devices named for each width into the arrays; 0 or an error code.</summary>
        public int Read(uint bitLength, uint wordLength, uint dwordLength, uint qwordLength,
            string bitDevice, string wordDevice, string dwordDevice, string qwordDevice,
            ref ushort[] bits, ref ushort[] words, ref uint[] dwords, ref ulong[] qwords)
        {
            List<string> b = DeviceMemory.Expand(bitDevice, (int)bitLength, 1);
            List<string> w = DeviceMemory.Expand(wordDevice, (int)wordLength, 1);
            List<string> d = DeviceMemory.Expand(dwordDevice, (int)dwordLength, 2);
            List<string> q = DeviceMemory.Expand(qwordDevice, (int)qwordLength, 4);
            if (b == null || w == null || d == null || q == null) return LastError = CommunicationEngine.BadDevice;
            if (bits == null || bits.Length < b.Count) bits = new ushort[b.Count];
            if (words == null || words.Length < w.Count) words = new ushort[w.Count];
            if (dwords == null || dwords.Length < d.Count) dwords = new uint[d.Count];
            if (qwords == null || qwords.Length < q.Count) qwords = new ulong[q.Count];
            for (int i = 0; i < b.Count; i++) bits[i] = Device.ReadBit(b[i]);
            for (int i = 0; i < w.Count; i++) words[i] = (ushort)Device.ReadWords(w[i], 1);
            for (int i = 0; i < d.Count; i++) dwords[i] = (uint)Device.ReadWords(d[i], 2);
            for (int i = 0; i < q.Count; i++) qwords[i] = Device.ReadWords(q[i], 4);
            return LastError = 0;
        }

        /// <summary>Writes the arrays to the devices named for each width; 0 or an error code.</summary>
        public int Write(uint bitLength, uint wordLength, uint dwordLength, uint qwordLength,
            string bitDevice, string wordDevice, string dwordDevice, string qwordDevice,
            ushort[] bits, ushort[] words, uint[] dwords, ulong[] qwords)
        {
            List<string> b = DeviceMemory.Expand(bitDevice, (int)bitLength, 1);
            List<string> w = DeviceMemory.Expand(wordDevice, (int)wordLength, 1);
            List<string> d = DeviceMemory.Expand(dwordDevice, (int)dwordLength, 2);
            List<string> q = DeviceMemory.Expand(qwordDevice, (int)qwordLength, 4);
            if (b == null || w == null || d == null || q == null) return LastError = CommunicationEngine.BadDevice;
            for (int i = 0; i < b.Count && i < bits.Length; i++) Device.WriteBit(b[i], bits[i]);
            for (int i = 0; i < w.Count && i < words.Length; i++) Device.WriteWords(w[i], 1, words[i]);
            for (int i = 0; i < d.Count && i < dwords.Length; i++) Device.WriteWords(d[i], 2, dwords[i]);
            for (int i = 0; i < q.Count && i < qwords.Length; i++) Device.WriteWords(q[i], 4, qwords[i]);
            return LastError = 0;
        }

        /// <summary>Records and returns the error of an operation the stand-in cannot run.</summary>
        public int Unsupported()
        {
            return LastError = CommunicationEngine.NotSupported;
        }
    }

    public static class CommunicationEngine
    {
        /// <summary>The error of an operation the stand-in has no device for.</summary>
        public const int NotSupported = 0x01800001;
        /// <summary>The error of a device name the stand-in cannot resolve.</summary>
        public const int BadDevice = 0x01800002;

        private static readonly Dictionary<long, DataNavigator> s_navigators = new Dictionary<long, DataNavigator>();
        private static readonly Dictionary<IntPtr, DataNavigator> s_byHandle = new Dictionary<IntPtr, DataNavigator>();
        private static readonly Dictionary<int, DeviceMemory> s_devices = new Dictionary<int, DeviceMemory>();
        private static IntPtr s_server;

        private static long Key(int groupID, int connectID)
        {
            return ((long)groupID << 32) | (uint)connectID;
        }

        /// <summary>The navigator manager (one for the process).</summary>
        public static IntPtr Server
        {
            get { lock (s_navigators) { if (s_server == IntPtr.Zero) s_server = Marshal.AllocHGlobal(4); return s_server; } }
        }

        public static DataNavigator Create(int groupID, int connectID)
        {
            lock (s_navigators)
            {
                DataNavigator navi;
                if (s_navigators.TryGetValue(Key(groupID, connectID), out navi)) return navi;
                DeviceMemory device;
                if (!s_devices.TryGetValue(connectID, out device)) s_devices[connectID] = device = new DeviceMemory();
                navi = new DataNavigator(groupID, connectID, Marshal.AllocHGlobal(4), device);
                s_navigators[Key(groupID, connectID)] = navi;
                s_byHandle[navi.Handle] = navi;
                return navi;
            }
        }

        public static DataNavigator Get(int groupID, int connectID)
        {
            lock (s_navigators) { DataNavigator n; return s_navigators.TryGetValue(Key(groupID, connectID), out n) ? n : null; }
        }

        /// <summary>The navigator behind a native address the proxies hold, or null.</summary>
        public static DataNavigator FromHandle(IntPtr handle)
        {
            lock (s_navigators) { DataNavigator n; return s_byHandle.TryGetValue(handle, out n) ? n : null; }
        }

        public static bool Delete(int groupID, int connectID)
        {
            lock (s_navigators)
            {
                DataNavigator navi;
                if (!s_navigators.TryGetValue(Key(groupID, connectID), out navi)) return false;
                s_navigators.Remove(Key(groupID, connectID));
                s_byHandle.Remove(navi.Handle);
                Marshal.FreeHGlobal(navi.Handle);
                return true;
            }
        }

        /// <summary>The text for an error code of the stand-in.</summary>
        public static string Message(uint code)
        {
            switch ((int)code)
            {
                case 0: return string.Empty;
                case NotSupported: return "The communication service cannot run this operation without a controller.";
                case BadDevice: return "The device name is not valid.";
                default: return "Communication error 0x" + code.ToString("X8") + ".";
            }
        }
    }
}
