// The library controller service (listed in Service.config; not in the first commit). A library
// file is a tree the project database saved (EntityProvider.SaveElement): its folders hold the
// parts (FB, FUN, structures) with their label lists, each part keeping the library type it was
// saved with.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Library.Managed.LibraryController
{
    /// <summary>
    /// Each call opens its own EntityProvider, so no element outlives a call; m_libraries is the
    /// only state shared between calls.
    /// </summary>
    public class LibraryController : ILibraryController
    {
        /// <summary>The libraries parts were taken from, in the order first used.</summary>
        private readonly List<LibraryFileInfo> m_libraries = new List<LibraryFileInfo>();

        /// <summary>
        /// Loads the library file as a second root and picks the first part of FB, FUN or structure
        /// type with the given name. It trims that part's folder down to the part, saves the folder
        /// to a temp file, and has the provider create elements from that file under the project's
        /// folder of the same type.
        /// </summary>
        public bool AddPartsFromLibrary(string libraryPath, string partsName, ulong pouId)
        {
            using (var provider = new EntityProvider())
            {
                IElement pou = provider.FindElement(pouId);
                // These checks come before any library is loaded, so these failures leave nothing
                // behind and record nothing.
                if (pou == null || string.IsNullOrEmpty(libraryPath) || !File.Exists(libraryPath))
                {
                    return false;
                }
                // Climbs from the POU to the root of its tree, and the target folder is searched
                // for under that root.
                IElement project = pou;
                while (project.Parent != null)
                {
                    project = project.Parent;
                }

                // The library is loaded as its own root and is deleted again in the finally block,
                // on every return path.
                IElement library = provider.CreateRoot(libraryPath, string.Empty, string.Empty);
                string title = library.Name;
                // GetTempFileName creates an empty file on disk, and the finally block removes it.
                string temp = Path.GetTempFileName();
                try
                {
                    // FB parts are searched first, then FUN, then structures; the first exact,
                    // case-sensitive name match wins.
                    IElement part = library.FindDescendants(Types.FbPou).Concat(library.FindDescendants(Types.FunPou))
                        .Concat(library.FindDescendants(Types.StructureData)).FirstOrDefault(e => e.Name == partsName);
                    if (part == null)
                    {
                        return false;
                    }
                    // The part goes to the project's folder of the kind it stands in, in the library.
                    IElement target = project.FindFirstDescendant(part.Parent.Type);
                    // Only the project's first folder of that type is used.
                    if (target == null)
                    {
                        return false;
                    }
                    // The loaded library is a copy: its other parts are dropped so that the saved
                    // folder carries this part alone.
                    foreach (IElement sibling in part.Parent.FindChildren(part.Type, false).Where(e => e.Id != part.Id).ToList())
                    {
                        IElement drop = sibling;
                        provider.DeleteElement(ref drop);
                    }
                    provider.SaveElement(temp, part.Parent);
                    // A null result counts as failure; the library is then not recorded, although
                    // the finally block still cleans up.
                    if (provider.CreateElements(temp, target, partsName) == null)
                    {
                        return false;
                    }
                }
                finally
                {
                    provider.DeleteElement(ref library);
                    File.Delete(temp);
                }
                // Recorded only after a successful add. The path comparison ignores case, so
                // re-adding from the same file keeps its first entry and title.
                if (!m_libraries.Any(l => string.Equals(l.strLibFile, libraryPath, StringComparison.OrdinalIgnoreCase)))
                {
                    m_libraries.Add(new LibraryFileInfo { strLibFile = libraryPath, strTitle = title });
                }
                return true;
            }
        }

        /// <summary>
        /// Maps the element's saved library type to a data source. A missing element, one that is
        /// not IProjectData, and every type other than Unit, User or MakerFB all give
        /// DataSourceProject.
        /// </summary>
        public DataSourceType GetDataSourceTypeFromID(ulong elementId)
        {
            using (var provider = new EntityProvider())
            {
                IProjectData data = provider.FindElement(elementId) as IProjectData;
                int libraryType = data == null ? LibraryType.Non : data.LibraryType;
                if (libraryType == LibraryType.Unit)
                {
                    return DataSourceType.DataSourceUnit;
                }
                if (libraryType == LibraryType.User)
                {
                    return DataSourceType.DataSourceUserLibrary;
                }
                if (libraryType == LibraryType.MakerFB)
                {
                    return DataSourceType.DataSourceSampleLibrary;
                }
                return DataSourceType.DataSourceProject;
            }
        }

        public int GetLibraryFileList(out List<LibraryFileInfo> libraryFileList)
        {
            // Returns a copy, so callers can't change the recorded list; it is empty until a part
            // has been added, and the result is always 0.
            libraryFileList = new List<LibraryFileInfo>(m_libraries);
            return 0;
        }

        /// <summary>
        /// Works on the libraries passed in, not the recorded list. A missing file, or no Project
        /// root, puts that path in the error text, one path per line, and makes the result 1. Every
        /// readable library is still processed.
        /// </summary>
        public int ReadLibraryComment(List<int> languages, List<LibraryFileInfo> libraries, out string szErrorMessage)
        {
            var unread = new List<string>();
            using (var provider = new EntityProvider())
            {
                IElement project = provider.FindRoot("Project");
                foreach (LibraryFileInfo info in libraries)
                {
                    if (project == null || !File.Exists(info.strLibFile))
                    {
                        unread.Add(info.strLibFile);
                        continue;
                    }
                    IElement library = provider.CreateRoot(info.strLibFile, string.Empty, string.Empty);
                    try
                    {
                        foreach (IElement libraryLabels in library.FindDescendants(Types.LocalLabel))
                        {
                            // A library label list matches the project part whose type and name
                            // equal those of the list's parent; the first match wins, and its
                            // first label list receives the comments.
                            IElement part = project.FindDescendants(libraryLabels.Parent.Type)
                                .FirstOrDefault(e => e.Name == libraryLabels.Parent.Name);
                            ILabelBase projectLabels = part == null ? null : part.FindFirstDescendant(Types.LocalLabel) as ILabelBase;
                            if (projectLabels != null)
                            {
                                CopyComments((ILabelBase)libraryLabels, projectLabels, languages);
                            }
                        }
                    }
                    finally
                    {
                        // Removes the loaded library even when copying throws, so the next library
                        // starts clean.
                        provider.DeleteElement(ref library);
                    }
                }
            }
            szErrorMessage = string.Join(Environment.NewLine, unread);
            return unread.Count == 0 ? 0 : 1;
        }

        /// <summary>
        /// Re-adds the tag data structure of every process part whose FB the project holds and that
        /// names a structure type. It returns 1 if the service or its tag list can't be had, and 0
        /// when there is no project.
        /// </summary>
        public int RepairProcessParts()
        {
            IPartsSelectionController parts;
            new ServiceProvider().ProvideService(out parts);
            List<ProcessPartsInfoData> tagFbs;
            if (parts == null || parts.GetAllTagFBInfo(out tagFbs) != 0 || tagFbs == null)
            {
                return 1;
            }
            using (var provider = new EntityProvider())
            {
                IElement project = provider.FindRoot("Project");
                if (project == null)
                {
                    return 0;
                }
                // Only names matter here, so duplicate FB names collapse.
                var held = new HashSet<string>(project.FindDescendants(Types.FbPou).Select(e => e.Name));
                bool repaired = true;
                foreach (ProcessPartsInfoData tagFb in tagFbs.Where(p => held.Contains(p.szDataName) && !string.IsNullOrEmpty(p.szTagDataStructureType)))
                {
                    // The &= does not short-circuit: with three parts where the second fails, the
                    // third is still added and the result is 1.
                    repaired &= parts.AddProcessPartsStructure(tagFb.szTagDataStructureType);
                }
                return repaired ? 0 : 1;
            }
        }

        /// <summary>Comment number n is the label list's column COMMENT1 + n; rows match by label name.</summary>
        private static void CopyComments(ILabelBase from, ILabelBase to, List<int> languages)
        {
            // Both lists are read in full before any change is made.
            var fromRows = new List<IRowData>();
            from.GetRowDataAll(fromRows);
            var toRows = new List<IRowData>();
            to.GetRowDataAll(toRows);
            var columns = new List<IColumnData>();
            foreach (IRowData row in toRows)
            {
                string name = row.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME);
                // A linear search for each target row, so the cost grows as target rows times
                // source rows.
                IRowData source = fromRows.FirstOrDefault(r => r.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME) == name);
                // Target rows with no name are skipped even if a nameless source row exists.
                if (string.IsNullOrEmpty(name) || source == null)
                {
                    continue;
                }
                foreach (int language in languages)
                {
                    IColumnData column = to.CreateColumnData();
                    column.RowID = row.RowID;
                    // With language 2, the column is COMMENT1 + 2, and the same column is read
                    // from the source row.
                    column.ColumnID = (int)COLUMNID_LIST.COLUMNID_COMMENT1 + language;
                    // The source value is copied as read, with no check for an empty value.
                    column.ColumnStringValue = source.GetStringValue((COLUMNID_LIST)column.ColumnID);
                    columns.Add(column);
                }
            }
            // All columns go out in one update. An empty languages list, or no matching rows,
            // sends an empty list.
            to.UpdateColumnData(columns);
        }
    }
}
