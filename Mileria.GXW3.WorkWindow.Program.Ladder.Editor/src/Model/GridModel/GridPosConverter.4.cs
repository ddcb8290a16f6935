/*
 * Turns one ladder block of the model grid into rows of the display grid. GetTransList builds, for
 * one model row, tuples of display position, source model position and view cell, choosing a
 * builder by block type or the dummy builder when the block Id matches m_replaceDummyBlockId.
 * CreateViewModelInfomation walks the rows in the order CreateProcessingOrderList gives, cutting
 * each row into passes of ViewColsWidth.Length cells. In circuit blocks it places the wrapped
 * passes below their parallel branch, using row types from GetRowTypeDictionary. Cells left
 * without an operator are held and placed last by AddViewModelInfomationHoldWrap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Controller.Converter.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    /// <summary>
    /// LadderBlockのGridPosと表示GridのGridPosの変換メソッドのある変換クラス
    /// </summary>
    public partial class GridPosConverter
    {
        /// <summary>
        /// 指定されたGridModel上のモデル座標からセルを取得する
        /// </summary>
        /// <param name="ladderBlock"></param>
        /// <param name="modelPos"></param>
        /// <returns></returns>
        protected LadderCellBase GetLadderCell(LadderBlockGrid ladderBlock, GridPos modelPos)
        {
            // A null from GetCell is replaced by a fresh BlankCell below, so callers of this
            // method never have to check for null.
            LadderCellBase ladderCell = ladderBlock.GetCell(modelPos, false);
            if (ladderCell != null)
            {
                return ladderCell;
            }

            return new BlankCell();
        }

        /// <summary>
        /// 変換リスト作成
        /// </summary>
        /// <param name="ladderBlock"></param>
        /// <param name="modelRow"></param>
        /// <param name="dspType">表示するデータ(ラベル名orデバイスコメント)のタイプ</param>
        /// <returns></returns>
        protected virtual List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> GetTransList(LadderBlockGrid ladderBlock, int modelRow, Entity.Managed.Base.ProjectInfo.Project.DEV_LBL_DISP_TYPE dspType)
        {
            List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> transList = new List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>>();

            // ダミーブロックの場合の変換リスト生成
            if (null != m_replaceDummyBlockId && ladderBlock.Id.Equals(m_replaceDummyBlockId))
            {
                CreateTransListForDummyBlock(transList, ladderBlock, modelRow);

                // Marking the block as translated makes CreateViewModelInfomation send its cells
                // through SetTrunUpCellOperator instead of the hold check in IsHoldAddition.
                ladderBlock.Translated = true;

                return transList;
            }

            // A block of none of the four types below leaves the list empty.
            if (ladderBlock is CircuitBlockGrid)
            {
                CreateTransListForCircuitBlock(transList, (CircuitBlockGrid)ladderBlock, modelRow, dspType);
            }
            else if (ladderBlock is StatementGrid)
            {
                CreateTransListForStatementBlock(transList, (StatementGrid)ladderBlock, modelRow);
            }
            else if (ladderBlock is PouCompositeGrid)
            {
                CreateTransListForPouBlock(transList, (PouCompositeGrid)ladderBlock, modelRow, dspType);
            }
            else if (ladderBlock is EndBlockGrid)
            {
                CreateTransListForEndBlock(transList, (EndBlockGrid)ladderBlock, modelRow);
            }

            return transList;
        }

        /// <summary>
        /// デバイス表示の場合の、セルが表す変数のGrid座標を取得する
        /// </summary>
        /// <param name="ladderBlock"></param>
        /// <param name="modelPos"></param>
        /// <returns></returns>
        protected GridPos GetVariableModelPos(LadderBlockGrid ladderBlock, GridPos modelPos)
        {
            // Column 0 of the same row is the fallback when the scan finds no stopping column.
            GridPos variableGridPos = new GridPos(0, modelPos.Row);

            // Scans leftward from the column just left of modelPos down to column 1, so column 0
            // is never examined. For modelPos (5,2) it checks columns 4, 3, 2 and 1 and stops at
            // the first hit: a contact at column 3 gives (3,2). When modelPos.Col is 0 or 1 the
            // loop does not run.
            for (int col = modelPos.Col - 1; 0 < col; col--)
            {
                LadderCellBase inputCell = ladderBlock.GetCell(new GridPos(col, modelPos.Row), false);

                // In a circuit block, any key in FlatGrid.Connected at this position stops the
                // scan, whatever its boolean value, before the cell itself is looked at.
                if (ladderBlock is CircuitBlockGrid &&
                    ((CircuitBlockGrid)ladderBlock).FlatGrid.Connected.ContainsKey(new GridPos(col, modelPos.Row)))
                {
                    variableGridPos = new GridPos(col, modelPos.Row);
                    break;
                }
                if (inputCell != null)
                {
                    // Only a BlankCell whose ForSrcDst flag is set is stepped over; any other
                    // cell, including a plain blank, ends the scan.
                    if (!(inputCell is BlankCell) || !((BlankCell)inputCell).ForSrcDst)
                    {
                        variableGridPos = new GridPos(col, modelPos.Row);
                        break;
                    }
                }
            }
            return variableGridPos;
        }

        /// <summary>
        /// ブロックの行数を取得する
        /// </summary>
        /// <param name="ladderBlock"></param>
        /// <returns></returns>
        protected int GetBlockRowDimension(LadderBlockGrid ladderBlock)
        {
            int rowDimension = 0;

            // POU blocks get extra rows for their public section on top of the grid's own RowSize.
            if (ladderBlock is PouCompositeGrid)
            {
                PouCompositeGrid pouBlock = (PouCompositeGrid)ladderBlock;
                rowDimension = ((LadderBlockGrid)pouBlock).Dimension.RowSize + GetBlockRowForPublicRow(pouBlock);
            }
            else
            {
                rowDimension = ladderBlock.Dimension.RowSize;
            }

            return rowDimension;
        }

        /// <summary>
        /// Pouブロックに含まれるPublic行のブロック行数を取得する。
        /// </summary>
        /// <param name="ladderBlock"></param>
        /// <returns></returns>
        private int GetBlockRowForPublicRow(PouCompositeGrid ladderBlock)
        {
            if (ladderBlock is FunctionBlockCompositeGrid)
            {
                int rowCount = (ladderBlock as FunctionBlockCompositeGrid).FunctionBlock.FunctionBlockDef.Publics.Count;
                // The public section takes at most one row: three publics add 1 row, and none add
                // 0.
                if (1 < rowCount)
                {
                    rowCount = 1;
                }

                return rowCount;
            }
            else if (ladderBlock is FunctionCompositeGrid)
            {
                return 0;
            }

            // A POU grid that is neither a function block nor a function is treated as a
            // programming error.
            throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
        }

        /// <summary>
        /// 変化リストから、表示する行情報を生成
        /// </summary>
        /// <param name="transDictionary"></param>
        /// <param name="ladderBlock"></param>
        /// <param name="transRowtoModelRowDictionary"></param>
        /// <returns></returns>
        private GridModelCommon.AddRowCountInfo DrawViewRow(Dictionary<int, List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>>> transDictionary, LadderBlockGrid ladderBlock, Dictionary<int, int> transRowtoModelRowDictionary)
        {
            GridModelCommon.AddRowCountInfo addRowCountInfo = new GridModelCommon.AddRowCountInfo();

            // The extra rows are asked for in a fixed order: PI statement first (only when
            // m_isStatementVisible is set), then notes, then the MC row. Each helper works on the
            // same transDictionary, and each counter records what was added.
            if (m_isStatementVisible && DrawPIStatementRow(ladderBlock.Id, transDictionary))
            {
                addRowCountInfo.PIStatementRowCount++;
            }

            // Only circuit and POU blocks can have note rows; for other blocks NoteRowCount keeps
            // its default.
            if (ladderBlock is CircuitBlockGrid)
            {
                addRowCountInfo.NoteRowCount = DrawNoteRowForCircuitBlock(ladderBlock.Id, transDictionary, transRowtoModelRowDictionary);
            }
            else if (ladderBlock is PouCompositeGrid)
            {
                addRowCountInfo.NoteRowCount = DrawNoteRowForPouBlock(transDictionary, ladderBlock, transRowtoModelRowDictionary);
            }

            // At most one MC row is counted per block, since DrawMCRow answers with a boolean.
            if (DrawMCRow(transDictionary, ladderBlock))
            {
                addRowCountInfo.MCRowCount++;
            }

            return addRowCountInfo;
        }

        /// <summary>
        /// 指定範囲のViewへのデータの格納情報を作成
        /// </summary>
        /// <param name="transDictionary"></param>
        /// <param name="ladderBlock"></param>
        /// <param name="transRowtoModelRowDictionary"></param>
        /// <param name="addRowCountInfo"></param>
        private void CreateViewModelInfomation(Dictionary<int, List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>>> transDictionary, LadderBlockGrid ladderBlock, Dictionary<int, int> transRowtoModelRowDictionary, GridModelCommon.AddRowCountInfo addRowCountInfo)
        {
            Id blockId = ladderBlock.Id;

            int totalRow = 0;
            // totalRow is the number of display rows once every row is cut into widths of
            // ViewColsWidth.Length, using integer division: with width 10 and rows of 10 and 20
            // tuples it is 3. Rows are read by keys 0 to Count-1, so transDictionary must be keyed
            // contiguously from 0.
            for (int row = 0; row < transDictionary.Count; row++)
            {
                totalRow += transDictionary[row].Count / ViewColsWidth.Length;
            }
            
            int transCol = this.ViewColsWidth.Length;

            int modelCol = 0;
            int modelRow = 0;    

            int transRow = 0;

            //ホールド中のオペランド番号
            int currentHoldOperatorNo = 0;
            int currentOperatorNo = 0;
            //使用済みのオペランド番号
            HashSet<ushort> usedOperators = new HashSet<ushort>();
            //ホールド待ちリスト
            var holdInfoList = new List<Tuple<GridPos, GridPos, int, LadderViewCell.ViewCell>>();

            bool Hold = false;

            // The mapping returned here, not the argument passed in, is what the registration
            // calls below receive.
            transRowtoModelRowDictionary = CreateTransRowtoModelRowDictionary(transDictionary, transRowtoModelRowDictionary, ladderBlock, totalRow, addRowCountInfo);

            // Each entry is a pair of a transDictionary row key and a wrap pass number, already in
            // display order.
            var transOrderList = CreateProcessingOrderList(transDictionary, ladderBlock, addRowCountInfo);

            foreach (var processingData in transOrderList)
            {
                for (int transMaxCol = 0; transMaxCol < transCol; transMaxCol++)
                {
                    //AutoWrapEnable
                    int transOffset = (processingData.Item2 * transCol) + transMaxCol;
                    // The offset selects the tuple for this display column in this pass: with
                    // width 10, pass 1 and column 3 it reads tuple 13 of the row. modelCol is
                    // refreshed only when the offset is inside the row's list.
                    if (transOffset < transDictionary[processingData.Item1].Count)
                    {
                        modelCol = transDictionary[processingData.Item1][transOffset].Item1.Col;
                    }
                    GridPos transSrcModelPos = transDictionary[processingData.Item1][transOffset].Item2;
                    LadderViewCell.ViewCell ladderCell = transDictionary[processingData.Item1][transOffset].Item3;

                    //Translate対象外のBlockか、Translate済みの場合
                    if (!ladderBlock.ConvTarget || ladderBlock.Translated)
                    {
                        // 使用済み判定用のN番号をセットアップ
                        var operatorInfo = SetTrunUpCellOperator(ladderCell, currentHoldOperatorNo, currentOperatorNo);
                        // Cells of blocks that are not conversion targets, or were already
                        // translated, are never held; they only update the running hold and
                        // operator numbers.
                        currentHoldOperatorNo = operatorInfo.Item1;
                        currentOperatorNo = operatorInfo.Item2;

                        Hold = false;
                    }
                    else
                    {
                        // For conversion targets, IsHoldAddition decides whether the cell waits
                        // and also records every operator number it sees in usedOperators, which
                        // is later passed to the hold-wrap step.
                        Hold = IsHoldAddition(ladderCell, ref usedOperators);
                    }

                    if (!Hold)
                    {
                        // Dummy view cells are never registered; they only occupy a slot.
                        if (!(ladderCell is LadderViewCell.DummyViewCell))
                        {
                            // ブロック内の座標をモデル上の座標に変換して辞書に登録
                            AddViewModelInfomation(blockId, new GridPos(modelCol, modelRow), transSrcModelPos, processingData.Item1, ladderCell, transRowtoModelRowDictionary, ladderBlock);
                        }
                        else
                        {
                            // A dummy cell at column 0 cancels the modelRow++ at the end of this
                            // pass, so the pass adds no display row.
                            if (modelCol == 0)
                                modelRow--;
                        }
                    }
                    else
                    {
                        if (!(ladderCell is LadderViewCell.DummyViewCell))
                        {
                            // A held cell keeps the display position it would have had and its
                            // transDictionary row key, so the wrap step can place it later.
                            holdInfoList.Add(System.Tuple.Create(new GridPos(modelCol, modelRow), transSrcModelPos, processingData.Item1, ladderCell));
                        }
                        else
                        {
                            if (modelCol == 0)
                                modelRow--;
                        }
                    }
                }
                modelRow++;
                transRow++;
            }

            //ホールド待ちリストのラッピング対応
            if (0 < holdInfoList.Count)
            {
                // Held cells are placed only after every pass has run, with the complete
                // usedOperators set.
                AddViewModelInfomationHoldWrap(ladderBlock, usedOperators, holdInfoList, transRowtoModelRowDictionary);
            }

            // Emptied once the block is done, so its entries do not carry over into the next call.
            m_complementPreDictionary.Clear();
        }

        /// <summary>
        /// 表示GridModel行の追加用リスト作成。
        /// 作成方法:事前に作成した辞書の行数をもとに以下の処理を行う。
        /// ①変換対象ブロックの場合、表示セルが2段になることからそれに対応する行数を追加用リストに登録する。
        /// ②上記ブロックで表示セルがラッピング対象になった場合、ラッピング対象になったセルを記録しておき、
        ///   最後にそのラッピングが何行目の行で起こったのかを判別し、対象になった行の下に追加用リストに登録する。
        /// </summary>
        /// <param name="transDictionary"></param>
        /// <param name="ladderBlock"></param>
        /// <returns></returns>
        private List<System.Tuple<int, int>> CreateProcessingOrderList(
            Dictionary<int, List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>>> transDictionary,
            LadderBlockGrid ladderBlock,
            GridModelCommon.AddRowCountInfo addRowCountInfo)
        {
            var processingOrderList = new List<System.Tuple<int, int>>();
            // Builds the order in passes: pass n takes the pair (row, n) for every row that still
            // has more than n times ViewColsWidth.Length tuples.
            var rowCount = transDictionary.Count;            
            var baseModelRow = 0;

            var newDstRowCountDictionary = new Dictionary<int, int>();

            Dictionary<int, RowType> rowTypeDictionary = GetRowTypeDictionary(transDictionary);

            // The loop ends after the first pass in which no row had cells left. Example with
            // width 10, row 0 of 10 tuples and row 1 of 25: pass 0 adds (0,0) and (1,0), pass 1
            // adds (1,1), pass 2 adds (1,2), and pass 3 adds nothing and stops.
            bool isNeedDrawRow = true;
            while (isNeedDrawRow)
            {
                isNeedDrawRow = false;
                for (var currentRow = 0; currentRow < rowCount; currentRow++)
                {
                    if (transDictionary[currentRow].Count > baseModelRow * ViewColsWidth.Length)
                    {
                        // Pass 0 appends in row order, and a row with no tuples at all is never
                        // listed.
                        if (0 == baseModelRow)
                        {
                            //1行目は無条件にそのまま追加
                            processingOrderList.Add(new System.Tuple<int, int>(currentRow, baseModelRow));
                        }
                        else
                        {
                            //2行目以降は算出してから追加
                            CreateProcessingOrderListForAutoWrapRow(rowTypeDictionary, ladderBlock, currentRow, baseModelRow, ref processingOrderList, ref newDstRowCountDictionary);
                        }
                        //セルが一つでもあれば処理をやり直す
                        isNeedDrawRow = true;
                    }
                }
                //1回分ループを行ったらビュー用モデルの行数を進める
                baseModelRow++;
            }

            return processingOrderList;
        }

        private void CreateProcessingOrderListForAutoWrapRow(Dictionary<int, RowType> rowTypeDictonary, LadderBlockGrid ladderBlock, int modelRow, int transRow, ref List<Tuple<int, int>> processingOrderList, ref Dictionary<int, int> newDstRowCountDictionary)
        {
            //行数が増えてしまうブロック毎に挿入場所を変える
            var insertPosition = -1;

            // Only circuit blocks compute an insert position; every other block keeps -1 and falls
            // through to the fallbacks below.
            if (ladderBlock is CircuitBlockGrid)
            {
                insertPosition = CalculateProcessingOrderPositionForCircuitBlock(rowTypeDictonary, ladderBlock, modelRow, ref newDstRowCountDictionary);
            }

            //挿入位置が見つかった
            if (0 <= insertPosition)
            {
                // The wrapped pass goes in at the computed index, shifting later entries down.
                processingOrderList.Insert(insertPosition, new System.Tuple<int, int>(modelRow, transRow));                
                return;
            }
            else if (RowType.MCLineRow == rowTypeDictonary[rowTypeDictonary.Count() - 1])
            {
                // 最終行がMC行であれば、最後にMCの行まで遡る。
                int foundEnableRow = rowTypeDictonary.Count() - 1;
                // Looks back from the last row for one that is not an MC row. When one exists, the
                // index becomes the last entry of the order list, so the new pair is inserted just
                // before the current last entry instead of being appended.
                for (; 0 <= foundEnableRow; foundEnableRow--)
                {
                    if (RowType.MCLineRow != rowTypeDictonary[foundEnableRow])
                    {
                        foundEnableRow = processingOrderList.Count() - 1;
                        break;
                    }
                }

                processingOrderList.Insert(foundEnableRow, new System.Tuple<int, int>(modelRow, transRow));
                return;
            }
            //挿入位置が見つからなかった場合は末尾に追加
            else
            {
                // With no computed position and no trailing MC row, the wrapped pass simply goes
                // to the end.
                processingOrderList.Add(new System.Tuple<int, int>(modelRow, transRow));
            }
        }

        /// <summary>
        /// 1行目と2行目の間に挿入場所を見つける。なければそのまま何も行わずに返す
        /// </summary>
        /// <param name="rowTypeDictonary"></param>
        /// <param name="ladderBlock"></param>
        /// <param name="modelRow"></param>
        /// <param name="newDstRowCountDictionary"></param>
        /// <returns></returns>
        private int CalculateProcessingOrderPositionForCircuitBlock(Dictionary<int, RowType> rowTypeDictonary, LadderBlockGrid ladderBlock, int modelRow, ref Dictionary<int, int> newDstRowCountDictionary)
        {
            int returnPosition = 0;
            int dstRowCount = 0;
            // modelRow here is a transDictionary row key; it is turned into a block row so that
            // GetParallelRows can be asked about the block's own rows.
            var unmodifiedRow = TransListModelRowToModelRow(rowTypeDictonary, modelRow);

            List<int> parallelRows = ((CircuitBlockGrid)ladderBlock).GetParallelRows(unmodifiedRow);


            //パラレル対象の行が構築済みのブロックの最下行の場合
            if(parallelRows.Contains(GetBlockRowDimension(ladderBlock) - 1))
            {
                // When the parallel branch reaches the block's last row, -1 lets the caller fall
                // back to its other placement rules.
                return -1;
            }

            // The base position is the summed display width of block rows 0 up to the deepest
            // parallel row; each width is the circuit row plus the note rows in front of it.
            for(int i = 0; i <= parallelRows.Max(); i++)
            {
                returnPosition += ModelRowToTransListModelRowCount(rowTypeDictonary, i);
            }

            // Parallel rows above this one add the rows that follow them and the wrapped passes
            // already placed under them. The row itself only counts one more wrapped pass, so
            // later wraps below it are pushed further down. Example: with parallel rows {0,1},
            // this row 1 and widths 1 and 2, the base is 3, CalculateDstRowCount for row 0 is
            // added, and row 1's counter goes up by one.
            foreach(int parallelRow in parallelRows)
            {
                if(parallelRow < unmodifiedRow)
                {
                    dstRowCount += CalculateDstRowCount(rowTypeDictonary, ladderBlock, parallelRow, newDstRowCountDictionary);
                }
                else if(parallelRow == unmodifiedRow)
                {
                    if(newDstRowCountDictionary.ContainsKey(parallelRow))
                    {
                        newDstRowCountDictionary[parallelRow]++;
                    }
                    else
                    {
                        newDstRowCountDictionary[parallelRow] = 1;
                    }
                }
            }

            return returnPosition + dstRowCount;
        }


        /// <summary>
        /// 変換先行数算出
        /// </summary>
        /// <param name="rowTypeDictonary"></param>
        /// <param name="ladderBlock"></param>
        /// <param name="modelRow"></param>
        /// <param name="newDstRowCountDictionary"></param>
        /// <returns></returns>
        private int CalculateDstRowCount(Dictionary<int, RowType> rowTypeDictonary, LadderBlockGrid ladderBlock, int modelRow, Dictionary<int, int> newDstRowCountDictionary)
        {
            int dstRowCount = 0;

            int parrallelNextRow;
            // GetNextRowIndex gives -1 when there is no next row; then only the recorded wrap
            // count is returned.
            parrallelNextRow = ((CircuitBlockGrid)ladderBlock).GetNextRowIndex(modelRow);

            if (-1 != parrallelNextRow)
            {
                //分割位置計算に用いる為の行数追加
                dstRowCount += ModelRowToTransListModelRowCount(rowTypeDictonary, parrallelNextRow);

                // Walks down from the next row and adds each row's display width while that row
                // still has a connection whose value is true and its column-1 cell is not a
                // DstCell.
                while (true)
                {
                    parrallelNextRow++;

                    //次の行に接続がないか、Dst行なら抜ける。
                    if (0 >= ((CircuitBlockGrid)ladderBlock).FlatGrid.Connected.Where(p => (p.Key.Row == parrallelNextRow) && (p.Value == true)).Count()
                        || ladderBlock.GetCell(new GridPos(1, parrallelNextRow), false) is DstCell)
                    {
                        break;
                    }

                    //分割位置計算に用いる為の行数追加
                    dstRowCount += ModelRowToTransListModelRowCount(rowTypeDictonary, parrallelNextRow);
                }
            }


            // Adds the wrapped passes that CalculateProcessingOrderPositionForCircuitBlock has
            // already inserted under this row.
            if (newDstRowCountDictionary.ContainsKey(modelRow))
            {
                dstRowCount += newDstRowCountDictionary[modelRow];
            }

            return dstRowCount;
        }


        private int TransListModelRowToModelRow(Dictionary<int, RowType> rowTypeDictonary, int transListModelRow)
        {
            var modelRow = 0;
            // Counts the circuit rows at or above the given key, minus one, giving the index of
            // the circuit row the key belongs to. A note row is attributed to the circuit row
            // after it: for types Circuit, Note, Circuit, key 0 maps to 0, key 1 to 1 and key 2 to
            // 1.
            modelRow = rowTypeDictonary.Where(p => p.Key <= transListModelRow && p.Value == RowType.CircuitRow).Count() - 1;
            if(rowTypeDictonary[transListModelRow] == RowType.NoteRow)
            {
                modelRow++;
            }
            return modelRow;
        }

        /// <summary>
        /// あるRowのTransListモデル座標での本来の幅を算出する
        /// 例１：0,1:(0->1),2,3
        ///     : 0:0,1:0,2:1,3:1
        ///     : 0はCircuitが幅１(1行分)、1はナシが幅0、2はCircuitが幅１、3はナシが幅０
        /// 例２：0,1:(2),2:(0->1),3,4
        ///     : 0:0,1:1,2:1,3:2,4:2
        ///     : 1はCircuitが幅2(2行分)
        /// </summary>
        /// <param name="rowTypeDictonary"></param>
        /// <param name="modelRow"></param>
        /// <returns></returns>
        private int ModelRowToTransListModelRowCount(Dictionary<int, RowType> rowTypeDictonary, int modelRow)
        {
            int transListModelRow = 0;
            int circuitBlockRow = 0;
            int noteRowCount = 0;

            // Note and PI statement rows count toward the circuit row that follows them, and
            // reaching a circuit row resets the count.
            foreach(var rowType in rowTypeDictonary.OrderBy(p => p.Key))
            {
                if(rowType.Value == RowType.CircuitRow)
                {
                    if(circuitBlockRow == modelRow)
                    {
                        break;
                    }
                    else
                    {
                        circuitBlockRow++;
                        noteRowCount = 0;
                    }
                }
                else if(rowType.Value == RowType.NoteRow || rowType.Value == RowType.PIStatementRow)
                {
                    noteRowCount++;
                }

                transListModelRow++;
            }

            // A loop that never broke means the requested circuit row does not exist, so its width
            // is 0.
            if (transListModelRow == rowTypeDictonary.Count)
            {
                return 0;
            }

            // Example: for types Circuit, Note, Circuit, Unknown, row 0 gives 1, row 1 gives 2
            // (its circuit row plus the note before it) and row 2 gives 0.
            return 1 + noteRowCount;
        }

        private Dictionary<int, RowType> GetRowTypeDictionary(Dictionary<int, List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>>> transDictionary)
        {
            var rowTypeDictonary = new Dictionary<int, RowType>();

            foreach (var row in transDictionary)
            {
                // A row is a circuit row as soon as any tuple has a real source position; (-1,-1)
                // marks cells with no block source.
                if(row.Value.Exists(p => !p.Item2.IsPos(-1, -1)))
                {
                    rowTypeDictonary[row.Key] = RowType.CircuitRow;
                }
                else
                {
                    // The first note, PI statement or MC nest cell in the row decides its type. A
                    // row with none of them, including an empty row, is unknown.
                    var cell = row.Value.Select(p => p.Item3).FirstOrDefault(c => (c is LadderViewCell.NoteViewCell) || (c is LadderViewCell.PIStatementViewCell) || (c is LadderViewCell.McNestNoViewCell));
                    if (cell is LadderViewCell.NoteViewCell)
                    {
                        rowTypeDictonary[row.Key] = RowType.NoteRow;
                    }
                    else if (cell is LadderViewCell.PIStatementViewCell)
                    {
                        rowTypeDictonary[row.Key] = RowType.PIStatementRow;
                    }
                    else if (cell is LadderViewCell.McNestNoViewCell)
                    {
                        rowTypeDictonary[row.Key] = RowType.MCLineRow;
                    }
                    else
                    {
                        rowTypeDictonary[row.Key] = RowType.UnknownRow;
                    }
                }
            }

            return rowTypeDictonary;
        }


        /// <summary>
        /// ホールドした加算命令があるかをチェックし、加算命令を行わないか設定する
        /// </summary>
        /// <param name="ladderCell"></param>
        /// <param name="usedOperators"></param>
        /// <returns></returns>
        private bool IsHoldAddition(LadderViewCell.ViewCell ladderCell, ref HashSet<ushort> usedOperators)
        {
            ushort addOperator;
            if (ladderCell is SrcViewCell)
            {
                if (!string.IsNullOrEmpty(((SrcViewCell)ladderCell).Operator))
                {
                    // The characters after the first are parsed as a ushort, so an operator "A12"
                    // records 12. If parsing fails, TryParse leaves 0, and 0 is recorded.
                    ushort.TryParse(((SrcViewCell)ladderCell).Operator.Substring(1), out addOperator);
                    usedOperators.Add(addOperator);
                }
                else
                {
                    // An empty or null operator means the cell waits for the hold-wrap step.
                    return true;
                }
            }
            else if (ladderCell is DstViewCell)
            {
                if (!string.IsNullOrEmpty(((DstViewCell)ladderCell).Operator))
                {
                    ushort.TryParse(((DstViewCell)ladderCell).Operator.Substring(1), out addOperator);
                    usedOperators.Add(addOperator);
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

    }
}
