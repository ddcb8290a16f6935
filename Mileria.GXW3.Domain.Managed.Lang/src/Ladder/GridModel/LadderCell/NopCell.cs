/*
 * A cell keyed "nop" around a Nop with its own grid dimension; only code inside this assembly can
 * build one. Equality and hash follow the Nop, and two cells without a Nop count as equal.
 */
using System;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
    public class NopCell : LadderCellBase
    {
        internal static string Name = "nop";

        public Nop Nop
        {
            get;
            set;
        }

		internal NopCell( Managed.Lang.Ladder.CircuitModel.Nop nop, GridDim dim )
        {
            Key = Name;
            Dimension = dim;
            Nop = nop;
        }

        public override int GetHashCode()
        {
            if (Nop != null)
            {
                // Hashes through the Nop, or gives 0 when it is null, which matches the null case
                // in Equals.
                return Nop.GetHashCode();
            }
            return 0;
        }

        public override bool Equals(object obj)
        {
            NopCell cell = obj as NopCell;
            // Both Nops null means equal, one null means unequal, and otherwise Nop.Equals
            // decides.
            return cell != null &&
                 ((Nop == null && cell.Nop == null)
                 || (Nop != null && cell.Nop != null && Nop.Equals(cell.Nop)));
        }
    }
}
