/*
 * Creates the routing and user defined setting editors through CommonFunction from the parts
 * editor dll and a class name, over an element that CreateParameterElement builds. Edits are
 * replayed as a redo operation through RestoreEditOperation, then registered. The tests read the
 * node back to see what was written. Both routing editor tests put the routing window info under
 * the same key with a null CPU type, each with its own node, just before use. One test drives
 * RoutingItemInfo directly with no element at all.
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
    /// The routing and the user-defined setting parts editors (269), created from the parts editor
    /// dll by class name as a parameter window's link item places them, over a parameter element.
    /// </summary>
    public class RoutingAndUserDefinedSettingTests
    {
        /// <summary>
        /// Constructing PartsEditorTests once runs that class's constructor before these tests.
        /// </summary>
        static RoutingAndUserDefinedSettingTests()
        {
            new PartsEditorTests();
        }

        /// <summary>
        /// The element gets UnitName "CPU" and CPU type 2, with a CommonOption element beside it
        /// under the same root.
        /// </summary>
        static IParameterInfo CreateParameterElement(EntityProvider provider)
        {
            var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
            provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
            var element = (IElement)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
            Db.SetValue(Db.Get(element.Id), "UnitName", "CPU");
            Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
            return (IParameterInfo)element;
        }

        /// <summary>
        /// The dll path is passed as written and the class name is the namespace plus the given
        /// short name; the caller disposes the result.
        /// </summary>
        static IPartsEditorControl CreateEditor(string className)
        {
            var info = new ST_PARTSEDITOR_INFO
            {
                szDllName = "\\WorkWindowPlugin\\ParameterCommon\\Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.dll",
                szClassName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor." + className,
            };
            return (IPartsEditorControl)CommonFunction.CreatePartsEditorObject(info, EventTransfer.Instance);
        }

        /// <summary>
        /// IsUndo false marks the operation as a redo of the given edits, all in one list.
        /// </summary>
        static OperationData Redo(params EdittingData[] edits)
        {
            var operation = new OperationData { IsUndo = false };
            operation.AddData(new List<EdittingData>(edits));
            return operation;
        }

        // Only the records that differ from the defaults are registered, and a relay station code
        // typed as 0 is stored as 125.
        [Fact]
        public void Routing_registers_the_changed_records_with_station_code_0_stored_as_125()
        {
            // The node the window info names is the one stored, registered and read below.
            const uint node = 0x3E00;
            // The editor gets four routing records, shown as grid rows 2 to 5 as the edits below
            // use them.
            ParameterDataEngine.Put(null, "GetWndInfo_Routing", new ST_PARAM_WNDINFO_ROUTING_ITEM { dwNodeID = node, dwRecordCount = 4, szDescriptionNo = "" });
            using (var provider = new EntityProvider())
            {
                var parameter = CreateParameterElement(provider);
                // The routing data starts as an empty list, so every record shows the defaults.
                parameter.SetParameterData(node, new CGCParam_IntermediateParam_RoutingSetting());
                var editor = CreateEditor("RoutingControl");
                using ((System.IDisposable)editor)
                {
                    // InitializeControl takes the element id, an empty string and 1, 1.
                    Assert.True(editor.InitializeControl(((IElement)parameter).Id, "", 1, 1), "initialize");
                    // The second record (grid row 3): relay network 2, relay station 0, destination network 5.
                    editor.RestoreEditOperation(Redo(
                        new EdittingData { Row = 3, Col = 1, AfterString = "2" },
                        new EdittingData { Row = 3, Col = 2, AfterString = "0" },
                        new EdittingData { Row = 3, Col = 4, AfterString = "5" }));
                    // The checker passed here is new and never connected.
                    Assert.True(editor.RegistEditValue(new CheckerAccessor()));
                }
                var written = new CGCParam_IntermediateParam_RoutingSetting();
                Assert.Equal(0u, parameter.GetParameterData(node, written));
                uint count = 0;
                written.GetListSize(ref count);
                // Only the one changed record is written; the three left at their defaults are
                // not.
                Assert.Equal(1u, count);
                var row = new ST_PARAM_ROUTINGSETTING();
                written.GetAtData(0, ref row);
                // The station typed as "0" comes back as 125; the networks keep 2 and 5.
                Assert.Equal(new uint[] { 2, 125, 5 }, new[] { row.dwRelayNetworkNo, row.dwRelayStationNo, row.dwTransferNetworkNo });
            }
        }

        // A channel grid's link item hands registering to the sub-editor it holds, so the
        // routing records edited there are written.
        [Fact]
        public void A_channel_link_item_registers_the_records_of_its_routing_editor()
        {
            // A node of its own, put again under the same routing key.
            const uint node = 0x3E01;
            ParameterDataEngine.Put(null, "GetWndInfo_Routing", new ST_PARAM_WNDINFO_ROUTING_ITEM { dwNodeID = node, dwRecordCount = 4, szDescriptionNo = "" });
            using (var provider = new EntityProvider())
            {
                var parameter = CreateParameterElement(provider);
                parameter.SetParameterData(node, new CGCParam_IntermediateParam_RoutingSetting());
                var editor = CreateEditor("RoutingControl");
                using ((System.IDisposable)editor)
                {
                    Assert.True(editor.InitializeControl(((IElement)parameter).Id, "", 1, 1), "initialize");
                    // Row 2 is the first record; all three of its fields are changed.
                    editor.RestoreEditOperation(Redo(
                        new EdittingData { Row = 2, Col = 1, AfterString = "3" },
                        new EdittingData { Row = 2, Col = 2, AfterString = "4" },
                        new EdittingData { Row = 2, Col = 4, AfterString = "6" }));
                    // The link is given the editor itself as its LinkEditor and needs a
                    // UserControl, hence the cast.
                    var link = new ParameterChannelItemInfoLink(EventTransfer.Instance) { LinkEditor = (System.Windows.Forms.UserControl)editor };
                    // The link takes its checker through this setter, because its RegistEditValue
                    // takes no argument.
                    link.SetCheckerAccessor(new CheckerAccessor());
                    Assert.True(link.RegistEditValue());
                }
                var written = new CGCParam_IntermediateParam_RoutingSetting();
                Assert.Equal(0u, parameter.GetParameterData(node, written));
                uint count = 0;
                written.GetListSize(ref count);
                // One record written shows that the link passed registering on to the routing
                // editor.
                Assert.Equal(1u, count);
            }
        }

        // A stored relay station code of 125 shows as 0; changing it records 0 as the text
        // before, so undoing the change stores 125 again rather than an unset code.
        [Fact]
        public void Undoing_a_change_of_a_station_code_shown_as_0_stores_125_again()
        {
            // RoutingItemInfo is used alone, without an element or an editor.
            var info = new RoutingItemInfo();
            // One record whose stored relay station is 125, so the grid shows 0.
            info.EditValueList.Add(new ST_PARAM_ROUTINGSETTING { dwRelayNetworkNo = 2, dwRelayStationNo = 125, dwTransferNetworkNo = 5 });

            // Cell (2, 2) is the first record's relay station; the returned edit holds its row,
            // its column and the text before the change.
            EdittingData edit = info.SetValueString(2, 2, "7");
            // GetPasteString(true) gives the text before, "0", and writing "0" back stores 125,
            // not 0.
            info.SetValueString(edit.Row, edit.Col, edit.GetPasteString(true));

            Assert.Equal(125u, info.EditValueList[0].dwRelayStationNo);
        }

        // The values show as hexadecimal; one typed in lower case registers as its hexadecimal
        // value and an empty one as 0.
        [Fact]
        public void User_defined_setting_registers_typed_hexadecimal_values()
        {
            using (var provider = new EntityProvider())
            {
                var parameter = CreateParameterElement(provider);
                // Three values are stored, 255, 0 and 0, with no window info put for this editor.
                var stored = new CGCParam_IntermediateParam_UIntegerList();
                stored.AddData(255);
                stored.AddData(0);
                stored.AddData(0);
                parameter.SetParameterData(NID.CpuUserDefinedSetting, stored);
                var editor = CreateEditor("UserDefinedSettingControl");
                using ((System.IDisposable)editor)
                {
                    Assert.True(editor.InitializeControl(((IElement)parameter).Id, "", 1, 1), "initialize");
                    // The edit at row 2, column 1 lands on the second value, as the read-back
                    // shows.
                    editor.RestoreEditOperation(Redo(new EdittingData { Row = 2, Col = 1, AfterString = "1a" }));
                    Assert.True(editor.IsModified(), "modified");
                    // Registering here gets a null checker and still succeeds.
                    Assert.True(editor.RegistEditValue(null));
                }
                var written = new CGCParam_IntermediateParam_UIntegerList();
                Assert.Equal(0u, parameter.GetParameterData(NID.CpuUserDefinedSetting, written));
                var values = new List<uint>();
                uint count = 0;
                written.GetListSize(ref count);
                for (uint i = 0; i < count; i++)
                {
                    uint value = 0;
                    written.GetAtData(i, ref value);
                    values.Add(value);
                }
                // "1a" reads as hexadecimal 0x1A (26); the other two values stay unchanged.
                Assert.Equal(new uint[] { 255, 0x1A, 0 }, values);
            }
        }
    }
}
