/*
 * A cell keyed "hidden" that records the cell covering it. Every HiddenCell compares equal and
 * hashes to 0, so HiddenBy plays no part in equality.
 */
using Mileria.GXW3.Domain.Managed.Grid;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
	public class HiddenCell : LadderCellBase
	{
		internal static string Name = "hidden";

		public Cell HiddenBy
		{
			get;
			private set;
		}

		/// <summary>
		/// Leaves HiddenBy null and sets no Key.
		/// </summary>
		public HiddenCell()
		{}

		public HiddenCell( Cell hiddenBy )
		{
			HiddenBy = hiddenBy;
			Key = Name;
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals( object obj )
		{
			return obj is HiddenCell;
		}
	}
}
