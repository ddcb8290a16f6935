namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    /// <summary>
    /// The monitor's pane: an online grid and an online filter (written from its caller, the online
    /// controller).
    /// </summary>
    public class OnlinePaneControl : MemoryPaneControl
    {
    }
}
