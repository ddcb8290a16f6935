/*
 * Overrides only two requests for this cell kind and leaves everything else to
 * WriteStateCellCommandBase. A PFN change goes to the reverse-calculation helper, and
 * GetLineContactable validates its parameter type and then always answers that a line can be
 * attached.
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
    internal class WriteStateMEPCellCommand : WriteStateCellCommandBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderProcessor">ローカル管理</param>
        internal WriteStateMEPCellCommand(LadderProcessor ladderProcessor)
            : base(ladderProcessor)
        {
        }

        /// <see cref="WriteStateCellCommandBase.ChangePFN(CommandParamBase)" /> 
        protected override void ChangePFN(CommandParamBase commandParam)
        {
            // Uses the base reverse-calculation helper for the PFN change.
            DoReveseCalc(commandParam);
        }

        /// <see cref="WriteStateCellCommandBase.GetLineContactable(CommandParamBase)" /> 
        protected override void GetLineContactable(CommandParamBase commandParam)
        {
            // Guards the cast below; only a GetLineContactableCommandParam gets through.
            if (!(commandParam is GetLineContactableCommandParam))
            {
                // A mismatched parameter is reported as a programming error.
                throw new
                    LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            (commandParam as GetLineContactableCommandParam).IsLineContactable = true;
        }
    }
}
