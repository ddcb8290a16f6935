/*
 * A ProjectData subclass with no members; BuildinLibFbFunFolder derives from it.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public class FbFunFolder : ProjectData, IFbFunFolder
    {
    }
}
