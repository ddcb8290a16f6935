/*
 * Parameters for the NopTemporary dialog: cell-following data plus one NopTemporaryParam. There is
 * no UpdateParam override, so the inherited one refreshes the shared fields and rectangles while
 * commandParam keeps its constructor value.
 */
using System.Drawing;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param {
    /// <summary>
    /// STNOP仮？定義ダイアログパラメータ
    /// </summary>
    internal class NopTemporaryDialogParam : FollowCellDialogParam
    {
        /// <summary>
        /// Only the constructor can set this property.
        /// </summary>
        internal NopTemporaryParam commandParam { get; private set; }

        internal NopTemporaryDialogParam(
            LadderProcessor                             processor,
            LadderViewModel                             viewModel,
            PlatformAdapter                             platformAdapter,
            ulong                                       pouID,
            Id                                          blockID,
            GridPos                                     cellPos,
            ILadderUndoRedoMementoOriginator            originator,
            Rectangle                                   ladderCellRectangle,
            Rectangle                                   ladderProgramRectangle,
            NopTemporaryParam                           commandParam
            ) :
            base(
                processor,
                viewModel,
                platformAdapter,
                pouID,
                blockID,
                cellPos,
                originator,
                ladderCellRectangle,
                ladderProgramRectangle)
        {
            // The this. prefix is needed because the parameter and the property share the name
            // commandParam.
            this.commandParam = commandParam;
        }
    }
}
