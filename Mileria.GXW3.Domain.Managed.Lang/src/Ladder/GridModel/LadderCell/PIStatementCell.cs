/*
 * A cell keyed "pistatement" around a PIStatement plus its own grid dimension. Text and Type map
 * directly to the statement's Text and StorageType, so setting them changes the shared statement.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Grid;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
    public class PIStatementCell : LadderCellBase
    {
        internal static string Name = "pistatement";

        public  String Text
        {
            get
            {
                return this.PIStatement.Text;
            }
            set
            {
                this.PIStatement.Text = value;
            }
        }

        public CommentStorageType Type 
        {
            get
            {
                return this.PIStatement.StorageType;
            }
            set
            {
                this.PIStatement.StorageType = value;
            }
        }

        public PIStatement PIStatement
        {
            get;
            set;
        }

        public PIStatementCell(GridDim gridDim,PIStatement statement)
        {
            // The statement is not checked; a null one makes both Text and Type throw when used.
            PIStatement = statement;
            Dimension = gridDim;
            Key = Name;
        }
    }
}
