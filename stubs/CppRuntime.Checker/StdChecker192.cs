// Stand-in for the C++ runtime types that 192's native helper functions (the checker proxy
// assembly's other Module1 piece, compiled into 099's project) take by pointer: the decompiler's
// names of the same assembly as 099's, which 192 continues (no name is shared with a different
// meaning). The helpers reach the fields by slot offsets, so each type is only its size: the hash
// map (maximum load factor, node list, bucket vector, mask and bucket count: 32 bytes), its list
// nodes (40 bytes: two links and a wide-string key with its value), wide strings (24 bytes),
// 72-byte vector elements, boost's string-splitting iterators, ranges and function buffers.
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct anz { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct aow { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct apb { }
    [StructLayout(LayoutKind.Sequential, Size = 72)] public struct apk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct aqe { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct aqf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct aqi { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct aqj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct aqk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct aqo { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct aqp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct aqr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct aqt { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct aqw { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] public struct aqz
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)] public struct _Clear_guard { }
        [StructLayout(LayoutKind.Sequential, Size = 12)] public struct _Range_eraser { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct asj { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] public struct avg { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct avi { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct avj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct avw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct avz { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct awj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct awm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct awn { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct awt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct axv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct azd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct baz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct bbb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct bbv { }
    [StructLayout(LayoutKind.Sequential, Size = 40)] public struct bcb { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct bcc { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct bfh { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct bfi { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct bfj { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct bge { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct bgf { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct bgg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct bsj { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct bvt { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct bwf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct bwi { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct bwu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct bxd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct gd { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct ji { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct lo { }
}

namespace boost
{
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct apc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct bqg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct bwe { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct yy { }
}

namespace boost.algorithm
{
    [StructLayout(LayoutKind.Sequential, Size = 40)] public struct brz { }
}

namespace boost.algorithm.detail
{
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct bkp { }
}

namespace boost.detail.function
{
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct function_buffer { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct function_obj_tag { }
    /// <summary>
    /// Declares no values here, unlike Boost.Function, whose enum names the clone, move, destroy,
    /// check-type and get-type operations a functor manager performs, so such an operation passes
    /// through this type only as its raw number.
    /// </summary>
    public enum functor_manager_operation_type { }
}

namespace boost.iterator_range_detail
{
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct bwl { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct bwn { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct bxc { }
}

namespace boost.iterators
{
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct random_access_traversal_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 40)] public struct bsa { }
    [StructLayout(LayoutKind.Sequential, Size = 40)] public struct bsb { }
    [StructLayout(LayoutKind.Sequential, Size = 40)] public struct bwo { }
}

namespace boost.iterators.detail
{
    [StructLayout(LayoutKind.Sequential, Size = 40)] public struct bwk { }
    [StructLayout(LayoutKind.Sequential, Size = 40)] public struct bxa { }
}

namespace boost.mpl
{
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct aou { }
}
