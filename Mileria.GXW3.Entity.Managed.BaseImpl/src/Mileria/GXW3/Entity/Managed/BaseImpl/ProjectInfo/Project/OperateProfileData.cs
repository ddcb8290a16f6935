using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// Operation profile data that can refer to labels. It is the base of CamData.
    /// </summary>
    public partial class OperateProfileData : ReferenceLabelParameter, IOperateProfileData
    {
    }
}
