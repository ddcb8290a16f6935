// The library controller's service interface (not in the first commit), with the members its
// callers use: the undefined-label and register-instance dialogs (318), the multi-language comment
// loader (253), the process FB check (125), the ladder and ST editors (089, 239) and the online
// dialogs (274, 243), the FBD tag FB setting editor (044).
using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed;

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

    /// <summary>A library file the project takes parts from: its path and its title.</summary>
    public struct LibraryFileInfo
    {
        public string strLibFile;
        public string strTitle;
    }

    public interface ILibraryController : IService
    {
        /// <summary>Adds the library's part of that name to the project of the program unit; false when it can't.</summary>
        bool AddPartsFromLibrary(string libraryPath, string partsName, ulong pouId);

        /// <summary>The source of the element's data.</summary>
        DataSourceType GetDataSourceTypeFromID(ulong elementId);

        /// <summary>The library files the project has taken parts from. Success: 0.</summary>
        int GetLibraryFileList(out List<LibraryFileInfo> libraryFileList);

        /// <summary>
        /// Copies the label comments of the given comment numbers from the libraries into the
        /// project's parts of the same names; the message names the libraries that could not be
        /// read. Success: 0, failure: 1.
        /// </summary>
        int ReadLibraryComment(List<int> languages, List<LibraryFileInfo> libraries, out string szErrorMessage);

        /// <summary>
        /// Gives each process part (tag FB) the open project holds the tag data structure it needs
        /// again, from the parts master; 0 when every one has it afterwards (the FBD tag FB setting
        /// editor, 044, runs it before its check and apply).
        /// </summary>
        int RepairProcessParts();
    }
}
