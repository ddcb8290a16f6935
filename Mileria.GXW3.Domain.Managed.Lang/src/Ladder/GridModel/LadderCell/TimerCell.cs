/*
 * An element cell with two variable slots: Variable maps to the element's first argument and
 * Setteichi to its second, and both are read and written through the shared element.
 */
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
    public class TimerCell: ElementCell
    {
        public Variable Variable
        {
            get 
            {
                return (Element.Args[0] as CircuitElementVariableArg).Variable;
            }
            set
            {
                (Element.Args[0] as CircuitElementVariableArg).Variable = value;
            }
        }
        public Variable Setteichi
        {
            get
            {
                // Element.Args needs at least two entries, and the second must be a
                // CircuitElementVariableArg, or the as-cast yields null and this throws.
                return (Element.Args[1] as CircuitElementVariableArg).Variable;
            }
            set
            {
                (Element.Args[1] as CircuitElementVariableArg).Variable = value;
            }
        }

        public TimerCell(CircuitElement element )
            : base( element)
        {
        }
    }
}
