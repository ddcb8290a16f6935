// The library controller's service interface (not in the first commit), with the members the
// undefined-label dialog (318) calls.
namespace Mileria.GXW3.Controller.Library.Managed.LibraryController
{
    /// <summary>Where a project element's data comes from.</summary>
    public enum DataSourceType
    {
        DataSourceProject,
        DataSourceUnit,
        DataSourceUserLibrary,
        DataSourceSampleLibrary,
    }

    public interface ILibraryController
    {
        /// <summary>Adds the library's part of that name to the project for the program unit; false when it can't.</summary>
        bool AddPartsFromLibrary(string libraryPath, string partsName, ulong pouId);

        /// <summary>The source of the element's data.</summary>
        DataSourceType GetDataSourceTypeFromID(ulong elementId);
    }
}
