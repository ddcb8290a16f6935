/*
 * Carries a tab-move request. Its direction is fixed at construction, and the IMoveTabCommand
 * handler is attached afterwards.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 命令制御用パラメータクラス
    /// </summary>
    internal class MoveTabCommandParam : CellCommandParamBase
    {
        #region コンストラクター

        public MoveTabCommandParam(TAB_DIRECTION direction)
        {
            this.Direction = direction;
            // The handler starts null and has a public setter, so it has to be assigned before
            // anything calls through it.
            this.MoveTabCommand = null;
        }
        #endregion

        #region プロパティ

        public IMoveTabCommand MoveTabCommand { get; set; }

        public TAB_DIRECTION Direction { get; private set; }

        #endregion
    }
}
