/*
 * Wraps a Function as a PouComposite and gives it back with its concrete type.
 */
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel
{
	public class FunctionComposite
		: PouComposite
	{
		public Function Function
		{
			// The as cast yields null if the stored Pou is not a Function.
			get { return Pou as Function; }
		}

		public FunctionComposite(Id id, Function fb, AbstractLabelDatabase db)
			: base(id, fb, db)
		{
		}
	}
}
