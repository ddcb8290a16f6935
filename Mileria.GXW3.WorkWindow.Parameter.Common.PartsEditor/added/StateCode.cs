// Missing from this assembly's files: the data states ParameterChannelItemInfo.CheckDataStatus
// reports, the same numbers as ParameterItemInfo.CheckDataStatus (0 default, 1 edited, 2 error).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public static class StateCode
    {
        public const ushort DATA_STATUS_DEFAULT = 0;
        public const ushort DATA_STATUS_EDIT = 1;
        public const ushort DATA_STATUS_NG = 2;
    }
}
