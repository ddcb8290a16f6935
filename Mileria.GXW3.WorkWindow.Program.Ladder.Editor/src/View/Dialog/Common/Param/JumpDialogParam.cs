/*
 * Parameters for the jump dialog: cell-following data plus a body ID and a display string taken
 * from the inputChar argument. There is no UpdateParam override, so an update through the base
 * copies the shared fields and rectangles while BodyID and DisplayString keep their constructor
 * values.
 */
using System.Drawing;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param {
    internal class JumpDialogParam : FollowCellDialogParam  {
        /// <summary>
        /// Both properties can only be set by the constructor.
        /// </summary>
        internal ulong  BodyID       { get; private set; }
        internal string DisplayString{ get; private set; }

        internal JumpDialogParam(
            LadderProcessor                             processor,
            LadderViewModel                             viewModel,
            PlatformAdapter                             platformAdapter,
            ulong                                       pouID,
            Id                                          blockID,
            GridPos                                     cellPos,
            ILadderUndoRedoMementoOriginator            originator,
            Rectangle                                   ladderCellRectangle,
            Rectangle                                   ladderProgramRectangle,
            ulong                                       bodyID,
            string                                      inputChar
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
                ladderProgramRectangle) {
            this.BodyID = bodyID;
            // DisplayString is the inputChar argument exactly as given.
            this.DisplayString = inputChar;
        }

    }

}
