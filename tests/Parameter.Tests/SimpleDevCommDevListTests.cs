/*
 * Builds an Ethernet unit element with its simple device communication availability on and the
 * external device settings stored under the setting link. The test creates the device list
 * controller by class name and clicks its update button. It then reads the grid: a row with an
 * element number in column 8 is a device row, column 4 holds its protocol number and the style of
 * column 0 tells duplicated from normal. SendProtocol builds a send-only protocol whose single
 * packet element writes a run of D devices.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Native;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Xunit;
using Db = Mileria.GXW3.Entity.Native.Database;

namespace Parameter.Tests
{
    /// <summary>
    /// The simple device communication device list (269), created from the parts editor dll by
    /// class name as a parameter window places it, over an Ethernet port unit's element whose
    /// external device settings the external device editor stores.
    /// </summary>
    public class SimpleDevCommDevListTests
    {
        /// <summary>
        /// Constructing PartsEditorTests once runs that class's constructor before these tests.
        /// </summary>
        static SimpleDevCommDevListTests()
        {
            new PartsEditorTests();
        }

        // Each device a valid setting's packets write is one row; rows whose device ranges share
        // a device are shown as duplicated, the others as normal; a setting that is not valid
        // lists nothing.
        [Fact]
        public void Devices_of_the_packets_are_listed_and_overlapping_ranges_marked()
        {
            // Only this valid setting should put rows in the list.
            var device = new ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE { wSettingNumber = 1, bValidity = true };
            device.stProtocolArray.Add(SendProtocol(1, 100, 20));   // D100-D109
            device.stProtocolArray.Add(SendProtocol(2, 105, 2));    // D105, inside the first
            device.stProtocolArray.Add(SendProtocol(3, 200, 2));    // D200
            // Setting 2 is not valid, so its protocol 4 must not appear.
            var invalid = new ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE { wSettingNumber = 2, bValidity = false };
            invalid.stProtocolArray.Add(SendProtocol(4, 300, 2));

            using (var provider = new EntityProvider())
            {
                var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
                var element = (IElement)provider.CreateElement(Types.ParameterMELSECNETUnitInfo, "Port1", project);
                Db.SetValue(Db.Get(element.Id), "UnitName", "EtherUnit");
                Db.SetValue(Db.Get(element.Id), "ModuleKindStr", "EtherUnit");
                Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
                // The port number is stored as a byte.
                Db.SetValue(Db.Get(element.Id), "PortNo", (byte)1);
                var parameter = (IParameterInfo)element;
                var flag = new CGCParam_IntermediateParam_Bool();
                flag.SetCondition(true);
                // The availability flag is turned on before the settings are stored.
                parameter.SetParameterData(NID.ENET_SimpleDevComm_Availability, flag);
                var settings = new CGCParam_IntermediateParam_SimpleDevComm();
                settings.AddData(device);
                settings.AddData(invalid);
                parameter.SetParameterData(NID.ENET_SimpleDevComm_SettingLink, settings);

                var info = new ST_PARTSEDITOR_INFO
                {
                    szDllName = "\\WorkWindowPlugin\\ParameterCommon\\Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.dll",
                    szClassName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SimpleDevCommDevListController",
                };
                // The concrete controller type is used here, and the using block disposes it.
                var editor = (SimpleDevCommDevListController)CommonFunction.CreatePartsEditorObject(info, EventTransfer.Instance);
                using (editor)
                {
                    Assert.True(editor.InitializeControl(element.Id, "", 1, 1), "initialize");
                    var grid = ToolDialogHost.Field<C1FlexGridEx>(editor, "FlexGrid");
                    // Before the update button the grid has only its fixed rows.
                    Assert.Equal(grid.Rows.Fixed, grid.Rows.Count);
                    // The list is read on the update button, as the unit's settings may have changed.
                    ToolDialogHost.Field<Button>(editor, "button_Updata").PerformClick();
                    // Rows go from Fixed up to Count - 1; ToDictionary would throw on a repeated
                    // protocol number, so each protocol must own exactly one device row.
                    var rows = Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed)
                        .Where(r => Convert.ToString(grid[r, 8 /* element No. */]) != "")
                        .ToDictionary(r => Convert.ToString(grid[r, 4 /* protocol No. */]),
                                      r => grid.GetCellStyle(r, 0).Name);
                    // Protocols 1 to 3 come from the valid setting; protocol 4 from the invalid
                    // one is absent.
                    Assert.Equal(new[] { "1", "2", "3" }, rows.Keys.OrderBy(k => k));
                    // Protocols 1 and 2 overlap at D105 and D106, so both are marked as
                    // duplicated.
                    Assert.Equal("CellStyle_Duplicated", rows["1"]);
                    Assert.Equal("CellStyle_Duplicated", rows["2"]);
                    // D200 shares no device with the others and stays normal.
                    Assert.Equal("CellStyle_Normal", rows["3"]);
                }
            }
        }

        // The external device editor stores only the settings in use, so a valid setting 2
        // without a setting 1 is the list's only entry; its devices are listed all the same.
        [Fact]
        public void Setting_stored_after_an_unused_number_is_listed()
        {
            // Only setting number 2 is stored; there is no setting 1 before it.
            var device = new ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE { wSettingNumber = 2, bValidity = true };
            device.stProtocolArray.Add(SendProtocol(1, 100, 2));    // D100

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
                flag.SetCondition(true);
                parameter.SetParameterData(NID.ENET_SimpleDevComm_Availability, flag);
                var settings = new CGCParam_IntermediateParam_SimpleDevComm();
                settings.AddData(device);
                parameter.SetParameterData(NID.ENET_SimpleDevComm_SettingLink, settings);

                var info = new ST_PARTSEDITOR_INFO
                {
                    szDllName = "\\WorkWindowPlugin\\ParameterCommon\\Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.dll",
                    szClassName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SimpleDevCommDevListController",
                };
                var editor = (SimpleDevCommDevListController)CommonFunction.CreatePartsEditorObject(info, EventTransfer.Instance);
                using (editor)
                {
                    Assert.True(editor.InitializeControl(element.Id, "", 1, 1), "initialize");
                    var grid = ToolDialogHost.Field<C1FlexGridEx>(editor, "FlexGrid");
                    // The update button reads the list, as in the first test.
                    ToolDialogHost.Field<Button>(editor, "button_Updata").PerformClick();
                    var protocols = Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed)
                        .Where(r => Convert.ToString(grid[r, 8 /* element No. */]) != "")
                        .Select(r => Convert.ToString(grid[r, 4 /* protocol No. */]));
                    // The one protocol of setting 2 gives the list's only device row.
                    Assert.Equal(new[] { "1" }, protocols);
                }
            }
        }

        /// <summary>A send-only protocol whose send packet writes byteLength bytes from D(no).</summary>
        private static ST_PARAM_SIM_DEV_COMM_PROTOCOL SendProtocol(ushort protocolNo, uint no, ushort byteLength)
        {
            // The data is two bytes, no as four bytes, four zero bytes, byteLength as two bytes
            // and two zero bytes, 14 bytes in all; for (1, 100, 20), 20 bytes / 2 = 10 words, D100
            // to D109.
            var data = new List<byte> { 0x20, 0 };   // D, no extension
            data.AddRange(BitConverter.GetBytes(no));
            data.AddRange(BitConverter.GetBytes(0u));
            data.AddRange(BitConverter.GetBytes(byteLength));
            data.Add(0);                               // two bytes a word
            data.Add(0);
            // The protocol name is "P" plus its number; communication type 0 with only a send
            // packet makes it send-only.
            var protocol = new ST_PARAM_SIM_DEV_COMM_PROTOCOL { wProtocolNo = protocolNo, szProtocolName = "P" + protocolNo, byteCommunicationType = 0 };
            // The single element carries the data built above.
            protocol.stSendPacket.stElementArray.Add(new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT { byteFrameType = 0x41, szElementName = "E", byteDataArray = data });
            return protocol;
        }
    }
}
