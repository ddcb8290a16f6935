/*
 * Handles cell commands for a DstViewCell in write state, whose editable value is the wrap symbol
 * held in its Operator string. Incrementing and decrementing both go through IncDecWrap. It steps
 * the symbol with WrapUtility and, if the symbol changed, stores it on the cell and asks the
 * LadderProcessor to create the wrap symbol at that position. Argument editing opens the argument
 * form seeded with the current symbol. When the form returns a different string, it follows the
 * same path: store the value, then create. The cell always reports itself as line-contactable.
 */
using System;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using System.ComponentModel;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// 線モード時に、DstCellコマンド
    /// </summary>
    class WriteStateDstCellCommand : WriteStateCellCommandBase
    {
        internal WriteStateDstCellCommand(LadderProcessor ladderProcessor) : base(ladderProcessor)
        {

        }

        /// <summary>
        /// (UC)線属性編集引数取得
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void GetLineContactable(Param.CommandParamBase commandParam)
        {
            // The param type check is the only failure; in this state every Dst cell is reported
            // as line-contactable.
            if (!(commandParam is Param.GetLineContactableCommandParam))
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            (commandParam as Param.GetLineContactableCommandParam).IsLineContactable = true;
        }

        /// <summary>
        /// (UC)デバイス増加
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void IncrementDevice(Param.CommandParamBase commandParam)
        {
            // true steps the wrap symbol by +1, while DecrementDevice passes false for a step of
            // -1.
            this.IncDecWrap(commandParam, true);
        }

        /// <summary>
        /// (UC)デバイス減少
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void DecrementDevice(Param.CommandParamBase commandParam)
        {
            this.IncDecWrap(commandParam, false);
        }

        /// <summary>
        /// (UC)直接入力モードでセル引数編集
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void EditArgment(Param.CommandParamBase commandParam)
        {
            // Only EditArgmentCommadParam carries the EditArgmentCommand form used below.
            if (!(commandParam is Param.EditArgmentCommadParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            Param.EditArgmentCommadParam param = commandParam as Param.EditArgmentCommadParam;

            Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.ViewCell viewCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);
            // The is test also rejects a null cell, so no separate null check is needed.
            if (!(viewCell is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.DstViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.DstViewCell dstCell = viewCell as Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.DstViewCell;
            
            // The current operator is kept so it can be compared with the form's result once the
            // form returns.
            string currentArgment = dstCell.Operator;

            // Device_With_Local is the input kind the form is opened with.
            View.Editor.Command.IF.EDIT_ARGMENT eDIT_ARGMENT =
                View.Editor.Command.IF.EDIT_ARGMENT.Device_With_Local;

            // The device string given to the form is always empty here; only the current operator
            // seeds the form.
            string currentDevice = string.Empty;

            // The form's result is read after this call through getLabelDeviceString; the trailing
            // 0 is passed as it stands.
            param.EditArgmentCommand.ShowForm(
                currentArgment,
                currentDevice,
                eDIT_ARGMENT,
                0);

            // An unchanged or cancelled edit leaves the wrap symbol as it is.
            if (param.EditArgmentCommand.getLabelDeviceString() == currentArgment)
            {
                return;
            }
            
            // The wait cursor is disposed when the using block ends, after the symbol has been
            // written.
            using (WaitCursor waitCursor = new WaitCursor())
            {
                // The cell's Operator is updated before CreateWrapSymbol, and that same value is
                // what the processor receives.
                dstCell.Operator = param.EditArgmentCommand.getLabelDeviceString();

                m_ladderProcessor.CreateWrapSymbol(param.CurrentBlockID,
                    param.CurrentGridPos,
                    new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento.MoveCursorOriginator(
                        param.SplitterControl),
                    dstCell.Operator);
            }
        }

        /// <summary>
        /// DstViewCell用増減
        /// </summary>
        /// <param name="commandParam"></param>
        /// <param name="isIncrement"></param>
        private void IncDecWrap(
          Param.CommandParamBase commandParam,
          bool isIncrement)
        {
            // Any param deriving from CellCommandParamBase is accepted, since only the view model,
            // the cursor position and the splitter control are used.
            if (!(commandParam is Param.CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            Param.CellCommandParamBase param = commandParam as Param.CellCommandParamBase;

            Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.ViewCell cell =
                param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);
            if (!(cell is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.DstViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.DstViewCell dstCell =
                cell as Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.DstViewCell;

            // Only a cell that is both uneditable and broken is refused with an application error;
            // either flag alone lets the step go ahead.
            if (dstCell.IsUnEditable && dstCell.IsBroken)
            {
                throw new LDApplicationException(
                    LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            //  ラベル文字列を加減算
            String newLabel = WrapUtility.IncDecWrapSymbol(dstCell.Operator, isIncrement ? 1 : -1);
            // When the stepped label equals the current one, the cell is left untouched and the
            // processor is not called.
            if (newLabel != dstCell.Operator)
            {
                dstCell.Operator = newLabel;

                // This mirrors the write in EditArgment: the cell is updated first, then the
                // processor receives the new symbol along with a fresh MoveCursorOriginator.
                m_ladderProcessor.CreateWrapSymbol(param.CurrentBlockID,
                    param.CurrentGridPos,
                    new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento.MoveCursorOriginator(
                        param.SplitterControl),
                    dstCell.Operator);
            }
        }
    }
}
