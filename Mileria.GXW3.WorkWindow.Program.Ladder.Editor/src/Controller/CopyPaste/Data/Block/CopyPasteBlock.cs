using System;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Block {
    /// <summary>
    /// CopyPasteBlock
    /// </summary>
    [Serializable]
    class CopyPasteBlock {
        /// <summary>
        /// CopyPasteBlock
        /// </summary>
        internal CopyPasteBlock() {
            // Every block starts as untranslated; a paste sets the flag once the content has been
            // converted.
            IsTranslated = false; ;
        }

        /// <summary>
        /// Whether Translated
        /// </summary>
        internal bool IsTranslated { get; set; }
    }
}
