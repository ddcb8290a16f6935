// Missing from this assembly's files: the columns and constants the auto refresh editor
// (AutoRefreshControl, its attribute, item info, item controller, AutoRefreshDataComplement and
// AutoRefDataErrorConvert) uses, written from those callers. Its grid has 7 columns, the data ones
// under two names (AutoRefreshColControl and DATAVALUE_COL): 0 the setting number, 1 the transfer
// direction arrow, 2 the refresh use combo, 3 the device, 4 the points, 5 the start and 6 the end
// (the item controller resets 2 to 6, the control styles 1 to 6 by their input kinds, and the
// complement derives the end from start and points).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>The grid's columns as the attribute, the complement and the error convert name them.</summary>
    public enum AutoRefreshColControl
    {
        FlagClm = 1,
        CpuDev = 2,
        UnitDev = 3,
        Point = 4,
        CpuTopNo = 5,
        CpuBtmNo = 6,
    }

    /// <summary>The grid's columns as the item info names them; COL_NULL is the arrow column, which holds no value.</summary>
    public enum DATAVALUE_COL
    {
        COL_NULL = 1,
        COL_AUTOREFRESHSETTINGUSAGE = 2,
        COL_DEVICECODE = 3,
        COL_TRANSFERPOINTS = 4,
        COL_ADDRESS = 5,
        COL_METHODDATA = 6,
    }

    /// <summary>
    /// A cell's input kind (the attribute's GetInputType, which the control styles by number: 1 the
    /// refresh use combo, 2 the device combo, 3 a number, 4 the arrow), device radix and lot, and
    /// the bit device's point unit.
    /// </summary>
    internal static class CommonParameterConstants
    {
        public const ushort PARAM_INPUT_COMBO_DLG = 1;
        public const ushort PARAM_INPUT_COMBO = 2;
        public const ushort PARAM_INPUT_EDIT = 3;
        public const ushort PARAM_INPUT_CHUI = 4;
        /// <summary>The decimal radix (the item info reads radix 10 as decimal).</summary>
        public const ushort AUTODEVICE_MANAGEMENT_DEC = 10;
        /// <summary>The bit device's lot (a word device's is 16).</summary>
        public const ushort AUTODEVICE_MANAGEMENT_BIT = 1;
        /// <summary>A bit device's points are counted in words of 16 bits.</summary>
        public const ushort AUTOREFRESH_BIT_BITSIZE = 16;
        public const ushort AUTOREFRESH_BIT_WORDTOBYTE = 2;
    }

    /// <summary>
    /// The parts editors' input kinds, in the attribute's input kind numbers: for the auto refresh
    /// editor TYPE_NO the device combo (empty is refused), TYPE_COMBO the refresh use combo,
    /// TYPE_WORD a number; for the BACnet object setting TYPE_NO free text (the kind its grid
    /// aligns left by number, 2) and TYPE_COMBO a combo list.
    /// </summary>
    public enum INPUT_TYPE
    {
        TYPE_COMBO = CommonParameterConstants.PARAM_INPUT_COMBO_DLG,
        TYPE_NO = CommonParameterConstants.PARAM_INPUT_COMBO,
        TYPE_WORD = CommonParameterConstants.PARAM_INPUT_EDIT,
        /// <summary>The BACnet object setting's real-number cells (relinquish default).</summary>
        TYPE_ERR = 4,
    }

    /// <summary>
    /// The complement's check results, which the item info shows by number (6 the points are
    /// wrong, 7 off the input unit with a revised value, 23 more than 65535 points), and the
    /// checker's sub information the error convert turns into a column (numbered here).
    /// </summary>
    internal static class ErrorInfo
    {
        public const uint ERR_NO_FAIL = 0;
        public const uint ERR_INVALID_DEVICE = 1;
        public const uint ERR_INVALID_TOPNO = 3;
        public const uint ERR_INVALID_INTERVAL = 4;
        public const uint ERR_INVALID_POINT = 5;
        public const uint ERR_INVALID_ENDNO = 6;
        public const uint ERR_FLAG_INPUT_ERROR = 7;
        public const uint ERR_NO_OVER_FLOW = 23;
    }

    public partial class AutoRefreshItemInfo
    {
        /// <summary>The refresh use combo's item IDs: 0 refreshed (a connection exists), 1 not refreshed.</summary>
        public const int COMBO_NO_REF_EXIST = 0;
        public const int COMBO_NO_REF_NOT_EXIST = 1;
    }
}
