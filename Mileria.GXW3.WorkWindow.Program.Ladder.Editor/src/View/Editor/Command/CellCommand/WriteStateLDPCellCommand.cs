/*
 * Sends each editing request on this cell kind to the matching shared helper of
 * WriteStateCellCommandBase, passing the parameter object through unchanged. The PFN change runs
 * as a reverse calculation, device stepping and argument editing act on the single element, and
 * the comment edits go to the single-cell helpers. GetLineContactable validates its parameter type
 * and then sets IsLineContactable to true, so this cell always accepts a line connection.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;

    /// <summary>
    /// ラダープログラムの作成（編集中の命令入力）で扱うコマンドの1つです。
    /// ラダーの入力状態を管理します。
    /// </summary>
    internal class WriteStateLDPCellCommand : WriteStateCellCommandBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderProcessor">ローカル管理</param>
        internal WriteStateLDPCellCommand(LadderProcessor ladderProcessor)
            : base(ladderProcessor)
        {
        }

        /// <see cref="WriteStateCellCommandBase.ChangeAB(CommandParamBase)"/> 
        protected override void ChangeAB(CommandParamBase commandParam)
        {
            // Switching the contact type is handled entirely by the base helper.
            DoChangeAB(commandParam);
        }

        /// <see cref="WriteStateCellCommandBase.ChangePFN(CommandParamBase)" /> 
        protected override void ChangePFN(CommandParamBase commandParam)
        {
            // A PFN change is carried out by the shared reverse-calculation helper.
            DoReveseCalc(commandParam);
        }

        /// <see cref="WriteStateCellCommandBase.IncrementDevice(CommandParamBase)" /> 
        protected override void IncrementDevice(CommandParamBase commandParam)
        {
            // Steps only this cell's device, through the single-element variant.
            IncrementDeviceForSingleElement(commandParam);
        }

        /// <see cref="WriteStateCellCommandBase.EditComment(CommandParamBase)" /> 
        protected override void EditComment(CommandParamBase commandParam)
        {
            // The comment dialog is opened for this one cell only.
            DoEditSingleCellComment(commandParam);
        }

        /// <see cref="WriteStateCellCommandBase.DecrementDevice(CommandParamBase)" /> 
        protected override void DecrementDevice(CommandParamBase commandParam)
        {
            // The counterpart of IncrementDevice, stepping the device in the opposite direction.
            DecrementDeviceForSingleElement(commandParam);
        }

        /// <see cref="WriteStateCellCommandBase.EditArgment(CommandParamBase)" /> 
        protected override void EditArgment(CommandParamBase commandParam)
        {
            // The false flag matches the value used by the LDI and LDPI commands.
            DoEditSingleCellArgment(commandParam, false);
        }

        /// <see cref="WriteStateCellCommandBase.SimpleEditComment(CommandParamBase)" /> 
        protected override void SimpleEditComment(CommandParamBase commandParam)
        {
            // Forwarded as-is to the base quick-comment helper.
            DoSimpleEditComment(commandParam);
        }

        /// <see cref="WriteStateCellCommandBase.GetLineContactable(CommandParamBase)" /> 
        protected override void GetLineContactable(CommandParamBase commandParam)
        {
            // Guards the cast below; any other parameter type fails here.
            if (!(commandParam is GetLineContactableCommandParam))
            {
                // Raised as a programming error because a mismatched parameter means the caller
                // passed the wrong parameter class.
                throw new
                    LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            (commandParam as GetLineContactableCommandParam).IsLineContactable = true;
        }

        /// <see cref="WriteStateCellCommandBase.DeleteDeviceComment(CommandParamBase)" /> 
        protected override void DeleteDeviceComment(CommandParamBase commandParam)
        {
            // The device comment is removed by the shared base helper.
            DoDeleteDeviceComment(commandParam);
        }
    }
}
