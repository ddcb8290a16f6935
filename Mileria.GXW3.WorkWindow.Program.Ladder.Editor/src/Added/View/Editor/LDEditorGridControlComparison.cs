// Written from its callers: LDEditorControlComparison creates this grid for the comparison view and
// moves it to jump positions through GetViewPos and SetPos.
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// The ladder grid of the comparison view. Positions are handed in per block (block id and the
    /// row/column inside the block) and turned into grid coordinates, the ones the comparison
    /// control keys its old-to-new position table with.
    /// </summary>
    public class LDEditorGridControlComparison : LDEditorGridControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LDEditorGridControlComparison()
        {
        }

        /// <summary>
        /// Turns a block-relative position into the grid position (column and row of the grid,
        /// header offsets included): the inverse of GetGridPos.
        /// </summary>
        /// <param name="shiftPos">block id and position inside the block</param>
        /// <param name="isModelPos">true when the position is a model position that is converted to
        /// a view position first</param>
        internal GridPos GetViewPos(GridModelCommon.CircuitShiftPos shiftPos, bool isModelPos)
        {
            LadderViewModel viewModel = EditorGridModel.GetLadderViewModel(LDEditorGridControlID);
            Id blockId = shiftPos.BlockId;
            GridPos viewPos = isModelPos ? viewModel.ConvertToViewPos(blockId, shiftPos.ViewPos) : shiftPos.ViewPos;
            GridModelCommon.BlockGridRowInfo blockInfo = viewModel.GetLadderBlockRow(blockId);
            return new GridPos(viewPos.Col + LadderEditorDefine.COL_OFFSET, viewPos.Row + blockInfo.Top + LadderEditorDefine.ROW_OFFSET);
        }

        /// <summary>
        /// Moves to the grid position of a block-relative position, looked up in the old-to-new
        /// position table of the comparison.
        /// </summary>
        /// <returns>the grid position moved to; null when the table has no entry for it</returns>
        internal GridPos SetPos(Id blockId, GridPos viewPos, Dictionary<GridPos, GridPos> oldPosToNewPos)
        {
            if (null == blockId || null == viewPos)
            {
                return null;
            }
            GridPos oldPos = GetViewPos(new GridModelCommon.CircuitShiftPos(blockId, viewPos), false);
            GridPos newPos;
            if (!oldPosToNewPos.TryGetValue(oldPos, out newPos))
            {
                return null;
            }
            SetPos(newPos);
            return newPos;
        }

        /// <summary>
        /// Makes the grid position current and scrolls it into view.
        /// </summary>
        internal void SetPos(GridPos gridPos)
        {
            if (null == gridPos)
            {
                return;
            }
            CurrentCell.MoveTo(gridPos.Row, gridPos.Col, GridSetCurrentCellOptions.ScrollInView);
            ScrollCellInView(gridPos.Row, gridPos.Col);
        }
    }
}
