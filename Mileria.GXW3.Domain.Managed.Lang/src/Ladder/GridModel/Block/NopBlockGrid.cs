/*
 * Presents a single NopCell as a fixed block. Id reads and writes the Nop's id, and Dimension is
 * the cell's own. GetCell returns the cell at (0,0) and a new HiddenCell at any other position.
 */
using System;

using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
	public class NopBlockGrid : FixedCellLadderBlockGrid
	{
		public NopCell Cell;

		public override Id Id { get { return Cell.Nop.Id; } set { Cell.Nop.Id = value; } }

		public override GridDim Dimension { get { return Cell.Dimension; } set { Cell.Dimension = value; } }

		public NopBlockGrid(Nop nop, GridDim dim)
		{
			this.Cell = new NopCell(nop, dim);
		}

		public override LadderCellBase GetCell(GridPos pos, bool bFBBoxResident = false)
		{
			if (pos.IsPos(0, 0)) return Cell;
			return new HiddenCell(Cell);
		}

		public override int GetHashCode()
		{
			if (Cell != null) return Cell.GetHashCode();
			return 0;
		}

		/// <summary>
		/// Compares the dimensions first and then the cells, treating two null cells as equal;
		/// GetHashCode uses the cell, or 0 when there is none.
		/// </summary>
		public override bool Equals(object obj)
		{
			NopBlockGrid that = obj as NopBlockGrid;

			return that != null && Dimension.Equals(that.Dimension) &&
				((Cell == null && that.Cell == null) || (Cell != null && that.Cell != null && Cell.Equals(that.Cell)));
		}
	}
}
