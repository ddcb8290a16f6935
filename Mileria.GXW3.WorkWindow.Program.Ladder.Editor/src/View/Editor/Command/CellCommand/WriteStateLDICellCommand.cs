/*
 * Routes each editing request on this cell kind to a shared helper inherited from
 * WriteStateCellCommandBase, passing the CommandParamBase through unchanged. Contact-type
 * switching, reverse calculation, device stepping, argument editing and the comment operations all
 * use the single-cell or single-element variants of those helpers. GetLineContactable is the only
 * override with its own logic: it demands a GetLineContactableCommandParam and always reports that
 * a line may connect to this cell. Requests that are not overridden here keep the base class
 * behaviour.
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
    internal class WriteStateLDICellCommand : WriteStateCellCommandBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderProcessor">ローカル管理</param>
        internal WriteStateLDICellCommand(LadderProcessor ladderProcessor)
            : base(ladderProcessor)
        {
        }

        /// <see cref="WriteStateCellCommandBase.ChangeAB(CommandParamBase)"/> 
        protected override void ChangeAB(CommandParamBase commandParam)
        {
            // Uses the base helper for switching the contact type.
            DoChangeAB(commandParam);
        }

        /// <see cref="WriteStateCellCommandBase.ChangePFN(CommandParamBase)" /> 
        protected override void ChangePFN(CommandParamBase commandParam)
        {
            // The PFN change is done by the base reverse-calculation helper rather than by a
            // handler in this class.
            DoReveseCalc(commandParam);
        }

        /// <see cref="WriteStateCellCommandBase.IncrementDevice(CommandParamBase)" /> 
        protected override void IncrementDevice(CommandParamBase commandParam)
        {
            // Device stepping uses the single-element variant, so only this one cell's device is
            // changed.
            IncrementDeviceForSingleElement(commandParam);
        }

        /// <see cref="WriteStateCellCommandBase.EditComment(CommandParamBase)" /> 
        protected override void EditComment(CommandParamBase commandParam)
        {
            // Opens comment editing for this single cell through the base helper.
            DoEditSingleCellComment(commandParam);
        }

        /// <see cref="WriteStateCellCommandBase.DecrementDevice(CommandParamBase)" /> 
        protected override void DecrementDevice(CommandParamBase commandParam)
        {
            // Mirrors IncrementDevice, stepping the same single device the other way.
            DecrementDeviceForSingleElement(commandParam);
        }

        /// <see cref="WriteStateCellCommandBase.EditArgment(CommandParamBase)" /> 
        protected override void EditArgment(CommandParamBase commandParam)
        {
            // Passes false as the helper's flag, the same value the LDP and LDPI commands in this
            // document pass.
            DoEditSingleCellArgment(commandParam, false);
        }

        /// <see cref="WriteStateCellCommandBase.SimpleEditComment(CommandParamBase)" /> 
        protected override void SimpleEditComment(CommandParamBase commandParam)
        {
            // Quick comment editing is left entirely to the base helper.
            DoSimpleEditComment(commandParam);
        }

        /// <see cref="WriteStateCellCommandBase.GetLineContactable(CommandParamBase)" /> 
        protected override void GetLineContactable(CommandParamBase commandParam)
        {
            // The type is checked before the cast below, so a parameter of any other type stops
            // here instead of reaching the property write.
            if (!(commandParam is GetLineContactableCommandParam))
            {
                // A wrong parameter type is reported as a programming error, not as a user-facing
                // application error.
                throw new
                    LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            (commandParam as GetLineContactableCommandParam).IsLineContactable = true;
        }

        /// <see cref="WriteStateCellCommandBase.DeleteDeviceComment(CommandParamBase)" /> 
        protected override void DeleteDeviceComment(CommandParamBase commandParam)
        {
            // Deletion of the device comment is delegated to the base helper.
            DoDeleteDeviceComment(commandParam);
        }
    }
}
