/*
 * A horizontal-line cell keyed "hline"; Equals treats any two HLineCells as equal, whatever their
 * state.
 */
namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
	public class HLineCell : LadderCellBase
	{
		internal static string Name = "hline";

		public HLineCell()
		{
			Key = Name;
		}

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is HLineCell;
        }
    }
}
