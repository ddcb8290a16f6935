/*
 * Declares blittable 8-byte value types that describe blocks of native memory, read through
 * pointers or marshalling. The explicit-layout structs name a single 32-bit word at offset 4 and
 * leave bytes 0 to 3 unnamed. The sequential ones declare no fields, so Size alone fixes their
 * length and their bytes can be reached only by pointer casts or Marshal reads at offsets.
 */
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Standard.Detail
{
    // The native blocks the Standard smart pointers own: 8 bytes each, whose second word (offset 4) is the
    // handle or count that the owner hands back to its native layer before it deletes the block.

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct ArrayHeader
    {
        /// <summary>
        /// Signed, unlike the refcnt words: the bytes FF FF FF FF read as -1 here but as 4294967295
        /// through a refcnt field, so any value above int.MaxValue appears negative.
        /// </summary>
        [FieldOffset(4)] public int nbuffers;
    }

    /// <summary>
    /// Offset 4 plus a 4-byte uint ends exactly at byte 8, so Size = 8 adds no padding after the
    /// field. default(BlockDetail) or new BlockDetail() zeroes all eight bytes, including the
    /// unnamed first four.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct BlockDetail
    {
        /// <summary>
        /// Unsigned, so in unchecked code decrementing 0 wraps to 4294967295 instead of -1, and a
        /// test for the count running out must compare with zero using == rather than &lt;.
        /// </summary>
        [FieldOffset(4)] public uint refcnt;
    }

    /// <summary>
    /// With no fields, Marshal.SizeOf still reports 8 because Size sets the length. There are no
    /// members to read, so the bytes are reached only through a pointer cast or Marshal reads at
    /// offsets.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct BufferData
    {
    }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct BufferDetail
    {
        [FieldOffset(4)] public uint refcnt;
    }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct BufferHeader
    {
        [FieldOffset(4)] public int nbuffers;
    }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct CacheDetail
    {
        [FieldOffset(4)] public uint refcnt;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ChunkData
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ChunkInfo
    {
    }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct CursorHeader
    {
        [FieldOffset(4)] public int nbuffers;
    }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct HandleDetail
    {
        [FieldOffset(4)] public uint refcnt;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct HeaderData
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IndexData
    {
    }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct MapHeader
    {
        [FieldOffset(4)] public int nbuffers;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock
    {
    }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct NativeBlockData
    {
        /// <summary>
        /// Handle is a fixed 32-bit uint at offset 4 whatever the process bitness, unlike IntPtr.
        /// It holds 0 to 4294967295, and the struct stays 8 bytes in 64-bit processes.
        /// </summary>
        [FieldOffset(4)] public uint Handle;
    }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct NativeBlockHeader
    {
        /// <summary>
        /// _count has the same width, offset and unsigned type as the refcnt fields, so this header
        /// and the Detail structs read the same four bytes of a block identically.
        /// </summary>
        [FieldOffset(4)] public uint _count;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlockOneData
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlockThreeData
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlockTwoData
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBufferHeader
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBufferHeader2
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeCacheState
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeCellState
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeEntryState
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeHeader
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeItemState
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeRecordState
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeSlotData
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeSlotState
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeTableState
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct QueueData
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RecordData
    {
    }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct RecordHeader
    {
        [FieldOffset(4)] public int nbuffers;
    }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct SetHeader
    {
        [FieldOffset(4)] public int nbuffers;
    }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct StoreDetail
    {
        [FieldOffset(4)] public uint refcnt;
    }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct StreamHeader
    {
        [FieldOffset(4)] public int nbuffers;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct StringData
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct TableData
    {
    }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct TableDetail
    {
        [FieldOffset(4)] public uint refcnt;
    }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct TableHeader
    {
        [FieldOffset(4)] public int nbuffers;
    }

    /// <summary>
    /// These fieldless structs share one shape. Each is a separate type, so a pointer to one cannot
    /// stand for a pointer to another without an explicit cast, even though their layouts are
    /// identical.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct abo
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct abq
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aei
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aen
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bgp
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct di
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ServiceReferenceData
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ea
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct kq
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ld
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ma
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeLabelDefineData
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeDefineEnumerableData
    {
    }

    /// <summary>
    /// Like the rest, this one is 8 bytes with no named fields, so any data it holds is read at
    /// explicit offsets.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeDefineEnumeratorData
    {
    }
}
