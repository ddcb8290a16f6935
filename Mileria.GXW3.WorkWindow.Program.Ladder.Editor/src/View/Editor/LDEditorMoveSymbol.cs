/*
 * Moves the grid's current cell to the next or previous symbol position as a tab-style navigation
 * command. The ladder view model supplies the target as a block ID plus a position relative to
 * that block, along with the block's first grid row. The command turns these into absolute grid
 * coordinates and moves the current cell, scrolling it into view. Application and out-of-memory
 * exceptions are shown as error messages instead of propagating to the caller.
 */
using system = System;
using Syncfusion.Windows.Forms.Grid;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// シンボル移動クラス
    /// </summary>
    class LDEditorMoveSymbol : IMoveTabCommand
    {
        #region プロパティ/フィールド

        /// <summary>
        /// ラダービューモデル
        /// </summary>
        private LadderViewModel m_ladderViewModel;

        #endregion プロパティ/フィールド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderViewModel">ラダービューモデル</param>
        /// <param name="currentCell">カレントセルクラス</param>
        public LDEditorMoveSymbol(LadderViewModel ladderViewModel, GridCurrentCell currentCell)
        {
            // The current cell object is kept rather than a row and column, so every move acts on
            // whatever grid owns that current cell.
            m_ladderViewModel = ladderViewModel;
            this.CurrentCell = currentCell; 
        }

        #region プロパティ

        /// <summary>
        /// カレントセル
        /// </summary>
        public Syncfusion.Windows.Forms.Grid.GridCurrentCell CurrentCell { get; set; }
        #endregion プロパティ

        #region メソッド
        #region IMoveTabCommand メンバ
        /// <summary>
        /// シンボル移動処理
        /// </summary>
        /// <param name="direction">移動方向</param>
        /// <param name="blockID">ブロックID</param>
        /// <param name="pos">座標</param>
        public void MoveSymbol(TAB_DIRECTION direction, Id blockID, GridPos pos)
        {
            try
            {
                GridModelCommon.CircuitShiftPos pos1 = null;
                
                // Any direction other than NEXT_TAB is treated as a move to the previous position.
                if (direction == TAB_DIRECTION.NEXT_TAB)
                {
                    pos1 = m_ladderViewModel.GetNextPos(blockID, pos);
                }
                else
                {
                    pos1 = m_ladderViewModel.GetPreviousPos(blockID, pos);
                }

                // Row info is looked up for the block of the position that was found, not for
                // blockID, so a target lying in another block is still placed on the correct rows.
                Id[] targetId = new Id[] {pos1.BlockId};
                GridModelCommon.BlockGridRowInfo[] rowInfo = m_ladderViewModel.GetLadderBlockRow(targetId);

                // The block-relative row is added to the block's top grid row, and one is added to
                // both row and column. For example, ViewPos (2,3) in a block whose Top is 10 moves
                // to grid cell (13,4).
                this.CurrentCell.MoveTo(pos1.ViewPos.Row + rowInfo[0].Top + 1, pos1.ViewPos.Col + 1, GridSetCurrentCellOptions.ScrollInView);
            }
            catch (LDApplicationException ex)
            {
                // Failures from the position lookups or the move are reported to the user here,
                // and the current cell stays where it was.
                LDEditorErrorMessage.ShowErrorMessage(ex);
            }
            catch (System.OutOfMemoryException ex)
            {
                LDEditorErrorMessage.ShowErrorMessage(ex);
            }
        }
        #endregion
        #endregion
    

    }
}
