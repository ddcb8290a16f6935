/*
 * Rewrites an edited ladder grid into a plain flat grid by removing flaps. A source cell marks
 * where a circuit is cut, and a destination cell with the same number marks where it continues.
 * From each destination on, later cells in scan order are moved by an offset that lands them
 * beside the source. Circuit grids are scanned row by row, left to right, with TranslateCell
 * sharing the pending source queue, the current offset and posList by reference. Vertical links
 * under an offset may insert a row, shifting cells, links, queue and posList. Errors are recorded
 * through the checker and the translation returns null.
 */
using System;
using System.Collections.Generic;

using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Utility.Managed.Checker;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward
{
	public class EditGridToGridTranslator
	{
		private PlatformAdapter m_platformAdapter { get; set; }

		/// <summary>
		/// Set on each Translate call and used by every later error report.
		/// </summary>
		private IEditableResultSet m_results { get; set; }

		internal EditGridToGridTranslatorChecker Checker = new EditGridToGridTranslatorChecker();

		internal EditGridToGridTranslator(PlatformAdapter platformAdapter)
		{
			this.m_platformAdapter = platformAdapter;
		}

		internal LadderBlockGrid Translate(LadderBlockGrid grid, IEditableResultSet results = null)
		{
			Dictionary<GridPos, GridPos> posList = new Dictionary<GridPos, GridPos>();

			return this.Translate(grid, ref posList, results);
		}

		internal LadderBlockGrid Translate(LadderBlockGrid grid, ref Dictionary<GridPos, GridPos> posList, IEditableResultSet results = null)
		{
			// Without a result set a fresh one is used, so errors are still recorded somewhere.
			if (results == null)
			{
				results = new ResultSet();
			}
			this.m_results = results;

			if (grid is CircuitBlockGrid)
			{
				return this.TranslateCircuitBlockGrid(grid as CircuitBlockGrid, ref posList);
			}
			if (grid is PouCompositeGrid)
			{
				return this.TranslatePouCompositeGrid(grid as PouCompositeGrid);
			}
			// Grid types other than the two handled are returned unchanged.
			return grid;
		}

		private LadderBlockGrid TranslateCircuitBlockGrid(CircuitBlockGrid grid, ref Dictionary<GridPos, GridPos> posList)
		{
			// Resource Allocation
			FlatGrid newFlatGrid = new FlatGrid();
			// Pending sources with their positions in new-grid coordinates, matched first in,
			// first out by destinations.
			Queue<Tuple<SrcCell, GridPos>> srcCellInfoQue = new Queue<Tuple<SrcCell, GridPos>>();
			// Null means no offset yet; after a destination it holds the (column, row) offset
			// added to each later position.
			Tuple<int, int> fixInfo = null;
			// Collection process
			for (int rowIdx = 0; rowIdx < grid.FlatGrid.Dimension.RowSize; rowIdx++)
			{
				// Stays true until something is placed on the row; it decides row insertion for
				// vertical links and rejects rows under an offset that open with an ordinary cell.
				bool isFirstCell = true;
				for (int colIdx = 0; colIdx < grid.FlatGrid.Dimension.ColSize; colIdx++)
				{
					GridPos pos = new GridPos(colIdx, rowIdx);

					// Translate on flattenGrid
					if (!this.TranslateCell(grid.FlatGrid, ref newFlatGrid, pos, ref srcCellInfoQue, ref fixInfo, ref isFirstCell, grid.Id, ref posList))
					{
						// The error has already been recorded by the failing step.
						return null;
					}
				}
			}

			// Check remaining SrcCell in srcCellInfoQue
			if (srcCellInfoQue.Count != 0)
			{
				// Any source left unmatched is an error, reported one column right of the oldest
				// one.
				Tuple<SrcCell, GridPos> srcInfo = srcCellInfoQue.Dequeue();
				this.Checker.Check(srcInfo.Item2.Diff(1, 0), LadderFrontEndErrorCode.FormatError, grid.Id, this.m_platformAdapter, this.m_results);
				return null;
			}

			// Translate
			return new CircuitBlockGrid(grid.Id, 0) { PointerGrid = grid.PointerGrid, FlatGrid = newFlatGrid };
		}

		private bool TranslateCell(FlatGrid grid, ref FlatGrid newGrid, GridPos pos, ref Queue<Tuple<SrcCell, GridPos>> srcCellInfoQue, ref Tuple<int, int> fixInfo, ref bool isFirstCell, Id blockId, ref Dictionary<GridPos, GridPos> posList)
		{
			// Vertical line process
			if (grid.IsConnected(pos))
			{
				// The row count is remembered so that a row inserted by SetVLinePos can be
				// detected and posList keys at or below it moved down.
				int rowSize = newGrid.Dimension.RowSize;
				this.SetVLinePos(ref newGrid, pos, fixInfo, ref isFirstCell, ref srcCellInfoQue);
				if (fixInfo != null && newGrid.Dimension.RowSize > rowSize)
				{
					this.ShiftPosList(posList, pos.Diff(fixInfo.Item1, fixInfo.Item2).Row);
				}
				isFirstCell = false;
			}

			// Horizontal line process
			Cell cell = grid.GetCell(pos);

			// ・EditGridModel.SrcCell
			if (cell is SrcCell)
			{
				// The source cell itself is copied into the new grid before being queued.
				this.SetCellPos(ref newGrid, cell, pos, fixInfo, ref posList);

				// Remove flap process
				if (fixInfo != null)
				{
					// The queued position is in new-grid coordinates, so later offsets and row
					// insertions line up with it.
					pos = pos.Diff(fixInfo.Item1, fixInfo.Item2);
				}

				Tuple<SrcCell, GridPos> srcInfo = new Tuple<SrcCell, GridPos>(cell as SrcCell, pos);
				srcCellInfoQue.Enqueue(srcInfo);	// GridLocation is absolute
				isFirstCell = false;
			}
			// ・EditGridModel.DstCell
			else if (cell is DstCell)
			{
				// Flap processing
				Tuple<DstCell, GridPos> dstInfo = new Tuple<DstCell, GridPos>(cell as DstCell, pos);	// GridLocation is absolute
				// The offset is replaced by the one from the matching source; the destination cell
				// itself is not copied into the new grid.
				fixInfo = this.RemoveFlap(grid, newGrid, srcCellInfoQue, dstInfo, blockId);
				if (fixInfo == null)
				{
					return false;
				}
				isFirstCell = false;
			}
			// ・Other
			else
			{
				// Under an offset, a row must open with a vertical link, source or destination; an
				// ordinary cell first is a format error reported one column right.
				if (isFirstCell && cell != null && fixInfo != null)
				{
					this.Checker.Check(pos.Diff(1, 0), LadderFrontEndErrorCode.FormatError, blockId, this.m_platformAdapter, this.m_results);
					return false;
				}
				// Empty positions are skipped and leave isFirstCell set.
				if (cell != null)
				{
					this.SetCellPos(ref newGrid, cell, pos, fixInfo, ref posList);
					isFirstCell = false;
				}
			}

			return true;
		}

		private Tuple<int, int> RemoveFlap(FlatGrid grid, FlatGrid newGrid, Queue<Tuple<SrcCell, GridPos>> srcCellInfoQue, Tuple<DstCell, GridPos> dstCellInfo, Id blockId)
		{
			// Nothing SrcCell
			if (srcCellInfoQue.Count == 0)
			{
				this.Checker.Check(dstCellInfo.Item2.Diff(1, 0), LadderFrontEndErrorCode.FormatError, blockId, this.m_platformAdapter, this.m_results);
				return null;
			}

			// Number is not match
			Tuple<SrcCell, GridPos> srcInfo = srcCellInfoQue.Dequeue();
			// The oldest pending source must carry the same number, so flaps close in the order
			// they were opened.
			if (dstCellInfo.Item1.Number != srcInfo.Item1.Number)
			{
				this.Checker.Check(srcInfo.Item2.Diff(1, 0), LadderFrontEndErrorCode.FormatError, blockId, this.m_platformAdapter, this.m_results);
				return null;
			}

			// Set fixInfo
			int fixCol = srcInfo.Item2.Col - 1;
			int fixRow = srcInfo.Item2.Row - dstCellInfo.Item2.Row;
			return new Tuple<int, int>(fixCol, fixRow);
		}

		private void SetCellPos(ref FlatGrid newGrid, Cell cell, GridPos targetPos, Tuple<int, int> fixInfo, ref Dictionary<GridPos, GridPos> posList)
		{
			GridPos index;
			if (fixInfo == null)
			{
				// No difference
				index = targetPos;
			}
			else
			{
				// Remove Flap
				index = targetPos.Diff(fixInfo.Item1, fixInfo.Item2);
			}
			newGrid.SetCell(index, cell);
			// posList maps the new position back to the edited position; a later write to the same
			// new position replaces the entry.
			posList[index] = targetPos;
			// The dimension only grows, to cover the written position.
			newGrid.Dimension = new GridDim(Math.Max(newGrid.Dimension.ColSize, index.Col + 1),
				Math.Max(newGrid.Dimension.RowSize, index.Row + 1));
		}

		private void SetVLinePos(ref FlatGrid newGrid, GridPos targetPos, Tuple<int, int> fixInfo, ref bool isFirstCell, ref Queue<Tuple<SrcCell, GridPos>> srcCellInfoQue)
		{
			GridPos index;
			if (fixInfo == null)
			{
				// No difference
				index = targetPos;
			}
			else
			{
				// Remove Flap
				index = targetPos.Diff(fixInfo.Item1, fixInfo.Item2);
			}

			// Extra SrcCell process
			if (fixInfo != null)
			{
				// If a row opens with a vertical link and its moved row already exists, a row is
				// inserted there, pushing content at and below it down one.
				if (isFirstCell && (index.Row + 1 <= newGrid.Dimension.RowSize))
				{
					this.InsertRow(ref newGrid, index.Row, ref srcCellInfoQue);
				}
			}

			newGrid.SetConnected(index, true);

			if (fixInfo != null)
			{
				// Extends the link upward while the cell left of it is absent or blank, stopping
				// before row 0. For a link at (4,3) with blank (3,2) and a contact at (3,1), only
				// (4,2) is added.
				while (true)
				{
					index = index.Diff(0, -1);
					GridPos consideration = index.Diff(-1, 0);
					if (consideration.Row < 1 || (newGrid.Cells.ContainsKey(consideration) && !(newGrid.Cells[consideration] is BlankCell)))
					{
						break;
					}
					newGrid.SetConnected(index, true);
				}
			}
		}

		/// <summary>
		/// Builds shifted copies of cells, links and queue, then swaps them in; the queue is passed
		/// by reference, so the caller's queue is replaced too.
		/// </summary>
		private void InsertRow(ref FlatGrid newGrid, int targetRow, ref Queue<Tuple<SrcCell, GridPos>> srcCellInfoQue)
		{
			// Translate Cell
			Dictionary<GridPos, Cell> newCells = this.InsertCell(ref newGrid, targetRow);
			// Translate Connected
			Dictionary<GridPos, bool> newConnected = this.InsertConnect(ref newGrid, targetRow);
			// Translate queue
			Queue<Tuple<SrcCell, GridPos>> newQue = this.RebuildSrcQue(srcCellInfoQue, targetRow);

			// Set Grid
			newGrid.Cells = newCells;
			newGrid.Connected = newConnected;
			srcCellInfoQue = newQue;
			newGrid.Dimension = new GridDim(newGrid.Dimension.ColSize, newGrid.Dimension.RowSize + 1);
		}

		private void ShiftPosList(Dictionary<GridPos, GridPos> posList, int targetRow)
		{
			// Rebuilt from a snapshot: keys at or below the row move down one, and values stay as
			// edited-grid positions.
			List<KeyValuePair<GridPos, GridPos>> pairs = new List<KeyValuePair<GridPos, GridPos>>(posList);
			posList.Clear();
			foreach (KeyValuePair<GridPos, GridPos> pair in pairs)
			{
				posList[pair.Key.Row >= targetRow ? pair.Key.Diff(0, 1) : pair.Key] = pair.Value;
			}
		}

		private Dictionary<GridPos, Cell> InsertCell(ref FlatGrid newGrid, int targetRow)
		{
			Dictionary<GridPos, Cell> newCells = new Dictionary<GridPos, Cell>();
			foreach (KeyValuePair<GridPos, Cell> pair in newGrid.Cells)
			{
				if (pair.Key.Row >= targetRow)
				{
					newCells[pair.Key.Diff(0, 1)] = pair.Value;
				}
				else
				{
					newCells[pair.Key] = pair.Value;
				}
			}
			return newCells;
		}

		private Dictionary<GridPos, bool> InsertConnect(ref FlatGrid newGrid, int targetRow)
		{
			Dictionary<GridPos, bool> newConnected = new Dictionary<GridPos, bool>();
			foreach (KeyValuePair<GridPos, bool> pair in newGrid.Connected)
			{
				// Links on the inserted row are kept and also copied one row down, so a vertical
				// line through the insertion still joins the rows around it.
				if (pair.Key.Row == targetRow)
				{
					newConnected[pair.Key] = pair.Value;
					newConnected[pair.Key.Diff(0, 1)] = pair.Value;
				}
				else if (pair.Key.Row > targetRow)
				{
					newConnected[pair.Key.Diff(0, 1)] = pair.Value;
				}
				else
				{
					newConnected[pair.Key] = pair.Value;
				}
			}
			return newConnected;
		}

		/// <summary>
		/// Rebuild ques information
		/// </summary>
		/// <param name="srcCellInfoQue"></param>
		/// <param name="targetRow"></param>
		private Queue<Tuple<SrcCell, GridPos>> RebuildSrcQue(Queue<Tuple<SrcCell, GridPos>> srcCellInfoQue, int targetRow)
		{
			Queue<Tuple<SrcCell, GridPos>> newQue = new Queue<Tuple<SrcCell, GridPos>>();
			foreach (Tuple<SrcCell, GridPos> info in srcCellInfoQue)
			{
				// Queued positions at or below the row move down one, and queue order is kept.
				if (info.Item2.Row >= targetRow)
				{
					newQue.Enqueue(new Tuple<SrcCell, GridPos>(info.Item1, info.Item2.Diff(0, 1)));
				}
				else
				{
					newQue.Enqueue(info);
				}
			}
			return newQue;
		}

		private LadderBlockGrid TranslatePouCompositeGrid(PouCompositeGrid grid)
		{
			// Erase Cell 
			this.DeletePouHLineCells(grid);
			// The same grid instance is returned, edited in place.
			return grid;
		}

		private void DeletePouHLineCells(PouCompositeGrid grid)
		{
			// Input, Output args
			foreach (var argGrid in grid.InGrids)
			{
				this.DeleteArgGridHLineCells(argGrid);
			}
			foreach (var argGrid in grid.OutGrids)
			{
				this.DeleteArgGridHLineCells(argGrid);
			}
		}

		private void DeleteArgGridHLineCells(ArgGrid argGrid)
		{
			// Only circuit argument grids are changed.
			if (!(argGrid is CircuitBlockArgGrid))
			{
				return;
			}
			CircuitBlockArgGrid circuitArgGrid = argGrid as CircuitBlockArgGrid;

			// Completed
			if (1 < circuitArgGrid.Dimension.RowSize)
			{
				// Argument grids with more than one row are left as they are.
				return;
			}

			// Row == 0
			List<GridPos> remPoses = new List<GridPos>();
			foreach (KeyValuePair<GridPos, Cell> pair in circuitArgGrid.FlatGrid.Cells)
			{
				if (pair.Value is HLineCell)
				{
					remPoses.Add(pair.Key);
				}
			}
			// Set BlankCell
			if (circuitArgGrid.Dimension.ColSize - 1 == remPoses.Count)
			{
				// Horizontal lines are deleted only when they fill all but one column, e.g. width
				// 4 with 3 line cells; otherwise the row is kept.
				foreach (GridPos pos in remPoses)
				{
					circuitArgGrid.FlatGrid.DeleteCell(pos);
				}
			}
		}
	}
}
