// Stand-in for the C++ runtime types that 097's native helper functions (Module1) take by pointer:
// the 32-bit runtime's wide and narrow strings (text inline in the first 16 bytes up to the
// capacity at byte 20, else a pointer there; the length at byte 16), shared pointers (object and
// control block, 4 bytes each), the relation flow vector (first, last, end) and the empty
// allocator and tag types.
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct fs { [StructLayout(LayoutKind.Sequential, Size = 16)] public struct _Bxty { } }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct ft { [StructLayout(LayoutKind.Sequential, Size = 16)] public struct _Bxty { } }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct du { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct dv { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct fo { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct fp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct cf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct fv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct gq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct kr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ks { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct le { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct lf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct mb { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct mg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct mh { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct md { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct mn { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct mq { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct fx { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct fy { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct ml { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct cy { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct forward_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _Zero_then_variadic_args_t { }
}

// The placement-new tag types of the runtime's three translation units.
public struct j { [StructLayout(LayoutKind.Sequential, Size = 1)] public struct __clr_placement_new_t { } }
public struct ab { [StructLayout(LayoutKind.Sequential, Size = 1)] public struct __clr_placement_new_t { } }
public struct ag { [StructLayout(LayoutKind.Sequential, Size = 1)] public struct __clr_placement_new_t { } }
