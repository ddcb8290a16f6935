/*
 * Neutralises almost every editing request on this cell kind by overriding it with an empty body.
 * Backspace, contact and PFN changes, storage-type changes, line drawing by keyboard or mouse,
 * column insert and delete, device stepping, cell deletion, argument editing and every circuit or
 * line dialog all return at once, so the ladder is left unchanged and no dialog opens. Unlike the
 * other requests, inserting an inline ST box is rejected with an exception that the caller sees.
 * Requests that are not overridden here, such as GetLineContactable or the comment operations,
 * keep whatever the base class does. To make a request work on this cell, remove or fill in the
 * matching empty override, because the base version is never reached while the override exists.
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
    internal class WriteStateMCCellCommand : WriteStateCellCommandBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderProcessor">ローカル管理</param>
        internal WriteStateMCCellCommand(LadderProcessor ladderProcessor)
            : base(ladderProcessor)
        {
        }

        /// <see cref="WriteStateCellCommandBase.BackSpaceCellCommand(CommandParamBase)"/> 
        protected override void BackSpaceCellCommand(CommandParamBase commandParam)
        {
        }

        /// <see cref="WriteStateCellCommandBase.ChangeAB(CommandParamBase)"/> 
        protected override void ChangeAB(CommandParamBase commandParam)
        {
        }

        /// <see cref="WriteStateCellCommandBase.ChangePFN(CommandParamBase)" /> 
        protected override void ChangePFN(CommandParamBase commandParam)
        {
        }

        /// <see cref="WriteStateCellCommandBase.ChangeStrageType(CommandParamBase)" /> 
        protected override void ChangeStrageType(CommandParamBase commandParam)
        {
        }

        /// <see cref="WriteStateCellCommandBase.EditLineCommand(CommandParamBase)" /> 
        protected override void EditLineCommand(CommandParamBase commandParam)
        {
        }

        /// <see cref="WriteStateCellCommandBase.EditLinesCommand(CommandParamBase)" /> 
        protected override void EditLinesCommand(CommandParamBase commandParam)
        {
        }

        /// <see cref="WriteStateCellCommandBase.InsertCol(CommandParamBase)" /> 
        protected override void InsertCol(CommandParamBase commandParam)
        {
        }

        /// <see cref="WriteStateCellCommandBase.EditVLineCommand(CommandParamBase)" /> 
        protected override void EditVLineCommand(CommandParamBase commandParam)
        {
        }

        /// <see cref="WriteStateCellCommandBase.EditArgment(CommandParamBase)" /> 
        protected override void EditArgment(CommandParamBase commandParam)
        {
            // 引数等入力が選択された場合は何も処理を行わない
        }

        /// <see cref="WriteStateCellCommandBase.InsertInlineSTBox" />
        protected override void InsertInlineSTBox(CommandParamBase commandParam)
        {
            // This is the one request here that is reported rather than silently ignored. The
            // thrown CIRCUIT_ELEMENT_UNEDITABLE application exception propagates to the caller,
            // which is expected to handle it as a user-facing error.
            throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);            
        }

        /// <see cref="WriteStateCellCommandBase.ShowCircuitDialog(CommandParamBase)" /> 
        protected override void ShowCircuitDialog(CommandParamBase commandParam)
        {
        }

        /// <see cref="WriteStateCellCommandBase.ShowEditHlineDlg(CommandParamBase)" /> 
        protected override void ShowEditHlineDlg(CommandParamBase commandParam)
        {
        }

        /// <see cref="WriteStateCellCommandBase.ShowDeleteHlineDlg(CommandParamBase)" /> 
        protected override void ShowDeleteHlineDlg(CommandParamBase commandParam)
        {
        }

        /// <see cref="WriteStateCellCommandBase.ShowEditVlineDlg(CommandParamBase)" /> 
        protected override void ShowEditVlineDlg(CommandParamBase commandParam)
        {            
        }

        /// <see cref="WriteStateCellCommandBase.ShowDeleteVlineDlg(CommandParamBase)" /> 
        protected override void ShowDeleteVlineDlg(CommandParamBase commandParam)
        {
        }

        /// <see cref="WriteStateCellCommandBase.ShowNewCircuitDialog(CommandParamBase)" /> 
        protected override void ShowNewCircuitDialog(CommandParamBase commandParam)
        {
        }

        /// <see cref="WriteStateCellCommandBase.DeleteCol(CommandParamBase)" /> 
        protected override void DeleteCol(CommandParamBase commandParam)
        {
        }

        /// <see cref="WriteStateCellCommandBase.IncrementDevice(CommandParamBase)" /> 
        protected override void IncrementDevice(CommandParamBase commandParam)
        {
        }

        /// <see cref="WriteStateCellCommandBase.DecrementDevice(CommandParamBase)" /> 
        protected override void DecrementDevice(CommandParamBase commandParam)
        {
        }

        /// <see cref="WriteStateCellCommandBase.DeleteCircuitCell(CommandParamBase)" /> 
        protected override void DeleteCircuitCell(CommandParamBase commandParam)
        {
        }

        /// <see cref="WriteStateCellCommandBase.EditLineMouseCommand(CommandParamBase)" /> 
        protected override void EditLineMouseCommand(CommandParamBase commandParam)
        {
        }
    }
}
