using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// CIP Safety unit module. All behavior comes from IntelliUnitModule.
    /// </summary>
    public partial class CipSafetyUnitModule : IntelliUnitModule, ICipSafetyUnitModule
    {
    }
}
