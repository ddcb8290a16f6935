/*
 * Checks that the IP relation parts editor writes typed grid rows into a network unit's parameter
 * element. The editor is loaded by class name from the parts editor dll. First the window layout
 * is put into ParameterDataEngine under the setting's node ID. Then a project is built whose
 * parameter element holds an empty IP relation setting plus its parent and type nodes. Typed cells
 * are replayed through RestoreEditOperation as one redo operation and registered with
 * RegistEditValue, and the stored list is read back from the same node. The editor is created and
 * initialized only after the layout and the element's data are in place.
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
using Xunit;
using Db = Mileria.GXW3.Entity.Native.Database;

namespace Parameter.Tests
{
    /// <summary>
    /// The IP address relation parts editor (269), created from the parts editor dll by class name
    /// as a parameter window's link item places it, over a network unit's parameter element.
    /// </summary>
    public class NetEIPRelationTests
    {
        /// <summary>
        /// Constructs a PartsEditorTests once, before any test in this class runs, so whatever its
        /// constructor sets up also holds here.
        /// </summary>
        static NetEIPRelationTests()
        {
            new PartsEditorTests();
        }

        /// <summary>
        /// Wraps a plain number in the unsigned intermediate parameter object that SetParameterData
        /// takes.
        /// </summary>
        static CGCParam_IntermediateParam_UInteger UInt(uint value)
        {
            var data = new CGCParam_IntermediateParam_UInteger();
            data.SetUInteger(value);
            return data;
        }

        /// <summary>
        /// Bundles the given cell edits, in order, into one operation with IsUndo false, so
        /// RestoreEditOperation applies each edit's AfterString as a redo.
        /// </summary>
        static OperationData Redo(params EdittingData[] edits)
        {
            var operation = new OperationData { IsUndo = false };
            operation.AddData(new List<EdittingData>(edits));
            return operation;
        }

        // A row's network number, station number and address are registered; a network number
        // outside the unit's range is not taken.
        [Fact]
        public void Registers_a_typed_row_and_leaves_out_a_network_number_out_of_range()
        {
            const uint node = 0x4B10, parent = 0x4B11;
            // The layout allows four grid rows, network numbers 1 to 239 and station numbers 1 to
            // 120, so the 240 typed into row 3 below is one past the network range.
            ParameterDataEngine.Put(null, "GetWndInfo_IPRelation", new ST_PARAM_WNDINFO_IPRELATION_ITEM
            {
                dwNodeID = node,
                dwParentNodeID = parent,
                ItemCount = 4,
                NetworkNoMinVal = 1,
                NetworkNoMaxVal = 239,
                NetworkNoLength = 3,
                StationNoMinVal = 1,
                StationNoMaxVal = 120,
                StationNoLength = 3,
                IPAddressStartMinVal = 0x00000001,
                IPAddressEndMaxVal = 0xDFFFFFFE,
            });
            using (var provider = new EntityProvider())
            {
                var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
                var element = (IElement)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
                Db.SetValue(Db.Get(element.Id), "UnitName", "NetUnit");
                Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
                var parameter = (IParameterInfo)element;
                // The setting node starts as an empty list, so any row read back afterwards came
                // from the editor's registration.
                parameter.SetParameterData(node, new CGCParam_IntermediateParam_IPRelationInfoSetting());
                parameter.SetParameterData(parent, UInt(1));
                parameter.SetParameterData(NID.ENET_IPRelationInfo_Type, UInt(1));

                var info = new ST_PARTSEDITOR_INFO
                {
                    szDllName = "\\WorkWindowPlugin\\ParameterCommon\\Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.dll",
                    szClassName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.NetEIPRelationControl",
                };
                var editor = (IPartsEditorControl)CommonFunction.CreatePartsEditorObject(info, EventTransfer.Instance);
                using ((System.IDisposable)editor)
                {
                    Assert.True(editor.InitializeControl(element.Id, "", 1, 1), "initialize");
                    // Row 2 gets network 5, station 3 and an address typed with spaces around its
                    // dots; row 3 gets only network number 240.
                    editor.RestoreEditOperation(Redo(
                        new EdittingData { Row = 2, Col = 1, AfterString = "5" },
                        new EdittingData { Row = 2, Col = 2, AfterString = "3" },
                        new EdittingData { Row = 2, Col = 3, AfterString = "192 . 168 .   3 .   5" },
                        new EdittingData { Row = 3, Col = 1, AfterString = "240" }));
                    Assert.True(editor.RegistEditValue(new CheckerAccessor()));
                }
                // GetParameterData returns 0 when it fills the object. A count of 1 shows that row
                // 3 was not taken. The address comes back as its four parts 192, 168, 3 and 5,
                // with the spaces gone.
                var written = new CGCParam_IntermediateParam_IPRelationInfoSetting();
                Assert.Equal(0u, parameter.GetParameterData(node, written));
                uint count = 0;
                written.GetListSize(ref count);
                Assert.Equal(1u, count);
                var row = new ST_PARAM_IPRELATIONINFO_SETTING();
                written.GetAtData(0, ref row);
                Assert.Equal(new uint[] { 5, 3 }, new[] { row.dwNetworkNo, row.dwStationNo });
                Assert.Equal(new ushort[] { 192, 168, 3, 5 }, row.IPAddress);
            }
        }
    }
}
