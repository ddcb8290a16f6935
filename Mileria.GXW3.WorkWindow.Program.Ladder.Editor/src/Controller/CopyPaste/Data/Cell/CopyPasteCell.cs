using System;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell {
    /// <summary>
    /// CopyPasteCell
    /// </summary>
    [Serializable]
    class CopyPasteCell {
        /// <summary>
        /// Each cell gets its own new GUID at construction, so two cells never share an Id even
        /// when their content is equal.
        /// </summary>
        internal Id Id { get; private set; }

        /// <summary>
        /// CopyPasteCell
        /// </summary>
        internal CopyPasteCell() {
            // Runs for every subclass, because each derived constructor chains to this one.
            Id = new GuidId();
            // Both flags start false and are set only for cells that were joined to a vertical
            // line or tied to a block.
            IsVLineConnected = false;
            IsBindLadderBlock = false;
        }

        /// <summary>
        /// Whether bind vline
        /// </summary>
        internal bool IsVLineConnected { get; set; }

        /// <summary>
        /// Whether bind block
        /// </summary>
        internal bool IsBindLadderBlock { get; set; }
    }
}
