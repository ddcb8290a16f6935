// Base of the per-model CPU lamp readers in MyConfig.cs (RuntimeControlWrapperFX/R): holds the
// simulator's runtime control of the unit at sys/phs.
using Sim3Host;

namespace GXSysSim3
{
    internal abstract class RuntimeControlWrapper
    {
        protected readonly RuntimeControl _ctrl;

        protected RuntimeControlWrapper(ushort sys, ushort phs, ushort cpu)
        {
            _ctrl = new RuntimeControl(sys, phs, cpu);
        }

        public abstract LEDState GetLEDState(int n);
    }
}
