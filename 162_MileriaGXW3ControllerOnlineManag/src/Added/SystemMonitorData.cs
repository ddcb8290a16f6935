namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor
{
    /// <summary>
    /// The system monitor's reading of the connected station, which the caller creates and
    /// ISystemMonitorController.GetSystemMonitorData fills. No part in the build reads a field of it
    /// yet; each field comes with the first caller that reads it.
    /// </summary>
    public class STSYSMONITORDATA
    {
        public string szSystemName;
        public ushort usChainBaseCnt;
        public ushort usAllSlot;
        public ushort usAllUnit;
        public ushort usErrorlUnit;
        public bool bCpuVer;
        public bool bMultiCpu;

        /// <summary>The connected CPU's number in a multiple CPU system (319 reads it).</summary>
        public ushort usMuttiCpuConct;

        /// <summary>One entry a base unit, main base first (319 reads its CPU count).</summary>
        public System.Collections.Generic.List<STBASEDETAIL> BaseDetailArray = new System.Collections.Generic.List<STBASEDETAIL>();
    }

    /// <summary>
    /// One base unit of the system monitor's reading (the fields as 074's copy of the same record
    /// names them).
    /// </summary>
    public struct STBASEDETAIL
    {
        public string szBaseName;
        public bool bBaseEquip;
        public ushort usBaseType;
        public ushort usBaseSlot;
        public ushort usBaseErr;
        public ushort usBaseStartUnit;
        public ushort usBaseEndUnit;
        public ushort usBaseUnit;
        public ushort usBaseErrorUnit;
        /// <summary>The number of CPU units on the base.</summary>
        public ushort usCpuCnt;
        public STPOWERINFO stPowerInfo;
        public STCPUSLOTDETAIL stCpuSlotDetail;
        public System.Collections.Generic.List<STIOSLOTDETAIL> IoSlotDetailArray;
    }

    /// <summary>The power supply of a base.</summary>
    public struct STPOWERINFO
    {
        public string szPowerName;
    }

    /// <summary>The CPU slot of a base.</summary>
    public struct STCPUSLOTDETAIL
    {
        public string szUnitName;
        public long lIONo;
        public string szCpuFuncVer;
        public string szSerialNo;
        public bool bUnitEquip;
        public bool bAllocateErr;
        public ushort wUnitSeries;
        public ushort wUnitErr;
        public short wUnitErrCode;
        public string szManufactureNo;
        /// <summary>The unit's model code, its network gateways, IP addresses and extended SRAM cassettes (308 reads them).</summary>
        public ushort wUnitCode;
        public System.Collections.Generic.List<STIEGATEWAY> IEGatewayList;
        public System.Collections.Generic.List<STIPADDRESS> IPAddressList;
        public System.Collections.Generic.List<STEXSRAM> exSramList;
    }

    /// <summary>An I/O slot of a base.</summary>
    public struct STIOSLOTDETAIL
    {
        public ushort usManagementCpu;
        public string szUnitName;
        public long lIONo;
        public string szCpuFuncVer;
        public string szSerialNo;
        public bool bUnitEquip;
        public bool bAllocateErr;
        public ushort wUnitTypeAct;
        public ushort wUnitSeries;
        public ushort wUnitErr;
        public short wUnitErrCode;
        public long usPoint;
        public long lPointEquip;
        public long lNetworkNo;
        public long lCodeNo;
        public string szManufactureNo;
        public string szIpaddress;
        public bool bUnitChange;
        public bool bAllotEmpty;
        /// <summary>The unit's model code, its network gateways, IP addresses and extended SRAM cassettes (308 reads them).</summary>
        public ushort wUnitCode;
        public System.Collections.Generic.List<STIEGATEWAY> IEGatewayList;
        public System.Collections.Generic.List<STIPADDRESS> IPAddressList;
        public System.Collections.Generic.List<STEXSRAM> exSramList;
    }

    /// <summary>
    /// Status of a redundant remote head pair, which the caller creates and
    /// ISystemMonitorController.GetDuplexRemoteHeadSystemStatus fills. Its fields come with the
    /// first caller that reads them.
    /// </summary>
    public class ST_DUPLEXREMOTEHEAD_SYSTEMSTATUS
    {
    }
}
