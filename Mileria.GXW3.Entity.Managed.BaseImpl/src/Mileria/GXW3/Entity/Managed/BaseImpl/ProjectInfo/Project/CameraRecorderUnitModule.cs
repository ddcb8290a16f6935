/*
 * An IntelliUnitModule subclass that implements ICameraRecorderUnitModule and adds no members of
 * its own.
 */
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public class CameraRecorderUnitModule : IntelliUnitModule, ICameraRecorderUnitModule
    {
    }
}
