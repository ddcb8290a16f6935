// Stand-in for the utility engine's records that the checker's helpers (099's Module1) hold: a
// profile range (52 bytes), a PDO mapping entry and a PDO mapping (a packed 8-byte header and its
// entry vector at 8). The helpers reach their fields by byte offsets.
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Utility.Native.ProfileAnalyzer
{
    [StructLayout(LayoutKind.Sequential, Size = 52)] public struct _ST_RANGE_DATA { }
}

namespace Mileria.GXW3.Utility.Native.Parameter
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY { }
    [StructLayout(LayoutKind.Sequential, Size = 20)] public struct ST_PARAM_NETCOMPOSITION_PDOMAPPING { }
}
