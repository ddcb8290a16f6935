// Written from its callers: the monitor lists are keyed by it and MonitorValueUtility.VariableTypeToDeviceKind returns it.
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility
{
    /// <summary>
    /// Width in which a device is monitored.
    /// </summary>
    public enum DeviceDataType
    {
        UNKNOWN,
        BIT,
        WORD,
        DWORD,
        QWORD,
    }
}
