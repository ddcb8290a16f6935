using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// Project data that can refer to labels. It is the base of axes, add-ons and profile data.
    /// </summary>
    public partial class ReferenceLabelParameter : ProjectData, IReferenceLabelParameter
    {
    }
}
