/*
 * Holds the native service pointer behind the device monitor proxy and per-window monitor state,
 * keyed by window number. A window only works after the native service holds a live pointer and
 * Initialize has created its Window record; every other call looks the window up through Find and
 * fails quietly (false, SystemError or no effect) when either is missing. A range monitor is set
 * up with CreateDataNavigator, then StartMonitor, then repeated ReadDevice calls. A random monitor
 * needs a navigator before StartMonitorRandom, and ReadDeviceRandom fills caller-supplied maps in
 * place.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Platform.Native;

// The parts of this mixed assembly the decompiler left out: the holder of the native service
// object (`NativeDeviceMonitorService`) and the device monitor controller behind the proxy. Each monitor window keeps its
// data navigator (the communication service stand-in's connection, whose device memory it reads),
// its monitored range, its random-monitor state, the program blocks registered for it and its
// safety-device flag.

namespace Mileria.GXW3.ServiceBus.Managed
{
    /// <summary>
    /// Wraps one native pointer. Validity is checked against a process-wide set, so disposing any
    /// instance that holds the same pointer makes every holder of it report empty.
    /// </summary>
    internal sealed class NativeDeviceMonitorService : IDisposable
    {
        /// <summary>
        /// Shared by all instances and guarded by locking on itself, because instances may assign
        /// and dispose on different threads.
        /// </summary>
        private static readonly HashSet<IntPtr> s_attached = new HashSet<IntPtr>();
        private IntPtr m_impl;

        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion { get; private set; }

        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion { get; private set; }

        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion { get; private set; }

        /// <summary>
        /// Releases any pointer held before, so an instance never keeps two pointers in the set; a
        /// zero pointer is stored but never registered, so the instance stays empty.
        /// </summary>
        public void Assign(IntPtr impl)
        {
            Dispose();
            m_impl = impl;
            lock (s_attached)
            {
                if (impl != IntPtr.Zero) s_attached.Add(impl);
            }
        }

        public bool IsEmpty()
        {
            lock (s_attached)
            {
                // Empty when nothing was assigned or when the pointer was removed from the shared
                // set by this or another instance's Dispose.
                return m_impl == IntPtr.Zero || !s_attached.Contains(m_impl);
            }
        }

        /// <summary>
        /// Safe to call repeatedly: removing zero or an already removed pointer changes nothing.
        /// </summary>
        public void Dispose()
        {
            lock (s_attached)
            {
                s_attached.Remove(m_impl);
            }
            m_impl = IntPtr.Zero;
        }
    }
}

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.DeviceMonitor
{
    public partial class DeviceMonitorControllerProxy
    {
        private const int Success = 0;
        private const int SystemError = -1;

        /// <summary>The bit device names (the others hold 16-bit words).</summary>
        private static readonly HashSet<string> BitDevices = new HashSet<string> { "X", "Y", "M", "L", "F", "V", "B", "S", "SB", "SM", "DX", "DY", "TS", "TC", "CS", "CC", "STS", "STC", "LTS", "LTC", "LCS", "LCC" };

        /// <summary>
        /// Monitor state of one window; a null Device means no range monitor is running.
        /// </summary>
        private sealed class Window
        {
            public DataNavigator Navigator;
            public string Device;
            public int Size;
            public bool TCType;
            public bool RandomRunning;
            public bool SafetyDevice;
            /// <summary>
            /// Program ID to registered file name; an ID is registered only when it has an entry
            /// here.
            /// </summary>
            public readonly Dictionary<int, string> Blocks = new Dictionary<int, string>();
            /// <summary>
            /// Program ID to program number, set only for IDs already present in Blocks.
            /// </summary>
            public readonly Dictionary<int, int> BlockNumbers = new Dictionary<int, int>();
        }

        private readonly Dictionary<int, Window> m_windows = new Dictionary<int, Window>();
        /// <summary>
        /// Shared by all windows, so program IDs are unique across the proxy; the first one handed
        /// out is 1.
        /// </summary>
        private int m_nextProgramID;

        public DeviceMonitorControllerProxy()
        {
            // The service starts with no pointer, so Initialize returns SystemError until a
            // pointer is assigned.
            m_lpcNative = new Mileria.GXW3.ServiceBus.Managed.NativeDeviceMonitorService();
        }

        /// <summary>
        /// Null when the native service is empty, even if the window was initialized earlier.
        /// </summary>
        private Window Find(int iWinNo)
        {
            Window w;
            return !m_lpcNative.IsEmpty() && m_windows.TryGetValue(iWinNo, out w) ? w : null;
        }

        /// <summary>
        /// Splits off the trailing decimal digits, for example "sm400" gives "SM" and 400, "TN0"
        /// gives "TN" and 0, and "X" with no digits gives "X" and -1.
        /// </summary>
        private static void Split(string name, out string prefix, out int number)
        {
            int digits = name.Length;
            while (digits > 0 && char.IsDigit(name[digits - 1])) digits--;
            prefix = name.Substring(0, digits).ToUpperInvariant();
            number = digits < name.Length ? int.Parse(name.Substring(digits)) : -1;
        }

        private static uint Read(DeviceMemory memory, string name, int words)
        {
            string prefix;
            int number;
            Split(name, out prefix, out number);
            // Bit devices are read as one bit; every other prefix is read as the given number of
            // words and narrowed to uint.
            return BitDevices.Contains(prefix) ? memory.ReadBit(prefix + number) : (uint)memory.ReadWords(prefix + number, words);
        }

        public virtual int Initialize(int iWinNo, ulong id)
        {
            if (m_lpcNative.IsEmpty()) return SystemError;
            // Replaces any earlier window with this number, dropping its navigator, range and
            // blocks.
            m_windows[iWinNo] = new Window();
            return Success;
        }

        public virtual void Terminate(int iWinNo)
        {
            // Works even when the native service is empty, since it does not go through Find.
            m_windows.Remove(iWinNo);
        }

        public virtual int CreateDataNavigator(int iWinNo, int lGroupID, int lCnctID)
        {
            Window w = Find(iWinNo);
            if (w == null) return SystemError;
            // A range monitor or random monitor needs this navigator, since their reads go through
            // its Device memory.
            w.Navigator = CommunicationEngine.Create(lGroupID, lCnctID);
            return Success;
        }

        public virtual bool StartMonitor(int iWinNo, string szDevice, int lMonitorSize, bool bTCType)
        {
            Window w = Find(iWinNo);
            string prefix;
            int number;
            if (w == null || w.Navigator == null || string.IsNullOrEmpty(szDevice) || lMonitorSize <= 0) return false;
            Split(szDevice, out prefix, out number);
            // A device name without a trailing number, such as "D", cannot give a start address
            // and is refused.
            if (number < 0) return false;
            w.Device = szDevice;
            w.Size = lMonitorSize;
            w.TCType = bTCType;
            return true;
        }

        public virtual void StopMonitor(int iWinNo)
        {
            Window w = Find(iWinNo);
            // Clearing the device makes later ReadDevice calls return false; size and type are
            // kept until the next StartMonitor.
            if (w != null) w.Device = null;
        }

        /// <summary>
        /// The monitored range's values; for a timer/counter range (TN0, CN0, STN0, ...) also its
        /// contacts (TS0, ...) in listReadDataTCC and coils (TC0, ...) in listReadDataTCN.
        /// </summary>
        public virtual bool ReadDevice(int iWinNo, List<uint> listReadData, List<uint> listReadDataTCC, List<uint> listReadDataTCN)
        {
            Window w = Find(iWinNo);
            if (w == null || w.Device == null) return false;
            string prefix;
            int number;
            Split(w.Device, out prefix, out number);
            // Drops one trailing "N" to get the contact and coil prefixes, for example "TN0" gives
            // "T" so contacts are "TS0" and coils "TC0", and "STN5" gives "ST".
            string tc = prefix.EndsWith("N") ? prefix.Substring(0, prefix.Length - 1) : prefix;
            DeviceMemory memory = w.Navigator.Device;
            listReadData.Clear();
            // The contact and coil lists are left untouched for a non-timer/counter range, so
            // callers may pass lists they do not use.
            if (w.TCType)
            {
                listReadDataTCC.Clear();
                listReadDataTCN.Clear();
            }
            // Addresses count up in decimal from the start, for example D100 with size 3 reads
            // D100, D101 and D102, one word each.
            for (int i = 0; i < w.Size; i++)
            {
                listReadData.Add(Read(memory, prefix + (number + i), 1));
                if (w.TCType)
                {
                    listReadDataTCC.Add(memory.ReadBit(tc + "S" + (number + i)));
                    listReadDataTCN.Add(memory.ReadBit(tc + "C" + (number + i)));
                }
            }
            return true;
        }

        public virtual bool StartMonitorRandom(int iWinNo)
        {
            Window w = Find(iWinNo);
            if (w == null || w.Navigator == null) return false;
            w.RandomRunning = true;
            return true;
        }

        public virtual void StopMonitorRandom(int iWinNo)
        {
            Window w = Find(iWinNo);
            if (w != null) w.RandomRunning = false;
        }

        /// <summary>Fills the value of each device named in the four maps (bit, word, 2-word, 4-word: low 32 bits).</summary>
        public virtual bool ReadDeviceRandom(int iWinNo, Dictionary<string, uint> mapBitDevice, Dictionary<string, uint> mapWordDevice, Dictionary<string, uint> mapDWordDevice, Dictionary<string, uint> mapQWordDevice)
        {
            Window w = Find(iWinNo);
            // Without StartMonitorRandom this fails, which also guarantees the window has a
            // navigator.
            if (w == null || !w.RandomRunning) return false;
            DeviceMemory memory = w.Navigator.Device;
            Dictionary<string, uint>[] maps = { mapBitDevice, mapWordDevice, mapDWordDevice, mapQWordDevice };
            // Words per map in the same order as maps; the bit map's width is not used because
            // bits go through ReadBit.
            int[] widths = { 0, 1, 2, 4 };
            for (int m = 0; m < maps.Length; m++)
            {
                if (maps[m] == null) continue;
                // Iterates over a copy of the keys, since assigning map values while enumerating
                // Keys directly would end the enumeration with an exception.
                foreach (string name in new List<string>(maps[m].Keys))
                {
                    // Names are upper-cased only for the read; each map keeps its keys as the
                    // caller wrote them.
                    maps[m][name] = m == 0 ? memory.ReadBit(name.ToUpperInvariant()) : (uint)memory.ReadWords(name.ToUpperInvariant(), widths[m]);
                }
            }
            return true;
        }

        public virtual bool ProgramMonitorRegistBlock(int iWinNo, int iMode, string szFileName, out int iProgramID)
        {
            iProgramID = 0;
            Window w = Find(iWinNo);
            if (w == null || string.IsNullOrEmpty(szFileName)) return false;
            // On failure the out ID stays 0, which is never handed out; iMode is not stored.
            iProgramID = ++m_nextProgramID;
            w.Blocks[iProgramID] = szFileName;
            return true;
        }

        public virtual bool ProgramMonitorFreeBlock(int iWinNo, int iProgramID)
        {
            Window w = Find(iWinNo);
            if (w == null) return false;
            // Drops the program number too, so a freed ID leaves nothing behind; the result tells
            // whether the ID was registered.
            w.BlockNumbers.Remove(iProgramID);
            return w.Blocks.Remove(iProgramID);
        }

        public virtual bool SetProgramIDBlock(int iWinNo, int iProgramID, int iProgramNo)
        {
            Window w = Find(iWinNo);
            // A program number can only be attached to a registered ID.
            if (w == null || !w.Blocks.ContainsKey(iProgramID)) return false;
            w.BlockNumbers[iProgramID] = iProgramNo;
            return true;
        }

        public virtual void SetIsMonitorSafetyDevice(int iWinNo, bool bIsMonitorSafetyDevice)
        {
            Window w = Find(iWinNo);
            if (w != null) w.SafetyDevice = bIsMonitorSafetyDevice;
        }

        public virtual bool GetIsMonitorSafetyDevice(int iWinNo)
        {
            Window w = Find(iWinNo);
            // False for an unknown window as well as for a cleared flag.
            return w != null && w.SafetyDevice;
        }
    }
}
