/*
 * Serializable container holding copied blocks of any CopyPasteBlock subtype in one list, with
 * their CPU series and two comment dictionaries.
 */
using System;
using System.Collections.Generic;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data {
    [Serializable]
    class CopyPasteBlocks {
        /// <summary>
        /// Only the list is created here; CpuSeries stays 0 and both dictionaries stay null until
        /// set.
        /// </summary>
        internal CopyPasteBlocks() {
            CopyPasteBlockList = new List<CopyPasteBlock>();
        }

        /// <summary>
        /// The private setter keeps this one list instance, so callers fill it rather than replace
        /// it.
        /// </summary>
        internal List<CopyPasteBlock> CopyPasteBlockList { get; private set; }

        internal int CpuSeries { get; set; }                                                                // copied CopyPasteBlocks' Cpu series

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
