/*
 * Reshapes the flat grid of a translated circuit block so that elements fit inside the column
 * segments the view shows on each row. ShapeFlatGrid first collapses wide IstCells that are
 * followed by HiddenCells down to one column, and shrinks the grid width if it did so. It then
 * walks the columns. Where a CommandCell, SingleCellElementCell or IstCell would cross a segment's
 * end, or sits at the start of a later segment, it inserts a column and fills it with blank or
 * line cells. Fills at a segment's last column call ReverseCommandArgCellForShape to pull the
 * row's following argument cells one column left and adjust DiffForSrcDst, while CheckOverLeftCoil
 * and CheckCoilCell supply the row-emptiness and coil tests that choose each fill.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    /// <summary>
    /// ビューで表示するためにラダー本体のグリッド座標の補正処理を統括する
    /// </summary>
    public partial class GridPosConverter
    {
        /// <summary>
        /// Changes circuit.FlatGrid in place and returns nothing; both guards below make it a no-op
        /// for other grid types and for grids whose Translated flag is false.
        /// </summary>
        private void ShapeFlatGrid(LadderBlockGrid ladderGrid)
        {
            //回路ブロックで表示するブロックの場合
            if (!(ladderGrid is CircuitBlockGrid))
            {
                return;
            }

            if (!ladderGrid.Translated)
            {
                return;
            }
            CircuitBlockGrid circuit = (CircuitBlockGrid)ladderGrid;
            // Set when any IstCell is collapsed, so the grid width is recomputed only in that
            // case.
            bool isCellDelete = false;
            
            //split IstCell. don't use int grid.Dimension.Col;
            int colMax = circuit.FlatGrid.Dimension.ColSize;
            for (int i = 0; i < colMax; i++)
            {
                // The row count is read again for every column.
                int rowMax = circuit.FlatGrid.Dimension.RowSize;
                for (int j = 0; j < rowMax; j++)
                {
                    GridPos gridPos = new GridPos(i, j);
                    if (circuit.FlatGrid.Cells.ContainsKey(gridPos))
                    {
                        Cell baseCell = circuit.FlatGrid.Cells[gridPos];
                        GridPos nextGridPos = new GridPos(i + 1, j);

                        // Only a multi-column IstCell whose right neighbour is a HiddenCell is
                        // collapsed; a one-column IstCell, or one followed by another cell type,
                        // keeps its width.
                        if(baseCell is IstCell && 1 != baseCell.Dimension.ColSize && circuit.FlatGrid.Cells.ContainsKey(nextGridPos))
                        {
                            if(circuit.FlatGrid.Cells[nextGridPos] is HiddenCell)
                            {
                                // Deletes the ColSize-1 cells to the right of the IstCell. For
                                // example, ColSize 3 at column 5 deletes columns 6 and 7 of this
                                // row, and the IstCell is then shrunk to 1x1.
                                for (int n = 1; n < baseCell.Dimension.ColSize; n++)
                                {
                                    circuit.FlatGrid.DeleteCell(new GridPos(i + n, j));
                                }
                                baseCell.Dimension = new GridDim(1, 1);
                                isCellDelete = true;
                            }
                        }
                    }
                }
            }
            if (isCellDelete)
            {
                // The new width is the largest occupied column plus one, so cells up to column 12
                // give ColSize 13, and the row count is kept. Cells is not empty here because each
                // collapsed IstCell stays at its own position.
                int max = circuit.FlatGrid.Cells.Max(val => val.Key.Col);
                circuit.FlatGrid.Dimension = new GridDim(max + 1, circuit.FlatGrid.Dimension.RowSize);
            }

            //stateを見て,整形を行う
            int pointerForShapeColSize = ViewColsWidth.Length - m_flatGridGeometry.PointerColSize;

            // pointerForShapeColSize is the number of grid columns in one displayed segment and
            // must be non-zero, or the modulo below throws. The loop bound is read again on every
            // pass, so columns inserted inside the loop are visited too.
            for (int i = 0; i < circuit.FlatGrid.Dimension.ColSize; i++)
            {
                // overCount is the column's offset inside its segment; with a segment of 10,
                // column 23 has offset 3.
                int overCount = i % pointerForShapeColSize;
                for (int j = 0; j < circuit.FlatGrid.Dimension.RowSize; j++)
                {
                    // Columns left in the current segment, counting this one; it is reset for each
                    // row because the command branch lowers it.
                    int restPointerForShapeColSize = pointerForShapeColSize - overCount;
                    // そのマス
                    GridPos gPos = new GridPos(i, j);
                    if (circuit.FlatGrid.Cells.ContainsKey(gPos))
                    {
                        Cell cell = circuit.FlatGrid.Cells[gPos];
                        if (cell is CommandCell)
                        {
                            // A command needs its argument count plus one columns, and a non-coil
                            // command also gives up one column of the remaining space. With a
                            // segment of 10 at offset 7, a non-coil command with 3 arguments needs
                            // 4 columns but has only 3-1=2, so it is pushed right.
                            int argCount = (((CommandCell)cell).ArgumentCount) + 1;
                            if (!((CommandCell)cell).Element.IsCoil)
                            {
                                restPointerForShapeColSize -= 1;
                            }
                            if (argCount > restPointerForShapeColSize)
                            {
                                // The new column at i pushes the element right; each write at
                                // column i below fills that new column, based on what each row
                                // holds at i-1.
                                new FlatGridEditor(circuit.FlatGrid).InsertCol(i);
                                for (int k = 0; k < circuit.FlatGrid.Dimension.RowSize; k++)
                                {
                                    // At the segment's last column the filler is a BlankCell
                                    // marked ForSrcDst, and the row's argument cells to the right
                                    // are pulled back one column into it.
                                    if (pointerForShapeColSize - 1 == overCount)
                                    {
                                        // By operator precedence this reads as (left cell exists
                                        // and is not a coil) or (the row has no cell from column i
                                        // on); a row that fails both gets no cell in the new
                                        // column.
                                        if (circuit.FlatGrid.Cells.ContainsKey(new GridPos(i - 1, k)) && !CheckCoilCell(circuit.FlatGrid.Cells[new GridPos(i - 1, k)]) || !CheckOverLeftCoil(k, i, circuit.FlatGrid))
                                        {
                                            circuit.FlatGrid.Cells[new GridPos(i, k)] = new BlankCell() { ForSrcDst = true };
                                            ReverseCommandArgCellForShape(new BlankCell() { ForSrcDst = true }, circuit, i, k);
                                        }
                                    }
                                    else if (circuit.FlatGrid.Cells.ContainsKey(new GridPos(i - 1, k)))
                                    {
                                        // Elsewhere in the segment, a blank on the left continues
                                        // as an unmarked blank, and a non-coil left cell gets a
                                        // horizontal line whose row arguments are pulled back the
                                        // same way.
                                        if (circuit.FlatGrid.Cells[new GridPos(i - 1, k)] is BlankCell)
                                        {
                                            circuit.FlatGrid.Cells[new GridPos(i, k)] = new BlankCell();
                                        }
                                        else if (circuit.FlatGrid.Cells.ContainsKey(new GridPos(i - 1, k)) && !CheckCoilCell(circuit.FlatGrid.Cells[new GridPos(i - 1, k)]) || !CheckOverLeftCoil(k, i, circuit.FlatGrid))
                                        {
                                            circuit.FlatGrid.Cells[new GridPos(i, k)] = new HLineCell();
                                            ReverseCommandArgCellForShape(new HLineCell(), circuit, i, k);
                                        }
                                    }
                                }
                                // This ends only the row loop. The outer loop goes on to column
                                // i+1, where the pushed element is checked again, so an element
                                // can be pushed column by column until it fits or reaches the next
                                // segment.
                                break;
                            }
                            else if ((overCount == 0 && i >= pointerForShapeColSize))
                            {
                                // At the first column of any segment after the first, one column
                                // is inserted in front of the element, so the element starts one
                                // column into the new segment.
                                new FlatGridEditor(circuit.FlatGrid).InsertCol(i);
                                for (int k = 0; k < circuit.FlatGrid.Dimension.RowSize; k++)
                                {
                                    if (circuit.FlatGrid.Cells.ContainsKey(new GridPos(i - 1, k)))
                                    {
                                        // A blank on the left is copied together with its
                                        // ForSrcDst flag, so marked and unmarked blanks keep their
                                        // kind across the new column.
                                        if (circuit.FlatGrid.Cells[new GridPos(i - 1, k)] is BlankCell)
                                        {
                                            BlankCell cellTemp = (BlankCell)(circuit.FlatGrid.Cells[new GridPos(i - 1, k)]);
                                            circuit.FlatGrid.Cells[new GridPos(i, k)] = new BlankCell() { ForSrcDst = cellTemp.ForSrcDst };
                                        }
                                        else if (!(circuit.FlatGrid.Cells[new GridPos(i - 1, k)] is ArgumentCell && ((ArgumentCell)circuit.FlatGrid.Cells[new GridPos(i - 1, k)]).Element.IsCoil && ((ArgumentCell)circuit.FlatGrid.Cells[new GridPos(i - 1, k)]).Offset + 1 == ((ArgumentCell)circuit.FlatGrid.Cells[new GridPos(i - 1, k)]).Element.Args.Count))
                                        {
                                            // Reached only when the left cell is neither a blank
                                            // nor the final argument cell of a coil (Offset+1
                                            // equals Args.Count); rows with that final coil
                                            // argument get no filler, and no argument cells are
                                            // moved in this branch.
                                            if (circuit.FlatGrid.Cells.ContainsKey(new GridPos(i - 1, k)) && !CheckCoilCell(circuit.FlatGrid.Cells[new GridPos(i - 1, k)]) || !CheckOverLeftCoil(k, i, circuit.FlatGrid))
                                            {
                                                circuit.FlatGrid.Cells[new GridPos(i, k)] = new HLineCell();
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        }
                        else if (cell is SingleCellElementCell)
                        {
                            // A non-coil single-cell element may not occupy the last column of a
                            // segment and is pushed into the next one; a coil may stay there.
                            if (pointerForShapeColSize - 1 == overCount && !((SingleCellElementCell)cell).Element.IsCoil)
                            {
                                // The filler is always a BlankCell marked ForSrcDst here, whatever
                                // the left cell is, as long as the row test passes.
                                new FlatGridEditor(circuit.FlatGrid).InsertCol(i);
                                for (int k = 0; k < circuit.FlatGrid.Dimension.RowSize; k++)
                                {
                                    if (circuit.FlatGrid.Cells.ContainsKey(new GridPos(i - 1, k)) && !CheckCoilCell(circuit.FlatGrid.Cells[new GridPos(i - 1, k)]) || !CheckOverLeftCoil(k, i, circuit.FlatGrid))
                                    {
                                        circuit.FlatGrid.Cells[new GridPos(i, k)] = new BlankCell() { ForSrcDst = true };
                                        ReverseCommandArgCellForShape(new BlankCell() { ForSrcDst = true }, circuit, i, k);
                                    }
                                }
                                break;
                            }
                            else if (overCount == 0 && i >= pointerForShapeColSize)
                            {
                                // The segment-start fill follows the command case, except that
                                // non-blank left cells get a BlankCell marked ForSrcDst instead of
                                // a horizontal line.
                                new FlatGridEditor(circuit.FlatGrid).InsertCol(i);
                                for (int k = 0; k < circuit.FlatGrid.Dimension.RowSize; k++)
                                {
                                    if (circuit.FlatGrid.Cells.ContainsKey(new GridPos(i - 1, k)))
                                    {
                                        if (!(circuit.FlatGrid.Cells[new GridPos(i - 1, k)] is ArgumentCell && ((ArgumentCell)circuit.FlatGrid.Cells[new GridPos(i - 1, k)]).Element.IsCoil && ((ArgumentCell)circuit.FlatGrid.Cells[new GridPos(i - 1, k)]).Offset + 1 == ((ArgumentCell)circuit.FlatGrid.Cells[new GridPos(i - 1, k)]).Element.Args.Count))
                                        {
                                            if (circuit.FlatGrid.Cells[new GridPos(i - 1, k)] is BlankCell)
                                            {
                                                BlankCell cellTemp = (BlankCell)(circuit.FlatGrid.Cells[new GridPos(i - 1, k)]);
                                                circuit.FlatGrid.Cells[new GridPos(i, k)] = new BlankCell() { ForSrcDst = cellTemp.ForSrcDst };
                                            }
                                            else if (circuit.FlatGrid.Cells.ContainsKey(new GridPos(i - 1, k)) && !CheckCoilCell(circuit.FlatGrid.Cells[new GridPos(i - 1, k)]) || !CheckOverLeftCoil(k, i, circuit.FlatGrid))
                                            {
                                                circuit.FlatGrid.Cells[new GridPos(i, k)] = new BlankCell() { ForSrcDst = true };
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        }
                        else if (cell is IstCell)
                        {
                            // The width an IstCell needs, taken from the segment size with integer
                            // division: a segment of 10 gives 10 - (7/2) = 10 - 3 = 7. At offset
                            // 4, with 6 columns left, the IstCell is pushed; unlike commands there
                            // is no coil adjustment.
                            int stateCorrespondence = pointerForShapeColSize - ((pointerForShapeColSize + 1 - 4) / 2);
                            if ((stateCorrespondence) > restPointerForShapeColSize)
                            {
                                // The fill rules match the command case above.
                                new FlatGridEditor(circuit.FlatGrid).InsertCol(i);
                                for (int k = 0; k < circuit.FlatGrid.Dimension.RowSize; k++)
                                {
                                    if (pointerForShapeColSize - 1 == overCount)
                                    {
                                        if (circuit.FlatGrid.Cells.ContainsKey(new GridPos(i - 1, k)) && !CheckCoilCell(circuit.FlatGrid.Cells[new GridPos(i - 1, k)]) || !CheckOverLeftCoil(k, i, circuit.FlatGrid))
                                        {
                                            circuit.FlatGrid.Cells[new GridPos(i, k)] = new BlankCell() { ForSrcDst = true };
                                            ReverseCommandArgCellForShape(new BlankCell() { ForSrcDst = true }, circuit, i, k);
                                        }
                                    }
                                    else if (circuit.FlatGrid.Cells.ContainsKey(new GridPos(i - 1, k)))
                                    {
                                        if (circuit.FlatGrid.Cells[new GridPos(i - 1, k)] is BlankCell)
                                        {
                                            circuit.FlatGrid.Cells[new GridPos(i, k)] = new BlankCell();
                                        }
                                        else if (circuit.FlatGrid.Cells.ContainsKey(new GridPos(i - 1, k)) && !CheckCoilCell(circuit.FlatGrid.Cells[new GridPos(i - 1, k)]) || !CheckOverLeftCoil(k, i, circuit.FlatGrid))
                                        {
                                            circuit.FlatGrid.Cells[new GridPos(i, k)] = new HLineCell();
                                            ReverseCommandArgCellForShape(new HLineCell(), circuit, i, k);
                                        }
                                    }
                                }
                                break;
                            }
                            else if (overCount == 0 && i >= pointerForShapeColSize)
                            {
                                // The segment-start fill matches the command case.
                                new FlatGridEditor(circuit.FlatGrid).InsertCol(i);
                                for (int k = 0; k < circuit.FlatGrid.Dimension.RowSize; k++)
                                {
                                    if (circuit.FlatGrid.Cells.ContainsKey(new GridPos(i - 1, k)))
                                    {
                                        if (circuit.FlatGrid.Cells[new GridPos(i - 1, k)] is BlankCell)
                                        {
                                            BlankCell cellTemp = (BlankCell)(circuit.FlatGrid.Cells[new GridPos(i - 1, k)]);
                                            circuit.FlatGrid.Cells[new GridPos(i, k)] = new BlankCell() { ForSrcDst = cellTemp.ForSrcDst };
                                        }
                                        else if (!(circuit.FlatGrid.Cells[new GridPos(i - 1, k)] is ArgumentCell && ((ArgumentCell)circuit.FlatGrid.Cells[new GridPos(i - 1, k)]).Element.IsCoil && ((ArgumentCell)circuit.FlatGrid.Cells[new GridPos(i - 1, k)]).Offset + 1 == ((ArgumentCell)circuit.FlatGrid.Cells[new GridPos(i - 1, k)]).Element.Args.Count))
                                        {
                                            if (circuit.FlatGrid.Cells.ContainsKey(new GridPos(i - 1, k)) && !CheckCoilCell(circuit.FlatGrid.Cells[new GridPos(i - 1, k)]) || !CheckOverLeftCoil(k, i, circuit.FlatGrid))
                                            {
                                                circuit.FlatGrid.Cells[new GridPos(i, k)] = new HLineCell();
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Moves the run of ArgumentCells to the right of colIndex in row replaceRowIndex one
        /// column to the left, stopping at the first non-argument cell or gap. It is called after a
        /// filler was written at colIndex, so the first argument overwrites that filler and the
        /// filler ends up behind the run.
        /// </summary>
        private void ReverseCommandArgCellForShape(Cell cell, CircuitBlockGrid circuit, int colIndex, int replaceRowIndex)
        {
            if (circuit.FlatGrid.Cells.ContainsKey(new GridPos(colIndex + 1, replaceRowIndex)))
            {
                for (int i = colIndex + 1; circuit.FlatGrid.Cells.ContainsKey(new GridPos(i, replaceRowIndex)); i++)
                {
                    Cell tempCell = circuit.FlatGrid.Cells[new GridPos(i, replaceRowIndex)];
                    if (tempCell is ArgumentCell)
                    {
                        bool isArgDelete = false;
                        // Each position takes the next argument while cell is written behind it,
                        // so when the loop ends only the last vacated position still holds cell;
                        // the one instance is reused for every write.
                        circuit.FlatGrid.Cells[new GridPos(i - 1, replaceRowIndex)] = tempCell;
                        // A coil's final argument leaves its old position empty instead of taking
                        // the filler, so nothing is placed after the coil's end.
                        if (((ArgumentCell)tempCell).Element.IsCoil && ((ArgumentCell)tempCell).Offset + 1 == ((ArgumentCell)tempCell).Element.Args.Count)
                        {
                            circuit.FlatGrid.Cells.Remove(new GridPos(i, replaceRowIndex));
                            isArgDelete = true;
                        }
                        else
                        {
                            circuit.FlatGrid.Cells[new GridPos(i, replaceRowIndex)] = cell;
                        }
                        // The DiffForSrcDst count at the vacated position is lowered by one and
                        // dropped at zero, so 2 becomes 1 and an entry of 1 is removed.
                        if (circuit.FlatGrid.DiffForSrcDst.ContainsKey(new GridPos(i, replaceRowIndex)))
                        {
                            circuit.FlatGrid.DiffForSrcDst[new GridPos(i, replaceRowIndex)] = circuit.FlatGrid.DiffForSrcDst[new GridPos(i, replaceRowIndex)] - 1;
                            if (circuit.FlatGrid.DiffForSrcDst[new GridPos(i, replaceRowIndex)] == 0)
                            {
                                circuit.FlatGrid.DiffForSrcDst.Remove(new GridPos(i, replaceRowIndex));
                            }
                        }

                        // Once a coil's final argument is removed, each consecutive DiffForSrcDst
                        // entry to its right in this row is lowered the same way. The walk stops
                        // at the first position without an entry.
                        if (isArgDelete)
                        {
                            for (int j = i + 1; circuit.FlatGrid.DiffForSrcDst.ContainsKey(new GridPos(j, replaceRowIndex)); j++)
                            {
                                circuit.FlatGrid.DiffForSrcDst[new GridPos(j, replaceRowIndex)] = circuit.FlatGrid.DiffForSrcDst[new GridPos(j, replaceRowIndex)] - 1;
                                if (circuit.FlatGrid.DiffForSrcDst[new GridPos(j, replaceRowIndex)] == 0)
                                {
                                    circuit.FlatGrid.DiffForSrcDst.Remove(new GridPos(j, replaceRowIndex));
                                }
                            }
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 該当行の挿入列以降にセルが一つもないかを判定する
        /// </summary>
        /// <param name="rowIndex">該当行</param>
        /// <param name="colIndex">挿入列</param>
        /// <param name="flatGrid"></param>
        /// <returns></returns>
        private bool CheckOverLeftCoil(int rowIndex, int colIndex, FlatGrid flatGrid)
        {
            //該当する行の挿入列以降にセルが一つもない場合
            IEnumerable<KeyValuePair<GridPos, Cell>> rowCell = flatGrid.Cells.Where(e => e.Key.Row == rowIndex && e.Key.Col >= colIndex);
            // True when row rowIndex has no cell at colIndex or further right; if the row's last
            // cell is at column 4 and colIndex is 5, it returns true.
            if (rowCell.Count() == 0) { return true; }
            return false;
        }
        /// <summary>
        /// True only for an ElementCell whose element is a coil; every other cell type returns
        /// false.
        /// </summary>
        protected bool CheckCoilCell(Cell cell)
        {
            if (cell is ElementCell && ((ElementCell)cell).Element.IsCoil) { return true; }
            return false;
        }
    }
}
