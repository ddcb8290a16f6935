/*
 * A ProjectData subclass implementing IIndexable with no members; CompilableData and ParameterInfo
 * derive from it.
 */
using Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Symbols
{
    public class Indexable : ProjectData, IIndexable
    {
    }
}
