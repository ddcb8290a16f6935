using System;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell {
    /// <summary>
    /// CircuitCell CommandBaseCell
    /// </summary>
    [Serializable]
    class CommandCellCopyPasteCell : CopyPasteCell {
        /// <summary>
        /// CommandCell CopyPasteCell
        /// </summary>
        internal CommandCellCopyPasteCell() {
            // Starts empty rather than null so pasting an unset instruction never needs a null
            // check.
            Instruction = string.Empty;
            // Null means the cell carries no attached note.
            NoteCellCopyPasteCell = null;
            // False treats the cell as a contact-side instruction until a copy marks it as a coil.
            IsCoil = false;
        }

        /// <summary>
        /// Instruction
        /// </summary>
        internal string Instruction { get; set; }

        /// <summary>
        /// NoteCell CopyPasteCell
        /// </summary>
        internal NoteCellCopyPasteCell NoteCellCopyPasteCell { get; set; }

        /// <summary>
        /// Whether Coil
        /// </summary>
        internal bool IsCoil { get; set; }
    }
}
