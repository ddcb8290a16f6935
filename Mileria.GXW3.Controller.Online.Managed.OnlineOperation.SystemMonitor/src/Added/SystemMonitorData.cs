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
    /// names them). The records are classes: 308 tests them against null and builds dummy bases.
    /// </summary>
    public class STBASEDETAIL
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
        public STPOWERINFO stPowerInfo = new STPOWERINFO();
        public STCPUSLOTDETAIL stCpuSlotDetail = new STCPUSLOTDETAIL();
        public System.Collections.Generic.List<STIOSLOTDETAIL> IoSlotDetailArray;

        /// <summary>Power supplies on the base (up to two) and the second one (308 shows both).</summary>
        public ushort usPowerCnt;
        public STPOWERINFO stPower2Info = new STPOWERINFO();
        /// <summary>The base's size series (308 compares it with UNIT_TYPE sizes).</summary>
        public ushort usBaseSeries6;
        /// <summary>Branch unit, extension unit and end cover: present, their slot and kind (308 draws them).</summary>
        public bool bBranchUnit;
        public ushort wBranchSlot;
        public long lBranchInfo;
        public bool bExtUnit;
        public ushort wExtUnitSlot;
        public bool bEndCover;
        public ushort wEndCoverSlot;
        public long lEndCoverInfo;

        /// <summary>A copy whose CPU slot, power supplies and slot list are copies too (308's duplex view edits it).</summary>
        public STBASEDETAIL Clone()
        {
            STBASEDETAIL copy = (STBASEDETAIL)MemberwiseClone();
            copy.stPowerInfo = stPowerInfo == null ? null : (STPOWERINFO)stPowerInfo.Copy();
            copy.stPower2Info = stPower2Info == null ? null : (STPOWERINFO)stPower2Info.Copy();
            copy.stCpuSlotDetail = stCpuSlotDetail == null ? null : (STCPUSLOTDETAIL)stCpuSlotDetail.Copy();
            copy.IoSlotDetailArray = IoSlotDetailArray == null ? null : IoSlotDetailArray.ConvertAll(slot => slot == null ? null : (STIOSLOTDETAIL)slot.Copy());
            return copy;
        }
    }

    /// <summary>The power supply of a base.</summary>
    public class STPOWERINFO
    {
        public string szPowerName;
        /// <summary>Mounted, its codes, series, error and manufacture information (308 shows them).</summary>
        public bool bPower;
        public ushort wUnitCode;
        public ushort wExUnitCode;
        public ushort wUnitSeries;
        public ushort wUnitErr;
        public string manufactureInformation;

        internal object Copy() { return MemberwiseClone(); }
    }

    /// <summary>The CPU slot of a base.</summary>
    public class STCPUSLOTDETAIL
    {
        public string szUnitName;
        public int lIONo;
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
        /// <summary>Extended unit code, firmware version and synchronisation state (308 shows them).</summary>
        public ushort wExUnitCode;
        public string szFirmwareVersion;
        public bool bSynchronizationFlg;
        public ushort wSynchronization;
        /// <summary>The CPU's I/O points (308's FXV list shows them).</summary>
        public long lPoint;

        internal object Copy() { return MemberwiseClone(); }
    }

    /// <summary>An I/O slot of a base.</summary>
    public class STIOSLOTDETAIL
    {
        public ushort usManagementCpu;
        public string szUnitName;
        public int lIONo;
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
        /// <summary>Extended unit code, firmware version and synchronisation state (308 shows them).</summary>
        public ushort wExUnitCode;
        public string szFirmwareVersion;
        public bool bSynchronizationFlg;
        public ushort wSynchronization;
        /// <summary>Whether the unit supports unit diagnostics (308 sets it from the support table).</summary>
        public bool bUnitDiagnosticsFlg;

        internal object Copy() { return MemberwiseClone(); }
    }

    /// <summary>
    /// Status of a redundant remote head pair, which the caller creates and
    /// ISystemMonitorController.GetDuplexRemoteHeadSystemStatus fills. Its fields come with the
    /// first caller that reads them.
    /// </summary>
    public class ST_DUPLEXREMOTEHEAD_SYSTEMSTATUS
    {
        public int lSelfStatus;
        public int lSelfNo;
        public int lOtherStatus;
        public int lOtherNo;
        public bool bIsDuplex;
    }
}
