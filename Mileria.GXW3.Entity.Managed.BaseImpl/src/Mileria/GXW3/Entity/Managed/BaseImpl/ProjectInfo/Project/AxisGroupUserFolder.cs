/*
 * A UserFolder subclass that implements IAxisGroupUserFolder and adds no members.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public class AxisGroupUserFolder : UserFolder, IAxisGroupUserFolder
    {
    }
}
