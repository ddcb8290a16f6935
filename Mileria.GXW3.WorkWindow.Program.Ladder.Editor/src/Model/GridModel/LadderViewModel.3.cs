/*
 * Splits circuit blocks, merges blocks and deletes cells in the ladder model, and gives lazy
 * access to view cells. A split scans a circuit block from the bottom up. Each accepted row
 * becomes the top of a new block, and the moved rows are then cut from the end of the source
 * block. The two merge paths copy cells and connected flags into the base block. Each merge
 * updates the base block, reads the storage position of the binding block before deleting it, then
 * records that position with AddDeleteIndex. View queries rely on the view dictionary of
 * m_gridPosConverter, so GetCell and LoadWithUnloadCash load a block into it before any view cell
 * is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    /// <summary>
    /// ラダーモデルに対して表示に使用する様々な情報を保持し、制御を行うクラス。
    /// </summary>
    public partial class LadderViewModel
    {
        #region ブロック関連

        /// <summary>
        /// 回路ブロックを分割する。
        /// </summary>
        /// <param name="targetBlockId">ブロックインデックス</param>
        internal void ParseLadderBlock(Id targetBlockId, ref ShiftModelPos shiftModelPos, bool bAdd = true)
        {
            // A split can happen at any row from the last row up to row 1; row 0 never becomes a
            // split point. One call can produce several blocks. shiftModelPos is rewritten when
            // the cell it points at moves, so the position the caller tracks follows that cell.
            LadderCellBase beforeCell = null;
            // Counts the rows from the current row to the end of the block. It grows by one for
            // each rejected row and resets to 1 after a split. Example: in a block with rows 0-4,
            // rejecting row 4 gives 2, so a split at row 3 moves rows 3-4 and deletes the last 2
            // rows.
            int delRowCount = 1;
            // Set once any split happens, so the remaining block is updated and reindexed a single
            // time at the end.
            bool isUpdateFlg = false;
            Id addTargetBlockId = null;

            LadderBlockGrid targetBlock = m_ladderModel.GetLadderBlock(targetBlockId);
            if (targetBlock is CircuitBlockGrid)
            {
                // Each list holds row numbers from the wrap link table. The two bounds below mark
                // the rows whose eligibility CanParseLadderBlock decides. Both stay -1 when the
                // table is empty, which leaves that range empty.
                List<LinkedList<int>> wrapList = (targetBlock as CircuitBlockGrid).CreateWrapLinkTable();
                int delStartRowCount = -1;
                int delEndRowCount = -1;
                if (wrapList.Count > 0)
                {
                    // When adding, or when there is only one wrap list, the range runs from the
                    // smallest to the largest row found in any list.
                    if (bAdd == true)
                    {
                        //ブロック前A
                        delStartRowCount = wrapList.Min(p => p.Min());
                        delEndRowCount = wrapList.Max(p => p.Max());
                    }
                    else
                    { 
                        if(1 == wrapList.Count)
                        {
                            delStartRowCount = wrapList.Min(p => p.Min());
                            delEndRowCount = wrapList.Max(p => p.Max());
                        }
                        else
                        {
                            // With several lists, the range starts at the overall minimum. Its end
                            // is found by comparing the largest row of each list with the smallest
                            // row of the next list.
                            delStartRowCount = wrapList.Min(p => p.Min());
                            
                            #region ブロック後C

                            for (int loopCount = 0; loopCount < wrapList.Count; loopCount++)
                            {
                                // The last list has no successor to compare with, so the scan
                                // stops there. If every compared pair has equal bounds, the end
                                // stays -1 and the range is empty.
                                if (loopCount == (wrapList.Count - 1))
                                {
                                    //最終行はブロック後Cにはならないので
                                    break;
                                }

                                int forwardMAX = 0;
                                int backMin = 0;

                                forwardMAX = wrapList[loopCount].Max();
                                backMin = wrapList[loopCount + 1].Min();

                                // Overlapping neighbours, such as max 5 against a next min of 3,
                                // push the end out to the overall maximum. A gap, such as max 3
                                // against a next min of 5, ends the range at 3. Equal values move
                                // on to the next pair.
                                if (forwardMAX > backMin)
                                {
                                    //安全策
                                    delEndRowCount = wrapList.Max(p => p.Max());
                                    break;
                                }
                                else if (forwardMAX < backMin)
                                {
                                    //ブロック後C確定
                                    delEndRowCount = forwardMAX;
                                    break;
                                }
                            }
                            #endregion
                        }
                    }
                }

                bool canParse = true;
                int tarRowCount = m_ladderModel.GetLadderBlock(targetBlockId).Dimension.RowSize;
                // Runs from the last row upward and stops before row 0. Splits only remove rows at
                // or below the current row, so the rows still to be visited keep their indexes.
                for (int row = (m_ladderModel.GetLadderBlockRowCount(targetBlockId) - 1); row > 0; row--)
                {
                    canParse = true;
                    // Rows after delStartRowCount up to and including delEndRowCount take their
                    // eligibility from CanParseLadderBlock. Any other row starts out as eligible.
                    if ((delStartRowCount + 1) <= row && row <= delEndRowCount)
                    {
                        //データ無し行
                        canParse = (targetBlock as CircuitBlockGrid).CanParseLadderBlock(wrapList, row);
                    }
                    if (canParse)
                    {
                        #region 行へのDST命令判定
                        // A row is rejected if any column holds a DstCell, if column 1 holds a
                        // BlankCell, or if any position in the row is marked connected. The first
                        // such finding ends the scan.
                        for (int column = 0; column < targetBlock.Dimension.ColSize; column++)
                        {
                            GridPos pos = new GridPos(column, row);
                            beforeCell = targetBlock.GetCell(pos);
                            if (beforeCell != null)
                            {
                                if (beforeCell is DstCell)
                                {
                                    canParse = false;
                                    break;
                                }

                                //ブランクセル開始(横拡張分)
                                if (1 == pos.Col)
                                {
                                    if (beforeCell is BlankCell)
                                    {
                                        canParse = false;
                                        break;
                                    }
                                }
                            }

                            if (targetBlock.IsConnected(pos))
                            {
                                canParse = false;
                                break;
                            }
                        }
                        #endregion
                    }

                    if (canParse)
                    {
                        isUpdateFlg = true;

                        //対象行削除
                        int targetBlockRowSize = m_ladderModel.GetLadderBlock(targetBlockId).Dimension.RowSize;

                        //移動分のブロック確保
                        Id mRLDId = m_ladderModel.GetNextBlockId(targetBlockId, GridModelCommon.BlockType.ALL);
                        // A new empty circuit block is inserted using the id of the block that
                        // follows the target, and the moved rows are copied into it.
                        addTargetBlockId = InsertNewCircuitLadderBlock(mRLDId, -1, -1, false);

                        LadderBlockGrid addTargetBlock = m_ladderModel.GetLadderBlock(addTargetBlockId);
                        // Read again on every split, because earlier splits have already removed
                        // rows from the end of the target block.
                        int mergeBlockRowSize = m_ladderModel.GetLadderBlockRowCount(targetBlockId);

                        // Copies the current row and every row below it into the new block,
                        // starting at its row 0, cell by cell and with the connected flag.
                        // Example: splitting a 5-row block at row 3 puts rows 3 and 4 at rows 0
                        // and 1.
                        for (int srcRow = row, tRow = 0; srcRow <= (mergeBlockRowSize - 1); srcRow++, tRow++)
                        {
                            for (int column = 0; column < targetBlock.Dimension.ColSize; column++)
                            {
                                GridPos tPos = new GridPos(column, srcRow);
                                beforeCell = targetBlock.GetCell(tPos);

                                GridPos addPos = new GridPos(column, tRow);
                                if (beforeCell != null)
                                {
                                    m_ladderModel.SetCell(addTargetBlockId, addPos, beforeCell, false);
                                    //移動対象ブロックかつ行の場合
                                    if (targetBlockId == shiftModelPos.blockId &&
                                    column == shiftModelPos.modelPos.Col &&
                                    srcRow == shiftModelPos.modelPos.Row)
                                    {
                                        shiftModelPos = new ShiftModelPos(addTargetBlockId, addPos, false);
                                    }
                                }
                                if (targetBlock.IsConnected(tPos))
                                {
                                    m_ladderModel.SetConnected(addTargetBlockId, addPos, true);
                                }
                            }
                        }

                        // The new block is updated and reindexed only after all its cells are set,
                        // because each SetCell call above passes false for updating.
                        m_ladderModel.UpdateLadderBlock(addTargetBlockId, false);
                        m_ladderModel.SetIndexScript(addTargetBlockId);

                        //条件判定済み行削除
                        DeleteRowReverse(targetBlockId, delRowCount);

                        delRowCount = 1;
                    }
                    else
                    {
                        // A rejected row stays in the target block for now and moves with the next
                        // accepted split above it.
                        delRowCount++;
                    }
                }
                if (isUpdateFlg)
                {
                    //最後に更新
                    m_ladderModel.UpdateLadderBlock(targetBlockId, false);
                    m_ladderModel.SetIndexScript(targetBlockId);
                }
            }
        }
        #endregion

        #region パースの為に追加した個所(途中)

        /// <summary>
        /// ブロックの末尾から指定した行数を削除する。
        /// </summary>
        /// <param name="targetBlockId">ブロックインデックス</param>
        /// <param name="iDelRowCount">削除する行数</param>
        private void DeleteRowReverse(Id targetBlockId, int iDelRowCount)
        {
            // Row and column counts are read once, before anything is deleted. Rows go from
            // rowCount - iDelRowCount up to rowCount - 1; for example, 6 rows with 2 to delete
            // gives row 4, then row 5.
            int rowCount = m_ladderModel.GetLadderBlockRowCount(targetBlockId);
            int colCount = m_ladderModel.GetLadderBlock(targetBlockId).Dimension.ColSize;
            for (int loopCount = iDelRowCount; loopCount > 0; loopCount--)
            {
                // The column loop runs up to and including colCount.
                for (int col = 0; colCount >= col; col++)
                {
                    GridPos pos = new GridPos(col, rowCount - loopCount);
                    LadderCellBase target = m_ladderModel.GetCell(targetBlockId, pos);
                    // A command cell is removed together with its argument cells through
                    // DeleteCoilCells. When its element is a coil, the rest of that row is
                    // skipped.
                    if (target is CommandCell)
                    {
                        DeleteCoilCells(targetBlockId, pos, false);

                        if (((CommandCell)target).Element != null && ((CommandCell)target).Element.IsCoil)
                        {
                            break;
                        }
                    }

                    // A position that reaches this point is removed: IST cells go through
                    // RemoveIstCell, anything else through DeleteCell, and its connected flag is
                    // then cleared.
                    if (target is IstCell)
                    {
                        m_ladderModel.RemoveIstCell(targetBlockId, pos, false);
                    }
                    else
                    {
                        m_ladderModel.DeleteCell(targetBlockId, pos, false);
                    }

                    m_ladderModel.SetConnected(targetBlockId, pos, false);
                }
            }
            // Block-level cleanup runs once, after all cell deletions. AdjustmentDimension is
            // given the number of rows removed.
            m_ladderModel.CellsOptimization(targetBlockId);
            m_ladderModel.AdjustmentDimension(targetBlockId, iDelRowCount);
        }

        /// <summary>
        /// 命令セルとその引数セル、またはコイルセルを削除する。
        /// </summary>
        /// <param name="blockID">ブロックインデックス</param>
        /// <param name="modelPos">モデル空間のグリッド位置</param>
        /// <param name="updateBlock">ブロックを更新するかどうか</param>
        private void DeleteCoilCells(Id blockID, GridPos modelPos, bool updateBlock)
        {
            LadderCellBase cell = this.LadderModel.GetCell(blockID, modelPos);
            // A command cell or argument cell triggers removal of the whole instruction. For an
            // argument cell, the position first moves left to its command cell.
            if (cell is CommandCell || cell is ArgumentCell)
            {
                if (cell is ArgumentCell)
                {
                    //引数セルの場合は命令セルの位置に移動する
                    modelPos = new GridPos(modelPos.Col - ((ArgumentCell)cell).Offset - 1, modelPos.Row);
                    cell = this.LadderModel.GetCell(blockID, modelPos);
                }

                // Deletes from the last argument column back to the command column, ArgumentCount
                // + 1 cells in all, and records each position with AddDeleteIndex. Example: a
                // command at column 5 with 2 arguments clears columns 7, 6 and 5.
                for (int argIndex = ((CommandCell)cell).ArgumentCount; argIndex >= 0; argIndex--)
                {
                    GridPos deletePos = new GridPos(modelPos.Col + argIndex, modelPos.Row);
                    this.LadderModel.DeleteCell(blockID, deletePos, updateBlock);
                    this.LadderModel.AddDeleteIndex(blockID, deletePos);
                }
                this.LadderModel.SetIndexScript(blockID);
                return;
            }

            // Otherwise only a single-cell element whose Operator is exactly "c" is deleted; any
            // other cell is left alone.
            if (cell is SingleCellElementCell && "c" == ((SingleCellElementCell)cell).Operator)
            {
                this.LadderModel.DeleteCell(blockID, modelPos, updateBlock);
                this.LadderModel.SetIndexScript(blockID);
            }
        }

        /// <summary>
        /// ブロックを結合する。
        /// </summary>
        /// <param name="baseBlockId">結合先</param>
        /// <param name="bindingBlockId">結合元(このブロックは削除)</param>
        public void BindLadderBlock(Id baseBlockId, Id bindingBlockId)
        {
            // Walks forward through circuit blocks starting at the base block. If the binding
            // block is never reached, the method returns without changes. So the binding block
            // must be the base block itself or a later circuit block.
            Id toBlockId = baseBlockId;
            while (!bindingBlockId.Equals(toBlockId))
            {
                toBlockId = m_ladderModel.GetNextBlockId(toBlockId, GridModelCommon.BlockType.CIRCUIT);
                if (toBlockId == null)
                {
                    return;
                }
            }
            LadderCellBase cell = null;

            if (ExistsBindingLadderBlock(baseBlockId, bindingBlockId))
            {
                // Despite its name, this local holds the binding block, whose cells are read and
                // appended.
                LadderBlockGrid baseBlock = m_ladderModel.GetLadderBlock(bindingBlockId);
                // Binding rows are appended below the last row of the base block, so binding row r
                // lands at base row connectRow + r.
                int connectRow = m_ladderModel.GetLadderBlock(baseBlockId).Dimension.RowSize;
                double targetStoragePos;
                bool connect = false;

                for (int srcRow = 0; srcRow < m_ladderModel.GetLadderBlockRowCount(bindingBlockId); srcRow++)
                {
                    for (int col = 0; col < baseBlock.Dimension.ColSize; col++)
                    {
                        cell = baseBlock.GetCell(new GridPos(col, srcRow));
                        connect = false;
                        // The connected flag is carried over only when the base position directly
                        // above the destination passes IsEditableCell. For binding row 0 that is
                        // the last row of the base block; for later rows it is the row copied just
                        // before.
                        if (0 < (connectRow + srcRow) && IsEditableCell(m_ladderModel.GetCell(baseBlockId, new GridPos(col, connectRow + srcRow - 1))))
                        {
                            connect = baseBlock.IsConnected(new GridPos(col, srcRow));
                        }
                        if (cell != null)
                        {
                            m_ladderModel.SetCell(baseBlockId, new GridPos(col, connectRow + srcRow), cell, false);

                            // An IST cell moved into the base block is removed from the IST
                            // bookkeeping of the binding block.
                            if (cell is IstCell)
                            {
                                m_ladderModel.RemoveIstCell(bindingBlockId, new GridPos(col, srcRow), false);
                            }
                        }

                        if (connect)
                        {
                            m_ladderModel.SetConnected(baseBlockId, new GridPos(col, connectRow + srcRow), connect);

                        }
                    }
                }

                //最後に更新
                m_ladderModel.UpdateLadderBlock(baseBlockId, false);

                //前Storagepos取得
                targetStoragePos = m_ladderModel.GetStoragePos(bindingBlockId);

                // The storage position of the binding block was read before this deletion, so it
                // can still be recorded with AddDeleteIndex after the base block is reindexed.
                DeleteLadderBlock(bindingBlockId, true);
                m_ladderModel.SetIndexScript(baseBlockId);

                //削除したブロックのインデックスを追加
                m_ladderModel.AddDeleteIndex(bindingBlockId, targetStoragePos);
            }
        }

        /// <summary>
        /// ブロックを結合する(回路折り返しで行う)
        /// </summary>
        /// <param name="baseBlockId">結合先</param>
        /// <param name="bindingBlockId">結合元(このブロックは削除)</param>
        /// <param name="connect">結合する方向</param>
        internal void BindLadderBlockForWrap(Id baseBlockId, Id bindingBlockId, ConnectDirection connect)
        {
            // Both blocks are treated as circuit blocks. The merged size takes the wider of the
            // two column counts and the sum of the two row counts, and it is assigned only after
            // the copy.
            CircuitBlockGrid baseBlock = m_ladderModel.GetLadderBlock(baseBlockId) as CircuitBlockGrid;
            CircuitBlockGrid bindingBlock = m_ladderModel.GetLadderBlock(bindingBlockId) as CircuitBlockGrid;
            GridDim tempDim = new GridDim(Math.Max(baseBlock.Dimension.ColSize, bindingBlock.Dimension.ColSize), baseBlock.Dimension.RowSize + bindingBlock.Dimension.RowSize);
            // For Down, the binding rows go below the base rows; for any other direction they
            // start at row 0.
            int offset = ConnectDirection.Down == connect ? baseBlock.Dimension.RowSize : 0;
            for (int bindingRow = 0; bindingRow < bindingBlock.Dimension.RowSize; bindingRow++)
            {
                // For Up, a row is first inserted at each binding row index, which pushes the base
                // rows down. Example: a 3-row base and a 2-row binding block end with binding rows
                // at 0-1 and base rows at 2-4, while Down places the binding rows at 3-4.
                if (ConnectDirection.Up == connect)
                {
                    // 上方向の場合は基準線配置ブロックを行追加をすることにより下にずらすためにグリッドを行追加する
                    baseBlock.FlatGridEditor.InsertRow(bindingRow, baseBlock.RequestedWidth);
                }
                for (int bindingCol = 0; bindingCol < bindingBlock.Dimension.ColSize; bindingCol++)
                {
                    LadderCellBase cell = bindingBlock.GetCell(new GridPos(bindingCol, bindingRow));
                    if (cell != null)
                    {
                        m_ladderModel.SetCell(baseBlockId, new GridPos(bindingCol, offset + bindingRow), cell, false);

                        if (cell is IstCell)
                        {
                            m_ladderModel.RemoveIstCell(bindingBlockId, new GridPos(bindingCol, bindingRow), false);
                        }
                    }
                    // Unlike BindLadderBlock, the connected flag is copied for every binding
                    // position, false values included.
                    bool connected = bindingBlock.IsConnected(new GridPos(bindingCol, bindingRow));
                    m_ladderModel.SetConnected(baseBlockId, new GridPos(bindingCol, offset + bindingRow), connected);
                }
            }
            baseBlock.Dimension = tempDim;
            
            //最後に更新
            m_ladderModel.UpdateLadderBlock(baseBlockId, false);

            //前Storagepos取得
            double targetStoragePos = m_ladderModel.GetStoragePos(bindingBlockId);

            // As in BindLadderBlock, the storage position is read before the deletion and recorded
            // after the base block is reindexed.
            DeleteLadderBlock(bindingBlockId, true);
            m_ladderModel.SetIndexScript(baseBlockId);

            //削除したブロックのインデックスを追加
            m_ladderModel.AddDeleteIndex(bindingBlockId, targetStoragePos);
        }

        /// <summary>
        /// ブロックが結合可能か判定する。
        /// </summary>
        /// <param name="baseBlockID">結合先</param>
        /// <param name="bindingBlockID">結合元(このブロックは削除)</param>
        /// <returns>判定結果</returns>
        private bool ExistsBindingLadderBlock(Id baseBlockID, Id bindingBlockID)
        {
            //結合先チェック
            if (m_ladderModel.GetLadderBlock(baseBlockID) != null && m_ladderModel.GetLadderBlock(bindingBlockID) != null)
            {
                // Binding is allowed only when both ids resolve to blocks in the model; nothing
                // else is checked here.
                return true;
            }

            return false;
        }

        #endregion

        #region blockId内の情報

        /// <summary>
        /// PIステートメント所有チェック
        /// </summary>
        /// <param name="blockId">ブロックインデックス</param>
        /// <returns>判定結果(true:有り、false:無し)</returns>
        internal bool HasPIStatementRow(Id blockId)
        {
            // Checks the view cell in row 0 at column PointerGridGeometry.ColSize. The block is
            // indexed directly, so it must already have an entry in the view dictionary.
            if (m_gridPosConverter.GetViewLadderBlockDictionary()[blockId].GetCell(new GridPos(GridModelCommon.PointerGridGeometry.ColSize, 0)) is PIStatementViewCell)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 回路ブロックのセルのサイズを90%に変更すべきか判定する。
        /// </summary>
        /// <param name="blockId">ブロックインデックス</param>
        /// <returns>判定結果(true:回路ブロック)</returns>
        internal bool IsAdjustmentModelToCircuitBlock(Id blockId)
        {
            bool result = false;
            LadderBlockGrid block = m_ladderModel.GetLadderBlock(blockId);

            // 回路ブロック以外は判定しない
            if (!(block is CircuitBlockGrid))
            {
                return result;
            }

            // Blankセル以外のモデルセル数を取得する
            int modelCellCount = (block as CircuitBlockGrid).FlatGrid.Cells.Where(val => !(val.Value is BlankCell)).Count();

            FlatGrid viewBlock;
            // A block with no view entry gives false.
            if (m_gridPosConverter.GetViewLadderBlockDictionary().TryGetValue(blockId, out viewBlock))
            {
                // Blankセル以外のビューセル数を取得する
                int viewCellCount = viewBlock.Cells.Where(val =>
                    GridModelCommon.PointerGridGeometry.ColSize <= val.Key.Col &&
                     !(val.Value is BlankViewCell)).Count();

                // セルの数が同じであれば縮小
                if (modelCellCount == viewCellCount)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// セルを挿入する。
        /// </summary>
        /// <param name="blockId">ブロックインデックス</param>
        /// <param name="viewPos">グリッド位置</param>
        /// <param name="cell">設定するセル</param>
        /// <param name="isPaste">貼り付け動作かどうか</param>
        internal void SetCell(Id blockId, GridPos viewPos, LadderCellBase cell, bool isPaste = false)
        {
            // The view position is converted to model space first. For a paste, the block update
            // is left to the caller so it runs once at the end.
            GridPos modelPos = m_gridPosConverter.ConvertToModelPos(blockId, viewPos);
            bool updateLadderBlock = true;
            
            // 貼り付け動作の場合は、ブロック更新は一番最後に行うので、ここでは更新を行わないようにする
            if (isPaste == true)
            {
                updateLadderBlock = false;
            }

            m_ladderModel.SetCell(blockId, modelPos, cell, updateLadderBlock);
        }
        #endregion

        #region 指定行のブロック取得

        /// <summary>
        /// キャッシュから削除されているブロックをロードしてからブロック取得を行う。
        /// </summary>
        /// <param name="rowIndex">指定した行</param>
        internal virtual Id LoadWithUnloadCash(int rowIndex)
        {
            // Finds the block at the given row. If it has no view entry or its model block is not
            // loaded, it is loaded and its cache built before the id is returned. A null id is
            // returned as it is.
            Id dstLadderBlockId = GetLadderBlockID(rowIndex);

            if (dstLadderBlockId != null)
            {
                if (!m_gridPosConverter.GetViewLadderBlockDictionary().ContainsKey(dstLadderBlockId) || !m_ladderModel.IsLoadedBlock(dstLadderBlockId))
                {
                    List<Id> ladderBlockIDList = new List<Id>();
                    ladderBlockIDList.Add(dstLadderBlockId);

                    LoadNewLadderBlock(ladderBlockIDList);
                    CreateLoadLadderBlockCashe(ladderBlockIDList);
                }
            }
            return dstLadderBlockId;
        }

        #endregion

        #region CreateView

        internal LadderViewCell.ViewCell GetCell(Id blockId, GridPos viewPos)
        {
            // Delegates with a default GetCellMethodOption.
            return GetCell(blockId, viewPos, new GetCellMethodOption());
        }
        /// <summary>
        /// モデルがキャッシュから削除された場合はストレージから取得、削除されていない場合はキャッシュから取得しセルを取得する。
        /// </summary>
        /// <param name="blockId">ブロックインデックス</param>
        /// <param name="viewPos">グリッド位置</param>
        internal LadderViewCell.ViewCell GetCell(Id blockId, GridPos viewPos, GetCellMethodOption option)
        {
            // A block without a view entry is loaded and its view dictionary built first, so
            // GetViewCell can find it.
            if (!m_gridPosConverter.GetViewLadderBlockDictionary().ContainsKey(blockId))
            {
                LoadNewLadderBlock(new List<Id> { blockId });
                m_gridPosConverter.CreateViewModelDictionary(blockId);
                return GetViewCell(blockId, viewPos, option);
            }

            return GetViewCell(blockId, viewPos, option);
        }

        /// <summary>
        /// キャッシュからViewCellを取得する。
        /// </summary>
        /// <param name="blockId">ブロックインデックス</param>
        /// <param name="viewPos">グリッド位置</param>
        internal virtual LadderViewCell.ViewCell GetViewCell(Id blockId, GridPos viewPos)
        {
            return GetViewCell(blockId, viewPos, new GetCellMethodOption());
        }

        /// <summary>
        /// キャッシュからViewCellを取得する。
        /// </summary>
        /// <param name="blockId">ブロックインデックス</param>
        /// <param name="viewPos">グリッド位置</param>
        internal LadderViewCell.ViewCell GetViewCell(Id blockId, GridPos viewPos, GetCellMethodOption option)
        {
            ViewCell cell = null;

            // Returns null instead of loading when the block has no view entry; GetCell is the
            // path that loads.
            if (!m_gridPosConverter.GetViewLadderBlockDictionary().ContainsKey(blockId))
            {
                return null;
            }

            // The cell stored in the view grid is cast to LadderCellBase and passed to
            // CreateLadderViewCell, which builds the ViewCell.
            cell = CreateLadderViewCell(blockId, viewPos, (LadderCellBase)(m_gridPosConverter.GetViewLadderBlockDictionary()[blockId].GetCell(viewPos)), option);
            return cell;
        }

        /// <summary>
        /// ビューセルを作成する関数
        /// </summary>
        /// <param name="sourceCell">変更するビューセル</param>
        /// <param name="blockId">ブロックID</param>
        private void CreateNoChangeCellDimention(ViewCell sourceCell, Id blockId, GridPos viewPos)
        {
        }

        /// <summary>
        /// ビューセルを作成する関数
        /// </summary>
        /// <param name="sourceCell">変更するビューセル</param>
        /// <param name="blockId">ブロックID</param>
        private void CreateHiddenCellDimention(ViewCell sourceCell, Id blockId, GridPos viewPos)
        {
            HiddenViewCell hiddenCell = (HiddenViewCell)sourceCell;
            int adjustment = 0;
            // Only hidden cells covered by a PouCell get spans, and the PI statement row is left
            // out of TopSpan. Example: with 6 view rows, a PI row and the cell at row 3, TopSpan
            // is 2 and BottomSpan is 2.
            if (hiddenCell.HiddenBy is PouCell)
            {
                if (HasPIStatementRow(blockId))
                {
                    adjustment = 1;
                }

                hiddenCell.TopSpan = viewPos.Row - adjustment;
                hiddenCell.BottomSpan = m_gridPosConverter.GetViewLadderBlockDictionary()[blockId].Dimension.RowSize - viewPos.Row - 1;
            }
        }

        /// <summary>
        /// ビューセルを作成する関数
        /// </summary>
        /// <param name="sourceCell">変更するビューセル</param>
        /// <param name="blockId">ブロックID</param>
        private void CreatePouCellDimension(ViewCell sourceCell, Id blockId, GridPos viewPos)
        {
            // The POU cell is two columns wide and spans all view rows except the PI statement
            // row; for example, 6 rows with a PI row give a height of 5.
            int adjustment = HasPIStatementRow(blockId) ? 1 : 0;
            sourceCell.Dimension = new GridDim(2, m_gridPosConverter.GetViewLadderBlockDictionary()[blockId].Dimension.RowSize - adjustment);
        }

        /// <summary>
        /// ビューセルを作成する関数
        /// </summary>
        /// <param name="sourceCell">変更するビューセル</param>
        /// <param name="blockId">ブロックID</param>
        private void CreateStatementCellDimention(ViewCell sourceCell, Id blockId, GridPos viewPos)
        {
            // Spans the view columns from PointerGridGeometry.PointerCol to the end and is one row
            // high.
            sourceCell.Dimension = new GridDim(m_ViewColsWidth.Length - GridModelCommon.PointerGridGeometry.PointerCol, 1);
        }

        /// <summary>
        /// ビューセルを作成する関数
        /// </summary>
        /// <param name="sourceCell">変更するビューセル</param>
        /// <param name="blockId">ブロックID</param>
        private void CreateMcNameCellDimention(ViewCell sourceCell, Id blockId, GridPos viewPos)
        {
            // Unlike the statement cell, its width is counted from PointerGridGeometry.ColSize to
            // the end; it is also one row high.
            sourceCell.Dimension = new GridDim(m_ViewColsWidth.Length - GridModelCommon.PointerGridGeometry.ColSize, 1);
        }

        /// <summary>
        /// ── ビューセルに変換する
        /// ── セルを挿入する。
        /// </summary>
        /// <param name="blockId">ブロックインデックス</param>
        /// <param name="viewPos">ビュー空間のグリッド位置</param>
        /// <param name="ladderCell">設定するセル。設定しないのであれば、null。</param>
        internal LadderViewCell.ViewCell CreateLadderViewCell(Id blockId, GridPos viewPos, LadderCellBase ladderCell)
        {
            // Uses a default GetCellMethodOption.
            return CreateLadderViewCell(blockId, viewPos, ladderCell, new GetCellMethodOption());
        }
        #endregion
    }
}
