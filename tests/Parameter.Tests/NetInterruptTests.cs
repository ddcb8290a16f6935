/*
 * Checks the network interrupt parts editor for a unit of setting type 1. A filled row must be
 * stored as the setting for its SI number, and a bad number or an incomplete row must be refused.
 * CreateUnit puts a window layout into ParameterDataEngine under the unit name, describing the
 * devices, combo choices and row count. It then builds a parameter element named for that unit,
 * with an empty interrupt setting at Node. CreateEditor loads the editor by class name and
 * initializes it over that element. The tests type into rows through the editor's private item
 * controller, and Stored reads the result back through an EntityAccessor.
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
    /// The network interrupt parts editor (269), created from the parts editor dll by class name as
    /// a parameter window's link item places it, over a network unit's parameter element (setting
    /// type 1, the CCIEField type).
    /// </summary>
    public class NetInterruptTests
    {
        /// <summary>
        /// One node ID shared by the layout, the element's empty setting and the read-back in
        /// Stored, so all three refer to the same data.
        /// </summary>
        const uint Node = 0x4C10;

        static NetInterruptTests()
        {
            new PartsEditorTests();
        }

        /// <summary>
        /// Builds one combo entry; the editor stores the entry's ID, not its name, when the choice
        /// is made.
        /// </summary>
        static ST_PARAM_WNDINFO_COMBO Combo(uint id, string name) => new ST_PARAM_WNDINFO_COMBO { dwItemID = id, szItemName = name };

        static ulong CreateUnit(EntityProvider provider)
        {
            var wndInfo = new ST_PARAM_WNDINFO_NETINTERRUPT();
            wndInfo.Clear();
            wndInfo.dwNodeID = Node;
            // Four registrable rows; the controller shows exactly this many, as the first test
            // asserts.
            wndInfo.dwRegistMaxCount = 4;
            wndInfo.dwWordDevPoint = 0x10000;
            wndInfo.dwCommentMaxLen = 32;
            for (int col = 0; col < 8; col++) wndInfo.szDescription.Add("");
            // LW's 0x2000 points in radix 16 make 1FFF its last valid number; its device code 0xB4
            // is what a row choosing LW stores.
            wndInfo.stDevInfo.Add(new ST_PARAM_WNDINFO_DEVINFO { szDevName = "LB", dwDevCode = 0xA0, dwDevPoint = 0x8000, wRadix = 16, wLot = 1 });
            wndInfo.stDevInfo.Add(new ST_PARAM_WNDINFO_DEVINFO { szDevName = "LW", dwDevCode = 0xB4, dwDevPoint = 0x2000, wRadix = 16, wLot = 16 });
            wndInfo.stDeviceCombo.Add(Combo(0, "LB"));
            wndInfo.stDeviceCombo.Add(Combo(1, "LW"));
            // Detect choice IDs 0 and 1 and word condition ID 2 are the numbers the first test
            // expects in the stored setting.
            wndInfo.stDetectMethod.Add(Combo(0, "Edge"));
            wndInfo.stDetectMethod.Add(Combo(1, "Level"));
            wndInfo.stCondBit.Add(Combo(0, "ON"));
            wndInfo.stCondWord.Add(Combo(2, "Equal"));
            // The layout is keyed by the same unit name the element gets below, so the editor
            // finds it for this unit.
            ParameterDataEngine.Put(null, "GetWndInfo_NetInterrupt", wndInfo, "RJ71GF11");

            var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
            provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
            var element = (IElement)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
            Db.SetValue(Db.Get(element.Id), "UnitName", "RJ71GF11");
            Db.SetValue(Db.Get(element.Id), "ModuleKindStr", "RJ71GF11");
            Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
            ((IParameterInfo)element).SetParameterData(Node, new CGCParam_IntermediateParam_NetInterruptSetting());
            return element.Id;
        }

        static IPartsEditorControl CreateEditor(ulong elementId)
        {
            var info = new ST_PARTSEDITOR_INFO
            {
                szDllName = "\\WorkWindowPlugin\\ParameterCommon\\Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.dll",
                szClassName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.NetInterruptControl",
            };
            var editor = (IPartsEditorControl)CommonFunction.CreatePartsEditorObject(info, EventTransfer.Instance);
            Assert.True(editor.InitializeControl(elementId, "", 1, 1), "initialize");
            return editor;
        }

        /// <summary>
        /// Connects a fresh EntityAccessor to the element and reads the interrupt list it holds for
        /// Node; a return of 0 means the read succeeded.
        /// </summary>
        static List<ST_PARAM_INTERRUPT_SETTING> Stored(ulong elementId)
        {
            var entity = new EntityAccessor();
            Assert.True(entity.ConnectEntity(elementId, ""));
            var stored = new List<ST_PARAM_INTERRUPT_SETTING>();
            Assert.Equal(0u, entity.GetEditingValue_NetInterrupt(Node, ref stored));
            return stored;
        }

        // A filled row is stored as the unit's interrupt setting under its SI number: the word
        // device's number read in the device's radix (hex), the comparison value in decimal, the
        // detect and condition choices as their IDs; empty rows are left out.
        [Fact]
        public void A_filled_row_is_stored_as_the_interrupt_setting_of_its_SI_number()
        {
            using (var provider = new EntityProvider())
            {
                ulong id = CreateUnit(provider);
                var editor = CreateEditor(id);
                using ((System.IDisposable)editor)
                {
                    // Reads the editor's private m_ItemController field, so the rows can be typed
                    // into directly instead of through the grid.
                    var controller = ToolDialogHost.Field<NetInterruptItemController>(editor, "m_ItemController");
                    Assert.Equal(4, controller.Count);
                    var row = controller[2];
                    // Columns 1 to 7 in order: device, device number, detect method, condition,
                    // comparison value, interrupt device, comment.
                    string[] typed = { "LW", "1F0", "Level", "Equal", "100", "I50", "Tank level" };
                    for (int col = 1; col <= 7; col++)
                    {
                        row.SetValueString(typed[col - 1], col);
                    }
                    // The typed 1F0 reads back as 001F0, padded to five hex digits.
                    string address = "";
                    row.GetValueString(ref address, 2);
                    Assert.Equal("001F0", address);

                    Assert.True(editor.RegistEditValue(new CheckerAccessor()));

                    // Only row 2 was filled, so exactly one setting is stored. Its SI number 2 is
                    // the row index. 0xB4 is LW's code. 1F0 is taken in hex, 100 in decimal, and
                    // Level and Equal are stored as their IDs 1 and 2.
                    ST_PARAM_INTERRUPT_SETTING setting = Assert.Single(Stored(id));
                    Assert.Equal(2u, setting.dwSINo);
                    Assert.Equal(0xB4, setting.wCondDeviceCode);
                    Assert.Equal(0x1F0u, setting.dwNumber);
                    Assert.Equal(1, setting.wCondDetectType);
                    Assert.Equal(2, setting.wCondInterrupt);
                    Assert.Equal(100u, setting.dwSettingValue);
                    Assert.Equal("I50", setting.szInterruptDevice);
                    Assert.Equal("Tank level", setting.szComment);
                }
            }
        }

        // A device number past the device's points is refused as typed (the code the row's check
        // gives its range error); a row left without its detect choice is not made into a
        // setting, and names that column as the one to fill.
        [Fact]
        public void A_number_past_the_device_and_a_row_left_incomplete_are_refused()
        {
            using (var provider = new EntityProvider())
            {
                ulong id = CreateUnit(provider);
                var editor = CreateEditor(id);
                using ((System.IDisposable)editor)
                {
                    var row = ToolDialogHost.Field<NetInterruptItemController>(editor, "m_ItemController")[1];
                    row.SetValueString("LW", 1);
                    string revised = "";
                    // 2000 equals LW's 0x2000 points, one past the last number, so TryParse
                    // returns 2. 1fff is accepted with 0 and revised to upper case.
                    Assert.Equal(2u, row.TryParse("2000", 2, false, ref revised));
                    Assert.Equal(0u, row.TryParse("1fff", 2, false, ref revised));
                    Assert.Equal("1FFF", revised);

                    row.SetValueString("1FFF", 2);
                    // Only device and number are filled, so CreateEntityData fails, makes no
                    // setting, and reports column 3, the detect choice, as the one to fill.
                    var setting = new ST_PARAM_INTERRUPT_SETTING();
                    bool isSetting = false;
                    int errorCol = -1;
                    Assert.False(row.CreateEntityData(ref setting, ref isSetting, ref errorCol));
                    Assert.False(isSetting);
                    Assert.Equal(3, errorCol);
                }
            }
        }
    }
}
