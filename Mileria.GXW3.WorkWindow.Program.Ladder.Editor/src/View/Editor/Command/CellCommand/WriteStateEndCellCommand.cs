/*
 * Refuses both column insertion and column deletion on an END cell in write state with the
 * application error CIRCUIT_ELEMENT_UNEDITABLEEND, while reporting the cell as line-contactable.
 * Every other command uses the implementation in WriteStateCellCommandBase.
 */
using System;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// 線モード時に、EndCellコマンド
    /// </summary>
    class WriteStateEndCellCommand : WriteStateCellCommandBase
    {
        internal WriteStateEndCellCommand (LadderProcessor ladderProcessor) : base(ladderProcessor)
        {

        }

        /// <summary>
        /// (UC)列挿入(エラー)
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void InsertCol(Param.CommandParamBase commandParam)
        {
            // Insertion and deletion throw the same error code, so any column change at this cell
            // produces one and the same application error.
            throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLEEND);
        }

        /// <summary>
        /// (UC)列削除(エラー)
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void DeleteCol(Param.CommandParamBase commandParam)
        {
            throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLEEND);
        }

        /// <summary>
        /// (UC)線属性編集引数取得
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void GetLineContactable(Param.CommandParamBase commandParam)
        {
            // The only failure is a param of the wrong type; any correct param gets true.
            if (!(commandParam is Param.GetLineContactableCommandParam))
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            (commandParam as Param.GetLineContactableCommandParam).IsLineContactable = true;
        }
    }
}
