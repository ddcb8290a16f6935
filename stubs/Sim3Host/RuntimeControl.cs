// Stand-in for the simulator host's runtime control of one CPU unit: its lamps, read from the
// simulated CPU. A CPU unit at phs (counted from the CPU slot) is CPU number phs + 1.
namespace Sim3Host
{
    public class RuntimeControl
    {
        private readonly int _sys;
        private readonly int _cpu;

        public RuntimeControl(int sys, int phs, int model)
        {
            _sys = sys;
            _cpu = phs + 1;
        }

        private SimCpu Cpu { get { return SimulatorHost.GetCpu(_sys, _cpu) ?? new SimCpu(); } }

        public bool R_IGMODE { get { return Cpu.Mode; } }
        public bool R_IGERR { get { return Cpu.Err; } }
        public bool R_IGRUN { get { return Cpu.Run; } }
        public bool R_IGUSR { get { return Cpu.User; } }
    }
}
