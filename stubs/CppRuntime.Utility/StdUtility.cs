// Stand-in for the C++ runtime types (std, msclr, ATL, MFC) as the decompiler named them in the
// utility bridge assembly (234): plain value types its functions take pointers to and lay out by
// offset (32-bit layout: strings 24 bytes, vectors first/last/end, lists head/size, handles 4).
using System.Runtime.InteropServices;

namespace std
{
    // Wide string: text inline in the first 16 bytes up to capacity 7, else a pointer there;
    // the length at byte 16, the capacity at byte 20.
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct lf { }
    // Vectors (first, last, end): bytes, event records, modify-value records, 64-bit values,
    // detail records, items, and the shared base the record vectors are moved through.
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct lq { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct lr { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct ls { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct lt { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct ne { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct nf { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct pa { }
    // Lists (head node, size): attribute parameters, string lists, lists of string lists.
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct lu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct np { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct lz { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct lo { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ow { }
    // A list node: next, previous, value.
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct no { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ox { }
    // Iterators: one pointer each.
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct lv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct lw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct lx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ly { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct nh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct _Container_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct _Iterator_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct exception_ptr { }
    // Wide string stream and its buffer (buffer pointers at the start, mode word at byte 60).
    [StructLayout(LayoutKind.Sequential, Size = 88)] public struct me { }
    [StructLayout(LayoutKind.Sequential, Size = 88)] public struct mw { }
    [StructLayout(LayoutKind.Sequential, Size = 176)] public struct ln { }
    [StructLayout(LayoutKind.Sequential, Size = 96)] public struct mo { }
    [StructLayout(LayoutKind.Sequential, Size = 96)] public struct mm { [StructLayout(LayoutKind.Sequential, Size = 8)] public struct sentry { } }
    // Stream position: the 64-bit offset first.
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct mf { }
    // Empty allocators, tags and container bases.
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct bi { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct ld { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct oa { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct ob { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct ns { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct nt { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct nw { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct nx { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _Container_base0 { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _Iterator_base0 { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _Fake_allocator { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _Fake_proxy_ptr_impl { }
}

namespace msclr
{
    // Owning handles to the managed objects the marshalers hold (one GCHandle word each):
    // ProcessXml, NavigationTreeDataAccessor, ProfileAnalyzerEventHistoryProcess, ProfileAnalyzerModel.
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ma { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct mb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct mc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct md { }
}

namespace msclr.interop.details
{
    /// <summary>A narrow string buffer the marshal context owns (its pointer).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct cc { }
}

namespace ATL
{
    /// <summary>A BSTR holder (the string pointer).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct CComBSTR { }
    /// <summary>A VARIANT holder (type at byte 0, value at byte 8).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct CComVariant { }
    /// <summary>A file time span (100-ns ticks).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct CFileTimeSpan { }
    /// <summary>The trace module's category list.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct di { }
    // The trace categories (a category name each).
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct dv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct dx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct dz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct eb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ed { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ef { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct eh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ej { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct el { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct en { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ep { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct er { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct et { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ev { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ex { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ez { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct fb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct fd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ff { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct fh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct fj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct fl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct fn { }
}

// gcroot handles to the managed objects (one GCHandle word each), in the order of msclr's.
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct oc { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct od { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct oe { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct of { }

/// <summary>The placement-new tag of the bridge's translation unit.</summary>
public struct e { [StructLayout(LayoutKind.Sequential, Size = 1)] public struct __clr_placement_new_t { } }

/// <summary>MFC's diagnostic dump context (its output file pointer).</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct CDumpContext { }

/// <summary>The OLE VARIANT (16 bytes: type, reserved words, value).</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct tagVARIANT { }

/// <summary>MFC's archive, as far as the bridge reaches into it (its map word at byte 20).</summary>
[StructLayout(LayoutKind.Sequential, Size = 24)] public struct CArchive { }
