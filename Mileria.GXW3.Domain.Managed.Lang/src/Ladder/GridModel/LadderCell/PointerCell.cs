/*
 * A cell around a Pointer that exposes the text and storage type of the pointer's PI statement.
 * Its constructor sets no Key, and equality and hash follow the Pointer, with two null Pointers
 * treated as equal.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
    public class PointerCell : LadderCellBase
    {
        internal static string Name = "pointer";

        public Pointer Pointer
        {
            get;
            set;
        }

        public String StatementText
        {
            get
            {
                // Pointer and its PIStatement must both be non-null.
                return this.Pointer.PIStatement.Text;
            }
            set
            {
                this.Pointer.PIStatement.Text = value;
            }
        }

        public CommentStorageType StatementStorageType
        {
            get
            {
                // The getter goes through Pointer.StatementStorageType, while the setter writes
                // Pointer.PIStatement.StorageType directly.
                return Pointer.StatementStorageType;
            }
            set
            {
                this.Pointer.PIStatement.StorageType = value;
            }
        }

        public PointerCell(Pointer pointer)
        {
            Pointer = pointer;
        }

		public override int GetHashCode()
		{
			if( Pointer != null )
				return Pointer.GetHashCode();
			return 0;
		}
		public override bool Equals( object obj )
		{
			PointerCell cell = obj as PointerCell;
			// Both Pointers null means equal, one null means unequal, and otherwise Pointer.Equals
			// decides.
			return cell != null && 
				( ( Pointer == null && cell.Pointer == null ) ||
				( Pointer != null && cell.Pointer != null && Pointer.Equals( cell.Pointer ) ) );
		}
    }
}
