/*
 * Wraps one FunctionBlockCell as a PouGrid: the cell itself answers at (0,0), and every other
 * position gets a fresh HiddenCell pointing to it, with no bounds check.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
	public class FunctionBlockGrid : PouGrid
	{
		public FunctionBlock FunctionBlock { get { return this.Cell.Pou as FunctionBlock; } }

		public FunctionBlockGrid(FunctionBlock functionBlock) : base(new FunctionBlockCell(functionBlock))
		{
		}

		public override Cell GetCell(GridPos pos)
		{
			if (pos.IsPos(0, 0)) return Cell;
			return new HiddenCell(Cell);
		}
	}
}
