using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.HardwareInfo.Native;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using C1.Win.C1FlexGrid;
using Xunit;
using Db = Mileria.GXW3.Entity.Native.Database;

namespace Parameter.Tests
{
    /// <summary>
    /// The BACnet object setting parts editor (269), created from the parts editor dll by class
    /// name and initialized for an object kind's item (553: analog output objects) as a parameter
    /// window's dialog link does.
    /// </summary>
    public class BACnetObjectSettingTests
    {
        static BACnetObjectSettingTests()
        {
            new PartsEditorTests();
        }

        static ST_PARAM_WNDINFO_BACNET_OBJECT_ITEM Item(ITEMINPUT_TYPE type, string name, string defaultValue, params string[] combo)
        {
            var item = new ST_PARAM_WNDINFO_BACNET_OBJECT_ITEM { dwItemType = (uint)type, szObjectName = "Analog Output", szItemName = name, szDescription = name + " of {0}", szDefaultValue = defaultValue, stItemComboInfo = new List<ST_PARAM_WNDINFO_COMBO>() };
            for (int i = 0; i < combo.Length; i++)
            {
                // The units choices: 0 percent, 1 degrees, ... and 10 the units typed as a number.
                item.stItemComboInfo.Add(new ST_PARAM_WNDINFO_COMBO { dwItemID = combo[i] == "Other" ? 10u : (uint)i, szItemName = combo[i] });
            }
            return item;
        }

        /// <summary>Opens the editor over an analog output object stored as set 1; runs the test over its grid and controller.</summary>
        static void WithEditor(System.Action<BACnetObjectSettingControl, BACnetObjectSettingItemController, IParameterInfo> test)
        {
            uint node = NID.ENET_BACnet_AnalogOutputObjectSetting;
            ParameterDataEngine.Put(null, "GetWndInfo_BACnetObjectSettingItem", new ST_PARAM_WNDINFO_BACNET_OBJECT_SETTING_ITEM
            {
                dwNodeID = node,
                dwRegistMaxCount = 3,
                stObjectSettingItem = new List<ST_PARAM_WNDINFO_BACNET_OBJECT_ITEM>
                {
                    Item(ITEMINPUT_TYPE.ITEM_INPUT_TYPE_COMPLEX_TEXTBOX_WORD, "Instance number", ""),
                    Item(ITEMINPUT_TYPE.ITEM_INPUT_TYPE_COMPLEX_TEXTBOX, "Object name", ""),
                    Item(ITEMINPUT_TYPE.ITEM_INPUT_TYPE_COMBO, "Units select", "0", "Percent", "Degrees", "Other"),
                    Item(ITEMINPUT_TYPE.ITEM_INPUT_TYPE_COMPLEX_TEXTBOX_WORD, "Units", ""),
                    Item(ITEMINPUT_TYPE.ITEM_INPUT_TYPE_ERROR, "Relinquish default", "0.000000"),
                },
            }, node, "BACnetUnit");
            using (var provider = new EntityProvider())
            {
                var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
                var element = (IElement)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
                Db.SetValue(Db.Get(element.Id), "UnitName", "BACnetUnit");
                Db.SetValue(Db.Get(element.Id), "ModuleKindStr", "BACnetUnit");
                Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
                var parameter = (IParameterInfo)element;
                var stored = new CGCParam_IntermediateParam_BACnetObjectSetting();
                var setting = new ST_PARAM_BACNET_OBJECT_SETTING { wSetNo = 1, dwBACnetObjectType = BACnetObjectType.BACnet_ObjectType_AnalogOutput, dwInstanceNo = 7, szObjectName = "AO7" };
                setting.stAnalogObjectSetting = new ST_PARAM_BACNET_ANALOG_OBJECT { dwUnitsSelect = 10, dwUnits = 98, fRelinquishDefault = 2.5f };
                stored.AddBACnetObjectSetting(setting);
                parameter.SetParameterData(node, stored);

                var info = new ST_PARTSEDITOR_INFO
                {
                    szDllName = "\\WorkWindowPlugin\\ParameterCommon\\Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.dll",
                    szClassName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.BACnetObjectSettingControl",
                };
                var editor = (BACnetObjectSettingControl)CommonFunction.CreatePartsEditorObject(info, EventTransfer.Instance);
                using (editor)
                {
                    Assert.True(editor.InitializeControl(element.Id, "", 1, 1, 553), "initialize");
                    test(editor, ToolDialogHost.Field<BACnetObjectSettingItemController>(editor, "m_ItemController"), parameter);
                }
            }
        }

        // An analog object's units are typed only with the units select at "Other" (ID 10): the
        // stored row shows them, another choice locks the cell, and registering the row writes it
        // back as an analog output object with no units and its relinquish default.
        [Fact]
        public void Units_are_kept_only_with_the_other_units_select()
        {
            WithEditor((editor, controller, parameter) =>
            {
                var grid = ToolDialogHost.Field<C1FlexGridEx>(editor, "FlexGrid");
                var row = controller[1];
                Assert.Equal(new[] { "7", "AO7", "Other", "98", "2.500000" }, new[] { 1, 2, 3, 4, 5 }.Select(c => (string)grid[row.DispRow, c]));
                Assert.False(row.IsReadOnlyCol(4));

                row.SetValueString(3, "Degrees");
                Assert.True(row.IsReadOnlyCol(4));
                Assert.True(editor.RegistEditValue(new CheckerAccessor()));

                var written = new CGCParam_IntermediateParam_BACnetObjectSetting();
                Assert.Equal(0u, parameter.GetParameterData(NID.ENET_BACnet_AnalogOutputObjectSetting, written));
                uint count = 0;
                written.GetBACnetObjectSettingListSize(ref count);
                Assert.Equal(1u, count);
                ST_PARAM_BACNET_OBJECT_SETTING saved = null;
                written.GetBACnetObjectSettingListAt(0, ref saved);
                Assert.Equal(BACnetObjectType.BACnet_ObjectType_AnalogOutput, saved.dwBACnetObjectType);
                Assert.Equal((ushort)1, saved.wSetNo);
                Assert.Equal(7u, saved.dwInstanceNo);
                Assert.Equal(1u, saved.stAnalogObjectSetting.dwUnitsSelect);
                Assert.Equal(0u, saved.stAnalogObjectSetting.dwUnits);
                Assert.Equal(2.5f, saved.stAnalogObjectSetting.fRelinquishDefault);
            });
        }

        // The relinquish default is shown with a '.' decimal point whatever the user's culture,
        // and registering reads it back the same way, also where ',' is the decimal separator.
        [Fact]
        public void The_relinquish_default_registers_unchanged_under_a_comma_decimal_culture()
        {
            WithEditor((editor, controller, parameter) =>
            {
                var saved = System.Threading.Thread.CurrentThread.CurrentCulture;
                try
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                    Assert.True(editor.RegistEditValue(new CheckerAccessor()));
                }
                finally
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = saved;
                }

                var written = new CGCParam_IntermediateParam_BACnetObjectSetting();
                Assert.Equal(0u, parameter.GetParameterData(NID.ENET_BACnet_AnalogOutputObjectSetting, written));
                ST_PARAM_BACNET_OBJECT_SETTING row = null;
                written.GetBACnetObjectSettingListAt(0, ref row);
                Assert.Equal(2.5f, row.stAnalogObjectSetting.fRelinquishDefault);
            });
        }

        // The typed value checks: a relinquish default too small for a normal real number and a
        // word cell's letters are refused (13: out of range), a real number is taken in its fixed
        // form; an analog object's units left empty are refused (10: a required entry left empty).
        [Fact]
        public void Typed_values_are_checked_by_their_cell_kind()
        {
            WithEditor((editor, controller, parameter) =>
            {
                var row = controller[1];
                string revised = "";
                Assert.Equal(13u, row.TryParse("1e-40", 5, false, ref revised));
                Assert.Equal(13u, row.TryParse("x7", 1, false, ref revised));
                Assert.Equal(0u, row.TryParse("1.5", 5, false, ref revised));
                Assert.Equal("1.500000", revised);
                Assert.Equal(10u, row.TryParse("", 4, false, ref revised));
                Assert.Equal(0u, row.TryParse("", 2, false, ref revised));
            });
        }
    }
}
