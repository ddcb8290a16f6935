using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
	/// <summary>
	/// Model for a <see cref="Pou" />.
	/// </summary>
	public class PouGrid : LadderGrid
	{
		/// <summary>
		/// Gets the <see cref="PouCell" /> which holds the <see cref="Pou" /> in this grid.
		/// </summary>
		public PouCell Cell { get; private set; }

		/// <summary>
		/// Gets the <see cref="Pou" /> of this grid.
		/// </summary>
		public Pou Pou
		{
			get { return (Cell.Pou); }
		}

		/// <summary>
		/// Creates a <see cref="PouGrid" /> from a <see cref="PouCell" />.
		/// </summary>
		/// <param name="cell"></param>
		public PouGrid(PouCell cell)
		{
			Cell = cell;
		}

		/// <summary>
		/// Return the <see cref="Cell" /> at the specified <see cref="GridPos" />.<br />
		/// The position other than (0, 0) is always <see cref="HiddenCell" />.
		/// </summary>
		/// <param name="pos">The <see cref="GridPos" /> to get the <see cref="Cell" />.</param>
		/// <returns>The <see cref="Cell" /> of the specified <see cref="GridPos" />.</returns>
		public override Cell GetCell(GridPos pos)
		{
			if (pos.IsPos(0, 0))
			{
				return (Cell);
			}

			// Other positions return a HiddenCell tied to the POU cell, so the block covers its
			// whole area.
			return (new HiddenCell(Cell));
		}

		/// <summary>
		/// Puts a <see cref="PouCell" /> at (0, 0); other cells and positions are ignored, as the
		/// grid shows the one POU cell only.
		/// </summary>
		/// <param name="pos">The <see cref="GridPos" /> to put the cell.</param>
		/// <param name="cell">The <see cref="PouCell" /> to put.</param>
		public override void SetCell(GridPos pos, Cell cell)
		{
			if (pos.IsPos(0, 0) && cell is PouCell)
			{
				Cell = cell as PouCell;
				OnGridChanged();
			}
		}
	}
}
