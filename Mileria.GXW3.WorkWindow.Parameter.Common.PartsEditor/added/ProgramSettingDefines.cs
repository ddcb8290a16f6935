// Missing from this assembly's files: the names the program setting editor (ProgramSettingItemInfo,
// ProgramSettingController, its print and the add program dialog) reads its grid, the hardware
// catalogue and the entity accessor's results by.
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public static class ProgramSetting
    {
        /// <summary>Grid positions of the program setting editor: programs start on the row after the two header rows.</summary>
        public enum ItemIndex
        {
            ProgramCount = PartsEditorDefine.RowNumberOfFlexGrid,
            ProgramName = PartsEditorDefine.ColmunNumberName,
            DeviceFile = PartsEditorDefine.ColmunNumberUseLocalDev,
        }
    }

    /// <summary>A program's file register and local device initialization use (1: the table's, as a safety program's).</summary>
    public enum eUseTableControlKind
    {
        TableUse = 1,
    }

    /// <summary>The entity accessor's result for a read or write that succeeded.</summary>
    public static class GlobalDefine
    {
        public const uint ERROR_CODE_OK = 0;
    }

    /// <summary>The hardware catalogue's document of the CPU's functions.</summary>
    public static class MF
    {
        public const ulong HardWare = 1;
    }

    /// <summary>The function whose support selects the interrupt pointer and cycle interval form of fixed-cycle programs.</summary>
    public static class FIX
    {
        public const ulong ProProgram_Mode = 11000;
    }

    public enum SUPPORT_INFO
    {
        SUPPORT = 1,
    }
}
