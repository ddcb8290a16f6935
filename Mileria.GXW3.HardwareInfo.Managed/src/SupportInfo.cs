// The catalogue keys of the device/buffer memory monitor (031): the function numbers it asks
// GetSupportInfo about under the common document (1), and the work window's own document with its
// extended device display function. They are not in the first commit: each name has a number of its
// own that the catalogue answers for like any other (see SupportFunction).
namespace Mileria.GXW3.HardwareInfo.Managed
{
    /// <summary>Function numbers of the common document.</summary>
    public enum SupportInfo : uint
    {
        DEVICE_SWITCHING = 31100,
        BUFFER_MEMORY_MONITOR_VALID = 31101,
        DEVICECOMMENTGLOBAL = 31102,
    }

    /// <summary>The work windows' documents.</summary>
    public static class HardwareInfoWWDLLID
    {
        public const ulong DeviceMonitorOnline = 31;
    }

    /// <summary>Function numbers of a work window's document.</summary>
    public enum HardwareFunctionID : ulong
    {
        DEVICE_MEMORY_DEVICE_EXTENDED_DEVICE_DISPLAY = 31200,
    }

    /// <summary>What GetSupportInfo answers for a function: 0 not supported, 1 supported.</summary>
    public enum HardwareFunctionSupportStatus
    {
        NotSupported = 0,
        Supported = 1,
    }
}
