using System.IO;
using System.Windows.Forms;
using Mileria.GXW3.Controller.GridData.Managed.PVD.Framework;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.WorkWindow.PVDParameter.Common;
using Mileria.GXW3.WorkWindow.PVDParameter.Common.PVDPartsEditor;
using Mileria.GXW3.WorkWindow.PVDParameter.MotionSystemParameter.Plugin;
using Xunit;
using Db = Mileria.GXW3.Entity.Native.Database;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using TreeTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types;

namespace PVDParameter.Tests
{
    // 242 over a project (needs an X display): the window starts its editor on the project's
    // motion system parameter element and its tree item, and the editor loads 287's grid from
    // WorkWindowPlugin\PVDParameterCommon and fills it with the declaration's rows.
    public class PVDProjectWindowTests
    {
        [Fact]
        public void MotionSystemWindowOverAProjectShowsItsDeclarationRowsInTheGrid()
        {
            // The parts editor dll where the editor looks for it: beside the program (here the
            // test runner).
            string folder = Path.Combine(Application.StartupPath, "WorkWindowPlugin", "PVDParameterCommon");
            Directory.CreateDirectory(folder);
            File.Copy(typeof(PVDSimpleParameterControl).Assembly.Location, Path.Combine(folder, "PVDParameterSimpleEditor.dll"), true);

            // What the native host makes: the project element, its navigation tree item naming the
            // plug-in, the bridge between them, and the plug-in's PVD definition (the engine's).
            PVDFramework.Define("MotionSystemParameter", "MT_SYSTEM", "Motion system", new[] { "MotionSystem" }, "Operation cycle", "Axis count", "Speed unit");
            using (var provider = new EntityProvider())
            {
                IElement project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                try
                {
                    var element = provider.CreateElement(ProjectTypes.MotionSystemParameter, "MotionSystemParameter", project);
                    Db.SetValue(Db.Get(element.Id), "LabelTypeName", "MT_SYSTEM");
                    var item = provider.CreateElement(TreeTypes.MotionSystemParameter, "MotionSystemParameter", project);
                    Db.SetValue(Db.Get(item.Id), "PluginName", "MotionSystemParameter");
                    ((IProjectAndTreeViewBridge)provider.CreateElement(TreeTypes.ProjectAndTreeViewBridge, "Bridge", project)).AddElements(element.Id, item.Id);

                    using (var window = new MotionSystemParameterEditorProxy())
                    {
                        window.Show();
                        Assert.True(window.Initialized);
                        var grid = (C1FlexGridEx)Assert.Single(window.Controls.Find(typeof(PVDSimpleParameterControl).FullName, true)).Controls[0];
                        Assert.Equal(4, grid.Rows.Count);
                        Assert.Equal(new object[] { "Operation cycle", "Axis count", "Speed unit" }, new[] { grid[1, 0], grid[2, 0], grid[3, 0] });
                        Assert.Equal("MotionSystem", grid[0, 1]);
                    }
                }
                finally
                {
                    provider.DeleteElement(ref project);
                }
            }
        }
    }
}
