// Missing from this assembly's files: the parameter window's constants (item kinds of the window
// structure, its string IDs, return codes and operation kinds), written from their uses here.
using System;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>Item kinds of the parameter window structure (0 ends the item class table).</summary>
    public static class ParameterItemType
    {
        public const ushort PARAM_WND_ELEMENT_STRING = 0x0001;
        public const ushort PARAM_WND_ELEMENT_INTEGER = 0x0002;
        public const ushort PARAM_WND_ELEMENT_UINTEGER = 0x0003;
        public const ushort PARAM_WND_ELEMENT_DOUBLE = 0x0004;
        public const ushort PARAM_WND_ELEMENT_TIMESPAN = 0x0005;
        public const ushort PARAM_WND_ELEMENT_TEXT = 0x0006;
        public const ushort PARAM_WND_ELEMENT_USERPASSWORD = 0x0007;
        public const ushort PARAM_WND_ELEMENT_USERREGISTPASSWORD = 0x0008;
        public const ushort PARAM_WND_ELEMENT_COMBOBOOL = 0x0009;
        public const ushort PARAM_WND_ELEMENT_COMBOINT = 0x000A;
        public const ushort PARAM_WND_ELEMENT_COMBO_INT = 0x000B;
        public const ushort PARAM_WND_ELEMENT_COMBOSTRING = 0x000C;
        public const ushort PARAM_WND_ELEMENT_DEVICE = 0x000D;
        public const ushort PARAM_WND_ELEMENT_LINK = 0x000E;
        public const ushort PARAM_WND_ELEMENT_IPADDRESS = 0x000F;
        public const ushort PARAM_WND_ELEMENT_MULTILINK = 0x0010;
        public const ushort PARAM_WND_ELEMENT_TOTAL = 0x0011;
        public const ushort PARAM_WND_ELEMENT_OPENLINK = 0x0012;
        public const ushort PARAM_WND_ELEMENT_SERVICELINK = 0x0013;
        public const ushort PARAM_WND_ELEMENT_IOBASELIST = 0x0014;
        public const ushort PARAM_WND_ELEMENT_IOSLOTLIST = 0x0015;
        public const ushort PARAM_WND_ELEMENT_MONITORBASELIST = 0x0016;
        public const ushort PARAM_WND_ELEMENT_DATE = 0x0017;
        public const ushort PARAM_WND_ELEMENT_TIME = 0x0018;
        public const ushort PARAM_WND_ELEMENT_DATETIME = 0x0019;
        public const ushort PARAM_WND_ELEMENT_LINK_TRANSFER = 0x001A;
        public const ushort PARAM_WND_ELEMENT_CONFIRM_LINK = 0x001B;
        public const ushort PARAM_WND_ELEMENT_BASELIST_MINI_SERVICELINK = 0x001C;
        public const ushort PARAM_WND_ELEMENT_BASELIST_MINI_OPENLINK = 0x001D;
        public const ushort PARAM_WND_ELEMENT_CUSTOM_TEXT = 0x001E;
        public const ushort PARAM_WND_ELEMENT_PASSWORD = 0x001F;
        public const ushort PARAM_WND_ELEMENT_REGISTPASSWORD = 0x0020;
        public const ushort PARAM_WND_ELEMENT_COMBOINTSYNC = 0x0021;
        public const ushort PARAM_WND_ELEMENT_RADIO_BASE_LIST = 0x0022;
        public const ushort PARAM_WND_ELEMENT_UINTEGER_MULT_RANGE = 0x0023;
        public const ushort PARAM_WND_ELEMENT_CCIE_TRANSIENT_COMMU = 0x0024;
    }

    public static class Define
    {
        /// <summary>String IDs of the parameter window's own texts (titles, buttons, messages).</summary>
        public enum EC_GXWEDIT_PARAM_ID
        {
            ID_PARAMETREEVIEW_TITLE = 0x7A000,
            ID_EDIT_TITLE = 0x7A001,
            ID_GUIDANCEVIEW_TITLE = 0x7A002,
            ID_CHECK_BUTTON_TITLE = 0x7A003,
            ID_DEFAULT_BUTTON_TITLE = 0x7A004,
            ID_OK_BUTTON_TITLE = 0x7A005,
            ID_SEARCH_EDITMESSAGE = 0x7A006,
            ID_PARAMETREEVIEW_TAB = 0x7A007,
            ID_SEARCH_TAB = 0x7A008,
            ID_ARENA_CATEGORYTAG_PARAM_EXPAND = 0x7A009,
            ID_ARENA_CATEGORYTAG_PARAM_CLOSE = 0x7A00A,
            ID_PARAMETREEVIEW_LINK_TITLE = 0x7A00B,
            ID_COMMON_DIALOG_NAME = 0x7A00C,
            ID_PARAM_SAVELATER_MSG = 0x7A00D,
            ID_COPYPARAM_NOTSUPPORT_GUIDANCE = 0x7A00E,
            ID_PASTEPARAM_NOTSUPPORT_GUIDANCE = 0x7A00F,
            ID_INDIVIDUALERR_JUMP = 0x7A010,
            ID_PARAMDFLT_QUERY_GUIDANCE = 0x7A011,
            ID_OPECHK_NOERROR_GUIDANCE = 0x7A012,
        }
    }

    /// <summary>Return codes of the entity accessor's light (editing value) calls.</summary>
    public static class EntityLightReturnCode
    {
        public const uint ELR_NoError = 0;
    }

    /// <summary>Return codes of the entity accessor.</summary>
    public enum AccesserRerutnCode : uint
    {
        SUCCESS = 0,
    }

    /// <summary>Result of an item check.</summary>
    public enum CheckResult : uint
    {
        NOERROR = 0,
    }

    /// <summary>ID kinds of a row control of the window structure.</summary>
    public enum RowCtrl : ushort
    {
        CTRL_ITEMIDTYPE_COMBO = 1,
    }

    /// <summary>Octets of an IPv4 address, first to fourth.</summary>
    public enum NOCTET
    {
        O1 = 0,
        O2 = 1,
        O3 = 2,
        O4 = 3,
    }

    /// <summary>
    /// Setup steps of a parameter element (EntityAccessor.OperateElement): open a setup, end it
    /// fixing the edited data, or end it discarding them. The end kinds are handed to the element
    /// as its fixation mode.
    /// </summary>
    public static class SetupOperationType
    {
        public const uint OpenSetupParameter = 0;
        public const uint EndSetupParameter = 1;
        public const uint CancelSetup = 2;
    }

    /// <summary>Node IDs of the CPU parameter's FTP password settings.</summary>
    public enum SetSysCPUParamInfo : uint
    {
        FTPSETTING_FTPREGIST_PASSWORD_INPUT = 1,
        FTPSETTING_FTPREGIST_PASSWORD_FORM = 2,
        FTPSETTING_FTPREGIST_PASSWORD_NOW = 3,
        FTPSETTING_PASSWORD_NOW = 4,
    }

    /// <summary>Kinds of the date setting dialog.</summary>
    public static class DateControl
    {
        public const ushort DateSettingMonthly = 1;
        public const ushort DateSettingDaily = 2;
        public const ushort DateSettingWeek = 3;
    }
}

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>Result of checking one pasted/entered cell value.</summary>
    public enum InputErrCode
    {
        NoError = 0,
        WrongBitDeviceUnit = 1,
        WrongUnit = 2,
        /// <summary>Any other rejected input (269's IP address relation editor).</summary>
        OtherError = 3,
        /// <summary>The multi-CPU refresh setting's (309) input results: nothing to change, a row
        /// or column out of range, a word count that is no number, a device number too large, a data
        /// error, a device that is no device, no word count with a start device, the count or start
        /// missing, the area over its size, rows set out of order, start above end or of another type.</summary>
        NoChange = 4,
        IndexRangeError = 5,
        MustBeDevWord = 6,
        DeviceNoError = 7,
        DataErr = 8,
        DeviceLabelError = 9,
        DevWordZero = 10,
        SetDev = 11,
        ReflexTopDev = 12,
        OutOfRange = 13,
        NonOrderIndex = 14,
        TopLastPointRevError = 15,
        TopLastDeviceTypeError = 16,
        /// <summary>The simple CPU communication editor's (269) device checks: a bit range that is not
        /// whole words, a block address off its unit, device points out of their range.</summary>
        NG_INPUT_UNIT_STANDARD = 17,
        NG_INPUT_UNIT_DIGIT = 18,
        NG_DEV_POINT_RANGE = 19,
    }
}
