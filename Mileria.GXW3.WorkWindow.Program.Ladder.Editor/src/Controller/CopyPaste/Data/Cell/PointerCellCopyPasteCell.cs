using System;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell {
    /// <summary>
    /// Pointer CopyPasteCell
    /// </summary>
    [Serializable]
    class PointerCellCopyPasteCell : CopyPasteCell {
        /// <summary>
        /// PointerCell CopyPasteCell
        /// </summary>
        internal PointerCellCopyPasteCell() {
            // Starts empty so a pointer cell with no label is never null.
            Pointer = string.Empty;
            // Null means no PI statement cell was copied together with this pointer.
            PIStatementCellCopyPastCell = null;
        }

        /// <summary>
        /// Pointer
        /// </summary>
        internal string Pointer { get; set; }

        /// <summary>
        /// PIStatementCell
        /// </summary>
        internal PIStatementCellCopyPasteCell PIStatementCellCopyPastCell { get; set; }
    }
}
