// Missing from this assembly's files: the constants the safety communication editor, its window
// information (RoutingItemInfo.2.cs) and its station selection dialog name, written from those
// callers. Numbering is this build's own: the combo ids are the order the window lists them in,
// the device categories the order of the device list (ST_PARAM_WNDINFO_SAFETYCOMMUNICATION.Set).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>The communication target combo's items.</summary>
    public enum ST_PARAM_ENUMCMB_CommunicationTarget
    {
        PARAM_CMB_ID_CommunicationTargetType_HOST = 1,
    }

    /// <summary>The open type combo's items (the station that opens the connection).</summary>
    public enum ST_PARAM_ENUMCMB_CommunicationOpenType
    {
        PARAM_CMB_ID_COMMUNICATIONOPENTYPE_ACTIVE = 1,
        PARAM_CMB_ID_COMMUNICATIONOPENTYPE_PASSIVE = 2,
    }

    /// <summary>The communication destination combo's unit types (the default list, then the TSN list).</summary>
    public enum ST_PARAM_ENUMCMB_UNITTYPE
    {
        PARAM_CMB_ID_UNITTYPE_R08SFCPU = 1,
        PARAM_CMB_ID_UNITTYPE_R16SFCPU = 2,
        PARAM_CMB_ID_UNITTYPE_R32SFCPU = 3,
        PARAM_CMB_ID_UNITTYPE_R120SFCPU = 4,
        PARAM_CMB_ID_UNITTYPE_R08SFCPU_TSN = 5,
        PARAM_CMB_ID_UNITTYPE_R16SFCPU_TSN = 6,
        PARAM_CMB_ID_UNITTYPE_R32SFCPU_TSN = 7,
        PARAM_CMB_ID_UNITTYPE_R120SFCPU_TSN = 8,
        PARAM_CMB_ID_UNITTYPE_R16NCCPU_TSN = 9,
        PARAM_CMB_ID_UNITTYPE_CR800R_TSN = 10,
    }

    /// <summary>The safety protocol version combo's items.</summary>
    public enum ST_PARAM_ENUMCMB_ProtocolText
    {
        PARAM_CMB_ID_PROTOCOL_TEXT_V1 = 1,
        PARAM_CMB_ID_PROTOCOL_TEXT_V2 = 2,
    }

    /// <summary>The safety device categories the receive and send device combos offer.</summary>
    public enum PARAM_CATEGORY
    {
        PARAM_CT_SAFETY_M = 1,
        PARAM_CT_SAFETY_X = 2,
        PARAM_CT_SAFETY_Y = 3,
        PARAM_CT_SAFETY_B = 4,
        PARAM_CT_SAFETY_D = 5,
        PARAM_CT_SAFETY_W = 6,
    }

    /// <summary>
    /// The parameter nodes the safety communication editor reads, registers and checks: its own
    /// setting, the network's type and CPU number, and the refresh file nodes it asks about.
    /// </summary>
    public enum NODEID : uint
    {
        UNIT_CCIE_FIELD_SAFETY_SETTING = 0x5A00,
        UNIT_CCIE_FIELD_NET_NETWORK_TYPE = 0x5A01,
        UNIT_CCIE_FIELD_CPU_NUMBER = 0x5A02,
        UNIT_CCIE_FIELD_FILE_RX = 0x5A10,
        UNIT_CCIE_FIELD_FILE_RWR = 0x5A11,
        UNIT_CCIE_FIELD_FILE_RWW = 0x5A12,
        UNIT_CCIE_FIELD_FILE_RWZ = 0x5A13,
        UNIT_CCIE_FIELD_FILE_SB = 0x5A14,
        UNIT_CCIE_FIELD_FILE_SW = 0x5A15,
    }

    /// <summary>
    /// CheckDataStatus's answer, as the parts editors give it (266's ParameterItemInfo): 0 the
    /// default value, 1 a changed value, 2 an error.
    /// </summary>
    public enum CHECK_RESULT : ushort
    {
        CHECK_NO = 0,
        CHECK_OK = 1,
        CHECK_ERR = 2,
    }

    /// <summary>The check code of the safety communication editor's empty-value errors.</summary>
    public enum CheckCode : uint
    {
        EC_UI_UNIT_FCENORMALITYFEND = 0x5A00,
    }

    /// <summary>The error position (the column) an empty-value error names.</summary>
    public enum ErrPosToSubInfo2 : uint
    {
        NetworkNo = 1,
        StationNo = 2,
        UnitName = 3,
        OpenType = 4,
        TransmissionIntervalMonitoringTime = 5,
        SafetyRefreshMonitoringTime = 6,
        ReceiveUnitDeviceType = 7,
        ReceiveUnitDevicePoint = 8,
        ReceiveUnitDeviceStartNo = 9,
        ReceiveUnitDeviceEndNo = 10,
        SendUnitDeviceType = 11,
        SendUnitDevicePoint = 12,
        SendUnitDeviceStartNo = 13,
        SendUnitDeviceEndNo = 14,
    }

    /// <summary>The station selection dialog's columns (SafetyCommunicationSelectItemInfo).</summary>
    public enum SafetyCommunicationSelectItemColumnIndex
    {
        CheckIndex = 0,
        StationNoIndex = 1,
        StationTypeIndex = 2,
        UnitNameIndex = 3,
    }

    /// <summary>
    /// The controller's own station kind in its network setting (ST_CCIEF_MSF_PARAM.dwStationKind:
    /// 0 the master, 1 a slave, as SafetyCommunicationItemInfo reads it).
    /// </summary>
    public enum SafetyCommunicationControllerSettingsStationType : ushort
    {
        Master = 0,
        Slave = 1,
        Repeat = 2,
    }
}
