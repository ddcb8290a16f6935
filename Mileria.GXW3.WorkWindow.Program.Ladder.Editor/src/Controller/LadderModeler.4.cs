/*
 * Edits a ladder diagram's blocks by column and by line: inserting and removing columns, drawing
 * and erasing lines, and changing connections left, right, up or down. Each public edit first runs
 * guards that either return false or throw an LDApplicationException. It then calls
 * AdjustmentModel on the block and changes the grid in model coordinates, converting from view
 * coordinates where needed. Most edits finish by calling SetIndexScript and
 * SetTranslatedBlock(blockID, false) so the block's stored index and translated state are
 * refreshed. The WRAP helpers pair SRC and DST cells so that related blocks can be rebound after a
 * column delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using ControllerCommon = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using GridModelCommon = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;

using DomainModelGrid = Mileria.GXW3.Domain.Managed.Grid;
using DomainModelLadder = Mileria.GXW3.Domain.Managed.Lang.Ladder;
using DomainModelLadderGrid = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using GridModelBlock = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using GridModelLadderCell = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

using GridModelViewCell = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    internal partial class LadderModeler
    {
        #region Method

        /// <summary>
        /// 対象としているブロックの、WRAP-DST、WRAP-SRCのリストを作成します
        /// </summary>
        /// <param name="circuitBlock"></param>
        /// <param name="srcList"></param>
        /// <param name="dstList"></param>
        /// <remarks>WRAP-SRC、WRAP-DSTの部品が必ずペアに成っているというルールの元、SRC側の番号順に整列したリストを作成します</remarks>
        private void FindPartWrapCell(GridModelBlock.LadderBlockGrid circuitBlock, out List<int> srcList, out List<int> dstList)
        {
            // Both lists are created before any check, so callers always get non-null lists, even
            // for a block that is not a circuit block.
            srcList = new List<int>();
            dstList = new List<int>();

            // Only CircuitBlockGrid carries a FlatGrid with WRAP cells; other block kinds produce
            // two empty lists.
            if (!(circuitBlock is GridModelBlock.CircuitBlockGrid))
            {
                return;
            }

            GridModelBlock.FlatGrid flatGrid = (circuitBlock as GridModelBlock.CircuitBlockGrid).FlatGrid;

            // Cells come in row-major order (row first, then column), and the queue pairing below
            // depends on that order.
            var wrapCells = SelectWrapCells(flatGrid);
            // Holds SRC numbers that are still waiting for a DST, first in, first out.
            Queue<int> queue = new Queue<int>(); //キュー

            // Example in scan order: SRC1, DST1, SRC2, DST3. SRC1 is queued and DST1 dequeues 1,
            // which matches, so nothing is recorded. SRC2 is queued and DST3 dequeues 2, which
            // differs, so srcList=[2] and dstList=[3].
            foreach (var p in wrapCells)
            {
                //SRCの場合、、、キューに番号をひっつけ
                if (p.Value is GridModelLadderCell.SrcCell)
                {
                    // Each SRC is queued until a later DST in scan order claims it.
                    queue.Enqueue((p.Value as GridModelLadderCell.SrcCell).Number);                    
                }
                //DSTの場合、、、キューから番号を取り出し、対応付ける
                else if (p.Value is GridModelLadderCell.DstCell)
                {
                    // A DST pairs with the oldest SRC still waiting in the queue.
                    int dstNo = (p.Value as GridModelLadderCell.DstCell).Number;

                    //キューに残りがなければリストに。
                    if (queue.Count == 0)
                    {
                        //リストに追加
                        dstList.Add(dstNo);
                        // A DST with no SRC before it is recorded only in dstList, so the two
                        // lists can differ in length.
                        continue;
                    }

                    //キューに残りがあれば、、、
                    int srcNo = queue.Dequeue();
                    // Only mismatched pairs are kept; a matched SRC/DST pair is dropped from both
                    // lists.
                    if (srcNo != dstNo)
                    {
                        //リストに追加
                        srcList.Add(srcNo);
                        // Entries added together here stay at the same index in both lists;
                        // unmatched DSTs and leftover SRCs break that alignment.
                        dstList.Add(dstNo);
                    }                    
                }
            }

            //右側ブロックの初めにある、WRAP-SRCを補足
            foreach (var pp in queue)
            {
                // SRCs with no later DST are appended after the mismatched ones, in the order they
                // were queued.
                srcList.Add(pp);
            }
        }

        /// <summary>
        /// 左から
        /// </summary>
        /// <param name="flatGrid"></param>
        private IEnumerable<KeyValuePair<DomainModelGrid.GridPos, DomainModelGrid.Cell>> SelectWrapCells(GridModelBlock.FlatGrid flatGrid)
        {
            // Filters to SRC and DST cells and sorts by row, then column, which gives the
            // top-to-bottom, left-to-right scan that FindPartWrapCell relies on.
            return from p in flatGrid.Cells
                   where p.Value is GridModelLadderCell.SrcCell || p.Value is GridModelLadderCell.DstCell
                   orderby p.Key.Row, p.Key.Col
                   select p;
        }

        /// <summary>
        /// 回路マッチングしてるか？
        /// </summary>
        /// <param name="srcList"></param>
        /// <param name="dstList"></param>
        /// <returns></returns>
        private bool IsMatchWrapNumber(List<int> srcList, List<int> dstList)
        {
            // Returns true as soon as any SRC number also appears in dstList. Two empty lists give
            // false. Each lookup scans dstList, so the cost grows with the product of the list
            // lengths.
            foreach (int a in srcList)
            {
                if (dstList.Contains(a))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// WRAP結線ブロックを取得する
        /// </summary>
        /// <param name="blockId"></param>
        /// <returns></returns>
        /// <remarks>まだ読み込んでいなかったら読み込む</remarks>
        private DomainModelLadder.GridModel.Block.LadderBlockGrid
            GetLadderBlockForBindWrap(Mileria.GXW3.Domain.Managed.Lang.Id blockId)
        {
            // A block that is already loaded is returned without any reload.
            GridModelBlock.LadderBlockGrid ladderBlockGrid = m_ladderViewModel.LadderModel.GetLadderBlock(blockId);
            if (null != ladderBlockGrid)
            {
                return ladderBlockGrid;
            }

            // Loading starts at the block's top view row, so the requested block is the first one
            // read.
            int intBeforeBlockRow = m_ladderViewModel.GetLadderBlockRow(blockId).Top;
            // With m_endLoadNumber set and not above the top row, rows are loaded from the top row
            // through m_endLoadNumber inclusive. For example, top 40 and end 55 give 16 rows.
            // Otherwise a fixed 10 rows are loaded.
            if (-1 != m_endLoadNumber
                && m_endLoadNumber >= intBeforeBlockRow)
            {
                //-1のときはすべて読み込まれるはずなので、分岐
                LoadLadderBlock(intBeforeBlockRow, m_endLoadNumber - intBeforeBlockRow + 1, false);
            }
            else
            {
                //10行だけ
                LoadLadderBlock(intBeforeBlockRow, 10, false);
            }

            // The block is fetched again after loading, because the first lookup returned null.
            return m_ladderViewModel.LadderModel.GetLadderBlock(blockId);
        }


            /// <summary>
        /// セルTrueインサート！
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <param name="colCount"></param>
        /// <returns></returns>
        internal virtual bool InsertCols(Mileria.GXW3.Domain.Managed.Lang.Id blockID, DomainModelGrid.GridPos viewPos, int colCount)
        {
            // Guard chain: pointer/statement/note cells, statement rows and the max-ID block all
            // refuse the insert with false, and nothing is changed.
            if (true == IsPIStaOrNoteViewCell(blockID, viewPos)) 
            { 
                return false; 
            }

            if (true == IsStatementViewRow(blockID, viewPos))
                return false;

            // 固定回路ブロックへの挿入はエラー変更
            if (IsMaxBlockID(blockID))
            {
                return false;
            }

            // The loop bound makes this check only the cell at viewPos.Col. CheckEditability is
            // called for its side effect, and its result is not used here.
            for (int i = viewPos.Col; viewPos.Col + 1 > i; i++)
            {
                DomainModelGrid.GridPos pos = new DomainModelGrid.GridPos(i, viewPos.Row);
                // Any rejection from CheckEditability happens before AdjustmentModel, so a refused
                // edit leaves the model untouched.
                CheckEditability(blockID, pos);
            }
            // WRAP-DSTに挿入しようとしていたら、DSTの1マス前から挿入する
            if (m_ladderViewModel.GetCell(blockID,
                viewPos.Diff(colCount - 1, 0))
                is GridModelViewCell.SrcViewCell)
            {
                // When the last column of the requested range, viewPos.Col + colCount - 1, holds a
                // SrcViewCell, one column fewer is inserted. For example, a count of 1 becomes 0,
                // and the method returns false with no change.
                colCount--;
                if (0 == colCount)
                {
                    return false;
                }
            }
            // The model is adjusted only after every guard has passed.
            AdjustmentModel(m_ladderViewModel, blockID, null, false, false);

            //POU回路
            if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID))
            {
                bool isRightInsert = false;
                // The geometry is built from TotalColCount and gives the column where the POU
                // input argument area ends.
                GridModelCommon.FlatGridGeometry geometry = new GridModelCommon.FlatGridGeometry(TotalColCount);
                // A column past the input argument area counts as a right-side insert. For
                // example, if PouInArgEndCol is 5, column 7 is right and column 5 is not.
                if (geometry.PouInArgEndCol < viewPos.Col) { isRightInsert = true; }

                // An insert the POU block cannot take is an error (an exception), not a quiet
                // false.
                if (!CanPouBlockInsertCol(blockID, viewPos.Col, colCount, viewPos.Row, true))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
                else
                {
                    // POU blocks use their own insert path and return before the right shift used
                    // for ordinary circuits.
                    InsertPouCols(m_ladderViewModel, blockID, viewPos, colCount, isRightInsert);
                    //変換済み情報を初期化
                    m_ladderViewModel.LadderModel.SetTranslatedBlock(blockID, false);
                    m_ladderViewModel.LadderModel.SetIndexScript(blockID);
                    return true;
                }
            }

            DomainModelGrid.GridPos endPos;
            // When CanCellsRightShift refuses, nothing is shifted, but the method still returns
            // true.
            if (CanCellsRightShift(blockID, viewPos, out endPos))
            {
                //論理回路ブロック
                CellsRightShiftALLRows(m_ladderViewModel.LadderModel, blockID, endPos, colCount, true);

                //変換済み情報を初期化
                m_ladderViewModel.LadderModel.SetTranslatedBlock(blockID, false);
                // The index is refreshed right after the translated flag is cleared, and only when
                // a shift took place.
                m_ladderViewModel.LadderModel.SetIndexScript(blockID);
            }

            return true;
        }

        /// <summary>
        /// セルTrueデリート！
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <param name="colCount"></param>
        /// <returns></returns>
        internal virtual bool DeleteCols(Mileria.GXW3.Domain.Managed.Lang.Id blockID, DomainModelGrid.GridPos viewPos, int colCount)
        {
            //IST行のセルを消す時はエラー、ラベルコメント行後ろから消す時はエラー
            if (true == IsPIStaOrNoteViewCell(blockID, viewPos))
            {
                // Same guard order as InsertCols: special cells, statement rows and the max-ID
                // block return false before anything is changed.
                return false;
            }

            if (true == IsStatementViewRow(blockID, viewPos))
                return false;

            // 固定回路ブロックはエラー変更
            if (IsMaxBlockID(blockID))
            {
                return false;
            }

            // POU 描画行なら
            if (m_ladderViewModel.LadderModel.GetLadderBlock(blockID) is DomainModelLadder.GridModel.Block.PouCompositeGrid)
            {
                // A POU composite block is handed entirely to RemoveSinglePouCols, and this method
                // returns false whatever that call reports.
                this.RemoveSinglePouCols(blockID, viewPos, colCount);
                return false;
            }

            // Every row of the block is scanned so that no row loses an IST cell inside the
            // deleted column range.
            int blockRowCount = m_ladderViewModel.GetLadderBlockRowCount(blockID);
            for (int k = 0; blockRowCount > k; k++)
            {
                if (k != viewPos.Row)
                {
                    //同じ行じゃなかったら、、、ラベル・コメント行か？
                    DomainModelGrid.GridPos pos2 = new DomainModelGrid.GridPos(viewPos.Col, k);
                    // Other rows whose cell at viewPos.Col is a pointer, statement or note cell
                    // are skipped. The target row itself is always checked.
                    if (true == IsPIStaOrNoteViewCell(blockID, pos2))
                        continue;
                }

                for (int i = viewPos.Col; viewPos.Col + colCount > i; i++)
                {
                    DomainModelGrid.GridPos pos = new DomainModelGrid.GridPos(i, k);
                    // Any IST cell in columns viewPos.Col through viewPos.Col + colCount - 1
                    // aborts the whole delete before the model is adjusted.
                    if (IsISTViewCell(blockID, pos))
                    {
                        throw new LDApplicationException(
                            LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLEIST);
                    }
                }
            }

            AdjustmentModel(m_ladderViewModel, blockID, null, false, false);

            // The left shift works in model coordinates, so the view position is converted first.
            DomainModelGrid.GridPos modelPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);
            CellsLeftShiftALLRows(m_ladderViewModel.LadderModel, blockID, modelPos, colCount);

            //段間隔を調整する
            Controller.Common.ShiftModelPos shiftModelPos
                = new ControllerCommon.ShiftModelPos(blockID,
                new DomainModelGrid.GridPos(-1, -1), false);

            // Reparsing the block with a ShiftModelPos at (-1,-1) re-lays out the block's rows
            // after the shift.
            m_ladderViewModel.ParseLadderBlock(blockID, ref shiftModelPos, false);

            m_ladderViewModel.LadderModel.SetIndexScript(blockID);

            //変換済み情報を初期化
            m_ladderViewModel.LadderModel.SetTranslatedBlock(blockID, false);

            //結線削除後、回路結線関係が成立した場合は、強制的に結線する
            Dictionary<Mileria.GXW3.Domain.Managed.Lang.Id, bool> updateCandidateBlock = new Dictionary<Mileria.GXW3.Domain.Managed.Lang.Id, bool>();
            // After the cells are removed, blocks whose WRAP SRC/DST now line up are collected and
            // bound through WRAP connections.
            CreateBindCandidateBlockList(blockID, ref updateCandidateBlock);

            BindMultiCircuitBlockForWrap(updateCandidateBlock);

            // Returns true only on the path for non-POU blocks.
            return true;
        }

        /// <summary>
        /// 回路を削除、、、りもするか。
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <param name="colCount"></param>
        /// <returns></returns>
        internal bool RemoveSinglePouCols(Mileria.GXW3.Domain.Managed.Lang.Id blockID, DomainModelGrid.GridPos viewPos, int colCount)
        {
            // Only PouCompositeGrid blocks are accepted; any other kind throws a system error, not
            // an application error.
            DomainModelLadder.GridModel.Block.LadderBlockGrid srcBlock = m_ladderViewModel.LadderModel.GetLadderBlock(blockID);
            if (!(srcBlock is DomainModelLadder.GridModel.Block.PouCompositeGrid))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            GridModelViewCell.ViewCell viewCell = m_ladderViewModel.GetCell(blockID, viewPos);
            // A view cell that is both broken and uneditable blocks the delete.
            if (viewCell.IsUnEditable && viewCell.IsBroken)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            var pouBlock = srcBlock as DomainModelLadder.GridModel.Block.PouCompositeGrid;

            // Filled by GetPouCompositeArgGridByViewPos as an out value and not read again here.
            int rowDiff = 0;

            //POU引数Gridを取得
            DomainModelLadder.GridModel.Block.ArgGrid argGrid = 
                ControllerCommon.PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(
                pouBlock.Id, viewPos, out rowDiff,m_ladderViewModel);

            //INかOUTか判定
            if (!IsOutCircuitBlockArgGrid(pouBlock, argGrid) &&
                !IsInCircuitBlockArgGrid(pouBlock, argGrid))
            {
                // Argument grids that are neither IN nor OUT circuit arg grids return false with
                // no change.
                return false;
            }

            // The IN/OUT check above leaves only circuit arg grids, so this cast is the grid
            // edited below.
            DomainModelLadder.GridModel.Block.CircuitBlockArgGrid circuitArgGrid = argGrid as DomainModelLadder.GridModel.Block.CircuitBlockArgGrid;

            GridModelCommon.FlatGridGeometry geometry
                = new GridModelCommon.FlatGridGeometry(TotalColCount);

            // OUT argument grids skip the block below and return true unchanged; only IN grids are
            // compacted.
            int pouStartCol = 0;
            //INパラメータのみ詰める
            if (!IsOutCircuitBlockArgGrid(pouBlock, argGrid))
            {
                // AdjustmentModel runs only on the IN path, just before the grid is modified.
                AdjustmentModel(m_ladderViewModel, blockID, null, false, false);

                //INパラメータなら
                pouStartCol = viewPos.Col - geometry.PouInArgStartCol;

                #region arg領域に対してのバリデーション

                // Validation over every row runs before any cell is moved, so a rejected delete
                // leaves the grid intact.
                for (int k = 0; k < circuitArgGrid.Dimension.RowSize; k++)
                {
                    //対象の行の先頭がgrid使用ならばはXX
                    if (null != circuitArgGrid.FlatGrid.GetCell(new DomainModelGrid.GridPos(pouStartCol, k)))
                    {
                        // An ArgumentCell at the first deleted column is part of an element, so
                        // deleting there is refused.
                        if (circuitArgGrid.FlatGrid.GetCell(new DomainModelGrid.GridPos(pouStartCol, k)) is GridModelLadderCell.ArgumentCell)
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                        }
                    }

                    //差分から以降のcommandgridを見る
                    for (int i = pouStartCol; i <= pouStartCol + colCount - 1; i++)
                    {
                        // For each command cell in the deleted range, the code checks whether its
                        // argument cells reach past the range.
                        if (circuitArgGrid.FlatGrid.GetCell(new DomainModelGrid.GridPos(i, k)) is GridModelLadderCell.CommandCell)
                        {
                            if ((circuitArgGrid.FlatGrid.GetCell(new DomainModelGrid.GridPos(i, k))
                                as GridModelLadderCell.CommandCell).Element.IsCoil != true)
                            {
                                // Command cells that are not coils and have arguments occupy
                                // columns i through i + ArgumentCount. For example, with
                                // pouStartCol 2 and colCount 2 (deleting 2 and 3), a command at 3
                                // with 2 arguments gives 4 < 6, so the delete throws. A command at
                                // 2 with 1 argument gives 4 < 4, false, so it is allowed.
                                if (((circuitArgGrid.FlatGrid.GetCell(new DomainModelGrid.GridPos(i, k))
                                    as GridModelLadderCell.CommandCell).ArgumentCount > 0) &&
                                    (pouStartCol + colCount) < ((i + 1) + (circuitArgGrid.FlatGrid.GetCell(new DomainModelGrid.GridPos(i, k))
                                    as GridModelLadderCell.CommandCell).ArgumentCount))
                                {
                                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                                }
                            }
                        }
                    }
                }
                #endregion


                //1列ずつCellを詰める要求
                for (int k = 0; k < circuitArgGrid.Dimension.RowSize; k++)
                {
                    // Moves each cell left by colCount, up to the end of the IN argument area, one
                    // row at a time.
                    for (int i = pouStartCol; i + colCount <= geometry.PouInArgEndCol; i++)
                    {
                        DomainModelGrid.Cell cell = circuitArgGrid.FlatGrid.GetCell(new DomainModelGrid.GridPos(i + colCount, k));
                        // Empty source positions become BlankCell, so the moved-to column never
                        // keeps a stale cell.
                        if (null == cell)
                        {
                            cell = new GridModelLadderCell.BlankCell();
                        }

                        // A coil is not moved. The gap to its left, i through i + colCount - 1, is
                        // filled with horizontal lines, and shifting in this row stops there.
                        if (cell is GridModelLadderCell.SingleCellElementCell)
                        {
                            //コイルなら、残りは横線で埋める
                            if ((cell as GridModelLadderCell.SingleCellElementCell).Element.IsCoil)
                            {
                                for (int m = i; m < i + colCount; m++)
                                {
                                    //Arg領域が広すぎちゃう回避
                                    circuitArgGrid.FlatGrid.DeleteCell(new DomainModelGrid.GridPos(m, k));
                                    // Each gap cell is deleted before it is set, so old content is
                                    // removed before the HLineCell is written.
                                    circuitArgGrid.FlatGrid.SetCell(new DomainModelGrid.GridPos(m, k), new GridModelLadderCell.HLineCell());
                                }
                                break;
                            }
                        }

                        // Clear the target, write the moved cell, then clear the source it came
                        // from.
                        circuitArgGrid.FlatGrid.DeleteCell(new DomainModelGrid.GridPos(i, k));
                        circuitArgGrid.FlatGrid.SetCell(new DomainModelGrid.GridPos(i, k), cell);
                        circuitArgGrid.FlatGrid.DeleteCell(new DomainModelGrid.GridPos(i + colCount, k));
                    }

                    #region 結線

                    //IN領域の終わりまで見る!
                    for (int i = pouStartCol; i + colCount <= geometry.PouInArgEndCol + 1; i++)
                    {
                        // The connection loop runs one column further than the cell loop, so the
                        // link at the boundary column also moves.
                        bool isConnect = circuitArgGrid.FlatGrid.IsConnected(new DomainModelGrid.GridPos(i + colCount, k));
                        // At the first column an existing connection is never removed; it is only
                        // set when the incoming column is connected.
                        if (i == pouStartCol)
                        {
                            //先頭は結線ありの時のみ上書き
                            if (isConnect == true)
                            {
                                circuitArgGrid.FlatGrid.SetConnected(new DomainModelGrid.GridPos(i, k), isConnect);
                            }
                        }
                        else
                        {
                            // Every later column takes the connection state from colCount columns
                            // to its right.
                            circuitArgGrid.FlatGrid.SetConnected(new DomainModelGrid.GridPos(i, k), isConnect);
                        }
                    }
					
                    #endregion
                }                //ここまで、1行ずぅつ。

                // POU内部側パラメータ行数を修正する
                m_ladderViewModel.LadderModel.UpdateLadderBlock(pouBlock.Id, false, null);
                // The block is updated first to correct the POU's parameter row count, then the
                // index and translated state are refreshed.
                m_ladderViewModel.LadderModel.SetIndexScript(blockID);
                m_ladderViewModel.LadderModel.SetTranslatedBlock(blockID, false);
            }
            // Also reached for OUT argument grids, with no change made.
            return true;
        }


        /// <summary>
        /// ビューの範囲にセルを作成
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <param name="rowCount">根本 = 0</param>
        /// <param name="rowCount">新規継ぎ足し = 1</param>
        /// <returns></returns>
        /// <remarks>
        ///    OverWriteでFalseを渡すのって、格子線が重ね書きなどの時に必要な条件だっけ？
        /// </remarks>
        internal virtual GridModelCommon.CircuitShiftPos CreateLine 
            (Mileria.GXW3.Domain.Managed.Lang.Id blockID, DomainModelGrid.GridPos viewPos,
            int rowCount, int colCount, bool blankOnlyOverWrite = false )
        {
            // Drawing on the end block first inserts one row before it, and the edit then targets
            // the new block whose ID InsertRows returns.
            if (m_ladderViewModel.LadderModel.GetLadderBlock(blockID) is DomainModelLadder.GridModel.Block.EndBlockGrid)
            {
                blockID = InsertRows(blockID, viewPos.Row, 1, -1);
            }
            #region ダミー回路の判定とコイル列にそのまま回路挿入できないようにする - 2010/07/12 POU一覧実装
            //POU図ブロック上で編集不可のセルへの操作はできなくする
            else if (m_ladderViewModel.LadderModel.GetLadderBlock(blockID) is DomainModelLadder.GridModel.Block.PouCompositeGrid)
            {
                GridModelViewCell.ViewCell viewCell = m_ladderViewModel.GetCell(blockID, viewPos);
                // In a POU block, a cell that is both broken and uneditable refuses line drawing.
                if (viewCell != null && viewCell.IsBroken == true && viewCell.IsUnEditable == true)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
            }
            #endregion

            AdjustmentModel(m_ladderViewModel, blockID, null, false, false);

            // Drawing always passes overWrite true; blankOnlyOverWrite is passed through from the
            // caller.
            GridModelCommon.CircuitShiftPos modelPos = WriteLine(blockID, viewPos, rowCount, colCount, true, blankOnlyOverWrite);

            // Returns the position reported by WriteLine, which may refer to the newly inserted
            // block.
            return modelPos;
        }

        /// <summary>
        /// ビューの範囲にセルを削除
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <param name="rowCount">縦線 = 0</param>
        /// <param name="colCount">横線 = 0</param>
        internal virtual void DeleteLine(Mileria.GXW3.Domain.Managed.Lang.Id blockID, DomainModelGrid.GridPos viewPos,
            int rowCount, int colCount, bool isConnectChange)
        {
            // Stays false unless a row is inserted into the end block below.
            bool overWrite = false;

            // On the end block, erasing without a connection change throws. With a connection
            // change, a new row is inserted only when rowCount is 0; other row counts go on to
            // WriteLine against the end block with overWrite false.
            if (m_ladderViewModel.LadderModel.GetLadderBlock(blockID) is DomainModelLadder.GridModel.Block.EndBlockGrid)
            {
                //回線接続変更まで入っていいの
                if (isConnectChange)   
                {
                    //縦線が対象の場合のみ各回線を追加する
                    if (0 == rowCount)
                    {
                        blockID = InsertRows(blockID, viewPos.Row, 1, -1);
                        // The freshly inserted row is written with overWrite true.
                        overWrite = true;
                    }
                }
                else
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
            }
            #region ダミー回路の判定とコイル列にそのまま回路挿入できないようにする - 2010/07/12 POU一覧実装
            //POU図ブロック上で編集不可のセルへの操作はできなくする
            else if (m_ladderViewModel.LadderModel.GetLadderBlock(blockID) is DomainModelLadder.GridModel.Block.PouCompositeGrid)
            {
                // When a horizontal extent is given in a POU block, CanWriteLine checks the
                // grid-line horizontal case; its result is not read here.
                if (0 != colCount)
                {
                    //格子線の横線ブロック判定（横線を消して、回線結合しているブロックは削除しない）
                    CanWriteLine(blockID, viewPos, false, true);
                }

                GridModelViewCell.ViewCell viewCell = m_ladderViewModel.GetCell(blockID, viewPos);
                // A broken and uneditable cell in a POU block refuses the erase, as in CreateLine.
                if (viewCell != null && viewCell.IsBroken == true && viewCell.IsUnEditable == true)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
            }
            #endregion
            AdjustmentModel(m_ladderViewModel, blockID, null, false, false);

            //縦線を消すときはステートメント行のチェック
            if (0 < rowCount)
            {
                // Only when a vertical extent is erased are statement rows checked, before
                // anything is written.
                CheckStatementVLine(blockID, viewPos, rowCount);
            }


            // Erasing goes through the same WriteLine as drawing; overWrite is true only after the
            // end-block row insert.
            WriteLine(blockID, viewPos, rowCount, colCount, overWrite, false);
        }

        /// <summary>
        /// 回線接続変更
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <param name="connectDirection"></param>
        internal virtual GridModelCommon.CircuitShiftPos ChangeConnectLines(Mileria.GXW3.Domain.Managed.Lang.Id blockID, DomainModelGrid.GridPos viewPos,
            ControllerCommon.ConnectDirection connectDirection, bool singleCell)
        {
            // Connection changes work on the model position and the model cell, and the helpers
            // below may move both.
            DomainModelGrid.GridPos modelPos = ConvertToModelPosition(blockID, viewPos);
            DomainModelLadder.GridModel.LadderCell.LadderCellBase currentCell = m_ladderViewModel.LadderModel.GetCell(blockID, modelPos);

            DomainModelGrid.GridPos getViewPos = null;

            switch (connectDirection)
            {
                case Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common.ConnectDirection.Left:
                case Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common.ConnectDirection.Right:
                    // Passing blockID and modelPos by reference lets the horizontal helper move
                    // the edit to another block or position. The returned view position is taken
                    // from those updated values.
                    ChangeConnectHLines(ref blockID, ref modelPos, connectDirection, singleCell, viewPos, ref currentCell);

                    getViewPos = m_ladderViewModel.ConvertToViewPos(blockID, modelPos);
                    break;

                case Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common.ConnectDirection.Up:
                case Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common.ConnectDirection.Down:
                    // Vertical changes can also replace blockID, because WriteVLine returns the
                    // block that ends up holding the line.
                    ChangeConnectVLines(ref blockID, ref modelPos, connectDirection, viewPos, ref currentCell);

                    getViewPos = m_ladderViewModel.ConvertToViewPos(blockID, modelPos);
                    //下の回線接続のときは、相対足し算だと危ない。
                    if (ControllerCommon.ConnectDirection.Down == connectDirection)
                    {
                        // A downward change returns the row below as the new view position. If
                        // that row is a note row, one more row is added, so the position lands
                        // past the note.
                        getViewPos = new DomainModelGrid.GridPos(getViewPos.Col, getViewPos.Row + 1);
                        if (IsNoteViewCell(blockID, getViewPos, true))
                        {
                            getViewPos = new DomainModelGrid.GridPos(getViewPos.Col, getViewPos.Row + 1);
                        }
                    }

                    // Only vertical changes refresh the index script here.
                    m_ladderViewModel.LadderModel.SetIndexScript(blockID);
                    break;

                default:
                    //本当は消さねばならぬ。。。っていうか、まず入らないはずやしな。
                    getViewPos = viewPos;
                    break;
            }


            // Pairs the block ID, which may be new, with the view position the caller should move
            // to.
            return new GridModelCommon.CircuitShiftPos(blockID, getViewPos);
        }


        #endregion

        #region Method

        /// <summary>
        /// 横線の回線接続変更
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="modelPos"></param>
        /// <param name="connectDirection"></param>
        /// <param name="singleCell"></param>
        private void ChangeConnectHLines(ref Mileria.GXW3.Domain.Managed.Lang.Id blockId, ref DomainModelGrid.GridPos modelPos,
            ControllerCommon.ConnectDirection connectDirection, bool singleCell, DomainModelGrid.GridPos viewPos,
            ref DomainModelLadder.GridModel.LadderCell.LadderCellBase currentCell)
        {
            // CanWriteLine runs first; its result is not read here.
            CanWriteLine(blockId, viewPos, false, false);

            // CanWriteLineConnection decides whether the line connects, and it may also update
            // blockId, modelPos and currentCell through its ref arguments.
            bool isConnect
                = CanWriteLineConnection(connectDirection, ref blockId, ref modelPos, ref currentCell);

            //方向によって、左右の判定する方法をかけ。
            //backBlankやフロントが返ってきた、量化する。
            int direction = LeftRightDirection(blockId, modelPos, connectDirection, singleCell, currentCell);
            
            //POU回路中は、ビュー上の移動がおかしくなる
            if (ControllerCommon.ConnectDirection.Left == connectDirection)
            {
                // キーでは左結線の場合の方向は、まず-1との判定です。
                // ※PISTA行は右端にいるから、一個ななめが別のLadderBlockGridにあったりすると、
                // 左端の半端な列で左結線ができない。
                PositionLightShift(ref modelPos, ref direction);
            }

            // The predicate treats only BlankCell as true, so WriteHLine can tell empty cells from
            // occupied ones.
            WriteHLine(blockId, modelPos, direction, isConnect,
                new Func<Mileria.GXW3.Domain.Managed.Lang.Id, DomainModelGrid.GridPos, bool>((id, pos) =>
                {
                    if (m_ladderViewModel.LadderModel.GetCell(id, pos) is DomainModelLadder.GridModel.LadderCell.BlankCell)
                    {
                        return true;
                    }
                    return false;
                }));

            //右結線時の挿入
            if (ControllerCommon.ConnectDirection.Right == connectDirection)
            {
                // After a right connection, the position moves by direction columns and is capped
                // at TotalColCount minus the pointer grid width. For example, with 12 total and a
                // width of 1, column 10 plus 3 gives 11.
                int modifiedColPos = modelPos.Col + direction;
                    //POU次列基準
                    if (TotalColCount - GridModelCommon.PointerGridGeometry.ColSize < modifiedColPos) 
                    {
                        modifiedColPos = TotalColCount - GridModelCommon.PointerGridGeometry.ColSize;
                    }

                    modelPos = new DomainModelGrid.GridPos(modifiedColPos, modelPos.Row);
            }
        }


        /// <summary>
        /// 縦線の回線接続変更
        /// </summary>
        private void ChangeConnectVLines(ref Mileria.GXW3.Domain.Managed.Lang.Id blockId, ref DomainModelGrid.GridPos modelPos,
            ControllerCommon.ConnectDirection connectDirection, DomainModelGrid.GridPos viewPos,
            ref DomainModelLadder.GridModel.LadderCell.LadderCellBase currentCell)
        {
            //POU回路中は、縦線はストップとかしてくれない。
            bool isConnect;
            // POU blocks skip the statement check and the WRAP check and go straight to
            // connecting.
            if (m_ladderViewModel.LadderModel.GetLadderBlock(blockId) is DomainModelLadder.GridModel.Block.PouCompositeGrid)
            {
                //ブロックから外れてないか、格子線領域ではないかのチェックを行う
                CanWriteLine(blockId, viewPos, true, false);

                //常につながるのよね
                isConnect = CanWriteLineConnection(connectDirection, ref blockId, ref modelPos, ref currentCell);

                //上を操作した時、その上行の回線を挿入する
                //引数のほうには-1などの負数はこないます
                blockId = WriteVLine(blockId, modelPos, 1, isConnect);
            }
            else
            {
            
                #region Statementチェック

                // In ordinary blocks, statement rows are checked before any other validation.
                CheckStatementBlockForWriteLine(connectDirection, blockId, viewPos);

                #endregion

                //ブロックから外れてないか、格子線領域ではないかのチェックを行う
                CanWriteLine(blockId, viewPos, true, false);

                //全末端回線（縦線非結合状態の上に一つ無地行があって、
                //全部.0Mの状況）を修正したうえで、回線を結線する。
                if ((ControllerCommon.ConnectDirection.Down == connectDirection &&
                    false == m_ladderViewModel.LadderModel.IsVLineConnected(blockId, new DomainModelGrid.GridPos(modelPos.Col, modelPos.Row + 1))) ||
                    (ControllerCommon.ConnectDirection.Up == connectDirection &&
                    false == m_ladderViewModel.LadderModel.IsVLineConnected(blockId, modelPos)) )
                {
                    WrapVLineConnectCheck(blockId,
                    m_ladderViewModel.ConvertToViewPos(blockId, modelPos),connectDirection, false);
                }

                //常につながるのよね
                isConnect = CanWriteLineConnection(connectDirection, ref blockId, ref modelPos, ref currentCell);

                //上を操作した時、その上行の回線を挿入する
                //引数のほうには-1などの負数はこないます
                blockId = WriteVLine(blockId, modelPos, 1, isConnect);
            }
        }
 


        #endregion
    }
}
