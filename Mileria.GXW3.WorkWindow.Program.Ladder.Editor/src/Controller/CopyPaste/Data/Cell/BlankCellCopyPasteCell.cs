using System;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell {
    /// <summary>
    /// CircuitCell Blank
    /// </summary>
    [Serializable]
    class BlankCellCopyPasteCell : CopyPasteCell {
        /// <summary>
        /// BlankCell CopyPasteCell
        /// </summary>
        internal BlankCellCopyPasteCell() {
        }
    }
}
