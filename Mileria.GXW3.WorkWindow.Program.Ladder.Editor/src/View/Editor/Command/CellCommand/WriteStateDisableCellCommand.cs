/*
 * Defines the cell-command variant used when the write state allows no editing. Paste, inline-ST
 * insertion and the new-circuit dialog throw application exceptions, so the caller can report the
 * refusal. Circuit-cell deletion and line editing are empty overrides that silently do nothing,
 * and Backspace only moves the cursor.
 */
#pragma warning restore 1591

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;

    using EntityProject = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

    /// <summary>
    /// Every override replaces an editing action of the write-state base class with a refusal, a
    /// no-op or a plain cursor move.
    /// </summary>
    internal class WriteStateDisableCellCommand : WriteStateCellCommandBase
    {
        /// <summary>
        /// The ladder processor is passed straight to the base class, and this class keeps no state
        /// of its own.
        /// </summary>
        internal WriteStateDisableCellCommand(LadderProcessor ladderProcessor) : base(ladderProcessor)
        {
        }

        /// <summary>
        /// 「新規回路に移動」ダイアログを表示する
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void ShowNewCircuitDialog(CommandParamBase commandParam)
        {
            // The new-circuit dialog is refused with CANT_EXEC_CELL_ERROR instead of being shown.
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
        }

        /// <summary>
        /// 回路シンボルが選択されている状態で削除キーが押下された場合に、実行されます。
        /// 回路シンボルそのものの削除が行われます。
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void DeleteCircuitCell(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// ブロック内の列の編集を行います。
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void EditLinesCommand(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// コマンドパラメータリストから該当するコマンドパラメータを取得し、
        /// 行編集ダイアログを表示する。
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void EditLineCommand(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// 回路を挿入します。
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void InsertPaste(CommandParamBase commandParam)
        {
            // Inserting a pasted circuit is refused, so the circuit is never changed in this
            // state.
            throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
        }

        /// <summary>
        /// 重なる部分を削除して貼り付けします。
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void DeleteAndPaste(CommandParamBase commandParam)
        {
            // Pasting over existing cells is refused the same way as insert-paste.
            throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
        }

        /// <summary>
        /// インラインSTを挿入します。
        /// </summary>
        /// <param name="command">カーソル位置の情報を持つパラメータ</param>
        protected override void InsertInlineSTBox(CommandParamBase command)
        {
            // Inline ST insertion is refused with the same uneditable-element error.
            throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
        }

        /// <summary>
        /// 一文削除を行います。
        /// ブロックを削除できる場合は削除します。
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void BackSpaceCellCommand(CommandParamBase commandParam)
        {
            // Backspace needs its own parameter type, because only that type carries the move
            // command and the direction.
            if (!(commandParam is BackSpaceCellCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            BackSpaceCellCommandParam backSpaceCellCommandParam = commandParam as BackSpaceCellCommandParam;

            // Nothing is deleted. The cursor only moves in the direction stored in the parameter.
            backSpaceCellCommandParam.MoveCellCommand.CellMove(backSpaceCellCommandParam.Derection);
        }
    }
}
