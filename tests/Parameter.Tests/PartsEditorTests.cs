using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Parameter.MemoryCard.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.HardwareInfo.Native;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using C1.Win.C1FlexGrid;
using Xunit;
using Db = Mileria.GXW3.Entity.Native.Database;

namespace Parameter.Tests
{
    /// <summary>
    /// The parts editor assembly (269 with 267, 268, 070) as a parameter window opens it: the
    /// parameter data service names the editor's dll and class, the window loads it from
    /// WorkWindowPlugin\ParameterCommon beside the program and places it in its edit area.
    /// </summary>
    public class PartsEditorTests
    {
        static PartsEditorTests()
        {
            new ParameterDataServiceTests();
            // The parts editor dll where the windows look for it: beside the program (here the
            // test runner).
            string folder = Path.Combine(Application.StartupPath, "WorkWindowPlugin", "ParameterCommon");
            Directory.CreateDirectory(folder);
            string dll = typeof(SimpleParameterControl).Assembly.Location;
            File.Copy(dll, Path.Combine(folder, Path.GetFileName(dll)), true);
        }

        static ulong CreateParameterElement(EntityProvider provider)
        {
            var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
            // The editor's grid reads its double-click mode from the project's common option.
            provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
            var element = (IElement)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
            Db.SetValue(Db.Get(element.Id), "UnitName", "R16CPU");
            Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
            return element.Id;
        }

        static MemoryCardEditor OpenMemoryCardDialog(MemoryCardDialog dialog, EntityProvider provider, string className)
        {
            ParameterDataEngine.Put(2, "GetWndInfo_Group", new List<ST_PARAM_WNDINFO_GROUP>
            {
                new ST_PARAM_WNDINFO_GROUP { wGroupID = 1, wCategoryID = 1, szItemName = "Boot setting" },
            }, "R16CPU", "MemoryCard");
            ParameterDataEngine.Put(2, "GetWndInfo_PartsEditor", new List<ST_PARAM_PARTSEDITOR_INFO>
            {
                new ST_PARAM_PARTSEDITOR_INFO { dwEditorType = 1, szDllName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.dll", szClassName = className },
            });
            dialog.Initialize(CreateParameterElement(provider));
            return ToolDialogHost.Field<MemoryCardEditor>(ToolDialogHost.Field<MemoryCardForm>(dialog, "m_dlg"), "m_MemoryCardEditor");
        }

        // A parameter window's edit area gets the simple parameter editor (267) from the parts
        // editor dll the service names, filling the area.
        [Fact]
        public void Window_creates_the_simple_parameter_editor_from_the_plugin_dll()
        {
            var info = new ST_PARTSEDITOR_INFO
            {
                szDllName = "\\WorkWindowPlugin\\ParameterCommon\\Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.dll",
                szClassName = typeof(SimpleParameterControl).FullName,
            };
            using (var editor = CommonFunction.CreatePartsEditorObject(info, EventTransfer.Instance))
            {
                Assert.IsType<SimpleParameterControl>(editor);
                Assert.Equal(DockStyle.Fill, editor.Dock);
                Assert.Equal(typeof(SimpleParameterControl).FullName, editor.Name);
            }
        }

        // A class the parts editor dll does not hold gives no editor.
        [Fact]
        public void A_class_the_dll_does_not_hold_gives_no_editor()
        {
            using (var provider = new EntityProvider())
            using (var dialog = new MemoryCardDialog())
            {
                var editor = OpenMemoryCardDialog(dialog, provider, "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.NoSuchEditor");
                Assert.Null(ToolDialogHost.Field<UserControl>(editor, "m_BaseEditorCtrl"));
            }
        }

        // Switching editors in an area whose form is not shown yet leaves only the chosen one
        // shown once the form shows.
        [Fact]
        public void Editors_switched_before_the_form_shows_leave_one_shown()
        {
            using (var form = new Form())
            {
                var first = new Panel();
                var second = new Panel();
                form.Controls.Add(first);
                form.Controls.Add(second);
                CommonFunction.ShowEditorControl(form, second);
                form.Show();
                Assert.False(first.Visible);
                Assert.Same(second, CommonFunction.GetActiveEditorControl(form));
            }
        }
    }
}
