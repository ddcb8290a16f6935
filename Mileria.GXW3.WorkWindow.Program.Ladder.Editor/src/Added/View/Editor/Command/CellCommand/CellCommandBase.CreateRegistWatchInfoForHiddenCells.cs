// Written from its callers: ConvertViewCellToRegistWatchInfo (CellCommandBase.7.cs) calls it for a
// broken function or function block, next to the helpers GetHiddenArgCells and
// VariableToRegistWatchInfo that nothing else calls.
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    internal partial class CellCommandBase
    {
        /// <summary>
        /// Adds watch entries for the variables of the argument cells that the view does not show:
        /// the circuit-block arguments of the block's POU that lie past the argument columns
        /// (inputs from the boundary column on, outputs beyond it). A block that is not a POU
        /// composite has no such cells and adds nothing.
        /// </summary>
        private void CreateRegistWatchInfoForHiddenCells(RegistWatchCommandParam param, LadderBlockGrid blockGrid, ref List<ST_AUTO_REGIST_INFO> registInfo)
        {
            PouCompositeGrid pouGrid = blockGrid as PouCompositeGrid;
            if (null == pouGrid)
            {
                return;
            }

            // The same column count the editor hands its processor (LDEditorGridModel.GetColCount).
            int colSize = (param.SplitterControl.ActivePane as LDEditorGridControl).EditorGridModel.GetColCount();
            List<Mileria.GXW3.Domain.Managed.Grid.Cell> hiddenCells = GetHiddenArgCells(colSize, pouGrid.InGrids, true);
            hiddenCells.AddRange(GetHiddenArgCells(colSize, pouGrid.OutGrids, false));

            IEnumerable<Mileria.GXW3.Domain.Managed.Lang.Variable> variables = hiddenCells
                .OfType<ElementCell>()
                .Where(cell => null != cell.Element)
                .SelectMany(cell => cell.Element.Args.OfType<CircuitElementVariableArg>())
                .Select(arg => arg.Variable)
                .Where(variable => null != variable);

            VariableToRegistWatchInfo(param, variables, ref registInfo);
        }
    }
}
