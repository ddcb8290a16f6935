/*
 * Drives the auto refresh parts editor through a single grid row. Open puts window info for a unit
 * with two devices and builds a project whose parameter element holds an empty auto refresh
 * setting at Node. It then creates the editor from its dll by class name and initializes it. Each
 * test chooses how a row's range is given and writes cells through the item controller read from
 * the editor's m_ItemController field. It then either checks single inputs with CheckInputString
 * or registers the row and reads the stored block back from the same parameter element.
 */
using System.Collections.Generic;
using System.IO;
using Mileria.GXW3.Controller.Checker.Managed;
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
    /// <summary>
    /// The auto refresh parts editor (269), created from the parts editor dll by class name and
    /// initialized for its element as a parameter window's edit area does. Its grid's row 0 is the
    /// first connection to the network unit; columns 2 use, 3 device, 4 points, 5 start, 6 end.
    /// </summary>
    public class AutoRefreshTests
    {
        /// <summary>
        /// Node is the node named in the window info and also the node the setting is stored at and
        /// read back from, so these must stay equal.
        /// </summary>
        const uint Node = 0x4E20;
        /// <summary>
        /// Device codes shared by the window info and the asserts; DevD is compared as a byte
        /// against the stored device code.
        /// </summary>
        const uint DevD = 0x0D, DevM = 0x90;

        static AutoRefreshTests()
        {
            // Constructing a PartsEditorTests here runs that class's constructor once, before the
            // first test of this class.
            new PartsEditorTests();
        }

        static IPartsEditorControl Open(out IParameterInfo parameter)
        {
            var wndInfo = new ST_PARAM_WNDINFO_AUTOREFRESH();
            wndInfo.Clear();
            wndInfo.dwNodeID = Node;
            wndInfo.stRefCombo.Add(new ST_PARAM_WNDINFO_COMBO { dwItemID = 0, szItemName = "Set" });
            wndInfo.stRefCombo.Add(new ST_PARAM_WNDINFO_COMBO { dwItemID = 1, szItemName = "Not set" });
            wndInfo.stAutoRefCombo.Add(new ST_PARAM_WNDINFO_COMBO { dwItemID = 0, szItemName = "Refresh" });
            wndInfo.stAutoRefCombo.Add(new ST_PARAM_WNDINFO_COMBO { dwItemID = 1, szItemName = "No refresh" });
            // D: a word device, any point count; M: a bit device taken in units of 16 points.
            wndInfo.stDevInfo.Add(new ST_PARAM_AUTOREFRESH_WNDINFO_DEVINFO { szDevName = "D", dwDevCode = DevD, wRadix = 10, wLot = 16, wInputUnit = 1 });
            wndInfo.stDevInfo.Add(new ST_PARAM_AUTOREFRESH_WNDINFO_DEVINFO { szDevName = "M", dwDevCode = DevM, wRadix = 10, wLot = 1, wInputUnit = 16 });
            wndInfo.stToNetWorkDev.AddRange(new[] { DevD, DevM });
            wndInfo.stToCPUDev.AddRange(new[] { DevD, DevM });
            // The window info is put under the same unit name that the element's UnitName and
            // ModuleKindStr get below.
            ParameterDataEngine.Put(null, "GetWndInfo_AutoRefresh", wndInfo, "EIPUnit");

            var provider = new EntityProvider();
            var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
            provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
            var element = (IElement)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
            Db.SetValue(Db.Get(element.Id), "UnitName", "EIPUnit");
            Db.SetValue(Db.Get(element.Id), "ModuleKindStr", "EIPUnit");
            Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
            parameter = (IParameterInfo)element;
            // An empty setting at Node, so the grid starts with no registered rows and row 0 is
            // free.
            parameter.SetParameterData(Node, new CGCParam_IntermediateParam_AutoRefreshSetting());

            var info = new ST_PARTSEDITOR_INFO
            {
                szDllName = "\\WorkWindowPlugin\\ParameterCommon\\Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.dll",
                szClassName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.AutoRefreshControl",
            };
            var editor = (IPartsEditorControl)CommonFunction.CreatePartsEditorObject(info, EventTransfer.Instance);
            // Initialization is asserted here so that a failure shows as such rather than as a
            // wrong cell later.
            Assert.True(editor.InitializeControl(element.Id, "", 1, 1), "initialize");
            return editor;
        }

        // With the range given by points, the end follows from start and points (start + points
        // - 1); registered, the row is the unit's first connection to the network unit.
        [Fact]
        public void A_row_given_by_points_ends_at_start_plus_points_and_registers_as_connection_1()
        {
            IParameterInfo parameter;
            var editor = Open(out parameter);
            using ((System.IDisposable)editor)
            {
                ((AutoRefreshControl)editor).OnDevAssignMethodPoint();
                // OnDevAssignMethodPoint has just set row 0 to take its range by points, so column
                // 6 is derived rather than typed.
                var controller = ToolDialogHost.Field<AutoRefreshItemController>(editor, "m_ItemController");
                AutoRefreshItemInfo row = controller[0];
                row.SetValueString("Refresh", 2);
                row.SetValueString("D", 3);
                row.SetValueString("10", 4);
                row.SetValueString("100", 5);
                string end = "";
                // With start 100 and 10 points the end reads 100 + 10 - 1 = 109.
                row.GetValueString(ref end, 6);
                Assert.Equal("109", end);

                // Registering uses the checker accessor the controller already holds, so no
                // separate checker is connected.
                Assert.True(editor.RegistEditValue(ToolDialogHost.Field<CheckerAccessor>(controller, "m_CheckerAccessor")));
                var stored = new CGCParam_IntermediateParam_AutoRefreshSetting();
                parameter.GetParameterData(Node, stored);
                var block = new ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA();
                // Block 0 carries the row; the direction flag and the single device entry follow
                // from the values typed above.
                stored.GetAtBlockData(ref block, 0);
                Assert.True(block.bCpuToUnitTransDirection);
                var dev = Assert.Single(block.stAutoRefDevDataArray);
                // Connection 1 is the first connection to the network unit, which comes from row
                // 0.
                Assert.Equal(1u, dev.dwConnectionNo);
                Assert.Equal((byte)DevD, dev.stDeviceData.ucDevCode);
                Assert.Equal(100u, dev.stDeviceData.dwDevNo);
                Assert.Equal(10, dev.wAccessPoints);
            }
        }

        // The editor's input check: a bit device's points off its input unit (16) and, with the
        // range given by its end, an end before the start are refused; a multiple of the unit is
        // taken.
        [Fact]
        public void Points_off_the_input_unit_and_an_end_before_the_start_are_refused()
        {
            IParameterInfo parameter;
            var editor = Open(out parameter);
            using ((System.IDisposable)editor)
            {
                var controller = ToolDialogHost.Field<AutoRefreshItemController>(editor, "m_ItemController");
                ((AutoRefreshControl)editor).OnDevAssignMethodPoint();
                controller[0].SetValueString("Refresh", 2);
                controller[0].SetValueString("M", 3);
                string points = "20";
                // M has an input unit of 16: 20 is not a multiple of it and is refused, while 32 =
                // 2 × 16 is taken.
                Assert.False(controller.CheckInputString(0, 4, false, ref points));
                points = "32";
                Assert.True(controller.CheckInputString(0, 4, false, ref points));

                ((AutoRefreshControl)editor).OnDevAssignMethodLast();
                // OnDevAssignMethodLast sets the next row, row 1, to take its range by end, so
                // column 6 is typed and checked.
                controller[1].SetValueString("Refresh", 2);
                controller[1].SetValueString("D", 3);
                controller[1].SetValueString("100", 5);
                string end = "50";
                // The start is 100, so an end of 50 lies before it and is refused, while 150 is
                // taken.
                Assert.False(controller.CheckInputString(1, 6, false, ref end));
                end = "150";
                Assert.True(controller.CheckInputString(1, 6, false, ref end));
            }
        }
    }
}
