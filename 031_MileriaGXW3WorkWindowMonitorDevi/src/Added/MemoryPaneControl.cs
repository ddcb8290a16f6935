using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    /// <summary>
    /// One pane of the monitor: its filter strip on top and its memory grid below (written from its
    /// callers, the controllers; the first commit has no pane of this part).
    /// </summary>
    public class MemoryPaneControl : UserControl
    {
        public int PaneNo { get; set; }
    }
}
