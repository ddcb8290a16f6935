using System.Drawing;
using System.IO;
using System.Reflection;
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
    /// The device/label memory configuration graph parts editors (269), created from the parts
    /// editor dll by class name as a parameter window's link item places them, over a CPU
    /// parameter element's memory capacity nodes.
    /// </summary>
    public class DeviceLabelMemoryConfigrationTests
    {
        static DeviceLabelMemoryConfigrationTests()
        {
            new PartsEditorTests();
        }

        static void Put(IParameterInfo parameter, uint node, uint value)
        {
            var data = new CGCParam_IntermediateParam_UInteger();
            data.SetUInteger(value);
            parameter.SetParameterData(node, data);
        }

        static IParameterInfo CreateCpu(EntityProvider provider)
        {
            var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
            var element = (IElement)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
            Db.SetValue(Db.Get(element.Id), "UnitName", "R16CPU");
            Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
            EventTransfer.Instance.AddEventLibrary(element.Id);
            return (IParameterInfo)element;
        }

        static PartsEditorModalDialogControl CreateEditor(ulong elementId, string className)
        {
            var info = new ST_PARTSEDITOR_INFO
            {
                szDllName = "\\WorkWindowPlugin\\ParameterCommon\\Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.dll",
                szClassName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor." + className,
            };
            var editor = (PartsEditorModalDialogControl)CommonFunction.CreatePartsEditorObject(info, EventTransfer.Instance);
            Assert.True(editor.InitializeControl(elementId, "", 1, 1), "initialize");
            return editor;
        }

        /// <summary>The data the editor hands its graph dialog, shown there as ShowSubWindow does.</summary>
        static GraphDTO Show(PartsEditorModalDialogControl editor, out GraphDialog dialog)
        {
            dialog = ToolDialogHost.Field<GraphDialog>(editor, "m_Dialog");
            var data = (GraphDTO)editor.GetType().GetMethod("GetData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, null);
            Assert.True(dialog.SetData(data));
            return data;
        }

        // Each area is counted in whole K (1500 bytes of devices take 2K, 100 bytes of labels 1K)
        // against the high and low speed areas; 13K used of 12K turns the used value red. A model
        // with no SRAM node loses the dialog's SRAM rows.
        [Fact]
        public void Areas_count_in_whole_K_and_use_past_the_memory_turns_red()
        {
            ParameterDataEngine.Put(null, "GetMemoryCapacity", new object[] { 8192u, 4096u, 0u, 0u, 0u, 0u, 0u, "", 0u });
            using (var provider = new EntityProvider())
            {
                var cpu = CreateCpu(provider);
                Put(cpu, NID.PCDev_Device_Capa, 1500);
                Put(cpu, NID.PCDev_Label_Capa, 100);
                Put(cpu, NID.PCDev_LatchLabel_Capa, 0);
                Put(cpu, NID.PCDev_FileStore_Capa, 10 * 1024);
                using (var editor = CreateEditor(((IElement)cpu).Id, "DeviceLabelMemoryConfigrationControl"))
                {
                    GraphDialog dialog;
                    var data = Show(editor, out dialog);
                    Assert.Equal(12288ul, (ulong)data[(uint)DeviceLabelMemoryConfigrationCommon.DataID.TotalCapacity]);
                    Assert.Equal(13312ul, (ulong)data[(uint)DeviceLabelMemoryConfigrationCommon.DataID.UsedCapacity]);
                    Assert.Equal(Color.Red, ToolDialogHost.Field<Label>(dialog, "UsedCapacityValue").ForeColor);
                    Assert.Null(ToolDialogHost.Field<Label>(dialog, "SRAMCapacityValue"));
                }
            }
        }

        // The safety editor counts the safety sequence's local devices as what the safety total
        // leaves after safety devices and labels; when those two exceed the total, no local area
        // is counted and the three safety values turn red.
        [Fact]
        public void Safety_local_devices_take_what_is_left_and_overuse_turns_them_red()
        {
            ParameterDataEngine.Put(null, "GetMemoryCapacity", new object[] { 64 * 1024u, 64 * 1024u, 0u, 0u, 0u, 0u, 0u, "", 0u });
            using (var provider = new EntityProvider())
            {
                var cpu = CreateCpu(provider);
                Put(cpu, NID.PCDev_SafetyDeviceLabel_Capa, 8 * 1024);
                Put(cpu, NID.PCDev_SafetyDevice_Capa, 2 * 1024);
                Put(cpu, NID.PCDev_SafetyLabel_Capa, 1024);
                using (var editor = CreateEditor(((IElement)cpu).Id, "SafetyDeviceLabelMemoryConfigrationControl"))
                {
                    GraphDialog dialog;
                    var data = Show(editor, out dialog);
                    Assert.Equal(5 * 1024ul, (ulong)data[(uint)DeviceLabelMemoryConfigrationCommon.DataID.SafetyLocalDevCapacity]);
                    Assert.Equal(8 * 1024ul, (ulong)data[(uint)DeviceLabelMemoryConfigrationCommon.DataID.UsedCapacity]);
                    Assert.Equal(Color.Black, ToolDialogHost.Field<Label>(dialog, "SafetyLocalDevCapacityValue").ForeColor);
                }

                Put(cpu, NID.PCDev_SafetyLabel_Capa, 7 * 1024);
                using (var editor = CreateEditor(((IElement)cpu).Id, "SafetyDeviceLabelMemoryConfigrationControl"))
                {
                    GraphDialog dialog;
                    var data = Show(editor, out dialog);
                    Assert.Equal(0ul, (ulong)data[(uint)DeviceLabelMemoryConfigrationCommon.DataID.SafetyLocalDevCapacity]);
                    Assert.Equal(Color.Red, ToolDialogHost.Field<Label>(dialog, "SafetyDeviceCapacityValue").ForeColor);
                    Assert.Equal(Color.Red, ToolDialogHost.Field<Label>(dialog, "SafetyLocalDevCapacityValue").ForeColor);
                }
            }
        }

        // The FXV editor counts the labels and latch labels in the high speed area when the latch
        // device area is set there: 8K of devices with 3K and 2K of labels overrun its 12K (red),
        // its label rows take their colours, and the low speed area's label rows turn grey.
        [Fact]
        public void FXV_labels_count_in_the_high_speed_area_when_set_there()
        {
            using (var provider = new EntityProvider())
            {
                var cpu = CreateCpu(provider);
                Put(cpu, DeviceLabelMemoryConfigrationCommonFXV.NID_DevArea_HI, 8 * 1024);
                Put(cpu, DeviceLabelMemoryConfigrationCommonFXV.NID_DevArea_LO, 4 * 1024);
                Put(cpu, DeviceLabelMemoryConfigrationCommonFXV.NID_PCDev_Label_Capa, 3 * 1024);
                Put(cpu, DeviceLabelMemoryConfigrationCommonFXV.NID_PCDev_LatchLabel_Capa, 2 * 1024);
                var inHi = new CGCParam_IntermediateParam_Bool();
                inHi.SetCondition(true);
                cpu.SetParameterData(DeviceLabelMemoryConfigrationCommonFXV.NID_Latch_DevArea_Set, inHi);
                using (var editor = CreateEditor(((IElement)cpu).Id, "DeviceLabelMemoryConfigrationControlFXV"))
                {
                    GraphDialog dialog;
                    var data = Show(editor, out dialog);
                    Assert.Equal(13 * 1024ul, (ulong)data[(uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.UsedCapaHi]);
                    Assert.Equal(4 * 1024ul, (ulong)data[(uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.UsedCapaLo]);
                    Assert.Equal(Color.Red, ToolDialogHost.Field<Label>(dialog, "HiUsedCapacityValue").ForeColor);
                    Assert.Equal(Color.Black, ToolDialogHost.Field<Label>(dialog, "LoUsedCapacityValue").ForeColor);
                    Assert.Equal(DeviceLabelMemoryConfigrationCommonFXV.ColorBg_LabelAreaCapa, ToolDialogHost.Field<Label>(dialog, "HiLabelCapacityArea").BackColor);
                    Assert.Equal(DeviceLabelMemoryConfigrationCommonFXV.ColorBg_Invaild, ToolDialogHost.Field<Label>(dialog, "LoLabelCapacityArea").BackColor);
                }
            }
        }
    }
}
