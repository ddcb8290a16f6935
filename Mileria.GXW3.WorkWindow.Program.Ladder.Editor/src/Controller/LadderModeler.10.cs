/*
 * Edits one circuit block of a ladder grid by shifting cells, and their vertical-line connections,
 * sideways within rows or down into new rows. The right shifts copy cells from the rightmost end
 * of a row back toward the edit column, so no cell is overwritten before it is read, and then fill
 * the gap that is left. The left shift first checks every affected parallel row and throws before
 * it changes anything, then pulls cells left and moves the connections with them. The wrap shift
 * moves the tail of each parallel row down into new rows, links the two halves with numbered
 * source/destination wrap cells, and grows the block's row count to match. PositionLightShift
 * turns a negative (leftward) count into a start column and a positive count for these methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
	internal partial class LadderModeler
	{
        /// <summary>
        /// Moves every cell from the edit column onward in each parallel row into newly inserted
        /// rows. Example: parallel rows [2,3] in a 5-row block give rowCount 2; row 4 moves to 6,
        /// the tails of rows 3 and 2 move to rows 5 and 4, and the block grows to 7 rows.
        /// </summary>
        protected void CellsRightShiftALLRowsIncludeWrap(LadderModel ladderModel, Id blockID, GridPos modelPos)
        {
            CircuitBlockGrid circuitBlockGrid = (ladderModel.GetLadderBlock(blockID) as CircuitBlockGrid);
            int blockRowSize = circuitBlockGrid.Dimension.RowSize;
            int blockColSize = circuitBlockGrid.Dimension.ColSize;
            List<int> rows = circuitBlockGrid.GetParallelRows(modelPos.Row);
            int rowCount = rows.Count;
            // Each parallel row that gets wrapped takes the next number after this one. When the
            // block has no wrap cells this is -1, so the first wrap gets 0.
            int wrapNumber = GetMaxWrapNumberInBlock(ladderModel, blockID);
            int startCol = modelPos.Col;
            int connectStartCol = startCol + 1;

            // move every row from the bottom up, below the parallel rows
            for (int row = blockRowSize - 1; row >= rows[0]; row--)
            {
                // startCol may have moved past argument cells in the previous row, so it is reset
                // for each row.
                startCol = modelPos.Col;
                connectStartCol = startCol + 1;
                if (rows.Contains(row))
                {
                    // startCell keeps the cell at the original edit column. Whether it is blank
                    // decides below if wrap cells are added.
                    LadderCellBase startCell = circuitBlockGrid.GetCell(new GridPos(startCol, row));
                    LadderCellBase checkCell = circuitBlockGrid.GetCell(new GridPos(startCol, row));
                    int checkCol = startCol;

                    // skip the arguments of the element at the start position
                    while (checkCell != null && checkCell is ArgumentCell)
                    {
                        startCol++;
                        checkCell = circuitBlockGrid.GetCell(new GridPos(checkCol + 1, row));
                        checkCol++;
                    }

                    // If argument cells run to the right edge, this row has nothing to move.
                    if (startCol <= blockColSize - 1)
                    {
                        for (int col = startCol; col <= blockColSize - 1; col++)
                        {
                            LadderCellBase targetBlockCell = circuitBlockGrid.GetCell(new GridPos(col, row));
                            if (targetBlockCell != null)
                            {
                                if (!(targetBlockCell is BlankCell))
                                {
                                    // Only non-blank cells are copied, but every existing cell is
                                    // deleted, so blank cells end up as empty positions in both
                                    // rows.
                                    circuitBlockGrid.SetCell(new GridPos(col, row + rowCount), targetBlockCell);
                                }
                                circuitBlockGrid.DeleteCell(new GridPos(col, row));
                            }
                        }

                        // Connections are taken from one column right of the edit column. This
                        // start is not moved by the argument skip above.
                        for (int col = connectStartCol; col <= blockColSize - 1; col++)
                        {
                            bool vlineConnection = circuitBlockGrid.IsConnected(new GridPos(col, row));
                            circuitBlockGrid.SetConnected(new GridPos(col, row + rowCount), vlineConnection);
                            circuitBlockGrid.SetConnected(new GridPos(col, row), false);
                        }

                        // wrap the moved part with a new pair of wrap cells
                        if (startCell != null && !(startCell is BlankCell))
                        {
                            wrapNumber++;
                            // The vacated part of the original row is bridged with horizontal
                            // lines up to the column before the last, stopping at the first
                            // non-blank cell. The last column then gets the source wrap cell.
                            for (int col = startCol; col <= blockColSize - 2; col++)
                            {
                                LadderCellBase lineCell = circuitBlockGrid.GetCell(new GridPos(col, row));
                                if (lineCell != null && !(lineCell is BlankCell))
                                {
                                    break;
                                }
                                circuitBlockGrid.SetCell(new GridPos(col, row), new HLineCell());
                            }
                            circuitBlockGrid.SetCell(new GridPos(blockColSize - 1, row), new SrcCell(wrapNumber));
                            // The destination cell goes in column 1 of the new row. Columns 2 up
                            // to startCol-1 are then filled with lines until a non-blank cell is
                            // reached, so the moved cells are reached from the destination.
                            circuitBlockGrid.SetCell(new GridPos(1, row + rowCount), new DstCell(wrapNumber));
                            for (int col = 2; col <= startCol - 1; col++)
                            {
                                LadderCellBase lineCell = circuitBlockGrid.GetCell(new GridPos(col, row + rowCount));
                                if (lineCell != null && !(lineCell is BlankCell))
                                {
                                    break;
                                }
                                circuitBlockGrid.SetCell(new GridPos(col, row + rowCount), new HLineCell());
                            }
                        }
                    }
                }
                else
                {
                    // Rows that are not parallel rows move down whole, from column 1 to the last
                    // column, together with their connections. Column 0 is never moved.
                    for (int col = 1; col <= blockColSize - 1; col++)
                    {
                        LadderCellBase targetBlockCell = circuitBlockGrid.GetCell(new GridPos(col, row));
                        if (targetBlockCell != null)
                        {
                            if (!(targetBlockCell is BlankCell))
                            {
                                circuitBlockGrid.SetCell(new GridPos(col, row + rowCount), targetBlockCell);
                            }
                            circuitBlockGrid.DeleteCell(new GridPos(col, row));
                        }
                        bool vlineConnection = circuitBlockGrid.IsConnected(new GridPos(col, row));
                        circuitBlockGrid.SetConnected(new GridPos(col, row + rowCount), vlineConnection);
                        circuitBlockGrid.SetConnected(new GridPos(col, row), false);
                    }
                }
            }
            // The block grows by exactly the number of inserted rows. The model is then refreshed
            // once for the whole edit.
            circuitBlockGrid.Dimension = new GridDim(circuitBlockGrid.Dimension.ColSize, circuitBlockGrid.Dimension.RowSize + rowCount);
            ladderModel.UpdateLadderBlock(blockID);
        }

        /// <summary>
        /// Scans every cell of the block and returns the highest Number found on a source or
        /// destination wrap cell, or -1 if there are none.
        /// </summary>
        public int GetMaxWrapNumberInBlock(LadderModel ladderModel, Id blockID)
        {
            int maxWrapNumber = -1;
            int tempWrapNumber = -1;
            CircuitBlockGrid circuitBlockGrid = ((ladderModel.GetLadderBlock(blockID) as CircuitBlockGrid));
            int blockRowSize = circuitBlockGrid.Dimension.RowSize;
            int blockColSize = circuitBlockGrid.Dimension.ColSize;
            for (int blockRow = 0; blockRow < blockRowSize; blockRow++)
            {
                for (int blockCol = 0; blockCol < blockColSize; blockCol++)
                {
                    LadderCellBase targetBlockCell = circuitBlockGrid.GetCell(new GridPos(blockCol, blockRow));

                    if (targetBlockCell != null)
                    {
                        if (targetBlockCell is SrcCell)
                        {
                            tempWrapNumber = (targetBlockCell as SrcCell).Number;
                        }
                        else if (targetBlockCell is DstCell)
                        {
                            tempWrapNumber = (targetBlockCell as DstCell).Number;
                        }
                        if (maxWrapNumber < tempWrapNumber)
                        {
                            maxWrapNumber = tempWrapNumber;
                        }
                    }
                }
            }
            return maxWrapNumber;
        }
        #region Verticalname
        /// <summary>
        /// Shifts one row right by colCount from modelPos.Col. Cells are copied from the row's last
        /// used column leftward to col + colCount, and CellsRightShiftAfterProcess then fills the
        /// gap. Example: edit column 3, maxCol 6, colCount 2: columns 6..3 are copied to 8..5.
        /// </summary>
        internal void CellsRightShiftForAdjustmentModel(LadderModel ladderModel
                                        , Id blockID, GridPos modelPos, int colCount, bool updateBlock = true, bool bWithoutVLine = false)
        {
            int maxCol = ladderModel.GetMaxColCountByCircuitEachRow(blockID, modelPos.Row);
            if (maxCol >= modelPos.Col)
            {
                // Near the grid edge the start column is pulled left past a trailing coil group
                // and a slack line run, so that run takes up the shift and the coil keeps its
                // column.
                maxCol -= CalculateMarginHLine(ladderModel, blockID, modelPos, colCount, maxCol);
                int marginCol = modelPos.Col;

                // when wthout with VLine
                // should mark true for first hline - start same as not like in HLine The first, skip
                bool canCrossing = true;

                for (int col = maxCol; modelPos.Col <= col; col--)
                {
                    LadderCellBase targetBlockCell = ladderModel.GetCell(blockID, new GridPos(col, modelPos.Row));
                    if (bWithoutVLine)
                    {
                        // Do not push HLine when crossing the blank 
                        if ((targetBlockCell is BlankCell || targetBlockCell is HLineCell) && canCrossing == true)
                        {
                            continue;
                        }
                        canCrossing = false;
                    }

                    // check the ArgumentCell
                    if (targetBlockCell is ArgumentCell && modelPos.Col > col - ((targetBlockCell as ArgumentCell).Offset + 1))
                    {
                        marginCol = col + 1;
                        break;
                    }

                    // check the Wrap line
                    if (!(targetBlockCell is DstCell))
                    {
                        // if it has wrapline, just take maxCol - colCount
                        if (maxCol - colCount < col && col <= maxCol)
                        {
                            if (!(targetBlockCell is BlankCell))
                            {
                                ladderModel.SetCell(blockID, new GridPos(col + colCount, modelPos.Row), targetBlockCell, updateBlock);
                            }
                            else
                            {
                                LadderCellBase helperCell = ladderModel.GetCell(blockID, new GridPos(col + colCount, modelPos.Row));

                                // if helper cell has something, we need to run the SetCell, the Blank cell should be shifted
                                if (helperCell != null && !(helperCell is BlankCell))
                                {
                                    ladderModel.SetCell(blockID, new GridPos(col + colCount, modelPos.Row), targetBlockCell, updateBlock);
                                }
                            }

                        }
                        else
                        {
                            ladderModel.SetCell(blockID, new GridPos(col + colCount, modelPos.Row), targetBlockCell, updateBlock);
                        }
                    }

                    if (!bWithoutVLine)
                    {
                        // adjust VLineconnection
                        bool vlineConnection = ladderModel.IsVLineConnected(blockID, new GridPos(col + 1, modelPos.Row));
                        ladderModel.SetConnected(blockID, new GridPos(col + colCount + 1, modelPos.Row), vlineConnection);
                        ladderModel.SetConnected(blockID, new GridPos(col + 1, modelPos.Row), false);

                    }
                }

                CellsRightShiftAfterProcess(ladderModel, blockID, modelPos, colCount, marginCol, updateBlock);
            }
        }

        /// <summary>
        /// Returns how far to pull maxCol left, or 0. The method only acts when the shift would
        /// reach the last TotalColCount - AddColSize columns. Example: edit column 4, colCount 2, a
        /// coil at 10 and unconnected lines at 9, 8 and 7: countEmptyCol is 1, hlineCell is 3, and
        /// 4 is returned, so the shift starts at column 6.
        /// </summary>
        private int CalculateMarginHLine(LadderModel ladderModel
                                        , Id blockID, GridPos modelPos, int colCount, int maxCol)
        {
            if (maxCol + colCount >= this.TotalColCount - GridModelCommon.PointerGridGeometry.AddColSize)
            {
                LadderCellBase targetcell = ladderModel.GetCell(blockID, new GridPos(maxCol, modelPos.Row));
                // first remove emptyrow
                int countEmptyCol = 0;
                // First steps left over the coil group at the row end: cells IsCoilsCell accepts,
                // argument cells and source wrap cells.
                while (IsCoilsCell(targetcell)
                    || targetcell is ArgumentCell || targetcell is SrcCell)
                {
                    countEmptyCol++;
                    targetcell = ladderModel.GetCell(blockID, new GridPos(maxCol - countEmptyCol, modelPos.Row));
                }
                // if empty row exist, then truncate them.
                int hlineCell = 0;
                while (targetcell is HLineCell)
                {
                    // A line run stops at a vertical connection on this row or the next, or at the
                    // edit column. Either one means those lines cannot be used up.
                    if (ladderModel.IsVLineConnected(blockID, new GridPos(maxCol - countEmptyCol - hlineCell, modelPos.Row))
                        || ladderModel.IsVLineConnected(blockID, new GridPos(maxCol - countEmptyCol - hlineCell, modelPos.Row + 1))
                        || (maxCol - countEmptyCol - hlineCell <= modelPos.Col))
                    {
                        break;
                    }
                    hlineCell++;
                    targetcell = ladderModel.GetCell(blockID, new GridPos(maxCol - countEmptyCol - hlineCell, modelPos.Row));
                }
                // if the empty row bigger than colcount, we could shift by maxcol shift
                // else, we keep the normal maxcol shift cell.
                if (hlineCell >= colCount)
                {
                    return (countEmptyCol + hlineCell);
                }

            }
            return 0 ;
        }

        /// <summary>
        /// Fills the colCount columns from shiftCol after a right shift. The filler is a line if
        /// the cell at shiftCol is non-blank, so the circuit stays continuous. Otherwise it is a
        /// blank.
        /// </summary>
        private void CellsRightShiftAfterProcess(LadderModel ladderModel, Id blockID, GridPos modelPos, int colCount, int shiftCol, bool updateBlock)
        {
            LadderCellBase shiftCell = new BlankCell();
            if (shiftCol >= 1 && !(ladderModel.GetCell(blockID, new GridPos(shiftCol, modelPos.Row)) is BlankCell))
            {
                shiftCell = new HLineCell();
            }
            // add for dst with wrapping number
            if (ladderModel.GetCell(blockID, new GridPos(shiftCol, modelPos.Row)) is DstCell)
            {
                // A destination wrap cell at the gap start was not shifted, so the fill starts one
                // column after it and leaves it in place.
                shiftCol += 1;
            }

            // Taken after the shift, so the fill never runs past the row's new used end.
            int maxColWithoutBlank = ladderModel.GetMaxColCountByCircuitEachRow(blockID, modelPos.Row);

            for (int col = shiftCol; (shiftCol + colCount) > col; col++)
            {
                LadderCellBase targetBlockCell = ladderModel.GetCell(blockID, new GridPos(col, modelPos.Row));
                // Can not insert/add behind ArgumentCell
                if (targetBlockCell is ArgumentCell && modelPos.Col > col - ((targetBlockCell as ArgumentCell).Offset + 1))
                {
                    continue;
                }
                if (targetBlockCell is SrcCell)
                {
                    continue;
                }
                if (maxColWithoutBlank < col)
                {
                    break;
                }
                // Cells are written without updating the block here. The updateBlock argument is
                // not passed on.
                ladderModel.SetCell(blockID, new GridPos(col, modelPos.Row), shiftCell, false);
                // The first gap column keeps its connection, which belongs to the boundary with
                // the cell on its left. Connections inside the gap are cleared.
                if (col > shiftCol)
                {

                    ladderModel.SetConnected(blockID, new GridPos(col, modelPos.Row), false);
                }
            }           
        }


        /// <summary>
        /// A simpler right shift that copies cells only and leaves vertical connections alone. With
        /// bNotBlanck, trailing blank cells at the row end are not shifted.
        /// </summary>
        protected void CellsRightShiftWithoutVLine(LadderModel ladderModel
                            , Id blockID, GridPos modelPos, int colCount, bool updateBlock = true, bool bNotBlanck = false)
        {
            int maxCol = ladderModel.GetMaxColCountByCircuitEachRow(blockID, modelPos.Row);
            if (maxCol >= modelPos.Col)
            {
                int marginCol = modelPos.Col;
                bool isCrossToBlankBefore = true;
                // marginCol only changes on a break, so the loop ends either at the edit column or
                // just after an argument cell of an earlier element.
                for (int col = maxCol; marginCol <= col; col--)
                {
                    LadderCellBase targetBlockCell = ladderModel.GetCell(blockID, new GridPos(col, modelPos.Row));
                    if (bNotBlanck)
                    {
                        if (targetBlockCell is BlankCell && isCrossToBlankBefore)
                        {
                            continue;
                        }

                        isCrossToBlankBefore = false;
                    }
                    if (targetBlockCell is ArgumentCell && modelPos.Col > col - ((targetBlockCell as ArgumentCell).Offset + 1))
                    {
                        marginCol = col + 1;
                        break;
                    }
                    ladderModel.SetCell(blockID, new GridPos(col + colCount, modelPos.Row), targetBlockCell, updateBlock);
                }

                LadderCellBase shiftCell = new BlankCell();
                // As in CellsRightShiftAfterProcess, a non-blank cell at the gap start means the
                // gap is filled with lines. Otherwise it is filled with blanks.
                if (marginCol >= 1 && !(ladderModel.GetCell(blockID, new GridPos(marginCol, modelPos.Row)) is BlankCell))
                {
                    shiftCell = new HLineCell();
                }
                for (int col = marginCol; (marginCol + colCount) > col; col++)
                {
                    ladderModel.SetCell(blockID, new GridPos(col, modelPos.Row), shiftCell, updateBlock);
                }

            }
        }

        /// <summary>
        /// Runs the left shift on all parallel rows, then refreshes the block once for the whole
        /// edit.
        /// </summary>
        protected void CellsLeftShiftALLRows(LadderModel ladderModel
                                        , Id blockID, GridPos modelPos, int colCount)
        {

            CellsLeftShift(ladderModel, blockID, modelPos, colCount, false, false);
            ladderModel.UpdateLadderBlock(blockID);
        }

        /// <summary>
        /// Removes colCount columns starting at modelPos.Col from every parallel row. Every row is
        /// checked first, so a rejected edit throws before any cell changes.
        /// </summary>
        protected void CellsLeftShift(LadderModel ladderModel
                                        , Id blockID, GridPos modelPos, int colCount, bool updateBlock = true, bool bHLine = false)
        {

            CircuitBlockGrid targetGrid = (ladderModel.GetLadderBlock(blockID) as CircuitBlockGrid);

            List<int> rows = (ladderModel.GetLadderBlock(blockID) as CircuitBlockGrid).GetParallelRows(modelPos.Row);

            // This walks up from the first parallel row and stops at the first row not in the
            // list, so it assumes the parallel rows are consecutive.
            for (int row = rows[0]; rows.Contains(row); row++)
            {
                LadderCellBase targetBlockCell = targetGrid.GetCell(new GridPos(modelPos.Col, row));
                // The edit cannot start on an argument cell, because that would cut an element in
                // half.
                if (targetBlockCell != null && targetBlockCell is ArgumentCell)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
                for (int col = modelPos.Col; col <= modelPos.Col + colCount - 1; col++)
                {
                    targetBlockCell = targetGrid.GetCell(new GridPos(col, row));
                    // A non-coil element whose arguments reach past the removed range would be
                    // split. Example: removing columns 3 and 4 with a 2-argument command at column
                    // 4 gives 5 < 4 + 1 + 2, so the edit is rejected.
                    if ((targetBlockCell != null) && (targetBlockCell is CommandCell)
                        && (!(targetBlockCell as CommandCell).Element.IsCoil)
                        && ((targetBlockCell as CommandCell).ArgumentCount > 0)
                        && (modelPos.Col + colCount) < (col + 1 + (targetBlockCell as CommandCell).ArgumentCount))
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                    }
                    if (targetBlockCell != null)
                    {
                        // Coils and wrap cells inside the removed range cannot be deleted this
                        // way.
                        if (((targetBlockCell is CommandCell) && (targetBlockCell as CommandCell).Element.IsCoil)
                            || ((targetBlockCell is SingleCellElementCell) && (targetBlockCell as SingleCellElementCell).Element.IsCoil)
                            || (targetBlockCell is SrcCell) || (targetBlockCell is DstCell))
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                        }
                    }
                }
            }
            for (int row = rows[0]; rows.Contains(row); row++)
            {
                int maxCol = ladderModel.GetMaxColCountByCircuitEachRow(blockID, row);

                // shift object at iolumn after -- left shift
                for (int col = modelPos.Col; col <= maxCol; col++)
                {
                    // Each column takes the cell colCount places to its right. Null positions
                    // count as blank.
                    LadderCellBase targetBlockCell = targetGrid.GetCell(new GridPos(col + colCount, row));
                    if (targetBlockCell == null)
                    {
                        targetBlockCell = new BlankCell();
                    }
                    // A coil or source wrap cell is not pulled left. The gap before it is bridged
                    // with lines and the row stops, so the coil keeps its column.
                    if (((targetBlockCell is CommandCell) && (targetBlockCell as CommandCell).Element.IsCoil)
                        || (targetBlockCell is SrcCell))
                    {

                        for (int i = col; i < col + colCount; i++)
                        {
                            targetGrid.DeleteCell(new GridPos(i, row));
                            targetGrid.SetCell(new GridPos(i, row), new HLineCell());
                        }
                        break;
                    }
                    targetGrid.DeleteCell(new GridPos(col, row));
                    targetGrid.SetCell(new GridPos(col, row), targetBlockCell);
                    targetGrid.DeleteCell(new GridPos(col + colCount, row));
                }

                // Connections move left with their cells, one column past maxCol, because
                // connections are stored one column to the right.
                for (int col = modelPos.Col; col <= maxCol + 1; col++)
                {
                    bool vlineConnection = targetGrid.IsConnected(new GridPos(col + colCount, row));
                    if (col == modelPos.Col)
                    {
                        // At the edit column, column 1 is left unchanged. Any other column only
                        // gains a connection from the right and never loses its own.
                        if (1 != col)
                        {
                            if (vlineConnection)
                            {
                                targetGrid.SetConnected(new GridPos(col, row), vlineConnection);
                            }
                        }
                    }
                    else
                    {
                        targetGrid.SetConnected(new GridPos(col, row), vlineConnection);
                    }
                }
            }
        }
        #endregion
 
        /// <summary>
        /// Turns a leftward shift into a start column and a positive count. Example: column 5 with
        /// colCount -2 gives column 3 with colCount 2. A non-negative colCount leaves both values
        /// unchanged.
        /// </summary>
        protected void PositionLightShift(ref GridPos pos, ref int colCount)
        {
            if (0 > colCount)
            {
                // If moving left would pass column 1, colCount is first increased by the grid's
                // ColSize; a count this would turn positive runs from column 1 instead. If the
                // result is still left of column 1, the edit is rejected.
                if (1 > (pos.Col + colCount))
                {
                    colCount = (0 < colCount + GridModelCommon.PointerGridGeometry.ColSize) ? 1 - pos.Col : colCount + GridModelCommon.PointerGridGeometry.ColSize;
                }
                pos = new GridPos((pos.Col + colCount), pos.Row);
                if (1 > pos.Col)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);

                }
                // The count is made positive for the shift methods, which take a start column and
                // a width.
                colCount = colCount * -1;
            }
        }

        /// <summary>
        /// Looks up the view model, so viewPos is in view coordinates, not grid-model coordinates.
        /// </summary>
        internal bool IsArgumentViewCell(Id blockID, GridPos viewPos)
        {
            return (m_ladderViewModel.GetCell(blockID, viewPos) is ArgumentViewCell);
        }

    }
}
