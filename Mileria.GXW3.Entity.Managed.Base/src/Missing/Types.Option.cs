// Classification IDs of the option and program-structure elements and the event keys of the
// online-operation PLC data channel, as the residents (ProgramStructure, StEditor) and the
// option readers name them.
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option
{
    /// <summary>
    /// Optionのルールに対する分類ID
    /// </summary>
    public struct Types
    {
        public static uint OptionFolder = 0x0220a002;

        public static uint Option = 0x0220a004;

        public static uint CommonOption = 0x0220a006;

        public static uint LabelOption = 0x0220a008;

        public static uint LadderOption = 0x0220a00a;

        public static uint FbdOption = 0x0220a00c;

        /// <summary>The device comment editor's option (the option folder's "DeviceComment" child).</summary>
        public static uint DeviceCommentOption = 0x0220a00e;

        /// <summary>The ST editor's option (the option folder's "St" child, 258's StOption).</summary>
        public static uint StOption = 0x0220a012;
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.ProgramStructure
{
    /// <summary>
    /// ProgramStructureのルールに対する分類ID
    /// </summary>
    public struct Types
    {
        public static uint ProgramStructure = 0x0220a010;
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg
{
    /// <summary>
    /// The keys the OnlineOperationPLCDataOperation element signals when its PLC-reading flag changes.
    /// </summary>
    public class OnlineOperationPLCDataOperationKeyValues
    {
        /// <summary>The PLC-reading flag changed.</summary>
        public static string PLC_READING_FLG_CHANGED = "PLCReadingFlgChanged";

        /// <summary>Whether a PLC read was executed ("0" when not).</summary>
        public static string PLC_READ_EXECUTE = "PLCReadExecute";
    }
}
