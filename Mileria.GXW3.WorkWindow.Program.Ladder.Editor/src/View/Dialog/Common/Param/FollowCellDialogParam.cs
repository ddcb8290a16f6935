/*
 * Base for dialogs placed relative to the ladder drawing, adding the screen rectangles of the cell
 * and of the program area to DialogParamBase. UpdateParam copies both rectangles from another
 * FollowCellDialogParam. The three-argument UpdateCellPos moves only the cell rectangle, together
 * with the block and cell position.
 */
using System.Drawing;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param {
    /// <summary>
    /// 回路描画位置に応じて位置を変える必要ののあるで使用するパラムの基底
    /// </summary>
    internal class FollowCellDialogParam : DialogParamBase {
        /// <summary>
        /// セルの表示位置
        /// </summary>
        internal Rectangle LadderCellRectangle { get; private set; }

        /// <summary>
        /// プログラム部品の表示位置
        /// </summary>
        internal Rectangle LadderProgramRectangle { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        internal FollowCellDialogParam(
            LadderProcessor                             processor,
            LadderViewModel                             viewModel,
            PlatformAdapter                             platformAdapter,
            ulong                                       pouID,
            Id                                          blockID,
            GridPos                                     cellPos,
            ILadderUndoRedoMementoOriginator            originator,
            Rectangle                                   ladderCellRectangle,
            Rectangle                                   ladderProgramRectangle) :
            base(
                processor,
                viewModel,
                platformAdapter,
                pouID,
                blockID,
                cellPos,
                originator) {
            // Rectangle is a struct, so these properties hold copies that later changes to the
            // arguments do not affect.
            LadderCellRectangle = ladderCellRectangle;
            LadderProgramRectangle = ladderProgramRectangle;
        }
        /// <summary>
        /// パラメータ更新
        /// </summary>
        /// <param name="newParam"></param>
        internal override void UpdateParam(DialogParamBase newParam) {
            base.UpdateParam(newParam);

            // A plain DialogParamBase passed in updates the shared fields and leaves both
            // rectangles unchanged.
            if (newParam is FollowCellDialogParam) {
                // FollowCellDialogParam固有のパラメータ更新
                this.LadderCellRectangle                = (newParam as FollowCellDialogParam).LadderCellRectangle;
                this.LadderProgramRectangle             = (newParam as FollowCellDialogParam).LadderProgramRectangle;
            }
        }
        /// <summary>
        /// カーソル位置を更新
        /// </summary>
        /// <param name="newBlockID"></param>
        /// <param name="newCellPos"></param>
        internal void UpdateCellPos(Id newBlockID, GridPos newCellPos, Rectangle newLadderCellRectangle) {
            // This is an overload, not an override; the inherited two-argument version leaves
            // LadderCellRectangle at the old cell, and neither one changes LadderProgramRectangle.
            base.UpdateCellPos(newBlockID, newCellPos);
            this.LadderCellRectangle = newLadderCellRectangle;
        }
    }

}
