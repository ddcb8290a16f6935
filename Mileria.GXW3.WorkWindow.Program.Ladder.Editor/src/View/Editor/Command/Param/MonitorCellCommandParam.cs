/*
 * Bundles a monitor view cell, a command view cell and an argument index for a monitor operation
 * on a single cell.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 命令制御用パラメータクラス
    /// </summary>
    internal class MonitorCellCommandParam : CellCommandParamBase
    {
        #region コンストラクター

        public MonitorCellCommandParam(IMonitorViewCell monViewCell, CommandViewCell cmdViewCell, int argIndex)
        {
            ViewCell = monViewCell;
            CmdViewCell = cmdViewCell;
            // The index is stored without checking, so whether it is in range is left to the code
            // that reads it.
            ArgIndex = argIndex;
        }
        #endregion

        #region プロパティ

        internal IMonitorViewCell ViewCell { get; set; }
        internal CommandViewCell CmdViewCell { get; set; }
        internal int ArgIndex { get; set; }

        #endregion
    }
}
