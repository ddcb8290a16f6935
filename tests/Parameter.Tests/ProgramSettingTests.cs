/*
 * Builds a small project whose parameter element has four settings children, stores the programs
 * MAIN and SUB under one node, and loads the program setting editor through a link row. The row
 * finds its editor in the parts editor table put for the test's own CPU type. The test clicks Down
 * on MAIN, then registers through a connected checker. It reads the same node back and expects SUB
 * before MAIN. The static constructor builds one PartsEditorTests first, so that class's
 * construction always runs before this test.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.HardwareInfo.Native;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Xunit;
using Db = Mileria.GXW3.Entity.Native.Database;

namespace Parameter.Tests
{
    /// <summary>The program setting parts editor (269) as a parameter window's link row (266) loads it.</summary>
    public class ProgramSettingTests
    {
        static ProgramSettingTests()
        {
            // The instance is thrown away; only the effects of its constructor are wanted.
            new PartsEditorTests();
        }

        // The programs run in their rows' order: Down moves the selected program one row down,
        // and registering writes the named programs in the new order, leaving out the empty rows.
        [Fact]
        public void Down_moves_the_program_after_the_next_and_registering_keeps_that_order()
        {
            // A CPU type of its own, so that the tables put here and the other tests' stay apart.
            const int cpuType = 9;
            const uint node = 3601;
            // The node here must be the one the programs are stored under and read back from
            // below, since the editor takes its node from this window info.
            ParameterDataEngine.Put(cpuType, "GetWndInfo_ProgramSetting", new ST_PARAM_WNDINFO_PRGSETTING_ITEM
            {
                dwNodeID = node, dwProgramFileMaxNum = 4, szItemName = "Program setting",
            });
            // An empty simple item table is put for the same CPU type, next to the program setting
            // info.
            ParameterDataEngine.Put(cpuType, "GetWndInfo_SimpleItem", new List<ST_PARAM_WNDINFO_SIMPLE_ITEM>(), "", "");
            using (var provider = new EntityProvider())
            using (var host = new Form())
            {
                // The root sits in the temp folder; the provider's using block disposes it after
                // the test.
                var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
                provider.CreateElement(Types.Project, "Project", project);
                var element = (IElement)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
                // UnitName and OpenCpuInfo with cpuType 9 tie the element to the tables put above
                // for that CPU type.
                Db.SetValue(Db.Get(element.Id), "UnitName", "R16CPU");
                Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(cpuType));
                // The row below finds its element by the name "ProgramSettings", so that child
                // must exist among these four.
                foreach (string child in new[] { "ProgramSettings", "PcSystemSettings", "CpuOtherSettings", "DeviceSettings" })
                {
                    provider.CreateElement(Types.ParameterInfo, child, element);
                }
                var programs = (IParameterInfo)element.FindChild("ProgramSettings");
                var stored = new CGCParam_IntermediateParam_ProgramSetting();
                stored.AddData(new ST_PARAM_PROGRAMSETTING { szProgramName = "MAIN", wExecType = 1 });
                stored.AddData(new ST_PARAM_PROGRAMSETTING { szProgramName = "SUB", wExecType = 1 });
                // Two programs are stored, so of the four program rows only the first two hold
                // names.
                programs.SetParameterData(node, stored);

                // The window's link row: the parameter data names the editor of its editor type.
                ParameterDataEngine.Put(cpuType, "GetWndInfo_PartsEditor", new List<ST_PARAM_PARTSEDITOR_INFO>
                {
                    new ST_PARAM_PARTSEDITOR_INFO { dwEditorType = 7, szDllName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.dll", szClassName = typeof(ProgramSettingControl).FullName },
                });
                // Parts editor entries are put only now, after the element and its data exist, and
                // before the row is created.
                var row = new ParameterItemInfoLink(EventTransfer.Instance);
                // Editor type 7 matches the parts editor entry just put, so the row creates
                // ProgramSettingControl by its class name; szElementName picks the child the
                // editor works on.
                row.SetWndStructInfo(new ST_PARAM_WNDINFO_SIMPLE_ITEM { wGroupID = 1, wCategoryID = 1, szElementName = "ProgramSettings", dwEditorType = 7, stItemComboInfo = new List<ST_PARAM_WNDINFO_COMBO>() });
                // The host form becomes the editor's parent.
                row.SetContainer(host);
                // The entity accessor has to be set up before InitializeItem, which creates the
                // editor over that element.
                Assert.True(row.InitializeEntityAccessor(element.Id));
                Assert.True(row.InitializeItem());
                var editor = row.LinkEditor;
                Assert.IsType<ProgramSettingControl>(editor);
                var parts = (IPartsEditorControl)editor;
                editor.Visible = true;

                // Find searches all nested controls, so the grid is found wherever the editor
                // places it.
                var grid = (C1.Win.C1FlexGrid.C1FlexGrid)editor.Controls.Find("FlexGrid", true)[0];
                // Cell (2, 2) shows the first stored program's name.
                Assert.Equal("MAIN", grid.GetDataDisplay(2, 2));
                host.Show();
                // Selecting row 2 puts MAIN under the Down button's action.
                grid.Select(2, 2);
                ((Button)editor.Controls.Find("Down", true)[0]).PerformClick();
                // After Down the two names have swapped rows: SUB is in row 2 and MAIN in row 3.
                Assert.Equal("SUB", grid.GetDataDisplay(2, 2));
                Assert.Equal("MAIN", grid.GetDataDisplay(3, 2));

                var checker = new CheckerAccessor();
                // The checker is connected before it is passed to RegistEditValue.
                Assert.True(checker.ConnectChecker());
                Assert.True(parts.RegistEditValue(checker));
                var written = new CGCParam_IntermediateParam_ProgramSetting();
                // A return of 0 means the node read back without error.
                Assert.Equal(0u, programs.GetParameterData(node, written));
                uint count = 0;
                // The count comes back by ref; each entry is then fetched by its index.
                written.GetListSize(ref count);
                var names = new List<string>();
                for (uint i = 0; i < count; i++)
                {
                    var program = new ST_PARAM_PROGRAMSETTING();
                    written.GetAtData(i, ref program);
                    names.Add(program.szProgramName);
                }
                // Exactly two names come back, in the grid's new order; the two empty rows add
                // nothing.
                Assert.Equal(new[] { "SUB", "MAIN" }, names);
            }
        }
    }
}
