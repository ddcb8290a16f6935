/*
 * A cell keyed "ist" that carries an Ist and its own grid dimension; equality and hash follow the
 * Ist, and a null Ist is allowed.
 */
using System;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
    public class IstCell : LadderCellBase
    {
        internal static string Name = "ist";

        public Ist Ist
        {
            get;
            set;
        }
        public IstCell( GridDim gridDim, Ist ist)
        {
            Key = Name;
            Ist = ist;
            Dimension = gridDim;
        }

        public override int GetHashCode()
        {
            if (Ist != null)
            {
                return Ist.GetHashCode();
            }
            // A null Ist hashes to 0, which fits Equals treating two null-Ist cells as equal.
            return 0;
        }

        public override bool Equals(object obj)
        {
            IstCell cell = obj as IstCell;
            // Two cells are equal when both Ists are null or when this Ist equals the other's; one
            // null and one set gives false.
            return cell != null &&
            ((Ist == null && cell.Ist == null)
            || (Ist != null && Ist.Equals(cell.Ist)));
        }
    }
}
