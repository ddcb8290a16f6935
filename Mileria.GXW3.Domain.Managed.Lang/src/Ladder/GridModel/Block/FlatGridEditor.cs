/*
 * Edits a FlatGrid in place. The Max* helpers scan the cell keys, StretchCol widens the grid, and
 * the Insert* methods open an empty column or row by moving every entry at or after the insertion
 * point one step right or down. Keys are copied to a list first, because a Dictionary cannot
 * change while it is being enumerated. Moved entries are gathered in a separate dictionary and
 * re-added afterwards, so shifted keys never collide with ones not yet moved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
	public class FlatGridEditor
	{
		/// <summary>
		/// Must be set before any other member is called, because every method dereferences it.
		/// </summary>
		public FlatGrid FlatGrid { get; set; }

		public FlatGridEditor(FlatGrid flatGrid = null)
		{
			this.FlatGrid = flatGrid;
		}

		/// <summary>
		/// Returns 0 for an empty grid, the same result as when the cells sit only in column 0.
		/// </summary>
		public int MaxCellCol()
		{
			int maxCol = 0;
			foreach (GridPos pos in FlatGrid.Cells.Keys)
				if (pos.Col > maxCol) maxCol = pos.Col;
			return maxCol;
		}

		public int MaxCellRow()
		{
			int maxRow = 0;
			foreach (GridPos pos in FlatGrid.Cells.Keys)
			{
				if (pos.Row > maxRow) maxRow = pos.Row;
			}
			return maxRow;
		}

		public int MaxColInRow(int row)
		{
			int max = 0;
			foreach (GridPos pos in FlatGrid.Cells.Keys)
			{
				if (pos.Row == row && pos.Col > max) max = pos.Col;
			}
			return max;
		}

		/// <summary>
		/// Grows only when colSize reaches the current width, and then rounds up to the next
		/// multiple of requestedWidth past colSize: colSize 10 with width 4 gives (10/4+1)*4 = 12,
		/// and colSize 8 also gives 12. requestedWidth must be non-zero.
		/// </summary>
		public void StretchCol(int colSize, int requestedWidth)
		{
			if (colSize >= FlatGrid.Dimension.ColSize)
				FlatGrid.Dimension = new GridDim(((colSize / requestedWidth) + 1) * requestedWidth, FlatGrid.Dimension.RowSize);
		}

		public void StretchCol(int colSize)
		{
			if (colSize >= FlatGrid.Dimension.ColSize)
				FlatGrid.Dimension = new GridDim(colSize, FlatGrid.Dimension.RowSize);
		}

		/// <summary>
		/// Widens the grid to fit one more column past the rightmost cell and shifts only the
		/// cells; Connected and DiffForSrcDst stay as they were.
		/// </summary>
		public void InsertCol(int col, int requestedWidth)
		{
			// 編集中モードにして再描画を抑制しながら編集中
			FlatGrid.StartBatchEdit();

			int maxCol = MaxCellCol();
			StretchCol(maxCol + 1, requestedWidth);

			Dictionary<GridPos, Cell> newCells = new Dictionary<GridPos, Cell>();

			List<GridPos> targetPoss = new List<GridPos>();

			foreach (GridPos pos in FlatGrid.Cells.Keys)
			{
				targetPoss.Add(pos);
			}

			foreach (GridPos pos in targetPoss)
			{
				if (pos.Col >= col)
				{
					// 指定された列の後ろにあるCellをすべて1つずらす
					newCells[new GridPos(pos.Col + 1, pos.Row)] = FlatGrid.Cells[pos];
					// 古い一つずらす前のCellは取り除く
					FlatGrid.Cells.Remove(pos);
				}
			}

			// 取り除いていたyCellを改めて追加する
			foreach (GridPos pos in newCells.Keys)
				FlatGrid.Cells.Add(pos, newCells[pos]);

			FlatGrid.EndBatchEdit();
		}

		public void InsertCol(int col)
		{
			// 編集中モードにして再描画を抑制しながら編集中
			FlatGrid.StartBatchEdit();

			// Always widens by exactly one column, because ColSize+1 always passes StretchCol's
			// test.
			StretchCol(FlatGrid.Dimension.ColSize + 1);

			Dictionary<GridPos, Cell> newCells = new Dictionary<GridPos, Cell>();

			List<GridPos> targetPoss = new List<GridPos>();

			foreach (GridPos pos in FlatGrid.Cells.Keys)
			{
				targetPoss.Add(pos);
			}

			foreach (GridPos pos in targetPoss)
			{
				if (pos.Col >= col)
				{
					// 指定された列の後ろにあるCellをすべて1つずらす
					newCells[new GridPos(pos.Col + 1, pos.Row)] = FlatGrid.Cells[pos];
					// 古い一つずらす前のCellは取り除く
					FlatGrid.Cells.Remove(pos);
				}
			}

			// 取り除いていたyCellを改めて追加する
			foreach (GridPos pos in newCells.Keys)
				FlatGrid.Cells.Add(pos, newCells[pos]);

			// 差分情報を・・・
			if (0 < FlatGrid.DiffForSrcDst.Count)
			{
				// Entries at col or to its right move one column right, and the others keep their
				// key.
				Dictionary<GridPos, int> newDifs = new Dictionary<GridPos, int>();
				// 指定された列の後ろにあるCellをすべて1つずらす
				foreach (KeyValuePair<GridPos, int> pair in FlatGrid.DiffForSrcDst)
				{
					if (col <= pair.Key.Col)
						newDifs.Add(new GridPos(pair.Key.Col + 1, pair.Key.Row), pair.Value);
					else
						newDifs.Add(pair.Key, pair.Value);
				}
				FlatGrid.DiffForSrcDst = newDifs;
			}

			// Every position from col to the last column then has its offset raised by one, or set
			// to 1 if absent, and the entry in column col is removed. Example: col 2 in a
			// 5-column, 1-row grid leaves (3,0) and (4,0) incremented and (2,0) empty.
			for (int ic = col; ic < FlatGrid.Dimension.ColSize; ++ic)
			{
				for (int ir = 0; ir < FlatGrid.Dimension.RowSize; ++ir)
				{
					var gridPos = new GridPos(ic, ir);
					// 誤差を表す情報にも追加する
					if (FlatGrid.DiffForSrcDst.ContainsKey(gridPos))
					{
						FlatGrid.DiffForSrcDst[gridPos] = FlatGrid.DiffForSrcDst[gridPos] + 1;
					}
					else
					{
						FlatGrid.DiffForSrcDst.Add(gridPos, +1);
					}

					var gridPosCol = new GridPos(col, ir);
					if (FlatGrid.DiffForSrcDst.ContainsKey(gridPosCol))
					{
						FlatGrid.DiffForSrcDst.Remove(gridPosCol);
					}
				}
			}

			// Connection flags are shifted last, by the same rule as the cells.
			RightToConnection(col);

			FlatGrid.EndBatchEdit();
		}

		/// <summary>
		/// Moves every connection flag at column col or beyond one column right; it does not touch
		/// Dimension, so callers widen the grid themselves.
		/// </summary>
		public void RightToConnection(int col)
		{
			Dictionary<GridPos, bool> newCells = new Dictionary<GridPos, bool>();

			List<GridPos> targetPoss = new List<GridPos>();
			foreach (GridPos pos in FlatGrid.Connected.Keys)
			{
				targetPoss.Add(pos);
			}

			foreach (GridPos pos in targetPoss)
			{
				if (pos.Col >= col)
				{
					// 指定された列の後ろにあるCellをすべて1つずらす
					newCells[new GridPos(pos.Col + 1, pos.Row)] = FlatGrid.Connected[pos];
					// 古い一つずらす前のCellは取り除く
					FlatGrid.Connected.Remove(pos);
				}
			}

			// 取り除いていたyCellを改めて追加する
			foreach (GridPos pos in newCells.Keys)
				FlatGrid.Connected.Add(pos, newCells[pos]);
		}

		/// <summary>
		/// Grows RowSize when needed to one past the row below the lowest cell: with MaxCellRow 3
		/// and RowSize 4, RowSize becomes 5. requestedWidth is not used. Cells and connection flags
		/// at row or below move down one, and DiffForSrcDst is left unchanged.
		/// </summary>
		public void InsertRow(int row, int requestedWidth)
		{
			// 編集中モードにして再描画を抑制しながら編集中
			FlatGrid.StartBatchEdit();

			int maxRow = MaxCellRow();

			if ((maxRow + 1) >= FlatGrid.Dimension.RowSize)
				FlatGrid.Dimension = new GridDim(FlatGrid.Dimension.ColSize, maxRow + 2);

			Dictionary<GridPos, Cell> newCells = new Dictionary<GridPos, Cell>();

			List<GridPos> targetPoss = new List<GridPos>();

			foreach (GridPos pos in FlatGrid.Cells.Keys)
			{
				targetPoss.Add(pos);
			}

			foreach (GridPos pos in targetPoss)
			{
				if (pos.Row >= row)
				{
					// 指定された値よりも後にある位置のセルは一つ行をずらして別の領域に保存する
					newCells[new GridPos(pos.Col, pos.Row + 1)] = FlatGrid.Cells[pos];
					// 古い一つずらす前のCellは取り除く
					FlatGrid.Cells.Remove(pos);
				}
			}

			// 取り除いていたyCellを改めて追加する
			foreach (GridPos pos in newCells.Keys)
				FlatGrid.Cells.Add(pos, newCells[pos]);

			// Control Edge(Connect)
			Dictionary<GridPos, bool> newCons = new Dictionary<GridPos, bool>();
			targetPoss = new List<GridPos>();
			foreach (GridPos pos in FlatGrid.Connected.Keys)
			{
				targetPoss.Add(pos);
			}
			foreach (GridPos pos in targetPoss)
			{
				if (pos.Row >= row)
				{
					newCons[new GridPos(pos.Col, pos.Row + 1)] = FlatGrid.Connected[pos];
					FlatGrid.Connected.Remove(pos);
				}
			}

			foreach (GridPos pos in newCons.Keys)
				FlatGrid.Connected.Add(pos, newCons[pos]);

			FlatGrid.EndBatchEdit();
		}
	}
}
