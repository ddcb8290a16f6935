using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// Folder that holds the structured data types (Types.StructureFolder).
    /// </summary>
    public class StructureFolder : ProjectData, IStructureFolder
    {
    }
}
