using System;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste {
    internal partial class PasteOperator {
        /// <summary>
        /// To delegate
        /// </summary>
        /// <param name="blockId">To BlockID</param>
        /// <param name="viewPos">To ViewPosition</param>
        /// <param name="copyPasteTuple">Clipboard Data</param>
        /// <returns>true:Possible to Paste,false:Impossible to Paste</returns>
        private delegate bool CheckTo(Id blockId,
            GridPos viewPos,
            Tuple<int, CopyPasteCell> copyPasteTuple);

        /// <summary>
        /// PasteTo
        /// </summary>
        /// <param name="blockId">BlockID</param>
        /// <param name="modelPos">TextPosition</param>
        /// <param name="copyPasteCell">Clipboard Data</param>
        /// <param name="isBlockPaste">true:BlockPaste,false:Others</param>
        /// <param name="us2ce">UserStringToCircuitElementTranslator</param>
        /// <param name="bDoIstAdjustment">Whether is need istAdjustment.</param>
        private delegate ShiftModelPos PasteTo(Id blockId,
            GridPos modelPos,
            CopyPasteCell copyPasteCell,
            bool isBlockPaste,
            UserStringToCircuitElementTranslator us2ce,
            bool bDoIstAdjustment = true);
    }
}
