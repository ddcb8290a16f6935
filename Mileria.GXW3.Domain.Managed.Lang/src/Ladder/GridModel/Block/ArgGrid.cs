using System;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
	#region delegate

	/// <summary>
	/// Signature of handlers notified when an argument cell is edited.
	/// </summary>
	public delegate void ArgEditHandler(ArgGrid aw);

	#endregion

	/// <summary>
	/// Base model for an <see cref="PouArg" /> displayed as a cell in a <see cref="PouGrid" />.
	/// </summary>
	public abstract class ArgGrid
	{
		public PouArg PouArg;

		/// <summary>
		/// Gets/sets the <see cref="GridDim" /> of the cell.
		/// </summary>
		public abstract GridDim Dimension { get; set; }

		/// <summary>
		/// Gets the <see cref="Variable" /> of the cell.
		/// </summary>
		public Variable Label
		{
			get { return (PouArg.LocalLabel); }
		}

		/// <summary>
		/// Raised when the cell is edited.
		/// </summary>
		public event ArgEditHandler ArgEdited;

		/// <summary>
		/// Creates an <see cref="ArgGrid" /> from a <see cref="PouArg" />.
		/// </summary>
		/// <param name="arg">The <see cref="PouArg" /> to set.</param>
		public ArgGrid(PouArg arg)
		{
			PouArg = arg;
		}

		/// <summary>
		/// Puts the <see cref="LadderCellBase" /> at the specifed <see cref="GridPos" /> of the cell.<br />
		/// This instance raises the <see cref="ArgEditHandler" /> if the <see cref="LadderCellBase" /> is set.<br />
		/// </summary>
		/// <param name="gridPos">The <see cref="GridPos" /> to put the <see cref="LadderCellBase" />.</param>
		/// <param name="cell">The <see cref="LadderCellBase" /> to put.</param>
		public abstract void SetCell(GridPos gridPos, LadderCellBase cell);

		/// <summary>
		/// Returns the <see cref="LadderCellBase" /> at the specifed <see cref="GridPos" /> of the cell.
		/// </summary>
		/// <param name="gridPos">The <see cref="GridPos" /> to get the <see cref="LadderCellBase" />.</param>
		/// <returns>The <see cref="LadderCellBase" /> at the specified <see cref="GridPos" />.</returns>
		public abstract LadderCellBase GetCell(GridPos gridPos);

		/// <summary>
		/// Clears all the <see cref="AlterableLadderCell" />s in this cell.<br />
		/// This instance raises the <see cref="ArgEditHandler" />.
		/// </summary>
		public abstract void ClearCells();

		/// <summary>
		/// Sets the <see cref="LadderGridHelper.Connection" /> state to the specified <see cref="LadderCellBase" /> in this cell.<br />
		/// This instance raises the <see cref="ArgEditHandler" />.
		/// </summary>
		/// <param name="gridPos"></param>
		/// <param name="b"></param>
		public abstract void SetConnected(GridPos gridPos, bool b);

		/// <summary>
		/// Returns True if the <see cref="LadderGridHelper.Connection" /> of the <see cref="LadderCellBase" /> at
		/// the specified <see cref="GridPos" /> is set.
		/// </summary>
		/// <param name="gridPos"></param>
		/// <returns></returns>
		public abstract bool IsConnected(GridPos gridPos);

		/// <summary>
		/// Raises the <see cref="ArgEditHandler" />.
		/// </summary>
		protected void OnArgEdited()
		{
			if (ArgEdited != null)
			{
				// Handler exceptions are swallowed so an edit never fails because of a listener.
				try
				{
					ArgEdited(this);
				}
				catch (System.Exception)
				{
					// OK
				}
			}
		}
	}

	/// <summary>
	/// Model for a <see cref="PouCircuitBlockArg" /> displayed as a cell in a <see cref="PouGrid" />.
	/// </summary>
	public class CircuitBlockArgGrid : ArgGrid
	{
		/// <summary>
		/// Gets/sets the <see cref="GridDim" /> of the cell.
		/// </summary>
		public override GridDim Dimension
		{
			get { return (FlatGrid.Dimension); }
			set { FlatGrid.Dimension = value; }
		}

		/// <summary>
		/// The <see cref="FlatGrid" /> which is a dependent <see cref="LadderGrid" /> displayed in the cell.
		/// </summary>
		public FlatGrid FlatGrid = new FlatGrid();

		/// <summary>
		/// Creates a <see cref="CircuitBlockArgGrid" /> from a <see cref="PouCircuitBlockArg" />.<br />
		/// This instance registers the <see cref="FlatGridEditHandler" /> to the created instance of the <see cref="FlatGrid" />
		/// to notify the edit operation.
		/// </summary>
		/// <param name="arg">The <see cref="PouCircuitBlockArg" /> to set.</param>
		/// <param name="dim">The <see cref="GridDim" /> to set.</param>
		public CircuitBlockArgGrid(PouCircuitBlockArg arg, GridDim dim)
			: base(arg)
		{
			FlatGrid.Dimension = dim;
			// Edits made directly on FlatGrid also notify ArgEdited listeners.
			FlatGrid.EditHandlers += delegate(FlatGrid e) { OnArgEdited(); };
		}

		/// <summary>
		/// Puts the <see cref="LadderCellBase" /> at the specifed <see cref="GridPos" /> of the cell.<br />
		/// This instance raises the <see cref="ArgEditHandler" /> if the <see cref="LadderCellBase" /> is set.<br />
		/// </summary>
		/// <param name="gridPos">The <see cref="GridPos" /> to put the <see cref="LadderCellBase" />.</param>
		/// <param name="cell">The <see cref="LadderCellBase" /> to put.</param>
		/// <remarks>
		/// Note that the <see cref="ArgEditHandler" /> is raised even if the same <see cref="LadderCellBase" />
		/// was set to the same <see cref="GridPos" />.
		/// </remarks>
		public override void SetCell(GridPos gridPos, LadderCellBase cell)
		{
			FlatGrid.SetCell(gridPos, cell);
			OnArgEdited();
		}

		/// <summary>
		/// Returns the <see cref="LadderCellBase" /> at the specifed <see cref="GridPos" /> of the cell.
		/// </summary>
		/// <param name="gridPos">The <see cref="GridPos" /> to get the <see cref="LadderCellBase" />.</param>
		/// <returns>The <see cref="LadderCellBase" /> at the specified <see cref="GridPos" />.</returns>
		public override LadderCellBase GetCell(GridPos gridPos)
		{
			return (FlatGrid.GetCell(gridPos) as LadderCellBase);
		}

		/// <summary>
		/// Clears all the <see cref="AlterableLadderCell" />s in this cell.<br />
		/// This instance raises the <see cref="ArgEditHandler" />.
		/// </summary>
		public override void ClearCells()
		{
			FlatGrid.Clear();
			OnArgEdited();
		}

		/// <summary>
		/// Sets the <see cref="LadderGridHelper.Connection" /> state to the specified <see cref="LadderCellBase" /> in this cell.<br />
		/// This instance raises the <see cref="ArgEditHandler" />.
		/// </summary>
		/// <param name="gridPos"></param>
		/// <param name="b"></param>
		public override void SetConnected(GridPos gridPos, bool b)
		{
			FlatGrid.SetConnected(gridPos, b);
			OnArgEdited();
		}

		/// <summary>
		/// Returns True if the <see cref="LadderGridHelper.Connection" /> of the <see cref="LadderCellBase" /> at
		/// the specified <see cref="GridPos" /> is set.
		/// </summary>
		/// <param name="gridPos"></param>
		/// <returns></returns>
		public override bool IsConnected(GridPos gridPos)
		{
			return (FlatGrid.IsConnected(gridPos));
		}

		/// <summary />
		public override int GetHashCode()
		{
			// Hash uses FlatGrid only, consistent with Equals since Dimension is FlatGrid's own.
			return FlatGrid.GetHashCode();
		}

		/// <summary />
		public override bool Equals(object obj)
		{
			var o = obj as CircuitBlockArgGrid;

			if (o == null)
			{
				return (false);
			}

			if (!Dimension.Equals(o.Dimension))
			{
				return (false);
			}

			if (!FlatGrid.Equals(o.FlatGrid))
			{
				return (false);
			}

			return (true);
		}
	}

	/// <summary>
	/// Model for a <see cref="PouVariableArg" /> displayed as a cell in a <see cref="PouGrid" />.
	/// </summary>
	public class VariableArgGrid : ArgGrid
	{
		private VariableCell variableCell;
		private PouVariableArg Arg;

		/// <summary>
		/// Gets/sets the <see cref="GridDim" /> of the cell.<br />
		/// The size is always 1x1.
		/// </summary>
		public override GridDim Dimension
		{
			get { return (new GridDim(1, 1)); }
			// The size is fixed at one cell, so any assignment throws.
			set { throw new NotSupportedException("Size of VariableArgGrid cannot be changed."); }
		}

		/// <summary>
		/// Gets/sets the <see cref="VariableCell" /> which is displayed in the cell.<p />
		/// This instance raises the <see cref="ArgEditHandler" />.
		/// </summary>
		public VariableCell VariableCell
		{
			get { return (variableCell); }
			set
			{
				variableCell = value;
				// Keeps the argument's VariableHolder in step with the displayed cell, clearing it
				// when the cell is null.
				Arg.VariableHolder = (variableCell == null ? null : variableCell.VariableHolder);
			}
		}

		/// <summary>
		/// Returns the <see cref="Note" /> of the <see cref="VariableCell" />.
		/// </summary>
		public Note Note
		{
			get
			{
				if (VariableCell != null)
				{
					return (VariableCell.Note);
				}

				return (null);
			}
		}

		/// <summary>
		/// Creates an <see cref="VariableArgGrid" /> from a <see cref="PouVariableArg" />.
		/// </summary>
		/// <param name="arg">The <see cref="PouVariableArg" /> to set.</param>
		public VariableArgGrid(PouVariableArg arg)
			: base(arg)
		{
			Arg = arg;
		}

		/// <summary>
		/// Puts the <see cref="LadderCellBase" /> at the specifed <see cref="GridPos" /> of the cell.<br />
		/// This instance raises the <see cref="ArgEditHandler" /> if the <see cref="LadderCellBase" /> is set.<p />
		/// The position other than (0, 0) is always ignored.
		/// </summary>
		/// <param name="gridPos">The <see cref="GridPos" /> to put the <see cref="LadderCellBase" />.</param>
		/// <param name="cell">The <see cref="LadderCellBase" /> to put.</param>
		/// <remarks>
		/// Note that the <see cref="ArgEditHandler" /> is raised even if the same <see cref="LadderCellBase" />
		/// was set to the same <see cref="GridPos" />.
		/// </remarks>
		public override void SetCell(GridPos gridPos, LadderCellBase cell)
		{
			// only a VariableCell is settable to a VariableArgGrid.
			if (cell != null && !(cell is VariableCell))
			{
				// Non-variable cells are ignored silently and raise no event; null is allowed and
				// clears the cell.
				return;
			}

			if (gridPos.IsPos(0, 0))
			{
				VariableCell = cell as VariableCell;
				OnArgEdited();
			}
		}

		/// <summary>
		/// Returns the <see cref="LadderCellBase" /> at the specifed <see cref="GridPos" /> of the cell.<br />
		/// The position other than (0, 0) is always null.
		/// </summary>
		/// <param name="gridPos">The <see cref="GridPos" /> to get the <see cref="LadderCellBase" />.</param>
		/// <returns>The <see cref="LadderCellBase" /> at the specified <see cref="GridPos" />.</returns>
		public override LadderCellBase GetCell(GridPos gridPos)
		{
			if (!gridPos.IsPos(0, 0))
			{
				return (null);
			}

			return (variableCell);
		}

		/// <summary>
		/// Clears all the <see cref="AlterableLadderCell" />s in this cell.<br />
		/// This instance raises the <see cref="ArgEditHandler" />.
		/// </summary>
		public override void ClearCells()
		{
			VariableCell = null;
			// Redundant with the setter above, which already nulls VariableHolder.
			Arg.VariableHolder = null;
			OnArgEdited();
		}

		/// <summary>
		/// Does not support putting the vertical line.<br />
		/// Always throws the <see cref="CantPutVerticalLineException" />.
		/// </summary>
		/// <param name="gridPos"></param>
		/// <param name="b"></param>
		public override void SetConnected(GridPos gridPos, bool b)
		{
			// A single variable cell has no room for a vertical line.
			throw new CantPutVerticalLineException();
		}

		/// <summary>
		/// Returns False always.
		/// </summary>
		/// <param name="gridPos"></param>
		/// <returns></returns>
		public override bool IsConnected(GridPos gridPos)
		{
			return (false);
		}

		/// <summary />
		public override int GetHashCode()
		{
			return VariableCell != null ? VariableCell.GetHashCode() : 0;
		}

		/// <summary />
		public override bool Equals(object obj)
		{
			var o = obj as VariableArgGrid;

			if (o == null)
			{
				return (false);
			}

			if (!Dimension.Equals(o.Dimension))
			{
				return (false);
			}

			if (
				(VariableCell == null && o.VariableCell != null) ||
				(VariableCell != null && o.VariableCell == null))
			{
				return (false);
			}

			if (VariableCell != null && !VariableCell.Equals(o.VariableCell))
			{
				return (false);
			}

			return (true);
		}
	}
}
