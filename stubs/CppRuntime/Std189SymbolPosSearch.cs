// Stand-in for the C++ runtime types (std, boost, ATL, msclr) as the decompiler named them in the
// search services' mixed assembly (189 with its piece 191): plain value types its functions take
// pointers to and lay out by offset.
using System.Runtime.InteropServices;

namespace ATL
{
    /// <summary>
    /// Empty here, so it takes one byte, while ATL's CAtlException holds the HRESULT it was thrown
    /// with; no error code can be read from this struct.
    /// </summary>
    public struct CAtlException { }
    public struct fk { }
    public struct lj { }
}

namespace boost.algorithm.detail
{
    public struct afh { }
    public struct oa { }
}

namespace boost.exception_detail
{
    public struct ahp { }
    public struct qr { }
}

namespace boost.multi_index.detail
{
    public struct scope_guard_impl_base { }
    public struct unbounded_helper { }
}

namespace boost.serialization
{
    /// <summary>
    /// Both serialization wrappers are empty in this stub and take one byte each, while in Boost
    /// collection_size_type wraps a size_t and version_type wraps a 32-bit count, so neither
    /// carries a value here.
    /// </summary>
    public struct collection_size_type { }
    public struct version_type { }
}

namespace msclr
{
    public struct dy { }
    public struct hz { }
    public struct pk { }
}

namespace msclr.interop.details
{
    public struct ik { }
}

namespace std
{
    public struct abp { }
    public struct abs { }
    public struct abv { }
    public struct abw { }
    public struct aby { }
    public struct acf { }
    public struct ach { }
    public struct aci { }
    public struct acj { }
    public struct aej { }
    public struct aem { }
    public struct afu
    {
        public struct _Range_eraser { }
    }
    public struct afx { }
    public struct afy { }
    public struct aga { }
    public struct agc { }
    public struct agd { }
    public struct agg { }
    public struct agn { }
    public struct ago { }
    public struct agp { }
    public struct agq { }
    public struct agt { }
    public struct agu { }
    public struct agv { }
    public struct ahv { }
    public struct aik { }
    public struct ail { }
    public struct aim { }
    public struct ain { }
    public struct aio { }
    public struct ais { }
    public struct aix { }
    public struct aiy { }
    public struct ajg { }
    public struct ajh { }
    public struct aji { }
    public struct ajj { }
    public struct ajk { }
    public struct ajm { }
    public struct ajn { }
    public struct ajo { }
    public struct ajt { }
    public struct aju { }
    public struct ajv { }
    public struct ajw { }
    public struct ajz { }
    public struct aka { }
    public struct akb { }
    public struct akc { }
    public struct akd { }
    public struct ake { }
    public struct akh { }
    public struct aki { }
    public struct akj { }
    public struct akk { }
    public struct akl { }
    public struct akm { }
    public struct akn { }
    public struct akq { }
    public struct aku { }
    public struct akv { }
    public struct akz { }
    public struct ala { }
    public struct alh { }
    public struct ali { }
    public struct aly { }
    public struct alz { }
    public struct amd { }
    public struct amg { }
    public struct ami { }
    public struct amj { }
    public struct aml { }
    public struct amm { }
    public struct amo { }
    public struct amr { }
    public struct ec { }
    public struct eg { }
    public struct eo { }
    public struct ew { }
    public struct ii { }
    public struct ja { }
    public struct mb { }
    public struct mc { }
    public struct mf { }
    public struct mg { }
    public struct mi { }
    public struct mj { }
    public struct pf { }
    public struct pg { }
    public struct pi { }
    public struct pj { }
    public struct pn { }
    public struct pw { }
    public struct qu { }
    public struct qw { }
}

namespace std
{
    public partial struct aft { public struct _Range_eraser { } }
    public partial struct jh { public struct sentry { } }
}

namespace Mileria.GXW3.Standard
{
    public struct og { }
    public struct pl { }
}
