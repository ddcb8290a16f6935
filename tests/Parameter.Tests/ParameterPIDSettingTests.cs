using System.Collections.Generic;
using System.IO;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Xunit;
using Db = Mileria.GXW3.Entity.Native.Database;

namespace Parameter.Tests
{
    /// <summary>
    /// The PID setting parts editor's item controller (269), over channel items of a parameter
    /// element as the channel editor builds them.
    /// </summary>
    public class ParameterPIDSettingTests
    {
        static ParameterPIDSettingTests()
        {
            new PartsEditorTests();
        }

        // When the settings are applied, an item made invalid that still holds a value other than
        // its default is set back to the default and written; a valid item keeps its value.
        [Fact]
        public void Invalid_items_with_a_changed_value_are_written_back_as_their_default()
        {
            const uint invalidNode = 0x7A01, validNode = 0x7A02;
            using (var provider = new EntityProvider())
            {
                var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                var element = (IElement)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
                Db.SetValue(Db.Get(element.Id), "UnitName", "CPU");
                Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
                var parameter = (IParameterInfo)element;
                foreach (var node in new[] { invalidNode, validNode })
                {
                    var value = new CGCParam_IntermediateParam_UInteger();
                    value.SetUInteger(7);
                    parameter.SetParameterData(node, value);
                }

                var controller = new ParameterPIDSettingItemController(EventTransfer.Instance);
                Assert.True(controller.Initialize(element.Id, ""), "initialize");
                foreach (var item in new[] { new { Id = 1u, Node = invalidNode }, new { Id = 2u, Node = validNode } })
                {
                    var info = ParameterChannelItemInfo.CreateItemInfo(new ST_PARAM_WNDINFO_CHANNEL_ITEM
                    {
                        dwItemID = item.Id, dwNodeID = item.Node, wItemType = TYPE.ITEM_TYPE_UINTEGER, szDefaultValue = "0",
                        szUnitKind = "", szItemName = "", szDescription = "", szElementName = "", szItemUnitStr = "",
                        stItemComboInfo = new List<ST_PARAM_WNDINFO_COMBO>(), dwDescriptionRefItemIDList = new List<uint>(), szDescriptionInputTypeList = new List<string>(),
                    }, element.Id, null, EventTransfer.Instance);
                    Assert.NotNull(info);
                    controller.Add(info);
                }
                // The invalid item holds an edited 7 (not its default 0).
                controller[0].SetValueString("7");
                controller[0].ItemValid = false;

                Assert.True(controller.RegistDefaultInvalidItem());

                uint invalid = 99, valid = 99;
                var read = new CGCParam_IntermediateParam_UInteger();
                parameter.GetParameterData(invalidNode, read);
                read.GetUInteger(ref invalid);
                read = new CGCParam_IntermediateParam_UInteger();
                parameter.GetParameterData(validNode, read);
                read.GetUInteger(ref valid);
                Assert.Equal(new uint[] { 0, 7 }, new[] { invalid, valid });
            }
        }

        // A decimal item shows the stored value divided by its unit; a typed 0.29 with unit 100
        // and two decimals is stored as 29, the nearest step, not one step lower.
        [Fact]
        public void A_typed_decimal_value_is_stored_as_its_nearest_unit_step()
        {
            const uint node = 0x7A03;
            using (var provider = new EntityProvider())
            {
                var parameter = ParameterScreenLoadTests.CreateParameterElement(provider, "CPU", new ST_PARAM_CPU_INFO(2));
                var element = (IElement)parameter;
                var value = new CGCParam_IntermediateParam_Integer();
                value.SetInteger(0);
                parameter.SetParameterData(node, value);

                var info = ParameterChannelItemInfo.CreateItemInfo(new ST_PARAM_WNDINFO_CHANNEL_ITEM
                {
                    dwItemID = 1, dwNodeID = node, wItemType = TYPE.ITEM_TYPE_INTEGER, szDefaultValue = "0", dbItemUnit = 100, wItemDecPlace = 2,
                    szUnitKind = "", szItemName = "", szDescription = "", szElementName = "", szItemUnitStr = "",
                    stItemComboInfo = new List<ST_PARAM_WNDINFO_COMBO>(), dwDescriptionRefItemIDList = new List<uint>(), szDescriptionInputTypeList = new List<string>(),
                }, element.Id, null, EventTransfer.Instance);
                Assert.NotNull(info);
                info.SetValueString("0.29");
                Assert.True(info.RegistEditValue());

                int stored = -1;
                var read = new CGCParam_IntermediateParam_Integer();
                parameter.GetParameterData(node, read);
                read.GetInteger(ref stored);
                Assert.Equal(29, stored);
            }
        }

        // The editor (and the channel editor it derives from) initialised for a whole element,
        // an element ID and no item ID, goes on to read its items (none here) without throwing.
        [Theory]
        [InlineData(typeof(ParameterPIDSettingControl))]
        [InlineData(typeof(ChannelParameterControl))]
        public void The_editor_initialises_for_a_whole_element(System.Type type)
        {
            using (var provider = new EntityProvider())
            {
                var element = (IElement)ParameterScreenLoadTests.CreateParameterElement(provider, "CPU", new ST_PARAM_CPU_INFO(2));
                using (var editor = (ChannelParameterControl)System.Activator.CreateInstance(type, EventTransfer.Instance))
                    Assert.Null(Record.Exception(() => editor.InitializeControl(element.Id, "")));
            }
        }
    }
}
