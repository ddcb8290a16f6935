/*
 * Declares fieldless 8-byte value types for native blocks, so managed code can hold them or take
 * their addresses only as opaque blobs of the right size.
 */
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Standard.Detail
{
    // The 8-byte native blocks the action controller proxies (097) hold: the session number at offset 4.
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct HeapBlock { }
    /// <summary>
    /// All share one layout and differ only by name, so their pointers are kept apart without a
    /// cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct BlockHeader { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct AbdBlockHeader { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct AobBlockHeader { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct NativeRegionData { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct NativeSegmentData { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct NativeSpanData { }
}
