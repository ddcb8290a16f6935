/*
 * A fixed-cell block grid that keeps an id, a MIL sequence and a dimension but shows nothing:
 * every cell it reports is blank.
 */
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Grid;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
    public class BrokenCodeBlockGrid : FixedCellLadderBlockGrid
    {
        public override Id Id
        {
            get;
            set;
        }

        public MilSequence Mil
        {
            get;
            set;
        }

        public override GridDim Dimension
        {
            get;
            set;
        }

        public BrokenCodeBlockGrid(Id id,MilSequence mil,GridDim dim)
        {
            Id = id;
            Mil = mil;
            Dimension = dim;
        }

        /// <summary>
        /// Both the position and bFBBoxResident are ignored, and each call makes a new BlankCell,
        /// so two calls never return the same instance.
        /// </summary>
        public override LadderCellBase GetCell(GridPos pos, bool bFBBoxResident = false)
        {
            return new BlankCell();
        }
    }
}
