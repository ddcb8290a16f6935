/*
 * Checks that the multi-master parts editor gives each station's RX/RY send points a top address
 * counted down from the top of the area. The editor is loaded by class name from the parts editor
 * dll. A window layout carrying only the node ID is put into ParameterDataEngine, and a parameter
 * element with an empty multi-master setting is built. Typed cells are replayed as one redo
 * operation and registered, and the first two stored entries are read back from the same node.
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
    /// The multi-master parts editor (269), created from the parts editor dll by class name as a
    /// parameter window's link item places it, over a network unit's parameter element.
    /// </summary>
    public class NetFMultiMasterTests
    {
        /// <summary>
        /// Constructs a PartsEditorTests once, before any test in this class runs, so whatever its
        /// constructor sets up also holds here.
        /// </summary>
        static NetFMultiMasterTests()
        {
            new PartsEditorTests();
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

        // The RX/RY points typed for the stations are given addresses from the top of the area
        // down, the last station first.
        [Fact]
        public void Send_points_are_given_addresses_from_the_top_of_the_area_down()
        {
            const uint node = 0x4C10;
            // The layout sets only the node ID; every other field keeps its default.
            ParameterDataEngine.Put(null, "GetWndInfo_MultiMaster", new ST_PARAM_WNDINFO_MULTIMASTER_ITEM { dwNodeID = node });
            using (var provider = new EntityProvider())
            {
                var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
                var element = (IElement)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
                Db.SetValue(Db.Get(element.Id), "UnitName", "NetUnit");
                Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
                var parameter = (IParameterInfo)element;
                // The setting starts empty, so both entries read back below were written by
                // RegistEditValue.
                parameter.SetParameterData(node, new CGCParam_IntermediateParam_MultiMasterFuncSetting());

                var info = new ST_PARTSEDITOR_INFO
                {
                    szDllName = "\\WorkWindowPlugin\\ParameterCommon\\Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.dll",
                    szClassName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.NetFMultiMasterControl",
                };
                var editor = (IPartsEditorControl)CommonFunction.CreatePartsEditorObject(info, EventTransfer.Instance);
                using ((System.IDisposable)editor)
                {
                    Assert.True(editor.InitializeControl(element.Id, "", 1, 1), "initialize");
                    // Stations 1 and 2 (grid rows 3 and 4): network 1, RX/RY points 32 and 64.
                    editor.RestoreEditOperation(Redo(
                        new EdittingData { Row = 3, Col = 1, AfterString = "1" },
                        new EdittingData { Row = 3, Col = 2, AfterString = "32" },
                        new EdittingData { Row = 4, Col = 1, AfterString = "1" },
                        new EdittingData { Row = 4, Col = 2, AfterString = "64" }));
                    Assert.True(editor.RegistEditValue(new CheckerAccessor()));
                }
                var written = new CGCParam_IntermediateParam_MultiMasterFuncSetting();
                // GetParameterData returns 0 when it fills the object; entries 0 and 1 are
                // stations 1 and 2.
                Assert.Equal(0u, parameter.GetParameterData(node, written));
                var first = new ST_PARAM_MULTIMASTERFUNC_SETTING();
                var second = new ST_PARAM_MULTIMASTERFUNC_SETTING();
                written.GetAtData(0, ref first);
                written.GetAtData(1, ref second);
                // Station 2's 64 points take 0x3FC0 up to 0x4000. Station 1's 32 points sit
                // directly below them: 0x3FA0 + 32 = 0x3FC0. So the last station is placed highest
                // and each earlier station ends where the next one begins.
                Assert.Equal(new uint[] { 32, 0x3FA0 }, new[] { first.dwRXYSendPoint, first.dwRXYTopAddr });
                Assert.Equal(new uint[] { 64, 0x3FC0 }, new[] { second.dwRXYSendPoint, second.dwRXYTopAddr });
            }
        }
    }
}
