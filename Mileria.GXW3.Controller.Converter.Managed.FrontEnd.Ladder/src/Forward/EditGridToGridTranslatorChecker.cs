/*
 * Records an error against a block, located at a grid position inside the program unit built from
 * the platform adapter's body id. The code and flags are passed straight to RecordError, and the
 * block location is given twice: as the error's block and inside the full ladder location.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Utility.Managed.Checker;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward
{
	internal class EditGridToGridTranslatorChecker : CompositeChecker
	{
		internal void Check(Domain.Managed.Grid.GridPos pos, uint errCode, Id blockId, PlatformAdapter PlatformAdapter, IEditableResultSet results)
		{
			results.RecordError(
				errCode,
				new BlockLocation(blockId),
				true,
				false,
				new AbsoluteLadderLocation(new PouLocation(new PouId(PlatformAdapter.BodyId)),
				new BlockLocation(blockId), new Domain.Managed.Lang.Ladder.GridModel.LadderGridLocation(pos)));
		}
	}
}
