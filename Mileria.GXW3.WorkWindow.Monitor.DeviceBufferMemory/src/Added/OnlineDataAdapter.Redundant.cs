using System.Collections.Generic;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    /// <summary>
    /// The redundant CPU reads the filter's I/O number check calls (OnlineFilterControl), passed to
    /// the suite's redundant controller service; with no such service the read fails (code 1).
    /// </summary>
    public partial class OnlineDataAdapter
    {
        private const uint NoRedundantController = 1;

        /// <summary>The duplex mode, connected system and CPU kind; 0 when read.</summary>
        public uint GetDuplexCpuInfo(ref int mode, ref int system, ref int affiliate)
        {
            IRedundantController controller;
            if (!new ServiceProvider().ProvideService(out controller))
            {
                return NoRedundantController;
            }
            return controller.GetDuplexCpuInfo(ref mode, ref system, ref affiliate);
        }

        /// <summary>The base kind each I/O number's unit is mounted on; 0 when read.</summary>
        public uint GetMountBaseKind(bool showMessage, List<int> ioNumbers, ref List<ushort> baseKinds)
        {
            IRedundantController controller;
            if (!new ServiceProvider().ProvideService(out controller))
            {
                return NoRedundantController;
            }
            return controller.GetMountBaseKind(showMessage, ioNumbers, ref baseKinds);
        }
    }
}
