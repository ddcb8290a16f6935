using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Cache;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Cache.PouDefineImage;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// Function-cell command for the write state. Each override first checks that the parameter is
    /// the type it needs and throws a programming error if not, so callers must pass the matching
    /// parameter subclass.
    /// </summary>
    internal class WriteStateFunctionCellCommand : WriteStateCellCommandBase
    {
        /// <summary>
        /// This format string is not read by any member of this class.
        /// </summary>
        private readonly string indexer_pos_format = "0000000000.00000000";         
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ladderProcessor"></param>
        internal WriteStateFunctionCellCommand(LadderProcessor ladderProcessor)
            : base(ladderProcessor)
        {

        }
        /// <summary>
        /// A/B反転
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ChangeAB(CommandParamBase commandParam)
        {
            // A null parameter means the caller dispatched wrongly. It is reported as a
            // programming error, not as a user-facing message.
            if (commandParam == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // ChangeAB needs the rectangles, dialog control and selection from
            // ChangeTypeCommandParam. Any other parameter type is rejected before its properties
            // are read.
            if (!(commandParam is ChangeTypeCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            var changeTypeParam = commandParam as ChangeTypeCommandParam;

            // The cell is read before the dialog is built, so an uneditable element is refused
            // before any dialog work starts.
            var currentViewCell = changeTypeParam.LadderViewModel.GetCell(changeTypeParam.CurrentBlockID, changeTypeParam.CurrentGridPos);

            // 初期化編集不可かつ編集中の回路の場合、回路部品を削除・挿入・変更不可とする
            if (currentViewCell.IsUnEditable && currentViewCell.IsBroken)
            {
                // 回路素子は編集できません。
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            // The dialog parameter is built before the image cache is filled. It carries the cell
            // and program rectangles used to place the selector.
            FollowCellDialogParam followCellDialogParam = new FollowCellDialogParam(m_ladderProcessor, changeTypeParam.LadderViewModel, changeTypeParam.PlatformAdapter, changeTypeParam.PouId, changeTypeParam.CurrentBlockID, changeTypeParam.CurrentGridPos, new MoveCursorOriginator(changeTypeParam.SplitterControl), changeTypeParam.CellRectangle, changeTypeParam.LadderProgramRectangle);

            //ダイアログ表示呼び出し
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // The function definition list is fetched on every call, so the image cache reflects
            // the current definitions and cell size.
            List<PouDefineData> funDefineList;
            changeTypeParam.PlatformAdapter.GetFunDefineList(out funDefineList);
            // Images are generated at the current cell width, height and font. A change in zoom or
            // font therefore yields images sized for this display.
            Singleton<FunDefineImageDataBase>.Instance.CreatePouImageData(changeTypeParam.CellRectangle.Width, changeTypeParam.CellRectangle.Height, changeTypeParam.SplitterControl.Font, funDefineList);

            // The wait cursor is reset before the modal dialog opens; otherwise it would stay on
            // while the user works in the selector.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            // The dialog is modal, so this call returns only after the selector closes.
            changeTypeParam.DialogControl.ShowCircuitEditDialog(DialogType.FUNSelector, DialogMode.MODAL, followCellDialogParam, null);

            // Selection is refreshed after the dialog closes, because the edit may have changed
            // the row layout.
            changeTypeParam.SelectCell.SelectAfterRowEdit();
        }

        /// <summary>
        /// FB/FUN定義の変更反映
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void UpdateFbFun(CommandParamBase commandParam)
        {
            // A null parameter is a caller error, the same as in ChangeAB.
            if (commandParam == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // The class name UpdateFbFunCommadParam is used as it stands.
            if (!(commandParam is UpdateFbFunCommadParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // The type was checked above, so this cast cannot yield null.
            UpdateFbFunCommadParam updateFbFunCommadParam = commandParam as UpdateFbFunCommadParam;

            // The cell is read first so the editability check runs before any model lookup.
            var cellViewCell = updateFbFunCommadParam.LadderViewModel.GetCell(updateFbFunCommadParam.CurrentBlockID, updateFbFunCommadParam.CurrentGridPos);

            // 初期化編集不可かつ編集中の回路の場合、回路部品を削除・挿入・変更不可とする
            if (cellViewCell.IsUnEditable && cellViewCell.IsBroken)
            {
                // 回路素子は編集できません。
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
            // セルから関数名を取得
            if (updateFbFunCommadParam.CurrentBlockID == null || !(cellViewCell is FunctionViewCell))
            {
                // A missing block ID, or a cell that is not a function cell, means the command was
                // routed wrongly. It is a programming error, not a user error.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // Only function cells inside a PouCompositeGrid block are handled here.
            Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid block = updateFbFunCommadParam.LadderViewModel.LadderModel.GetLadderBlock(updateFbFunCommadParam.CurrentBlockID);

            if (!(block is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid))
            {
                // Any other block type cannot hold a function call, so it is treated as a routing
                // error.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // セルから関数名を取得
            string strViewCellFunctionName = (cellViewCell as FunctionViewCell).DataName;

            // モデルから関数定義情報取得
            Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.PouDef findFunctionDef = updateFbFunCommadParam.PlatformAdapter.GetFunctionDef(strViewCellFunctionName);
            // A function name with no current definition is shown to the user as an application
            // error, not a programming error.
            if (findFunctionDef == null)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.Error_Not_Found_FbFun_Define);
            }

            // 変数更新チェック
            if (!VariableUpdateCheck(block as Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid, findFunctionDef, updateFbFunCommadParam))
            {
                // When the variable check fails, the method returns quietly and the cell is left
                // unchanged.
                return;
            }

            // The restore runs only after every check has passed. The cursor originator lets the
            // processor move the cursor as part of the edit.
            m_ladderProcessor.UndefineFunRestore(updateFbFunCommadParam.CurrentBlockID, cellViewCell, new MoveCursorOriginator(updateFbFunCommadParam.SplitterControl));
        }

        /// <summary>
        /// FBダイアログ表示
        /// <param name="commandParam">FBダイアログ表示判断</param>
        /// </summary>
        protected override void ShowCircuitDialog(CommandParamBase commandParam)
        {
            // Showing the dialog and creating a new box both go to the same program-editor
            // display.
            DoShowProgramEditor(commandParam);
        }

        /// <summary>
        /// 新規回路ボックス作成
        /// <param name="commandParam">新規回路ボックス作成判断</param>
        /// </summary>
        protected override void ShowNewCircuitDialog(CommandParamBase commandParam)
        {
            // Shares the path used by ShowCircuitDialog.
            DoShowProgramEditor(commandParam);
        }

        /// <summary>
        /// プログラム編集
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ShowProgramEditor(CommandParamBase commandParam)
        {
            // The split variant is used here, unlike the two dialog commands above.
            DoSplitShowProgramEditor(commandParam);
        }

        /// <summary>
        /// FBの入力ピンの追加
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void FBPinAdd(CommandParamBase commandParam)
        {
            // Pin editing needs the block ID and splitter from EditCellCommandParam.
            if (commandParam == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            if (!(commandParam is EditCellCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            var ins = commandParam as EditCellCommandParam;
            // The true flag adds an input pin to the block at CurrentBlockID.
            m_ladderProcessor.EditFBPin(true, ins.CurrentBlockID, new MoveCursorOriginator(ins.SplitterControl));
        }

        /// <summary>
        /// FBの入力ピンの削除
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void FBPinDelete(CommandParamBase commandParam)
        {
            if (commandParam == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            if (!(commandParam is EditCellCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            var ins = commandParam as EditCellCommandParam;
            // The false flag removes a pin.
            m_ladderProcessor.EditFBPin(false, ins.CurrentBlockID, new MoveCursorOriginator(ins.SplitterControl));

            // Only deletion re-selects the cell afterwards, because the block may have shrunk
            // under the cursor.
            ins.SelectCell.SelectAfterRowEdit();
        }
    }
}
