// Stand-in for the maker's native monitor engine that part 145's proxies drive. It has no
// controller of its own: each service object the bus hands a proxy is opened as a numbered
// session holding the monitor's state in memory (running monitor types and windows, FB instances,
// the specified program, the random monitors with the devices they watch and the values last
// sampled, SFC step activity, auto scroll), and device values are read from and written to the
// simulated controller memory of the communication service stand-in (Platform.Native), through
// the data navigator of the function/sub-function pair a random monitor runs on.
using System;
using System.Collections.Generic;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Controller.Monitor.Native
{
    public sealed class RandomMonitor
    {
        public DataNavigator Navigator;
        /// <summary>The watched devices by width: bit, word, double word, quad word.</summary>
        public readonly List<string>[] Devices = { new List<string>(), new List<string>(), new List<string>(), new List<string>() };
        public ushort[] Bits = new ushort[0];
        public ushort[] Words = new ushort[0];
        public uint[] Dwords = new uint[0];
        public ulong[] Qwords = new ulong[0];
        public uint ErrorCode;

        /// <summary>Reads the watched devices' values from the controller; 0 or an error code.</summary>
        public uint Sample()
        {
            ErrorCode = (uint)Navigator.Read((uint)Devices[0].Count, (uint)Devices[1].Count, (uint)Devices[2].Count, (uint)Devices[3].Count,
                string.Join(",", Devices[0]), string.Join(",", Devices[1]), string.Join(",", Devices[2]), string.Join(",", Devices[3]),
                ref Bits, ref Words, ref Dwords, ref Qwords);
            return ErrorCode;
        }
    }

    public sealed class MonitorSession
    {
        public readonly HashSet<string> RunningTypes = new HashSet<string>();
        public readonly HashSet<ulong> WorkWindows = new HashSet<ulong>();
        public readonly Dictionary<ulong, KeyValuePair<string, ulong>> FbInstances = new Dictionary<ulong, KeyValuePair<string, ulong>>();
        public string SpecifiedProgram = string.Empty;
        public ushort SpecifiedProgramId;
        public bool ShowSpecifiedProgramMessage;
        public int ModifyValueLog;
        public readonly Dictionary<long, RandomMonitor> RandomMonitors = new Dictionary<long, RandomMonitor>();
        /// <summary>The random monitor started last: the controller a value is modified on.</summary>
        public RandomMonitor Current;
        public readonly HashSet<ulong> SfcOpen = new HashSet<ulong>();
        /// <summary>Step activity by program element and step name, as modified.</summary>
        public readonly Dictionary<ulong, Dictionary<string, uint>> StepActivity = new Dictionary<ulong, Dictionary<string, uint>>();
        public bool AutoScroll;
        public readonly HashSet<ulong> StopMonitorAtRunWrite = new HashSet<ulong>();
        public bool ActivatedSteps;

        public static long Key(int functionId, int subFunctionId)
        {
            return ((long)functionId << 32) | (uint)subFunctionId;
        }

        /// <summary>Starts a random monitor of the devices on the pair's data navigator.</summary>
        public bool StartRandom(int functionId, int subFunctionId, IList<string>[] devices)
        {
            var monitor = new RandomMonitor { Navigator = CommunicationEngine.Create(functionId, subFunctionId) };
            for (int i = 0; i < 4; i++)
            {
                if (devices[i] != null) monitor.Devices[i].AddRange(devices[i]);
            }
            if (monitor.Sample() != 0) return false;
            RandomMonitors[Key(functionId, subFunctionId)] = monitor;
            Current = monitor;
            return true;
        }

        public RandomMonitor FindRandom(int functionId, int subFunctionId)
        {
            RandomMonitor m;
            return RandomMonitors.TryGetValue(Key(functionId, subFunctionId), out m) ? m : null;
        }

        public bool StopRandom(int functionId, int subFunctionId)
        {
            RandomMonitor m = FindRandom(functionId, subFunctionId);
            if (m == null) return false;
            RandomMonitors.Remove(Key(functionId, subFunctionId));
            if (Current == m) Current = null;
            return true;
        }

        /// <summary>Samples every running random monitor once; false when none runs.</summary>
        public bool Update()
        {
            foreach (RandomMonitor m in RandomMonitors.Values) m.Sample();
            return RandomMonitors.Count != 0;
        }
    }

    public static class MonitorEngine
    {
        private static readonly Dictionary<uint, MonitorSession> s_sessions = new Dictionary<uint, MonitorSession>();
        private static uint s_nextHandle;
        private static int s_nextFunctionId = 0x100;

        /// <summary>Opens a session for the service object at impl; its handle (0 for none).</summary>
        public static uint Open(IntPtr impl)
        {
            if (impl == IntPtr.Zero) return 0;
            lock (s_sessions)
            {
                uint handle = ++s_nextHandle;
                s_sessions[handle] = new MonitorSession();
                return handle;
            }
        }

        public static void Release(uint handle)
        {
            lock (s_sessions) { s_sessions.Remove(handle); }
        }

        /// <summary>The open session behind a handle, or null.</summary>
        public static MonitorSession Get(uint handle)
        {
            lock (s_sessions) { MonitorSession s; return s_sessions.TryGetValue(handle, out s) ? s : null; }
        }

        /// <summary>A function id no random monitor of the process has used; its sub-function is 0.</summary>
        public static int NewFunctionId()
        {
            lock (s_sessions) { return s_nextFunctionId++; }
        }

        /// <summary>Samples the running random monitors of every session; false when none runs.</summary>
        public static bool UpdateAll()
        {
            List<MonitorSession> sessions;
            lock (s_sessions) { sessions = new List<MonitorSession>(s_sessions.Values); }
            bool any = false;
            foreach (MonitorSession s in sessions) any |= s.Update();
            return any;
        }
    }
}
