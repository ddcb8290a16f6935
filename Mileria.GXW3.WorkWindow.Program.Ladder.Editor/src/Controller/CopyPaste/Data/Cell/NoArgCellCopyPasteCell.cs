using System;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell {
    /// <summary>
    /// CircuitCell NoArg
    /// </summary>
    [Serializable]
    class NoArgCellCopyPasteCell : CopyPasteCell {
        /// <summary>
        /// NoArgCell CopyPasteCell
        /// </summary>
        internal NoArgCellCopyPasteCell() {
            // Starts empty so an unset instruction name is never null at paste time.
            InstructionName = string.Empty;
        }

        /// <summary>
        /// InstructionName
        /// </summary>
        internal string InstructionName { get; set; }
    }
}
