// The structured data types folder element (rule Types.StructureFolder), which the FBD tag FB
// setting editor (044) and the ladder editor (212) take as the holder of the structure definitions.
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    public interface IStructureFolder : IProjectData
    {
    }
}
