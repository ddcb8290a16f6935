/*
 * Pastes copied ladder cells into the grid model and repairs block structure afterwards.
 * Grid-level pasting loads the target rows in chunks, maps each view row to a model position and
 * writes cells one at a time. Each pasted block is then updated, bound to its neighbour or
 * wrap-bound. Argument pasting into POU composite blocks positions each argument range and
 * equalises the row heights of paired IN and OUT arguments. Section statement names get a numbered
 * suffix when they would duplicate an existing one. The helpers share the instance fields
 * m_viewPos, m_copyPasteCells, m_PasteHead and m_pastedIdList.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell;
using GridMode = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste
{
    internal partial class PasteOperator
    {
        /// <summary>
        /// Returns the statement unchanged if the paste body has no section statement with that
        /// text; otherwise it tries the suffixes "(2)", "(3)" and so on until one is free. With N
        /// listed statements, one of which is this one, the N candidates "(2)" to "(N+1)" cannot
        /// all be taken, so without trimming a free one is found. For example, if "Main" and
        /// "Main(2)" exist, "Main(3)" is returned. If the loop runs out, the last candidate built
        /// is returned.
        /// </summary>
        private string CheckAndIncrementSectionStatement(string statement) {
            string newStatement = string.Empty;
            List<string> sectionStatementList = m_platformAdapter.GetSectionStatementList(this.pasteBodyId);
            if (!sectionStatementList.Contains(statement)) {
                return statement;
            }

            int tmpAddNumber = 1;
            int addNumber = 1;
            while (addNumber <= sectionStatementList.Count) {
                tmpAddNumber = 1;
                newStatement = statement + "(" + (addNumber + 1).ToString() + ")";
                // Keeps the result within 255 characters by dropping the last character of the
                // base text and using "(2)" again. Each trim adds (1 - addNumber) to the step, so
                // after one trim addNumber becomes 2 and the next candidate is "(3)" on the
                // shortened base.
                while (255 < newStatement.Length) {
                    statement = statement.Remove(statement.Length - 1);
                    tmpAddNumber += (1 - addNumber);
                    newStatement = statement + "(" + (2).ToString() + ")";
                }
                if (!sectionStatementList.Contains(newStatement)) {
                    break;
                }
                addNumber += tmpAddNumber;
            }

            return newStatement;
        }

        #region コピー・カットした単体要素のペースト（ペースト）
        #region PasteToPouArgCell

        /// <summary>
        /// Pastes each copied argument range into successive rows of the POU composite block. The
        /// cell arrays are indexed [col, row], so GetLength(0) is the column count and GetLength(1)
        /// the row count. OUT arguments are shifted right by the composite's centre position so
        /// that they land on the output side. After each range, startRow skips ahead so that the
        /// next range begins below the tallest of the paired IN and OUT arguments.
        /// </summary>
        private void SetArgCells(Id blockId, PouCompositeGrid pouGrid, List<CopyPasteCell[,]> copyPasteCellsList,
                                 PouCompositeVariableInOut argType, UserStringToCircuitElementTranslator us2ce) {

            int startRow = 1;
            int rangeRowCount = 0;
            foreach (CopyPasteCell[,] cells in copyPasteCellsList) {
                var currentRangeRowLength = 1;
                var argCheckEnd = false;
                for (var r = 0; r < cells.GetLength(1); r++) {
                    for (var c = 0; c < cells.GetLength(0); c++) {
                        GridPos gridPos;
                        if (cells[c, r] is VariableCellCopyPasteCell) {
                            // A variable cell always goes in the first column of its row, or at
                            // centre plus 3 for an OUT argument.
                            gridPos = new GridPos(1, startRow);
                            if (PouCompositeVariableInOut.OUT == argType) {
                                int wrapStartColVal = m_platformAdapter.LadderOptionAccessor.CircuitContact + GridMode.PointerGridGeometry.ColSize + 1;
                                int pouComGridCenterPos = PouCompositeCellOperator.GetPouCompositeCenterPosition(wrapStartColVal);
                                gridPos = new GridPos(pouComGridCenterPos + 3, startRow);
                            }

                            var convertedGridPos = m_ladderViewModel.ConvertToViewPos(blockId, gridPos);
                            // The model position may not be in view yet; updating the block and
                            // converting again is needed before the argument can be checked.
                            if (!IsPos(convertedGridPos)) {
                                m_ladderViewModel.LadderModel.UpdateLadderBlock(blockId, false, null);
                                convertedGridPos = m_ladderViewModel.ConvertToViewPos(blockId, gridPos);
                            }
                            m_ladderModeler.CheckAndChangePouVariableArg(blockId, ref convertedGridPos);
                        } else {
                            // Horizontal lines at or beyond the input value column are skipped so
                            // they do not overwrite that column.
                            if (pouGrid.Geometry.InValueCol <= c) {
                                if (cells[c, r] is HLineCellCopyPasteCell) {
                                    continue;
                                }
                            }
                            gridPos = new GridPos(c + 1, startRow);
                            if (PouCompositeVariableInOut.OUT == argType) {
                                int wrapStartColVal = m_platformAdapter.LadderOptionAccessor.CircuitContact + GridMode.PointerGridGeometry.ColSize + 1;
                                int imm = PouCompositeCellOperator.GetPouCompositeCenterPosition(wrapStartColVal);
                                gridPos = new GridPos(c + 1 + imm, startRow);
                            }
                            var convertedGridPos = m_ladderViewModel.ConvertToViewPos(blockId, gridPos);
                            if (!IsPos(convertedGridPos)) {
                                m_ladderViewModel.LadderModel.UpdateLadderBlock(blockId, false, null);
                                convertedGridPos = m_ladderViewModel.ConvertToViewPos(blockId, gridPos);
                            }
                            m_ladderModeler.CheckAndChangePouCircuitArg(blockId, convertedGridPos);
                        }
                        PasteToCellCommand(blockId, gridPos, cells[c, r], false, us2ce, true);
                        // The matching argument is resolved only once per range, from the first
                        // cell that resolves to an argument grid.
                        if (!argCheckEnd) {
                            var rowPos = 0;
                            var argGrid = PouCompositeCellOperator.GetPouCompositeArgGridByModelPos(blockId, gridPos, out rowPos, m_ladderViewModel);
                            if (null != argGrid) {
                                int argPos = 0;
                                if (PouCompositeVariableInOut.IN == argType) {
                                    // The argument is matched by label so that the IN and OUT
                                    // lists can be compared at the same index.
                                    argPos = pouGrid.InGrids.FindIndex(arg => arg.Label.Equals(argGrid.Label));

                                }else{
                                    argPos = pouGrid.OutGrids.FindIndex(arg => arg.Label.Equals(argGrid.Label));
                                }
                                if (argGrid is CircuitBlockArgGrid) {
                                    // If the index falls outside either list, there is no partner,
                                    // so the circuit argument is sized to the pasted row count
                                    // alone.
                                    if ((pouGrid.InGrids.Count <= argPos) || (pouGrid.OutGrids.Count <= argPos)) {
                                        currentRangeRowLength = cells.GetLength(1);
                                        argGrid.Dimension = new GridDim(argGrid.Dimension.ColSize, currentRangeRowLength);
                                    } else {
                                        ArgGrid inArgGrid = null;
                                        ArgGrid outArgGrid = null;
                                        var inArgb = 1;
                                        var outArgb = 1;
                                        inArgGrid = pouGrid.InGrids[argPos];
                                        inArgb = inArgGrid.Dimension.RowSize;
                                        outArgGrid = pouGrid.OutGrids[argPos];
                                        outArgb = outArgGrid.Dimension.RowSize;
                                        if (PouCompositeVariableInOut.IN == argType) {
                                            // Both sides take the larger of the pasted height and
                                            // the partner's height. For example, 2 pasted rows
                                            // against a 3-row partner gives 3, and any circuit
                                            // argument shorter than that is grown to 3 rows.
                                            currentRangeRowLength = Math.Max(cells.GetLength(1), outArgb);
                                        } else {
                                            currentRangeRowLength = Math.Max(cells.GetLength(1), inArgb);
                                        }
                                        if ((inArgGrid is CircuitBlockArgGrid) && (inArgGrid.Dimension.RowSize < currentRangeRowLength)) {
                                            inArgGrid.Dimension = new GridDim(inArgGrid.Dimension.ColSize, currentRangeRowLength);
                                        }
                                        if ((outArgGrid is CircuitBlockArgGrid) && (outArgGrid.Dimension.RowSize < currentRangeRowLength)) {
                                            outArgGrid.Dimension = new GridDim(outArgGrid.Dimension.ColSize, currentRangeRowLength);
                                        }
                                    }
                                } else if (PouCompositeVariableInOut.IN == argType) {
                                    if (pouGrid.OutGrids.Count > argPos) {
                                        currentRangeRowLength = pouGrid.OutGrids[argPos].Dimension.RowSize;
                                    }
                                } else {
                                    if (pouGrid.InGrids.Count > argPos) {
                                        currentRangeRowLength = pouGrid.InGrids[argPos].Dimension.RowSize;
                                    }
                                }
                                argCheckEnd = true;
                            }
                        }
                    }
                    startRow++;
                }
                // Example: a 2-row range whose partner is 3 rows tall ends with startRow 3 and
                // rangeRowCount 3, so startRow is moved to 4.
                rangeRowCount += currentRangeRowLength;
                if (startRow < (rangeRowCount + 1)) {
                    startRow = rangeRowCount + 1;
                }
            }
        }

        /// <summary>
        /// Normalises circuit arguments of a translated POU composite. In each IN circuit argument
        /// the last coil found is moved directly after the rightmost cell of the first used row. In
        /// each OUT circuit argument, a cell whose Key is "a" and which sits in column 0 of another
        /// row is moved to column 0 of the first used row.
        /// </summary>
        private void AdjustPouInGrid(LadderBlockGrid ladderBlock) {
            if ((ladderBlock is PouCompositeGrid) && ladderBlock.Translated) {
                var pouGrid = ladderBlock as PouCompositeGrid;
                var inArgs = pouGrid.InGrids.Where(ag => ag is CircuitBlockArgGrid);
                foreach (var ag in inArgs) {
                    var cag = ag as CircuitBlockArgGrid;
                    GridPos detectOutPos = null; // アウトエレメント位置

                    var maxRow = cag.FlatGrid.Dimension.RowSize;
                    int firstRow = 0;
                    int lastCol = -1;
                    // Cells are visited row by row, then by column; the Row * 1000 + Col key holds
                    // this order only while columns stay below 1000.
                    foreach (var cell in cag.FlatGrid.Cells.OrderBy(kvp => kvp.Key.Row * 1000 + kvp.Key.Col)) {
                        // A blank cell on row 0 means the content starts on row 1.
                        if ((cell.Key.Row == 0) && (cell.Value is BlankCell)) firstRow = 1;
                        if (cell.Value is SingleCellElementCell && (cell.Value as SingleCellElementCell).Element.IsCoil) {
                            detectOutPos = new GridPos(cell.Key.Col, cell.Key.Row);
                        } else if (firstRow == cell.Key.Row && lastCol < cell.Key.Col) lastCol = cell.Key.Col;
                    }
                    if (null != detectOutPos) {
                        // Example: if the first row holds cells up to column 2 and the coil is at
                        // (1, 3), it is moved to (3, firstRow).
                        if ((detectOutPos.Col != (lastCol + 1)) || (detectOutPos.Row != firstRow))
                        {
                            cag.FlatGrid.SetCell(new GridPos(lastCol + 1, firstRow), cag.FlatGrid.GetCell(detectOutPos));
                            cag.FlatGrid.DeleteCell(detectOutPos);
                        }
                    }
                }
                var outArgs = pouGrid.OutGrids.Where(ag => ag is CircuitBlockArgGrid);
                foreach (var ag in outArgs) {
                    var cag = ag as CircuitBlockArgGrid;
                    GridPos detectOutPos = null; // アウトラベル

                    var maxRow = cag.FlatGrid.Dimension.RowSize;
                    int firstRow = 0;

                    foreach (var cell in cag.FlatGrid.Cells.OrderBy(kvp => kvp.Key.Row * 1000 + kvp.Key.Col)) {
                        if ((cell.Key.Row == 0) && (cell.Value is BlankCell)) firstRow = 1;
                        if (cell.Value.Key.Equals("a")) {
                            detectOutPos = new GridPos(cell.Key.Col, cell.Key.Row);
                        }
                    }
                    if (null != detectOutPos) {
                        // Only a cell in column 0 of a row other than the first is moved.
                        if (((detectOutPos.Row != firstRow)) && (0 == detectOutPos.Col)) {
                            // The cell is read first because the later left shift of its row
                            // deletes column 0.
                            var beforeCell = cag.FlatGrid.GetCell(detectOutPos);
                            var sp = new GridPos(0, firstRow);
                            // Shifts the first row one column right, from the right end, so that
                            // column 0 can take the moved cell.
                            for (var c = cag.FlatGrid.Dimension.ColSize - 1; 0 <= c; c--) {
                                var ca = cag.FlatGrid.GetCell(new GridPos(c, firstRow));
                                cag.FlatGrid.DeleteCell(new GridPos(c + 1, firstRow));
                                if (null != ca) {
                                    cag.FlatGrid.SetCell(new GridPos(c + 1, firstRow), ca);
                                }
                            }
                            cag.FlatGrid.DeleteCell(sp);
                            cag.FlatGrid.SetCell(sp, beforeCell);
                            // Closes the gap in the original row by shifting its cells one column
                            // left.
                            for (var c = 1; c < cag.FlatGrid.Dimension.ColSize; c++) {
                                var ca = cag.FlatGrid.GetCell(new GridPos(c, detectOutPos.Row));
                                cag.FlatGrid.DeleteCell(new GridPos(c - 1, detectOutPos.Row));
                                if (null != ca) {
                                    cag.FlatGrid.SetCell(new GridPos(c - 1, detectOutPos.Row), ca);
                                }
                            }
                        }
                    }

                }
            }
        }
        #endregion PasteToPouArgCell


        #region PasteToCell

        /// <summary>
        /// Pastes rows of copied cells starting at a view position, loading the target area in
        /// chunks of at most LoadMaxRowCount rows. Example: with a limit of 100 and 250 copied
        /// rows, the first two passes load 100 rows each and the third loads the remaining 50.
        /// insertListPos carries the index of the next copied row across passes.
        /// </summary>
        private void PasteToCells(Id blockId, GridPos viewPos, CopyPasteCells copyPasteCells) {

            int currentViewRow = 0;
            m_viewPos = viewPos;
            //ペーストに伴い、行を追加する
            //行追加によりペースト位置が下方へずれた時ペースト位置、ペーストBlock情報の変更を行なう
            bool insertRowflag = InsertRowsOrInsertCircuitBlock(ref blockId, ref m_viewPos, copyPasteCells.LadderViewCellList.Count, false, -1);

            // Inserting rows can move the paste position and block, so the row is read after the
            // insertion.
            currentViewRow = m_viewPos.Row;
            var maxRow = m_ladderModeler.LoadMaxRowCount;
            var currentBlock = 1;
            int insertListPos = 0;
            var isRangeSelectEnd = false;
            int modelRow = m_ladderViewModel.GetLadderBlockRow(blockId).Top + m_viewPos.Row;
            do {
                if (copyPasteCells.LadderViewCellList.Count > (maxRow * currentBlock)) {
                    currentBlock++;
                } else {
                    // 残った行数だけロードするようにする
                    maxRow = copyPasteCells.LadderViewCellList.Count - (maxRow * (currentBlock - 1));
                    isRangeSelectEnd = true;
                }
                // The view model is emptied before each load so that only the current chunk is
                // held.
                m_ladderViewModel.UnloadLadderViewModel();

                var prevblockId = m_ladderViewModel.LadderModel.GetPreviousBlockId(blockId, GridMode.BlockType.ALL);
                int shiftPos = 0;

                // When a block lies above, loading begins at its bottom, with shiftPos extra rows
                // to still reach the paste rows; that block's rows are filtered out below.
                if (null != prevblockId) {
                    shiftPos = modelRow - m_ladderViewModel.GetLadderBlockRow(prevblockId).Bottom;
                    modelRow = m_ladderViewModel.GetLadderBlockRow(prevblockId).Bottom;
                }

                int appendWrapList = GetCopyCellListNoteCount(copyPasteCells.LadderViewCellList);
                GridMode.BlockRowInfo[] blockRowList = m_ladderViewModel.LoadLadderBlock(modelRow, maxRow + appendWrapList + shiftPos, GridMode.Direction.DOWN, true, false);

                // 上の回線ブロックはのぞく
                if (null != prevblockId) {
                    blockRowList = blockRowList.Where(val => !val.BlockID.Equals(prevblockId)).ToList().ToArray();
                }

                // 取得した行情報をビュー情報に変換する
                List<Tuple<Id, List<int>>> bIdViewRowList = m_ladderModeler.ConvertLadderBlocksToViewRowList(blockRowList, currentViewRow, maxRow, true, true, false);
                // Without inserted rows, the copied cells are stored and the paste position is
                // reset to the current view row.
                if (!insertRowflag) {
                    m_copyPasteCells = copyPasteCells;
                    m_viewPos = new GridPos(m_viewPos.Col, currentViewRow);
                }

                CheckToPasteCells(bIdViewRowList, m_viewPos, copyPasteCells, insertListPos);
                // The next block and view row are taken from the rows loaded in this pass, before
                // pasting changes them.
                if (!isRangeSelectEnd) {
                    // 一つ下の回線ブロックを設定する
                    var next = m_ladderModeler.GetNextLadderBlock(bIdViewRowList);
                    blockId = next.Item1;
                    currentViewRow = next.Item2;
                }
                PasteToCells(bIdViewRowList, m_viewPos, copyPasteCells, ref insertListPos);
                if (!isRangeSelectEnd) {
                    m_ladderViewModel.SendUpdateLadderBlock();

                    // The next pass starts at the next block's updated top row plus the view row,
                    // read after the update has been sent.
                    modelRow = m_ladderViewModel.GetLadderBlockNewRow(blockId).Top + currentViewRow;
                }
                foreach (var x in bIdViewRowList) {
                    m_ladderViewModel.LadderModel.SetIndexScript(x.Item1);
                }
            } while (!isRangeSelectEnd);
            m_ladderViewModel.UnloadLadderViewModel();
        }

        /// <summary>ペーストしたリストを元にグリッドへペーストを行う</summary>
        private void PasteToCells(List<Tuple<Id, List<int>>> viewPosList, GridPos viewPos, CopyPasteCells copyPasteCells, ref int listCount) {

            // Keeps one wrap flag pair per block id; a block seen more than once has its flags
            // combined by OR.
            var blockWrapFlagDic = new Dictionary<Id, Tuple<bool, bool>>();
            foreach (var bIdList in viewPosList) {
                var isBindCircuitBlock = false;
                var isBindCircuitBlockForWrap = new Tuple<bool, bool>(false, false);
                // Stops once every copied row has been used.
                if (copyPasteCells.LadderViewCellList.Count <= listCount)
                {
                    break;
                }
                foreach (var row in bIdList.Item2) {
                    var cells = copyPasteCells.LadderViewCellList.ElementAt<CopyPasteCell[]>(listCount);
                    var rowPos = m_ladderModeler.ConvertToModelPosition(bIdList.Item1, new GridPos(viewPos.Col, row));
                    int clms = 0;
                    // A row of -1 means the view position has no model cell; the model column
                    // falls back to 0 for the statement pointer column and to 1 otherwise, and
                    // clms starts at 1.
                    if (-1 == rowPos.Row) {
                        if (COL_GRID_POINTER_STATEMENT_CELL == viewPos.Col) {
                            rowPos = new GridPos(0, row);
                        } else {
                            rowPos = new GridPos(1, row);
                        }
                        clms = 1;
                    }
                    int pastecol = rowPos.Col;
                    int pasterow = rowPos.Row;
                    int vcolOffset = 0;
                    vcolOffset = viewPos.Col - pastecol;
                    // m_PasteHead stays true until the first non-null cell of the row has been
                    // pasted.
                    m_PasteHead = true;
                    foreach (var pCell in cells) {
                        ShiftModelPos shiftModelPos;
                        if (pCell is IstCellCopyPasteCell) {
                            // IST cells are pasted at the view column and view row, not at the
                            // model position.
                            shiftModelPos = PasteToCellCommand(bIdList.Item1, new GridPos(pastecol + vcolOffset, row), pCell, false, null, false);
                        } else {
                            // In shift paste mode this may move the target to the next row of the
                            // block.
                            FixInsertPastePos(bIdList.Item1, ref pastecol, ref pasterow);
                            shiftModelPos = PasteToCellCommand(bIdList.Item1, new GridPos(pastecol, pasterow), pCell, false, null, true);
                        }
                        // Any cell that needs binding on model row 0 marks the whole block for
                        // binding.
                        if (IsBindCircuitBlock(pasterow, shiftModelPos, pCell)) {
                            isBindCircuitBlock = true;
                        }
                        // When this holds, one cell of the row does not advance the column: the
                        // first one if clms started at 1, otherwise the second. That cell and the
                        // next share a column.
                        if (rowPos.Col == 0 || 3 == viewPos.Col) {
                            if (1 == clms++) {
                                pastecol--;
                            }
                        }
                        IsBindCircuitBlockForWrap(pCell, ref isBindCircuitBlockForWrap);
                        pastecol++;
                        if (pCell != null) {
                            m_PasteHead = false;
                        }
                    }
                    listCount++;
                }
                m_pastedIdList.Add(bIdList.Item1);

                // Each block is optimised and either bound or updated once, after all its rows are
                // pasted.
                UpdateLadderBlock(bIdList.Item1, isBindCircuitBlock);
                if (!blockWrapFlagDic.ContainsKey(bIdList.Item1)) {
                    blockWrapFlagDic[bIdList.Item1] = isBindCircuitBlockForWrap;
                } else {
                    var updateWrapFlag = new Tuple<bool, bool>(blockWrapFlagDic[bIdList.Item1].Item1 | isBindCircuitBlockForWrap.Item1,
                                                               blockWrapFlagDic[bIdList.Item1].Item2 | isBindCircuitBlockForWrap.Item2);
                    blockWrapFlagDic[bIdList.Item1] = updateWrapFlag;
                }

            }
            // Wrap binding runs after every block is updated, and the paste body is marked as not
            // compiled.
            BindCircuitBlockForPasteWrap(blockWrapFlagDic);
            m_platformAdapter.GetLdBodyElement(pasteBodyId).CompiledFlag = false;
        }

        /// <summary>注：GridPosは(セル,行)</summary>
        private void FixInsertPastePos(Id blockId, ref int modelCol, ref int modelRow) {
            // Only in shift paste mode: a target that is a source cell moves to the block's next
            // row at column 2. This assumes the block is a CircuitBlockGrid.
            if (m_ShiftPasteMode && (m_ladderViewModel.LadderModel.GetCell(blockId, new GridPos(modelCol, modelRow)) is SrcCell)) {
                var circuitLadderBlock = m_ladderViewModel.LadderModel.GetLadderBlock(blockId) as CircuitBlockGrid;
                modelRow = circuitLadderBlock.GetNextRowIndex(modelRow);
                modelCol = 2;
            }
        }

        /// <summary>
        /// True only on model row 0, when the pasted cell joined a vertical line or the copied cell
        /// is marked to bind to the ladder block.
        /// </summary>
        private bool IsBindCircuitBlock(int modelRow, ShiftModelPos shiftModelPos, CopyPasteCell copyPasteCell) {
            if (0 == modelRow) {
                if ((null != shiftModelPos && shiftModelPos.isVLineConnected) ||
                    (null != copyPasteCell && copyPasteCell.IsBindLadderBlock)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the bound block's id when binding, otherwise null; the caller here ignores the
        /// result.
        /// </summary>
        private Id UpdateLadderBlock(Id blockId, bool isBindCircuitBlock) {
            m_ladderViewModel.LadderModel.CellsOptimization(blockId);
            if (isBindCircuitBlock) {
                return m_ladderModeler.BindCircuitBlock(blockId);
            } else {
                m_ladderViewModel.LadderModel.UpdateLadderBlock(blockId, false, null);
            }
            return null;
        }

        /// <summary>
        /// Only wrap cells change the pair: Item1 for a non-destination wrap symbol, Item2 for a
        /// destination one. Flags are only ever set to true, never cleared.
        /// </summary>
        private void IsBindCircuitBlockForWrap(CopyPasteCell copyPasteCell, ref Tuple<bool, bool> isBindWrap) {
            if (!(copyPasteCell is WrapCellCopyPasteCell)) {
                return;
            }
            if (!(copyPasteCell as WrapCellCopyPasteCell).IsDstWrapSymbol) {
                isBindWrap = new Tuple<bool, bool>(true, isBindWrap.Item2);
            } else {
                isBindWrap = new Tuple<bool, bool>(isBindWrap.Item1, true);
            }
        }
        #endregion PasteToCell
        #endregion コピー・カットした単体要素のペースト（ペースト）


        #region ペースト用へペース対応
        /// <summary>ペースト用のワイラップ処理</summary>
        /// <param name="pasteWrapList">折り返し図形がペーストされた回線ブロック</param>
        internal void BindCircuitBlockForPasteWrap(Dictionary<Id, Tuple<bool, bool>> pasteWrapList) {
            // Turns the per-block wrap flags into the blocks to bind, then binds them together in
            // one call.
            var bindCandidateBlockList = new Dictionary<Id, bool>();
            CreateBindCandidateBlockListForPaste(pasteWrapList, ref bindCandidateBlockList);
            m_ladderModeler.BindMultiCircuitBlockForWrap(bindCandidateBlockList);
        }
        /// <summary>
        /// ペースト用の回線ブロックワイラップのためのブロック一覧作成
        /// </summary>
        /// <param name="pasteWrapList">折り返し図形がペーストされた回線ブロック</param>
        /// <param name="bindCandidateBlockList">回線ブロックワイラップの回線ブロック</param>
        internal void CreateBindCandidateBlockListForPaste(Dictionary<Id, Tuple<bool, bool>> pasteWrapList, ref Dictionary<Id, bool> bindCandidateBlockList) {
            // Item1 makes the block itself a candidate; Item2 makes the circuit block before it a
            // candidate, if there is one. A block is added only once, so repeated hits keep the
            // value true.
            foreach (var bindSourceIdWrap in pasteWrapList) {
                if (bindSourceIdWrap.Value.Item1) {
                    if (!bindCandidateBlockList.ContainsKey(bindSourceIdWrap.Key)) {
                        bindCandidateBlockList[bindSourceIdWrap.Key] = true;
                    }
                }
                if (bindSourceIdWrap.Value.Item2) {
                    var setId = m_ladderViewModel.LadderModel.GetPreviousBlockId(bindSourceIdWrap.Key, GridModelCommon.BlockType.CIRCUIT);
                    if ((null != setId) && (!bindCandidateBlockList.ContainsKey(setId))) {
                        bindCandidateBlockList[setId] = true;
                    }
                }
            }
        }
        #endregion
    }
}
