/*
 * Single-cell grid that holds a function cell at position (0,0). Every other position yields a
 * HiddenCell referring back to that cell.
 */
namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
    public class FunctionGrid : PouGrid
    {
        public FunctionGrid(CircuitModel.Grid.Function function) : base(new LadderCell.FunctionCell(function))
        {
        }

        public CircuitModel.Grid.Function Function
        {
            get { return Cell.Pou as CircuitModel.Grid.Function; }
        }

        /// <summary>
        /// A new HiddenCell is created on each call, so two calls for the same position off the
        /// origin return distinct objects.
        /// </summary>
        public override Mileria.GXW3.Domain.Managed.Grid.Cell GetCell(Mileria.GXW3.Domain.Managed.Grid.GridPos pos)
        {
            if (pos.IsPos(0, 0))
            {
                return Cell;
            }
            else
            {
                return new LadderCell.HiddenCell(Cell);
            }
        }
    }
}
