/*
 * A cell keyed "src" and identified by a number; equality and hash use only Number, and a SrcCell
 * never equals a DstCell.
 */
namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
	public class SrcCell : LadderCellBase
	{
		internal static string m_name = "src";

		public int
			Number
		{ get; set; }

		public SrcCell( int number )
		{
			Key = m_name;
			Number = number;
		}

		public override int GetHashCode()
		{
			// The hash is Number itself, which agrees with Equals.
			return Number;
		}

		public override bool Equals( object obj )
		{
			SrcCell cell = obj as SrcCell;
			return cell != null && Number == cell.Number;
		}
	}
}
