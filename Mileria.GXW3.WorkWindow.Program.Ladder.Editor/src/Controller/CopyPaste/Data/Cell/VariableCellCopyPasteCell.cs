using System;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell {
    /// <summary>
    /// Variable CopyPasteCell
    /// </summary>
    [Serializable]
    class VariableCellCopyPasteCell : CopyPasteCell {
        /// <summary>
        /// VariableCell CopyPasteCell
        /// </summary>
        internal VariableCellCopyPasteCell() {
            // Starts empty so a variable cell with no name pastes as empty text, not null.
            Variable = string.Empty;
            // Null means no note is attached to this variable cell.
            NoteCellCopyPasteCell = null;
        }

        /// <summary>
        /// Variable
        /// </summary>
        internal string Variable { get; set; }

        /// <summary>
        /// NoteCell CopyPasteCell
        /// </summary>
        internal NoteCellCopyPasteCell NoteCellCopyPasteCell { get; set; }
    }
}
