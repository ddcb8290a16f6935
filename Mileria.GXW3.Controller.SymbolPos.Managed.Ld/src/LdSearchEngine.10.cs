/*
 * Edits the ladder grid model when columns are inserted into or removed from rows, and keeps
 * MC/MCR range records in ladder storage. InsertColCircuitBlockGrid and RemoveCol shift cells and
 * connection flags along rows. Every cell they move is reported to SetDiff, which keeps IndexDiff
 * as a map from a cell's position before its first recorded move to its latest position, so
 * chained moves collapse into one entry. InsertPouCols checks the input or output argument grid at
 * a position before handing off to InsertSinglePouCols, and GetArgGridRow turns a model row into a
 * row inside one argument grid. The two Update methods insert or update range records keyed by
 * storage position, keeping whichever end they do not set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
    public partial class LdSearchEngine : StringSearchEngine
    {
        // 列数分データを挿入する
        private void InsertColCircuitBlockGrid(CircuitBlockGrid grid, GridPos modelPos, int colCount, ref Dictionary<GridPos, GridPos> IndexDiff)
        {
            // 移動先行と同じブロックが挿入される行全て。単独行や単独ブロックの場合も含む
            List<int> rows = grid.GetParallelRows(modelPos.Row);

            // Walks the contiguous run of rows starting at the first parallel row and stops at the
            // first row missing from the list, so rows after a gap are not visited; rows[0]
            // requires a non-empty list.
            for (int row = rows[0]; rows.Contains(row); row++)
            {
                // 一番大きい列を探す
                int maxCol = 0;
                // Only entries of the current row count here; on a row with no cells and no
                // connection flags both maxima stay 0, so startCol becomes 1.
                foreach (GridPos pos in grid.FlatGrid.Cells.Where(val => val.Key.Row == row).Select(val => val.Key))
                {
                    if (pos.Col > maxCol)
                    {
                        maxCol = pos.Col;
                    }
                }
                // 右側を連結している番号も見る。次の列が空いていても、右側を連結していたらダメ。
                int maxConnectedCol = 0;
                foreach (GridPos pos in grid.FlatGrid.Connected.Where(val => val.Key.Row == row).Select(val => val.Key))
                {
                    if (pos.Col > maxConnectedCol)
                    {
                        maxConnectedCol = pos.Col;
                    }
                }
                // 大きい方を移動先行として採用する
                int startCol = Math.Max(maxCol, maxConnectedCol) + 1;

                // 既存データを移動（ブロック行がいない行では何もしない）
                if (modelPos.Col <= startCol)
                {
                    //挿入するブロックの左に隣接するセルを保存する（移動の範囲外になってしまうので）
                    LadderCellBase leftCell = ((LadderBlockGrid)grid).GetCell(new GridPos(modelPos.Col - 1, row), false);   // 左のセル

                    // Shifting runs from right to left so that no cell is overwritten before it
                    // has been moved. Example: modelPos.Col 3, colCount 2, startCol 6 moves
                    // columns 6, 5, 4, 3 to 8, 7, 6, 5.
                    for (int col = startCol; modelPos.Col <= col; col--)
                    {
                        LadderCellBase cell = ((LadderBlockGrid)grid).GetCell(new GridPos(col, row), false);

                        // An ArgumentCell whose start column, col - (Offset + 1), lies left of
                        // modelPos.Col straddles the insertion point, so it stays in place and is
                        // not recorded. Example: Offset 0 at column 3 with modelPos.Col 3 gives 2
                        // < 3. The column it would have moved into is overwritten only for a
                        // non-coil element whose destination is not already an ArgumentCell.
                        if (cell is ArgumentCell
                            && ((col - ((cell as ArgumentCell).Offset + 1)) < modelPos.Col))
                        {
                            if (!(cell as ArgumentCell).Element.IsCoil
                                && (((LadderBlockGrid)grid).GetCell(new GridPos(col + colCount, row), false) is ArgumentCell == false))
                            {
                                // 左のセルが空白以外の場合、つまり引数の左に何かある場合は横線化し、それ以外は空白化する。
                                if (leftCell != null && !(leftCell is BlankCell))
                                {
                                    ((LadderBlockGrid)grid).DeleteCell(new GridPos(col + colCount, row));
                                    ((LadderBlockGrid)grid).SetCell(new GridPos(col + colCount, row), new HLineCell());
                                }
                                else
                                {
                                    ((LadderBlockGrid)grid).DeleteCell(new GridPos(col + colCount, row));
                                    ((LadderBlockGrid)grid).SetCell(new GridPos(col + colCount, row), new BlankCell());
                                }
                            }   // end if
                        }
                        else if (!(cell is DstCell))
                        {
                            ((LadderBlockGrid)grid).DeleteCell(new GridPos(col, row));
                            ((LadderBlockGrid)grid).DeleteCell(new GridPos(col + colCount, row));
                            ((LadderBlockGrid)grid).SetCell(new GridPos(col + colCount, row), cell);
                            // DstCell entries match neither branch, so they are neither moved nor
                            // recorded in IndexDiff.
                            SetDiff(col, row, colCount, ref IndexDiff);
                        }
                    }

                    // 移動した結果空いたスペースをブランクか横線で埋める。
                    for (int col = modelPos.Col; col < (modelPos.Col + colCount); col++)
                    {
                        // The vacated columns run from modelPos.Col to modelPos.Col + colCount -
                        // 1. They become horizontal lines when the cell left of the insertion
                        // exists and is not blank, except where a straddling argument cell still
                        // sits. Otherwise they are blanked, which includes a null left cell.
                        if (!(leftCell is BlankCell) && leftCell != null)
                        {
                            LadderCellBase cell = ((LadderBlockGrid)grid).GetCell(new GridPos(col, row), false);

                            if (!((cell is ArgumentCell)
                                && ((col - ((cell as ArgumentCell).Offset + 1)) < modelPos.Col)))
                            {
                                ((LadderBlockGrid)grid).SetCell(new GridPos(col, row), new HLineCell());
                            }
                        }
                        else
                        {
                            ((LadderBlockGrid)grid).SetCell(new GridPos(col, row), new BlankCell());
                        }
                    }

                    // コネクト情報を移動
                    for (int col = startCol; modelPos.Col <= col; col--)
                    {
                        // Same right-to-left order as the cell shift. Each source flag is cleared
                        // after it is copied and is refilled by the next column to the left, so
                        // only the lowest colCount columns from modelPos.Col end up unconnected.
                        bool b = ((LadderBlockGrid)grid).IsConnected(new GridPos(col, row));
                        ((LadderBlockGrid)grid).SetConnected(new GridPos(col + colCount, row), b);
                        ((LadderBlockGrid)grid).SetConnected(new GridPos(col, row), false);
                    }
                }
            }
        }
        /// <summary>
        /// コメント、レベルパスに移動差分を設定する
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <param name="colCount"></param>
        public void SetDiff(int col, int row, int colCount, ref Dictionary<GridPos, GridPos> IndexDiff)
        {
            // If some entry already points at (col,row), the cell there was moved earlier. Its
            // original key is kept and only its current position advances.
            if (IndexDiff.ContainsValue(new GridPos(col, row)))
            {
                GridPos x = IndexDiff.FirstOrDefault(p => col == p.Value.Col && row == p.Value.Row).Key;
                IndexDiff.Remove(x);
                // Example: with (3,0) -> (5,0) stored, SetDiff(5, 0, 1) replaces it with (3,0) ->
                // (6,0).
                IndexDiff.Add(x, new GridPos(col + colCount, row));
            }
            else if (!IndexDiff.ContainsKey(new GridPos(col, row)) && !IndexDiff.ContainsValue(new GridPos(col, row)))
            {
                // A position that is neither a key nor a value starts a new entry. A position that
                // is only a key, whose cell was already moved away with nothing moved in, changes
                // nothing.
                IndexDiff.Add(new GridPos(col, row), new GridPos(col + colCount, row));
            }
        }

        /// <summary>
        /// POUに列を挿入する。
        /// 対象位置の引数グリッドが回路ブロックの場合に挿入を行う。
        /// </summary>
        /// <param name="pouGrid"></param>
        /// <param name="modelPos"></param>
        /// <param name="colCount"></param>
        /// <param name="bPouPosition"></param>
        /// <param name="resultInfo"></param>
        internal void InsertPouCols(PouCompositeGrid pouGrid, GridPos modelPos, int colCount, bool bPouPosition, ref ResultInfo resultInfo, ref Dictionary<GridPos, GridPos> IndexDiff)
        {
            // bPouPosition selects whether the output or the input argument grid at modelPos is
            // checked. Insertion happens only for a CircuitBlockArgGrid; any other grid, or none,
            // leaves pouGrid, resultInfo and IndexDiff untouched.
            if (!bPouPosition)
            {
                GridAndPos<ArgGrid> argGrid = pouGrid.GetInArgGrid(modelPos);
                if (argGrid != null && argGrid.Grid is CircuitBlockArgGrid)
                {
                    // 現在位置と移動先が単独の入力に関連するブロックなら、新たにブロックを挿入する。
                    InsertSinglePouCols(pouGrid, modelPos, colCount, ref resultInfo, ref IndexDiff);
                    return;
                }
            }
            else
            {
                GridAndPos<ArgGrid> argGrid = pouGrid.GetOutArgGrid(modelPos);
                if (argGrid != null && argGrid.Grid is CircuitBlockArgGrid)
                {
                    // 現在位置と移動先が単独の出力に関連するブロックなら、新たにブロックを挿入する。
                    InsertSinglePouCols(pouGrid, modelPos, colCount, ref resultInfo, ref IndexDiff);
                    return;
                }
            }
            return;
        }

        /// <summary>
        ///  行(row)の指定列以降を列数分左に詰め、はみ出した部分を削除する。
        /// </summary>
        /// <param name="flatGrid"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="colCount"></param>
        /// <param name="resultInfo"></param>
        internal void RemoveCol(FlatGrid flatGrid, int row, int col, int colCount, GridPos DiffPos, ref ResultInfo resultInfo, ref Dictionary<GridPos, GridPos> IndexDiff)
        {
            // 行(row)データを左から見て行き、Col列以降を移動
            foreach (KeyValuePair<GridPos, Mileria.GXW3.Domain.Managed.Grid.Cell> pair
                            in flatGrid.Cells.Where(val => val.Key.Row == row).OrderBy(val => val.Key.Col).Where(val => val.Key.Col >= col).ToArray())
            {
                // 削除列（Col）に入っているデータを削除、Col+1以降を１こずつ移動
                GridPos targetGridPos = new GridPos(pair.Key.Col - colCount, pair.Key.Row);
                // Cells come from a snapshot array in ascending column order, so each source is
                // read before any cell further right writes into its column; descending order
                // would read cells already overwritten. Example: col 2, colCount 1 moves columns
                // 2, 3, 4 to 1, 2, 3, replacing what was at column 1. Cells whose target column
                // would be negative are dropped with no diff.
                if (0 <= targetGridPos.Col)
                {
                    flatGrid.Cells[targetGridPos] = flatGrid.Cells[pair.Key];
                    // The diff is recorded at each moved cell's own column offset by DiffPos with
                    // a negative count, once for each moved cell.
                    SetDiff(pair.Key.Col + DiffPos.Col, row + DiffPos.Row, -colCount, ref IndexDiff);
                }
                // The source is removed after copying, so a column stays empty unless a cell
                // colCount columns further right moves into it.
                flatGrid.Cells.Remove(pair.Key);
            }

            // コネクト情報を移動
            foreach (KeyValuePair<GridPos, bool> pair
                            in flatGrid.Connected.Where(val => val.Key.Row == row).OrderBy(val => val.Key.Col).Where(val => val.Key.Col >= col).ToArray())
            {
                // Connection flags follow the same ascending-order, drop-below-zero rule as the
                // cells, but no diff is recorded for them.
                GridPos targetGridPos = new GridPos(pair.Key.Col - colCount, pair.Key.Row);
                if (0 <= targetGridPos.Col)
                {
                    flatGrid.Connected[targetGridPos] = flatGrid.Connected[pair.Key];
                }
                flatGrid.Connected.Remove(pair.Key);
            }
        }

        /// <summary>
        /// ArgGrid内のターゲットの設定行位置を取得
        /// </summary>
        /// <param name="argGrids"></param>
        /// <param name="modelRow"></param>
        /// <returns></returns>
        private int GetArgGridRow(List<ArgGrid> argGrids, int modelRow)
        {
            // Model rows are numbered from 1 across the argument grids stacked in list order. The
            // first grid whose cumulative rows reach past modelRow is chosen, and the row relative
            // to its first row is returned. Example: row sizes 2 and 3 with modelRow 4 give 1. If
            // no grid contains modelRow, it is returned unchanged.
            int tempModelRow = 1;
            foreach (ArgGrid argGrid in argGrids)
            {
                if (tempModelRow + argGrid.Dimension.RowSize > modelRow)
                {
                    modelRow = modelRow - tempModelRow;
                    break;
                }
                tempModelRow = tempModelRow + argGrid.Dimension.RowSize;
            }

            return modelRow;
        }

        /// <summary>
        /// MC/MCRの検索範囲を更新する  MC,MCRCで使用する
        /// </summary>
        private void UpdateMCRangeAndMCMCRRange(ILdBody ldBody, Id blockId, GridPos pos, double storagePos, Variable nest, Variable name, McMcrMngKind kind, int argoffset)
        {
            VariableToIdStringTranslator varTransrator = new VariableToIdStringTranslator(m_TranslatorContext);

            McMcrRangeRecord record;
            record = new McMcrRangeRecord();


            // The start column is pos shifted left by argoffset columns.
            record.StartPos = Tuple.Create(blockId, new GridPos(pos.Col - argoffset, pos.Row), storagePos);
            record.Nest = varTransrator.Translate(nest);
            record.Name = varTransrator.Translate(name);

            // Existing records are matched by exact equality of the start's storage position. On
            // no match a new record is inserted with a placeholder end of a new GuidId, (-1,-1)
            // and 0.0. Otherwise the first match keeps its RecordId and end, and its start, nest
            // and name are replaced.
            IEnumerable<McMcrRangeRecord> records = ldBody.GetLadderStorage().GetMcMcrRange(kind).Where(mc => mc.StartPos.Item3 == storagePos);
            if (records.Count() == 0)
            {
                record.EndPos = Tuple.Create(new GuidId() as Id, new GridPos(-1, -1), 0.0);
                ldBody.GetLadderStorage().InsertMcMcrRange(kind, record);
            }
            else
            {
                record.RecordId = records.First().RecordId;
                record.EndPos = records.First().EndPos;
                ldBody.GetLadderStorage().UpdateMcMcrRange(kind, record);
            }
        }

        /// <summary>
        /// MCRの検索範囲を更新する  MCRで使用する
        /// </summary>
        private void UpdateMCRRange(ILdBody ldBody, Id blockId, GridPos pos, double storagePos, Variable nest, int argoffset)
        {
            VariableToIdStringTranslator varTransrator = new VariableToIdStringTranslator(m_TranslatorContext);

            McMcrRangeRecord record;
            record = new McMcrRangeRecord();

            // Mirrors the start-side update for the end of a range, shifted left by argoffset.
            record.EndPos = Tuple.Create(blockId, new GridPos(pos.Col - argoffset, pos.Row), storagePos);
            record.Nest = varTransrator.Translate(nest);

            // Always searches the Mc kind, matched on the end's storage position. With no match, a
            // record with an empty name and a placeholder start is inserted. Otherwise the first
            // match keeps its RecordId, start and name, and only its end and nest are replaced.
            IEnumerable<McMcrRangeRecord> records = ldBody.GetLadderStorage().GetMcMcrRange(McMcrMngKind.Mc).Where(mc => mc.EndPos.Item3 == storagePos);
            if (records.Count() == 0)
            {
                record.Name = string.Empty;
                record.StartPos = Tuple.Create(new GuidId() as Id, new GridPos(-1, -1), 0.0);
                ldBody.GetLadderStorage().InsertMcMcrRange(McMcrMngKind.Mc, record);
            }
            else
            {
                record.RecordId = records.First().RecordId;
                record.StartPos = records.First().StartPos;
                record.Name = records.First().Name;
                ldBody.GetLadderStorage().UpdateMcMcrRange(McMcrMngKind.Mc, record);
            }
        }


    }
}
