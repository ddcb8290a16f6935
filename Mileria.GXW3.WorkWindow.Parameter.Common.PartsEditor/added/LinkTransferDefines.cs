// Missing from this assembly's files: the network unit's parameter setting mode the link transfer
// dialog compares with EntityAccessor.GetParameterSettingMode's result. Read (1) is the mode its
// item controller also skips by number; the parameter mode is 0.
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public enum ST_PARAM_COMMON_DEF : uint
    {
        PARAM_MODE_READ = 1,
    }
}
