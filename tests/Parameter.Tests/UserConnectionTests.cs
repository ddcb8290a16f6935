/*
 * Tests the user connection editor and its print variant on a parameter element. Each test puts
 * window info for the user connection list node with three registration slots, stores the slot
 * values 0, 1, 0 under ENET_UserConnList plus a connection setting list, then initializes the
 * editor on the element. The print test reaches the private controller, its print dialog and that
 * dialog's grid by reflection. The other replays a default restore as undo and redo, registers it,
 * and reads the slots back from the element.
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
    /// <summary>The user connection parts editor (269) over a network unit's user connection list.</summary>
    public class UserConnectionTests
    {
        /// <summary>
        /// Runs once before this class's first test. Only the side effects of constructing
        /// ParameterDataServiceTests matter, since the instance is discarded.
        /// </summary>
        static UserConnectionTests()
        {
            new ParameterDataServiceTests();
        }

        // Each registration slot shows its switching request (1: the operator may erase) beside
        // the connection at its position, named from the window information's lists.
        [Fact]
        public void Printed_dialog_shows_each_slots_switching_request_with_its_connection()
        {
            // Only the protocol type list has entries (ID 0 names TCP, ID 1 UDP). Every other
            // combo list stays empty.
            ParameterDataEngine.Put(null, "GetWndInfo_UserConnect", new ST_PARAM_WNDINFO_USERCONNECT
            {
                dwNodeID = NID.ENET_UserConnList, dwRegistMaxCount = 3,
                stSwitchingRequest = new List<ST_PARAM_WNDINFO_COMBO>(),
                stCommunicateStep = new List<ST_PARAM_WNDINFO_COMBO>(),
                stProtocolType = new List<ST_PARAM_WNDINFO_COMBO>
                {
                    new ST_PARAM_WNDINFO_COMBO { szItemName = "TCP", dwItemID = 0 },
                    new ST_PARAM_WNDINFO_COMBO { szItemName = "UDP", dwItemID = 1 },
                },
                stFixedBuffSendReceive = new List<ST_PARAM_WNDINFO_COMBO>(),
                stConfirmExist = new List<ST_PARAM_WNDINFO_COMBO>(),
            }, "");
            using (var provider = new EntityProvider())
            using (var editor = new UserConnectionControlPrint(EventTransfer.Instance))
            {
                var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                var element = (IElement)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
                Db.SetValue(Db.Get(element.Id), "UnitName", "R16CPU");
                Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
                var parameter = (IParameterInfo)element;
                var slots = new CGCParam_IntermediateParam_UIntegerList();
                foreach (uint value in new uint[] { 0, 1, 0 })
                {
                    slots.AddData(value);
                }
                // Slot 2 holds 1 and slots 1 and 3 hold 0. These are the switching requests that
                // grid column 1 shows.
                parameter.SetParameterData(NID.ENET_UserConnList, slots);
                var connections = new CGCParam_IntermediateParam_ConnectionSetting();
                // Two connections for three slots: the first is UDP (type 1), the second TCP (type
                // 0), and slot 3 gets none.
                connections.AddData(new ST_PARAM_CONNECTION_SETTING { wProtocolType = 1, szComment = "Line A" });
                connections.AddData(new ST_PARAM_CONNECTION_SETTING { wProtocolType = 0, szComment = "Line B" });
                parameter.SetParameterData(NID.ENET_ConnectionSetting, connections);

                Assert.True(editor.InitializeControl(element.Id, "", 1, 1));
                var info = new ST_DISP_PATTERNINFO { szItemName = "User connection" };
                // The dialog fields are read only after this call has returned a print document.
                Assert.NotNull(editor.GetSubEditorPrintDocument(ref info, null));

                var controller = ToolDialogHost.Field<UserConnectionContorller>(editor, "m_ItemController");
                var dialog = ToolDialogHost.Field<UserConnectionDialogPrint>(controller, "m_UserConnectionDialogPrint");
                var grid = ToolDialogHost.Field<C1FlexGridEx>(dialog, "c1FlexGrid1");
                // One header row sits above the three slots, so slot n is at grid row n.
                Assert.Equal(4, grid.Rows.Count);
                // Value 1 shows the OperatorErasable ID text and value 0 the one ending in No, in
                // slot order.
                Assert.Equal(
                    new[] { "ID_UserConnectionSetting_OperatorErasableNo", "ID_UserConnectionSetting_OperatorErasable", "ID_UserConnectionSetting_OperatorErasableNo" },
                    new[] { grid.GetDataDisplay(1, 1), grid.GetDataDisplay(2, 1), grid.GetDataDisplay(3, 1) });
                // Column 3 is the name found for wProtocolType in stProtocolType and column 6 the
                // comment, so connection 1 with type 1 shows UDP.
                Assert.Equal(new[] { "UDP", "Line A" }, new[] { grid.GetDataDisplay(1, 3), grid.GetDataDisplay(1, 6) });
                Assert.Equal(new[] { "TCP", "Line B" }, new[] { grid.GetDataDisplay(2, 3), grid.GetDataDisplay(2, 6) });
                // Slot 3 has no connection setting, so its protocol cell is blank.
                Assert.Equal("", grid.GetDataDisplay(3, 3));
            }
        }

        // Restoring the defaults, undoing and redoing it registers every slot's default (0)
        // again, not the values from before the restore.
        [Fact]
        public void Redone_default_restore_registers_the_defaults()
        {
            ParameterDataEngine.Put(null, "GetWndInfo_UserConnect", new ST_PARAM_WNDINFO_USERCONNECT
            {
                dwNodeID = NID.ENET_UserConnList, dwRegistMaxCount = 3,
                stSwitchingRequest = new List<ST_PARAM_WNDINFO_COMBO>(),
                stCommunicateStep = new List<ST_PARAM_WNDINFO_COMBO>(),
                stProtocolType = new List<ST_PARAM_WNDINFO_COMBO>(),
                stFixedBuffSendReceive = new List<ST_PARAM_WNDINFO_COMBO>(),
                stConfirmExist = new List<ST_PARAM_WNDINFO_COMBO>(),
            }, "");
            using (var provider = new EntityProvider())
            using (var editor = new UserConnectionControl(EventTransfer.Instance))
            {
                var parameter = ParameterScreenLoadTests.CreateParameterElement(provider, "R16CPU", new ST_PARAM_CPU_INFO(2));
                var element = (IElement)parameter;
                var slots = new CGCParam_IntermediateParam_UIntegerList();
                foreach (uint value in new uint[] { 0, 1, 0 })
                {
                    slots.AddData(value);
                }
                parameter.SetParameterData(NID.ENET_UserConnList, slots);
                parameter.SetParameterData(NID.ENET_ConnectionSetting, new CGCParam_IntermediateParam_ConnectionSetting());
                Assert.True(editor.InitializeControl(element.Id, "", 1, 1));

                // The same operation object is replayed twice. The first replay uses whatever
                // IsUndo the restore left, and the second, with IsUndo cleared, is a redo.
                var operation = new OperationData();
                Assert.True(editor.RestoreDefaultValue(ref operation));
                editor.RestoreEditOperation(operation);
                operation.IsUndo = false;
                editor.RestoreEditOperation(operation);
                // If the redo had put back the values from before the restore, the list read below
                // would be 0, 1, 0 instead of all zeros.
                Assert.True(editor.RegistEditValue(null));

                var written = new CGCParam_IntermediateParam_UIntegerList();
                // Reads into a fresh list. GetAtData copies entry i into values[i] through its ref
                // argument.
                parameter.GetParameterData(NID.ENET_UserConnList, written);
                var values = new uint[3];
                for (uint i = 0; i < 3; i++)
                {
                    written.GetAtData(i, ref values[i]);
                }
                Assert.Equal(new uint[] { 0, 0, 0 }, values);
            }
        }
    }
}
