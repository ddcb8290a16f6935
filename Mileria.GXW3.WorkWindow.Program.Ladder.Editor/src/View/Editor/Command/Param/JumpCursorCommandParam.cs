/*
 * Fixes a cursor-jump request at construction: the shift-cell handler to call and the
 * CircuitShiftPos target. Both are read-only afterwards.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 命令制御用パラメータクラス
    /// </summary>
    internal class JumpCursorCommandParam : CommandParamBase
    {
        #region コンストラクター

        /// <summary>
        /// Arguments are stored as given; a null handler is not rejected here.
        /// </summary>
        public JumpCursorCommandParam(IShiftCellCommand shiftcellCommand, GridModelCommon.CircuitShiftPos shiftPos)
        {
            ShiftCellCommand = shiftcellCommand;
            ShiftPos = shiftPos;
        }

        #endregion

        #region プロパティ

        public IShiftCellCommand ShiftCellCommand { get; private set; }

        public GridModelCommon.CircuitShiftPos ShiftPos { get; private set; }

        #endregion
    }
}
