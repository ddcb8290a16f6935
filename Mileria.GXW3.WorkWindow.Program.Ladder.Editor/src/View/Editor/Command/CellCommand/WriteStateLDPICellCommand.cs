/*
 * Gives this cell kind the same request routing as the LDI and LDP commands in this document:
 * every override forwards its CommandParamBase unchanged to a helper in WriteStateCellCommandBase.
 * Contact-type changes, reverse calculation on a PFN change, single-element device increment and
 * decrement, single-cell argument and comment editing, and device-comment deletion all reach the
 * base class this way. The only local decision is in GetLineContactable, which requires a
 * GetLineContactableCommandParam and answers that a line can always be attached.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    using Mileria.GXW3.Domain.Managed.Grid;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;

    /// <summary>
    /// ラダープログラムの作成（編集中の命令入力）で扱うコマンドの1つです。
    /// ラダーの入力状態を管理します。
    /// </summary>
    internal class WriteStateLDPICellCommand : WriteStateCellCommandBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderProcessor">ローカル管理</param>
        internal WriteStateLDPICellCommand(LadderProcessor ladderProcessor)
            : base(ladderProcessor)
        {
        }

        /// <see cref="WriteStateCellCommandBase.ChangeAB(CommandParamBase)"/> 
        protected override void ChangeAB(CommandParamBase commandParam)
        {
            // Contact-type switching is left to the base helper.
            DoChangeAB(commandParam);
        }

        /// <see cref="WriteStateCellCommandBase.ChangePFN(CommandParamBase)" /> 
        protected override void ChangePFN(CommandParamBase commandParam)
        {
            // The PFN change runs through the base reverse-calculation helper.
            DoReveseCalc(commandParam);
        }

        /// <see cref="WriteStateCellCommandBase.IncrementDevice(CommandParamBase)" /> 
        protected override void IncrementDevice(CommandParamBase commandParam)
        {
            // Only the device of this single element is incremented.
            IncrementDeviceForSingleElement(commandParam);
        }

        /// <see cref="WriteStateCellCommandBase.DecrementDevice(CommandParamBase)" /> 
        protected override void DecrementDevice(CommandParamBase commandParam)
        {
            // Decrements the same single device that IncrementDevice would step up.
            DecrementDeviceForSingleElement(commandParam);
        }

        /// <see cref="WriteStateCellCommandBase.EditArgment(CommandParamBase)" /> 
        protected override void EditArgment(CommandParamBase commandParam)
        {
            // The helper's flag is false, as it is for the LDI and LDP commands.
            DoEditSingleCellArgment(commandParam, false);
        }

        /// <see cref="WriteStateCellCommandBase.SimpleEditComment(CommandParamBase)" /> 
        protected override void SimpleEditComment(CommandParamBase commandParam)
        {
            // Quick comment editing goes straight to the base helper.
            DoSimpleEditComment(commandParam);
        }

        /// <see cref="WriteStateCellCommandBase.EditComment(CommandParamBase)" /> 
        protected override void EditComment(CommandParamBase commandParam)
        {
            // The full comment edit covers this one cell, through the single-cell helper.
            DoEditSingleCellComment(commandParam);
        }

        /// <see cref="WriteStateCellCommandBase.GetLineContactable(CommandParamBase)" /> 
        protected override void GetLineContactable(CommandParamBase commandParam)
        {
            // The parameter type is checked before it is cast and written to.
            if (!(commandParam is GetLineContactableCommandParam))
            {
                // A mismatch is treated as a programming error, not as a user-facing error.
                throw new
                    LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            (commandParam as GetLineContactableCommandParam).IsLineContactable = true;
        }

        /// <see cref="WriteStateCellCommandBase.DeleteDeviceComment(CommandParamBase)" /> 
        protected override void DeleteDeviceComment(CommandParamBase commandParam)
        {
            // The shared base helper deletes the device comment.
            DoDeleteDeviceComment(commandParam);
        }
    }
}
