using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.HardwareInfo.Native;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInUnit.Editor;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInUnit.Plugin;
using Xunit;
using Db = Mileria.GXW3.Entity.Native.Database;

namespace Parameter.Tests
{
    /// <summary>
    /// The built-in unit parameter editor (013) in its plug-in window, initialized with a unit's
    /// parameter element as the plug-in view hands it over.
    /// </summary>
    public class BuiltInUnitParameterControlTests
    {
        static BuiltInUnitParameterControlTests()
        {
            // The service bus reads the suite's version from the registry (set up there).
            new ParameterDataServiceTests();
        }

        static ulong CreateUnitElement(EntityProvider provider, string unitKind)
        {
            var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
            var element = (IElement)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
            Db.SetValue(Db.Get(element.Id), "UnitName", "FX5UCPU");
            Db.SetValue(Db.Get(element.Id), "ModuleKindStr", unitKind);
            Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(1));
            return element.Id;
        }

        // The groups are looked up by unit name and unit kind; only a high-speed I/O unit shows the
        // input/output confirmation buttons. No channel editor is listed for either unit, so
        // initialization stops after the tree.
        [Theory]
        [InlineData("HighSpeedIO", true)]
        [InlineData("AnalogInput", false)]
        public void Initialize_lists_the_units_groups_and_shows_the_confirmation_buttons_for_high_speed_io(string unitKind, bool buttonsShown)
        {
            ParameterDataEngine.Put(1, "GetWndInfo_Group", new List<ST_PARAM_WNDINFO_GROUP>
            {
                new ST_PARAM_WNDINFO_GROUP { wGroupID = 1, wCategoryID = 1, szItemName = "Basic setting" },
                new ST_PARAM_WNDINFO_GROUP { wGroupID = 2, wCategoryID = 2, szItemName = "Application setting" },
            }, "FX5UCPU", unitKind);

            using (var provider = new EntityProvider())
            using (var window = new BuiltInUnitParameterEditorProxy { ClientSize = new Size(800, 600) })
            {
                ulong id = CreateUnitElement(provider, unitKind);
                window.Show();

                Assert.False(window.Editor.Initialize(id));

                var tree = ToolDialogHost.Field<TreeView>(window.Editor, "TreeView_Parameter");
                Assert.Equal(new[] { "Basic setting", "Application setting" }, Texts(tree.Nodes));
                Assert.Equal(buttonsShown, ToolDialogHost.Field<Button>(window.Editor, "SubDialogButton1").Visible);
                Assert.Equal(buttonsShown, ToolDialogHost.Field<Button>(window.Editor, "SubDialogButton2").Visible);
                window.Close();
            }
        }

        // The parts editor reports the category under its cursor; the tree follows it to the leaf
        // of that category even where two groups hold a category of the same label.
        [Fact]
        public void Tree_follows_the_editor_cursor_to_the_right_one_of_two_equally_labelled_categories()
        {
            ParameterDataEngine.Put(1, "GetWndInfo_Group", new List<ST_PARAM_WNDINFO_GROUP>
            {
                new ST_PARAM_WNDINFO_GROUP { wGroupID = 1, wCategoryID = 1, szItemName = "Basic setting" },
                new ST_PARAM_WNDINFO_GROUP { wGroupID = 1, wCategoryID = 2, szItemName = "Input" },
                new ST_PARAM_WNDINFO_GROUP { wGroupID = 1, wCategoryID = 3, szItemName = "Output" },
                new ST_PARAM_WNDINFO_GROUP { wGroupID = 2, wCategoryID = 4, szItemName = "Counter" },
                new ST_PARAM_WNDINFO_GROUP { wGroupID = 2, wCategoryID = 5, szItemName = "Input" },
            }, "FX5UCPU", "Positioning");

            using (var provider = new EntityProvider())
            using (var form = new Form { ClientSize = new Size(800, 600) })
            using (var editor = new CursorFollowingEditor { Dock = DockStyle.Fill })
            {
                ulong id = CreateUnitElement(provider, "Positioning");
                form.Controls.Add(editor);
                form.Show();
                editor.Initialize(id);
                var tree = ToolDialogHost.Field<TreeView>(editor, "TreeView_Parameter");

                editor.Follow(5);
                Assert.Equal(new[] { "Counter", "Input" }, new[] { tree.SelectedNode.Parent.Text, tree.SelectedNode.Text });
                editor.Follow(2);
                Assert.Equal(new[] { "Basic setting", "Input" }, new[] { tree.SelectedNode.Parent.Text, tree.SelectedNode.Text });
                form.Close();
            }
        }

        // With a channel editor listed for the unit, initialization gets past the tree: the
        // editor places 269's channel parameter editor from the parts editor dll in its edit area.
        [Fact]
        public void Initialize_places_the_channel_editor_the_service_lists_for_the_unit()
        {
            ParameterDataEngine.Put(1, "GetWndInfo_Group", new List<ST_PARAM_WNDINFO_GROUP>
            {
                new ST_PARAM_WNDINFO_GROUP { wGroupID = 1, wCategoryID = 1, szItemName = "Basic setting" },
            }, "FX5UCPU", "AnalogPT");
            ParameterDataEngine.Put(1, "GetWndInfo_BuiltInUnitPartsEditor", new List<ST_PARAM_PARTSEDITOR_INFO>
            {
                new ST_PARAM_PARTSEDITOR_INFO { dwEditorType = 1, szDllName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.dll", szClassName = typeof(ChannelParameterControl).FullName },
            }, "AnalogPT", 0);

            using (var provider = new EntityProvider())
            using (var window = new BuiltInUnitParameterEditorProxy { ClientSize = new Size(800, 600) })
            {
                ulong id = CreateUnitElement(provider, "AnalogPT");
                // The channel grid reads its double-click edit mode from the project's common option.
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", provider.FindRoot("Project"));
                window.Show();

                window.Editor.Initialize(id);

                var area = ToolDialogHost.Field<Control>(window.Editor, "FlexGrid_PosCtrl");
                Assert.IsType<ChannelParameterControl>(Assert.Single(area.Controls.Cast<Control>()));
                window.Close();
            }
        }

        class CursorFollowingEditor : BuiltInUnitParameterControl
        {
            public void Follow(ushort wCategoryID) => ChangeTreeSelection(wCategoryID);
        }

        static string[] Texts(TreeNodeCollection nodes)
        {
            var texts = new List<string>();
            foreach (TreeNode n in nodes) texts.Add(n.Text);
            return texts.ToArray();
        }
    }
}
