/*
 * A ProjectData subclass with no members; ASLINKConfigUnitModule derives from it.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public class BinaryConfigUnitModule : ProjectData, IBinaryConfigUnitModule
    {
    }
}
