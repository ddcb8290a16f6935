/*
 * A ProjectData subclass with no members; CommunicationAdpFolder and IntelliUnitModuleFolder
 * derive from it.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public class ParameterFolder : ProjectData, IParameterFolder
    {
    }
}
