/*
 * A Body subclass that implements IBuildinLibBody and adds no members.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public class BuildinLibBody : Body, IBuildinLibBody
    {
    }
}
