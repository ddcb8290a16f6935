/*
 * A ParameterInfo subclass that implements IAnalogInputAdpInfo and adds no members.
 */
using System.Reflection;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public class AnalogInputAdpInfo : ParameterInfo, IAnalogInputAdpInfo
    {
    }
}
