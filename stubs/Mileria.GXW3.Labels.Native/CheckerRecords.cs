// Stand-in for the label engine's records that the checker's helpers (099's Module1) hold: an
// instance index (16 bytes) and a replacement define id. The helpers reach them by byte offsets.
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Labels.Native
{
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct InstanceIndex { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ST_REP_DEFINEID { }
}
