// Stand-in for the C++ runtime types (lists and vectors of the PLC data operation records, their
// nodes, iterators and allocators, a wide string, a msclr marshalling context) that part 160's
// Module1 functions (the native half of PLCProgressPlugin.Proxy) use, as the decompiler named
// them. The functions address their fields by byte offset (a vector: first, last, end at 0, +4,
// +8; a list node: next and prev at 0 and +4, the value at +8), so each type has only the size
// its callers reach.
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>A narrow string: 16 chars inline (_Bxty) or a heap pointer, size at 16, capacity at 20.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct hq { public struct _Bxty { } }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct dj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct dk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct dl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct dm { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct fa { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct fb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct fl { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct fm { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct fq { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct fv { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct fy { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct hw { }
    public struct ih { }
    public struct io { }
    public struct it { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct jb { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct jc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct jd { }
    [StructLayout(LayoutKind.Sequential, Size = 88)] public struct je { }
    public partial struct jh { }
    public struct ji { }
    public struct jj { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct jk { }
    public struct jl { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct jm { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct jq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct jr { }
}

namespace msclr.interop.details
{
    /// <summary>A narrow string the marshalling context allocated: its buffer pointer.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct gy { }
}
