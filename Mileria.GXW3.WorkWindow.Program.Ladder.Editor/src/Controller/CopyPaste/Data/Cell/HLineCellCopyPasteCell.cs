using System;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell {
    /// <summary>
    /// HLine CopyPasteCell
    /// </summary>
    [Serializable]
    class HLineCellCopyPasteCell : CopyPasteCell {
        /// <summary>
        /// HLine CopyPasteCell
        /// </summary>
        internal HLineCellCopyPasteCell() {
        }
    }
}
