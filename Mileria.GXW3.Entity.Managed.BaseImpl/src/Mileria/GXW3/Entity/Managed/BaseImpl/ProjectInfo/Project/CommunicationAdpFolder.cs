/*
 * A ParameterFolder subclass that implements ICommunicationAdpFolder and adds no members.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public class CommunicationAdpFolder : ParameterFolder, ICommunicationAdpFolder
    {
    }
}
