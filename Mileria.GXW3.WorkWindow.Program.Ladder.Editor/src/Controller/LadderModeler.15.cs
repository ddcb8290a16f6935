/*
 * Decides whether a vertical line may be written in the ladder grid and writes connections. It
 * covers lines inside a POU block, lines that wrap across circuit blocks, and position shifts on
 * the left bus. Failed checks either return a flag or throw LDApplicationException. In paste mode,
 * WrapVLineConnectCheck returns false where input mode would throw. Several paths call
 * AdjustmentModel on a neighbouring block before reading its rows. Within a single block whose
 * ConvTarget is set, rows chained by Connected entries are collected, and the write is rejected
 * when a source cell above and a destination cell below share a number.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    internal partial class LadderModeler
    {
        /// <summary>縦線モード書込み取得(POUﾌﾞﾛｯｸ)</summary>
        /// <param name="modelPos">ﾓﾃﾞﾙ座標</param>
        /// <param name="connectDirection">接続方向</param>
        /// <param name="blockId">回路ﾌﾞﾛｯｸID</param>
        /// <returns>縦線ﾓｰﾄﾞ書込みOK/NG</returns>
        private bool GetVLineWriteModeForPouBlock(ConnectDirection connectDirection,ref Id blockId, ref GridPos modelPos)
        {
            // Stays false when the lower end already has a vertical connection. It becomes true
            // only after both end cells pass the editability check. Any failed check throws rather
            // than returning false.
            bool bRet = false;

            // In both branches connectViewPos ends as the lower end and modelPos as the upper end.
            // For Up, the ref modelPos itself moves one row up, so the caller sees the changed
            // position.
            GridPos connectViewPos = modelPos;

            if (ConnectDirection.Down == connectDirection)
            {
                int argGridIndex = 0;
                // The start cell and its neighbour must both lie in a circuit-block argument grid
                // of the POU composite, or CIRCUIT_ELEMENT_UNEDITABLE is thrown.
                ArgGrid argGrid = Common.PouCompositeCellOperator.GetPouCompositeArgGridByModelPos(blockId, modelPos, out argGridIndex, m_ladderViewModel);
                CheckCircuitBlockArgGrid(argGrid);
                argGrid = Common.PouCompositeCellOperator.GetPouCompositeArgGridByModelPos(blockId, new GridPos(modelPos.Col, (modelPos.Row + 1)), out argGridIndex, m_ladderViewModel);
                CheckCircuitBlockArgGrid(argGrid);
                // For example, Down from (3,2) gives connectViewPos (3,3), while modelPos stays
                // (3,2).
                connectViewPos = new GridPos(modelPos.Col, modelPos.Row + 1);
            }
            else
            {
                int argGridIndex = 0;
                // Every direction other than Down takes this branch and is checked against the row
                // above.
                ArgGrid argGrid = Common.PouCompositeCellOperator.GetPouCompositeArgGridByModelPos(blockId, modelPos, out argGridIndex, m_ladderViewModel);
                CheckCircuitBlockArgGrid(argGrid);
                argGrid = Common.PouCompositeCellOperator.GetPouCompositeArgGridByModelPos(blockId, new GridPos(modelPos.Col, (modelPos.Row - 1)), out argGridIndex, m_ladderViewModel);
                CheckCircuitBlockArgGrid(argGrid);
                // For example, Up from (3,2) leaves connectViewPos at (3,2) and moves modelPos to
                // (3,1).
                modelPos = new GridPos(modelPos.Col, (modelPos.Row - 1));
            }

            // The connection is looked up at the lower end. An existing line there skips all the
            // editability checks below and returns false.
            if (!m_ladderViewModel.LadderModel.IsVLineConnected(blockId, connectViewPos))
            {

                // Both ends are converted to view coordinates because editability is judged on
                // view cells.
                GridPos headViewPos1 = m_ladderViewModel.ConvertToViewPos(blockId, modelPos);
                GridPos headViewPos2 = m_ladderViewModel.ConvertToViewPos(blockId, connectViewPos);

                Model.GridModel.LadderViewCell.ViewCell viewCell = m_ladderViewModel.GetCell(blockId, headViewPos1);
                if (!IsEditableViewCellToWriteVLine(viewCell))
                {
                    throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }

                // A (-1,-1) result from the conversion means there is no view cell for the lower
                // end, and it is rejected.
                if (headViewPos2.IsPos(-1, -1))
                {
                    throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }

                viewCell = m_ladderViewModel.GetCell(blockId, headViewPos2);
                if (!IsEditableViewCellToWriteVLine(viewCell))
                {
                    throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }

                bRet = true;
            }

            return bRet;
        }

        private void CheckCircuitBlockArgGrid(ArgGrid argGrid)
        {
            // The `is` test is false for null too, so a missing argument grid also throws.
            if (!(argGrid is CircuitBlockArgGrid))
            {
                throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
        }

        /// <summary>接続線設定</summary>
        /// <param name="blockId">ﾌﾞﾛｯｸID</param>
        /// <param name="modelPos">ﾓﾃﾞﾙ座標</param>
        /// <param name="isVLine">縦線／横線ﾌﾗｸ</param>
        /// <param name="isBind">ﾌﾞﾛｯｸ連結するか</param>
        /// <returns>回路ﾌﾞﾛｯｸ変更ありの場合は遷移先情報/変更無しの場合は自身</returns>
        internal ShiftModelPos SetConnected(Id blockId, GridPos modelPos, bool isVLine,bool isBind = false)
        {
            if (!isVLine)
            {
                // Horizontal lines are written without any checks, and the position comes back
                // unchanged.
                this.m_ladderViewModel.LadderModel.SetConnected(blockId, modelPos, isVLine);
                return new ShiftModelPos(blockId, modelPos, false);
            }
            else
            {
                // Columns 0 and 1 never get a vertical line. Nothing is written, and the vertical
                // flag is passed through in the returned value.
                if (1 >= modelPos.Col)
                {
                    return new ShiftModelPos(blockId, modelPos, isVLine);
                }

                //上側のセルが縦線を書き込めない状態ならば書き込まない
                if (0 < modelPos.Row)
                {
                    // A vertical line at row r joins it to row r-1, so the cell directly above in
                    // the same block must accept a vertical line.
                    LadderCellBase ladderCellBase = this.m_ladderViewModel.LadderModel.GetCell(blockId, new GridPos(modelPos.Col, (modelPos.Row - 1)));
                    if (!IsEditableCellToWriteVLine(ladderCellBase))
                    {
                        //横線記述する前の状態(縦线描写しない)
                        return new ShiftModelPos(blockId, modelPos, false);
                    }
                }
                else
                {
                    // The first row of the start block has nothing above it to join.
                    if (IsStartBlockFirstRow(blockId, modelPos))
                    {
                        return new ShiftModelPos(blockId, modelPos, false);
                    }
                    // At row 0 the line joins the last row of the previous block instead.
                    if (modelPos.Row == 0)
                    {
                        //同じﾌﾞﾛｯｸIDの前のﾌﾞﾛｯｸIDを取得
                        Id blockIDPrev = this.m_ladderViewModel.LadderModel.GetPreviousBlockId(blockId, GridModelCommon.BlockType.ALL);
                        // The row count is taken before AdjustmentModel enlarges the previous
                        // block, so rowCount - 1 still points at the row that was last before
                        // enlargement.
                        int rowCount = this.m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockIDPrev);

                        // 一旦回路ﾌﾞﾛｯｸ拡大
                        this.AdjustmentModel(this.m_ladderViewModel, blockIDPrev, null, false, false);

                        // For example, if the previous block had 4 rows, the cell checked is (Col,
                        // 3) of that block.
                        LadderCellBase ladderCellBase = this.m_ladderViewModel.LadderModel.GetCell(blockIDPrev, new GridPos(modelPos.Col, (rowCount - 1)));

                        if (!IsEditableCellToWriteVLine(ladderCellBase))
                        {
                            //横線記述する前の状態(縦线描写しない)
                            return new ShiftModelPos(blockId, modelPos, false);
                        }
                    }
                }

                // The write happens only once every check above has passed.
                this.m_ladderViewModel.LadderModel.SetConnected(blockId, modelPos, isVLine);
                ShiftModelPos ret = new ShiftModelPos(blockId, modelPos, false);
                // Binding may replace both the block ID and the row of the returned position.
                if (isBind)
                {
                    // ﾌﾞﾛｯｸ同時結合
                    ret = BindCircuitBlock(blockId, modelPos);
                }

                // The flag is set on whichever result is returned, bound or not.
                ret.isVLineConnected = true;
                return ret;
            }
        }

        /// <summary>
        /// 回路ﾌﾞﾛｯｸ連結
        /// </summary>
        /// <param name="blockId">連結元ﾌﾞﾛｯｸID</param>
        /// <param name="modelPos">ﾓﾃﾞﾙ座標</param>
        /// <returns>遷移先情報</returns>
        internal ShiftModelPos BindCircuitBlock(Id blockId, GridPos modelPos)
        {
            // Only row 0 links with the previous block. Any other row keeps the same block and
            // position.
            if (0 < modelPos.Row)
            {// 広げ織り返し発生しただけでﾌﾞﾛｯｸ遷移しない
                return new ShiftModelPos(blockId, modelPos, false);
            }
            
            //変更前の回路ﾌﾞﾛｯｸの行数
            GridPos ret = modelPos;
            // The row count before merging is needed to offset the row afterwards.
            int blockRowCount = this.m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockId);

            // If the returned ID equals blockId, no merge took place and the position is returned
            // unchanged.
            Id bindBlockId = BindCircuitBlock(blockId);
            if (!bindBlockId.Equals(blockId))
            {
                //返却要素数を減じて、一行追加分の差分オフセット
                int rowCount = this.m_ladderViewModel.LadderModel.GetLadderBlockRowCount(bindBlockId);
                // For example, an old block of 3 rows merged into one of 8 rows maps row 0 to row
                // 5.
                ret = new GridPos(modelPos.Col, (rowCount - blockRowCount) + modelPos.Row);
            }
            return new ShiftModelPos(bindBlockId, ret, false);
        }

        /// <summary>回り込み縦線の接続可否判定</summary>
        /// <param name="blockId">ｶﾚﾝﾄ</param>
        /// <param name="viewPos">ﾌﾞﾛｯｸ表示位置</param>
        /// <param name="connectDirection">縦線入力の向き</param>
        /// <param name="isPaste">貼付け操作ならばtrue,入力操作ならば、false</param>
        /// <returns>接続要求先でﾌﾞﾛｯｸ要求もﾒﾓﾘ要求も伴わないならばtrue</returns>
        internal bool WrapVLineConnectCheck(Id blockId, GridPos viewPos, ConnectDirection connectDirection, bool isPaste = false)
        {
            // This holds the current block until the line crosses a block boundary, then it is
            // replaced by the neighbouring block.
            Id blockIdFrom = blockId;
            GridPos targetViewPos = null;
            if (ConnectDirection.Down == connectDirection)
            {
                // The target is the next editable position downward inside the current block.
                targetViewPos = GetNextViewPosToSkipUneditableCell(blockId, viewPos, GridModelCommon.Direction.DOWN, 0);

                // This is the index of the last view row; for example, 5 rows give 4.
                int blockRowCount = m_ladderViewModel.GetLadderBlockRowCount(blockId) - 1;
                // 縦線入力で次の行に移動している状態
                // 座標誤差の補正処理
                if (((blockRowCount - 1) == viewPos.Row) && IsMCConnectRow(blockId, targetViewPos.Row))
                {
                    // For example, with 5 rows, viewPos on row 3 and a target on an MC connect row
                    // moves viewPos to row 4. That is the last row, so the branch below crosses
                    // into the next block.
                    viewPos = new GridPos(viewPos.Col, (viewPos.Row + 1));
                }

                // From the last row, the line wraps into row 0 of the next block.
                if (blockRowCount == viewPos.Row)
                {
                    // ｶﾚﾝﾄﾌﾞﾛｯｸIDの次行

                    blockIdFrom = m_ladderViewModel.LadderModel.GetNextBlockId(blockId, GridModelCommon.BlockType.ALL);
                    targetViewPos = GetNextViewPosToSkipUneditableCell(blockIdFrom, new GridPos(viewPos.Col, 0), GridModelCommon.Direction.DOWN, -1);

                    // When the next ID is the maximum block ID, true is returned without enlarging
                    // anything or running the column checks.
                    if (IsMaxBlockID(blockIdFrom))
                    {
                        //ﾌﾞﾛｯｸ広げない場合(最終ﾌﾞﾛｯｸ遷移)
                        return true;
                    }

                    // A POU composite block cannot take a wrapped line. Paste returns false, while
                    // input throws.
                    if (m_ladderViewModel.LadderModel.GetLadderBlock(blockIdFrom) is PouCompositeGrid)
                    {
                        if (isPaste)
                        {
                            return false;
                        }
                        else
                        {
                            throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                        }
                    }

                    // ﾌﾞﾛｯｸを広げる
                    AdjustmentModel(m_ladderViewModel, blockIdFrom, null, false, false);
                }
            }
            else
            {
                // The target is the next editable position upward inside the current block.
                targetViewPos = GetNextViewPosToSkipUneditableCell(blockId, viewPos, GridModelCommon.Direction.UP, 0);

                bool isHeadPos = IsHeadPos(blockId, viewPos);
                // The line crosses into the previous block only when the target reaches row 0 and
                // viewPos is the head position.
                if (0 == targetViewPos.Row)
                {
                    // 上向き縦線を記述する1行目
                    if (isHeadPos)
                    {// 目的点がブロック0行目ならブロック遷移要求
                        blockIdFrom = m_ladderViewModel.LadderModel.GetPreviousBlockId(blockId, GridModelCommon.BlockType.ALL);

                        // 一つ目のﾌﾞﾛｯｸか?
                        if (blockIdFrom == null)
                        {
                            return true;
                        }

                        if (m_ladderViewModel.LadderModel.GetLadderBlock(blockIdFrom) is PouCompositeGrid)
                        {
                            if (isPaste)
                            {
                                return false;
                            }
                            else
                            {
                                throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                            }
                        }

                        // This is the index of the previous block's last view row.
                        int rowCount = m_ladderViewModel.GetLadderBlockRowCount(blockIdFrom) - 1;
                        // 2*n段目のﾌﾞﾛｯｸとの連結を行うために -2 している
                        if (IsMCConnectRow(blockIdFrom, rowCount))
                        {
                            // For example, a previous block of 6 rows whose row 5 is an MC connect
                            // row gives target row 4; otherwise the target is row 5.
                            targetViewPos = new GridPos(viewPos.Col, (m_ladderViewModel.GetLadderBlockRowCount(blockIdFrom) - 2));
                        }
                        else
                        {
                            targetViewPos = new GridPos(viewPos.Col, (m_ladderViewModel.GetLadderBlockRowCount(blockIdFrom) - 1));
                        }

                        // ﾌﾞﾛｯｸを広げる
                        AdjustmentModel(m_ladderViewModel, blockIdFrom, null, false, false);
                    }
                }
            }

            //目的点
            GridPos modelPos = m_ladderViewModel.ConvertToModelPos(blockId,viewPos);
            // modelPosDown lies in the neighbouring block when the line crosses a boundary, and in
            // the current block otherwise.
            GridPos modelPosDown = m_ladderViewModel.ConvertToModelPos(blockIdFrom, targetViewPos);

            if (isPaste)
            {
                // When pasting into a statement-type block, the cell at viewPos in the current
                // block must be a coil, or false is returned.
                if (GridModelCommon.IsStatement((GridModelCommon.BlockType)m_ladderViewModel.LadderModel.GetLadderBlockType(blockIdFrom)) &&
                    !IsCoilsViewCell(blockId, viewPos))
                {
                    return false;
                }

                CircuitBlockGrid targetCircuitBlockGrid = null;
                // ﾌﾞﾛｯｸ取得
                targetCircuitBlockGrid = m_ladderViewModel.LadderModel.GetLadderBlock(blockId) as CircuitBlockGrid;

                // ﾎﾟｲﾝﾀが記述されてるかどうかを判断
                if (targetCircuitBlockGrid != null)
                {
                    // A pointer in the current block throws, even in paste mode, unlike the other
                    // paste failures which return false.
                    if (targetCircuitBlockGrid.HasPointer())
                    {
                        throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.UNEDITABLE_VLINE_ERROR);
                    }
                }
            }

            // The current block is passed as blockIdFrom and the neighbour as blockIdTo.
            if (!WrapVLineConnectCheck(modelPos, modelPosDown, blockId, blockIdFrom, connectDirection))
            {
                if (isPaste)
                {
                    return false;
                }
                else
                {
                    throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
            }

            return true;
        }

        /// <summary>
        /// 回り込み線接続状態判定
        /// </summary>
        /// <returns>true:設定可能　false:設定不可能</returns>
        private bool WrapVLineConnectCheck(GridPos modelPos, GridPos modelPosDown, Id blockIdFrom, Id blockIdTo, ConnectDirection connectDirection)
        {
            // The && stops GetLadderBlock being called unless both IDs match. The conflict check
            // that follows throws rather than returning false.
            if (blockIdFrom == blockIdTo && (m_ladderViewModel.LadderModel.GetLadderBlock(blockIdFrom) as CircuitBlockGrid).ConvTarget)
            {
                WrapVLineConnectSameTargetBlock(modelPos, modelPosDown, blockIdFrom, connectDirection);
            }

            // A (-1,-1) start position is accepted without comparing columns.
            if (modelPos.IsPos(-1, -1))
            {
                return true;
            }

            // Both ends must share one model column.
            if (modelPos.Col != modelPosDown.Col)
            {
                return false;
            }

            return true;
        }

        private void WrapVLineConnectSameTargetBlock(GridPos modelPos, GridPos modelPosDown, Id blockId, ConnectDirection connectDirection)
        {
            // 接続先のRow
            int iStartRow = 0;
            int iEndRow = 0;
            // iStartRow always holds the upper row and iEndRow the lower one. A direction that is
            // neither Up nor Down leaves both at 0.
            if (ConnectDirection.Up == connectDirection)
            {
                iStartRow = modelPosDown.Row;
                iEndRow = modelPos.Row;
            }
            else if (ConnectDirection.Down == connectDirection)
            {
                iStartRow = modelPos.Row;
                iEndRow = modelPosDown.Row;
            }


            // Source cells are collected from the upper rows and destination cells from the lower
            // rows.
            List<int> higherRowList = new List<int>();

            List<int> lowerRowList = new List<int>();

            higherRowList.Add(iStartRow);
            lowerRowList.Add(iEndRow);

            LadderBlockGrid circuitBlock = GetLadderBlockForBindWrap(blockId);

            FlatGrid flatGrid = (circuitBlock as CircuitBlockGrid).FlatGrid;


            //接続情報が存在する行の間、上側の行を追加する

            for (int iLine = iStartRow; ; iLine--)
            {
                // Any Connected key on row iLine, whatever its bool value, adds the row above. For
                // example, start row 4 with keys on rows 4 and 3 but not 2 gives the upper rows 4,
                // 3 and 2.
                IEnumerable<KeyValuePair<GridPos, bool>> isRowAllNotConnectedLineEnumerable = flatGrid.Connected.Where(p => p.Key.Row == iLine);
                if (isRowAllNotConnectedLineEnumerable.Count() == 0)
                {
                    break;
                }

                higherRowList.Add(iLine - 1);
            }

            // Scanning downward starts one row past the end, and each row that has a Connected key
            // is added itself. For example, end row 5 with keys on row 6 only gives the lower rows
            // 5 and 6.
            for (int iLine = iEndRow + 1; ; iLine++)
            {
                IEnumerable<KeyValuePair<GridPos, bool>> isRowAllNotConnectedLineEnumerable = flatGrid.Connected.Where(p => p.Key.Row == iLine);
                if (isRowAllNotConnectedLineEnumerable.Count() == 0)
                {
                    break;
                }

                lowerRowList.Add(iLine);
            }

            List<int> higherCellNumberList = new List<int>();
            List<int> lowerCellNumberList = new List<int>();

            higherCellNumberList = FindWrapCell(circuitBlock, true, higherRowList);
            lowerCellNumberList = FindWrapCell(circuitBlock, false, lowerRowList);

            // A number found on both sides throws. Repeats within one list make no difference.
            foreach (int higherCellNumber in higherCellNumberList)
            {
                if (lowerCellNumberList.Contains(higherCellNumber))
                {
                    throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
            }
        }

        private List<int> FindWrapCell(LadderBlockGrid circuitBlock, bool isBaseBlock, List<int> RowList)
        {
            List<int> ret = new List<int>();

            // A block that is not a circuit block yields an empty list, so no conflict can be
            // found.
            if (!(circuitBlock is CircuitBlockGrid))
            {
                return ret;
            }

            FlatGrid flatGrid = (circuitBlock as CircuitBlockGrid).FlatGrid;


            IEnumerable<KeyValuePair<GridPos, Cell>> srcDstCellEnumerable;
            if (isBaseBlock)
            {
                srcDstCellEnumerable = SelectSrcCells(flatGrid, RowList);
            }
            else
            {
                srcDstCellEnumerable = SelectDstCells(flatGrid, RowList);
            }

            foreach (KeyValuePair<GridPos, Cell> p in srcDstCellEnumerable)
            {
                int cellNumber;
                // The cast matches the filter chosen above, so each entry is of the expected cell
                // type.
                if (isBaseBlock)
                {
                    cellNumber = (p.Value as SrcCell).Number;
                }
                else
                {
                    cellNumber = (p.Value as DstCell).Number;
                }
                ret.Add(cellNumber);
            }
            return ret;
        }

        private IEnumerable<KeyValuePair<GridPos, Cell>> SelectSrcCells(FlatGrid flatGrid, List<int> RowList)
        {
            // Cells are ordered by row, then by column. The query runs each time the result is
            // enumerated.
            return flatGrid.Cells.Where(p => (p.Value is SrcCell) && RowList.Contains(p.Key.Row)).OrderBy(p => p.Key.Row).ThenBy(p => p.Key.Col);
        }

        private IEnumerable<KeyValuePair<GridPos, Cell>> SelectDstCells(FlatGrid flatGrid, List<int> RowList)
        {
            return flatGrid.Cells.Where(p => (p.Value is DstCell) && RowList.Contains(p.Key.Row)).OrderBy(p => p.Key.Row).ThenBy(p => p.Key.Col);
        }



        /// <summary>左母線上で、回路を上下に移動するときにおこなう(変更前の状態判定使用)</summary>
        /// <returns>実際に移動する必要が無い要素はNull</returns>
        protected GridModelCommon.CircuitShiftPos CheckChangeConnectLineOnLeftBus(Id blockID, GridPos viewPos, ConnectDirection connectDirection)
        {
            // Only the column equal to ColSize is handled; every other column falls through to
            // null.
            if (GridModelCommon.PointerGridGeometry.ColSize == viewPos.Col)
            {
                if (ConnectDirection.Up == connectDirection)
                {
                    // 先頭ブロック上下の回路遷移防止
                    GridPos newViewPos;
                    // Row 0 of the first block stays where it is. Elsewhere the position moves one
                    // row up, which gives row -1 in the same block when row 0 has a previous
                    // block.
                    if (0 == viewPos.Row && null == this.m_ladderViewModel.LadderModel.GetPreviousBlockId(blockID, GridModelCommon.BlockType.ALL))
                    {
                        // 上入力(落下禁止)
                        newViewPos = viewPos;
                    }
                    else
                    {
                        // 上入力
                        newViewPos = viewPos.Diff(0, -1);
                    }

                    return new GridModelCommon.CircuitShiftPos(blockID, newViewPos);
                }
                else if (ConnectDirection.Down == connectDirection)
                {
                    // 下入力
                    GridPos newViewPos = viewPos.Diff(0, 1);

                    // Down always moves one row down, with no check against the block's row count.
                    return new GridModelCommon.CircuitShiftPos(blockID, newViewPos);
                }
            }
            // Columns other than ColSize, and directions other than Up or Down, yield null.
            return null;
        }

        /// <summary>回り込み縦線記述時に、回路ﾌﾞﾛｯｸ拡大分の表示行を調整する</summary>
        /// <param name="blockID">ｶﾚﾝﾄﾌﾞﾛｯｸID</param>
        /// <param name="viewPos">変更前の表示座標</param>
        /// <param name="newViewPos">変更後の表示座標</param>
        protected void CheckWrapAdjustVLine(Id blockID, GridPos viewPos, GridPos newViewPos, bool bWithoutVline = false)
        {
            LadderBlockGrid ladderBlockGrid = m_ladderViewModel.LadderModel.GetLadderBlock(blockID);
            if (!(ladderBlockGrid is CircuitBlockGrid))
            {
                return;
            }

            // When the new position is already the last view row, nothing is adjusted.
            if (newViewPos.Row == (m_ladderViewModel.GetLadderBlockRowCount(blockID) - 1))
            {
                return;
            }

            // The old size is kept so that growth can be detected after the adjustment.
            int oldRowSize = ladderBlockGrid.Dimension.RowSize;

            AdjustmentModel(m_ladderViewModel, blockID,null,bWithoutVline,false);

            // The block is fetched again because the adjustment may have replaced it.
            ladderBlockGrid = m_ladderViewModel.LadderModel.GetLadderBlock(blockID);
            if (!(ladderBlockGrid is CircuitBlockGrid))
            {
                return;
            }

            // If the block did not grow, there are no connections to move.
            if (oldRowSize >= ladderBlockGrid.Dimension.RowSize)
            {
                return;
            }


            GridPos trace = null;
            int iNextRow = newViewPos.Row + 1;
            // When the next row at column ColSize is a note cell, the search starts one row
            // further down, since note rows are skipped.
            if (IsNoteViewCell(blockID, new GridPos(GridModelCommon.PointerGridGeometry.ColSize, iNextRow),true))
            {
                // 注釈の場は飛ばす
                trace = GetCreateCircuitCellPos(blockID, new GridPos((GridModelCommon.PointerGridGeometry.ColSize + 1), (iNextRow+1)),false, 0, true);
            }
            else
            {
                trace = GetCreateCircuitCellPos(blockID, new GridPos((GridModelCommon.PointerGridGeometry.ColSize + 1), iNextRow),false, 0, true);
            }

            // 新規記述位置の行の接続状態を一行上へ移す
            for (int iCol = 1; (m_ladderViewModel.LadderModel.GetMaxColCountByCircuitEachRow(blockID, trace.Row) >= iCol); iCol++)
            {
                // Columns 1 through the maximum column count of trace.Row are copied into the row
                // above. The source row is not cleared. For example, with trace at row 6 and 4
                // columns, row 5 takes row 6's values in columns 1 to 4.
                m_ladderViewModel.LadderModel.SetConnected(blockID, new GridPos(iCol, (trace.Row - 1)), m_ladderViewModel.LadderModel.IsVLineConnected(blockID, new GridPos(iCol, trace.Row)));
            }
        }
    }
}
