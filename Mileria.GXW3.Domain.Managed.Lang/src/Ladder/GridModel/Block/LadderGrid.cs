/*
 * Abstract base that adds nothing to AbstractGrid and gives ladder grids a common type.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
	public abstract class LadderGrid : AbstractGrid
	{
	}
}
