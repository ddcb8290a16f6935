/*
 * Edits the cell grid of one ladder block in place. Deleting a model row pulls every cell below it
 * up by one row and clears the last row. For a composite block the deletion stays inside the wrap
 * that holds the row, and that wrap's argument grids lose a row. Inserting columns moves the cells
 * of a row, and of the rows parallel to it, to the right into the blank space before the next
 * element or vertical connection. If any of those rows lacks the space, the work passes to the
 * wrap-aware shift.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    /// <summary>
    /// Manage LadderModel
    /// </summary>
    internal partial class LadderModeler
    {
        /// <summary>
        /// Removes model row delModelRow from the block. Each row from delModelRow to maxModelRow
        /// takes the cells and vertical-connection flags of the row below it, and the last of those
        /// rows is cleared. The block is then optimized, resized and refreshed. Throws
        /// CANT_EXEC_CELL_ERROR when a composite block's row is the first row of a wrap.
        /// </summary>
        protected void DeleteRow(LadderModel ladderModel, Id blockID, int delModelRow, bool createSymbol)
        {
            // Default last row for plain blocks; a composite block replaces it with the last row
            // of the wrap that holds delModelRow.
            int maxModelRow = ladderModel.GetLadderBlockRowCount(blockID) - 1;

            LadderBlockGrid blockGrid = m_ladderViewModel.LadderModel.GetLadderBlock(blockID);
            PouCompositeGrid composite = null;
            int wrapNo = 0;
            // Walks the wraps, adding each wrap's height until the total reaches delModelRow.
            // Example: wrap heights 3 and 4 give totals 3, then 7. With delModelRow 5 the walk
            // stops at wrapNo 1 and the last row is 7, while row 1 or row 4 throws.
            if (blockGrid is PouCompositeGrid)
            {
                composite = blockGrid as PouCompositeGrid;
                int wrapMax = 0;
                int inRowSize = 0, outRowSize = 0;
                // Takes the larger list count so every wrap index of either side is visited;
                // shorter lists are guarded by the Count checks below.
                if (composite.InGrids.Count > composite.OutGrids.Count)
                {
                    wrapMax = composite.InGrids.Count;
                } 
                else 
                {
                    wrapMax = composite.OutGrids.Count;
                }
                while (wrapNo < wrapMax)
                {
                    // Checked before this wrap's height is added, so it rejects the first row of
                    // the current wrap (row 1 for wrap 0).
                    if (delModelRow == inRowSize + 1 || delModelRow == outRowSize + 1)
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
                    }
                    // A wrap is as tall as the taller of its input and output grid at that index;
                    // a missing side counts as 0.
                    int wrapMaxRowSize = 0;
                    if (composite.InGrids.Count > wrapNo)
                    {
                        wrapMaxRowSize = composite.InGrids[wrapNo].Dimension.RowSize;
                    }
                    if (composite.OutGrids.Count > wrapNo &&
                        wrapMaxRowSize < composite.OutGrids[wrapNo].Dimension.RowSize)
                    {
                        wrapMaxRowSize = composite.OutGrids[wrapNo].Dimension.RowSize;
                    }
                    // Both totals always grow by the same height, so they stay equal and either
                    // one marks the last row reached so far.
                    inRowSize = inRowSize + wrapMaxRowSize;
                    outRowSize = outRowSize + wrapMaxRowSize;
                    // Stretches argument grids to the wrap height so both sides of a wrap span the
                    // same rows before cells are moved.
                    if (composite.InGrids.Count > wrapNo &&
                        composite.InGrids[wrapNo] is CircuitBlockArgGrid)
                    {
                        composite.InGrids[wrapNo].Dimension =
                            new GridDim(composite.InGrids[wrapNo].Dimension.ColSize,
                                        wrapMaxRowSize);
                    }
                    if (composite.OutGrids.Count > wrapNo &&
                        composite.OutGrids[wrapNo] is CircuitBlockArgGrid)
                    {
                        composite.OutGrids[wrapNo].Dimension =
                            new GridDim(composite.OutGrids[wrapNo].Dimension.ColSize,
                                        wrapMaxRowSize);
                    }
                    // Stops at the wrap holding the row, leaving wrapNo pointing at it for the
                    // shrink step after the cell loop.
                    if (delModelRow <= inRowSize || delModelRow <= outRowSize)
                    {
                        break;
                    }
                    wrapNo++;
                }
                // The last row of the chosen wrap. If no wrap held delModelRow, the loop ran out
                // and this is the total of all wraps.
                if (composite.InGrids.Count > composite.OutGrids.Count)
                {
                    maxModelRow = inRowSize;
                }
                else
                {
                    maxModelRow = outRowSize;
                }
            }
            for (int i = delModelRow; maxModelRow >= i; i++)
            {
                // Covers the wider of this row and the next, since this row receives the next
                // row's cells.
                int maxCol = GetMaxColCountToDeleteRow(ladderModel, blockID, i, maxModelRow);
                for (int j = 0; maxCol >= j; j++)
                {
                    GridPos pos = new GridPos(j, i);
                    // The last row of the range has no row below it to copy from, so its cells are
                    // deleted instead.
                    if ((blockGrid is PouCompositeGrid && i == maxModelRow) || 
                        ladderModel.GetLadderBlockRowCount(blockID) - 1 == i)
                    {
                        LadderCellBase targetCell = ladderModel.GetCell(blockID, pos);
                        // Hidden cells of a composite block are left in place, so no cell is moved
                        // into or out of them.
                        if (targetCell is HiddenCell && blockGrid is PouCompositeGrid)
                        {
                            continue;
                        }
                        // Coil cells are removed through DeleteCoilCells. A coil also ends this
                        // row's column loop, so columns to its right are not cleared and not
                        // disconnected.
                        if (targetCell is CommandCell)
                        {
                            DeleteCoilCells(blockID, pos, createSymbol, false);
                            if (((CommandCell)targetCell).Element != null &&
                                ((CommandCell)targetCell).Element.IsCoil)
                            {
                                break;
                            }
                        }
                        // An IstCell is removed through RemoveIstCell unless the deleted row is
                        // the block's last row. Its connection flag is then left as it is.
                        if (targetCell is IstCell &&
                            ladderModel.GetLadderBlockRowCount(blockID) - 1 != delModelRow)
                        {
                            ladderModel.RemoveIstCell(blockID, pos, false);
                            continue;
                        }
                        else
                        {
                            ladderModel.DeleteCell(blockID, pos, false);
                            ladderModel.SetConnected(blockID, pos, false);
                        }
                    }
                    else
                    {
                        // Any other row copies the cell directly below it, at column j of row i +
                        // 1.
                        GridPos targetPos = new GridPos(j, i + 1);
                        LadderCellBase targetCell = ladderModel.GetCell(blockID, targetPos);
                        if (targetCell is HiddenCell && blockGrid is PouCompositeGrid)
                        {
                            continue;
                        }
                        // A cell in column 0 is copied up only if it is a PointerCell; any other
                        // target there is handled by the else branch.
                        if (IsEditableCellToDeleteRow(targetPos, targetCell))
                        {
                            LadderCellBase srcCell = ladderModel.GetCell(blockID, pos);
                            // An IstCell in the deleted row itself is deleted first, so it is not
                            // overwritten while still registered.
                            if (srcCell is IstCell && delModelRow == i)
                            {
                                ladderModel.DeleteCell(blockID, pos, false);
                            }
                            ladderModel.SetCell(blockID, pos, targetCell, false);
                        }
                        else
                        {
                            // When the cell below cannot be copied, the current cell is deleted
                            // instead, with the same coil handling and early exit as the last-row
                            // branch.
                            LadderCellBase srcCell = ladderModel.GetCell(blockID, pos);
                            if (srcCell is CommandCell)
                            {
                                DeleteCoilCells(blockID, pos, false);
                                if (((CommandCell)srcCell).Element != null &&
                                    ((CommandCell)srcCell).Element.IsCoil)
                                {
                                    break;
                                }
                            }
                            ladderModel.DeleteCell(blockID, pos, false); 
                        }
                        // The vertical connection follows the cell: row i takes the flag of row i
                        // + 1 at the same column.
                        ladderModel.SetConnected(blockID, pos, ladderModel.IsVLineConnected(blockID, targetPos));
                    }
                    // Clears the flag one column past the widest column handled, unless that
                    // column would lie past the grid's usable width.
                    if (IsMaxColToDeleteRow(j, maxCol))
                    {
                        ladderModel.SetConnected(blockID, new GridPos(j + 1, pos.Row), false);
                    }
                }
            }
            // The chosen wrap's argument grids lose one row. The Count and RowSize guards cover
            // wrapNo having run past the lists and height 0.
            if (blockGrid is PouCompositeGrid)
            {
                if (composite.InGrids.Count >= wrapNo + 1 &&
                    1 <= composite.InGrids[wrapNo].Dimension.RowSize &&
                    composite.InGrids[wrapNo] is CircuitBlockArgGrid)
                {
                    composite.InGrids[wrapNo].Dimension =
                        new GridDim(composite.InGrids[wrapNo].Dimension.ColSize,
                                    composite.InGrids[wrapNo].Dimension.RowSize - 1);
                }
                if (composite.OutGrids.Count >= wrapNo + 1 &&
                    1 <= composite.OutGrids[wrapNo].Dimension.RowSize &&
                    composite.OutGrids[wrapNo] is CircuitBlockArgGrid)
                {
                    composite.OutGrids[wrapNo].Dimension =
                        new GridDim(composite.OutGrids[wrapNo].Dimension.ColSize,
                                    composite.OutGrids[wrapNo].Dimension.RowSize - 1);
                }
            }
            // The block is tidied, its dimension adjusted and refreshed only after every cell has
            // moved.
            ladderModel.CellsOptimization(blockID);
            ladderModel.AdjustmentDimension(blockID, 1);
            ladderModel.UpdateLadderBlock(blockID, false, null);
            // Index scripts are rebuilt only when the caller asked for symbol handling.
            if (createSymbol)
            {
                ladderModel.SetIndexScript(blockID);
            }
        }

        /// <summary>
        /// Last column to process in a row. It is the full width minus the pointer columns, except
        /// for circuit blocks, which use the wider of the circuit's extent in modelRow and in
        /// modelRow + 1. The next row is not read when modelRow is already maxRow.
        /// </summary>
        private int GetMaxColCountToDeleteRow(LadderModel ladderModel,
                                              Id blockID,
                                              int modelRow,
                                              int maxRow)
        {
            int maxCol = TotalColCount - GridModelCommon.PointerGridGeometry.ColSize;
            if (ladderModel.GetLadderBlock(blockID) is CircuitBlockGrid)
            {
                maxCol = ladderModel.GetMaxColCountByCircuitEachRow(blockID, modelRow);
                if (maxRow > modelRow)
                {
                    int col = ladderModel.GetMaxColCountByCircuitEachRow(blockID, modelRow + 1);
                    if (maxCol < col)
                    {
                        maxCol = col;
                    }
                }
            }
            return maxCol;
        }

        /// <summary>
        /// True for every column except 0; in column 0 only a PointerCell may be copied.
        /// </summary>
        private bool IsEditableCellToDeleteRow(GridPos targetPos, LadderCellBase targetCell)
        {
            return (targetPos.Col != 0) || 
                    (targetPos.Col == 0 && targetCell is PointerCell );
        }

        /// <summary>
        /// Example: if TotalColCount minus the pointer width is 12, maxCol 10 returns true, while
        /// 11 returns false because column 12 would be out of range.
        /// </summary>
        private bool IsMaxColToDeleteRow(int targetCol, int maxCol)
        {
            return (maxCol == targetCol && 
                    TotalColCount - GridModelCommon.PointerGridGeometry.ColSize - 1 > targetCol);
        }

        /// <summary>
        /// Shifts the cells right and refreshes the block. When doAdjustment is set it then re-runs
        /// model adjustment and re-draws vertical lines from the source cells, destination cells
        /// and connected positions.
        /// </summary>
        internal void CellsRightShiftALLRows(LadderModel ladderModel, Id blockID,
                                             GridPos modelPos, int colCount, bool doAdjustment)
        {
            List<GridPos> writeIndex = new List<GridPos>();
                
            CellsRightShift(ladderModel, blockID, modelPos, colCount, false);
            ladderModel.UpdateLadderBlock(blockID, false, null);
            // Without adjustment the shifted grid is only refreshed, with no vertical lines
            // re-drawn.
            if (!doAdjustment) return;
            IEnumerable<KeyValuePair<GridPos, Cell>> modelCells = null;
            IEnumerable<KeyValuePair<GridPos, Cell>> modelCellsDst = null;
            List<GridPos> poss = new List<GridPos>();
            // If the block is not a circuit grid, the source and destination queries stay null and
            // the position list stays empty.
            CircuitBlockGrid blockGrid = ladderModel.GetLadderBlock(blockID) as CircuitBlockGrid;
            if (blockGrid != null)
            {
                modelCells = blockGrid.FlatGrid.Cells.Where
                    (p => p.Value is SrcCell);
                modelCellsDst = blockGrid.FlatGrid.Cells.Where
                    (p => p.Value is DstCell);
                // ToList fixes the connected positions now, before AdjustmentModel runs. The two
                // Where queries are deferred and are only evaluated when enumerated.
                poss = (from p in blockGrid.FlatGrid.Connected where p.Value select p.Key).ToList();
            }
            AdjustmentModel(m_ladderViewModel, blockID, null, false, false);
            foreach (GridPos gridPos in writeIndex)
            {
                WriteVLine(blockID, gridPos, 1, true);
            }
            // Re-draws vertical lines through AddWriteVLine from the data gathered above.
            AddWriteVLine(blockGrid, blockID, modelCells, modelCellsDst, poss);
        }

        /// <summary>
        /// Inserts colCount columns at modelPos.Col in the row and in every row parallel to it. IST
        /// blocks are refused. If any parallel row lacks enough blank space, it falls back to the
        /// wrap-aware shift or throws for column 1.
        /// </summary>
        internal void CellsRightShift(LadderModel ladderModel, Id blockID,
                                      GridPos modelPos, int colCount, bool updateBlock = true)
        {
            if (IsISTBlock(blockID))
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_IST_ON_INSERT_COL);
            }
            CircuitBlockGrid blockGrid = ladderModel.GetLadderBlock(blockID) as CircuitBlockGrid;

            int colSize = blockGrid.Dimension.ColSize;
            List<int> parallelRows = blockGrid.GetParallelRows(modelPos.Row);
            int col = modelPos.Col;
            Dictionary<int, int> shiftStartCols = new Dictionary<int, int>();
            // Scans each row leftward from its last column. It counts blank or horizontal-line
            // cells until colCount are found, and records that column as the row's shift start. It
            // stops early at an element cell or a set connection flag on this row or the row
            // below.
            foreach (int row in parallelRows)
            {
                int blankCount = 0;
                for (int c = colSize - 1; c >= col + 1; c--)
                {
                    LadderCellBase cell = blockGrid.GetCell(new GridPos(c, row), false);
                    if (cell == null)
                    {
                        cell = new BlankCell();
                    }
                    // Only the last column's connection flags are checked here. An argument cell
                    // there first moves c left past its span (Offset + 1), and the flags are
                    // checked at that new column.
                    if (c == colSize - 1)
                    {
                        if (cell is ArgumentCell)
                        {
                            c -= ((ArgumentCell)cell).Offset + 1;
                        }
                        if (blockGrid.IsConnected(new GridPos(c, row)))
                        {
                            break;
                        }
                        if (blockGrid.IsConnected(new GridPos(c, row + 1)))
                        {
                            break;
                        }
                        continue;
                    }
                    // A blank cell that is also connected is counted first and then ends the scan
                    // at the check below.
                    if (cell is BlankCell || cell is HLineCell)
                    {
                        blankCount++;
                        if(colCount<=blankCount)
                        {
                            shiftStartCols.Add(row, c);
                            break;
                        }
                    }
                    // Reaching an element or a vertical connection before enough blanks ends the
                    // scan, and the row gets no shift start.
                    if (cell is ElementCell ||
                        blockGrid.IsConnected(new GridPos(c, row)) ||
                        blockGrid.IsConnected(new GridPos(c, row + 1)))
                    {
                        break;
                    }
                }
            }
            // Shifting happens only if every parallel row found room; otherwise the whole insert
            // takes the fallback path.
            if (shiftStartCols.Count == parallelRows.Count)
            {
                foreach (int row in parallelRows)
                {
                    if (!shiftStartCols.ContainsKey(row))
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                    }
                    // The cell at the insert column decides the filler. An empty start leaves
                    // blanks, while any other cell has its gap bridged with horizontal lines so
                    // the rung stays continuous.
                    LadderCellBase baseCell = blockGrid.GetCell(new GridPos(col, row), false);
                    if (baseCell == null || baseCell is BlankCell)
                    {
                        // This loop runs only when col + colCount reaches shiftStart or beyond.
                        // Example: col 3, colCount 2, start 4 resets columns 5 and 4.
                        for (int c = col + colCount; c >= shiftStartCols[row]; c--)
                        {
                            blockGrid.DeleteCell(new GridPos(c, row));
                            blockGrid.SetCell(new GridPos(c, row), new BlankCell());
                        }
                    }
                    else
                    {
                        for (int c = col + colCount; c >= shiftStartCols[row]; c--)
                        {
                            LadderCellBase cell = blockGrid.GetCell(new GridPos(c, row), false);
                            if (cell == null || cell is BlankCell)
                            {
                                blockGrid.DeleteCell(new GridPos(c, row));
                                blockGrid.SetCell(new GridPos(c, row), new HLineCell());
                            }
                        }
                    }
                    // Moves right to left, so each source column is read before any cell is
                    // written over it. The destination c + colCount is always right of c and has
                    // already been processed.
                    for (int c = shiftStartCols[row] - 1; c >= col; c--)
                    {
                        LadderCellBase moveCell = blockGrid.GetCell(new GridPos(c, row), false);
                        if (moveCell == null)
                        {
                            moveCell = new BlankCell();
                        }
                        // Argument cells starting at or left of col, and DstCells, stay where they
                        // are. Their destination gets a horizontal line instead, unless an
                        // argument cell is already there.
                        if (moveCell is ArgumentCell &&
                            (c - ((ArgumentCell)moveCell).Offset <= col))
                        {
                            if (!(blockGrid.GetCell(new GridPos(c + colCount, row), false) is ArgumentCell))
                            {
                                blockGrid.SetCell(new GridPos(c + colCount, row), new HLineCell());
                            }
                        }
                        else if (moveCell is DstCell)
                        {
                            blockGrid.SetCell(new GridPos(c + colCount, row), new HLineCell());
                        }
                        else
                        {
                            blockGrid.SetCell(new GridPos(c + colCount, row), moveCell);
                            blockGrid.DeleteCell(new GridPos(c, row));
                            // A moved cell's old column is filled with a horizontal line only when
                            // the insert column held a real cell.
                            if (baseCell != null && !(baseCell is BlankCell))
                            {
                                blockGrid.SetCell(new GridPos(c, row), new HLineCell());
                            }
                        }
                    }
                    // Connection flags from shiftStart down to col + 1 move colCount columns
                    // right, and their old columns are cleared. Processing right to left keeps
                    // flags not yet moved from being overwritten.
                    for (int c = shiftStartCols[row]; col + 1 <= c; c--)
                    {
                        bool connected = blockGrid.IsConnected(new GridPos(c, row));
                        blockGrid.SetConnected(new GridPos(c + colCount, row), connected);
                        blockGrid.SetConnected(new GridPos(c, row), false);
                    }
                }
                if (updateBlock)
                {
                    ladderModel.UpdateLadderBlock(blockID, false, null);
                }
            }
            else
            {
                // Column 1 cannot use the wrap-aware fallback, so the insert is refused there.
                if (1 == modelPos.Col)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_INSERT_COL_ERROR);
                }
                CellsRightShiftALLRowsIncludeWrap(ladderModel, blockID, modelPos);
            }
        }
    }
}
