using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Symbols;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// Common base of the parameter items, such as the analog and communication adapters and the
    /// unit modules.
    /// </summary>
    public partial class ParameterInfo : Indexable, IParameterInfo
    {
    }
}
