using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    /// <summary>
    /// The constructor the offline controllers chain to (not in the first commit): it takes the data
    /// adapter of the device memory element <c>id</c>, starts the list of its panes and connects the element's updates to
    /// OnUpdateMemoryData; Dispose disconnects them (m_slotId).
    /// </summary>
    public partial class OfflineController
    {
        protected OfflineController(ulong id, OfflineDataAdapter dataAdapter)
            : base()
        {
            DataAdapter = dataAdapter;
            MemoryPaneControlList = new System.Collections.Generic.List<MemoryPaneControl>();
            using (EntityProvider entityProvider = new EntityProvider())
            {
                m_deviceMemoryIF = entityProvider.FindElement(id) as IDeviceMemory;
            }
            if (m_deviceMemoryIF != null)
            {
                m_slotId = m_deviceMemoryIF.Connect(m_signalHandler.CreateSlot(new CallBack(OnUpdateMemoryData), Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling));
            }
        }
    }
}
