using System;
using System.Collections.Generic;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Block {
    /// <summary>
    /// Function CopyPasteBlock
    /// </summary>
    [Serializable]
    class CopyPasteFunBlock : CopyPasteBlock {
        /// <summary>
        /// CopyPasteFuncBlock
        /// </summary>
        internal CopyPasteFunBlock() {
            // The name starts empty, not null, so comparisons during paste need no null checks.
            DefineName = string.Empty;
            // The input and output lists are created here and are read-only to callers, so they
            // are never null.
            InputCellsList = new List<CopyPasteCell[,]>();
            OutputCellsList = new List<CopyPasteCell[,]>();
            // Name and type lists run parallel to the cell lists by index; keep their counts
            // aligned.
            InNameList = new List<string>();
            OutNameList = new List<string>();
            InTypeList = new List<int>();
            OutTypeList = new List<int>();
            // The block counts as defined unless the copy clears this flag.
            BDefine = true;

            // Always created, so a paste can read PointerCell without a null check.
            PointerCell = new PointerCellCopyPasteCell();
        }

        /// <summary>
        /// To be called DefineName
        /// </summary>
        internal string DefineName { get; set; }

        /// <summary>
        /// To be called Input CopyPasteCells
        /// </summary>
        internal List<CopyPasteCell[,]> InputCellsList { get; private set; }

        /// <summary>
        /// To be called Output CopyPasteCells
        /// </summary>
        internal List<CopyPasteCell[,]> OutputCellsList { get; private set; }

        /// <summary>
        /// To be called Extension InLabelCount
        /// </summary>
        internal int ExtendableInLabelCount { get; set; }

        /// <summary>
        /// To be called InNameList
        /// </summary>
        internal List<string> InNameList { get; set; }

        /// <summary>
        /// To be called OutNameList
        /// </summary>
        internal List<string> OutNameList { get; set; }

        /// <summary>
        /// To be called InTypeList
        /// </summary>
        internal List<int> InTypeList { get; set; }

        /// <summary>
        /// To be called OutTypeList
        /// </summary>
        internal List<int> OutTypeList { get; set; }

        /// <summary>
        /// Whether it has been defined.
        /// </summary>
        internal bool BDefine { get; set; }

        /// <summary>
        /// To be called PointerCell
        /// </summary>
        internal PointerCellCopyPasteCell PointerCell { get; set; }
    }
}
