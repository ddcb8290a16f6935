/*
 * Routes editing commands on a step-number cell in write mode by overriding the base command
 * hooks. Most overrides ignore their parameter and throw at once: cell edits fail with
 * CANT_EXEC_CELL_ERROR and line dialogs with CANT_SHOW_LINE_DLG_ERROR. The two overrides that do
 * real work first check the parameter type and raise a PROGRAMMING_ERROR system exception on a
 * mismatch. Only the inline ST box path writes to the ladder, through the LadderProcessor held by
 * the base class.
 */
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Converter.Managed;
using static Mileria.GXW3.Controller.Print.Managed.PrintCtrl;
using Mileria.GXW3.Controller.RealTimeMonitor.Managed;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// Write-state command for step-number cells. Circuit, column and line operations are refused.
    /// Contact queries always answer true, and an inline ST box can be inserted.
    /// </summary>
    internal class WriteStateStepNoCellCommand : WriteStateCellCommandBase
    {
        #region [public method]

        /// <summary>
        /// The processor is passed to the base class, which keeps it as m_ladderProcessor;
        /// InsertInlineSTBox is the only method in this class that uses it.
        /// </summary>
        internal WriteStateStepNoCellCommand(LadderProcessor ladderProcessor)
            : base(ladderProcessor)
        {
        }

        #endregion
        #region [protected method]

        /// <summary>
        /// The parameter is never examined, so the refusal is the same whatever the cursor position
        /// or dialog type.
        /// </summary>
        protected override void ShowCircuitDialog(CommandParamBase commandParam)
        {
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
        }

        /// <summary>
        /// Creating a new circuit is refused with the same code as opening an existing one.
        /// </summary>
        protected override void ShowNewCircuitDialog(CommandParamBase commandParam)
        {
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
        }

        /// <summary>
        /// Column insert and delete raise the same code as the circuit dialogs, so one handler for
        /// CANT_EXEC_CELL_ERROR covers all four refusals.
        /// </summary>
        protected override void InsertCol(CommandParamBase commandParam)
        {
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
        }

        protected override void DeleteCol(CommandParamBase commandParam)
        {
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
        }

        /// <summary>
        /// The four line-dialog overrides use a separate code, so a caller can tell a refused line
        /// dialog from a refused cell edit.
        /// </summary>
        protected override void ShowEditHlineDlg(CommandParamBase commandParam)
        {
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
        }

        protected override void ShowDeleteHlineDlg(CommandParamBase commandParam)
        {
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
        }

        protected override void ShowEditVlineDlg(CommandParamBase commandParam)
        {
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
        }

        protected override void ShowDeleteVlineDlg(CommandParamBase commandParam)
        {
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
        }

        /// <summary>
        /// Intentionally does nothing on a step-number cell.
        /// </summary>
        protected override void EditVLineCommand(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// コンタクトOK/NGの状態を得る
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void GetLineContactable(CommandParamBase commandParam)
        {
            // チェック
            if (!(commandParam is GetLineContactableCommandParam))
            {
                // The type check must come first: the as-cast below would give null for any other
                // parameter type, and setting IsLineContactable on it would then fail with a null
                // reference.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            //状態を取得する
            GetLineContactableCommandParam getLineContactableCommandParam = commandParam as GetLineContactableCommandParam;
            // A step-number cell always reports that it can be connected to a line. No cell state
            // is consulted.
            getLineContactableCommandParam.IsLineContactable = true;
        }

        /// <summary>
        /// Inline ST Box
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void InsertInlineSTBox(CommandParamBase commandParam)
        {
            if (!(commandParam is CellCommandParamBase))
            {
                // A wrong parameter type is reported as a system error rather than an application
                // error, unlike the refusals above.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // Only the row is taken from the cursor. For example, a cursor at column 5, row 3
            // yields GridPos(Col_StepNum_Cell, 3), which is passed with the current block ID to
            // CreateIST.
            CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;
            // The box is always placed in the step-number column of the current row, whatever
            // column the cursor is in.
            m_ladderProcessor.CreateIST(cellCommandParam.CurrentBlockID,
                                                  new GridPos(LadderEditorDefine.Col_StepNum_Cell, cellCommandParam.CurrentGridPos.Row),
                                                  new MoveCursorOriginator(cellCommandParam.SplitterControl));
        }
        #endregion
    }
}
