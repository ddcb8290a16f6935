/*
 * Checks the event history filter editor over a parameter element. Each test puts window info
 * naming the filter node and its validity parent, stores a false validity flag and one filter row,
 * then initializes the editor. The first test reads the module address shown in the grid and
 * registers through a connected checker. The second edits a start event code through the item info
 * and undoes it with RestoreEditOperation. The grid is found by its control name, FlexGrid.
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
    /// <summary>The event history filter parts editor (269) over a parameter element's filter node.</summary>
    public class EventHistoryFilterTests
    {
        static EventHistoryFilterTests()
        {
            new ParameterDataServiceTests();
        }

        // The node holds a module's start address in units of 16: the grid shows it as the
        // address, and registering writes it back in the node's units.
        [Fact]
        public void Module_start_address_shows_as_the_address_and_registers_back_in_units_of_16()
        {
            // The filter node and the validity node named as its parent; both tests use the same
            // pair.
            const uint node = 0x3D00, validityNode = 0x3D01;
            ParameterDataEngine.Put(null, "GetWndInfo_EventFilterSetting", new ST_PARAM_WNDINFO_EVENTFILTERSETTING_ITEM
            {
                dwNodeID = node, dwParentNodeID = validityNode, dwEventHistoryFilterMaxNum = 4,
                dwEventCodeMin = 0, dwEventCodeMax = 0xFFFF,
            });
            using (var provider = new EntityProvider())
            {
                var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                // The editor's grid reads its double-click mode from the project's common option.
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
                var element = (IElement)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
                Db.SetValue(Db.Get(element.Id), "UnitName", "R16CPU");
                Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
                var parameter = (IParameterInfo)element;
                var validity = new CGCParam_IntermediateParam_Bool();
                validity.SetCondition(false);
                // The validity flag is stored as false at the parent node before the editor opens.
                parameter.SetParameterData(validityNode, validity);
                var stored = new CGCParam_IntermediateParam_EventHistoryFilterSetting();
                // StartEventCode, EndEventCode and all 32 exclude slots hold -1 in this row; only
                // XYNo is checked.
                var row = new ST_PARAM_EVENTHISTORYFILTER_SETTING { XYNo = 0x3, StartEventCode = -1, EndEventCode = -1 };
                for (int i = 0; i < 32; i++)
                {
                    row.ExcludeEventCodes.Add(-1);
                }
                stored.AddData(row);
                parameter.SetParameterData(node, stored);

                using (var editor = new EventHistoryFilterSettingControl(EventTransfer.Instance))
                {
                    Assert.True(editor.InitializeControl(element.Id, "", 1, 1));
                    var grid = (C1.Win.C1FlexGrid.C1FlexGrid)editor.Controls.Find("FlexGrid", true)[0];
                    // The stored 0x3, in units of 16, is 0x30, shown as the four hex digits 0030
                    // in row 1, column 2.
                    Assert.Equal("0030", grid.GetDataDisplay(1, 2));

                    var checker = new CheckerAccessor();
                    // The checker must connect before it is passed to RegistEditValue.
                    Assert.True(checker.ConnectChecker());
                    Assert.True(editor.RegistEditValue(checker));
                }
                var written = new CGCParam_IntermediateParam_EventHistoryFilterSetting();
                Assert.Equal(0u, parameter.GetParameterData(node, written));
                var first = new ST_PARAM_EVENTHISTORYFILTER_SETTING();
                written.GetAtData(0, ref first);
                // Written back as 0x3, in units of 16 again, so showing it as 0030 did not change
                // the stored value.
                Assert.Equal(0x3u, first.XYNo);
            }
        }

        // Event codes are typed in hex; undoing an edit of a range's start code puts back the
        // code it replaced, shown in hex as before.
        [Fact]
        public void Undoing_a_start_event_code_edit_restores_the_previous_code()
        {
            const uint node = 0x3D00, validityNode = 0x3D01;
            ParameterDataEngine.Put(null, "GetWndInfo_EventFilterSetting", new ST_PARAM_WNDINFO_EVENTFILTERSETTING_ITEM
            {
                dwNodeID = node, dwParentNodeID = validityNode, dwEventHistoryFilterMaxNum = 4,
                dwEventCodeMin = 0, dwEventCodeMax = 0xFFFF,
            });
            using (var provider = new EntityProvider())
            {
                // The element is built with ParameterScreenLoadTests.CreateParameterElement for
                // unit R16CPU and CPU info 2, instead of by hand as in the first test.
                var parameter = ParameterScreenLoadTests.CreateParameterElement(provider, "R16CPU", new ST_PARAM_CPU_INFO(2));
                var element = (IElement)parameter;
                var validity = new CGCParam_IntermediateParam_Bool();
                validity.SetCondition(false);
                parameter.SetParameterData(validityNode, validity);
                var stored = new CGCParam_IntermediateParam_EventHistoryFilterSetting();
                // XYNo 4095 with start code 0x20 and end code 0x30.
                var row = new ST_PARAM_EVENTHISTORYFILTER_SETTING { XYNo = 4095, StartEventCode = 0x20, EndEventCode = 0x30 };
                for (int i = 0; i < 32; i++)
                {
                    row.ExcludeEventCodes.Add(-1);
                }
                stored.AddData(row);
                parameter.SetParameterData(node, stored);

                using (var editor = new EventHistoryFilterSettingControl(EventTransfer.Instance))
                {
                    Assert.True(editor.InitializeControl(element.Id, "", 1, 1));
                    var grid = (C1.Win.C1FlexGrid.C1FlexGrid)editor.Controls.Find("FlexGrid", true)[0];
                    // The start code shows in column 4 in hex without a prefix, so 0x20 reads as
                    // 20.
                    Assert.Equal("20", grid.GetDataDisplay(1, 4));
                    // The item info behind the grid, reached through the editor's m_ItemController
                    // field.
                    var info = ToolDialogHost.Field<EventHistoryFilterController>(editor, "m_ItemController").ItemInfo;

                    var operation = new OperationData();
                    // SetValue parses 10 as hex, making the start code 0x10 = 16, and returns the
                    // edit, which is kept in the operation.
                    operation.Add(info.SetValue(1, 4, "10"));
                    Assert.Equal(0x10, info.GetAllValue()[0].StartEventCode);
                    // Replaying that operation puts 0x20 back in the item info and shows 20 in the
                    // grid cell again.
                    editor.RestoreEditOperation(operation);
                    Assert.Equal(0x20, info.GetAllValue()[0].StartEventCode);
                    Assert.Equal("20", grid.GetDataDisplay(1, 4));
                }
            }
        }
    }
}
