using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor.Managed
{
    /// <summary>
    /// The performance monitor dialog as the DialogProvider hands it out (PerformanceMonitorProxy,
    /// PerformanceMonitorControl): it opens modally; the modeless, close and activate calls are
    /// accepted and do nothing.
    /// </summary>
    public interface IPerformanceMonitor : IDialog
    {
        bool DoModeless();

        bool Close();

        bool DoActive();
    }
}
