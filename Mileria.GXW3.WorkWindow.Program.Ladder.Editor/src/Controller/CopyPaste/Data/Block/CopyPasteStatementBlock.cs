using System;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Block {
    /// <summary>
    /// Statement CopyPasteBlock
    /// </summary>
    [Serializable]
    class CopyPasteStatementBlock : CopyPasteBlock {
        /// <summary>
        /// CopyPasteStatementBlock
        /// </summary>
        internal CopyPasteStatementBlock() {
            // Starts empty so an unset statement is never null.
            Statement = string.Empty;
        }

        /// <summary>
        /// To be called Statement
        /// </summary>
        internal string Statement { get; set; }

        /// <summary>
        /// To be called StorageType
        /// </summary>
        internal int StorageType { get; set; }
    }
}
