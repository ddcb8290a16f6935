// Missing from this assembly's files: the simple device communication editors' grid positions,
// input kinds and codes, written from their callers. The external device grid (12 columns, as
// SimpleDevCommExtDevController builds it: the check box first, the IP address at 6, the protocol
// setting button at 10) is indexed by SimpleDevCommExtDevItemList, and its window information
// (combo lists, descriptions) by the same column numbers; the device list grid by DeviceListCol in
// SimpleDevCommDevListColType's order.
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>The external device grid's columns.</summary>
    public enum SimpleDevCommExtDevItemList
    {
        COL_ExtDevInfo_Validity = 0,
        COL_ExtDevInfo_ExtDevNumber = 1,
        COL_ExtDevInfo_SettingMethod = 2,
        COL_ExtDevInfo_Manufacturer = 3,
        COL_ExtDevInfo_Category = 4,
        COL_ExtDevInfo_Product = 5,
        COL_ExtDevInfo_EXT_DEV_IPADDR = 6,
        COL_ExtDevInfo_LocalPortNumber = 7,
        COL_ExtDevInfo_RemotePortNumber = 8,
        COL_ExtDevInfo_TransportProtocol = 9,
        COL_ExtDevInfo_TCP_IP_Protocol = 10,
        COL_ExtDevInfo_Note = 11,
    }

    /// <summary>
    /// The external device grid's window information and a row's edit data, per column: the
    /// complement (ExternalDevDataComplement) names the IP address cell LOCAL_IP and the next
    /// required cell (the local port) REMOTE_IP, as its required-input check and
    /// SimpleDevCommExtDevItemInfo.GetEmptyInputErrorCol go through the same cells in order.
    /// </summary>
    public static class SimpleDevCommGrid
    {
        public enum WndInfoIndex
        {
            VALIDITY = SimpleDevCommExtDevItemList.COL_ExtDevInfo_Validity,
            SETTING_MODE = SimpleDevCommExtDevItemList.COL_ExtDevInfo_SettingMethod,
            MANUFACTURER = SimpleDevCommExtDevItemList.COL_ExtDevInfo_Manufacturer,
            CATEGORY = SimpleDevCommExtDevItemList.COL_ExtDevInfo_Category,
            PRODUCT = SimpleDevCommExtDevItemList.COL_ExtDevInfo_Product,
            LOCAL_IP = SimpleDevCommExtDevItemList.COL_ExtDevInfo_EXT_DEV_IPADDR,
            REMOTE_IP = SimpleDevCommExtDevItemList.COL_ExtDevInfo_LocalPortNumber,
            REMOTE_PORT = SimpleDevCommExtDevItemList.COL_ExtDevInfo_RemotePortNumber,
            TRANSPORT_PROTOCOL = SimpleDevCommExtDevItemList.COL_ExtDevInfo_TransportProtocol,
            SELECT_PROTOCOL_STRING = SimpleDevCommExtDevItemList.COL_ExtDevInfo_TCP_IP_Protocol,
            /// <summary>The protocol list the protocol setting dialog hands back (no cell of its own).</summary>
            SELECT_PROTOCOL = SimpleDevCommExtDevItemList.COL_ExtDevInfo_Note + 1,
        }
    }

    partial class SimpleDevCommExtDevItemInfo
    {
        /// <summary>The number of columns a row holds.</summary>
        private const int _iExtDevCommItemTotalNum = (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Note + 1;
    }

    /// <summary>The input kind of an external device grid cell (SimpleDevCommExtDevItemInfo.GetInputType).</summary>
    public enum WidgetType
    {
        WDT_INTERNAL_LABEL = 0,
        WDT_TEXTBOX_DIGIT = 1,
        WDT_TEXTBOX_IP = 2,
        WDT_TEXTBOX_LABEL = 3,
        WDT_TEXTBOX_COMBO = 4,
        WDT_CHECKBOX = 5,
        WDT_BUTTON = 6,
    }

    /// <summary>The cell editors the external device grid builds for those input kinds.</summary>
    public enum EditControlType
    {
        Checkbox = WidgetType.WDT_CHECKBOX,
        Combo = WidgetType.WDT_TEXTBOX_COMBO,
        DialogButtonWithText = WidgetType.WDT_BUTTON,
        IPAddressType = WidgetType.WDT_TEXTBOX_IP,
        Time = 7,
        HexType10 = 8,
    }

    /// <summary>A menu entry's state (ParamEventArgs.dwParam1 of a menu update): shown, and checked.</summary>
    public enum EditMenuStatus : uint
    {
        Normal = 1,
        Check = 2,
    }

    /// <summary>The external device's setting method (the setting method combo's item IDs): 0 is none.</summary>
    public enum SimpleDevCommSettingMethod : uint
    {
        COMM_SETTING_METHOD_FROM_LIBRARY = 1,
    }

    /// <summary>A protocol's communication type: 0 send only, 1 receive only, 2 send and receive.</summary>
    public enum ST_PARAM_SIM_DEV_COMM_COMMUNICATION : byte
    {
        TRANS = 0,
    }

    /// <summary>The packet element frame types that name a device (the device list's rows).</summary>
    public enum ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE : byte
    {
        DD = 0x41,
        RD = 0x49,
        DDR = 0x51,
        RDR = 0x59,
    }

    /// <summary>An input's conversion result (SimpleDevCommExtDevItemInfo.TryParse): 0 when the text is taken.</summary>
    public enum CheckErrorCode : uint
    {
        OK = 0,
    }

    /// <summary>The device list grid's columns.</summary>
    public enum DeviceListCol
    {
        DeviceName = SimpleDevCommDevListColType.Device,
        Categorize = SimpleDevCommDevListColType.Category,
        TargetPort = SimpleDevCommDevListColType.Port,
        SettingNo = SimpleDevCommDevListColType.SettingNo,
        ProtocolNo = SimpleDevCommDevListColType.ProtocolNo,
        ProtocolName = SimpleDevCommDevListColType.ProtocolName,
        PacketNo = SimpleDevCommDevListColType.PacketNo,
        PacketName = SimpleDevCommDevListColType.PacketName,
        ElementNo = SimpleDevCommDevListColType.ElementNo,
        ElementName = SimpleDevCommDevListColType.ElementName,
    }
}

namespace Mileria.GXW3.Domain.Managed.Parameter
{
    public static partial class ParameterConstant
    {
        /// <summary>The device list grid's column count.</summary>
        public const int MELSEC_DEVICELIST_COLMAX = Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SimpleDevCommDevListColType.Max;
    }
}
