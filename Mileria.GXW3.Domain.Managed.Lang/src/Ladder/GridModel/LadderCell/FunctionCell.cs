/*
 * A POU cell for a function; Function is Pou cast to Function, or null when it holds another type.
 */
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
	public class FunctionCell : PouCell
	{
		public Function Function
		{
			get
			{
				return Pou as Function;
			}
		}

		public FunctionCell( Function fb )
			: base( fb )
		{ }
	}
}
