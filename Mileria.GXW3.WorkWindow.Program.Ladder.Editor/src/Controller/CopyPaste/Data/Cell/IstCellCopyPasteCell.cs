using System;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell {
    /// <summary>
    /// InStructionSheet Cell
    /// </summary>
    [Serializable]
    class IstCellCopyPasteCell : CopyPasteCell {
        /// <summary>
        /// ExtraInst CopyPasteCell
        /// </summary>
        internal IstCellCopyPasteCell() {
            // Text and title start empty, not null, so a paste can use them without a check.
            StText = string.Empty;
            istTitle = string.Empty;
            // 200 is the row height a copied cell gets when none was recorded.
            iRowHeight = 200;
        }

        #region Copy/Paste Label
        /// <summary>
        /// StTextCell
        /// </summary>
        internal string StText { get; set; }

        /// <summary>
        /// IstTitle
        /// </summary>
        internal string istTitle { get; set; }
        
        /// <summary>
        /// the height of ist cell
        /// </summary>
        internal int iRowHeight { get; set; }
        #endregion
    }
}
