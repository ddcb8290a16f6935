/*
 * Tests the library controller against the in-memory project database. The fixture saves a user
 * library with the FBs Pump and Valve, each with one input label whose comment names its FB. Every
 * test builds a fresh project with NewProject inside a using block that disposes the provider. It
 * then adds parts from the library, reads its comments or asks for label data sources. The
 * controller comes from the service provider and is never told which project to use, so the tests
 * rely on the root NewProject just made.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Database = Mileria.GXW3.Entity.Native.Database;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

// Both classes build their project in the one in-memory project database: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Library.Tests
{
    /// <summary>A project with a program MAIN and an FB folder, and a user library holding the FBs Valve and Pump.</summary>
    public sealed class LibraryFixture
    {
        /// <summary>
        /// A unique file name, so no two fixtures write the same library file.
        /// </summary>
        public readonly string LibraryPath = Path.Combine(Path.GetTempPath(), "library-tests-" + System.Guid.NewGuid().ToString("N") + ".lib");
        /// <summary>
        /// Set by NewProject and overwritten on every call, so they always refer to the latest
        /// project.
        /// </summary>
        public IElement Project, FbFolder, Main;

        /// <summary>
        /// Builds the library in memory, saves it to LibraryPath and deletes its root again. After
        /// that only the file remains, and FindRoot("UserLib") finds nothing until something
        /// reopens it.
        /// </summary>
        public LibraryFixture()
        {
            using (var provider = new EntityProvider())
            {
                IElement library = provider.CreateRoot("", Path.GetTempPath(), "UserLib");
                IElement folder = provider.CreateElement(Types.FbFunFolder, "FB/FUN", library);
                foreach (string name in new[] { "Pump", "Valve" })
                {
                    IElement fb = provider.CreateElement(Types.FbPou, name, folder);
                    // The user library mark is written straight into the element's database value
                    // LibraryType.
                    Database.SetValue(Database.Get(fb.Id), "LibraryType", LibraryType.User);
                    var labels = (ILabelBase)provider.CreateElement(Types.LocalLabel, "LocalLabel", fb);
                    // One input variable Open whose comment is "Pump input" or "Valve input",
                    // which later tells the library's copy apart from a project-made one.
                    labels.AddNewRow(VARTYPE_GROUP.V_SIMPLE, ClassTypeID.Var_Input, 1, "Open", name + " input", "");
                }
                provider.SaveElement(LibraryPath, library);
                provider.DeleteElement(ref library);
            }
        }

        /// <summary>A new project root (replacing the last one).</summary>
        public EntityProvider NewProject()
        {
            // The provider goes to the caller, whose using block disposes it.
            var provider = new EntityProvider();
            Project = provider.CreateRoot("", Path.GetTempPath(), "Project");
            FbFolder = provider.CreateElement(Types.FbFunFolder, "FB/FUN", Project);
            IElement programs = provider.CreateElement(Types.ProgramFolder, "Program", Project);
            Main = provider.CreateElement(Types.PrgPou, "MAIN", programs);
            // MAIN gets an empty local label list; its id is the program unit that parts are added
            // for.
            provider.CreateElement(Types.LocalLabel, "LocalLabel", Main);
            return provider;
        }
    }

    public class LibraryControllerTests : IClassFixture<LibraryFixture>
    {
        private readonly LibraryFixture m_fixture;

        public LibraryControllerTests(LibraryFixture fixture)
        {
            m_fixture = fixture;
        }

        private static ILibraryController Controller()
        {
            ILibraryController controller;
            // ProvideService fills the out parameter and returns whether the service was found.
            Assert.True(new ServiceProvider().ProvideService(out controller));
            return controller;
        }

        /// <summary>
        /// Reads the first comment column of every row of the POU's first local label element, in
        /// row order.
        /// </summary>
        private static List<string> Comments(IElement pou)
        {
            var rows = new List<IRowData>();
            ((ILabelBase)pou.FindFirstDescendant(Types.LocalLabel)).GetRowDataAll(rows);
            return rows.Select(r => r.GetStringValue(COLUMNID_LIST.COLUMNID_COMMENT1)).ToList();
        }

        // As the undefined-label dialog asks for it: the library's part of that name joins the
        // project's FB folder with its labels, and the library is listed.
        [Fact]
        public void PartFromLibraryJoinsTheProjectAsUserLibraryData()
        {
            using (var provider = m_fixture.NewProject())
            {
                ILibraryController controller = Controller();
                // Only Valve is asked for, so the FB folder must end up with exactly that FB and
                // not Pump.
                Assert.True(controller.AddPartsFromLibrary(m_fixture.LibraryPath, "Valve", m_fixture.Main.Id));

                IElement valve = m_fixture.FbFolder.FindChildren(Types.FbPou, false).Single();
                Assert.Equal("Valve", valve.Name);
                Assert.Equal(new[] { "Valve input" }, Comments(valve));
                // Adding the part must not leave the library open as a root in the project.
                Assert.Null(provider.FindRoot("UserLib"));

                List<LibraryFileInfo> libraries;
                controller.GetLibraryFileList(out libraries);
                // The library is listed by its file path, with its root name as the title.
                Assert.Contains(libraries, l => l.strLibFile == m_fixture.LibraryPath && l.strTitle == "UserLib");
            }
        }

        // As the undefined-label dialog and the online dialogs ask for it: a label list's source
        // follows the library type it was saved with.
        [Fact]
        public void DataSourceFollowsTheLibraryType()
        {
            using (var provider = m_fixture.NewProject())
            {
                ILibraryController controller = Controller();
                var sources = new Dictionary<int, DataSourceType>
                {
                    { LibraryType.Non, DataSourceType.DataSourceProject },
                    { LibraryType.Unit, DataSourceType.DataSourceUnit },
                    { LibraryType.User, DataSourceType.DataSourceUserLibrary },
                    { LibraryType.MakerFB, DataSourceType.DataSourceSampleLibrary },
                };
                foreach (var source in sources)
                {
                    // Each global label's name carries the type number so the names stay distinct.
                    // Its LibraryType is set in the database before the controller maps it.
                    IElement global = provider.CreateElement(Types.GlobalLabel, "Global" + source.Key, m_fixture.Project);
                    Database.SetValue(Database.Get(global.Id), "LibraryType", source.Key);
                    Assert.Equal(source.Value, controller.GetDataSourceTypeFromID(global.Id));
                }
                // Id 0 names no element and falls back to the project source.
                Assert.Equal(DataSourceType.DataSourceProject, controller.GetDataSourceTypeFromID(0));
            }
        }

        [Fact]
        public void NoPartIsAddedForAnUnknownPartFileOrProgramUnit()
        {
            using (var provider = m_fixture.NewProject())
            {
                ILibraryController controller = Controller();
                // An unknown part name, a missing file and program unit id 0 each fail, and none
                // leaves an FB or a library root behind.
                Assert.False(controller.AddPartsFromLibrary(m_fixture.LibraryPath, "Motor", m_fixture.Main.Id));
                Assert.False(controller.AddPartsFromLibrary(m_fixture.LibraryPath + ".missing", "Valve", m_fixture.Main.Id));
                Assert.False(controller.AddPartsFromLibrary(m_fixture.LibraryPath, "Valve", 0));
                Assert.Empty(m_fixture.FbFolder.FindChildren(Types.FbPou, false));
                Assert.Null(provider.FindRoot("UserLib"));
            }
        }

        // As the comment loader asks for it: the chosen comment numbers of the library's labels go
        // to the project's parts of the same names; a library that can't be read is named.
        [Fact]
        public void LibraryCommentsGoToTheProjectsPartsAndUnreadLibrariesAreNamed()
        {
            using (var provider = m_fixture.NewProject())
            {
                IElement valve = provider.CreateElement(Types.FbPou, "Valve", m_fixture.FbFolder);
                var labels = (ILabelBase)provider.CreateElement(Types.LocalLabel, "LocalLabel", valve);
                // The project's own Valve has the same label with an empty comment, which the
                // library's comment must fill.
                labels.AddNewRow(VARTYPE_GROUP.V_SIMPLE, ClassTypeID.Var_Input, 1, "Open", "", "");

                string message;
                var library = new LibraryFileInfo { strLibFile = m_fixture.LibraryPath, strTitle = "UserLib" };
                // Comment number 0 is chosen. The result is 0 with an empty message here, and 1
                // for one unreadable library, with message holding that library's path.
                Assert.Equal(0, Controller().ReadLibraryComment(new List<int> { 0 }, new List<LibraryFileInfo> { library }, out message));
                Assert.Equal(new[] { "Valve input" }, Comments(valve));
                Assert.Equal("", message);

                var missing = new LibraryFileInfo { strLibFile = m_fixture.LibraryPath + ".missing" };
                Assert.Equal(1, Controller().ReadLibraryComment(new List<int> { 0 }, new List<LibraryFileInfo> { missing }, out message));
                Assert.Equal(missing.strLibFile, message);
            }
        }
    }
}
