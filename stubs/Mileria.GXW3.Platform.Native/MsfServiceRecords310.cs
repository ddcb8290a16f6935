// Stand-in for the platform's MSF service-manager records that the unit configuration dialog's
// mixed assembly (211, with its piece 310) copies field by field (header code it shares with the
// platform). The copies address the fields by byte offset, so each record is only its size.
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Platform.Native
{
    [StructLayout(LayoutKind.Sequential, Size = 136)] public struct _ST_MSF_SERVICEMGR_CCLINK_IE_FIELD_UNITLIST_INFO_WRAP_GXW3 { }
    [StructLayout(LayoutKind.Sequential, Size = 104)] public struct _ST_MSF_SERVICEMGR_CCLINK_IEF_BASIC_UNITLIST_INFO_WRAP_GXW3 { }
    [StructLayout(LayoutKind.Sequential, Size = 42)] public struct _ST_MSF_SERVICEMGR_CCLINKIEFIELD_PARAMETER_WRAP_GXW3 { }
    [StructLayout(LayoutKind.Sequential, Size = 13)] public struct _ST_MSF_SERVICEMGR_ETHERNET_PARAMETER_WRAP_GXW3 { }
    [StructLayout(LayoutKind.Sequential, Size = 48)] public struct _STOBJECTID_GXW3 { }
}
