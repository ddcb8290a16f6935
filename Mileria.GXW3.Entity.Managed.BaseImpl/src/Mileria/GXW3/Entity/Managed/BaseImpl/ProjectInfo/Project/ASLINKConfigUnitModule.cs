/*
 * A BinaryConfigUnitModule specialised only by implementing IASLINKConfigUnitModule; it has no
 * members.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public class ASLINKConfigUnitModule : BinaryConfigUnitModule, IASLINKConfigUnitModule
    {
    }
}
