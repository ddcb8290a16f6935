// Stand-in for the native checker engine's records as 099's helpers (Module1) hold them: a check
// value (64 bytes), an intelligent-unit parameter check (156), a parameter check result (77, packed),
// the check results (the error-code vector at 0 and the parameter vector at 24) and the parameter
// check results (one vector). The helpers reach their fields by byte offsets.
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Controller.Checker.Native
{
    [StructLayout(LayoutKind.Sequential, Size = 64)] public struct ST_CHECK_VALUE_DATA { }
    [StructLayout(LayoutKind.Sequential, Size = 156)] public struct ST_INTELLIPARAM_CHECK { }
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 77)] public struct ST_PARAM_CHECKRESULT { }
    [StructLayout(LayoutKind.Sequential, Size = 36)] public struct CheckResults { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct CheckResultsParam { }
}
