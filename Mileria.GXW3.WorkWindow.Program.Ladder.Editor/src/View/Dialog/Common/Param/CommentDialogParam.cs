/*
 * Parameters for the comment dialog: the cell-following data from FollowCellDialogParam plus a
 * list of comment strings. UpdateParam copies the shared fields and rectangles, and when the new
 * object is also a CommentDialogParam it takes that object's list too.
 */
using System.Collections.Generic;
using System.Drawing;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param {
    internal class CommentDialogParam : FollowCellDialogParam {
        /// <summary>
        /// コメント設定文字列配列
        /// </summary>
        internal List<string> Args { get; private set; }

        internal CommentDialogParam(
            LadderProcessor                             processor,
            LadderViewModel                             viewModel,
            PlatformAdapter                             platformAdapter,
            ulong                                       pouID,
            Id                                          blockID,
            GridPos                                     cellPos,
            ILadderUndoRedoMementoOriginator            originator,
            Rectangle                                   ladderCellRectangle,
            Rectangle                                   ladderProgramRectangle,
            List<string>                                args) :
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
            // The list is stored by reference, so later changes the caller makes to it show up in
            // Args.
            Args                                        = args;
        }
        /// <summary>
        /// パラメータ更新
        /// </summary>
        /// <param name="newParam"></param>
        internal override void UpdateParam(DialogParamBase newParam) {
            base.UpdateParam(newParam);
            // Any other parameter type still updates the base fields and rectangles but leaves
            // Args unchanged.
            if (newParam is CommentDialogParam) {
                // CommentDialogParam固有のパラメータ更新
                Args = (newParam as CommentDialogParam).Args;
            }
        }
    }

}
