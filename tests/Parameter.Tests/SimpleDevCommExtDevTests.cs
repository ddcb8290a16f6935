/*
 * Drives the simple device communication external device editor over a unit element built from
 * real entity data. Each test first puts window info for the settings list node under the unit
 * name "EtherUnit". It then builds a project root, a CommonOption element and a unit-info element
 * named Port1, and stores on Port1 the database values and parameter data the editor reads: the
 * availability flag, resource setting, own node address and stored settings list. Only then is the
 * controller loaded by dll path and class name and initialized on Port1. Private grid and row-item
 * members are reached by reflection through ToolDialogHost.Field and the two helpers at the end.
 */
using System;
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
    /// The simple device communication external device editor (269), created from the parts
    /// editor dll by class name as a parameter window places it, over an Ethernet port unit's
    /// element holding the stored external device settings.
    /// </summary>
    public class SimpleDevCommExtDevTests
    {
        /// <summary>
        /// Runs once before this class's first test. The PartsEditorTests instance is discarded, so
        /// only the side effects of constructing it matter here.
        /// </summary>
        static SimpleDevCommExtDevTests()
        {
            new PartsEditorTests();
        }

        // A stored setting shows in the row of its setting number; the port ranges of the
        // window info decide which port numbers a row's cell accepts.
        [Fact]
        public void Stored_setting_shows_in_its_row_and_ports_outside_the_range_are_refused()
        {
            // Window info for the settings list node: four normal registrations and eight for the
            // first expansion, plus the ranges that row input is checked against, each range list
            // with a single entry.
            var wndInfo = new ST_PARAM_WNDINFO_SIMPLE_DEV_COMM();
            wndInfo.Clear();
            wndInfo.dwNodeID = NID.ENET_SimpleDevComm_SettingLink;
            wndInfo.dwRegistMaxNormal = 4;
            wndInfo.dwRegistMaxExpansionOne = 8;
            wndInfo.stLatencyTimeRange.Add(new ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE { dwMinValue = 0, dwMaxValue = 1000 });
            wndInfo.stIPAddressRange.Add(new ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE { dwMinValue = 1, dwMaxValue = 0xDFFFFFFE });
            // Local ports run from 1025 to 4999 inclusive, and the checks at the end probe one
            // past each end.
            wndInfo.stLocalPortNoRange.Add(new ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE { dwMinValue = 1025, dwMaxValue = 4999 });
            wndInfo.stRemotePortNoRange.Add(new ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE { dwMinValue = 1, dwMaxValue = 65534 });
            // Keyed by "EtherUnit", the same name the element's UnitName and ModuleKindStr are
            // given below, and put before InitializeControl reads the element.
            ParameterDataEngine.Put(null, "GetWndInfo_SimpleDevComm", wndInfo, "EtherUnit");

            // The one stored external device has setting number 2, so setting number 1 has no data
            // and its row stays blank.
            var device = new ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE
            {
                wSettingNumber = 2,
                bValidity = true,
                wIPAddress = new List<ushort> { 127, 0, 0, 1 },
                wLocalPortNumber = 2000,
                wRemotePortNumber = 3000,
            };

            using (var provider = new EntityProvider())
            {
                var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
                var element = (IElement)provider.CreateElement(Types.ParameterMELSECNETUnitInfo, "Port1", project);
                // InitializeControl is given only the element Id, so every value the editor shows
                // must already be stored on the element before it is created.
                Db.SetValue(Db.Get(element.Id), "UnitName", "EtherUnit");
                Db.SetValue(Db.Get(element.Id), "ModuleKindStr", "EtherUnit");
                Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
                Db.SetValue(Db.Get(element.Id), "PortNo", (byte)1);
                var parameter = (IParameterInfo)element;
                var flag = new CGCParam_IntermediateParam_Bool();
                // Off: with the function on, the editor first registers the protocol library
                // files, whose failure shows a message box.
                flag.SetCondition(false);
                parameter.SetParameterData(NID.ENET_SimpleDevComm_Availability, flag);
                // Resource setting 0. The four rows asserted below equal dwRegistMaxNormal, not
                // dwRegistMaxExpansionOne's eight.
                var resource = new CGCParam_IntermediateParam_UInteger();
                resource.SetUInteger(0);
                parameter.SetParameterData(NID.ENET_SimpleDevComm_ResourceSetting, resource);
                var ownNode = new CGCParam_IntermediateParam_UInteger();
                ownNode.SetUInteger(0x7F000001);
                parameter.SetParameterData(NID.ENET_OwnNode_IpAddress, ownNode);
                // The list holds only this device at position 0, yet it shows in the second row
                // item, so its setting number, not its list position, picks the row.
                var settings = new CGCParam_IntermediateParam_SimpleDevComm();
                settings.AddData(device);
                parameter.SetParameterData(NID.ENET_SimpleDevComm_SettingLink, settings);

                var info = new ST_PARTSEDITOR_INFO
                {
                    szDllName = "\\WorkWindowPlugin\\ParameterCommon\\Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.dll",
                    szClassName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SimpleDevCommExtDevController",
                };
                // The cast throws if the named class resolves to another type.
                var editor = (SimpleDevCommExtDevController)CommonFunction.CreatePartsEditorObject(info, EventTransfer.Instance);
                using (editor)
                {
                    Assert.True(editor.InitializeControl(element.Id, "", 1, 1), "initialize");
                    // FlexGrid and m_ItemController are private. Each entry of m_ItemController is
                    // one row item, which carries its own DispRow.
                    var grid = ToolDialogHost.Field<C1FlexGridEx>(editor, "FlexGrid");
                    var items = ToolDialogHost.Field<System.Collections.IList>(editor, "m_ItemController");
                    Assert.Equal(4, items.Count);
                    // items[1] is the row item for setting number 2, and DispRow gives the grid
                    // row it is drawn in.
                    var row = DispRow(items[1]);
                    Assert.Equal("2", Convert.ToString(grid[row, (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_ExtDevNumber]));
                    // Each octet is right-aligned in three characters and joined by " . ", which
                    // gives the padded text asserted for 127.0.0.1.
                    Assert.Equal("127 .   0 .   0 .   1", Convert.ToString(grid[row, (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_EXT_DEV_IPADDR]));
                    Assert.Equal("2000", Convert.ToString(grid[row, (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_LocalPortNumber]));
                    Assert.Equal("3000", Convert.ToString(grid[row, (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_RemotePortNumber]));
                    // Row item 0, setting number 1, has no stored device, so its local port cell
                    // is empty.
                    Assert.Equal("", Convert.ToString(grid[DispRow(items[0]), (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_LocalPortNumber]));

                    // 1024 is one below the 1025 minimum and 5000 one above the 4999 maximum, so
                    // both give a nonzero result. 4999, the top of the range itself, gives 0.
                    Assert.NotEqual(0u, LocalPortCheck(items[1], "1024"));
                    Assert.NotEqual(0u, LocalPortCheck(items[1], "5000"));
                    Assert.Equal(0u, LocalPortCheck(items[1], "4999"));
                }
            }
        }

        // With the addresses shown in hex, a row set again from a stored setting (as pasting rows
        // does) still gives back the stored address for the entity.
        [Fact]
        public void Row_set_again_while_addresses_show_in_hex_keeps_its_address()
        {
            // Same window info as the first test, plus one entry with ID 0 in each of the setting
            // method ("Direct") and transport protocol ("TCP") combos.
            var wndInfo = new ST_PARAM_WNDINFO_SIMPLE_DEV_COMM();
            wndInfo.Clear();
            wndInfo.dwNodeID = NID.ENET_SimpleDevComm_SettingLink;
            wndInfo.dwRegistMaxNormal = 4;
            wndInfo.dwRegistMaxExpansionOne = 8;
            wndInfo.stLatencyTimeRange.Add(new ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE { dwMinValue = 0, dwMaxValue = 1000 });
            wndInfo.stIPAddressRange.Add(new ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE { dwMinValue = 1, dwMaxValue = 0xDFFFFFFE });
            wndInfo.stLocalPortNoRange.Add(new ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE { dwMinValue = 1025, dwMaxValue = 4999 });
            wndInfo.stRemotePortNoRange.Add(new ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE { dwMinValue = 1, dwMaxValue = 65534 });
            wndInfo.stSettingMethodCombo.Add(new ST_PARAM_WNDINFO_COMBO { szItemName = "Direct", dwItemID = 0 });
            wndInfo.stTransportProtocolCombo.Add(new ST_PARAM_WNDINFO_COMBO { szItemName = "TCP", dwItemID = 0 });
            ParameterDataEngine.Put(null, "GetWndInfo_SimpleDevComm", wndInfo, "EtherUnit");

            using (var provider = new EntityProvider())
            {
                var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
                var element = (IElement)provider.CreateElement(Types.ParameterMELSECNETUnitInfo, "Port1", project);
                Db.SetValue(Db.Get(element.Id), "UnitName", "EtherUnit");
                Db.SetValue(Db.Get(element.Id), "ModuleKindStr", "EtherUnit");
                Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
                Db.SetValue(Db.Get(element.Id), "PortNo", (byte)1);
                var parameter = (IParameterInfo)element;
                var flag = new CGCParam_IntermediateParam_Bool();
                flag.SetCondition(false);
                parameter.SetParameterData(NID.ENET_SimpleDevComm_Availability, flag);
                var resource = new CGCParam_IntermediateParam_UInteger();
                resource.SetUInteger(0);
                parameter.SetParameterData(NID.ENET_SimpleDevComm_ResourceSetting, resource);
                var ownNode = new CGCParam_IntermediateParam_UInteger();
                ownNode.SetUInteger(0x7F000001);
                parameter.SetParameterData(NID.ENET_OwnNode_IpAddress, ownNode);
                // An empty settings list, so the row under test gets its data only from
                // InitializeItem.
                parameter.SetParameterData(NID.ENET_SimpleDevComm_SettingLink, new CGCParam_IntermediateParam_SimpleDevComm());

                var info = new ST_PARTSEDITOR_INFO
                {
                    szDllName = "\\WorkWindowPlugin\\ParameterCommon\\Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.dll",
                    szClassName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SimpleDevCommExtDevController",
                };
                var editor = (SimpleDevCommExtDevController)CommonFunction.CreatePartsEditorObject(info, EventTransfer.Instance);
                using (editor)
                {
                    Assert.True(editor.InitializeControl(element.Id, "", 1, 1), "initialize");
                    // Switched to hex before the row is filled, so the round trip below passes
                    // through the hex display.
                    editor.OnInputIPAddrHexType16();
                    // Row item 0 is set again from a stored setting the way pasting rows does. Its
                    // InitializeItem and CreateEntityData are reached by reflection.
                    var item = ToolDialogHost.Field<System.Collections.IList>(editor, "m_ItemController")[0];
                    var device = new ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE
                    {
                        wSettingNumber = 1,
                        bValidity = true,
                        wIPAddress = new List<ushort> { 192, 168, 3, 10 },
                        wLocalPortNumber = 2000,
                        wRemotePortNumber = 3000,
                    };
                    Assert.True((bool)item.GetType().GetMethod("InitializeItem").Invoke(item, new object[] { device, 0u }));

                    // args[0] is a fresh setting that CreateEntityData fills and that is read back
                    // from the array after the call. The bool return only reports whether the
                    // conversion succeeded.
                    var args = new object[] { new ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE(), -1 };
                    Assert.True((bool)item.GetType().GetMethod("CreateEntityData").Invoke(item, args), "converted");
                    // The same four octets that went in through InitializeItem must come out for
                    // the entity.
                    Assert.Equal(new ushort[] { 192, 168, 3, 10 }, ((ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE)args[0]).wIPAddress);
                }
            }
        }

        /// <summary>
        /// Reads the row item's DispRow property by reflection, which is the grid row where that
        /// item is drawn.
        /// </summary>
        private static int DispRow(object item) => (int)item.GetType().GetProperty("DispRow").GetValue(item);

        /// <summary>The row item's input check of a local port number text (0: accepted).</summary>
        private static uint LocalPortCheck(object item, string text)
        {
            // The column index tells TryParse which range applies, here the local port range of
            // 1025 to 4999.
            var args = new object[] { text, (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_LocalPortNumber, "", false };
            return (uint)item.GetType().GetMethod("TryParse").Invoke(item, args);
        }
    }
}
