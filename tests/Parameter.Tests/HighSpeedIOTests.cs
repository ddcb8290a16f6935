using System.Collections.Generic;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Xunit;

namespace Parameter.Tests
{
    /// <summary>
    /// The high-speed I/O editor's item controller (269): the repeat check that marks two functions
    /// set on one terminal, read from the unit's repeat check matrices (a cell of 1 between the two
    /// rows' indexes is a repeat).
    /// </summary>
    public class HighSpeedIOTests
    {
        /// <summary>The controller with the matrices and items its unit tables would give it.</summary>
        class Controller : ParameterHighSpeedIOItemController
        {
            public Controller(bool bAddHighSpeedIO, List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> input, List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> output)
                : base(EventTransfer.Instance)
            {
                m_bAddHighSpeedIO = bAddHighSpeedIO;
                m_stInputRepeatCheckMatrix = input;
                m_stOutputRepeatCheckMatrix = output;
                foreach (uint id in new uint[] { 101, 102, 103 })
                {
                    var item = new ParameterChannelItemInfo(EventTransfer.Instance);
                    item.SetWndStructInfo(new ST_PARAM_WNDINFO_CHANNEL_ITEM
                    {
                        dwItemID = id,
                        stItemComboInfo = new List<ST_PARAM_WNDINFO_COMBO>(),
                        dwDescriptionRefItemIDList = new List<uint>(),
                        szDescriptionInputTypeList = new List<string>(),
                    });
                    Add(item);
                }
            }

            public bool Repeat(uint id) => GetItemInfo_ItemID(id).ItemRepeat;
        }

        static List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> Matrix(int row, int col, string value) =>
            new List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> { new ST_PARAM_WNDINFO_BUILTINUNITARRAY { iDispRow = row, iDispCol = col, szValue = value } };

        // Two inputs whose functions the input matrix names as sharing a terminal are both marked;
        // a pair whose cell is 0 (or absent) leaves the third item alone. The extension unit's
        // layout reads the same matrix.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Two_inputs_on_one_terminal_are_both_marked_as_repeated(bool bAddHighSpeedIO)
        {
            var controller = new Controller(bAddHighSpeedIO, Matrix(4, 7, "1"), new List<ST_PARAM_WNDINFO_BUILTINUNITARRAY>());

            controller.InputRepeatCheck(101, 102, 4, 7);
            controller.InputRepeatCheck(101, 103, 4, 8);

            Assert.True(controller.Repeat(101));
            Assert.True(controller.Repeat(102));
            Assert.False(controller.Repeat(103));
        }

        // The output check asks the output matrix: a repeat the input matrix holds for the same
        // indexes does not mark outputs, and one the output matrix holds does.
        [Fact]
        public void Outputs_are_checked_against_the_output_matrix_only()
        {
            var controller = new Controller(false, Matrix(2, 3, "1"), Matrix(5, 6, "1"));

            controller.OutputRepeatCheck(101, 102, 2, 3);
            Assert.False(controller.Repeat(101));
            Assert.False(controller.Repeat(102));

            controller.OutputRepeatCheck(102, 103, 5, 6);
            Assert.True(controller.Repeat(102));
            Assert.True(controller.Repeat(103));
        }
    }
}
