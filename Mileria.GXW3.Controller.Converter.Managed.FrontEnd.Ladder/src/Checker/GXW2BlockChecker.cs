/*
 * Checks a ladder block for the operators INV, ME and EG standing at the head of a closed circuit,
 * and records at most one result, for the first hit. A CircuitBlockGrid is scanned directly; a
 * PouCompositeGrid is scanned through its input and output argument grids. For each match, an Up
 * or Down search looks for a loop of non-blank cells and vertical links that returns to the
 * operator's column. The searches come as two alike pairs, for LadderBlockGrid and for ArgGrid,
 * differing only in the GetCell call. CreateErrorInfo picks a warning or an error from the
 * PlatformAdapter settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang.Checker;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Checker
{
    internal class GXW2BlockChecker
    {
        /// <summary>
        /// results is passed by ref so that CreateErrorInfo records into the caller's set and may
        /// call Reset on it.
        /// </summary>
        internal void Check(LadderBlockGrid grid, Id blockID, MilSequence m, PlatformAdapter platformAdapter, ref Mileria.GXW3.Domain.Managed.Lang.Checker.ResultSet results)
        {
            // 閉回路の先頭には次の演算命令がないかをチェック
            CheckProhibitedOperatorsInClosedCircuitHead(grid, blockID, platformAdapter, ref results);

            if (results.HasError)
            {
                return;
            }
        }

        private void CheckProhibitedOperatorsInClosedCircuitHead(LadderBlockGrid grid, Id blockID, PlatformAdapter platformAdapter, ref ResultSet results)
        {
            // INV、ME、EG命令を先頭とした閉回路があるかどうかをチェック
            List<string> middleCommandArg = new List<string> { "INV", "ME", "EG" };

            // ブロック種別取得
            if (grid is CircuitBlockGrid)
            {
                // Rows run from 0 to RowSize - 1 and columns from 1 to ColSize inclusive; column 0
                // is not scanned for a circuit block.
                for (int row = 0; row < grid.Dimension.RowSize; row++)
                {
                    for (int col = 1; col <= grid.Dimension.ColSize; col++)
                    {
                        // The LadderBlockGrid overload of GetCell takes a second argument, false;
                        // the ArgGrid calls below omit it.
                        LadderCellBase cell = grid.GetCell(new GridPos(col, row), false);
                        // Only command cells and single-cell elements carry an operator name to
                        // compare; every other cell is skipped.
                        if (cell is CommandCell || cell is SingleCellElementCell)
                        {
                            string oper = string.Empty;
                            if (cell is CommandCell)
                            {
                                oper= (cell as CommandCell).Operator;
                            }
                            else
                            {
                                oper= (cell as SingleCellElementCell).Operator;
                            }

                            // ME,EG FB,INV関数チェック
                            if (middleCommandArg.Contains(oper))
                            {
                                // 途中終了フラグ
                                bool mid = false;

                                // 接続している場合チェックを行う
                                if (grid.IsConnected(new GridPos(col, row)))
                                {
                                    // 縦のブロックをチェックする
                                    mid = CheckCircuitClosedUp(grid, new GridPos(col, row));
                                }
                                // The Down search runs only when the Up search found nothing and
                                // the operator's row is linked to the next row; both searches read
                                // IsConnected at (x, r) as the tie between rows r - 1 and r at
                                // column x.
                                if ((!mid) && grid.IsConnected(new GridPos(col, row + 1)))
                                {
                                    // 縦のブロックをチェックする
                                    mid = CheckCircuitClosedDown(grid, new GridPos(col, row));
                                }

                                if (mid)
                                {
                                    CreateErrorInfo(platformAdapter, blockID, ref results);
                                    // Stops at the first closed circuit, so one block yields at
                                    // most one result.
                                    return;
                                }
                            }
                        }
                    }
                }
                // Returning here keeps the composite scan below from running on this grid.
                return;
            }

            if (grid is PouCompositeGrid)
            {
                // 結合部品
                // 入力行
                PouCompositeGrid comboGrid = grid as PouCompositeGrid;
                foreach (ArgGrid inGrid in comboGrid.InGrids)
                {
                    for (int row = 0; row < inGrid.Dimension.RowSize; row++)
                    {
                        int col = 0;
                        // col is fixed at 0, so only the leftmost cell of each input row is looked
                        // at, and any listed operator there raises the result at once, with no
                        // closure search.
                        LadderCellBase cell = inGrid.GetCell(new GridPos(col, row));
                        if (cell is CommandCell || cell is SingleCellElementCell)
                        {
                            string oper = string.Empty;
                            if (cell is CommandCell)
                            {
                                oper = (cell as CommandCell).Operator;
                            }
                            else
                            {
                                oper = (cell as SingleCellElementCell).Operator;
                            }

                            // ME,EG FB,INV関数チェック
                            if (middleCommandArg.Contains(oper))
                            {
                                CreateErrorInfo(platformAdapter, blockID, ref results);
                                return;
                            }
                        }
                    }
                }

                // 内部部品
                foreach (ArgGrid inGrid in comboGrid.InGrids)
                {
                    // This is a second pass over the same input grids, now over columns 1 to
                    // ColSize, applying the Up search and then the Down search as for a circuit
                    // block.
                    for (int row = 0; row < inGrid.Dimension.RowSize; row++)
                    {
                        for (int col = 1; col <= inGrid.Dimension.ColSize; col++)
                        {
                            LadderCellBase cell = inGrid.GetCell(new GridPos(col, row));
                            if (cell is CommandCell || cell is SingleCellElementCell)
                            {
                                string oper = string.Empty;
                                if (cell is CommandCell)
                                {
                                    oper = (cell as CommandCell).Operator;
                                }
                                else
                                {
                                    oper = (cell as SingleCellElementCell).Operator;
                                }

                                // ME,EG FB,INV関数チェック
                                if (middleCommandArg.Contains(oper))
                                {
                                    // 途中終了フラグ
                                    bool mid = false;

                                    if (inGrid.IsConnected(new GridPos(col, row)))
                                    {
                                        // 縦のブロックをチェックする
                                        mid = CheckCircuitClosedUp(inGrid, new GridPos(col, row));
                                    }

                                    if (!mid)
                                    {
                                        if (inGrid.IsConnected(new GridPos(col, row + 1)))
                                        {
                                            // 縦のブロックをチェックする
                                            mid = CheckCircuitClosedDown(inGrid, new GridPos(col, row));
                                        }
                                    }

                                    if (mid)
                                    {
                                        CreateErrorInfo(platformAdapter, blockID, ref results);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }

                // 出力
                foreach (ArgGrid outGrid in comboGrid.OutGrids)
                {
                    // Output grids get the same scan of columns 1 to ColSize; their column 0 is
                    // not checked.
                    for (int row = 0; row < outGrid.Dimension.RowSize; row++)
                    {
                        for (int col = 1; col <= outGrid.Dimension.ColSize; col++)
                        {
                            LadderCellBase cell = outGrid.GetCell(new GridPos(col, row));
                            if (cell is CommandCell || cell is SingleCellElementCell)
                            {
                                string oper = string.Empty;
                                if (cell is CommandCell)
                                {
                                    oper = (cell as CommandCell).Operator;
                                }
                                else
                                {
                                    oper = (cell as SingleCellElementCell).Operator;
                                }

                                // ME,EG FB,INV関数チェック
                                if (middleCommandArg.Contains(oper))
                                {
                                    // 途中終了フラグ
                                    bool mid = false;

                                    // As in the other scans, the output rows try the downward
                                    // search when the upward search finds no closed circuit.
                                    if (outGrid.IsConnected(new GridPos(col, row)))
                                    {
                                        // 縦のブロックをチェックする
                                        mid = CheckCircuitClosedUp(outGrid, new GridPos(col, row));
                                    }
                                    if ((!mid) && outGrid.IsConnected(new GridPos(col, row + 1)))
                                    {
                                        // 縦のブロックをチェックする
                                        mid = CheckCircuitClosedDown(outGrid, new GridPos(col, row));
                                    }

                                    if (mid)
                                    {
                                        CreateErrorInfo(platformAdapter, blockID, ref results);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // 対象ブロックで回路が閉じていないかをチェック
        // return ..... true 回路が閉じているとき
        // return ..... false 回路が閉じていないとき

        private bool CheckCircuitClosedUp(LadderBlockGrid grid, GridPos pos)
        {
            // 回路システムチェック
            // 座標システムは、列と行
            // 下に回路があるか確認
            Cell cell = null;
            // Walks right from the operator along its row, up to column ColSize - 1, while cells
            // stay non-blank. At each column linked into the operator's row from above, it climbs
            // while that column stays linked. On each row it walks left toward the operator's
            // column over non-blank cells. On reaching that column, it returns true when links run
            // unbroken from there down to the operator's row.
            for (int col = pos.Col + 1; col < grid.Dimension.ColSize; ++col)
            {
                if (grid.IsConnected(new GridPos(col, pos.Row)))
                {
                    // Climbs from the row just above the operator toward row 0; the check after
                    // the left walk ends the climb once column col has no link from the row above.
                    for (int row = pos.Row - 1; 0 <= row; --row)
                    {
                        // Walks left from col - 1; a missing or blank cell breaks the walk, so a
                        // loop closes only through an unbroken run of cells.
                        for (int c = col - 1; pos.Col <= c; --c)
                        {
                            cell = grid.GetCell(new GridPos(c, row), false);
                            if (cell == null || cell is BlankCell)
                            {
                                break;
                            }

                            if (pos.Col == c)
                            {
                                // Example: with the operator at (2, 3), column 3 is linked at (3,
                                // 3); row 2 has a non-blank (2, 2), so c equals pos.Col; crow
                                // starts at 3, (2, 3) is linked and crow equals pos.Row, so the
                                // method returns true.
                                for (int crow = row + 1; crow <= pos.Row; ++crow)
                                {
                                    if (!grid.IsConnected(new GridPos(c, crow)))
                                    {
                                        break;
                                    }
                                    if (pos.Row == crow)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                        if (!grid.IsConnected(new GridPos(col, row)))
                        {
                            break;
                        }
                    }
                }
                // After each column's climb, a blank or missing cell on the operator's row ends
                // the rightward walk, because the row is broken there.
                cell = grid.GetCell(new GridPos(col, pos.Row), false);
                if (cell == null || cell is BlankCell)
                {
                    break;
                }
            }

            return false;
        }
        private bool CheckCircuitClosedDown(LadderBlockGrid grid, GridPos pos)
        {
            // 回路システムチェック
            // 座標システム、行と列を逆転し解釈すること
            // 上に回路があるか確認
            Cell cell = null;
            // Mirrors the Up search: links are read one row lower, the descent runs to RowSize -
            // 1, and the check down column pos.Col runs from the found row back up to pos.Row + 1.
            for (int col = pos.Col + 1; col < grid.Dimension.ColSize; ++col)
            {
                if (grid.IsConnected(new GridPos(col, pos.Row + 1)))
                {
                    for (int row = pos.Row + 1; row < grid.Dimension.RowSize; ++row)
                    {
                        for (int c = col - 1; pos.Col <= c; --c)
                        {
                            cell = grid.GetCell(new GridPos(c, row), false);
                            if (cell == null || cell is BlankCell)
                            {
                                break;
                            }

                            if (pos.Col == c)
                            {
                                // Example: with the operator at (2, 3) and a link at (3, 4), row 4
                                // has a non-blank (2, 4) and a link at (2, 4); crow 4 equals
                                // pos.Row + 1, so the method returns true.
                                for (int crow = row; pos.Row < crow; --crow)
                                {
                                    if (!grid.IsConnected(new GridPos(c, crow)))
                                    {
                                        break;
                                    }
                                    if (pos.Row + 1 == crow)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                        // The descent stops when column col has no link from this row to the next.
                        if (!grid.IsConnected(new GridPos(col, row + 1)))
                        {
                            break;
                        }
                    }
                }
                cell = grid.GetCell(new GridPos(col, pos.Row), false);
                if (cell == null || cell is BlankCell)
                {
                    break;
                }
            }

            return false;
        }

        /// <summary>
        /// Follows the same walk as the LadderBlockGrid overload, with GetCell called on the
        /// ArgGrid without a second argument; the two overloads are kept line for line alike.
        /// </summary>
        private bool CheckCircuitClosedUp(ArgGrid grid, GridPos pos)
        {
            // 回路システムチェック
            // 座標システムは、列と行
            // 下に回路があるか確認
            Cell cell = null;
            for (int col = pos.Col + 1; col < grid.Dimension.ColSize; ++col)
            {
                if (grid.IsConnected(new GridPos(col, pos.Row)))
                {
                    for (int row = pos.Row - 1; 0 <= row; --row)
                    {
                        for (int c = col - 1; pos.Col <= c; --c)
                        {
                            cell = grid.GetCell(new GridPos(c, row));
                            if (cell == null || cell is BlankCell)
                            {
                                break;
                            }

                            if (pos.Col == c)
                            {
                                for (int crow = row + 1; crow <= pos.Row; ++crow)
                                {
                                    if (!grid.IsConnected(new GridPos(c, crow)))
                                    {
                                        break;
                                    }
                                    if (pos.Row == crow)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                        if (!grid.IsConnected(new GridPos(col, row)))
                        {
                            break;
                        }
                    }
                }
                cell = grid.GetCell(new GridPos(col, pos.Row));
                if (cell == null || cell is BlankCell)
                {
                    break;
                }
            }

            return false;
        }
        /// <summary>
        /// This is the ArgGrid twin of the LadderBlockGrid Down search, with the same bounds and
        /// the same stop rules.
        /// </summary>
        private bool CheckCircuitClosedDown(ArgGrid grid, GridPos pos)
        {
            // 回路システムチェック
            // 座標システム、行と列を逆転し解釈すること
            // 上に回路があるか確認
            Cell cell = null;
            for (int col = pos.Col + 1; col < grid.Dimension.ColSize; ++col)
            {
                if (grid.IsConnected(new GridPos(col, pos.Row + 1)))
                {
                    for (int row = pos.Row + 1; row < grid.Dimension.RowSize; ++row)
                    {
                        for (int c = col - 1; pos.Col <= c; --c)
                        {
                            cell = grid.GetCell(new GridPos(c, row));
                            if (cell == null || cell is BlankCell)
                            {
                                break;
                            }

                            if (pos.Col == c)
                            {
                                for (int crow = row; pos.Row < crow; --crow)
                                {
                                    if (!grid.IsConnected(new GridPos(c, crow)))
                                    {
                                        break;
                                    }
                                    if (pos.Row + 1 == crow)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                        if (!grid.IsConnected(new GridPos(col, row + 1)))
                        {
                            break;
                        }
                    }
                }
                cell = grid.GetCell(new GridPos(col, pos.Row));
                if (cell == null || cell is BlankCell)
                {
                    break;
                }
            }

            return false;
        }

        /// <summary>
        /// Reading from a PLC, or the platform setting that makes instruction position checks a
        /// warning, turns the finding into a warning; otherwise it is an error whose code depends
        /// on IsM2GProject.
        /// </summary>
        private void CreateErrorInfo(PlatformAdapter platformAdapter, Id blockId, ref Mileria.GXW3.Domain.Managed.Lang.Checker.ResultSet results)
        {
            bool isM2GProject = PlatformAdapter.IsM2GProject();
            // The warning is recorded with false as the third RecordError argument, where the
            // error path passes true.
            if (platformAdapter.IsTranslateForPLCRead == true || platformAdapter.IsSpecInstructionPositionCheckWarning() == true)
            {
                // プラットフォームがPLC読込、導入確認書位置チェックの警告設定の場合、警告を上げる
                results.RecordError(LadderFrontEndErrorCode.CalcResUsedPosWarning, new BlockLocation(blockId), false, false, new AbsoluteLadderLocation(new PouLocation(new PouId(platformAdapter.BodyId)), new BlockLocation(blockId), new LadderGridLocation(new GridPos(-1, -1))));
            }
            else
            {
                uint errorCode = LadderFrontEndErrorCode.CalcResUsedPosErr;
                if (isM2GProject == true)
                {
                    // M2Gの場合はエラーコードを変更
                    errorCode = LadderFrontEndErrorCode.CalcResUsedPosErrMXR;
                }
                // Only the error path calls Reset on results before recording.
                results.Reset();
                // Both paths locate the result by block, with GridPos(-1, -1), not by the cell
                // that matched.
                results.RecordError(errorCode, new BlockLocation(blockId), true, false, new AbsoluteLadderLocation(new PouLocation(new PouId(platformAdapter.BodyId)), new BlockLocation(blockId), new LadderGridLocation(new GridPos(-1, -1))));
            }
        }
    }
}
