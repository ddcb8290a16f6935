using System;
using System.Collections.Generic;

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>Kind of connection point a unit offers (native ECONNECTPOINTTYPE).</summary>
    public enum ConnectPointType
    {
        ECONNECTPOINTTYPE_NON,
        ECONNECTPOINTTYPE_SERIAL,
        ECONNECTPOINTTYPE_AS_LINK,
        ANY_WIRELESS = 3, // used by 324-327
        AVDLINK, // used by 324-327
        BASE_UNIT, // used by 324-327
        Branch, // used by 324-327
        BranchingSlave, // used by 324-327
        CCClinkNet, // used by 324-327
        CCClinkNode, // used by 324-327
        CCClinkRE, // used by 324-327
        CCIEC, // used by 324-327
        CCIEFIELD, // used by 324-327
        CCIEFMaster, // used by 324-327
        CCIELine, // used by 324-327
        CCIE_FIELD, // used by 324-327
        CCIE_REMOTE, // used by 324-327
        CCIeControl, // used by 324-327
        CCIeField, // used by 324-327
        CCIeField_Multi, // used by 324-327
        CCIeNode, // used by 324-327
        CCIeRE, // used by 324-327
        CCIeTSNRE, // used by 324-327
        CCLINK, // used by 324-327
        CCLINKIETSN, // used by 324-327
        CCLINK_IE_CONTROL, // used by 324-327
        CCLINK_IE_CONTROL_METAL, // used by 324-327
        CCLINK_IE_FIELD, // used by 324-327
        CCLINK_IE_TSN, // used by 324-327
        CCLINK_IE_TSN_SMART_DEVICE, // used by 324-327
        CCLINK_MASTER, // used by 324-327
        CCLink, // used by 324-327
        CCLinkBus, // used by 324-327
        CCLinkDown, // used by 324-327
        CCLinkIE, // used by 324-327
        CCLinkIEControl, // used by 324-327
        CCLinkIEControlMetal, // used by 324-327
        CCLinkIEControllerTSN, // used by 324-327
        CCLinkIEField, // used by 324-327
        CCLinkIEFieldNMetal, // used by 324-327
        CCLinkIETSN, // used by 324-327
        CCLinkIETSNNMetal, // used by 324-327
        CC_IEEE1394, // used by 324-327
        CC_LINK, // used by 324-327
        COM, // used by 324-327
        CONNECTPOINT_CCLINK, // used by 324-327
        CONNECTPOINT_CCLINK_IE, // used by 324-327
        CONNECTPOINT_DEFNET, // used by 324-327
        CONNECTPOINT_ETHERNET, // used by 324-327
        CONNECTPOINT_INDIVIDUAL, // used by 324-327
        CONNECTPOINT_NONE, // used by 324-327
        CONNECTPOINT_OTHER, // used by 324-327
        CONNECTPOINT_REMLP, // used by 324-327
        CONNECT_POINT_TYPE_CCLIEC, // used by 324-327
        CONNECT_POINT_TYPE_CCLIEF, // used by 324-327
        CONNECT_POINT_TYPE_CCLIEP2P, // used by 324-327
        CONNECT_POINT_TYPE_CCLINK, // used by 324-327
        CONNECT_POINT_TYPE_ETHERNET, // used by 324-327
        CONNECT_POINT_TYPE_MNETH_COAX, // used by 324-327
        CONNECT_POINT_TYPE_MNETH_OPTIC, // used by 324-327
        CONNECT_POINT_TYPE_MNETH_TWIST, // used by 324-327
        CONNECT_PORT_FANUC_ETHERNET, // used by 324-327
        CONNECT_PORT_MELSEC_MULTIDROP, // used by 324-327
        CONNECT_PORT_NULL, // used by 324-327
        CONNECT_PORT_SERIAL, // used by 324-327
        CONNECT_PORT_SERIAL_RELAY, // used by 324-327
        CONNECT_PORT_SIEMENS_LOGO, // used by 324-327
        CONNECT_TYPE_CCIEF, // used by 324-327
        CONNECT_TYPE_CH, // used by 324-327
        CONNECT_TYPE_DEVIFQ, // used by 324-327
        CONNECT_TYPE_QCCLINK, // used by 324-327
        CONNECT_TYPE_QETH_LN, // used by 324-327
        CONNECT_TYPE_QNMELSECNET, // used by 324-327
        CONNECT_TYPE_QNUSEX, // used by 324-327
        CONNECT_TYPE_RETH, // used by 324-327
        CONNECT_TYPE_RMELSECNET, // used by 324-327
        CONNECT_TYPE_RP, // used by 324-327
        CONNECT_TYPE_RSEN, // used by 324-327
        CONNECT_TYPE_SX, // used by 324-327
        CONN_IN, // used by 324-327
        CONN_OUT, // used by 324-327
        CPT_FOR_REFERINFO, // used by 324-327
        CPU, // used by 324-327
        CPULine, // used by 324-327
        CPUOutputEquipment, // used by 324-327
        CPU_COMPUTER, // used by 324-327
        CP_CUnitUP, // used by 324-327
        CP_ETHER, // used by 324-327
        CP_RemoteIO, // used by 324-327
        CP_SERIAL, // used by 324-327
        CarBus, // used by 324-327
        CcLink, // used by 324-327
        CcLinkIeFieldBasic, // used by 324-327
        CommUnside, // used by 324-327
        ConnectionExtendConnect, // used by 324-327
        ConnectpointtypeLink, // used by 324-327
        DEVICE_NET, // used by 324-327
        DeviceNet, // used by 324-327
        Direct, // used by 324-327
        DuplexEthernetInterface, // used by 324-327
        ERR, // used by 324-327
        ETHER, // used by 324-327
        ETHERNET, // used by 324-327
        ETHERNETFIELDNETWORK, // used by 324-327
        End, // used by 324-327
        Err, // used by 324-327
        Ethernet, // used by 324-327
        ExBusExtend, // used by 324-327
        ExtensionCable, // used by 324-327
        FG, // used by 324-327
        FG7, // used by 324-327
        FixedIOLines, // used by 324-327
        Free, // used by 324-327
        GND, // used by 324-327
        GOT_GOT, // used by 324-327
        GP, // used by 324-327
        GT10, // used by 324-327
        GT10GT11, // used by 324-327
        GTBranching, // used by 324-327
        GTGT2, // used by 324-327
        GTGT4, // used by 324-327
        GeneralUnit, // used by 324-327
        GotBus, // used by 324-327
        H1000CoaxialCable, // used by 324-327
        H1000H1000ConnectCable, // used by 324-327
        IN, // used by 324-327
        INTERTYPE_BOARD, // used by 324-327
        INTERTYPE_CCLINK_IE_CONTROLER, // used by 324-327
        INTERTYPE_GOT, // used by 324-327
        INTERTYPE_NOTSELECTED, // used by 324-327
        INTERTYPE_NOTUSE, // used by 324-327
        INTERTYPE_PC, // used by 324-327
        INTERTYPE_USB, // used by 324-327
        IO, // used by 324-327
        IO_ASLINK, // used by 324-327
        IO_CC_LINK, // used by 324-327
        IO_CC_LINK_HD, // used by 324-327
        IO_CC_LINK_IE_TSN, // used by 324-327
        IO_MODBUS, // used by 324-327
        Inner, // used by 324-327
        Input, // used by 324-327
        Invalid, // used by 324-327
        InvalidAddressSetting, // used by 324-327
        LAN, // used by 324-327
        LOWER_AS_LINK, // used by 324-327
        LOWER_CCLINK_IE_CONTROL, // used by 324-327
        LOWER_CCLINK_IE_CONTROL_METAL, // used by 324-327
        LOWER_CCLINK_IE_FIELD, // used by 324-327
        LOWER_CCLINK_IE_TSN, // used by 324-327
        LOWER_ETHERNET, // used by 324-327
        LOWER_NET_H_COAXIAL, // used by 324-327
        LOWER_NET_H_OPTIC, // used by 324-327
        LOWER_NET_H_TWISTED, // used by 324-327
        LOWER_ROBOT_CPU, // used by 324-327
        LOWER_SERIAL, // used by 324-327
        Left, // used by 324-327
        LineEthernet, // used by 324-327
        LineRemoteIOYA1M, // used by 324-327
        LineRemoteIOYPv2, // used by 324-327
        LinkExtend, // used by 324-327
        LowerLayerWS, // used by 324-327
        MELSECNET_10, // used by 324-327
        MELSECNET_H, // used by 324-327
        MNT, // used by 324-327
        MNetH, // used by 324-327
        MODBUS, // used by 324-327
        MULTI_TRAN, // used by 324-327
        MaxType, // used by 324-327
        Mechatrolink, // used by 324-327
        MechatrolinkIII, // used by 324-327
        MelsecNet, // used by 324-327
        MemoryLink, // used by 324-327
        NETH_COAX, // used by 324-327
        NETH_OPTIC, // used by 324-327
        NETH_TWIST, // used by 324-327
        NETHcoax, // used by 324-327
        NETHoptic, // used by 324-327
        NETHtwist, // used by 324-327
        NETWORK, // used by 324-327
        NETWORK_CCIEFIELD, // used by 324-327
        NETWORK_CCLINK, // used by 324-327
        NETWORK_CCLINK_IE_TSN, // used by 324-327
        NETWORK_PORT, // used by 324-327
        NOCARE, // used by 324-327
        NONE, // used by 324-327
        NOT_SET, // used by 324-327
        None, // used by 324-327
        NormalPoint, // used by 324-327
        OUT, // used by 324-327
        Option, // used by 324-327
        Other, // used by 324-327
        OtherConnect, // used by 324-327
        Output, // used by 324-327
        PARALLEL, // used by 324-327
        PCLink, // used by 324-327
        PLC_PLC, // used by 324-327
        PLC_SD, // used by 324-327
        P_Net_Conn, // used by 324-327
        Point1000000, // used by 324-327
        QBUS, // used by 324-327
        QNX_ASLINK, // used by 324-327
        RBUS, // used by 324-327
        REMOTE_LINK, // used by 324-327
        RIOObServer, // used by 324-327
        ROBOT_CPU, // used by 324-327
        RS232C, // used by 324-327
        RS422, // used by 324-327
        RS422_Diagram, // used by 324-327
        RS_232, // used by 324-327
        RS_485, // used by 324-327
        RUN, // used by 324-327
        Right, // used by 324-327
        Rs, // used by 324-327
        SF_GT16_HL01, // used by 324-327
        SF_GT16_RS01, // used by 324-327
        SF_GT16_VL01, // used by 324-327
        SLOW_DRIVER, // used by 324-327
        SOCKET, // used by 324-327
        ST, // used by 324-327
        SafetyDiSafetyUnit, // used by 324-327
        Serial232, // used by 324-327
        SerialPort, // used by 324-327
        Setting, // used by 324-327
        TLink, // used by 324-327
        TP_CAMERA, // used by 324-327
        TP_CONTROL_I, // used by 324-327
        TP_LAN, // used by 324-327
        TP_NONE, // used by 324-327
        TP_RS232_D_SUB, // used by 324-327
        TP_SERIAL_2, // used by 324-327
        TP_SERIAL_T, // used by 324-327
        TP_USB, // used by 324-327
        UNCONNECTABLE, // used by 324-327
        UNKNOWN_TYPE, // used by 324-327
        USB, // used by 324-327
        USB_A, // used by 324-327
        USB_B, // used by 324-327
        USB_Device_GOT, // used by 324-327
        USB_Diagram, // used by 324-327
        USER_CCLINK, // used by 324-327
        Undefine, // used by 324-327
        Undefined, // used by 324-327
        Unknown, // used by 324-327
        UpperLayerWS, // used by 324-327
        Y2PLines, // used by 324-327
        FieldLink = 245, // used by 324-327
    }

    /// <summary>Kind of a base-less unit.</summary>
    public enum BaselessUnitType
    {
        TYPE_NONE,
        PowerSupplyUnit,
        PowerDistributionUnit,
        SIUnit,
        SOUnit,
        BUT_WIRE_CLIP = 5, // used by 324-327
        CCAT192Slave, // used by 324-327
        CCLaTypeQY, // used by 324-327
        CC_IE_FIELD_BASE, // used by 324-327
        PeripheralModuleCC_Link_Transfar, // used by 324-327
        UNITPOSITION_NET, // used by 324-327
    }

    /// <summary>Kind of a base-less FX unit.</summary>
    public enum BaselessFXUnitType
    {
        TYPE_NONE,
    }

    /// <summary>Kind of a base-less option.</summary>
    public enum BaselessOptionType
    {
        OPTION_TYPE_NONE,
    }

    /// <summary>Kind of a base-less end cover.</summary>
    public enum BaselessEndCoverType
    {
        TYPE_NONE,
    }

    /// <summary>Kind of an accessory.</summary>
    public enum AccessoryType
    {
        TYPE_NONE,
    }

    /// <summary>CC-Link station role of a unit's parameter.</summary>
    public enum ECCLinkType
    {
        Master,
        IE_Master,
    }

    /// <summary>Link direct device setting of a unit's parameter.</summary>
    public enum ELinkDirectDevice
    {
        None,
    }

    /// <summary>Device label collection setting of a unit's parameter.</summary>
    public enum EDeviceLabelCollection
    {
        None,
    }

    /// <summary>Device label operation setting of a unit's parameter.</summary>
    public enum EDeviceLabelOperation
    {
        None,
    }

    /// <summary>Base of the property blocks an SC object carries; the type says which block it is.</summary>
    [Serializable]
    public abstract class SCPropertyInfo : ICloneable
    {
        /// <summary>Native font style bits.</summary>
        public const int PNV_PROPERTY_FONTSTYLE_BOLD = 1;
        public const int PNV_PROPERTY_FONTSTYLE_ITALIC = 2;

        private PropertyType m_ePropertyType;

        public PropertyType PropertyType
        {
            get { return m_ePropertyType; }
        }

        protected SCPropertyInfo()
            : this(PropertyType.EPROPERTY)
        {
        }

        protected SCPropertyInfo(PropertyType propertyType)
        {
            m_ePropertyType = propertyType;
        }

        protected SCPropertyInfo(SCPropertyInfo src)
        {
            m_ePropertyType = src.m_ePropertyType;
        }

        public abstract object Clone();
    }

    /// <summary>Host a GOT connects to.</summary>
    [Serializable]
    public class SCParameterHost : SCParameterInfo
    {
        public ParameterConnecType ConnectType { get; set; }

        public uint ConnectionObjectID { get; set; }

        public uint ConnectPointPos { get; set; }

        public SCParameterHost()
            : base(ParameterType.EPARAMETERHOST)
        {
        }

        public SCParameterHost(SCParameterHost src)
            : this()
        {
            ConnectType = src.ConnectType;
            ConnectionObjectID = src.ConnectionObjectID;
            ConnectPointPos = src.ConnectPointPos;
        }

        public override object Clone()
        {
            return new SCParameterHost(this);
        }
    }

    /// <summary>One communication channel of a GOT.</summary>
    [Serializable]
    public class SCParameterCH : SCParameterInfo
    {
        public uint IF { get; set; }

        public uint Driver { get; set; }

        public uint StationNo { get; set; }

        public int GOTNwType { get; set; }

        public uint PortNo { get; set; }

        public List<byte> IPAddress { get; set; }

        public uint ConnectionObjectID { get; set; }

        public uint ConnectPointPos { get; set; }

        public uint ConnectionObjectID2 { get; set; }

        public uint ConnectPointPos2 { get; set; }

        public uint TransmitSpeed { get; set; }

        public uint ModeSettings { get; set; }

        public uint ExtentCycle { get; set; }

        public uint OccupiedStation { get; set; }

        public SCParameterCH()
            : base(ParameterType.EPARAMETERCH)
        {
            IPAddress = new List<byte>();
        }

        public SCParameterCH(SCParameterCH src)
            : this()
        {
            IF = src.IF;
            Driver = src.Driver;
            StationNo = src.StationNo;
            GOTNwType = src.GOTNwType;
            PortNo = src.PortNo;
            IPAddress = new List<byte>(src.IPAddress);
            ConnectionObjectID = src.ConnectionObjectID;
            ConnectPointPos = src.ConnectPointPos;
            ConnectionObjectID2 = src.ConnectionObjectID2;
            ConnectPointPos2 = src.ConnectPointPos2;
            TransmitSpeed = src.TransmitSpeed;
            ModeSettings = src.ModeSettings;
            ExtentCycle = src.ExtentCycle;
            OccupiedStation = src.OccupiedStation;
        }

        public override object Clone()
        {
            return new SCParameterCH(this);
        }
    }
}

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>Properties of one data item (a system configuration) as the project keeps them.</summary>
    [Serializable]
    public class DataProperty
    {
        public ObjectID ObjectID { get; set; }

        public string DataName { get; set; }

        public string Title { get; set; }

        public ulong FileTime { get; set; }

        public string Comment { get; set; }

        /// <summary>Properties proper to the kind of data, e.g. a SystemConfigProperty.</summary>
        public ProperProperty ProperProperty { get; set; }

        public DataProperty()
        {
            ObjectID = new ObjectID();
            DataName = string.Empty;
            Title = string.Empty;
            Comment = string.Empty;
            ProperProperty = new SystemConfigProperty();
        }
    }

    /// <summary>Base of the properties proper to one kind of data.</summary>
    [Serializable]
    public class ProperProperty
    {
    }

    /// <summary>View settings stored with a system configuration: zoom, centre and window frame.</summary>
    [Serializable]
    public class SystemConfigProperty : ProperProperty
    {
        public float Zoom { get; set; }

        public System.Drawing.PointF CenterPoint { get; set; }

        public int Style { get; set; }

        public int Left { get; set; }

        public int Top { get; set; }

        public int Right { get; set; }

        public int Bottom { get; set; }

        public SystemConfigProperty()
        {
            Zoom = 100f;
        }
    }
}

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>How a unit is shown in the diagram.</summary>
    public enum DisplayUnitType
    {
        None,
    }

    /// <summary>Routing parameter of a unit: transfer and broadcast networks.</summary>
    [Serializable]
    public class SCParameterRouting : SCParameterInfo
    {
        public uint TransferNwNo { get; set; }

        public uint BroadcastNwNo { get; set; }

        public uint BroadcastStationNo { get; set; }

        public ParameterRoutingType ParameterRoutingType { get; set; }

        public SCParameterRouting()
            : base(ParameterType.EPARAMETERROUTING)
        {
        }

        public SCParameterRouting(SCParameterRouting src)
            : this()
        {
            TransferNwNo = src.TransferNwNo;
            BroadcastNwNo = src.BroadcastNwNo;
            BroadcastStationNo = src.BroadcastStationNo;
            ParameterRoutingType = src.ParameterRoutingType;
        }

        public override object Clone()
        {
            return new SCParameterRouting(this);
        }
    }

    /// <summary>Result of an operation judgement in the native editor.</summary>
    public enum EOpFncJudge
    {
        EM_JUDGE_NORMAL = 0,
    }

    /// <summary>Package kind of a CPU unit.</summary>
    public enum EPackageType
    {
        EM_PACKAGE_NONE = 0,
    }
}

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>Interface kind of a parameter channel (its IF value).</summary>
    public enum IFType : uint
    {
        NONE = 0,
        /// <summary>Serial interface through a relay.</summary>
        SIO_WITH_RELAY,
    }
}

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>Message kinds the config controls return from their operations.</summary>
    public static class MessageManager
    {
        public enum NV_MESSAGE_KIND
        {
            /// <summary>Normal end.</summary>
            NORMAL = 0,
            ERROR,
        }
    }
}
