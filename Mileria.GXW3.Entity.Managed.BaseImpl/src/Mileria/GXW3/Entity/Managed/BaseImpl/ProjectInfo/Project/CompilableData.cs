using Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Symbols;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// Indexable data that takes part in compilation. It is the base of Body.
    /// </summary>
    public partial class CompilableData : Indexable, ICompilableData
    {
    }
}
