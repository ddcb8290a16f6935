using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    /// <summary>
    /// The constructor the online adapter chains to (not in the first commit): the adapter of the
    /// monitor window's pass element <paramref name="id"/>, with the device analyzer, the hardware
    /// catalogue and the device comment reference data the adapter's reads go through.
    /// </summary>
    public abstract partial class MemoryDataAdapter
    {
        protected MemoryDataAdapter(ulong id)
        {
            m_id = id;
            m_deviceAnalyzer = new CDeviceAnalyzerProxy();
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out m_hwInfoIF);
            serviceProvider.ProvideService<IDeviceCommentReferDataController>(out m_deviceCommentIF);
        }
    }
}
