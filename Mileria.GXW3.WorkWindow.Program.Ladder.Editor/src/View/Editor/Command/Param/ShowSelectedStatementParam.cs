/*
 * Wraps the ISelectedStatementCommand handler for a show-selected-statement request. It is fixed
 * at construction and publicly readable.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// コマンド制御用パラメータクラス
    /// </summary>
    internal class ShowSelectedStatementParam : CommandParamBase
    {
        #region コンストラクター

        internal ShowSelectedStatementParam(ISelectedStatementCommand scopeCommand)
        {
            // Stored as given; a null handler is accepted.
            ScopeCommand = scopeCommand;
        }

        #endregion

        #region プロパティ

        public ISelectedStatementCommand ScopeCommand { get; private set; }

        #endregion
    }
}
