using System;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell {
    /// <summary>
    /// CircuitCell NoteCell
    /// </summary>
    [Serializable]
    class NoteCellCopyPasteCell : CopyPasteCell {
        /// <summary>
        /// NoteCell CopyPasteCell
        /// </summary>
        internal NoteCellCopyPasteCell() {
            // Starts empty so a note cell without text still pastes as an empty comment instead of
            // null.
            Comment = string.Empty;
        }

        /// <summary>
        /// Comment
        /// </summary>
        internal string Comment { get; set; }
    }
}
