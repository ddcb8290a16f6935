/*
 * A ProjectData subclass with no members; AxisUserFolder and AxisGroupUserFolder derive from it.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public class UserFolder : ProjectData, IUserFolder
    {
    }
}
