
/*
 * Wraps a Function in the grid's POU composite and exposes it typed as a Function.
 */
namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid
{
	public class FunctionComposite : PouComposite
	{
		public Function Function
		{
			get
			{
				// Yields null rather than throwing when the base Pou is not a Function.
				return (Pou as Function);
			}
		}

        public FunctionComposite(Id id, Function fb, AbstractLabelDatabase db)
            : base(id, fb, db)
        {
        }
	}
}
