/*
 * Checks the per-item entry check of the MQTT connection setting parts editor. The test registers
 * window information for the unit name NetUnit, builds a project whose parameter element carries
 * that unit name and stores empty setting data under the same node, then loads the editor by DLL
 * path and class name through CommonFunction.CreatePartsEditorObject. After InitializeControl it
 * reads the private m_ItemController field and calls TryParse on single items, so the assertions
 * see the checker's codes directly instead of through the editor's user interface.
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
    /// The MQTT connection setting parts editor (269), created from the parts editor dll by class
    /// name and initialized for its item as a parameter window's dialog link does.
    /// </summary>
    public class MQTTConnectionSettingTests
    {
        /// <summary>
        /// Constructing PartsEditorTests once, before any test of this class runs, ties these tests
        /// to whatever shared setup that constructor does; the instance itself is thrown away.
        /// </summary>
        static MQTTConnectionSettingTests()
        {
            new PartsEditorTests();
        }

        /// <summary>
        /// Builds one window-info item whose combo entries get the IDs 0, 1, 2 and so on in the
        /// order given, so "IP address" becomes entry 0 and "Host name" entry 1 for item 721.
        /// </summary>
        static ST_PARAM_WNDINFO_MQTT_ITEM Item(uint id, uint type, string name, string defaultValue, params string[] combo)
        {
            var item = new ST_PARAM_WNDINFO_MQTT_ITEM { dwItemID = id, dwItemType = type, szItemName = name, szDescription = "", szDefaultValue = defaultValue, stItemComboInfo = new List<ST_PARAM_WNDINFO_COMBO>() };
            for (int i = 0; i < combo.Length; i++)
            {
                item.stItemComboInfo.Add(new ST_PARAM_WNDINFO_COMBO { dwItemID = (uint)i, szItemName = combo[i] });
            }
            return item;
        }

        // The server host, port and client ID must be filled in: an empty one is refused, a
        // filled one taken; an empty IP address is taken as the empty address.
        [Fact]
        public void An_empty_server_host_is_refused()
        {
            // The same node value is the window information's dwNodeID and the node that the empty
            // MQTT setting data is stored under further down.
            const uint node = 0x4D10;
            // The trailing "NetUnit" is the same string that is later written to the element's
            // UnitName and ModuleKindStr.
            ParameterDataEngine.Put(null, "GetWndInfo_MQTTConnectionSettingItem", new ST_PARAM_WNDINFO_MQTT_CONNECTION_SETTING_ITEM
            {
                dwNodeID = node,
                dwRegistMaxCount = 1,
                stMQTTSettingItem = new List<ST_PARAM_WNDINFO_MQTT_ITEM>
                {
                    Item(721, 3, "Server method", "0", "IP address", "Host name"),
                    Item(722, 2, "IP address", ""),
                    Item(723, 5, "Host name", ""),
                    Item(724, 5, "Port", "1883"),
                },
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
                parameter.SetParameterData(node, new CGCParam_IntermediateParam_MQTTConnectionSetting());
                parameter.SetParameterData(NID.ENET_ConnectionSetting, new CGCParam_IntermediateParam_ConnectionSetting());

                var info = new ST_PARTSEDITOR_INFO
                {
                    szDllName = "\\WorkWindowPlugin\\ParameterCommon\\Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.dll",
                    szClassName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.MQTTConnectionSettingControl",
                };
                var editor = (IPartsEditorDialogControlFXV)CommonFunction.CreatePartsEditorObject(info, EventTransfer.Instance);
                using ((System.IDisposable)editor)
                {
                    // The final 721 is the item ID the dialog link opens with, here the first
                    // item, Server method.
                    Assert.True(editor.InitializeControl(element.Id, "", 1, 1, 721), "initialize");
                    // The controller is a private field, so the test reads it by its field name
                    // through ToolDialogHost.Field; renaming m_ItemController in the editor would
                    // break this line.
                    var controller = ToolDialogHost.Field<MQTTConnectionSettingItemController>(editor, "m_ItemController");
                    // The check the editor runs on each typed value before registering it; its
                    // result is the code the checker reports (10: an entry left empty).
                    var hostItem = controller.GetItemInfo_ItemID(723, 1);
                    // TryParse hands the accepted text back through revised, which starts empty so
                    // the later assert shows the value came from the call.
                    string revised = "";
                    Assert.Equal(10u, hostItem.TryParse("", false, ref revised));
                    Assert.Equal(0u, hostItem.TryParse("broker.local", false, ref revised));
                    Assert.Equal("broker.local", revised);
                    // Item 722, the IP address, accepts empty text with code 0, unlike the host
                    // name, which is refused with 10.
                    Assert.Equal(0u, controller.GetItemInfo_ItemID(722, 1).TryParse("", false, ref revised));
                }
            }
        }
    }
}
