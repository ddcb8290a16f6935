// Stand-in for the maker's native online operation engine (CommonOperation) behind part 153's
// proxies: the native structs its vectors hold, sized as part 153's Module1 functions step through
// them (the scan time step list entry 52 bytes, the conditioned device test entry 76, the label
// restore entry 39).
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation
{
    [StructLayout(LayoutKind.Sequential, Size = 52)]
    public struct _ST_SCANTIME_STEPLIST
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 76)]
    public struct _ST_CONDDEVICETEST_INFO
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 39)]
    public struct _ST_LABEL_RESTORE_INFO
    {
    }
}
