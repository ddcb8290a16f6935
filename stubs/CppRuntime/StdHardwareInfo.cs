// Stand-in for the C++ runtime types (std containers, strings, iterators, allocators, smart
// pointers, boost string algorithms and function objects, msclr handles, type_info) that part
// 208's Module1 functions (the native half of Mileria.GXW3.HardwareInfo.Managed.Proxy) use, as
// the decompiler named them. The functions address their fields by byte offset, so each type only
// has the size its callers reach.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)] public struct type_info { }
/// <summary>The decorated-name part of a type_info, 4 bytes in.</summary>
public struct __std_type_info_data { }
/// <summary>A gcroot: the GC handle of a managed object in 4 bytes.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct acr { }
namespace boost
{
    public struct asf { }
    public struct asg { }
    public struct avy { }
    /// <summary>
    /// Sized at 4 bytes here, which is room for the vtable pointer alone, while Boost's
    /// function_base also holds the functor buffer after that pointer, so no offset past the first
    /// 4 bytes of a Boost function falls inside this struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct function_base { }
    public struct pu { }
}

namespace boost.algorithm
{
    [StructLayout(LayoutKind.Sequential, Size = 28)] public struct alg { }
}

namespace boost.algorithm.detail
{
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct ahv { }
}

namespace boost.detail
{
    public struct do_not_construct_out_buffer_t { }
    public struct do_not_construct_out_stream_t { }
}

namespace boost.detail.function
{
    /// <summary>
    /// Empty here, while Boost's function_buffer is a union large enough to store in place a small
    /// function object, an object pointer or a member function pointer.
    /// </summary>
    public struct function_buffer { }
    public struct function_obj_tag { }
    /// <summary>
    /// Declared with no members, unlike Boost, which names the clone, move, destroy, check-type and
    /// get-type operations; here those values exist only as casts from an integer.
    /// </summary>
    public enum functor_manager_operation_type { }
}

namespace boost.iterator_range_detail
{
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct awa { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct awc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct awj { }
}

namespace boost.iterators
{
    public struct alh { }
    public struct ali { }
    public struct awd { }
    public struct random_access_traversal_tag { }
}

namespace boost.iterators.detail
{
    public struct avz { }
    [StructLayout(LayoutKind.Sequential, Size = 28)] public struct awg { }
}

namespace boost.mpl
{
    public struct pt { }
}

namespace boost.typeindex
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct stl_type_index { }
}

namespace d
{
    public struct bp { }
    public struct cg { }
    public struct ch { }
    [StructLayout(LayoutKind.Sequential, Size = 44)] public struct gw { }
    public struct ha { }
    public struct md { }
    public struct me { }
    public struct mf { }
    public struct mg { }
    public struct mh { }
    public struct ml { }
    public struct mm { }
    public struct mn { }
    public struct mo { }
    public struct mu { }
    public struct mv { }
    public struct mx { }
}

namespace msclr
{
    public struct pw { }
}

namespace n
{
    public struct __clr_placement_new_t { }
}

namespace std
{
    public struct sj { }
    public struct sm { }
    public struct sq { }
    public struct aqb { }
    public struct uy { }
    public struct vg { }
    public struct wo { }
    public struct wp { }
    public struct wq { }
    public struct wr { }
    public struct su { }
    public struct sy { }
    public struct sz { }
    public struct tc { }
    public struct tg { }
    public struct ti { }
    public struct tk { }
    public struct to { }
    public struct tt { }
    public struct tu { }
    public struct tw { }
    public struct tz { }
    public struct uh { }
    public struct ui { }
    public struct uk { }
    public struct up { }
    public struct ur { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct _Container_base12 { }
    public struct _Exact_args_t { }
    /// <summary>
    /// Empty here, while MSVC's _Facet_base is an abstract class with a virtual destructor and
    /// reference-count methods, so every real instance begins with a vtable pointer.
    /// </summary>
    public struct _Facet_base { }
    public struct _Fake_allocator { }
    public struct _Fake_proxy_ptr_impl { }
    public struct _Iterator_base0 { }
    /// <summary>
    /// Given 4 bytes here, while MSVC's _Iterator_base12 holds two pointers, the container proxy
    /// and the next iterator, which take 8 bytes on a 32-bit build; a field laid out after it would
    /// sit 4 bytes early in this stub.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct _Iterator_base12 { }
    public struct aae { }
    public struct aah { }
    public struct aal { }
    public struct aao { }
    public struct abc { }
    public struct abg { }
    public struct abh { }
    public struct abj { }
    public struct abm { }
    public struct abn { }
    public struct abo { }
    public struct abq { }
    public struct abr { }
    public struct abt { }
    public struct abu { }
    public struct abx { }
    public struct abz { }
    public struct aca { }
    public struct acb { }
    public struct acc { }
    public struct acd { }
    public struct ace { }
    public struct acg { }
    public struct acm { }
    public struct acn { }
    public struct aco { }
    public struct acq { }
    public struct acx { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct adc { }
    public struct adk { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct adv { }
    public struct ady { }
    public struct aea { }
    public struct aee { }
    public struct aef { }
    public struct aeg { }
    public struct aei { }
    public struct aen { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct aeo { }
    public struct aep { }
    public struct aeq { }
    public struct aer { }
    public struct aes { }
    public struct aet { }
    public struct aeu { }
    public struct aev { }
    public struct aew { }
    public struct aex { }
    public struct aey { }
    public struct aez { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct afd { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct afg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct afi { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct afn { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct afo { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct afq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public partial struct aft { }
    public struct afv { }
    public struct afw { }
    public struct afz { }
    public struct agb { }
    public struct age { }
    public struct agf { }
    public struct agh { }
    public struct agj { }
    public struct agm { }
    public struct ahq { }
    public struct ahr { }
    public struct aht { }
    public struct ahu { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct ajq { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct ajs { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ajx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ajy { }
    public struct ald { }
    public struct ale { }
    public struct alf { }
    public struct alj { }
    public struct alk { }
    public struct all { }
    public struct alm { }
    public struct aln { }
    public struct alo { }
    public struct alp { }
    public struct alq { }
    public struct alr { }
    public struct als { }
    public struct alu { }
    public struct alx { }
    public struct ama { }
    public struct ame { }
    public struct amh { }
    public struct amk { }
    public struct amn { }
    public struct amq { }
    public struct amt { }
    public struct amw { }
    public struct amz { }
    public struct anc { }
    public struct ang { }
    public struct anj { }
    public struct anm { }
    public struct anp { }
    public struct ans { }
    public struct anv { }
    public struct any { }
    public struct aob { }
    public struct aoe { }
    public struct aoh { }
    public struct aok { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct aom { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct auv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct auy { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct avc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct avf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct avh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct awe { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct awf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct awk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct awn { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct dw { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct dx { }
    public struct eh { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ei { }
    /// <summary>
    /// Empty here and one byte long, while MSVC's std::exception holds a vtable pointer and its
    /// message data, so neither a message nor a virtual what() can be reached through this struct.
    /// </summary>
    public struct exception { }
    /// <summary>
    /// Empty here and one byte long, while MSVC's exception_ptr holds two pointers, 8 bytes on a
    /// 32-bit build, and this stub offers no way to rethrow.
    /// </summary>
    public struct exception_ptr { }
    public struct fs { }
    public struct ft { }
    public struct fw { public struct _Bxty { } }
    public struct fx { public struct _Bxty { } }
    public struct gf { }
    public struct gn { }
    public struct gu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct locale { }
    public struct ng { }
    public struct ni { }
    public struct np { }
    public struct nr { }
    public struct nu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct nv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct nw { }
    public struct nx { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ny { }
    public struct nz { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct oa { }
    public struct ob { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct oc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct od { }
    public struct oe { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct of { }
    public struct oh { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct oi { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct oj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ol { }
    public struct om { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct oo { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct oq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct os { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ot { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ou { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ov { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ow { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ox { }
    public struct oy { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct oz { }
    public struct pa { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct pb { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct pc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct pd { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct pe { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ph { }
    public struct pm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct po { }
    public struct pq { }
    public struct qa { }
    public struct qb { }
    public struct qc { }
    public struct qd { }
    public struct qm { }
    public struct qn { }
    public struct qr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct qt { }
    public struct rd { }
    public struct rj { }
    public struct ro { }
    public struct rt { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct rx { }
    public struct ry { }
    public struct rz { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct sa { }
    public struct sb { }
    public struct sc { }
    public struct sd { }
    public struct se { }
    public struct sf { }
    public struct sg { }
    public struct sh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct sl { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ss { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct sv { }
    public struct sw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct tb { }
    public struct te { }
    public struct tn { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct tq { }
    public struct tx { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ua { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ue { }
    public struct ul { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct us { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct uv { }
    public struct vn { }
    public struct wt { }
    public struct wv { }
    public struct ww { }
    public struct wx { }
    public struct wy { }
    public struct wz { }
    public struct xa { }
    public struct xb { }
    public struct xd { }
    public struct xf { }
    public struct xh { }
    public struct xi { }
    public struct xj { }
    public struct xl { }
    public struct xn { }
    public struct xp { }
    public struct xq { }
    public struct xr { }
    public struct xt { }
    public struct xv { }
    public struct xx { }
    public struct xz { }
    public struct yb { }
    public struct yc { }
    public struct yd { }
    public struct yf { }
    public struct yh { }
    public struct yj { }
    public struct yk { }
    public struct yl { }
    public struct ym { }
    public struct yo { }
    public struct yq { }
    public struct yr { }
    public struct ys { }
    public struct yt { }
    public struct zp { }
    public struct zs { }
    public struct zz { }
}

