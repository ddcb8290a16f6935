// Stand-in for the C++ runtime types (std strings, vectors, maps and their iterators and nodes,
// a stream buffer and sentry, ATL's CString and CSimpleArray, boost's exception data, an msclr
// gcroot and three one-pointer owners) that part 180's Module1 functions (the native half of
// Mileria.GXW3.Controller.RealTimeMonitor.Managed) use, as the decompiler named them. The
// functions address their fields by byte offset, so each type only has the size its callers
// reach; a type only reached through pointers has none.
using System.Runtime.InteropServices;

/// <summary>An owner of one pointer (moved by copying and clearing the source).</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct ma { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct lz { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct lh { }

namespace std
{
    /// <summary>A wide string of the 32-bit runtime: 7 characters inline in the first 16 bytes,
    /// else a pointer there; the length at byte 16 and the capacity at byte 20.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct NativeString
    {
        [FieldOffset(16)] public int _Mysize;
        [FieldOffset(20)] public int _Myres;
    }

    /// <summary>The same wide string as the hash key of an unordered map.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct kp { }
    /// <summary>A narrow string: 15 characters inline, the same length and capacity offsets.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct kh { }

    // Buffers whose pointer sits at byte 4 (an allocator proxy at byte 0).
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct li { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct lj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct lk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ll { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct lm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ln { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct lo { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct lr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ls { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct lt { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct lu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct lw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct lx { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ly { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct mr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ms { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct mt { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct mu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct mw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct mx { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct pr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct qj { }

    // Vectors: first, last and end-of-capacity pointers.
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct ks { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct kz { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct mv { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct pu { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct pv { }

    // Maps keyed by int (ne) and by short (nf): head node pointer and element count.
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ne { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct nf { }

    // Their iterators: the node pointer alone.
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct my { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct na { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct nb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct nd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct yn { }

    // Owners of one pointer at byte 0.
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ya { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct yg { }

    /// <summary>Two 64-bit stream positions added together.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct ug { }
    /// <summary>A wide stream buffer; its mode flags at byte 60.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 64)] public struct uf { }
    public struct um
    {
        /// <summary>The stream sentry: its ok flag at byte 4.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 8)] public struct sentry { }
    }

    // Reached only through pointers: map nodes and their values, allocators, empty bases.
    public struct mz { }
    public struct nc { }
    public struct no { }
    public struct vh { }
    public struct xc { }
    public struct xe { }
    public struct xu { }
    public struct xy { }
    public struct yp { }
    public struct zw { }
    public struct aab { }
    public struct aad { }
}

namespace ATL
{
    /// <summary>A CString: the pointer to its characters.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ia { }
    /// <summary>A CSimpleArray: data pointer, count at byte 4, capacity at byte 8.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct ws { }
}

namespace boost.exception_detail
{
    /// <summary>The reference-counted pointer to an exception's data container.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ts { }
    public struct error_info_container { }
}

namespace msclr
{
    /// <summary>A gcroot: the GC handle of a managed object in 4 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ku { }
}

namespace std
{
    /// <summary>A wide stream buffer's base: its get-area pointers are reached through the
    /// pointers at bytes 12 (first), 28 (next) and 44 (count).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 56)] public struct uw { }
    public struct aas { }
}

/// <summary>A gcroot seen through its base: the GC handle in 4 bytes.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct abj { }
