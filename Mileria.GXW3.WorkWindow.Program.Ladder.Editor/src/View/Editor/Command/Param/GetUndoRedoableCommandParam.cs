/*
 * Holds a single result flag for asking whether undo or redo can run. It starts false, meaning not
 * available until something sets it.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 命令制御用パラメータクラス
    /// </summary>
    internal class GetUndoRedoableCommandParam : CommandParamBase
    {

        #region コンストラクター

        internal GetUndoRedoableCommandParam()
        {
            this.IsUndoRedoable = false;
        }

        #endregion

        #region プロパティ

        internal bool IsUndoRedoable { get; set; }

        #endregion
    }
}
