/*
 * Parameters for the statement note dialog: cell-following data plus the window that owns the
 * dialog. OwnerWindow has an internal setter, so it can be replaced after construction. With no
 * UpdateParam override, an update through the base leaves it alone.
 */
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param {
    /// <summary>
    /// ステートメントノートダイアログパラメータ
    /// </summary>
    internal class StatementNoteDialogParam : FollowCellDialogParam {

        /// <summary>
        /// ダイアログのOwner
        /// </summary>
        internal IWin32Window OwnerWindow { get; set; }

        internal StatementNoteDialogParam(
            LadderProcessor                             processor,
            LadderViewModel                             viewModel,
            PlatformAdapter                             platformAdapter,
            ulong                                       pouID,
            Id                                          blockID,
            GridPos                                     cellPos,
            ILadderUndoRedoMementoOriginator            originator,
            Rectangle                                   ladderCellRectangle,
            Rectangle                                   ladderProgramRectangle,
            IWin32Window                                owner) :
            base(
                processor,
                viewModel,
                platformAdapter,
                pouID,
                blockID,
                cellPos,
                originator,
                ladderCellRectangle,
                ladderProgramRectangle) {
            // Stored exactly as passed, so a null owner stays null.
            OwnerWindow = owner;
        }
    }
}
