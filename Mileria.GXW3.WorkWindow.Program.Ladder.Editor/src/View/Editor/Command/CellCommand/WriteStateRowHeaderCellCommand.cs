/*
 * Handles write-mode commands issued on a row header cell by overriding three operations of the
 * header command base. Deleting hands the parameter's row information to the ladder processor and
 * then restores the selection. Argument editing goes to ChengePrgWriteModeBase. Inline ST
 * insertion creates an IST on the header's row. Both processor calls receive a
 * MoveCursorOriginator built from the parameter's splitter control.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// 行ヘッダーのセルコマンドクラス（書き込みモード）
    /// </summary>
    internal class WriteStateRowHeaderCellCommand : WriteStateHeaderCellCommand
    {

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderProcessor">処理コントローラ</param>
        internal WriteStateRowHeaderCellCommand(LadderProcessor ladderProcessor)
            : base(ladderProcessor)
        {
        }
        #endregion

        #region IF メソッド
        /// <summary>
        /// 回路セル削除
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void DeleteCircuitCell(CommandParamBase commandParam)
        {
            //引数の型チェック
            if (!(commandParam is DeleteCommandParam))
            {
                // Only a DeleteCommandParam carries the DeleteRowInfo and SelectCell used below,
                // so any other parameter type is a system error.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            DeleteCommandParam p = commandParam as DeleteCommandParam;
            // The rows are deleted before the selection is restored, so SelectAfterRowEdit sees
            // the grid after the edit.
            m_ladderProcessor.DeleteRows(p.DeleteRowInfo, new MoveCursorOriginator(p.SplitterControl));
            p.SelectCell.SelectAfterRowEdit();
        }

        /// <summary>
        /// 編集アーギュメントを表示する
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void EditArgment(CommandParamBase commandParam)
        {
            // On a row header, argument editing does not open an editor; it goes to
            // ChengePrgWriteModeBase instead.
            ChengePrgWriteModeBase(commandParam);
        }

        /// <summary>
        /// ＩＳＴインライン編集文字列の挿入
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void InsertInlineSTBox(CommandParamBase commandParam)
        {
            //引数の型チェック
            if (!(commandParam is CellCommandParamBase))
            {
                // The block ID, row and splitter control read below all come from
                // CellCommandParamBase, so any other parameter type is a system error.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The column is fixed to the step-number cell, and only the row is taken from the
            // current position.
            CellCommandParamBase param = commandParam as CellCommandParamBase;

            //ステップ番号セルの上下関係なし。
            m_ladderProcessor.CreateIST(param.CurrentBlockID, new Domain.Managed.Grid.GridPos(LadderEditorDefine.Col_StepNum_Cell, param.CurrentGridPos.Row), 
                                            new Command.Memento.MoveCursorOriginator(param.SplitterControl));
        }


        #endregion
    }
}
