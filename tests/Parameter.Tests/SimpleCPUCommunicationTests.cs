/*
 * CreatePort puts the simple CPU communication window info and four empty check tables under the
 * module kind "EthernetPort". It then builds an Ethernet port element holding its own address and
 * one stored setting under Node, and returns the element's id. CreateEditor loads the controller
 * by class name from the parts editor dll and initializes it over that id. One test reads the grid
 * that the editor fills. The other calls the item controller's CheckAndChangeInputString by
 * reflection and watches the checker's error state.
 */
using System.Collections.Generic;
using System.IO;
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
    /// The simple CPU communication parts editor (269), created from the parts editor dll by class
    /// name as a parameter window's link item places it, over a CPU's built-in Ethernet port.
    /// </summary>
    public class SimpleCPUCommunicationTests
    {
        /// <summary>
        /// One node serves both the window info's dwNodeID and the stored settings.
        /// </summary>
        const uint Node = 0x6200;

        static SimpleCPUCommunicationTests()
        {
            new PartsEditorTests();
        }

        /// <summary>
        /// The combo helper pairs an item id with the name the grid shows for it.
        /// </summary>
        static ST_PARAM_WNDINFO_COMBO Combo(uint id, string name) => new ST_PARAM_WNDINFO_COMBO { dwItemID = id, szItemName = name };

        static ulong CreatePort(EntityProvider provider, ST_PARAM_SIM_CPU_COMM_SETTING stored)
        {
            // The interval minimum of 10 is where the refusal under 10 ms in the second test
            // starts.
            var wndInfo = new ST_PARAM_WNDINFO_SIMPLECPUCOMM
            {
                dwNodeID = Node, dwRegistMaxCount = 3, dwCommentMaxLen = 32, szDescription = "", szCommStartWaitTimeDescription = "",
                stConnectPatternCombo = new List<ST_PARAM_WNDINFO_COMBO> { Combo(0, "Read"), Combo(1, "Write") },
                stCommSettingCombo = new List<ST_PARAM_WNDINFO_COMBO> { Combo(0, "OnRequest"), Combo(1, "Fixed") },
                dwCommIntervalMinValue = 10, dwCommIntervalMaxValue = 65535,
                stCommTarget = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET>
                {
                    new ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET
                    {
                        // The only communication target has id 1 and empty device lists.
                        dwTargetID = 1, szTargetName = "CPU", szTargetFullName = "CPU",
                        transBitDevice = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>(),
                        transWordDevice = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>(),
                        dwOptionRanges = new Dictionary<uint, uint>(),
                    },
                },
                stPLCNoCombo = new List<ST_PARAM_WNDINFO_COMBO> { Combo(0, ""), Combo(2, "CPU No.2") },
                hostTransBitDevice = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>(),
                hostTransWordDevice = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>(),
            };
            // Every table is keyed by "EthernetPort", the same string stored as the element's
            // ModuleKindStr.
            ParameterDataEngine.Put(null, "GetWndInfo_SimpleCPUCommunication", wndInfo, "EthernetPort");
            // The check tables are empty, so the lookups for them still find a table.
            ParameterDataEngine.Put(null, "GetSimpleCPUDigitDevInfoList", new Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO_LIST>(), "EthernetPort");
            ParameterDataEngine.Put(null, "GetSimpleCPUTopShiftDevInfoList", new Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO_LIST>(), "EthernetPort");
            ParameterDataEngine.Put(null, "GetSimpleCPUBlockAddressDevInfoList", new Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO_LIST>(), "EthernetPort");
            ParameterDataEngine.Put(null, "GetSimpleCPUPortNoRangeList", new Dictionary<uint, List<System.Tuple<uint, uint>>>(), "EthernetPort");

            var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
            provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
            // The element is a MELSECNET unit info element named after the port.
            var element = (IElement)provider.CreateElement(Types.ParameterMELSECNETUnitInfo, "EthernetPort", project);
            Db.SetValue(Db.Get(element.Id), "UnitName", "R16CPU");
            Db.SetValue(Db.Get(element.Id), "ModuleKindStr", "EthernetPort");
            Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
            var ownAddress = new CGCParam_IntermediateParam_UInteger();
            // The port's own address is stored under its own NID, apart from the communication
            // settings.
            ownAddress.SetUInteger(0xC0A80327);
            ((IParameterInfo)element).SetParameterData(NID.ENET_OwnNode_IpAddress, ownAddress);
            var settings = new CGCParam_IntermediateParam_SimpleCPUCommunication();
            // The container holds the single setting passed in.
            settings.AddSimpleCPUComm(stored);
            ((IParameterInfo)element).SetParameterData(Node, settings);
            return element.Id;
        }

        static IPartsEditorControl CreateEditor(ulong elementId)
        {
            var info = new ST_PARTSEDITOR_INFO
            {
                szDllName = "\\WorkWindowPlugin\\ParameterCommon\\Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.dll",
                szClassName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SimpleCPUCommunicationController",
            };
            var editor = (IPartsEditorControl)CommonFunction.CreatePartsEditorObject(info, EventTransfer.Instance);
            // Initialization must succeed before a test touches the grid.
            Assert.True(editor.InitializeControl(elementId, "", 1, 1), "initialize");
            return editor;
        }

        // A stored setting is shown in the row of its setting number: its pattern, timing, PLC
        // number and comment by their names, the fixed interval in ms; the rows without a setting
        // stay empty.
        [Fact]
        public void A_stored_setting_is_shown_in_the_row_of_its_number()
        {
            // Through the combos, pattern 1 shows "Write", timing 1 shows "Fixed" and PLC number 2
            // shows "CPU No.2".
            var stored = new ST_PARAM_SIM_CPU_COMM_SETTING
            {
                dwSettingNo = 2, dwConnectPattern = 1, dwCommTiming = 1, dwCommInterval = 200, dwPLCNo = 2,
                dwCommTimeOutTime = 1000, dwCommRetryCount = 3, dwErrorListenTime = 30, szComment = "Line A",
            };
            stored.stDstTransTarget.dwTransUnitKind = 1;
            stored.stDstTransTarget.TransIPAddress = new List<ushort> { 192, 168, 3, 40 };
            stored.stDstTransTarget.dwTransPortNo = 5000;
            using (var provider = new EntityProvider())
            {
                var editor = CreateEditor(CreatePort(provider, stored));
                using ((System.IDisposable)editor)
                {
                    // FlexGrid is a private field of the editor, read by name.
                    var grid = ToolDialogHost.Field<C1FlexGridEx>(editor, "FlexGrid");
                    // Setting n sits in row Fixed + n - 1, so setting 2 is the second row after
                    // the fixed ones.
                    int row = grid.Rows.Fixed + 1;
                    // Columns 1, 2, 3, 7 and 27 are the pattern, timing, interval, PLC number and
                    // comment.
                    Assert.Equal(
                        new[] { "Write", "Fixed", "200", "CPU No.2", "Line A" },
                        new[] { grid.GetDataDisplay(row, 1), grid.GetDataDisplay(row, 2), grid.GetDataDisplay(row, 3), grid.GetDataDisplay(row, 7), grid.GetDataDisplay(row, 27) });
                    // The row above, setting 1, has nothing stored and shows an empty pattern.
                    Assert.Equal("", grid.GetDataDisplay(row - 1, 1));
                }
            }
        }

        // A fixed interval under 10 ms is refused as typed (the checker records the row's error),
        // 10 ms is taken; a timeout under 10 ms is refused the same way.
        [Fact]
        public void An_interval_or_timeout_under_10_ms_is_refused()
        {
            // Setting 1 with a fixed interval of 100, which passes the range check.
            var stored = new ST_PARAM_SIM_CPU_COMM_SETTING { dwSettingNo = 1, dwConnectPattern = 1, dwCommTiming = 1, dwCommInterval = 100 };
            stored.stDstTransTarget.dwTransUnitKind = 1;
            stored.stDstTransTarget.TransIPAddress = new List<ushort> { 192, 168, 3, 40 };
            using (var provider = new EntityProvider())
            {
                var editor = CreateEditor(CreatePort(provider, stored));
                using ((System.IDisposable)editor)
                {
                    // The controller and its checker are private fields, reached by name.
                    object controller = ToolDialogHost.Field<object>(editor, "m_ItemController");
                    var check = controller.GetType().GetMethod("CheckAndChangeInputString");
                    var checker = ToolDialogHost.Field<CheckerAccessor>(controller, "m_CheckerAccessor");
                    // The check gets row 0, the column, false and the typed text, and returns
                    // whether the text is taken.
                    System.Func<int, string, bool> typed = (col, text) => (bool)check.Invoke(controller, new object[] { 0, col, false, text });

                    // Column 3 is the interval: 9 is under the minimum of 10.
                    Assert.False(typed(3, "9"));
                    Assert.True(checker.IsError());
                    Assert.True(typed(3, "10"));
                    // Taking 10 in the same cell clears the error that 9 recorded.
                    Assert.False(checker.IsError());
                    // Column 24 is the timeout, with the same limit of 10.
                    Assert.False(typed(24, "9"));
                    Assert.True(typed(24, "10"));
                }
            }
        }
    }
}
