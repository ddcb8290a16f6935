/*
 * A cell keyed "statement" around a Statement plus its own grid dimension. Text and StorageType
 * read and write straight through to the Statement, and equality and hash follow it, with two null
 * Statements counted as equal.
 */
using System;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
    public class StatementCell : LadderCellBase
    {
        internal static string Name = "statement";

        public Statement Statement
        {
            get;
            set;
        }

        public String Text
        {
            get
            {
                return Statement.Text;
            }
            set
            {
                Statement.Text = value;
            }
        }

        public CommentStorageType StorageType
        {
            get
            {
                return Statement.StorageType;
            }
            set
            {
                Statement.StorageType = value;
            }
        }

        public StatementCell(Statement value, GridDim dimension)
        {
            Statement = value;
            // The dimension is given by the caller and not derived from the statement.
            Dimension = dimension;
            Key = Name;
        }

        public override int GetHashCode()
        {
            if (Statement != null)
            {
                return Statement.GetHashCode();
            }
            // A null Statement hashes to 0, which keeps the hash consistent with Equals treating
            // two null-Statement cells as equal.
            return 0;
        }

        public override bool Equals(object obj)
        {
            StatementCell cell = obj as StatementCell;
            // Both Statements null means equal, one null means unequal, and otherwise
            // Statement.Equals decides; Text and StorageType still throw when Statement is null.
            return cell != null &&
                ((Statement == null && cell.Statement == null)
                || (Statement != null && cell.Statement != null && Statement.Equals(cell.Statement)));
        }
    }
}
