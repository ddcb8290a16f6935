/*
 * Serializable copy/paste block for a circuit, carrying a two-dimensional array of copied cells
 * and a two-dimensional Boolean array, with IsTranslated inherited as false.
 */
using System;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Block {
    /// <summary>
    /// Circuit CopyPasteBlock
    /// </summary>
    [Serializable]
    class CopyPasteCircuitBlock : CopyPasteBlock {
        /// <summary>
        /// CopyPasteCircuitBlock
        /// </summary>
        internal CopyPasteCircuitBlock() {
            // Both arrays start null rather than empty, so readers must assign them or check for
            // null before indexing.
            CopyPasteCells = null;
            Connected = null;
        }

        /// <summary>
        /// CopyPaste CircuitCells
        /// </summary>
        internal CopyPasteCell[,] CopyPasteCells { get; set; }

        /// <summary>
        /// Connected
        /// </summary>
        internal bool[,] Connected { get; set; }
    }
}
