/*
 * Minimal cell types for the serialization model; each is a LadderCellBase with only a
 * parameterless constructor and no state of its own.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell
{
    #region DERIVED_CELLS
    // DisableEdit
    public class DisableEditCell : LadderCellBase
    {
        public DisableEditCell() {; }
    }
    // Fold
    public class FoldCell : LadderCellBase
    {
        public FoldCell() {; }
    }
    // Dummy
    public class DummyCell : LadderCellBase
    {
        public DummyCell() {; }
    }
    /// <summary>
    /// Shares its name with the grid-model HiddenCell but is a separate type in this namespace;
    /// unlike that one, it sets no Key and does not override equality.
    /// </summary>
    public class HiddenCell : LadderCellBase
    {
        public HiddenCell() {; }
    }
    public class IconCell : LadderCellBase
    {
        public IconCell() {; }
    }
    // DSTRegion
    public class DstCell : LadderCellBase
    {
        /// <summary>
        /// Separate from the grid-model DstCell: it has no Number, sets no Key and uses the default
        /// equality.
        /// </summary>
        public DstCell() {; }
    }
    #endregion
}
