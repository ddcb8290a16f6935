// Stand-in for the platform's MSF service-manager records that the search services' mixed
// assembly (189) copies (header code it shares with the platform).
namespace Mileria.GXW3.Platform.Native
{
    public struct IESDeviceCode { }
    public struct _ST_MSF_SERVICEMGR_ASLINK_UNITINFO_WRAP_GXW3 { }
    public struct _ST_MSF_SERVICEMGR_CCIEFBASIC_LINKSCAN_PARAMETER_WRAP_GXW3 { }
    public struct _ST_MSF_SERVICEMGR_CCIEFBASIC_PARAMETER_WRAP_GXW3 { }
    public struct _ST_MSF_SERVICEMGR_CCIEFBASIC_UNITLIST_INFO_WRAP { }
    public struct _ST_MSF_SERVICEMGR_CCIENEXUS_PARAMETER_WRAP_GXW3 { }
    public struct _ST_MSF_SERVICEMGR_CCIETSNUNIT_COMMIF_ID_INFO_WRAP_GXW3 { }
    public struct _ST_MSF_SERVICEMGR_CCIETSN_PDOCONFIGINFO_WRAP_GXW3 { }
    public struct _ST_MSF_SERVICEMGR_CCLINKIEF_SAFETYINFO_WRAP_GXW3 { }
    public struct _ST_MSF_SERVICEMGR_ERRORDETAILINFO_WRAP_GXW3 { }
    public struct _ST_MSF_SERVICEMGR_ETHERNET_UNITLIST_INFO_WRAP_GXW3 { }
    public struct _ST_MSF_SERVICEMGR_SPECIALTOOLINFO_WRAP_GXW3 { }
}

