// Missing from this assembly's files: the constants the network link refresh editor
// (NetLinkRefreshControl, its attribute, item info, item controller, RefreshDataComplement and
// RefreshBatchSettingDlg) uses, written from those callers. Its grid has 11 columns, the same ones
// under the three names the files use (PartsEditorPropertyCk, NETLINKREFLESH_COL_INDEX and
// LinkRefreshItem.ClassIndex): 0 the row number, link side 1 device, 2 points, 3 start and 4 end,
// 5 the arrow, CPU side 6 input type, 7 device, 8 points, 9 start and 10 end (the item info's
// literal indexes and the attribute's input kinds and radix sources give them).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>The grid's columns as RefreshDataComplement names them.</summary>
    internal static class PartsEditorPropertyCk
    {
        public const int COL_TYPE_SHORT = 1;
        public const int COL_NUMPOINTS_SHORT = 2;
        public const int COL_TOPDEVNO_D_SHORT = 3;
        public const int COL_BTMDEVNO_D_SHORT = 4;
        public const int COL_INPUTTYPE_S = 6;
        public const int COL_INPUTUNIT_S = 7;
        public const int COL_NUMPOINTS_SHORT_S = 8;
        public const int COL_TOPDEVNO_S = 9;
        public const int COL_BTMDEVNO_S = 10;
    }

    /// <summary>The grid's columns as the attribute names them.</summary>
    public enum NETLINKREFLESH_COL_INDEX
    {
        INDEX_LINK_LIST = 1,
        INDEX_TRANSMISSON_POINTS = 2,
        INDEX_CPU_DEVICE = 3,
        INDEX_CPU_NO = 4,
        INDEX_TRANSFER_DIRECTION = 5,
        INDEX_INPUT_METHOD = 6,
        INDEX_COMUNICATION_WAIT = 7,
        INDEX_CUMUNICATION_ERROR = 8,
        INDEX_TRANSFER_SBY_INFO = 9,
        INDEX_TRANSFER_ERROR_INFO = 10,
    }

    /// <summary>The grid's columns and the radixes as the control names them.</summary>
    internal static class LinkRefreshItem
    {
        public enum ClassIndex
        {
            Folder = 1,
            Mode = 2,
            Class = 3,
            address = 4,
            Button = 5,
            Repeat = 6,
            rep2_folder = 7,
            rep2_mode = 8,
            rep2_class = 9,
            ending_cycle = 10,
        }

        public enum RadixType
        {
            Octa = 8,
            Deci = 10,
        }
    }

    /// <summary>A cell's input kind (the attribute's GetInputType), in the order its comment lists them; the control styles them by these numbers.</summary>
    public enum pe_def : ushort
    {
        UT_GRID_INPUT_NONE = 0,
        UT_GRID_INPUT_DROPDOWNLIST = 1,
        UT_GRID_INPUT_COMBO_A = 2,
        UT_GRID_INPUT_COMBOBOX = 3,
        UT_GRID_INPUT_NUMERICSTR = 4,
        UT_GRID_INPUT_BUTTON = 5,
        UT_GRID_INPUT_COMBO_B = 6,
    }

    internal static class NetLinkRefreshApp
    {
        /// <summary>A row's setting type (NetLinkRefreshAttribute.SettingType): the SB row, the SW row, the other rows (2, the default).</summary>
        public enum RefreshType : uint
        {
            BX_SETTING = 0,
            WX_SETTING = 1,
            REMOTE_REFRESH = 2,
        }

        /// <summary>The CPU side's label input types, after the numbered ones (0 continuous, 1 bit, 2 word, 4 device number).</summary>
        public enum LinkRefreshDevInputType : uint
        {
            LABEL_DEVICE = 3,
            PLC_SETTING_LABEL = 5,
        }

        public enum InputType : uint
        {
            INT32 = pe_def.UT_GRID_INPUT_NUMERICSTR,
        }
    }

    /// <summary>The link function (the CNET_Mode node's value): numbered here, as no part holds the table.</summary>
    public enum CCLinkMode : uint
    {
        Master = 0,
        CCLinkVer2Mode = 1,
        CCLinkVer2ExtensionMode1 = 2,
        CCLinkVer2ExtensionMode2 = 3,
        CCLinkVer2ExtensionMode3 = 4,
        FieldBasic = 5,
        SimpleFieldNetwork = 6,
        SimpleFieldDSN = 7,
    }

    /// <summary>An input check's error code for CheckerAccessor.MakeUIError: 2 the parts editors' input error; the label length error after the codes it lists.</summary>
    public enum DataAccessResult : uint
    {
        E_NG_INPUT = 2,
        E_NG_LABELLENGTH = 25,
    }

    public enum AttributeOperation
    {
        EDIT,
        RESTORE,
    }

    /// <summary>The checker's sub information of a link refresh error.</summary>
    public enum NLRC_SUBERR_INFO : uint
    {
        SUB_ERR_INFO_NOT_ASSIGNED = 1,
        SUB_ERR_INFO_NON_HOLD = 2,
        SUB_ERR_INFO_CLEAR = 3,
    }

    /// <summary>The refresh batch setting dialog's columns.</summary>
    public enum LNK_COLUMN_INFO
    {
        LNK_COL_CHECKBOX = 0,
        LNK_COL_DEVICE = 1,
        LNK_COL_MINPOINT = 2,
        LNK_COL_SETPOINT = 3,
        LNK_COL_STDEVICE = 4,
        LNK_COL_EDDEVICE = 5,
    }

    /// <summary>A menu's state flags (ParamEventArgs.dwParam1 of an update handler), as the other parts editors give them.</summary>
    public enum MenuStatus
    {
        Disabled = 0,
        Enabled = 1,
        Checked = 2,
    }

    internal static class UIntVal
    {
        public const uint UINT_1 = 1;
    }

    internal static class IntVal
    {
        public const int INT_2 = 2;
    }

    /// <summary>The hardware support information the control reads its pattern from (GetSupportInfo(1, 11000)).</summary>
    public enum PARAM_HW_PRODUCT_INFO : uint
    {
        SUPPORT_NETWORK_PARAMETER = 1,
    }

    public enum PARAM_HW_NETWORK_SUPPORT_PARAMETER : uint
    {
        BODY_UNIT_EXISTED_NETWORK = 11000,
    }
}
