// Stand-in for the native MSF editor structures (CPNVSC* objects, _ST_* service records) as the
// decompiled C++/CLI converters see them: 32-bit packed layouts read and written at byte offsets,
// so each is a block of the native size. Objects are created in MfcHeap memory (below 2 GB).
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct CPNVSCASLINKUnitConfig
{
    public fixed byte Data[256];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct CPNVSCBaseUnit
{
    public fixed byte Data[256];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 332)]
public unsafe struct CPNVSCBaseless
{
    public fixed byte Data[332];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 340)]
public unsafe struct CPNVSCBaselessCPUUnit
{
    public fixed byte Data[340];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 336)]
public unsafe struct CPNVSCBaselessFXUnit
{
    public fixed byte Data[336];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct CPNVSCBaselessPowerUnit
{
    public fixed byte Data[256];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 264)]
public unsafe struct CPNVSCBitmap
{
    public fixed byte Data[264];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 308)]
public unsafe struct CPNVSCCPUUnit
{
    public fixed byte Data[308];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct CPNVSCEllipse
{
    public fixed byte Data[256];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct CPNVSCExBaseUnit
{
    public fixed byte Data[256];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 348)]
public unsafe struct CPNVSCFXCPUUnit
{
    public fixed byte Data[348];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 312)]
public unsafe struct CPNVSCGOTUnit
{
    public fixed byte Data[312];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 292)]
public unsafe struct CPNVSCNetworkBase
{
    public fixed byte Data[292];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 324)]
public unsafe struct CPNVSCNetworkCable
{
    public fixed byte Data[324];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 316)]
public unsafe struct CPNVSCNetworkUnit
{
    public fixed byte Data[316];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct CPNVSCObject
{
    public enum EOBJECTTYPE
    {
    }

    public enum ENETWORKTYPE
    {
    }

    public fixed byte Data[256];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 80)]
public unsafe struct CPNVSCParameterCH
{
    public fixed byte Data[80];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 92)]
public unsafe struct CPNVSCParameterGOT
{
    public fixed byte Data[92];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 20)]
public unsafe struct CPNVSCParameterHost
{
    public fixed byte Data[20];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 52)]
public unsafe struct CPNVSCParameterIF
{
    public fixed byte Data[52];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 28)]
public unsafe struct CPNVSCParameterInfo
{
    public fixed byte Data[28];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 40)]
public unsafe struct CPNVSCParameterPersonalComputer
{
    public fixed byte Data[40];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 44)]
public unsafe struct CPNVSCParameterRouting
{
    public fixed byte Data[44];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 308)]
public unsafe struct CPNVSCParameterUnit
{
    public fixed byte Data[308];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 32)]
public unsafe struct CPNVSCPropertyColor
{
    public fixed byte Data[32];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 36)]
public unsafe struct CPNVSCPropertyConnectInfo
{
    public fixed byte Data[36];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 72)]
public unsafe struct CPNVSCPropertyConnectionPoint
{
    public enum ECONNECTPOINTTYPE
    {
    }

    public fixed byte Data[72];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 36)]
public unsafe struct CPNVSCPropertyDisplayUnit
{
    public fixed byte Data[36];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 52)]
public unsafe struct CPNVSCPropertyFont
{
    public fixed byte Data[52];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 32)]
public unsafe struct CPNVSCPropertyGeneralInfo
{
    public fixed byte Data[32];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 28)]
public unsafe struct CPNVSCPropertyInfo
{
    public fixed byte Data[28];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 40)]
public unsafe struct CPNVSCPropertyLine
{
    public fixed byte Data[40];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 40)]
public unsafe struct CPNVSCPropertyLinkFileInfo
{
    public fixed byte Data[40];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 128)]
public unsafe struct CPNVSCPropertyProfile
{
    public fixed byte Data[128];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 204)]
public unsafe struct CPNVSCPropertyProfileFXV
{
    public fixed byte Data[204];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 32)]
public unsafe struct CPNVSCPropertyUseFunction
{
    public fixed byte Data[32];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct CPNVSCText
{
    public fixed byte Data[256];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 300)]
public unsafe struct CPNVSCUnit
{
    public fixed byte Data[300];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 260)]
public unsafe struct CPNVSCUnitConfigAbstract
{
    public fixed byte Data[260];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 217)]
public unsafe struct CPNVSharedUnitListAllInfo
{
    public fixed byte Data[217];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 32)]
public unsafe struct CPNVSharedUnitName
{
    public fixed byte Data[32];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 136)]
public unsafe struct _ST_IQWC_ND_COLORFONT_ITEM
{
    public fixed byte Data[136];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 104)]
public unsafe struct _ST_IQWC_ND_OPTION
{
    public fixed byte Data[104];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 92)]
public unsafe struct _ST_MSF_SERVICEMGR_DATAPROPERTY_WRAP
{
    public fixed byte Data[92];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 52)]
public unsafe struct _ST_MSF_SERVICEMGR_ECADLABELINFO_CHANNEL_WRAP
{
    public fixed byte Data[52];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 40)]
public unsafe struct _ST_MSF_SERVICEMGR_ECADLABELINFO_TAG_WRAP
{
    public fixed byte Data[40];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 16)]
public unsafe struct _ST_MSF_SERVICEMGR_PARAMETERVALUE_WRAP
{
    public fixed byte Data[16];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 52)]
public unsafe struct _ST_MSF_SERVICEMGR_SYSTEMCONFIGPROPERTY_EX_WRAP
{
    public fixed byte Data[52];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 52)]
public unsafe struct _ST_PNV_LOGICALCHECKRESULT
{
    public fixed byte Data[52];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 20)]
public unsafe struct _ST_PNV_UNIT_SPECIFIC_INFO
{
    public fixed byte Data[20];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 48)]
public unsafe struct STOBJECTID
{
    public fixed byte Data[48];
}
/// <summary>One unit of a shared unit list entry: device type, unit address text, monitor device.</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 12)]
public struct CPNVSharedUnitInfo
{
    public int DevType;
    public CString aszUnitAddress;
    public int MonitorDevice;
}
