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
