/*
 * An empty grid cell keyed "blank"; ForSrcDst starts false and is its only state beyond the base
 * cell.
 */
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
    public class BlankCell :LadderCellBase
    {
        internal static string Name = "blank";
        public  bool ForSrcDst
        {
            get;
            set;
        }
        public BlankCell()
        {
            this.Key = Name;
            this.ForSrcDst = false;
        }
    }
}
