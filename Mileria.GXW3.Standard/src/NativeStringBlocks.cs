using System.Runtime.InteropServices;

namespace Mileria.GXW3.Standard.Detail
{
    // The native blocks behind NativeStringHandle and NativeSearchHandle (part 189): 8 bytes each, read
    // through their second word (offset 4) before the handle deletes the block, like the blocks in NativeBlocks.cs.

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeStringBuffer
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeSearchBuffer
    {
    }
}
