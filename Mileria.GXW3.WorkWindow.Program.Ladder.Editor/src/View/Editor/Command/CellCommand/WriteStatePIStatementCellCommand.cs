/*
 * Handles editing commands for a PI statement cell in the ladder editor's write mode. Column
 * insert/delete, insert-paste and HLINE/VLINE dialogs are refused with application errors.
 * Statement text can be edited in two ways: the new-circuit dialog, seeded from the pointer cell
 * found below the statement, or the in-place argument form, seeded from the cell's own text. Both
 * call CreatePIStatement on the shared ladder processor, and only when the edit produced a change;
 * storage-type toggling goes to ChangeStatementType instead. Every entry point that reads its
 * parameter first checks its subclass and throws a system programming error if it does not match.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// Piステートメントのセルコマンドクラス（書き込みモード）
    /// </summary>
    internal class WriteStatePIStatementCellCommand : WriteStateCellCommandBase
    {
        /// <summary>
        /// Length limit checked only in EditArgment against the typed text; the dialog path passes
        /// MAX_STATEMENT_STRING_LENGTH to the dialog instead of this value.
        /// </summary>
        protected internal const int StatementMaxLength = 5000; //仕様により

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderProcessor">処理コントローラ</param>
        internal WriteStatePIStatementCellCommand(LadderProcessor ladderProcessor) : base(ladderProcessor)
        {
        }

        #endregion

        #region IF メソッド

        /// <summary>
        /// フル／パックモードへの変更操作
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void ChangeStrageType(CommandParamBase commandParam)
        {
            //引数の型チェック
            if (!(commandParam is CellCommandParamBase))
            {
                // A wrong parameter type is a caller error, so it is raised as a system exception
                // rather than an application error for the user.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            CellCommandParamBase param = commandParam as CellCommandParamBase;

            // The processor switches the statement at the current block and grid position between
            // full and pack storage; a cursor originator built from the splitter control travels
            // with the change.
            m_ladderProcessor.ChangeStatementType(
                                        param.CurrentBlockID,
                                        param.CurrentGridPos,
                                        new MoveCursorOriginator(param.SplitterControl));
        }

        /// <summary>
        /// 回路ダイアログの表示
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void ShowCircuitDialog(CommandParamBase commandParam)
        {
            //引数の型チェック
            if (!(commandParam is EditCellCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            EditCellCommandParam param = commandParam as EditCellCommandParam;

            // Only NONE and FOCUS_PART are accepted here; any other requested initial dialog
            // aborts before the base dialog opens.
            if ((param.InitialDlgType != Ladder.Editor.Common.INITIAL_DLG_TYPE.NONE) && (param.InitialDlgType != Ladder.Editor.Common.INITIAL_DLG_TYPE.FOCUS_PART))
            {
                //メッセージBOXを表示するレベルではないための処理不可エラー
                throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
            }

            // With the initial dialog type accepted, the base class shows the circuit dialog
            // unchanged.
            base.ShowCircuitDialog(commandParam);
        }

        /// <summary>
        /// 列を挿入する
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void InsertCol(CommandParamBase commandParam)
        {
            //処理不可エラー
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
        }

        /// <summary>
        /// 列を削除する
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void DeleteCol(CommandParamBase commandParam)
        {
            //処理不可エラー
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
        }

        /// <summary>
        /// 列を挿入コピーする
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void InsertPaste(CommandParamBase commandParam)
        {
            //処理不可エラー
            throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
        }

        /// <summary>
        /// 図部品ダイアログの表示
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void ShowNewCircuitDialog(CommandParamBase commandParam)
        {
            //引数の型チェック
            if (!(commandParam is EditCellCommandParam))
            {
                // Same type guard as the other entry points: the dialog needs the view model,
                // platform adapter and rectangles that only EditCellCommandParam carries.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            EditCellCommandParam param = commandParam as EditCellCommandParam;

            #region 変数定義
            // Statement data for the dialog is taken from a pointer cell lower in the block, not
            // from the current cell.
            GridPos pointerPos = GetPointerPosFromPIStatement(param);

            #region ポインタの情報を取得する
            if (pointerPos == null)
            {
                // Reaching here without a pointer below the statement is treated as an internal
                // inconsistency, not a user error.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The as-cast yields null if the found position holds some other cell type, which the
            // next check turns into a system error.
            PointerViewCell pointerCell = param.LadderViewModel.GetCell(
                param.CurrentBlockID,
                pointerPos) as PointerViewCell;
            if (pointerCell == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            #endregion //ポインタの情報を取得する
            #region FollowCellDialogParam作成
            // One dialog parameter serves both the dialog and the later write; its ViewOriginator
            // is reused in CreatePIStatement below.
            FollowCellDialogParam followparam
                = new FollowCellDialogParam(m_ladderProcessor, param.LadderViewModel, param.PlatformAdapter,
                                            param.PouId,
                                            param.CurrentBlockID, param.CurrentGridPos,
                                            new MoveCursorOriginator(param.SplitterControl),
                                            param.CellRectangle, param.LadderProgramRectangle);
            #endregion //FollowCellDialogParam作成
            //初期表示のラベル
            string initLabel = new VariableToUserStringTranslator(param.PlatformAdapter.LabelDatabase).Translate(pointerCell.Pointer.Variable, null);
            #endregion //変数定義

            // The dialog opens with the pointer's stored PI statement type and text plus the
            // translated variable label; it returns null on cancel or when nothing changed.
            PIStatement newstatement = GetResultPIStatementDialog(followparam, pointerCell.Pointer.PIStatement.StorageType, pointerCell.Pointer.PIStatement.Text, initLabel, MAX_STATEMENT_STRING_LENGTH);

            //nullの場合はキャンセルボタン押下か値変更なし
            if (newstatement != null)
            {
                // The new statement is written at the current cell position, not at the pointer
                // position it was read from.
                m_ladderProcessor.CreatePIStatement(
                    param.CurrentBlockID,
                    param.CurrentGridPos,
                    newstatement,
                    followparam.ViewOriginator);
            }
        }


        /// <summary>
        /// 指定されたIDのセル内の情報を返す。
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        /// <returns></returns>
        private GridPos GetPointerPosFromPIStatement(EditCellCommandParam commandParam)
        {
            //ブロック内にポインタ情報があるかチェック
            int count = commandParam.CurrentGridPos.Row;
            // The row count bounds the downward search to the current block.
            int rowCount = commandParam.LadderViewModel.GetLadderBlockRowCount(
                commandParam.CurrentBlockID);
            // Scans rows strictly below the current one in the pointer column; e.g. current row 2
            // with 5 rows checks rows 3 and 4 only, and the first match is returned.
            for (int currentRow = count + 1; rowCount > currentRow; currentRow++)
            {
                GridPos posDest = new GridPos(
                    GridModelCommon.PointerGridGeometry.PointerCol,
                    currentRow);
                ViewCell cell = commandParam.LadderViewModel.GetCell(
                    commandParam.CurrentBlockID,
                    posDest);
                // A pointer cell whose Variable is null is skipped, so only a pointer with a
                // variable can supply the dialog's initial label.
                if(cell is PointerViewCell && ((PointerViewCell)cell).Pointer.Variable != null)
                {
                    return posDest;
                }
            }

            // Null means no qualifying pointer below; ShowNewCircuitDialog turns this into a
            // system exception.
            return null;
        }

        /// <summary>
        /// ステートメント編集ダイアログを表示する（ワーニング／エラー情報ダイアログから）
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void EditStatement(CommandParamBase commandParam)
        {
            //図部品指定メモエディットダイアログを表示する
            ShowNewCircuitDialog(commandParam);
        }

        /// <summary>
        /// ＨＬＩＮＥ編集ダイアログを表示する
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void ShowEditHlineDlg(CommandParamBase commandParam)
        {
            //処理不可エラー
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
        }

        /// <summary>
        /// ＨＬＩＮＥ削除ダイアログを表示する
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void ShowDeleteHlineDlg(CommandParamBase commandParam)
        {
            //処理不可エラー
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
        }

        /// <summary>
        /// ＶＬＩＮＥ編集ダイアログを表示する
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void ShowEditVlineDlg(CommandParamBase commandParam)
        {
            //処理不可エラー
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
        }

        /// <summary>
        /// ＶＬＩＮＥ削除ダイアログを表示する
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void ShowDeleteVlineDlg(CommandParamBase commandParam)
        {
            //処理不可エラー
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
        }

        /// <summary>
        /// 編集アーギュメントを表示する
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void EditArgment(CommandParamBase commandParam)
        {
            #region 引数の型チェック
            if (!(commandParam is EditArgmentCommadParam))
            {
                // Argument editing requires EditArgmentCommadParam, which carries the
                // EditArgmentCommand form used below.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            EditArgmentCommadParam param = commandParam as EditArgmentCommadParam;

            if (!(param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos) is PIStatementViewCell))
            {
                // The cell at the current position must be a PI statement cell, since its Text and
                // StorageType are read next.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            #endregion //引数の型チェック

            // Same lookup as the check above, now kept as the typed cell.
            PIStatementViewCell piStatementCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos) as PIStatementViewCell;
            //入力されている現在の文字列
            string currentString = piStatementCell.Text;
            // 編集アーギュメントダイアログを表示する
            EDIT_ARGMENT argmentMode = EDIT_ARGMENT.NoteStatement;
            // Autocomplete is hidden before the form opens.
            param.EditArgmentCommand.HideAutoComplete(true); //オートコンプリートを隠す
            // The form is opened with the cell's current text in NoteStatement mode; the second
            // argument is empty and the last is 0.
            param.EditArgmentCommand.ShowForm(currentString, string.Empty,
                          argmentMode, 0);

            #region デバイス文字列が変更されていたら、アクションを作成する。
            // Wait cursor is shown while the result is checked and written, and is reset when the
            // using block disposes it.
            using (new WaitCursor())
            {
                // Text is read back from the form after ShowForm; the comparison is untrimmed, so
                // a change in spaces alone still counts as an edit.
                string deviceString = param.EditArgmentCommand.getLabelDeviceString();
                //プログラマブル文字列はトリムしない PiStatementを含む
                if (currentString != deviceString)
                {

                    //桁数データ制限
                    if (StatementMaxLength < deviceString.Length)
                    {
                        //エラーメッセージ用のデータを保存
                        LDApplicationException exception = new LDApplicationException(LDApplicationException.ErrorCode.STATEMENTNOTEDLG_PI_MAXOVER);
                        // The limit is placed in the exception's Data under the string[] type name
                        // so the error message can show it; e.g. 5001 characters exceeds 5000 and
                        // throws, leaving the statement unchanged.
                        exception.Data[typeof(string[]).ToString()] =
                            new string[] {StatementMaxLength.ToString()};
                        throw exception;
                    }

                    // The new statement keeps the storage type of the existing cell; only its text
                    // changes.
                    PIStatement newstatement = new PIStatement(deviceString, piStatementCell.StorageType);
                    // Written only when the text differs from before, so reopening and closing the
                    // form unchanged creates no edit action.
                    m_ladderProcessor.CreatePIStatement(
                               param.CurrentBlockID,
                               param.CurrentGridPos,
                               newstatement,
                               new MoveCursorOriginator(param.SplitterControl));
                }
            }
            #endregion //デバイス文字列が変更されていたら、アクションを作成する。
        }

        /// <summary>
        /// ＶＬＩＮＥ版ＰＨＯＴＯを編集する
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void EditVLineCommand(CommandParamBase commandParam)
        {
            // コマンド禁止のためメソッドが呼ばれないと思われる
        }
        #endregion
    }
}
