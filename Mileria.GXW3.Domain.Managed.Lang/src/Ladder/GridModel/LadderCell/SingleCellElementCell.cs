/*
 * An element cell for operators that fit in a single grid cell. The static tests decide this from
 * operator text and argument count, and Variable reads and writes the element's first argument.
 */
using System;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
    public class SingleCellElementCell : ElementCell
    {
        public static bool IsSingleCellElement(CircuitElement ce)
        {
            return IsSingleCellElement(ce.Operator.Text, ce.Args.Count);
        }
        public static bool IsSingleCellElement(string op, int argNum)
        {
            // The rules are "a" and "b" with any argument count, "c" only with exactly one
            // argument, and "EG" and "ist" always. For example, ("c", 1) gives true and ("c", 2)
            // gives false; a null op throws here.
            if (op.Equals("a") || op.Equals("b")) return true;
            if (op.Equals("c") && argNum == 1) return true;
            if ("EG".Equals(op)) return true;
            if (op.Equals("ist")) return true;

            return false;
        }

        public Variable Variable
        {
            get
            {
                // Args[0] must exist and must be a CircuitElementVariableArg.
                return (Element.Args[0] as CircuitElementVariableArg).Variable;
            }
            set
            {
                (Element.Args[0] as CircuitElementVariableArg).Variable = value;
            }
        }

        public SingleCellElementCell(CircuitElement element)
            : base(element)
        {
        }
    }
}
