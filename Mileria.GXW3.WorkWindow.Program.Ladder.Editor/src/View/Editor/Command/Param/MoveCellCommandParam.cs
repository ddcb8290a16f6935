/*
 * Holds a cell-move request, a MOVE_DERECTION value and an IMoveCellCommand handler, both set only
 * by the constructor.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 命令制御用パラメータクラス
    /// </summary>
    internal class MoveCellCommandParam : CommandParamBase
    {
        #region コンストラクター

        /// <summary>
        /// There is no null check; the handler is stored exactly as passed.
        /// </summary>
        public MoveCellCommandParam(MOVE_DERECTION direction, IMoveCellCommand moveCellCommand)
        {
            Derection = direction;
            MoveCellCommand = moveCellCommand;
        }
        #endregion

        #region プロパティ

        internal IMoveCellCommand MoveCellCommand { get; private set; }
        internal MOVE_DERECTION Derection { get; private set; }

        #endregion
    }
}
