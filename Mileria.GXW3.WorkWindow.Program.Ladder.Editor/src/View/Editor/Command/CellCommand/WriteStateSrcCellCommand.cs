/*
 * Handles write-mode commands on an SRC instruction cell: stepping its operator symbol up or down,
 * and replacing it through the argument form. Both paths first check that the cell at the current
 * block and grid position is a SrcViewCell. They then compute a new operator string. Only when
 * that string differs from the old one do they write it into the view cell and then call
 * CreateWrapSymbol with it and a cursor originator built from the splitter control. Stepping
 * computes the new string with WrapUtility.IncDecWrapSymbol, while editing reads back the string
 * the argument form holds after ShowForm.
 */
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// ＳＲＣ命令のセルコマンドクラス（書き込みモード）
    /// </summary>
    internal class WriteStateSrcCellCommand : WriteStateCellCommandBase
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderProcessor">処理コントローラ</param>
        internal WriteStateSrcCellCommand(LadderProcessor ladderProcessor) : base(ladderProcessor)
        {
        }

        #endregion

        #region IF メソッド

        /// <summary>
        /// 愛称値を増加させる
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void IncrementDevice(CommandParamBase commandParam)
        {
            // Increment and decrement share IncDecWrap and differ only by the step of +1 or -1.
            IncDecWrap(commandParam, true);
        }

        /// <summary>
        /// 愛称値を減少させる
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void DecrementDevice(CommandParamBase commandParam)
        {
            // Passing false makes IncDecWrap step the symbol by -1.
            IncDecWrap(commandParam, false);
        }

        /// <summary>
        /// 編集アーギュメントを表示する
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void EditArgment(CommandParamBase commandParam)
        {
            #region 引数の型チェック
            // The argument form is reached through EditArgmentCommand, which only
            // EditArgmentCommadParam provides.
            if (!(commandParam is EditArgmentCommadParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            EditArgmentCommadParam param = commandParam as EditArgmentCommadParam;

            // Any other cell type at the current position is treated as a programming error.
            if (!(param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos) is SrcViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            #endregion //引数の型チェック

            SrcViewCell srcCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos) as SrcViewCell;
            //入力されている現在の文字列
            string currentString = srcCell.Operator;
            // 編集アーギュメントダイアログを表示する
            EDIT_ARGMENT argmentType = EDIT_ARGMENT.Device_With_Local;
            // The form opens with the current operator as its text, the Device_With_Local argument
            // type and an empty second string.
            string argmentMode = string.Empty;
            param.EditArgmentCommand.ShowForm(currentString, argmentMode,
                          argmentType, 0);

            #region デバイス文字列が変更されていたら、アクションを作成する。
            // The wait cursor covers reading the result and creating the action, and it is
            // disposed when the using block ends.
            using (new WaitCursor())
            {
                // As in IncDecWrap, the operator is written and the wrap-symbol action is created
                // only when the new string differs from the old value.
                string newString = param.EditArgmentCommand.getLabelDeviceString();
                if (newString != currentString)
                {
                    // The view cell is written first so that CreateWrapSymbol receives the new
                    // text through srcCell.Operator. If the form returns the old string, neither
                    // the cell nor the program changes.
                    srcCell.Operator = newString;
                    m_ladderProcessor.CreateWrapSymbol(
                               param.CurrentBlockID,
                               param.CurrentGridPos,
                               new MoveCursorOriginator(param.SplitterControl),
                               srcCell.Operator);
                }
            }
            #endregion //デバイス文字列が変更されていたら、アクションを作成する。
        }

        /// <summary>
        /// 愛称値を増加又は減少する
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        /// <param name="isIncrement">増減フラグ</param>
        private void IncDecWrap(CommandParamBase commandParam, bool isIncrement)
        {
            #region 引数の型チェック
            // Stepping uses only CellCommandParamBase fields, so increment and decrement accept
            // any parameter of that type.
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            CellCommandParamBase param = commandParam as CellCommandParamBase;

            // The cell is looked up twice, once for this type check and once for the cast below.
            if (!(param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos) is SrcViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            #endregion //引数の型チェック

            // A cell is refused only when IsUnEditable and IsBroken are both set. A cell with just
            // one of these flags still steps.
            SrcViewCell srcCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos) as SrcViewCell;

            //可読ブロック上の変更不可なら処理しない
            if( srcCell.IsUnEditable && srcCell.IsBroken)
            {
                // The application exception reports the element as uneditable, and the operator is
                // left unchanged.
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            // WrapUtility returns the symbol stepped by one in the given direction; if it returns
            // the same string, no action is recorded.
            string wrappedSymbol = WrapUtility.IncDecWrapSymbol(srcCell.Operator, isIncrement ? 1 : -1);
            if (wrappedSymbol != srcCell.Operator)
            {
                // The view cell is updated before CreateWrapSymbol, which receives the new
                // operator from srcCell.Operator.
                srcCell.Operator = wrappedSymbol;
                // The action is recorded at the same block and grid position as the stepped cell.
                m_ladderProcessor.CreateWrapSymbol(
                            param.CurrentBlockID,
                            param.CurrentGridPos,
                            new MoveCursorOriginator(param.SplitterControl),
                            srcCell.Operator);
            }
        }
        #endregion
    }
}
