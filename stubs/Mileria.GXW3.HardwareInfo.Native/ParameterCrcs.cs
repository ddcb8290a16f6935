// Stand-in for the maker's native parameter engine's checksums of a project's parameters: the
// CRCs of the CPU, system and safety CPU parameters as the engine last computed them when the
// parameters were written. Kept in the process; whoever writes the parameters puts them (0 until then).
namespace Mileria.GXW3.HardwareInfo.Native
{
    public static class ParameterCrcs
    {
        private static readonly object s_lock = new object();
        private static uint s_cpu, s_system, s_safetyCpu;

        public static void Put(uint cpu, uint system, uint safetyCpu)
        {
            lock (s_lock)
            {
                s_cpu = cpu;
                s_system = system;
                s_safetyCpu = safetyCpu;
            }
        }

        public static void Get(out uint cpu, out uint system, out uint safetyCpu)
        {
            lock (s_lock)
            {
                cpu = s_cpu;
                system = s_system;
                safetyCpu = s_safetyCpu;
            }
        }
    }
}
