using System;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common {
    /// <summary>
    /// Helpers that find note, statement and pointer cells in one view row; each returns null when
    /// nothing matches or when the model is null.
    /// </summary>
    internal static class CommentCellOperator {

        /// <summary>
        /// Get Note ViewPos
        /// </summary>
        /// <param name="blockID">To Get Position BlockID</param>
        /// <param name="viewRow">To Get Position ViewRow</param>
        /// <param name="ladderViewModel">To Get Position LadderViewModel</param>
        /// <param name="totalColCount">To Get Position TotalColCount</param>
        /// <returns>Corresponding Position</returns>
        internal static GridPos GetNoteViewPos(Id blockID, int viewRow, LadderViewModel ladderViewModel, int totalColCount) {
            if (ladderViewModel != null) {
                // Scans from the rightmost column leftward and stops at ColSize, so pointer
                // columns are never searched. The rightmost note in the row wins. If totalColCount
                // is at most ColSize, the loop does not run and null is returned.
                for (int i = totalColCount - 1; GridModelCommon.PointerGridGeometry.ColSize <= i; i--) {
                    GridPos viewPos = new GridPos(i, viewRow);
                    if (ladderViewModel.GetCell(blockID, viewPos) is NoteViewCell) {
                        return viewPos;
                    }
                }
            }
            // Returned when the model is null or the row holds no note cell.
            return null;
        }

        /// <summary>
        /// Get PIStatement ViewPos
        /// </summary>
        /// <param name="blockID">To Get Position BlockID</param>
        /// <param name="viewRow">To Get Position ViewRow</param>
        /// <param name="ladderViewModel">To Get Position LadderViewModel</param>
        /// <returns>Corresponding Position</returns>
        internal static GridPos GetPIStatementViewPos(Id blockID, int viewRow, LadderViewModel ladderViewModel) {
            if (ladderViewModel != null) {
                // A PI statement is looked for only at column ColSize, the first column after the
                // pointer area.
                GridPos viewPos = new GridPos(GridModelCommon.PointerGridGeometry.ColSize, viewRow);
                if (ladderViewModel.GetCell(blockID, viewPos) is PIStatementViewCell) {
                    return viewPos;
                }
            }
            return null;
        }

        /// <summary>
        /// Get Statement ViewPos
        /// </summary>
        /// <param name="blockID">To Get Position BlockID</param>
        /// <param name="viewRow">To Get Position ViewRow</param>
        /// <param name="ladderViewModel">To Get Position LadderViewModel</param>
        /// <returns>Corresponding Position</returns>
        internal static GridPos GetStatementViewPos(Id blockID, int viewRow, LadderViewModel ladderViewModel) {
            if (ladderViewModel != null) {
                // A statement is looked for only in the pointer column.
                GridPos viewPos = new GridPos(GridModelCommon.PointerGridGeometry.PointerCol, viewRow);
                if (ladderViewModel.GetCell(blockID, viewPos) is StatementViewCell) {
                    return viewPos;
                }
            }
            return null;
        }

        /// <summary>
        /// Convert PIStatement To Pointer Position
        /// </summary>
        /// <param name="blockID">To Get Position BlockID</param>
        /// <param name="viewPos">To Get Position ViewPos</param>
        /// <param name="PIStatability">To Get Position PIStatability</param>
        /// <param name="ladderViewModel">To Get Position LadderViewModel</param>
        /// <returns>Corresponding Position</returns>
        internal static GridPos ConvertPIToPointerPos(Id blockID, GridPos viewPos, Func<Id, GridPos, GridPos> PIStatability, LadderViewModel ladderViewModel) {
            if (ladderViewModel != null) {
                if (ladderViewModel.GetCell(blockID, viewPos) is PIStatementViewCell) {
                    // Searches the rows below the PI statement, down to the last row of the block.
                    for (int i = viewPos.Row + 1; ladderViewModel.GetLadderBlockRowCount(blockID) > i; i++) {
                        GridPos gridPos = new GridPos(GridModelCommon.PointerGridGeometry.PointerCol, i);
                        ViewCell viewCell = ladderViewModel.GetCell(blockID, gridPos);
                        // Skips pointer cells that cannot be edited.
                        if (viewCell is PointerViewCell && !(viewCell as PointerViewCell).IsUnEditable) {
                            // The first editable pointer for which the callback returns a position
                            // wins; a null result moves the search to the next row.
                            if (PIStatability(blockID, gridPos) != null) {
                                return gridPos;
                            }
                        }
                    }
                }
            }
            // Returned when the model is null, the cell at viewPos is not a PI statement, or no
            // pointer below it qualifies.
            return null;
        }
    }
}
