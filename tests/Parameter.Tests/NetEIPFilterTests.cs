/*
 * Tests the IP filter parts editor's entry check and its changed-data status. Each test registers
 * IP filter window information for the unit name NetUnit, giving the data node, two further nodes
 * and the address limits. It then stores matching data in a parameter element: true flags under
 * 0x4A11 and the parent node 0x4A12, and an empty filter setting under 0x4A10. The first test
 * loads the editor by DLL path and class name, the second constructs it directly, and both reach
 * the private m_ItemController through ToolDialogHost.Field.
 */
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
    /// The IP filter parts editor (269), created from the parts editor dll by class name as a
    /// parameter window's link item places it, over a network unit's parameter element.
    /// </summary>
    public class NetEIPFilterTests
    {
        /// <summary>
        /// Constructing PartsEditorTests once ties this class to whatever shared setup that
        /// constructor performs.
        /// </summary>
        static NetEIPFilterTests()
        {
            new PartsEditorTests();
        }

        // An address is taken only when each part is 0-255 and it lies within the limits the
        // unit's window information gives; an empty cell is taken as it is.
        [Fact]
        public void Typed_address_is_checked_against_the_units_limits()
        {
            // These node IDs are the same ones the element's data is stored under below.
            ParameterDataEngine.Put(null, "GetWndInfo_IPFilter", new ST_PARAM_WNDINFO_IPFILTER_ITEM
            {
                dwNodeID = new uint[] { 0x4A10, 0x4A11 },
                dwParentNodeID = 0x4A12,
                dwIpAddressMin = 0x01000001,
                dwIpAddressMax = 0xDFFFFFFE,
            }, "NetUnit");
            using (var provider = new EntityProvider())
            {
                var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
                var element = (IElement)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
                Db.SetValue(Db.Get(element.Id), "UnitName", "NetUnit");
                Db.SetValue(Db.Get(element.Id), "ModuleKindStr", "NetUnit");
                Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
                var parameter = (IParameterInfo)element;
                var flag = new CGCParam_IntermediateParam_Bool();
                // The same true flag object is stored under both 0x4A11 and 0x4A12.
                flag.SetCondition(true);
                parameter.SetParameterData(0x4A11, flag);
                parameter.SetParameterData(0x4A12, flag);
                parameter.SetParameterData(0x4A10, new CGCParam_IntermediateParam_IPFilterSetting());

                var info = new ST_PARTSEDITOR_INFO
                {
                    szDllName = "\\WorkWindowPlugin\\ParameterCommon\\Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.dll",
                    szClassName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.NetEIPFilterControl",
                };
                var editor = (NetEIPFilterControl)CommonFunction.CreatePartsEditorObject(info, EventTransfer.Instance);
                using (editor)
                {
                    Assert.True(editor.InitializeControl(element.Id, "", 1, 1), "initialize");
                    var controller = ToolDialogHost.Field<NetEIPFilterController>(editor, "m_ItemController");
                    int error = -1;
                    // CheckInputString takes the cell's text form, with each part padded to width
                    // 3 and the parts joined by " . "; an all-blank address is accepted too, and
                    // error keeps its -1 whenever the check passes.
                    Assert.True(controller.CheckInputString("192 . 168 .   3 .  40", ref error));
                    Assert.True(controller.CheckInputString("   .    .    .   ", ref error));
                    Assert.Equal(-1, error);
                    // Each part here is within 0-255, yet the test expects the address to fall
                    // outside the dwIpAddressMin to dwIpAddressMax range, so it is refused with
                    // error 0.
                    Assert.False(controller.CheckInputString("224 .   0 .   0 .   1", ref error), "above the limit");
                    Assert.Equal(0, error);
                    // Refused for the part 256 alone; the error value is not checked in this case.
                    Assert.False(controller.CheckInputString("192 . 168 .   3 . 256", ref error), "part over 255");
                }
            }
        }

        // A start address typed into a row without a range makes the editor report its data as
        // changed (1) rather than default (0), for the parameter tree's colour.
        [Fact]
        public void Typed_start_address_marks_the_data_changed()
        {
            ParameterDataEngine.Put(null, "GetWndInfo_IPFilter", new ST_PARAM_WNDINFO_IPFILTER_ITEM
            {
                dwNodeID = new uint[] { 0x4A10, 0x4A11 },
                dwParentNodeID = 0x4A12,
                dwIpAddressMin = 0x01000001,
                dwIpAddressMax = 0xDFFFFFFE,
            }, "NetUnit");
            using (var provider = new EntityProvider())
            {
                // Builds the element through ParameterScreenLoadTests.CreateParameterElement with
                // the unit name NetUnit, and ModuleKindStr is then set separately.
                var parameter = ParameterScreenLoadTests.CreateParameterElement(provider, "NetUnit", new ST_PARAM_CPU_INFO(2));
                var element = (IElement)parameter;
                Db.SetValue(Db.Get(element.Id), "ModuleKindStr", "NetUnit");
                var flag = new CGCParam_IntermediateParam_Bool();
                flag.SetCondition(true);
                parameter.SetParameterData(0x4A11, flag);
                parameter.SetParameterData(0x4A12, flag);
                parameter.SetParameterData(0x4A10, new CGCParam_IntermediateParam_IPFilterSetting());

                // Constructs the editor directly here instead of loading it from the DLL.
                using (var editor = new NetEIPFilterControl(EventTransfer.Instance))
                {
                    Assert.True(editor.InitializeControl(element.Id, "", 1, 1), "initialize");
                    var controller = ToolDialogHost.Field<NetEIPFilterController>(editor, "m_ItemController");
                    // Reports 0 before any entry, so the empty filter setting counts as default.
                    Assert.Equal(0, editor.CheckDataStatus());

                    // SetValue on the controller's item info puts the start address in the way
                    // typed input would.
                    controller.ItemInfo.SetValue(1, 2, IPAddress.Parse("192.168.3.40"));

                    Assert.Equal(1, editor.CheckDataStatus());
                }
            }
        }
    }
}
