using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Converter.Managed;
using static Mileria.GXW3.Controller.Print.Managed.PrintCtrl;
using Mileria.GXW3.Controller.RealTimeMonitor.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// Write状態でタイマ・カウンタセルのコマンド
    /// </summary>
    internal class WriteStateTimerCellCommand : WriteStateCellCommandBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal WriteStateTimerCellCommand(LadderProcessor ladderProcessor)
            : base(ladderProcessor)
        {
        }

        /// <summary>
        /// デバイス列削除
        /// </summary>
        /// <param name="commandParam">パラメータ</param>
        protected override void DeleteCol(CommandParamBase commandParam)
        {
            // Device columns cannot be removed from a timer or counter cell, so the request fails
            // with CANT_EXEC_CELL_ERROR.
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
        }

        /// <summary>
        /// 定数のインクリメント指示コマンド
        /// </summary>
        /// <param name="commandParam">パラメータ</param>
        protected override void IncrementDevice(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// 定数のデクリメント指示コマンド
        /// </summary>
        /// <param name="commandParam">パラメータ</param>
        protected override void DecrementDevice(CommandParamBase commandParam)
        {

        }

    }
}
