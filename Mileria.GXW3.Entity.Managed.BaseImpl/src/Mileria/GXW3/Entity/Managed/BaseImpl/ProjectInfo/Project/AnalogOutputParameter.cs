/*
 * A ParameterInfo subclass that implements IAnalogOutputParameter and adds no members.
 */
using System.Reflection;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public class AnalogOutputParameter : ParameterInfo, IAnalogOutputParameter
    {
    }
}
