/*
 * Moves the grid's current cell to a shifted circuit position, given as a block ID and a view
 * position relative to that block. The block's top grid row comes from the ladder view model. A
 * position that is NonPos in both coordinates sends the cursor to the step-number column of the
 * block's first row; otherwise the row and column offsets are added. Both properties must be
 * assigned before ShiftCell runs, because the constructor leaves them null. Application and
 * out-of-memory errors are shown as messages.
 */
using System;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// シンボルシフトクラス
    /// </summary>
    class LDEditorShiftCell : IShiftCellCommand
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LDEditorShiftCell()
        {
            this.LadderViewModel = null;
            this.CurrentCell = null;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// カレントセル
        /// </summary>
        internal GridCurrentCell CurrentCell { get; set; }

        /// <summary>
        /// ラダービューモデル
        /// </summary>
        internal LadderViewModel LadderViewModel { get; set; }
        #endregion プロパティ

        #region IShiftCellCommand メンバ
        /// <summary>
        /// シンボルシフト処理
        /// </summary>
        /// <param name="shiftpos">移動位置</param>
        public void ShiftCell(GridModelCommon.CircuitShiftPos shiftpos)
        {
            try
            {
                // Row info is fetched before the current-cell check, so a failed block lookup is
                // reported even when the grid has no current cell.
                GridModelCommon.BlockGridRowInfo rowInfo = this.LadderViewModel.GetLadderBlockRow(shiftpos.BlockId);

                // Without a current cell, nothing is moved.
                if (this.CurrentCell.HasCurrentCell == true)
                {
                    int movePosRow = 0;
                    int movePosCol = 0;

                    // NonPos in both coordinates marks a target that refers to the whole block
                    // rather than a symbol cell.
                    if (shiftpos.ViewPos.IsPos((int)LadderEditorViewPos.NonPos, (int)LadderEditorViewPos.NonPos) == true)
                    {
                        // For example, a block whose Top is 10 puts the cursor on row 10 +
                        // ROW_OFFSET in the step-number column.
                        movePosRow = rowInfo.Top + LadderEditorDefine.ROW_OFFSET;
                        movePosCol = LadderEditorDefine.Col_StepNum_Cell;
                    }
                    else
                    {
                       // The block-relative row and column get the same row and column offsets the
                       // grid layout uses, so ViewPos (2,3) in a block at Top 10 lands on row 12 +
                       // ROW_OFFSET and column 3 + COL_OFFSET.
                       movePosRow = shiftpos.ViewPos.Row + rowInfo.Top + LadderEditorDefine.ROW_OFFSET;
                       movePosCol = shiftpos.ViewPos.Col + LadderEditorDefine.COL_OFFSET;
                    }
                    
                    // ScrollInView brings the target cell into the visible area if it lies off
                    // screen.
                    this.CurrentCell.MoveTo(movePosRow, movePosCol, Syncfusion.Windows.Forms.Grid.GridSetCurrentCellOptions.ScrollInView);
                }

            }
            catch (LDApplicationException ex)
            {
                // A failure during the lookup or the move is shown to the user, and the cursor
                // stays where it was.
                LDEditorErrorMessage.ShowErrorMessage(ex);
            }
            catch (System.OutOfMemoryException ex)
            {
                LDEditorErrorMessage.ShowErrorMessage(ex);
            }

        }
        #endregion
    }
}
