/*
 * Serializable container for copied cells, kept as a list of one-dimensional CopyPasteCell arrays,
 * plus their CPU series and two comment dictionaries; it mirrors CopyPasteBlocks but holds cells,
 * not blocks.
 */
using System;
using System.Collections.Generic;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Block;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data {
    [Serializable]
    class CopyPasteCells {
        /// <summary>
        /// Only the list is created here; CpuSeries stays 0 and both dictionaries stay null until
        /// set.
        /// </summary>
        internal CopyPasteCells() {
            LadderViewCellList = new List<CopyPasteCell[]>();
        }

        /// <summary>
        /// Each entry is a flat cell array; the private setter keeps the one list instance.
        /// </summary>
        internal List<CopyPasteCell[]> LadderViewCellList { get; private set; }

        internal int CpuSeries { get; set; }                                                                // copied CopyPasteCells' Cpu series

        #region Copy/Paste Label
        /// <summary>
        /// DeviceComment List
        /// </summary>
        internal Dictionary<string, List<string>> DeviceCommentList { get; set; }

        /// <summary>
        /// CommonComment List
        /// </summary>
        internal Dictionary<string, string> CommentList { get; set; }
        #endregion
    }
}
