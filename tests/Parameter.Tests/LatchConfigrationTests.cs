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
    /// <summary>The latch memory graph parts editor (269) over a parameter element's latch nodes.</summary>
    public class LatchConfigrationTests
    {
        static LatchConfigrationTests()
        {
            new ParameterDataServiceTests();
        }

        static void Put(IParameterInfo parameter, uint node, uint value)
        {
            var data = new CGCParam_IntermediateParam_UInteger();
            data.SetUInteger(value);
            parameter.SetParameterData(node, data);
        }

        // Without a separately allocated latch field the label area counts toward the used
        // capacity: 1K of latch devices and 12K of labels exceed the 12K area, so the used
        // capacity is shown red, and the label area's bar stays blue.
        [Fact]
        public void Label_area_counts_toward_usage_and_overuse_turns_red()
        {
            using (var provider = new EntityProvider())
            using (var editor = new LatchConfigrationControlFXV(EventTransfer.Instance))
            {
                var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                var element = (IElement)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
                Db.SetValue(Db.Get(element.Id), "UnitName", "R16CPU");
                Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
                var parameter = (IParameterInfo)element;
                Put(parameter, 1004, 12 * 1024);
                Put(parameter, 2205, 1);
                var field = new CGCParam_IntermediateParam_Bool();
                field.SetCondition(false);
                parameter.SetParameterData(2208, field);

                // The parameter window opens the element's event table before its editors.
                EventTransfer.Instance.AddEventLibrary(element.Id);
                Assert.True(editor.InitializeControl(element.Id, "", 1, 1));
                EventTransfer.Instance.FireEvent<uint>(element.Id, EventType.EVENT_LATCH_CONFIG_GRAPH_CHANGE_VALUE_LATCHDEV_HITOTAL, 1024u);

                var dialog = ToolDialogHost.Field<GraphDialog>(editor, "m_Dialog");
                var data = (GraphDTO)typeof(LatchConfigrationControlFXV)
                    .GetMethod("GetData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, null);
                Assert.True(dialog.SetData(data));

                Assert.Equal(13312.0, (double)data[(uint)LatchConfigrationCommonFXV.DataID.UsedCapaValue]);
                Assert.Equal(Color.Red, ToolDialogHost.Field<Label>(dialog, "UsedCapacityValue").ForeColor);
                Assert.Equal(LatchConfigrationCommonFXV.ColorBg_LatchLabelAreaCapa, ToolDialogHost.Field<Label>(dialog, "LatchLabelAreaName").BackColor);
            }
        }
    }
}
