/*
 * Adds PublicArgs, built from the definition's Publics, to the argument maps of a function block.
 * The base constructor fills InArgs and OutArgs before this runs.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel
{
    public class FunctionBlockComposite : PouComposite
    {
        public Dictionary<Label, PouArg> PublicArgs = new Dictionary<Label, PouArg>();
        public FunctionBlock FunctionBlock
        {
            get { return Pou as FunctionBlock; }
        }

        public FunctionBlockComposite(Id id, FunctionBlock fb, AbstractLabelDatabase db) : base(id, fb, db)
        {
            // Returns with PublicArgs empty when the Pou has no FunctionBlockDef.
            if (fb.FunctionBlockDef == null)
            {
                return;
            }
            RegisterLabel(fb.FunctionBlockDef.Publics, PublicArgs, db);
        }
    }
}
