// The structured data types folder element (rule Types.StructureFolder), which the FBD tag FB
// setting editor (044) and the ladder editor (212) take as the holder of the structure definitions.
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    public interface IStructureFolder : IProjectData
    {
        /// <summary>True when the folder holds at least one structure definition.</summary>
        bool ExistsCurrentDataTypes { get; }

        /// <summary>True when a label or structure member of the project is declared with the named data type.</summary>
        bool IsUsedDataType(string dataTypeName);
    }
}
