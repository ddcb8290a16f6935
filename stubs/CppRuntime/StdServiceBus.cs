// Stand-in for the C++ runtime types (std containers, strings, shared pointers, iterators and
// their allocators; msclr handles) that the ServiceBus part's Module1 functions use, as the
// decompiler named them. The functions read and write their fields through the address at the byte
// offsets they name (a wstring: buffer or heap pointer at 0, length at +16, capacity at +20; a
// shared pointer: object at 0, count block at +4; a vector: first, last, end at 0, +4, +8), so each
// type only has the size its callers use.
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// Each type declares no fields, only a byte size, so the marshaller reserves exactly that many
    /// bytes and a struct that embeds one of these types is laid out around that size; changing a
    /// Size moves every later field of any such struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _Container_base0 { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct _Ref_count_base { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct dg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct dh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct du { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct dv { }
    [StructLayout(LayoutKind.Sequential, Size = 20)] public struct dz { }
    [StructLayout(LayoutKind.Sequential, Size = 20)] public struct ea { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct eb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ef { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct ff { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct fn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct fo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct fp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct fu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct fz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ga { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct gb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct gc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct gd { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct ge { }
    [StructLayout(LayoutKind.Sequential, Size = 56)] public struct gg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct gh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct gj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct go { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct gp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct gv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct gx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct gy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct gz { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ha { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct hb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct hc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct hd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct he { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct hf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct hg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct hh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct hi { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct hj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct hk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct hl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct hm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct hn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ho { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct hp { public struct _Bxty { } }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ht { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct hu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct hv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct hx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct hy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct hz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ia { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ib { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ic { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ie { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ig { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ij { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ik { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct il { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct im { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ip { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ix { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct iy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct jf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct jg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct jn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct jo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct jp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct js { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct jv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct jw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct jy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct jz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ka { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct kb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct kc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct kk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct kl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct km { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct kt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct la { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct iv
    {
        /// <summary>An output stream's sentry: the byte at +4 tells whether the stream is good.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 8)] public struct sentry { }
    }
}

namespace msclr
{
    /// <summary>A gcroot: the GC handle of the object, in the first 4 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct gr { }
}

namespace msclr._detail
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ed { }
}

namespace msclr.interop.details
{
    /// <summary>A marshal buffer: the pointer it owns, in the first 4 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct hq { }
}
