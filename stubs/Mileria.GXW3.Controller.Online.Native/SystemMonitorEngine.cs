// Stand-in for the maker's native online engine's system monitor read: it does not talk to a CPU.
// The simulated CPU's answer lives in memory here — its base and slot configuration (a system
// monitor record as the controller copies it out), its work devices (SD/SW blocks by number), the
// CPU statuses of a multiple CPU system, the remote head's duplex status and the error filter
// resets — and every read answers from it; nothing is configured until a caller sets it.
using System.Collections.Generic;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;

namespace Mileria.GXW3.Controller.Online.Native.OnlineOperation.SystemMonitor
{
    public static class SystemMonitorEngine
    {
        private static readonly object s_lock = new object();

        /// <summary>The CPU's configuration; null while no CPU answers.</summary>
        public static STSYSMONITORDATA Configuration;

        /// <summary>Work device blocks by number.</summary>
        public static readonly Dictionary<int, ushort[]> WorkDevices = new Dictionary<int, ushort[]>();

        /// <summary>The statuses of the CPUs of a multiple CPU system, CPU 1 first.</summary>
        public static readonly List<ushort> CpuStatuses = new List<ushort>();

        /// <summary>The remote head's duplex status; null when the target is no duplex remote head.</summary>
        public static ST_DUPLEXREMOTEHEAD_SYSTEMSTATUS RemoteHeadStatus;

        /// <summary>How many times the error filter has been reset.</summary>
        public static int ErrorFilterResets;

        /// <summary>Whether a CPU answers (a configuration is set).</summary>
        public static bool Connected
        {
            get { lock (s_lock) { return null != Configuration; } }
        }

        /// <summary>Copies the configuration into target; false while no CPU answers.</summary>
        public static bool Read(STSYSMONITORDATA target)
        {
            lock (s_lock)
            {
                STSYSMONITORDATA source = Configuration;
                if (null == source || null == target)
                {
                    return false;
                }
                target.szSystemName = source.szSystemName;
                target.usChainBaseCnt = source.usChainBaseCnt;
                target.usAllSlot = source.usAllSlot;
                target.usAllUnit = source.usAllUnit;
                target.usErrorlUnit = source.usErrorlUnit;
                target.bCpuVer = source.bCpuVer;
                target.bMultiCpu = source.bMultiCpu;
                target.usMuttiCpuConct = source.usMuttiCpuConct;
                target.BaseDetailArray = source.BaseDetailArray.ConvertAll(b => b == null ? null : b.Clone());
                return true;
            }
        }

        /// <summary>Forgets the CPU (no configuration, devices or statuses).</summary>
        public static void Reset()
        {
            lock (s_lock)
            {
                Configuration = null;
                WorkDevices.Clear();
                CpuStatuses.Clear();
                RemoteHeadStatus = null;
                ErrorFilterResets = 0;
            }
        }
    }
}
