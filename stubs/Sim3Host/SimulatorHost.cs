// Stand-in for the simulator host process (the simulated controllers the simulator I/O programs
// talk to). It keeps the started systems, their CPUs and device values in this process; when the
// environment variable SIM3_HOST_STATE names a file, the state is read from it on each use and
// written back after each change, so separate program runs share one simulator as they would the
// real host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Sim3Host
{
    /// <summary>One simulated CPU: its model, the project attached to it, its lamps and devices.</summary>
    public class SimCpu
    {
        public ushort CpuType;
        public string ProjectName = "";
        public bool Run, Err, Mode, User;
        public readonly Dictionary<string, int> Devices = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>One started system: its operating mode, its unit layout (serialized) and its CPUs.</summary>
    public class SimSystem
    {
        public byte No;
        /// <summary>1 while the system can be operated on its own.</summary>
        public int Mode = 1;
        public string Config = "";
        public readonly SortedDictionary<int, SimCpu> Cpus = new SortedDictionary<int, SimCpu>();
    }

    public static class SimulatorHost
    {
        private static SortedDictionary<int, SimSystem> _systems;
        private static readonly object _lock = new object();

        private static string StatePath { get { return Environment.GetEnvironmentVariable("SIM3_HOST_STATE"); } }

        private static SortedDictionary<int, SimSystem> Systems
        {
            get
            {
                if (_systems == null || !string.IsNullOrEmpty(StatePath))
                {
                    _systems = new SortedDictionary<int, SimSystem>();
                    Load();
                }
                return _systems;
            }
        }

        /// <summary>The started system with this number, or null.</summary>
        public static SimSystem GetSystem(int sys)
        {
            lock (_lock)
            {
                SimSystem s;
                return Systems.TryGetValue(sys, out s) ? s : null;
            }
        }

        /// <summary>The CPU of a started system, or null.</summary>
        public static SimCpu GetCpu(int sys, int cpu)
        {
            SimSystem s = GetSystem(sys);
            SimCpu c = null;
            if (s != null)
            {
                lock (_lock) { s.Cpus.TryGetValue(cpu, out c); }
            }
            return c;
        }

        /// <summary>Starts (or restarts) a system with the given unit layout.</summary>
        public static SimSystem StartSystem(int sys, string config)
        {
            lock (_lock)
            {
                SimSystem s = new SimSystem { No = (byte)sys, Config = config ?? "" };
                Systems[sys] = s;
                Save();
                return s;
            }
        }

        /// <summary>Adds a CPU of the given model to a started system.</summary>
        public static SimCpu AddCpu(int sys, int cpu, ushort cpuType)
        {
            lock (_lock)
            {
                SimCpu c = new SimCpu { CpuType = cpuType };
                Systems[sys].Cpus[cpu] = c;
                Save();
                return c;
            }
        }

        public static void StopSystem(int sys)
        {
            lock (_lock) { Systems.Remove(sys); }
            Save();
        }

        /// <summary>Drops every system (and, with no state file, all state).</summary>
        public static void Reset()
        {
            lock (_lock) { _systems = null; }
        }

        /// <summary>Writes the state to the state file, when one is named.</summary>
        public static void Save()
        {
            string path = StatePath;
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            StringBuilder sb = new StringBuilder();
            lock (_lock)
            {
                foreach (SimSystem s in (_systems ?? Systems).Values)
                {
                    sb.AppendFormat("SYS\t{0}\t{1}\t{2}\n", s.No, s.Mode, s.Config);
                    foreach (KeyValuePair<int, SimCpu> c in s.Cpus)
                    {
                        sb.AppendFormat("CPU\t{0}\t{1}\t{2:X4}\t{3}\t{4}\n", s.No, c.Key, c.Value.CpuType,
                            (c.Value.Run ? 1 : 0) | (c.Value.Err ? 2 : 0) | (c.Value.Mode ? 4 : 0) | (c.Value.User ? 8 : 0), c.Value.ProjectName);
                        foreach (KeyValuePair<string, int> d in c.Value.Devices)
                        {
                            sb.AppendFormat("DEV\t{0}\t{1}\t{2}\t{3}\n", s.No, c.Key, d.Key, d.Value);
                        }
                    }
                }
            }
            File.WriteAllText(path, sb.ToString());
        }

        private static void Load()
        {
            string path = StatePath;
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(path))
            {
                string[] f = line.Split('\t');
                switch (f[0])
                {
                    case "SYS":
                        _systems[int.Parse(f[1])] = new SimSystem { No = byte.Parse(f[1]), Mode = int.Parse(f[2]), Config = f[3] };
                        break;
                    case "CPU":
                        int lamps = int.Parse(f[4]);
                        _systems[int.Parse(f[1])].Cpus[int.Parse(f[2])] = new SimCpu
                        {
                            CpuType = Convert.ToUInt16(f[3], 16),
                            Run = (lamps & 1) != 0, Err = (lamps & 2) != 0, Mode = (lamps & 4) != 0, User = (lamps & 8) != 0,
                            ProjectName = f[5]
                        };
                        break;
                    case "DEV":
                        _systems[int.Parse(f[1])].Cpus[int.Parse(f[2])].Devices[f[3]] = int.Parse(f[4]);
                        break;
                }
            }
        }
    }
}
