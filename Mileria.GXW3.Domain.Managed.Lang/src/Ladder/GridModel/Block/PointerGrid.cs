/*
 * Keeps PointerCells in a single column, keyed by position. SetCell rejects any other cell type
 * and grows the row count to cover the new cell, while DeleteCell never shrinks it. Lookups of
 * empty positions return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
	public class PointerGrid : AbstractGrid
	{
		public Dictionary<GridPos, PointerCell> Cells = new Dictionary<GridPos, PointerCell>();

		public PointerGrid()
		{
			Dimension = new GridDim(1, 0);
		}

		public override Cell GetCell(GridPos pos)
		{
			if (!Cells.ContainsKey(pos)) return null;
			return Cells[pos];
		}

		public PointerCell GetPointerCell(GridPos pos)
		{
			return GetCell(pos) as PointerCell;
		}

		/// <summary>
		/// ColSize is reset to 1 whatever pos.Col is, and RowSize only grows: with RowSize 3, a
		/// 2-row cell at row 4 gives max(3, 4+2) = 6.
		/// </summary>
		public override void SetCell(GridPos pos, Cell cell)
		{
			if (!(cell is PointerCell))
				throw new PointerRequiredException();

			var pc = cell as PointerCell;

			Cells[pos] = pc;

			Dimension = new GridDim(1, Math.Max(Dimension.RowSize, pos.Row + cell.Dimension.RowSize));
		}

		public void SetPointerCell(GridPos pos, PointerCell cell)
		{
			SetCell(pos, cell);
		}

		internal void CopyFrom(PointerGrid that)
		{
			CopyFrom(that, 0, 0, that.Dimension.ColSize, that.Dimension.RowSize);
		}

		/// <summary>
		/// Copies the w by h rectangle at column l, row t, to the origin, so the Dimension set here
		/// can be wider than one column.
		/// </summary>
		internal void CopyFrom(PointerGrid that, int l, int t, int w, int h)
		{
			Clear();

			Dimension = new GridDim(w, h);

			foreach (GridPos pos in that.Cells.Keys)
				if (pos.Col >= l && pos.Col < l + w && pos.Row >= t && pos.Row < t + h)
					Cells.Add(new GridPos(pos.Col - l, pos.Row - t), that.Cells[pos]);
		}

		internal void Clear()
		{
			Cells.Clear();
			Dimension = new GridDim(1, 0);
		}

		internal void DeleteCell(GridPos pos)
		{
			Cells.Remove(pos);
		}

		public override int GetHashCode()
		{
			return Cells.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			PointerGrid that = obj as PointerGrid;

			return that != null && this.Cells.SequenceEqual(that.Cells);
		}
	}
}
