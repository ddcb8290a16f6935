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
