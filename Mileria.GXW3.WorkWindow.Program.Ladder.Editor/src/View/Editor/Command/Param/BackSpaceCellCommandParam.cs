/*
 * Carries the arguments of a backspace cell move: the move interface, a direction set to LEFT at
 * construction, a move-up flag that starts false and can be changed later, and a cell-selection
 * interface that stays null until assigned.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// バックスペースセル移動コマンドパラメータ
    /// </summary>
    internal class BackSpaceCellCommandParam : CellCommandParamBase
    {
        /// <summary>
        /// Constructor
        /// <param name="moveCellCommand">行移動インタフェース</param>
        /// </summary>
        public BackSpaceCellCommandParam(IMoveCellCommand moveCellCommand)
        {
            MoveCellCommand = moveCellCommand;
            // Direction has a private setter, so every instance of this parameter moves left; only
            // the row-up flag and the selection can change after construction.
            Derection = MOVE_DERECTION.LEFT;
            NeedMoveUp = false;
        }

        /// <summary>
        /// 行移動インタフェース
        /// </summary>
        public IMoveCellCommand MoveCellCommand { get; private set; }

        /// <summary>
        /// 移動方向
        /// </summary>
        internal MOVE_DERECTION Derection { get; private set; }

        /// <summary>
        /// 行上移動フラグ
        /// </summary>
        internal bool NeedMoveUp { get; set; }

        /// <summary>
        /// セル選択
        /// </summary>
        internal ISelectCell SelectCell { get; set; }
    }
}
