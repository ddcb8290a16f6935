// Missing from this assembly's files: the setting mode of a network unit's parameter (whether its
// settings are made by parameter or by program), which the link transfer editor (269) reads for
// each network unit before offering it. Read as the unit's MNET_SettingMode node, like the mode
// setting LoadModeSetting reads.
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    public partial class EntityAccessor
    {
        public static bool GetParameterSettingMode(IParameterInfo unit, out uint dwMode)
        {
            dwMode = 0;
            CGCParam_IntermediateParam_UInteger intermediateData = new CGCParam_IntermediateParam_UInteger();
            if (ParamErr.Success != unit.GetParameterData(NID.MNET_SettingMode, intermediateData)) return false;
            return ParamErr.Success == intermediateData.GetUInteger(ref dwMode);
        }
    }
}
