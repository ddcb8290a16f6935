/*
 * Abstract contract for a ladder block's grid, covering identity, dimension, cell and connection
 * access, and the master-control queries that subclasses answer. The parameterless
 * HasMasterControl and HasMasterControlReset pass a null list to their abstract overloads, so
 * implementations must accept a null gps. Translated and ConvTarget are plain flags that this type
 * never reads.
 */
using System.Collections.Generic;

using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
	public abstract class LadderBlockGrid
	{
		public abstract Id Id { get; set; }

		public abstract GridDim Dimension { get; set; }

		public abstract LadderCellBase GetCell(GridPos pos, bool bFBBoxResident = false);

		public abstract void SetCell(GridPos pos, LadderCellBase cell);

		public abstract void DeleteCell(GridPos pos);

		public abstract bool IsConnected(GridPos pos);
		public abstract void SetConnected(GridPos pos, bool b);

		public abstract void ClearCells();

		public bool Translated { get; set; }

		public bool ConvTarget { get; set; }

		//-------------------------------------------------------------------
		// マスター制御関連
		//-------------------------------------------------------------------
		public bool HasMasterControl()
		{
			return HasMasterControl(null);
		}

		public abstract bool HasMasterControl(List<GridPos> gps);

		public bool HasMasterControlReset()
		{
			return HasMasterControlReset(null);
		}

		public abstract bool HasMasterControlReset(List<GridPos> gps);

		public abstract long GetMasterControlNestLevel();

		public abstract Variable GetMasterControlVariable();
	}
}
