// The system monitor dialog's plug-in interface (asked for as "SystemMonitor", "ISystemMonitor",
// see SystemMonitorControl's Close): no part holds it. SystemMonitorControl implements it.
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    public interface ISystemMonitor : IDialog
    {
    }
}
