/*
 * A cell keyed "dst" and identified by a number; equality and hash use only Number.
 */
namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
	public class DstCell : LadderCellBase
	{
		internal static string m_name = "dst";

		public int
			Number
		{ get; set; }

		public DstCell( int number )
		{
			Key = m_name;
			Number = number;
		}

		public override int GetHashCode()
		{
			// The hash is Number itself, which agrees with Equals comparing numbers alone.
			return Number;
		}

		public override bool Equals( object obj )
		{
			DstCell cell = obj as DstCell;
			return cell != null && Number == cell.Number;
		}
	}
}
