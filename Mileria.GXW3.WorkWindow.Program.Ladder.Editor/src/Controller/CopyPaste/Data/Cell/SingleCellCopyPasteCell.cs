using System;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell {
    /// <summary>
    /// CircuitCell Single
    /// </summary>
    [Serializable]
    class SingleCellCopyPasteCell : CopyPasteCell {
        /// <summary>
        /// SingleCell CopyPasteCell
        /// </summary>
        internal SingleCellCopyPasteCell() {
            // Starts empty rather than null so pasting an unset instruction never needs a null
            // check.
            Instruction = string.Empty;
            // Null means the cell carries no attached note.
            NoteCellCopyPasteCell = null;
            // False until a copy marks the cell as a coil; paste can treat coils differently.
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
