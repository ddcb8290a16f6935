/*
 * Drives the two recording buffer size dialogs through ToolDialogHost. Initialize gets a
 * dictionary of keys IN1, IN2 and so on, each holding one size string, and the test types into the
 * grid's third column. It then clicks OK and checks the dialog result, the number of message boxes
 * shown and GetOutputData. A total over 800 ends in Cancel with one box, and the caller's lists
 * keep their values. The CA dialog takes nine keys, and its camera sizes count toward the same
 * total.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg;
using Xunit;

namespace Parameter.Tests
{
    /// <summary>The recording buffer size dialogs (289, 290) driven as tool dialogs (needs a display).</summary>
    public class RecordingBufferSettingTests
    {
        /// <summary>
        /// Keys are numbered from 1 in argument order, each with a one-element list: Sizes("800",
        /// "0") gives IN1 = ["800"] and IN2 = ["0"].
        /// </summary>
        private static Dictionary<string, List<string>> Sizes(params string[] values)
        {
            var input = new Dictionary<string, List<string>>();
            for (int i = 0; i < values.Length; i++) input.Add("IN" + (i + 1), new List<string> { values[i] });
            return input;
        }

        /// <summary>
        /// Column 2 is the size cell, and grid row r holds IN(r + 1): writing "700" into row 0
        /// shows up as IN1 in the output.
        /// </summary>
        private static void SetSize(DataGridView grid, int row, string value) => grid.Rows[row].Cells[2].Value = value;

        [Fact]
        public void OK_writes_the_edited_sizes_back_into_the_callers_lists()
        {
            using (var dialog = new RecordingBufferSetting())
            {
                var input = Sizes("800", "0", "0", "0");
                Assert.True(((ISpecialToolDialog)dialog).Initialize(input));
                // The grid is a private field, read by name.
                var grid = ToolDialogHost.Field<DataGridView>(dialog, "ParameterSettingGrid");

                // Run shows the dialog, runs the action on it and returns the dialog result and
                // the number of message boxes.
                var result = ToolDialogHost.Run(dialog, () =>
                {
                    // 700 + 100 + 0 + 0 = 800, exactly the limit, so OK is accepted without a box.
                    SetSize(grid, 0, "700");
                    SetSize(grid, 1, "100");
                    ToolDialogHost.ClickOk(dialog);
                }, out int boxes);

                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(0, boxes);
                var output = ((ISpecialToolDialog)dialog).GetOutputData();
                Assert.Equal(new[] { "700", "100", "0", "0" }, new[] { output["IN1"][0], output["IN2"][0], output["IN3"][0], output["IN4"][0] });
            }
        }

        [Fact]
        public void OK_with_a_total_over_800_MB_reports_it_and_keeps_the_input()
        {
            using (var dialog = new RecordingBufferSetting())
            {
                var input = Sizes("800", "0", "0", "0");
                ((ISpecialToolDialog)dialog).Initialize(input);
                var grid = ToolDialogHost.Field<DataGridView>(dialog, "ParameterSettingGrid");

                // 800 + 20 + 0 + 0 = 820, over 800, so OK reports it once and the dialog ends in
                // Cancel.
                var result = ToolDialogHost.Run(dialog, () => { SetSize(grid, 1, "20"); ToolDialogHost.ClickOk(dialog); }, out int boxes);

                Assert.Equal(DialogResult.Cancel, result);
                Assert.Equal(1, boxes);
                // The caller's IN2 list still holds "0", although the grid showed 20.
                Assert.Equal("0", input["IN2"][0]);
            }
        }

        [Fact]
        public void CA_on_a_slave_unit_clears_the_device_sizes_and_keeps_the_camera_sizes()
        {
            using (var dialog = new RecordingBufferSetting_CA())
            {
                // IN1-IN4 device buffers, IN5-IN8 camera buffers, IN9 not 0: a slave unit.
                var input = Sizes("12", "0", "0", "0", "30", "0", "0", "0", "1");
                // IN9 is "1", so Initialize sets up the dialog for a slave unit.
                Assert.True(((ISpecialToolDialog)dialog).Initialize(input));

                var result = ToolDialogHost.Run(dialog, () => ToolDialogHost.ClickOk(dialog), out int boxes);

                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(1, boxes); // the notice that the slave's device sizes were cleared
                var output = ((ISpecialToolDialog)dialog).GetOutputData();
                Assert.Equal("0", output["IN1"][0]);
                // Camera buffer IN5 keeps its 30 while device buffer IN1 goes from 12 to 0.
                Assert.Equal("30", output["IN5"][0]);
            }
        }

        [Fact]
        public void CA_counts_the_camera_sizes_into_the_800_MB_total()
        {
            using (var dialog = new RecordingBufferSetting_CA())
            {
                // The devices sum to 800 on their own; the camera's 20 brings the total to 820.
                var input = Sizes("800", "0", "0", "0", "20", "0", "0", "0", "0");
                ((ISpecialToolDialog)dialog).Initialize(input);

                var result = ToolDialogHost.Run(dialog, () => ToolDialogHost.ClickOk(dialog), out int boxes);

                Assert.Equal(DialogResult.Cancel, result);
                Assert.Equal(1, boxes);
                // IN1 still reads "800" in the caller's dictionary after the Cancel.
                Assert.Equal("800", input["IN1"][0]);
            }
        }
    }
}
