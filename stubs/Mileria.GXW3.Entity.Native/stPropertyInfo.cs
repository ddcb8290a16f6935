// Stand-in for the native product property record (56 bytes) that the SFC block plug-in (045) copies
// in its vectors; it holds it only by address.
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Native.Base.Product
{
    [StructLayout(LayoutKind.Sequential, Size = 56)]
    public struct stPropertyInfo { }
}
