using System;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell {
    /// <summary>
    /// PI CopyPasteCell
    /// </summary>
    [Serializable]
    class PIStatementCellCopyPasteCell : CopyPasteCell {
        /// <summary>
        /// PIStatementCell CopyPasteCell
        /// </summary>
        internal PIStatementCellCopyPasteCell() {
            // Starts empty so a statement cell without text pastes as an empty comment instead of
            // null.
            Comment = string.Empty;
        }

        /// <summary>
        /// Comment
        /// </summary>
        internal string Comment { get; set; }
    }
}
