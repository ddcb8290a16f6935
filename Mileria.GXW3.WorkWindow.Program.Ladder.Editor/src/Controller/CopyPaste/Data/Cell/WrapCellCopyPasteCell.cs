using System;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell {
    /// <summary>
    /// Wrap CopyPasteCell
    /// </summary>
    [Serializable]
    class WrapCellCopyPasteCell : CopyPasteCell {
        /// <summary>
        /// WrapCell CopyPasteCell
        /// </summary>
        internal WrapCellCopyPasteCell() {
            // Zero until set; the id pairs the two ends of a wrap when they are pasted.
            BlockId = 0;
            // Starts empty so a wrap without symbol text is never null.
            WrapSymbol = string.Empty;
            // False marks the source end of a wrap; true marks its destination end.
            IsDstWrapSymbol = false;
        }

        /// <summary>
        /// WrapSymbol CopyPasteCellId
        /// </summary>
        internal int BlockId { get; set; }

        /// <summary>
        /// WrapSymbol Text
        /// </summary>
        internal string WrapSymbol { get; set; }

        /// <summary>
        /// Whether Destination WrapSymbol
        /// </summary>
        internal bool IsDstWrapSymbol { get; set; }
    }
}
