/*
 * A ReferenceLabelParameter with no members of its own; AxisData and AxisGroupData derive from it.
 */
using Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public class Axis : ReferenceLabelParameter, IAxis
    {
    }
}
