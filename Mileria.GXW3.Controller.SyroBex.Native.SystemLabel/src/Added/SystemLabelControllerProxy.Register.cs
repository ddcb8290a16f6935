using System;
using Mileria.GXW3.Controller.SyroBex.Managed.SystemLabel;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Native;

namespace Mileria.GXW3.Controller.SyroBex.Native.SystemLabel
{
    /// <summary>
    /// The proxy's registration, which the decompiled file calls and does not hold: the proxy
    /// forwards to the managed system label controller of the service bus and is kept by the
    /// native service's detacher, which disposes it with the service.
    /// </summary>
    public partial class SystemLabelControllerProxy : IDisposable
    {
        private static bool RegisterSystemLabelControllerProxy(IResourceDetacher detacher, Mileria.GXW3.ServiceBus.Native.IService service)
        {
            ISystemLabelController managed;
            if (detacher == null || !new ServiceProvider().ProvideService(out managed) || managed == null)
            {
                return false;
            }
            SystemLabelControllerProxy proxy = new SystemLabelControllerProxy();
            proxy.service = managed;
            proxy.controller = managed;
            detacher.Attach(proxy);
            return true;
        }

        public void Dispose()
        {
            service = null;
            controller = null;
        }
    }
}
