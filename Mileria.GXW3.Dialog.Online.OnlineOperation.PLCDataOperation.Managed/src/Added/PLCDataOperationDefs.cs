// Kinds the PLC data operation dialog names from other layers and no part holds: the system
// monitor's normal result, the parameter kinds of the read/write item lists, the placeholder file
// nodes of the calculation profile tree, and the controller's sub-function item kinds.
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public static class OnlineOperationUtility
    {
        public const int NORMAL = 0;
    }

    public static class ParameterInfoManager
    {
        public enum ParameterKind
        {
            PLC_M_PARA,
            PLC_IO_PARA,
            PLC_STEP_PARA,
            PLC_COMMENT,
            SFC_ALL,
            SFC_BLOCK_INF,
            SFC_ACT_DIG,
            SFC_TRANSITION,
            SFC_XYW,
        }
    }

    public static class PLCDataDefs
    {
        public enum FAKING_FILE_NODE_DEFINITION
        {
            CPU,
            SD_MEMORY,
        }
    }
}

namespace Mileria.GXW3.Controller.Online.Managed.PLCDataOperationSubFunc
{
    public enum TreeItemKind
    {
        Parameter,
        UnitParameter,
        MultiCpuSetting,
        RoutingInfo,
        LinkDirectDeviceSetting,
    }
}

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>The CPU directory tool's tree menu items (create 0, delete 1, rename 2).</summary>
    public enum CreateDirectory
    {
        TREE_MENU_INDEX_DELETE = 1,
        TREE_MENU_INDEX_NAMECHANGE = 2,
    }

    public partial class PLCDataOperationDlg
    {
        /// <summary>The user data pages' check results (0 is success).</summary>
        public enum UserDataResult
        {
            E_CHECK_NO_RECORD = 1,
            E_CHECK_NO_PC_PATH,
            E_CHECK_NO_DELETE_RECORD,
        }
    }
}

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>The read/write dialog's start patterns (pattern 6 writes, pattern 7 reads).</summary>
    public static class ShowRWDlgEx
    {
        public enum PatternFlag
        {
            P6_WRITE = 6,
            P7_READ = 7,
        }
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>The redundant mode the dialog records for a connection (not a redundant pair).</summary>
    public enum RedundantMode
    {
        NotDuplex,
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>The unit kinds of a slot of a multiple CPU system's base.</summary>
    public enum SlotTypeKindMulti : uint
    {
        CPU,
    }
}

namespace Mileria.GXW3.HardwareInfo.Managed
{
    /// <summary>The hardware catalogue's picture marks and CPU kinds the dialog asks support for.</summary>
    public enum PictureMarkIndexKind : uint
    {
        OwnSymbol,
    }

    public enum CpuKind : uint
    {
        CPU_KEIJYO_SAFETY,
    }
}

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>The diagnostics navigator's error results.</summary>
    public enum DNaviError : uint
    {
        StreamError = 1,
    }
}
