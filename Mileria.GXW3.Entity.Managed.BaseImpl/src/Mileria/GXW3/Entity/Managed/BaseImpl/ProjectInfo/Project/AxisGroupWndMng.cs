/*
 * A MultiElementWndMng subclass that implements IAxisGroupWndMng and adds no members.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public class AxisGroupWndMng : MultiElementWndMng, IAxisGroupWndMng
    {
    }
}
