// Stand-in for the native OffMon2 objects the managed wrappers (094) hold by pointer; the native
// log-reader engine itself is not rebuilt, so they carry no members.
namespace Mileria.GXW3.OffMon2.Native
{
    public struct ILogReader { }
    public struct ILogRecord { }
    public struct IDeviceComment { }
    public struct IProgressInfo { }
    public struct IVersion { }
}
