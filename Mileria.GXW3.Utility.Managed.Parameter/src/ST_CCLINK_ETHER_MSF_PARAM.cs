using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    // Written from their callers (308's unit selection builds them from the selected unit; 269's
    // network windows read them): the CC-Link master and Ethernet units' MSF parameters, beside
    // ST_CCIEF_MSF_PARAM.

    /// <summary>The CC-Link master unit's MSF parameter.</summary>
    public class ST_CCLINK_MSF_PARAM
    {
        public int iCodePage;
        public uint dwOccupationSlotCount;
        public uint dwOccupationPoint;
        public uint dwBaseNo;
        public uint dwSlotPosition;
        public uint dwXYNo;
        public string szDeviceName;
        public uint dwStationKind;
        public uint dwStationNo;
        public uint dwMode;
        public uint dwTransmissionSpeed;
        public uint dwOccupiedSlaveNum;
        public uint dwCyclicSettingEX;
        public List<ST_PARAM_NETCCLINKSETTING> stNetCCLinkSetting;
        /// <summary>The CPU's own number, the number of units made and the standby master's station number 269's master unit network editor (NetCCLinkControl) reads and writes.</summary>
        public uint dwCpuSelfNo;
        public uint dwTotalUnitCount;
        public uint dwStandbyMasterStationNumber;
    }

    /// <summary>The CC-Link configuration editor's input: the MSF parameter and the configuration data.</summary>
    public class ST_CCLINK_CONFIG_EDITOR_PARAM
    {
        public ST_CCLINK_MSF_PARAM stMsfParam;
        public List<byte> ucConfigData;
        /// <summary>The configuration data's version (269's NetCCLinkControl).</summary>
        public uint dwConfigDataVersion;
    }

    /// <summary>The Ethernet unit's MSF parameter.</summary>
    public class ST_ETHER_MSF_PARAM
    {
        public int iCodePage;
        public uint dwOccupationSlotCount;
        public uint dwOccupationPoint;
        public uint dwBaseNo;
        public uint dwSlotPosition;
        public uint dwXYNo;
        public string szDeviceName;
        public uint dwNetworkNo;
        public uint dwGroupNo;
        public uint dwStationNo;
        public uint dwIPAddress;
        public uint dwPortNo;
        /// <summary>The station number setting and the CPU type 269's Ethernet network composition editor hands the configuration editor.</summary>
        public uint dwStationNumberSettings;
        public int iPCType;
    }
}
