using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.DeviceMonitor;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl;
using Mileria.GXW3.ServiceBus.Managed;
using Types = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    /// <summary>
    /// The constructor of the online adapter (not in the first commit): the monitor window's pass
    /// element <paramref name="id"/> (its panes' settings and the values read), the project's
    /// device/buffer memory monitor data, and the suite's services the monitor talks through (device
    /// monitor, data navigator, monitor status, PLC format, monitor scheduler).
    /// </summary>
    public partial class OnlineDataAdapter
    {
        public OnlineDataAdapter(ulong id)
            : base(id)
        {
            // The memory grids' colour/font entry, as the device memory editor's (245).
            Color_Font_Data_ID = 7u;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                m_deviceMemoryIF = entityProvider.FindElement(id) as IDevBuffMonitor;
                m_elemDevBufMon = entityProvider.FindFirstElement(Types.DeviceBufferMonitor, "Project") as IDeviceBufferMonitor;
            }
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out m_monitorController);
            serviceProvider.ProvideService(out m_dnaviController);
            serviceProvider.ProvideService(out m_MonitorStatusController);
            serviceProvider.ProvideService(out m_PLCFormatController);
            serviceProvider.ProvideService(out m_MonitorScheduler);
        }
    }
}
