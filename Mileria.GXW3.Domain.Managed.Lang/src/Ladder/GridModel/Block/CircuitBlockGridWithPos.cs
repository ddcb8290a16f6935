/*
 * Pairs a circuit block grid with a position in it, and GetCell reads that position from the grid,
 * or returns null when no grid is set.
 */
using Mileria.GXW3.Domain.Managed.Grid;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
	public class CircuitBlockGridWithPos
	{
		public CircuitBlockGrid Grid { get; private set; }
		public GridPos Pos { get; private set; }

		public CircuitBlockGridWithPos(CircuitBlockGrid grid, GridPos pos)
		{
			this.Grid = grid;
			this.Pos = pos;
		}

		internal Mileria.GXW3.Domain.Managed.Grid.Cell GetCell()
		{
			if (this.Grid == null) return null;
			return this.Grid.GetCell(this.Pos, false);
		}
	}
}
