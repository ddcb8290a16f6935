/*
 * Holds one int for a redo or undo request. It is set only by the constructor and stored without a
 * range check.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 命令制御用パラメータクラス
    /// </summary>
    internal class RedoUndoCommandParam : CommandParamBase
    {

        #region コンストラクター

        public RedoUndoCommandParam(int number)
        {
            this.RedoUndoNumber = number;
        }

        #endregion

        #region プロパティ

        public int RedoUndoNumber { get; private set; }

        #endregion
    }
}
