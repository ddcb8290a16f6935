namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor
{
    /// <summary>
    /// A network gateway a unit of the system monitor's reading reports (308's unit selection reads
    /// its network and station numbers).
    /// </summary>
    public class STIEGATEWAY
    {
        public ushort wNetworkNo;
        public ushort wStationNo;
    }

    /// <summary>An IP address a unit of the system monitor's reading reports: IPv4 as its four bytes, lowest first, or IPv6.</summary>
    public class STIPADDRESS
    {
        public bool bIPv4;
        public System.Collections.Generic.List<byte> byIPv4 = new System.Collections.Generic.List<byte>();
        /// <summary>IPv6 as its eight words, lowest first, and whether the address may be changed online.</summary>
        public bool bIPv6;
        public ushort[] wIPv6 = new ushort[8];
        public bool bIpAddressChangeFunFlg;
    }

    /// <summary>An extended SRAM cassette in a CPU or I/O slot (308's unit information list shows it).</summary>
    public struct STEXSRAM
    {
        public bool bValid;
        public string szUnitName;
        public string szFirmwareVersion;
        public string szManufactureInformation;
    }

    /// <summary>A unit's network port, 1-based (SystemMonitorControl.GetItemDataIPAddress takes it as "port", index port - 1).</summary>
    public enum STNETWORKNO
    {
        NETWORK_1 = 1,
        NETWORK_2 = 2,
        NETWORK_3 = 3,
        NETWORK_4 = 4
    }
}
