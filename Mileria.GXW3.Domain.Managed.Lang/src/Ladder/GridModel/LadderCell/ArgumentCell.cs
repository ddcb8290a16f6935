/*
 * An element cell bound to one argument of its circuit element, picked by the index Offset; Arg
 * and Variable read through to the element's argument list, so edits change the shared element.
 */
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
    public class ArgumentCell: ElementCell
    {
        public int Offset
        {
            get;
            set;
        }
        public CircuitElementArg Arg
        {
            get
            {
                // Offset must index an existing argument of Element.
                return Element.Args[Offset];
            }
        }

        public Variable Variable
        {
            get
            {
                // If the argument is not a CircuitElementVariableArg, the as-cast yields null and
                // this access throws; ToString depends on it too.
                return (Arg as CircuitElementVariableArg).Variable;
            }
            set
            {
                (Arg as CircuitElementVariableArg).Variable = value;
            }
        }

        public ArgumentCell(CircuitElement element,int offset)
        : base(element)
        {
            Offset = offset;
        }
        public override string ToString()
        {
            return this.Variable.ToString() + "(" + base.ToString() + ")";
        }
    }
}
