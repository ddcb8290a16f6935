/*
 * Composite for a function block call that exposes the wrapped POU as a FunctionBlock and maps
 * public variables to their argument bindings.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid
{
    public class FunctionBlockComposite : PouComposite
    {
        public FunctionBlock FunctionBlock { get { return Pou as FunctionBlock; } }

        public Dictionary<Variable, PouArg> PublicArgs = new Dictionary<Variable, PouArg>();

        public FunctionBlockComposite(Id id, FunctionBlock fb, AbstractLabelDatabase db)
            : base(id, fb, db)
        {
        }
    }
}
