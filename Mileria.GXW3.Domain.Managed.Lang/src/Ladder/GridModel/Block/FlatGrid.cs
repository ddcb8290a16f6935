/*
 * Stores a ladder grid's cells by position, with separate tables for connection flags and for
 * per-position offsets that FlatGridEditor adjusts when it inserts a column. EditHandlers is
 * raised from EndBatchEdit, so a run of edits wrapped in StartBatchEdit and EndBatchEdit notifies
 * listeners once, at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
	public class FlatGrid : AbstractGrid
	{
		public event FlatGridEditHandler EditHandlers;

		private bool BatchEdit = false;

		public Dictionary<GridPos, Cell> Cells = new Dictionary<GridPos, Cell>();

		public Dictionary<GridPos, bool> Connected = new Dictionary<GridPos, bool>();

		public Dictionary<GridPos, int> DiffForSrcDst = new Dictionary<GridPos, int>();

		/// <summary>
		/// A new grid has no columns and one row; Clear later sets both to zero.
		/// </summary>
		public FlatGrid()
		{
			Dimension = new GridDim(0, 1);
		}

		public override Cell GetCell(GridPos pos)
		{
			Cell cell = null;
			Cells.TryGetValue(pos, out cell);
			return cell;
		}

		/// <summary>
		/// A cell that spans several positions is stored at its top-left pos, and every other
		/// position it covers gets a HiddenCell pointing to it: a 2-column, 1-row cell at (3,0)
		/// also fills (4,0). Dimension is not grown here.
		/// </summary>
		public override void SetCell(GridPos pos, Cell cell)
		{
			if (cell == null)
			{
				Cells.Remove(pos);
			}
			else
			{
				Cells[pos] = cell;

				for (int s = 0; s < cell.Dimension.RowSize; s++)
				{
					for (int t = 0; t < cell.Dimension.ColSize; t++)
					{
						if (t == 0 && s == 0) continue;
						Cells[new GridPos(pos.Col + t, pos.Row + s)] = new HiddenCell(cell);
					}
				}
			}
		}

		public bool IsConnected(GridPos pos)
		{
			return Connected.ContainsKey(pos);
		}

		public void SetConnected(GridPos pos, bool b)
		{
			if (b)
			{
				if (!Connected.ContainsKey(pos))
					Connected.Add(pos, true);
			}
			else
			{
				if (Connected.ContainsKey(pos))
					Connected.Remove(pos);
			}
		}

		public void CopyFrom(FlatGrid that)
		{
			CopyFrom(that, 0, 0, that.Dimension.ColSize, that.Dimension.RowSize);
		}

		/// <summary>
		/// Copies the w by h rectangle that starts at column l, row t, and moves it to the origin:
		/// with l=2 and t=1, a cell at (3,2) lands at (1,1). The same cell objects are shared with
		/// the source, and DiffForSrcDst is neither copied nor cleared.
		/// </summary>
		public void CopyFrom(FlatGrid that, int l, int t, int w, int h)
		{
			Clear();

			Dimension = new GridDim(w, h);

			foreach (GridPos pos in that.Cells.Keys)
				if (pos.Col >= l && pos.Col < l + w && pos.Row >= t && pos.Row < t + h)
					Cells.Add(new GridPos(pos.Col - l, pos.Row - t), that.Cells[pos]);

			foreach (GridPos pos in that.Connected.Keys)
				if (pos.Col >= l && pos.Col < l + w && pos.Row >= t && pos.Row < t + h)
					Connected.Add(new GridPos(pos.Col - l, pos.Row - t), that.Connected[pos]);
		}

		public void Clear()
		{
			Cells.Clear();
			Connected.Clear();
			Dimension = new GridDim(0, 0);
		}

		/// <summary>
		/// Exceptions from handlers are caught and discarded, so a listener cannot abort an edit.
		/// </summary>
		private void OnEdited()
		{
			if (!BatchEdit && EditHandlers != null)
			{
				try
				{
					EditHandlers(this);
				}
				catch (System.Exception)
				{
				}
			}
		}

		/// <summary>
		/// Batching does not nest: the first EndBatchEdit clears the flag and notifies.
		/// </summary>
		internal void StartBatchEdit()
		{
			BatchEdit = true;
		}

		internal void EndBatchEdit()
		{
			BatchEdit = false;
			OnEdited();
		}

		internal void RemoveBusses()
		{
			for (int s = 0; s < Dimension.RowSize; s++)
			{
				SetConnected(new GridPos(0, s), false);
				SetConnected(new GridPos(Dimension.ColSize, s), false);
			}
		}

		public void DeleteCell(GridPos gridPos)
		{
			Cells.Remove(gridPos);
		}

		public override int GetHashCode()
		{
			return Cells.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			FlatGrid that = obj as FlatGrid;

			return that != null && this.Cells.SequenceEqual(that.Cells) && this.Connected.SequenceEqual(that.Connected);
		}
	}
}
