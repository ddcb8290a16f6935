using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// 書き込み状態X列ヘッダセルコマンド
    /// </summary>
    internal class WriteStateColHeaderCellCommand : WriteStateHeaderCellCommand
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ladderProcessor"></param>
        internal WriteStateColHeaderCellCommand(LadderProcessor ladderProcessor)
            : base(ladderProcessor)
        {

        }
        /// <summary>
        /// 回路セル削除処理
        /// <param name="commandParam">回路セル削除処理判断</param>
        /// </summary>
        protected override void DeleteCircuitCell(CommandParamBase commandParam)
        {
            // Column header cells are not circuit elements, so structural edits on them always
            // raise the uneditable error.
            throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
        }

        /// <summary>
        /// 行挿入
        /// <param name="commandParam">行挿入判断</param>
        /// </summary>
        protected override void InsertRow(CommandParamBase commandParam)
        {
            // Inserting a row from a column header is always refused with the same uneditable
            // error.
            throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
        }

        /// <summary>
        /// 行削除
        /// <param name="commandParam">行削除判断</param>
        /// </summary>
        protected override void DeleteRow(CommandParamBase commandParam)
        {
            // Deleting a row from a column header is refused in the same way.
            throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
        }

        /// <summary>
        /// ステートメント編集
        /// <param name="commandParam">ステートメント編集判断</param>
        /// </summary>
        protected override void EditStatement(CommandParamBase commandParam)
        {
            // Statements cannot be attached to a header, so this raises the cannot-execute error
            // instead of the uneditable error.
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
        }

        /// <summary>
        /// ステートメントのコンテキストメニュー表示を行う
        /// <param name="commandParam">コンテキストメニュー表示判断</param>
        /// </summary>
        protected override void EditStatementContextMenu(CommandParamBase commandParam)
        {
            // The statement context menu is refused with the cannot-execute error, matching
            // EditStatement.
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
        }

        /// <summary>
        /// 引数エディタ表示を行う
        /// <param name="commandParam">引数エディタ表示判断</param>
        /// </summary>
        protected override void EditArgment(CommandParamBase commandParam)
        {
            // Of the overridden commands, only the argument editor does real work here. It
            // switches the program write mode through the base class.
            ChengePrgWriteModeBase(commandParam);
        }
    }
}
