/*
 * Public project data node that implements ILocalDeviceCommentFolder and adds nothing beyond the
 * ProjectData base constructor.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public class LocalDeviceCommentFolder : ProjectData, ILocalDeviceCommentFolder
    {
        public LocalDeviceCommentFolder() : base() { }
    }
}
