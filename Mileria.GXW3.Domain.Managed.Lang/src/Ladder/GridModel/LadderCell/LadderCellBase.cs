/*
 * Abstract base for ladder cells; it adds to Cell the LeftUpVLine, LeftDownVLine and IsEditing
 * flags, each false until set.
 */
using Mileria.GXW3.Domain.Managed.Grid;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
    public abstract class LadderCellBase : Cell
    {
        public bool LeftUpVLine
        {
            get;
            set;
        }

        public bool LeftDownVLine
        {
            get;
            set;
        }

        public bool IsEditing
        {
            get;
            set;
        }
    }
}
