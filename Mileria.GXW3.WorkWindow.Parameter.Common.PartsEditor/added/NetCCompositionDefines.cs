// Missing from this assembly's files: the field network composition editor's (NetCComposition*)
// column positions, display items, assignment masks, batch conditions, input kinds, edit states
// and unit kinds. Values chosen: the 43 columns in the order NetCCompositionErrorConvert turns the
// checker's error codes into columns (station number 0, station kind 1, LB/LW of the first unit
// 2..7 and of the second 8..13, the first and second LX/LY settings 14..26 and 27..39 with their
// I/O master last, reserved station 40, pairing 41, shared group 42).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>The grid item's columns (stSetItemData and the edit values are indexed by them).</summary>
    internal static class NetCCompositionIndex
    {
        public const int NCCIndexStationNo = 0;
        public const int NCCIndexStationKind = 1;
        public const int NCCIndexLB1Point = 2, NCCIndexLB1Top = 3, NCCIndexLB1Last = 4;
        public const int NCCIndexLW1Point = 5, NCCIndexLW1Top = 6, NCCIndexLW1Last = 7;
        public const int NCCIndexLB2Point = 8, NCCIndexLB2Top = 9, NCCIndexLB2Last = 10;
        public const int NCCIndexLW2Point = 11, NCCIndexLW2Top = 12, NCCIndexLW2Last = 13;
        public const int NCCIndexMtoL_LY1Point = 14, NCCIndexMtoL_LY1Top = 15, NCCIndexMtoL_LY1Last = 16;
        public const int NCCIndexMtoL_LX1Point = 17, NCCIndexMtoL_LX1Top = 18, NCCIndexMtoL_LX1Last = 19;
        public const int NCCIndexLtoM_LX1Point = 20, NCCIndexLtoM_LX1Top = 21, NCCIndexLtoM_LX1Last = 22;
        public const int NCCIndexLtoM_LY1Point = 23, NCCIndexLtoM_LY1Top = 24, NCCIndexLtoM_LY1Last = 25;
        public const int NCCIndexLXLY1IOMaster = 26;
        public const int NCCIndexMtoL_LY2Point = 27, NCCIndexMtoL_LY2Top = 28, NCCIndexMtoL_LY2Last = 29;
        public const int NCCIndexMtoL_LX2Point = 30, NCCIndexMtoL_LX2Top = 31, NCCIndexMtoL_LX2Last = 32;
        public const int NCCIndexLtoM_LX2Point = 33, NCCIndexLtoM_LX2Top = 34, NCCIndexLtoM_LX2Last = 35;
        public const int NCCIndexLtoM_LY2Point = 36, NCCIndexLtoM_LY2Top = 37, NCCIndexLtoM_LY2Last = 38;
        public const int NCCIndexLXLY2IOMaster = 39;
        public const int NCCIndexRsvStSet = 40;
        public const int NCCIndexPairingSet = 41;
        public const int NCCIndexShareGroup = 42;
        public const int ItemMaxCount = 43;
    }

    /// <summary>
    /// The same columns under the names the editor's batch setting writes: YB/XW the first
    /// display's bit and word ranges of the first (LB1/LW1, as RTOMB) and second unit (LB2, as XW;
    /// LW2, as RTOMW), the low-speed ranges the second unit's; LXLY1/LXLY2 the master-to-local and
    /// (WORD) local-to-master ranges, LX1/LY1 their receiving side's first number, LY2/LY4_2 each
    /// setting's last column.
    /// </summary>
    internal enum CompositionColIndex
    {
        COLUMN_YB_POINT = NetCCompositionIndex.NCCIndexLB1Point,
        COLUMN_YB_START = NetCCompositionIndex.NCCIndexLB1Top,
        COLUMN_YB_END = NetCCompositionIndex.NCCIndexLB1Last,
        COLUMN_RTOMB_POINT = NetCCompositionIndex.NCCIndexLW1Point,
        COLUMN_RTOMB_START = NetCCompositionIndex.NCCIndexLW1Top,
        COLUMN_RTOMB_END = NetCCompositionIndex.NCCIndexLW1Last,
        COLUMN_XW_POINT = NetCCompositionIndex.NCCIndexLB2Point,
        COLUMN_XW_START = NetCCompositionIndex.NCCIndexLB2Top,
        COLUMN_XW_END = NetCCompositionIndex.NCCIndexLB2Last,
        COLUMN_RTOMW_POINT = NetCCompositionIndex.NCCIndexLW2Point,
        COLUMN_RTOMW_START = NetCCompositionIndex.NCCIndexLW2Top,
        COLUMN_RTOMW_END = NetCCompositionIndex.NCCIndexLW2Last,
        COLUMN_LSBIT_POINT = NetCCompositionIndex.NCCIndexLB2Point,
        COLUMN_LSBIT_START = NetCCompositionIndex.NCCIndexLB2Top,
        COLUMN_LSBIT_END = NetCCompositionIndex.NCCIndexLB2Last,
        COLUMN_LSWORD_POINT = NetCCompositionIndex.NCCIndexLW2Point,
        COLUMN_LSWORD_START = NetCCompositionIndex.NCCIndexLW2Top,
        COLUMN_LSWORD_END = NetCCompositionIndex.NCCIndexLW2Last,
        COLUMN_LXLY1_POINT = NetCCompositionIndex.NCCIndexMtoL_LY1Point,
        COLUMN_LXLY1_START = NetCCompositionIndex.NCCIndexMtoL_LY1Top,
        COLUMN_LXLY1_END = NetCCompositionIndex.NCCIndexMtoL_LY1Last,
        COLUMN_LX1 = NetCCompositionIndex.NCCIndexMtoL_LX1Top,
        COLUMN_LXLY1WORD_POINT = NetCCompositionIndex.NCCIndexLtoM_LX1Point,
        COLUMN_LXLY1WORD_START = NetCCompositionIndex.NCCIndexLtoM_LX1Top,
        COLUMN_LXLY1WORD_END = NetCCompositionIndex.NCCIndexLtoM_LX1Last,
        COLUMN_LY1 = NetCCompositionIndex.NCCIndexLtoM_LY1Top,
        COLUMN_LY2 = NetCCompositionIndex.NCCIndexLtoM_LY1Last,
        COLUMN_LXLY2_POINT = NetCCompositionIndex.NCCIndexMtoL_LY2Point,
        COLUMN_LXLY2_START = NetCCompositionIndex.NCCIndexMtoL_LY2Top,
        COLUMN_LXLY2_END = NetCCompositionIndex.NCCIndexMtoL_LY2Last,
        COLUMN_LX1_2 = NetCCompositionIndex.NCCIndexMtoL_LX2Top,
        COLUMN_LXLY2WORD_POINT = NetCCompositionIndex.NCCIndexLtoM_LX2Point,
        COLUMN_LXLY2WORD_START = NetCCompositionIndex.NCCIndexLtoM_LX2Top,
        COLUMN_LXLY2WORD_END = NetCCompositionIndex.NCCIndexLtoM_LX2Last,
        COLUMN_LY1_2 = NetCCompositionIndex.NCCIndexLtoM_LY2Top,
        COLUMN_LY4_2 = NetCCompositionIndex.NCCIndexLtoM_LY2Last,
        COLUMN_MAX = NetCCompositionIndex.ItemMaxCount,
    }

    /// <summary>
    /// The columns the editor keys its cell styles by (station number, station kind, the range
    /// columns from TYPE_COLUMN_INDEX, the I/O master, the reserved station and the shared group's
    /// button column).
    /// </summary>
    internal enum NetCCompositionStyleColumn
    {
        CellSta = NetCCompositionIndex.NCCIndexStationNo,
        CellStationType = NetCCompositionIndex.NCCIndexStationKind,
        CellModuleType = NetCCompositionIndex.NCCIndexLB1Point,
        CellPointAssignMethod = NetCCompositionIndex.NCCIndexLXLY1IOMaster,
        CellUnitSecureAssignMethod = NetCCompositionIndex.NCCIndexRsvStSet,
        CellNumberHexCreator = NetCCompositionIndex.NCCIndexShareGroup,
    }

    /// <summary>
    /// A column's mask pattern in the window info (0 read only) and, as bits, the display items
    /// a column's display pattern names.
    /// </summary>
    internal enum DevAssignMethod
    {
        BIT_COL = 1,
        WORD_COL = 2,
        ALL_COL = 3,
        INVALID_COL = 4,
        DISP_YB = 1,
        DISP_XW = 2,
        DISP_LXLY1 = 4,
        DISP_LXLY2 = 8,
    }

    /// <summary>The display item combo's item IDs.</summary>
    internal enum DispItem
    {
        INTERFACE_YB = 0,
        INTERFACE_XW = 1,
        COMMUNICATION_LXLY1 = 2,
        COMMUNICATION_LXLY2 = 3,
    }

    /// <summary>The batch setting's result lists, in BatchSettingInputData.GetCalcData's order.</summary>
    internal enum ConditionIndex
    {
        CONDITION_YB = 0,
        CONDITION_XW = 1,
        CONDITION_RToMBIT = 2,
        CONDITION_RToMWORD = 3,
        CONDITION_LSBIT = 4,
        CONDITION_LSWORD = 5,
        CONDITION_LIMIT = 6,
    }

    /// <summary>A column's grid content type in the window info, as the grid item checks them.</summary>
    internal enum PT
    {
        COMBOBOX = 1,
        STRING = 2,
        DECIMAL = 3,
        HEXADECIMAL = 4,
        DECIMAL_POSITIVE = 5,
    }

    /// <summary>A cell's edit state.</summary>
    internal static class EditValueStatus
    {
        public const ushort DEFAULT = 0;
        public const ushort MODIFY = 1;
        public const ushort DEL_RIGIST = 2;
        public const ushort READ_ONLY = 3;
        public const ushort ERROR_VALUE = 4;
    }

    /// <summary>
    /// The unit function kinds (low byte) the editor tells apart: the older network's master, the
    /// remote master, which also labels the total station count and has no low-speed link setting.
    /// </summary>
    internal static class UnitFuncKindValue
    {
        public const ushort MNET_10 = ModuleFuncKind.Func_10Master;
        public const ushort MNET_H_Remote = ModuleFuncKind.Func_RemoteMaster;
        public const ushort NetCC_DataLink = ModuleFuncKind.Func_RemoteMaster;
        public const ushort NetCC_SlowLinkSetting = ModuleFuncKind.Func_RemoteMaster;
    }
}
