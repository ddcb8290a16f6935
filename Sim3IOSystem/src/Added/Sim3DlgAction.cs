// The program's link to the simulator for one system and CPU: asks it for the CPU model.
using System;
using EVNORIX3.Common;
using Sim3Host;

namespace Sim3Dlg
{
    public class Sim3DlgAction : IDisposable
    {
        private readonly uint _sys;
        private readonly uint _cpu;

        public DialogStatus Status { get; private set; }

        public Sim3DlgAction(uint sys, uint cpu)
        {
            _sys = sys;
            _cpu = cpu;
            Status = DialogStatus.STATUS_STANDBY;
        }

        /// <summary>The model of the simulated CPU; DISCONNECTED when the simulator has no such CPU.</summary>
        public CPUType getCPUType()
        {
            SimCpu cpu = SimulatorHost.GetCpu((int)_sys, (int)_cpu);
            Status = cpu == null ? DialogStatus.STATUS_START_FAILED : DialogStatus.STATUS_START_SUCCESS;
            return cpu == null ? CPUType.DISCONNECTED : (CPUType)cpu.CpuType;
        }

        public void Dispose()
        {
            Status = DialogStatus.STATUS_FIN;
        }
    }
}
