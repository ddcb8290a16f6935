// Stand-in for the project database's initial value record that the checker's helpers (099's
// Module1) move between vectors; they reach it by byte offsets.
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ST_INITIALVALUE_INFO { }
}
