// Missing from this assembly's files: the data states the multi-master editor's item info reports
// through CheckDataStatus, numbered as the parameter items report them (0: as default, 1: changed,
// 2: in error).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public enum DataStatus : ushort
    {
        EDITITEM_NONE_INPUT = 0,
        EDITITEM_ORIGINAL = 1,
        EDITITEM_INVALID = 2,
    }
}
