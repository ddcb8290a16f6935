// Stand-in for the C++ runtime types that 099's native helper functions (Module1) take by pointer
// or hold: the 32-bit runtime's containers, strings (text inline in the first 16 bytes up to the
// capacity at byte 20, else a pointer there; the length at byte 16), iterators, allocators and tag
// types, and ATL's, boost's and msclr's helper objects. The helpers reach their fields by byte
// offsets, so each type is only its size here.
using System.Runtime.InteropServices;
namespace ATL
{
    /// <summary>
    /// Given 4 bytes; ATL's CAtlBaseModule carries the module's size, instance handles, a critical
    /// section and a resource array, well over 4 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct CAtlBaseModule { }
    /// <summary>
    /// Given 4 bytes; ATL's CAtlComModule holds its size, a type-library instance, object-map
    /// pointers and a critical section, well over 4 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct CAtlComModule { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct CAtlException { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct CAtlReleaseManagedClassFactories { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct CAtlStringMgr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct CAtlTransactionManager { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct CComBSTR { }
    /// <summary>
    /// Given 4 bytes; ATL's CComCriticalSection wraps a CRITICAL_SECTION, 24 bytes in a 32-bit
    /// build.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct CComCriticalSection { }
    /// <summary>
    /// Given 4 bytes; CComVariant is a VARIANT, 16 bytes in a 32-bit build.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct CComVariant { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct CHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct CNilStringData { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct CRegKey { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct CWin32Heap { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IAtlStringMgr { }
    /// <summary>
    /// Given 4 bytes; ATL's _ATL_WIN_MODULE70 holds its size, a critical section and an array, well
    /// over 4 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct _ATL_WIN_MODULE70 { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ace { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct acg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct aci { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ack { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct acm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct aco { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct acq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct acs { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct acu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct acw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct acy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ada { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct adc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct adf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct adh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct adj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct adl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct adn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct adp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct adr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct adt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct adv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct adx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct rw { }
}

namespace ATL.ATLImplementationDetails
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct CAtlStringMgrStaticInitializer { }
}

namespace boost.multi_index.detail
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct scope_guard_impl_base { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct unbounded_helper { }
}

namespace boost.serialization
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct collection_size_type { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct version_type { }
}

namespace msclr
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct jk { }
}

namespace msclr.interop.details
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct jv { }
}

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _Container_base0 { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct _Container_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _Fake_allocator { }
    /// <summary>
    /// Given 4 bytes; the runtime's _Fake_proxy_ptr_impl has no data members, so C++ gives it 1
    /// byte, as this file does for _Fake_allocator.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct _Fake_proxy_ptr_impl { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _Iterator_base0 { }
    /// <summary>
    /// Given 4 bytes; the runtime's _Iterator_base12 holds two pointers (the container proxy and
    /// the next iterator), 8 bytes in a 32-bit build.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct _Iterator_base12 { }
    /// <summary>
    /// Given 4 bytes; the runtime's _Locinfo holds a lock and several locale name strings, far more
    /// than 4 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct _Locinfo { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _One_then_variadic_args_t { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _Zero_then_variadic_args_t { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct aaa { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct aac { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct aan { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct acd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct aec { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct aet { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct aeu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct aew { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct aex { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct aez { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct afb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct aft { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct afu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct agd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ahe { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ahf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ahl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ahn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct aho { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct aja { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ajb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct alo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct alp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct alq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct alr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct als { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct alt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct amk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct eb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct em { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ev { }
    /// <summary>
    /// Given 4 bytes; the runtime's exception_ptr holds two pointers, 8 bytes in a 32-bit build.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct exception_ptr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct fk { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct forward_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct fr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct hl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct hm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct hn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct hz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ic { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct im { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct io { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ip { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct iq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ir { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct it { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct iu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct iv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct iw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ix { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct iy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct iz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ja { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct jb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct jc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct jd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct jg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct jt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ju { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct kx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ky { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct kz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct lb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct lc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct lq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct lt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct lw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct lx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct md { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct mg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct mh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct mk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct mn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct mo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct mp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct os { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct oy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct pd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct pf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct qa { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct sj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct sk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct so { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct sp { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct ss { [StructLayout(LayoutKind.Sequential, Size = 16)] public struct _Bxty { } }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct st { [StructLayout(LayoutKind.Sequential, Size = 16)] public struct _Bxty { } }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ti { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct tk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct tn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct uk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct um { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct un { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct up { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ur { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct vh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct vi { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct vl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct vo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct vt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct vy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct vz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct wf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct wh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct wo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct wp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct wy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct wz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct xm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct xo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct xp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct xs { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct xt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct zj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct zk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct zn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct zz { }
}

