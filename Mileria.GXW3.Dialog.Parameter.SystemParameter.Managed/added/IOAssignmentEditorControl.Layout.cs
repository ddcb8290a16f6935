namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// The grid layout names of the I/O assignment editor that its files use and do not hold,
    /// with the positions its own code reads and writes: row 0 is the header; the base grid keeps
    /// base number, base name, slot count, power unit and extension cable in columns 0 to 4 (as
    /// BaseSettingCols); the slot grid keeps the slot kind in column 0, then unit name, reserve,
    /// points, XY number (position on the base), master CPU and error-time operation (column 6).
    /// </summary>
    public partial class IOAssignmentEditorControl
    {
        /// <summary>リモートヘッドの品名に含まれる文字列 (the redundant-field remote head, as in EntityAccessor's unit table)</summary>
        private const string RemoteHeadSR = "(SR)";
        private const string RemoteHeadLR = "(LR)";

        /// <summary>FXVプロファイルのモジュールタイプ: CPU</summary>
        private const int FXV_MODULETYPE_CPU = 147;

        /// <summary>スロットグリッドの列</summary>
        public enum ColIndexes
        {
            SlotType = 0,
            UnitName = 1,
            UnitReserve = 2,
            NumOfPoints = 3,
            BaseConfiguration = 4,
            LONCableSetting = 5,
            BypassActOperationKind = 6,
        }

        /// <summary>スロットグリッドの列 (as the double-click and validation handlers name them)</summary>
        public enum SlotCols
        {
            Type = 0,
            Name = 1,
            Comment = 4,
            MultiSync = 5,
        }

        /// <summary>FXVスロットグリッドの列</summary>
        public enum SlotCols_Fxv
        {
            Comment = 4,
        }

        /// <summary>スロット/空きスロットグリッドの列 (user data of the slot number in column 0)</summary>
        public enum ColumnID
        {
            SlotNo = 0,
            UnitName = 1,
            EmptySlotNum = 1,
        }

        /// <summary>グリッドの開始行</summary>
        public enum StartRow_IOAssign
        {
            Grid_StatRow = 1,
            Grid_DataRow = 2,
            BaseGrid_StatRow = 1,
            BaseGrid_DataRow = 1,
            EmptySlotNumGrid_StatRow = 2,
        }

        /// <summary>グリッドの開始列</summary>
        public enum StartCol_IOAssign
        {
            IOGridTitleCol_Left = 1,
            BaseGridTitleCol_Left = 1,
            BaseGridTitleCol_Name_Left = 1,
            BaseGridTitleCol_SlotNum_Left = 2,
            EmptySlotNumColumn_SELECT = 1,
        }

        /// <summary>FXVグリッドの開始行 (row 2 is the CPU, the multi-CPU row follows)</summary>
        public enum StartRow_IOAssign_Fxv
        {
            CPU_StartRow = 2,
            MultiCpu_StartRow = 3,
        }

        /// <summary>FXVグリッドの開始列</summary>
        public enum StartCol_IOAssign_Fxv
        {
            UnitName = 1,
        }
    }

    /// <summary>スロットグリッドの列 (as IOSlotGridController names them)</summary>
    public enum ColumnIndex
    {
        UNIT_NAME = 1,
        XY_NO = 4,
        INSTALL_POSITION = 4,
    }
}
