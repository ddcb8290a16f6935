namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    /// <summary>
    /// What the form view shows (MemoryFormViewControl.InitializeEditor's mode): the device memory
    /// editor (two panes with splitters) or the memory dump monitor (one dump pane, no partition or
    /// CSV export).
    /// </summary>
    public enum DeviceMemoryEditorMode
    {
        DeviceMemoryEditor = 0,
        DeviceMemoryMonitor = 1,
    }
}
