// Stand-in for the C++ runtime types (vectors of the online operation structs and their
// allocators, a list of wstrings and its nodes, iterators, construction tags) that part 153's
// Module1 functions use, as the decompiler named them. The functions address their fields by byte
// offset (a vector: first, last, end at 0, +4, +8; a list node: next and prev at 0 and +4, the
// value at +8), so each type has only the size its callers use.
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _One_then_variadic_args_t { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _Zero_then_variadic_args_t { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct ev { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct gq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct qf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct qg { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct qh { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct qi { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct qo { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct qp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct qs { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct qv { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct qx { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct qz { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct ra { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct rc { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] public struct re { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct rf { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct rg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct rh { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct ri { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct rk { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct rl { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct rm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct rn { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct rp { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct rq { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct rr { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct rs { }
}
