using System;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
	/// <summary>
	/// Model of a Ladder Statement represented in grid.
	/// </summary>
	public class StatementGrid : FixedCellLadderBlockGrid
	{
		/// <summary>
		/// The <see cref="StatementCell" /> in this grid.
		/// </summary>
		public StatementCell StatementCell;

		/// <summary>
		/// The <see cref="Id" /> of the <see cref="StatementCell" />.
		/// </summary>
		public override Id Id
		{
			get { return (StatementCell.Statement.Id); }
			set { StatementCell.Statement.Id = value; }
		}

		/// <summary>
		/// The <see cref="GridDim" /> of the <see cref="StatementCell" />.
		/// </summary>
		public override GridDim Dimension
		{
			get { return (StatementCell.Dimension); }
			set { StatementCell.Dimension = value; }
		}

		/// <summary>
		/// Returns the <see cref="Statement" /> in this <see cref="StatementGrid" />.
		/// </summary>
		public Statement Statement
		{
			get { return (StatementCell.Statement); }
		}

		/// <summary>
		/// Creates a <see cref="StatementGrid" /> from a <see cref="Statement" />.
		/// </summary>
		/// <param name="s">The <see cref="Statement" /> for the new <see cref="StatementGrid" />.</param>
		/// <param name="gridDim">The <see cref="GridDim" /> for the new <see cref="StatementGrid" />.</param>
		public StatementGrid(Statement s, GridDim gridDim)
		{
			// The cell is created first because the Dimension setter writes through to
			// StatementCell and would fail on null.
			StatementCell = new StatementCell(s, gridDim);
			Dimension = gridDim;
		}

		/// <summary>
		/// Returns the <see cref="LadderCellBase" /> of the specified <see cref="GridPos" />.<br />
		/// The position other than (0, 0) is always <see cref="HiddenCell" />.
		/// </summary>
		/// <param name="pos">The <see cref="GridPos" /> to get the <see cref="LadderCellBase" />.</param>
		/// <param name="bFBBoxResident">Must be false.</param>
		/// <returns>The <see cref="LadderCellBase" /> at the specified <see cref="GridPos" />.</returns>
		public override LadderCellBase GetCell(GridPos pos, bool bFBBoxResident = false)
		{
			if (pos.IsPos(0, 0))
			{
				return (StatementCell);
			}

			// A fresh HiddenCell is returned on every call, so callers must not rely on reference
			// identity for non-origin cells.
			return (new HiddenCell());
		}

		/// <summary />
		public override int GetHashCode()
		{
			// Hashes only the cell while Equals also compares Dimension; equal grids still hash
			// alike because Dimension is read from the same cell.
			return StatementCell != null ? StatementCell.GetHashCode() : 0;
		}

		/// <summary />
		public override bool Equals(object obj)
		{
			var o = obj as StatementGrid;

			if (o == null)
			{
				return (false);
			}

			if (!Dimension.Equals(o.Dimension))
			{
				return (false);
			}

			// Rejects the case where exactly one side has no cell before Equals is called on a
			// possibly null argument.
			if (
				(StatementCell == null && o.StatementCell != null) ||
				(StatementCell != null && o.StatementCell == null))
			{
				return (false);
			}

			if (StatementCell != null && !StatementCell.Equals(o.StatementCell))
			{
				return (false);
			}

			return (true);
		}
	}
}
