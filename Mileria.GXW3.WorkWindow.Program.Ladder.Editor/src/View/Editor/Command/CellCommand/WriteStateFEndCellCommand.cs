/*
 * Refuses column deletion on an FEND cell in write state and leaves every other command to
 * WriteStateCellCommandBase.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// (UC)線モード時に、FENDCellコマンド
    /// </summary>
    class WriteStateFEndCellCommand : WriteStateCellCommandBase
    {
        internal WriteStateFEndCellCommand (LadderProcessor ladderProcessor) : base(ladderProcessor)
        {

        }

        /// <summary>
        /// (UC)列削除(エラー)
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void DeleteCol(Param.CommandParamBase commandParam)
        {
            // Uses CANT_EXEC_CELL_ERROR like the coil cell rather than the END cell's code, and
            // InsertCol is not overridden here.
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
        }
    }
}
