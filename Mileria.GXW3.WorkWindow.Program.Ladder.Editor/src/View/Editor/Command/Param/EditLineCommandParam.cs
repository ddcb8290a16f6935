/*
 * Holds a keyboard line-edit request: row and column counts, the cell-move handler and a
 * direction. Every setter is private, so all of these are fixed at construction.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 命令制御用パラメータクラス
    /// </summary>
    internal class EditLineCommandParam : CellCommandParamBase
    {
        #region コンストラクター

        /// <summary>
        /// The counts are stored as given with no range check, so zero or negative values reach the
        /// command unchanged.
        /// </summary>
        public EditLineCommandParam(int rowCount, int colCount, IMoveCellCommand moveCellCommand, MOVE_DERECTION direction)
        {
            this.RowCount = rowCount;
            this.ColCount = colCount;
            this.MoveCellCommand = moveCellCommand;
            this.Direction = direction;
        }

        #endregion

        #region プロパティ

        public int ColCount { get; private set; }
        public int RowCount { get; private set; }
        public IMoveCellCommand MoveCellCommand { get; private set; }
        public MOVE_DERECTION Direction { get; private set; }

        #endregion
    }
}
