/*
 * Maps ladder blocks to view grid rows and back, and caches each answer in a per-view dictionary.
 * It also rebuilds a circuit block's model grid from the block's wrapped view layout. Block
 * insertion, deletion and fold requests go to the ladder model, and most inserted blocks are then
 * registered against this view's ID. Row lookups ask LDBody only on a cache miss and store what
 * they get. Wrap adjustment walks each view cell into a fresh work grid, squeezing out dummy-only
 * rows, and swaps that grid into the block only when something changed. Group deletion removes a
 * circuit block and then walks backwards, deleting the blocks before it until a circuit, end or
 * NOP block, or the start, is reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Generic = System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using OperateLevel = System.Int32;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    public partial class LadderViewModel
    {
        #region メソッド

        /// <summary>
        /// ラダーブロックのグリッド行を返す
        /// </summary>
        /// <exception cref="LDApplicationException">
        /// </exception>
        public virtual GridModelCommon.BlockGridRowInfo[] GetLadderBlockRow(Id[] blockId)
        {
            // The result array runs parallel to the input: retVal[i] belongs to blockId[i]. A
            // repeated ID is filled from the cache on its second occurrence, because the first
            // occurrence was added inside this same loop, so Add never sees a duplicate key.
            GridModelCommon.BlockGridRowInfo[] retVal = new GridModelCommon.BlockGridRowInfo[blockId.Length];
            try
            {
                for (int i = 0; i < blockId.Length; i++)
                {
                    if (!this.m_blockIdToLadderBlockRow.ContainsKey(blockId[i]))
                    {
                        // On a cache miss LDBody computes the range for the current statement
                        // visibility and scope, with Item1 as the top row and Item2 as the bottom
                        // row. The cache key is the block ID alone, so a later change of
                        // visibility or scope has no effect until that entry is removed from the
                        // dictionary.
                        Tuple<int, int> blockRowInfoToAdd = this.m_ladderModel.LDBody.GetBlockRowRange(blockId[i], this.IsStatementVisible, this.m_scopePos);
                        retVal[i] = new GridModelCommon.BlockGridRowInfo()
                                        {
                                            BlockID = blockId[i],
                                            Top = blockRowInfoToAdd.Item1,
                                            Bottom = blockRowInfoToAdd.Item2
                                        };
                        this.m_blockIdToLadderBlockRow.Add(blockId[i], retVal[i]);
                    }
                    else
                    {
                        retVal[i] = this.m_blockIdToLadderBlockRow[blockId[i]];
                    }
                }
                return retVal;
            }
            catch (System.Exception)
            {
                // Any exception raised in the loop is replaced by an LDApplicationException with
                // this code, and the original exception object is not passed on.
                throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EDIT_END_CELL_ERROR);
            }
        }

        /// <summary>
        /// ラダーブロックのグリッド行を返す
        /// </summary>
        public GridModelCommon.BlockGridRowInfo GetLadderBlockRow(Id blockId)
        {
            GridModelCommon.BlockGridRowInfo[] retval = GetLadderBlockRow(new Id[] { blockId });
            // The array overload returns one element per input ID, so a successful call here
            // yields exactly one element.
            if (retval.Length == 1)
            {
                return retval[0];
            }
            else
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// ラダーブロックのグリッド行を返す
        /// </summary>
        public GridModelCommon.BlockGridRowInfo GetLadderBlockNewRow(Id blockId)
        {
            try
            {
                // Unlike GetLadderBlockRow, this recomputes the range on every call and never
                // reads or writes m_blockIdToLadderBlockRow. Its answer therefore follows the
                // current layout whatever the cache holds.
                Tuple<int, int> retVal = this.m_ladderModel.LDBody.GetBlockRowRange(blockId, this.IsStatementVisible, this.m_scopePos);
                return new GridModelCommon.BlockGridRowInfo() { BlockID = blockId, Top = retVal.Item1, Bottom = retVal.Item2 };
            }
            catch (System.Exception)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EDIT_END_CELL_ERROR);
            }
        }

        /// <summary>
        /// 行番号から、ラダーブロックのIDを見つける
        /// </summary>
        /// <exception cref="LDApplicationException">
        /// </exception>
        public virtual Id GetLadderBlockID(int row)
        {
            // Row-to-ID cache. Only non-null IDs are stored, so a row with no block goes back to
            // LDBody on every call.
            if (!this.m_ladderBlockRowToBlockIdDictionary.ContainsKey(row))
            {
                Id id = this.m_ladderModel.LDBody.GetLadderBlockId(row, this.IsStatementVisible, this.m_scopePos);
                if (id != null)
                {
                    this.m_ladderBlockRowToBlockIdDictionary.Add(row, id);
                }
            }
            // The second check decides the result: if LDBody returned null, nothing was stored and
            // the method returns null.
            if (!this.m_ladderBlockRowToBlockIdDictionary.ContainsKey(row))
            {
                return null;// ラダーブロックのIDが見つからなかった場合
            }
            else
            {
                return this.m_ladderBlockRowToBlockIdDictionary[row];
            }
        }

        /// <summary>
        /// ビュー上の折り返し表示に合わせて、モデルを補正する
        /// ダミーセルのみの行は詰めて、ビューのセルからワークデータを作成する
        /// </summary>
        internal bool AdjustmentModelWrapSymbol(Id blockId)
        {
            LadderBlockGrid ladderBlock = this.m_ladderModel.GetLadderBlock(blockId);
            // Only circuit blocks are re-laid out. Any other block type returns false and leaves
            // the model unchanged.
            if (ladderBlock is CircuitBlockGrid == false)
            {
                return false;
            }
            // An empty work grid collects the rebuilt cells. It replaces the block's FlatGrid only
            // if an update is needed.
            CircuitBlockGrid workBlockGrid = new CircuitBlockGrid(null, 0);
            // Without a view layout for this block there is nothing to compare against, so nothing
            // is changed.
            if (this.m_gridPosConverter.GetViewLadderBlockDictionary().ContainsKey(ladderBlock.Id) == false)
            {
                return false;
            }
            FlatGrid flatGrid = this.m_gridPosConverter.GetViewLadderBlockDictionary()[ladderBlock.Id];
            int fixDummyRowCount = 0;   // ダミーセルのみの行数
            // ビュー上での行列を基点として、モデル上の座標を求め、それが存在したら格納する
            bool isUpdate = false;
            bool isDummyCellOnlyRow = true;
            // Every Src and Dst cell of the block starts here as not yet copied. Positions are
            // flipped to true as the view walk copies them.
            Generic::Dictionary<GridPos, bool> isCopyToWorkDictionary = GetIsCopyToWorkDictionary(ladderBlock);
            for (int rowCount = 0; rowCount < flatGrid.Dimension.RowSize; rowCount++)
            {
                isDummyCellOnlyRow = true;
                // Columns start at PointerGridGeometry.ColSize, so the first ColSize view columns
                // never reach the work grid.
                for (int columnCount = GridModelCommon.PointerGridGeometry.ColSize; columnCount < flatGrid.Dimension.ColSize; columnCount++)
                {
                    GridPos viewPos = new GridPos(columnCount, rowCount);
                    Cell viewCell = flatGrid.GetCell(viewPos);
                    AdjustmentViewCellToWorkModel(ladderBlock, viewCell, viewPos, fixDummyRowCount, ref workBlockGrid, ref isUpdate, ref isDummyCellOnlyRow, ref isCopyToWorkDictionary);
                }
                // A row in which no model cell was copied raises the offset, and every later view
                // row moves up by it. For example, if view row 1 is dummy-only, view row 2 is
                // written to work row 1.
                if (isDummyCellOnlyRow)
                {
                    fixDummyRowCount++;
                }
            }
            // 元データからワークにコピーしてない部分があったら、更新対象とする
            bool isDummyCellNotCopy = isCopyToWorkDictionary.Where(p => p.Value == false).Count() >= 1;
            if (isDummyCellNotCopy)
            {
                isUpdate = true;
            }
            if (isUpdate)
            {
                // The model and the view caches are touched only when the work grid differs. The
                // return value tells the caller whether that happened.
                UpdateCacheForAdjustmentModelWrapSymbol(blockId, ladderBlock, workBlockGrid);
            }
            return isUpdate;
        }

        /// <summary>
        /// ラダーブロック内にあるコピー対象のセルを保持する辞書を初期化する。
        /// キー：ユニバーサルビューポジション
        /// </summary>
        /// <param name="ladderBlock">ラダーブロック</param>
        private Generic::Dictionary<GridPos, bool> GetIsCopyToWorkDictionary(LadderBlockGrid ladderBlock)
        {
            // The cast relies on the caller having checked for CircuitBlockGrid. The keys go
            // through Diff(1, 0) so that they line up with the modelPos values later marked in
            // AdjustmentViewCellToWorkModel. Marking a key that is absent adds a true entry, which
            // never affects the count of false values.
            return ((ladderBlock as CircuitBlockGrid).FlatGrid.Cells
                .Where(p => p.Value is SrcCell || p.Value is DstCell))
                .ToDictionary(p => p.Key.Diff(1, 0), p => false);
        }

        /// <summary>
        /// セルの調整処理を実施する
        /// 
        /// fixDummyRowCount： ダミーセルのみの行数。ワーク上の行位置をその分詰める
        /// </summary>
        private void AdjustmentViewCellToWorkModel(LadderBlockGrid ladderBlock, Cell viewCell, GridPos viewPos, int fixDummyRowCount, ref CircuitBlockGrid workBlockGrid, ref bool isUpdate, ref bool isDummyCellOnlyRow, ref Generic::Dictionary<GridPos, bool> isCopyToWorkDictionary)
        {
            if (viewCell is ViewCell == false)
            {
                // A cell that is not a ViewCell writes nothing, not even a connection flag, and
                // leaves the row's dummy-only flag as it was.
                return;
            }
            // The work position removes AddColSize columns and all dummy-only rows above. For
            // example, view (col c, row 3) with one dummy row above becomes work (c - AddColSize,
            // 2).
            int tmpColCount = viewPos.Col - GridModelCommon.PointerGridGeometry.AddColSize;
            int tmpRowCount = viewPos.Row - fixDummyRowCount;
            GridPos workPos = new GridPos(tmpColCount, tmpRowCount);
            GridPos modelPos = ConvertToModelPos(ladderBlock.Id, viewPos);
            // (-1, -1) means the view cell has no model counterpart, so a model cell is rebuilt
            // from the view cell's type instead of copied.
            if (modelPos.IsPos(-1, -1))
            {
                if (viewCell is SrcViewCell)
                {
                    ushort srcNo;
                    // The number is read from the Operator text after its first character. If
                    // parsing fails, TryParse leaves srcNo at 0, and that value is still used.
                    ushort.TryParse(((SrcViewCell)viewCell).Operator.Substring(1), out srcNo);
                    LadderCellBase fillSrcCell = new SrcCell(srcNo);
                    workBlockGrid.SetCell(workPos, fillSrcCell);
                    // Rebuilding a Src or Dst cell counts as a change, so the block will be
                    // written back.
                    isUpdate = true;
                }
                else if (viewCell is DstViewCell)
                {
                    ushort dependOnDmcNo;
                    ushort.TryParse(((DstViewCell)viewCell).Operator.Substring(1), out dependOnDmcNo);
                    LadderCellBase fillSrcCell = new DstCell(dependOnDmcNo);
                    workBlockGrid.SetCell(workPos, fillSrcCell);
                    isUpdate = true;
                }
                else if (viewCell is HLineViewCell)
                {
                    // A rebuilt horizontal line is stored but does not set isUpdate. Horizontal
                    // lines alone never trigger a write-back.
                    LadderCellBase fillHLineCell = new HLineCell();
                    workBlockGrid.SetCell(workPos, fillHLineCell);
                }
                // それ以外はダミーセルなので、書き戻しはしない
            }
            else
            {
                // A cell with a model counterpart is copied into the work grid at its shifted
                // position. Its model position is marked as copied, and the row stops counting as
                // dummy-only.
                LadderCellBase copyLadderCell = ladderBlock.GetCell(modelPos, false);
                workBlockGrid.SetCell(workPos, copyLadderCell);
                isCopyToWorkDictionary[modelPos] = true;
                isDummyCellOnlyRow = false; // はじめて値が入ったらフラグを折る
            }
            // Every ViewCell, dummy or not, records its vertical connection state at the work
            // position.
            workBlockGrid.SetConnected(workPos, IsVLineConnected(ladderBlock.Id, viewPos, viewCell as ViewCell));
        }
        /// <summary>
        /// ワークデータをラダーブロックに反映し、キャッシュを更新する
        /// </summary>
        private void UpdateCacheForAdjustmentModelWrapSymbol(Id blockId, LadderBlockGrid ladderBlock, CircuitBlockGrid workBlockGrid)
        {
            // The new size covers the largest row and column used by either cells or connections,
            // plus one. For example, cells up to col 7 / row 1 with connections up to col 8 / row
            // 0 give GridDim(9, 2), and an empty work grid gives 1 x 1.
            int maxColCount = workBlockGrid.FlatGrid.Cells.Count > 0 ? workBlockGrid.FlatGrid.Cells.Max(p => p.Key.Col) : 0;
            int maxConnectedCol = workBlockGrid.FlatGrid.Connected.Count > 0 ? workBlockGrid.FlatGrid.Connected.Max(p => p.Key.Col) : 0;
            int dimColCount = Math.Max(maxColCount, maxConnectedCol);
            int maxRowCount = workBlockGrid.FlatGrid.Cells.Count > 0 ? workBlockGrid.FlatGrid.Cells.Max(p => p.Key.Row) : 0;
            int maxConnectedRow = workBlockGrid.FlatGrid.Connected.Count > 0 ? workBlockGrid.FlatGrid.Connected.Max(p => p.Key.Row) : 0;
            int dimRowCount = Math.Max(maxRowCount, maxConnectedRow);
            GridDim newDim = new GridDim(dimColCount + 1, dimRowCount + 1);
            workBlockGrid.FlatGrid.Dimension = newDim;
            (ladderBlock as CircuitBlockGrid).FlatGrid = workBlockGrid.FlatGrid;
            ladderBlock.ConvTarget = true;
            //  垂直境界線・下線・ブランクのキャッシュを削除するためここで呼ぶ。
            this.m_gridPosConverter.ClearTransList();
            // 一行だけだったものが、複数行になったり、逆の場合もあるので、キャッシュをアップデートする
            this.m_gridPosConverter.CreateViewModelDictionary(blockId);
        }

        /// <summary>
        /// キャッシュ情報の行かどうかをチェクする
        /// キャッシュが保持している行数以上であれば、キャッシュの行ではない、という判定をする
        /// </summary>
        internal bool IsCachedRowIndex(int rowIndex)
        {
            bool isCachedRowIndex = false;
            // The cached rows form the half-open range [TopRow, TopRow + RowCount). With TopRow 10
            // and RowCount 5, rows 10 to 14 are cached and row 15 is not. A null m_GridInfo means
            // no row is cached.
            if (m_GridInfo != null && m_GridInfo.TopRow <= rowIndex && m_GridInfo.TopRow + m_GridInfo.RowCount > rowIndex)
            {
                isCachedRowIndex = true;
            }
            return isCachedRowIndex;
        }
        

        /// <summary>
        /// 回路ブロックを挿入する
        /// </summary>
        public Mileria.GXW3.Domain.Managed.Lang.Id InsertNewCircuitLadderBlock(Mileria.GXW3.Domain.Managed.Lang.Id blockId, int posIncr = -1, int iContinueCount = -1, bool bFirstInContinuePaste = false)
        {
            // 引き出し線用のセル数と節番号用のセル数を引く
            Mileria.GXW3.Domain.Managed.Lang.Id ladderBlockId = m_ladderModel.InsertNewCircuitLadderBlock(blockId, (this.m_ViewColsWidth.Length - GridModelCommon.PointerGridGeometry.ColSize) + 1, IsStatementVisible, posIncr, iContinueCount, bFirstInContinuePaste);
            // Links the new block ID to this view's ID in the model's block-to-view dictionary.
            // That dictionary is also where DeleteLadderBlocks removes entries.
            this.m_ladderModel.SetLadderBlockToViewDictionary(ladderBlockId, this.m_ladderViewModelViewId);
            return ladderBlockId;
        }

        /// <summary>
        /// ステートメントブロックを挿入する
        /// </summary>
        public Mileria.GXW3.Domain.Managed.Lang.Id InsertNewStatementLadderBlock(Mileria.GXW3.Domain.Managed.Lang.Id blockId, Statement statement, int posIncr = -1, int iContinueCount = -1, bool bFirstInContinuePaste = false)
        {
            // 引き出し線用のセル数とステートメント用のセル数を引く
            Mileria.GXW3.Domain.Managed.Lang.Id ladderBlockId = m_ladderModel.InsertNewStatementLadderBlock(blockId, statement, new GridDim((this.m_ViewColsWidth.Length - GridModelCommon.PointerGridGeometry.AddColSize) + 1, 1), posIncr, iContinueCount, bFirstInContinuePaste);
            this.m_ladderModel.SetLadderBlockToViewDictionary(ladderBlockId, this.m_ladderViewModelViewId);
            return ladderBlockId;
        }

        /// <summary>
        /// 全展開(未)ステートメントのブロックIDを取得する。
        /// </summary>
        public Id[] GetOrderedStatementxBlockIds()
        {
            return m_ladderModel.GetOrderedStatementxBlockIds();
        }

        /// <summary>
        /// 折畳みステートメントのブロックIDを取得する。
        /// </summary>
        /// <returns>すべての折畳みブロックIDリスト。</returns>
        public Mileria.GXW3.Domain.Managed.Lang.Id[] GetAllFoldBlock()
        {
            return m_ladderModel.GetAllFoldBlock();
        }

        /// <summary>
        /// 折畳みステートメントを追加する。
        /// </summary>
        /// <param name="foldBlockId">追加する折畳みステートメントのブロックＩＤ。</param>
        public void InsertFoldBlock(Mileria.GXW3.Domain.Managed.Lang.Id foldBlockId)
        {
            m_ladderModel.InsertFoldBlock(foldBlockId);
        }

        /// <summary>
        /// 折畳みステートメントを削除する。
        /// </summary>
        /// <param name="unfoldBlockId">削除する折畳みステートメントのブロックＩＤ。</param>
        public void DeleteFoldBlock(Mileria.GXW3.Domain.Managed.Lang.Id unfoldBlockId)
        {
            m_ladderModel.DeleteFoldBlock(unfoldBlockId);
        }

        /// <summary>
        /// NOP生成
        /// </summary>
        public Mileria.GXW3.Domain.Managed.Lang.Id InsertNewNOPLadderBlock(Mileria.GXW3.Domain.Managed.Lang.Id blockId, FixedNumberNop nop)
        {
            // A NOP block spans the full view column count and is one row high. The ID returned by
            // the model is passed straight back, with no view registration here.
            return m_ladderModel.InsertNewNOPLadderBlock(blockId, nop, new GridDim(this.m_ViewColsWidth.Length, 1));
        }

        /// <summary>
        /// ファンクションブロックを挿入する
        /// </summary>
        public Mileria.GXW3.Domain.Managed.Lang.Id InsertNewFunction(Mileria.GXW3.Domain.Managed.Lang.Id blockId, FunctionGrid function)
        {
            // Uses the view's current statement visibility. The FunDefineInfo variant below always
            // passes true instead.
            return InsertNewFunction(blockId, function, this.IsStatementVisible);
        }

        /// <summary>
        /// ファンクションブロックを挿入する
        ///     コメント：ＦＵＮ登録情報エディタから、ＦＵＮを編集する場合
        /// </summary>
        public Mileria.GXW3.Domain.Managed.Lang.Id InsertNewFunctionForFunDefineInfo(
            Mileria.GXW3.Domain.Managed.Lang.Id blockId,
            Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.FunctionGrid function)
        {
            return InsertNewFunction(blockId, function, true);
        }

        /// <summary>
        /// ファンクションブロックを挿入する
        ///     コメント：InsertNewFunctionの実質メソッド。
        /// </summary>
        private Mileria.GXW3.Domain.Managed.Lang.Id InsertNewFunction(Mileria.GXW3.Domain.Managed.Lang.Id blockId, FunctionGrid function, bool bIsStatementVisible)
        {
            // Width handed to the model: the view column count minus PointerGridGeometry.ColSize,
            // plus one. The circuit and function block inserts use the same formula.
            Mileria.GXW3.Domain.Managed.Lang.Id newBlockId = this.m_ladderModel.InsertNewFunction(blockId, function, (this.m_ViewColsWidth.Length - GridModelCommon.PointerGridGeometry.ColSize) + 1, bIsStatementVisible);
            this.m_ladderModel.SetLadderBlockToViewDictionary(newBlockId, this.m_ladderViewModelViewId);
            return newBlockId;
        }

        /// <summary>
        /// ファンクションブロックを挿入する
        /// </summary>
        public Mileria.GXW3.Domain.Managed.Lang.Id InsertNewFunctionBlockForChangeFBDefineInfo(
            Mileria.GXW3.Domain.Managed.Lang.Id blockId,
            Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.FunctionBlockGrid functionBlock)
        {
            //  この場合、ステートメントは、可視状態しかありえないので、trueを渡す。
            return InsertNewFunctionBlock(blockId, functionBlock, true);
        }

        /// <summary>
        /// ファンクションブロックを挿入する
        /// </summary>
        public Mileria.GXW3.Domain.Managed.Lang.Id InsertNewFunctionBlock(Mileria.GXW3.Domain.Managed.Lang.Id blockId, FunctionBlockGrid functionBlock, int posIncr = -1, int iContinueCount = -1, bool bFirstInContinuePaste = false)
        {
            return InsertNewFunctionBlock(blockId, functionBlock, IsStatementVisible, posIncr, iContinueCount, bFirstInContinuePaste);
        }

        /// <summary>
        /// ファンクションブロックを挿入する
        ///     コメント：引数で、ステートメントの可視・非可視状態を設定できるオーバーロード。
        ///         → ＦＵＮ登録情報エディタ、ＦＢ登録情報エディタでは、可視状態のモデルを編集する。
        /// </summary>
        public Id InsertNewFunctionBlock(Id blockId, FunctionBlockGrid functionBlock, bool bisStatementVisible, int posIncr = -1, int iContinueCount = -1, bool bFirstInContinuePaste = false)
        {
            Id newBlockId = this.m_ladderModel.InsertNewFunctionBlock(blockId, functionBlock, (this.m_ViewColsWidth.Length - GridModelCommon.PointerGridGeometry.ColSize) + 1, bisStatementVisible, posIncr, iContinueCount, bFirstInContinuePaste);
            this.m_ladderModel.SetLadderBlockToViewDictionary(newBlockId, this.m_ladderViewModelViewId);
            return newBlockId;
        }

        /// <summary>
        /// 終端ブロックを挿入する
        /// </summary>
        public Mileria.GXW3.Domain.Managed.Lang.Id InsertNewEndLadderBlock(Mileria.GXW3.Domain.Managed.Lang.Id blockId, Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.EndCellType endCellType)
        {
            // End blocks are sized as the view column count minus AddColSize minus one, with one
            // row.
            Mileria.GXW3.Domain.Managed.Lang.Id newBlockId = this.m_ladderModel.InsertNewEndLadderBlock(blockId, endCellType, new GridDim((this.m_ViewColsWidth.Length - GridModelCommon.PointerGridGeometry.AddColSize) - 1, 1));
            this.m_ladderModel.SetLadderBlockToViewDictionary(newBlockId, this.m_ladderViewModelViewId);
            return newBlockId;
        }

        /// <summary>
        /// ラダーブロックを削除する
        /// </summary>
        public void DeleteLadderBlock(Mileria.GXW3.Domain.Managed.Lang.Id blockId, bool update = true)
        {
            // Deletes a single block only. Group removal of the blocks in front goes through
            // DeleteLadderBlockForGroup.
            this.m_ladderModel.DeleteLadderBlock(blockId, this.IsStatementVisible, update);
        }

        /// <summary>
        /// グリッド情報を削除する
        ///     一つの回路ブロックを削除すると、その上部に位置する回路群情報（回路ブロックのはずだが、それ以外のブロックが入っている可能性がある）
        ///     を削除するのが目的で使われている。
        /// </summary>
        /// <param name="blockId">ブロックＩＤ。</param>
        public Generic::List<Mileria.GXW3.Domain.Managed.Lang.Id> DeleteLadderBlockForGroup(Mileria.GXW3.Domain.Managed.Lang.Id blockId)
        {
            Generic::List<Mileria.GXW3.Domain.Managed.Lang.Id> retList = new Generic::List<Mileria.GXW3.Domain.Managed.Lang.Id>();
            // Circuit and POU composite blocks go through the backward group deletion. Every other
            // block type is deleted alone, and its single result is returned in a list.
            if (this.m_ladderModel.GetLadderBlock(blockId) is CircuitBlockGrid == true
                || this.m_ladderModel.GetLadderBlock(blockId) is PouCompositeGrid == true)
            {
                //そして、回路ブロックだった場合は続けて前にあるコメントを削除する。
                retList.AddRange(DeleteLadderBlocks(blockId));
            }
            else
            {
                //ブロックを削除する。
                retList.Add(this.m_ladderModel.DeleteLadderBlock(blockId, this.IsStatementVisible, true));
            }

            return retList;
        }

        /// <summary>
        /// 指定セルが単独で削除されるのではなく、その前は他のセルの削除に付随されて削除が呼ばれている。
        /// （１回最初に呼ばれて、処理が完了する間に別の削除処理を受け付けないようにするため、
        /// SyncLadderModelNodeIteratorで処理中フラグを制御、処理し、ビュー反映も行う。）
        /// </summary>
        public void StartDeleteLadderBlock()
        {
            // Passed straight to the model. As described above, the start and end calls bracket a
            // deletion run.
            m_ladderModel.StartDeleteLadderBlock();
        }
        /// <summary>
        /// 指定セルが単独で削除されるのではなく、その前は他のセルの削除に付随されて削除が呼ばれている。
        /// （１回最初に呼ばれて、処理が完了する間に別の削除処理を受け付けないようにするため、
        /// SyncLadderModelNodeIteratorで処理中フラグを制御、処理し、ビュー反映も行う。）
        /// </summary>
        public void EndDeleteLadderBlock()
        {
            m_ladderModel.EndDeleteLadderBlock();
        }
        /// <summary>
        /// セクション内のすべてのステートメントに対して、ＤｅｌｅｔｅＳｅｃｔｉｏｎによる削除が呼ばれたことを知らせる
        /// </summary>
        public void CallDeleteSectionStatementsEvent()
        {
            // Passed straight to the model with no view-side bookkeeping.
            m_ladderModel.CallDeleteSectionStatementsEvent();
        }


        /// <summary>
        /// 指定したブロックを削除する。
        /// </summary>
        /// <param name="blockId">指定ブロックＩＤ。</param>
        Generic::List<Mileria.GXW3.Domain.Managed.Lang.Id> DeleteLadderBlocks(Mileria.GXW3.Domain.Managed.Lang.Id blockId)
        {
            Generic::List<Mileria.GXW3.Domain.Managed.Lang.Id> retList = new Generic::List<Mileria.GXW3.Domain.Managed.Lang.Id>();

            // Each pass deletes one block and then moves blockId to the block before it. For
            // example, with circuit C0, statement S, circuit C: the first pass deletes C and finds
            // S; the second deletes S and finds C0, a CIRCUIT, so the loop stops and C0 survives.
            while (true)
            {
                //削除する回路ブロックの上に位置している、または続けて回路ブロックを削除した場合は
                //その上から目的のデータがあるまでのブロックを削除させる。
                Tuple<Mileria.GXW3.Domain.Managed.Lang.Id, OperateLevel> preBlockIdAndType = this.m_ladderModel.GetPreviousBlockIdAndType(blockId, GridModelCommon.BlockType.ALL);

                Generic::Dictionary<Id, Generic::HashSet<Id>> dictionary = this.m_ladderModel.GetLadderlockToViewDictionary();
                // The block's view-dictionary entry is dropped before the block itself is deleted.
                if (dictionary.ContainsKey(blockId))
                    dictionary.Remove(blockId);

                // Each value returned by DeleteLadderBlock is collected, in deletion order, for
                // the caller.
                retList.Add(this.m_ladderModel.DeleteLadderBlock(blockId, this.IsStatementVisible, true));
                //  前のブロックが無かったら、ループを抜ける
                //  回路のタイプが字下げが必要ない項目（回路、終端、NOP）場合は、それ以降はループを抜ける
                if (null == preBlockIdAndType.Item1 ||
                    preBlockIdAndType.Item2 == (OperateLevel)GridModelCommon.BlockType.CIRCUIT ||
                    preBlockIdAndType.Item2 == (OperateLevel)GridModelCommon.BlockType.END ||
                    preBlockIdAndType.Item2 == (OperateLevel)GridModelCommon.BlockType.NOP)

                {
                    // A missing previous block, or a circuit, end or NOP block, ends the walk, and
                    // that previous block is not deleted.
                    break;
                }
                else if (preBlockIdAndType.Item2 == (OperateLevel)GridModelCommon.BlockType.EMPTY)
                {
                    // For an EMPTY previous block, its stored NOP is reinserted as a new NOP block
                    // in front of the block that follows it. The EMPTY block itself is deleted on
                    // the next pass, once blockId moves onto it.
                    Mileria.GXW3.Domain.Managed.Lang.Id nextBlockId = this.m_ladderModel.GetNextBlockId(preBlockIdAndType.Item1, GridModelCommon.BlockType.FUNCTIONxDELETExVIEW);
                    NopCell nopCell = (this.m_ladderModel.GetLadderBlockFromStorage(preBlockIdAndType.Item1) as NopBlockGrid).Cell;
                    // A fresh GuidId is assigned to the stored NOP object in place before it is
                    // reinserted, so the inserted NOP carries a new ID.
                    nopCell.Nop.Id = new GuidId();
                    this.InsertNewNOPLadderBlock(nextBlockId, (FixedNumberNop)nopCell.Nop);
                }
                blockId = preBlockIdAndType.Item1;
            }
            return retList;
        }

        #endregion
    }
}
