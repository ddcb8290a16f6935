using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// An add-on parameter. All behavior comes from ReferenceLabelParameter.
    /// </summary>
    public partial class AddonParameter : ReferenceLabelParameter, IAddonParameter
    {
    }
}
