// Stand-in for the maker's native application-environment library: its Version value type, laid
// out as the C++/CLI parts' Module1 functions use it (21 bytes; major, minor, build and division as
// 32-bit values at byte offsets 5, 9, 13 and 17; arrays of it are 21 bytes apart). Those functions
// read and write the fields through the address; the type only has to have that size.
using System.Runtime.InteropServices;

namespace Mileria.GXW3.AppEnvironment.Native
{
    [StructLayout(LayoutKind.Sequential, Size = 21)]
    public struct Version
    {
    }
}
