using System.Collections.Generic;

using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
	/// <summary>
	/// Non-circuit rung base: it never reports connections and has no master control, so
	/// SetConnected is ignored.
	/// </summary>
	public abstract class SimpleLadderBlockGrid : LadderBlockGrid
	{
		// These cells and connections are factorized out from the circuit blocks to simplify working with non-circuits

		public override bool IsConnected(GridPos pos) { return false; }
		public override void SetConnected(GridPos pos, bool b) { }

		public override bool HasMasterControl(List<GridPos> gps)
		{
			return false;
		}

		public override bool HasMasterControlReset(List<GridPos> gps)
		{
			return false;
		}

		/// <summary>
		/// A nest level of 0 and a null variable mean no master control.
		/// </summary>
		public override long GetMasterControlNestLevel()
		{
			return 0;
		}

		public override Variable GetMasterControlVariable()
		{
			return null;
		}
	}
}
