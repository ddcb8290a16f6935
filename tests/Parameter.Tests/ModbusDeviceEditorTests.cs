using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Xunit;

namespace Parameter.Tests
{
    /// <summary>
    /// The Modbus device editor (269, ParamModbusDeviceDialogEditorControl): the data status it reports
    /// for the parameter tree and menus, gathered from the items of the channel editor it hosts (an
    /// error anywhere wins over a changed value; titles, groups and separators, types 1, 2 and 6, never count).
    /// </summary>
    public class ModbusDeviceEditorTests
    {
        // The service bus reads the suite's version from the registry (set up there).
        static ModbusDeviceEditorTests() { new ParameterDataServiceTests(); }

        class Item : ParameterChannelItemInfo
        {
            readonly ushort m_wStatus;
            public Item(ushort wItemType, ushort wStatus) : base(EventTransfer.Instance)
            {
                m_wStatus = wStatus;
                SetWndStructInfo(new ST_PARAM_WNDINFO_CHANNEL_ITEM
                {
                    wItemType = wItemType,
                    stItemComboInfo = new List<ST_PARAM_WNDINFO_COMBO>(),
                    dwDescriptionRefItemIDList = new List<uint>(),
                    szDescriptionInputTypeList = new List<string>(),
                });
            }
            public override ushort CheckDataStatus() => m_wStatus;
        }

        class Channel : ChannelParameterControl
        {
            readonly List<ParameterChannelItemInfo> m_Items;
            public Channel(params ParameterChannelItemInfo[] items) : base(EventTransfer.Instance) { m_Items = new List<ParameterChannelItemInfo>(items); }
            public override bool GetChannelParameterInfo(out List<ParameterChannelItemInfo> ItemInfoList) { ItemInfoList = m_Items; return true; }
        }

        static ushort Status(params ParameterChannelItemInfo[] items)
        {
            // The editor's window needs the hardware catalogue; only its status rule is driven here.
            var editor = (ParamModbusDeviceDialogEditorControl)FormatterServices.GetUninitializedObject(typeof(ParamModbusDeviceDialogEditorControl));
            using (var provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                // The channel grid reads its double-click edit mode from the project's common option.
                var project = provider.CreateRoot("", System.IO.Path.GetTempPath(), "Project");
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
                typeof(ModbusDeviceDialogEditor_DialogEditControl).GetField("m_BaseEditorCtrl", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(editor, new Channel(items));
                return editor.CheckDataStatus();
            }
        }

        [Fact]
        public void An_error_item_wins_over_a_changed_one()
        {
            Assert.Equal(StateCode.DATA_STATUS_NG, Status(new Item(4, 1), new Item(4, 2), new Item(4, 0)));
        }

        [Fact]
        public void A_changed_item_marks_the_editor_changed()
        {
            Assert.Equal(StateCode.DATA_STATUS_EDIT, Status(new Item(4, 0), new Item(3, 1)));
        }

        [Fact]
        public void Titles_groups_and_separators_do_not_count()
        {
            Assert.Equal(StateCode.DATA_STATUS_DEFAULT, Status(new Item(1, 2), new Item(2, 1), new Item(6, 2), new Item(4, 0)));
        }
    }
}
