/*
 * Overrides only two requests for this cell kind and leaves every other request to the base class.
 * A PFN change is routed to the reverse-calculation helper, and GetLineContactable checks its
 * parameter type and then reports that a line may connect to this cell.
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
    internal class WriteStateMEFCellCommand : WriteStateCellCommandBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderProcessor">ローカル管理</param>
        internal WriteStateMEFCellCommand(LadderProcessor ladderProcessor)
            : base(ladderProcessor)
        {
        }

        /// <see cref="WriteStateCellCommandBase.ChangePFN(CommandParamBase)" /> 
        protected override void ChangePFN(CommandParamBase commandParam)
        {
            // The PFN change is done by the shared reverse-calculation helper.
            DoReveseCalc(commandParam);
        }

        /// <see cref="WriteStateCellCommandBase.GetLineContactable(CommandParamBase)" /> 
        protected override void GetLineContactable(CommandParamBase commandParam)
        {
            // The type is checked before the cast, so a parameter of any other type fails here.
            if (!(commandParam is GetLineContactableCommandParam))
            {
                // A wrong parameter type is raised as a programming error.
                throw new
                    LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            (commandParam as GetLineContactableCommandParam).IsLineContactable = true;
        }
    }
}
