// Written from its callers (the ladder editor's grid position converters, 089): the serialization
// model's marker of a wrap's source region, the counterpart of DstCell beside it.
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell
{
    // SRCRegion
    public class SrcCell : LadderCellBase
    {
        public SrcCell() {; }
    }
}
