using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    /// <summary>
    /// The constructor of the online controller (not in the first commit): the adapter of the
    /// monitor window's pass element <paramref name="id"/>, and the list its panes join
    /// (MemoryPaneControlList).
    /// </summary>
    public partial class OnlineController
    {
        public OnlineController(ulong id)
            : this()
        {
            DataAdapter = new OnlineDataAdapter(id);
            MemoryPaneControlList = new List<MemoryPaneControl>();
            using (EntityProvider entityProvider = new EntityProvider())
            {
                m_deviceMemoryIF = entityProvider.FindElement(id) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.IDevBuffMonitor;
            }
        }
    }
}
