/*
 * Internal device comment type that adds only the ILocalDeviceComment interface to DeviceComment
 * and has a parameterless constructor.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    internal class LocalDeviceComment : DeviceComment, ILocalDeviceComment
    {
        public LocalDeviceComment() : base() { }
    }
}
