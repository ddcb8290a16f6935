// Missing from this assembly's files: the program setting editor's grid positions and data status
// values (ProgramSettingItemInfo), as ProgramSettingControl lays out the grid: two header rows,
// then row number, safety mark, program name, execution type, execution condition, priority,
// execution core, data communication, the device/file column (its header text the annotations,
// edited only through the device file dialog) and both-system execution.
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public static class PartsEditorDefine
    {
        public const int RowNumberAll = -1;
        public const int RowNumberOfFlexGrid = 2;

        public const int ColmunNumberAll = -1;
        public const int ColmunNumberRow = 0;
        public const int COLUMNNUMBER_NO = 0;
        public const int COLUMNNUMBER_CHANGE = 1;
        public const int ColmunNumberName = 2;
        public const int ColmunNumberMaster = 3;
        public const int ColmunNumberExecInfo = 4;
        public const int ColmunNumberPriority = 5;
        public const int ColmunNumberExecutionCore = 6;
        public const int ColmunNumberDataCommInfo = 7;
        public const int ColmunNumberUseLocalDev = 8;
        public const int ColmunNumberDataComment = 8;
        public const int ColmunNumberBothExec = 9;

        /// <summary>The execution type of a fixed-cycle program (the one the fixed cycle interval dialog edits).</summary>
        public const ushort ExecTypeMaster_FixedCycle = 4;

        /// <summary>The editor's data status, as ParameterItemInfo.CheckDataStatus returns it.</summary>
        public const ushort DataInitialize_None = 0;
        public const ushort DataInitialize_Success = 1;
        public const ushort DataInitialize_Error = 2;
    }
}
