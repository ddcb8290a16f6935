// Stand-in for ComponentOne's C1FlexGrid (continued): the selection-changed event, the clipboard
// copy mode and the text an owner-drawn cell is drawn with.
using System;

namespace C1.Win.C1FlexGrid
{
    public enum ClipboardCopyModeEnum
    {
        None,
        DataOnly,
        DataAndColumnHeaders,
        DataAndRowHeaders,
        DataAndAllHeaders,
    }

    public partial class C1FlexGrid
    {
        /// <summary>Raised after the selection has changed.</summary>
        public event EventHandler SelChange;

        /// <summary>What a copy to the clipboard takes besides the cells.</summary>
        public ClipboardCopyModeEnum ClipboardCopyMode { get; set; }

        /// <summary>The text of the cell an OwnerDrawCell handler is drawing by OwnerDrawCellEventArgs.DrawCell.</summary>
        private string ownerDrawText;
    }
}
