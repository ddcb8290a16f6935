using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// Project data used for conversion.
    /// </summary>
    public partial class ConvertData : ProjectData, IConvertData
    {
    }
}
