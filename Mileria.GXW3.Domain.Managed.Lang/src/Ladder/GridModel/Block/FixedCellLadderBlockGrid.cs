/*
 * Turns cell editing into no-ops, so subclasses keep only the cells they build themselves and
 * callers' edits are silently ignored.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
	public abstract class FixedCellLadderBlockGrid : SimpleLadderBlockGrid
	{
		public override void SetCell(GridPos pos, LadderCellBase cell){ }
		public override void DeleteCell(GridPos pos){ }
		public override void ClearCells() { }
	}
}
