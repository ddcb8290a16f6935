/*
 * Works out where a new ladder element or row goes in a block's model grid, and reshapes the model
 * around that spot, through the shared m_ladderViewModel and its LadderModel.
 * GetCreateCircuitCellPos turns a view position into a model position, or uses a complement
 * position when the view position does not map. Coil entries are then placed after the row's
 * existing coil group, shifted for their argument count. Entries with arguments move any existing
 * coil cells to the right, behind a horizontal line. Row predicates decide where the cursor may
 * stop and where rows may be inserted; row insertion either repeats model InsertRow calls or
 * extends and equalises a Pou block's input and output argument grids.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using Mileria.GXW3.Domain.Managed.Grid;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
    using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

    #endregion

    /// <summary>
    /// ラダーモデラー
    /// </summary>
    internal partial class LadderModeler
    {
        #region Method
        #region LadderModeler Predicate
        /// <summary>
        /// 上の行で変数名と演算子が同じ行を検索し、見つけた行を返す
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">比較ビュー位置</param>
        /// <param name="dstOperator">演算子</param>
        /// <returns>上の行に同じ変数名があれば１つ上の行、なければ比較行を返す</returns>
        private int GetPrevRow(Id blockID, GridPos viewPos, string dstOperator)
        {
            GridPos chkPos = null;
            SrcViewCell srcViewCell = null;
            // Only the last view column is read; a SrcViewCell there carries the operator that a
            // wrapped DstViewCell is matched against.
            int viewCol = this.TotalColCount - 1;
            // Scans upward and stops at the nearest match: with viewPos.Row 7 and matches on rows
            // 2 and 5, the result is 5. Returning viewPos.Row means no row above matched, which
            // GetModelColCount treats as the end of the wrap chain.
            for (int chkRow = viewPos.Row - 1; 0 <= chkRow; chkRow--)
            {
                chkPos = new GridPos(viewCol, chkRow);
                srcViewCell = this.m_ladderViewModel.GetCell(blockID, chkPos) as SrcViewCell;

                if (srcViewCell != null && srcViewCell.Operator.Equals(dstOperator))
                {
                    return chkRow;
                }
            }

            return viewPos.Row;
        }

        /// <summary>
        /// ファンクションブロック、特殊出力の回り込みも含めた有効列数を取得する
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">選択位置</param>
        /// <returns>有効列数</returns>
        private int GetModelColCount(Id blockID, GridPos viewPos)
        {
            // colCount counts the wrapped rows that lead into the starting row, each found by
            // following operators upward.
            int colCount = 0;
            bool isExitLoop = false;
            // The walk starts at column PointerGridGeometry.ColSize on the row of viewPos, and
            // only the cell in that column decides whether the chain continues.
            int viewCol = GridModelCommon.PointerGridGeometry.ColSize;
            int viewRow = viewPos.Row;

            while (!isExitLoop)
            {
                GridPos actviewPos = new GridPos(viewCol, viewRow);
                ViewCell actviewCell = this.m_ladderViewModel.GetCell(blockID, actviewPos);

                // 回り込み行数を取得する
                if (actviewCell is DstViewCell)
                {
                    // 回り込み行の場合は回り込み行数を加算し、次の行をチェックする
                    if (!this.m_ladderViewModel.IsAutomaticWrapView(blockID, actviewPos))
                    {
                        // A DstViewCell that is not an automatic wrap ends the walk, just as a
                        // non-destination cell does.
                        break;
                    }

                    // The row above whose last-column SrcViewCell has the same operator is the row
                    // this one continues from, and it becomes the next row examined.
                    int nextRow = this.GetPrevRow(blockID, actviewPos, (actviewCell as DstViewCell).Operator);
                    // No row above matched, so the chain has no further predecessor and the
                    // current count is final.
                    if (nextRow == viewRow)
                    {
                        isExitLoop = true;
                    }
                    else
                    {
                        viewRow = nextRow;
                        colCount++;
                    }
                }
                else
                {
                    isExitLoop = true;
                }
            }
            // Each wrapped row adds TotalColCount - ColSize - 2 model columns. With TotalColCount
            // 14, ColSize 1, one wrapped row and viewPos.Col 5, the result is 11 + 1 + 5 - 1 = 16;
            // with no wrapped rows it is 5.
            return (this.TotalColCount - GridModelCommon.PointerGridGeometry.ColSize - 2) * colCount + 1 + viewPos.Col - GridModelCommon.PointerGridGeometry.ColSize;
        }

        /// <summary>
        /// ラダーモデルにおけるコイル系命令の挿入位置を取得してくる。
        /// 指定された位置から行を取得してきて、コイル系命令を見つけたらその位置を返す。
        /// 現状Pouやファンクションはコイル系命令を使用できないので、ファンクションブロックの場合は、指定された位置を返してくる。
        /// </summary>
        /// <param name="blockId">ブロックＩＤ</param>
        /// <param name="modelPos">探索開始位置</param>
        /// <param name="isCoil">コイルならtrue. それ以外ならfalse</param>
        /// <returns>コイル系命令の挿入位置</returns>
        internal GridPos GetCoilsCellPosition(Id blockId, GridPos modelPos, bool isCoil)
        {
            // ファンクションブロック、またはPouブロックの場合は、探索開始位置を返す

            if (!(this.m_ladderViewModel.LadderModel.GetLadderBlock(blockId) is CircuitBlockGrid))
            {
                // Blocks that are not CircuitBlockGrid get no search, and the start position is
                // returned as is.
                return modelPos;
            }

            // 行の最後尾列番号+1列番号を取得する（要素が格納されていない場所の特定のため）
            int maxCol = (this.m_ladderViewModel.LadderModel.GetLadderBlock(blockId) as CircuitBlockGrid).FlatGridEditor.MaxColInRow(modelPos.Row) + 1;

            // 探索開始位置の方が右にある場合は、探索開始位置を返す
            if (maxCol < modelPos.Col)
            {
                // maxCol is one past the last occupied column of the row. A start further right
                // than that is already in empty space.
                return modelPos;
            }

            // The scan includes maxCol itself, so a trailing SrcCell one column past the last
            // occupied one can still be found.
            for (int col = modelPos.Col; col <= maxCol; col++)
            {
                LadderCellBase cell = this.m_ladderViewModel.LadderModel.GetCell(blockId, new GridPos(col, modelPos.Row));
                // The first coil cell at or right of the start decides the result; cells to its
                // right are not examined.
                if (this.IsCoilsCell(cell))
                {
                    // コイル系命令のみ含んでいる場合はここで返ってくる
                    return new GridPos(col, modelPos.Row);
                }

                if (cell is ArgumentCell)
                {
                    // Argument cells sit just right of their command: an ArgumentCell with Offset
                    // 2 at column 9 points back to the command at column 6. The returned position
                    // can therefore lie left of modelPos.
                    GridPos cmdPos = new GridPos(col - (cell as ArgumentCell).Offset - 1, modelPos.Row);
                    // Expects the cell found this way to be a CommandCell; any other type gives
                    // null from the as-cast, and reading Element then throws.
                    if (((this.m_ladderViewModel.LadderModel.GetCell(blockId, cmdPos)) as CommandCell).Element.IsCoil)
                    {
                        // コマンドセルの一つ前に命令/変数/定数/修飾子が登録されている命令のみ含んでいる場合はここで返ってくる
                        return cmdPos;
                    }
                }

                if (cell is SrcCell)
                {
                    // A SrcCell counts only at maxCol. If none of the three cases matches, the
                    // position one column further right (maxCol + 1) is returned.
                    if (maxCol == col)
                    {
                        // 接続のみが存在する場合はここで返ってくる
                        return new GridPos(maxCol, modelPos.Row);
                    }
                }
            }

            // 見つからない場合は行の最後尾列番号+1を返す
            return new GridPos(maxCol + 1, modelPos.Row);
        }

        /// <summary>
        /// コイルに属する各要素の挿入位置を求める
        /// </summary>
        /// <param name="blockId">ブロックＩＤ</param>
        /// <param name="modelPos">モデル位置</param>
        /// <param name="argCount">引数の数</param>
        /// <returns>コイルに属する各要素の挿入位置</returns>
        internal GridPos RegistCoilsCellPosition(Id blockId, GridPos modelPos, int argCount)
        {
            // ファンクションブロック、またはPouブロックの場合は、"modelPos"を返す（処理を飛ばす）
            if (!(this.m_ladderViewModel.LadderModel.GetLadderBlock(blockId) is CircuitBlockGrid))
            {
                // Only circuit blocks are adjusted, so function and Pou blocks keep the given
                // position.
                return modelPos;
            }

            // The cell at the chosen position determines how many arguments already fit there.
            LadderCellBase specifiedCell = this.m_ladderViewModel.LadderModel.GetCell(blockId, modelPos);

            // カーソル位置のセルの最大配置可能引数を取得する
            int specifiedCellMaxArgCount = 0;
            // An existing command offers its own argument slots.
            if (specifiedCell is CommandCell)
            {
                specifiedCellMaxArgCount = (specifiedCell as CommandCell).ArgumentCount;
            }
            else
            {
                // 接続線のみセルの場合
                if (argCount != 0)
                {
                    // An empty or connection-only cell offers every column up to the right edge.
                    // For example, TotalColCount 14, ColSize 1 and column 5 give 8. When argCount
                    // is 0 the value stays 0, so the condition below is false and no shift
                    // happens.
                    specifiedCellMaxArgCount = this.TotalColCount - GridModelCommon.PointerGridGeometry.ColSize - modelPos.Col;
                }
            }

            // The result is modelPos.Col - shiftCount, so a positive shift moves left and a
            // negative one moves right.
            int shiftCount = 0;
            // Shifts when more arguments are needed than fit and the move would keep the column
            // above 0, or when fewer are needed than the cell offers. Equal counts leave the
            // position unchanged.
            if (((argCount > specifiedCellMaxArgCount) && (0 < (modelPos.Col - (argCount - specifiedCellMaxArgCount))))
                || (argCount < specifiedCellMaxArgCount))
            {
                // With fewer arguments the value is negative. ArgumentCount 3, argCount 1 and
                // column 10 give -2, so the result is column 12.
                shiftCount = argCount - specifiedCellMaxArgCount;

                // 引数の数に応じてX方向にセルの挿入位置をずらす値を取得する
                if (0 < shiftCount)
                {
                    // A leftward shift is capped by the free columns found to the left. Needing 2
                    // at column 10 with only column 9 free yields column 9.
                    shiftCount = this.LeftShiftCoilsCellPosition(blockId, modelPos, shiftCount);
                }
            }

            return new GridPos(modelPos.Col - shiftCount, modelPos.Row);
        }

        /// <summary>
        /// 引数の数に応じて座標を左にずらしたX座標を求める。
        /// ずらす値は最大で「引数の数 - 現在のセルに設定できる引数の数」
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <param name="modelPos">モデル位置</param>
        /// <param name="shiftCount">ずらす列数</param>
        /// <returns>ずらすことのできる列数</returns>
        private int LeftShiftCoilsCellPosition(Id blockId, GridPos modelPos, int shiftCount)
        {
            // The count stops at the first column that cannot be taken over, so only free columns
            // that touch the start column are counted.
            int possibleShiftCount = 0;
            // Visits at most shiftCount columns, from modelPos.Col - 1 leftward. For column 10 and
            // shiftCount 2, these are columns 9 and 8.
            for (int col = modelPos.Col - 1; modelPos.Col - shiftCount - 1 < col; col--)
            {
                LadderCellBase cell = this.m_ladderViewModel.LadderModel.GetCell(blockId, new GridPos(col, modelPos.Row));

                // Only blank and horizontal-line cells can be taken over. Any other element ends
                // the leftward growth.
                if (cell is BlankCell || cell is HLineCell)
                {
                    // 一つ左にあるセルを基準に入力マスのConnectedフラグを判定する
                    if (!this.m_ladderViewModel.LadderModel.GetLadderBlock(blockId).IsConnected(new GridPos(col + 1 , modelPos.Row)))
                    {
                        // The Connected flag is read one column to the right of the candidate. A
                        // column whose right neighbour is not marked connected can be taken over.
                        possibleShiftCount++;
                    }
                    else
                    {
                        // A connected neighbour means the line is joined there, so columns further
                        // left are not counted.
                        break;
                    }
                }
                else
                {
                    // 上記セル以外は接続を分断するわけではないので
                    break;
                }
            }

            return possibleShiftCount;
        }

        /// <summary>
        /// データ挿入位置を取得する（オフラインラダーモデラー専用）
        /// </summary>
        /// <param name="blockId">ブロックＩＤ</param>
        /// <param name="viewPos">選択位置</param>
        /// <param name="isCoil">コイルならtrue. それ以外ならfalse</param>
        /// <param name="argCount">引数の数</param>
        /// <param name="updateBlock">ブロックを更新するならtrue. それ以外ならfalse</param>
        /// <returns>データ挿入位置</returns>
        internal GridPos GetCreateCircuitCellPos(Id blockId, GridPos viewPos, bool isCoil = false, int argCount = 0, bool updateBlock = true)
        {
            // A result of (-1, -1) means the view position has no direct cell in the model.
            GridPos blockPos = this.m_ladderViewModel.ConvertToModelPos(blockId, viewPos);

            // 仮の座標系であるかを取得する
            if (blockPos.IsPos(-1, -1))
            {
                // Unmapped positions go through GetComplementPos, which throws when no complement
                // position exists either.
                return this.GetCreateCircuitCellPosByComplementPos(blockId, viewPos, isCoil, argCount, updateBlock);
            }

            // The converted model position is passed on so it is not converted again.
            return this.GetCreateCircuitCellPosByActualPos(blockId, viewPos, isCoil, argCount, updateBlock, blockPos);
        }

        /// <summary>
        /// 仮の座標系を用いて挿入位置を取得する
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <param name="viewPos">選択位置</param>
        /// <param name="isCoil">コイルならtrue. それ以外ならfalse</param>
        /// <param name="argCount">引数の数</param>
        /// <param name="updateBlock">ブロックを更新するならtrue. それ以外ならfalse</param>
        /// <returns>挿入位置</returns>
        private GridPos GetCreateCircuitCellPosByComplementPos(Id blockId, GridPos viewPos, bool isCoil, int argCount, bool updateBlock)
        {
            // The second position of the tuple is where edits are applied. Only the column of the
            // first position is used, to size the horizontal line.
            Tuple<GridPos, GridPos> complementCellPosition = this.m_ladderViewModel.GetComplementPos(blockId, viewPos);

            // A null complement means the position cannot be placed in the flat grid at all.
            if (complementCellPosition != null)
            {
                // Non-coil entries make room for their arguments and move any existing coil group
                // to the right.
                if (!isCoil)
                {
                    // コイル以外の処理
                    List<LadderCellBase> cells = new List<LadderCellBase>();
                    // The column count covering wrapped rows, plus the arguments, gives the model
                    // column just past the new arguments.
                    int tempModelCol = this.GetModelColCount(blockId, viewPos) + argCount;
                    // The coil cells are collected before DeleteCoilCells removes them, so that
                    // SetCoilCell can put the same cells back further right.
                    this.GetCoilCell(this.m_ladderViewModel, blockId, complementCellPosition.Item2, cells);
                    this.DeleteCoilCells(blockId, complementCellPosition.Item2, updateBlock);
                    // This is a column count, despite its name: the number of columns the
                    // horizontal line must cover up to the new coil position.
                    int tempRow = tempModelCol - complementCellPosition.Item1.Col;
                    this.AddCellHLine(blockId, complementCellPosition.Item2, tempRow, updateBlock);
                    // Rows without coil cells only get the horizontal line.
                    if (0 < cells.Count)
                    {
                        // The collected coil cells are re-placed right after the line.
                        this.SetCoilCell(blockId, new GridPos(complementCellPosition.Item2.Col + tempRow, complementCellPosition.Item2.Row), cells, updateBlock);
                    }

                    // Returns the column before the arguments, which is where the new element
                    // itself starts.
                    return new GridPos(tempModelCol - argCount, complementCellPosition.Item2.Row);
                }
                else
                {
                    // コイルの処理
                    GridPos getModelPosForCoil = this.GetCoilsCellPosition(blockId, complementCellPosition.Item2, isCoil);
                    // The coil goes after the existing coil group and is then shifted for its
                    // argument count.
                    getModelPosForCoil = this.RegistCoilsCellPosition(blockId, getModelPosForCoil, argCount);
                    // Old coil cells are removed from the complement position onward before the
                    // gap is filled with a line.
                    this.DeleteCoilCells(blockId, complementCellPosition.Item2, updateBlock);
                    // The line spans from the complement column up to the coil column; a zero or
                    // negative span adds the value as given.
                    this.AddCellHLine(blockId, complementCellPosition.Item2, getModelPosForCoil.Col - complementCellPosition.Item2.Col, updateBlock);
                    int colSize = this.m_ladderViewModel.LadderModel.GetLadderBlock(blockId).Dimension.ColSize;
                    // Clears Connected on every column right of the complement position up to the
                    // block width.
                    this.SetConnectedOffForCoilRegist(blockId, complementCellPosition.Item2, colSize - complementCellPosition.Item2.Col);
                    // Recomputed after the edits, because deleting cells and drawing the line can
                    // change what RegistCoilsCellPosition finds at that position.
                    return this.RegistCoilsCellPosition(blockId, getModelPosForCoil, argCount);
                }
            }
            else
            {
                // 仮想座標系に変換できなかった場合
                // 逆変換してみた内容をフラットグリッドにはめ込めない場合はここにくる
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
        }

        /// <summary>
        /// 実座標を用いて挿入位置を取得する
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <param name="viewPos">選択位置</param>
        /// <param name="isCoil">コイルならtrue. それ以外ならfalse</param>
        /// <param name="argCount">引数の数</param>
        /// <param name="updateBlock">ブロックを更新するならtrue. それ以外ならfalse</param>
        /// <param name="modelPos">モデル位置</param>
        /// <returns>挿入位置</returns>
        private GridPos GetCreateCircuitCellPosByActualPos(Id blockId, GridPos viewPos, bool isCoil, int argCount, bool updateBlock, GridPos modelPos)
        {
            // Coil entries follow the same steps as in the complement path, but start from the
            // mapped model position.
            if (isCoil)
            {
                // コイルの処理
                GridPos getModelPosForCoil = this.GetCoilsCellPosition(blockId, modelPos, isCoil);
                // The shifted position is taken before deletion so that DeleteCoilCells starts
                // from the final coil column.
                getModelPosForCoil = this.RegistCoilsCellPosition(blockId, getModelPosForCoil, argCount);
                this.DeleteCoilCells(blockId, getModelPosForCoil, updateBlock);
                // The line starts at the selected column, so the gap between selection and coil is
                // closed.
                this.AddCellHLine(blockId, modelPos, getModelPosForCoil.Col - modelPos.Col, updateBlock);

                // Exact type comparison: only an InsertModeLadderModeler instance itself takes
                // this branch, not a subclass.
                if (this.GetType() == typeof(InsertModeLadderModeler))
                {
                    // 挿入できる命令はファンクションのみなのでそれ以外はavoid
                    LadderBlockGrid tempBlock = this.m_ladderViewModel.LadderModel.GetLadderBlock(blockId);
                    // In insert mode, Connected flags are cleared only for function block and
                    // function composite blocks; other blocks keep theirs.
                    if (tempBlock is FunctionBlockCompositeGrid || tempBlock is FunctionCompositeGrid)
                    {
                        int colSize = this.m_ladderViewModel.LadderModel.GetLadderBlock(blockId).Dimension.ColSize;
                        this.SetConnectedOffForCoilRegist(blockId, modelPos, colSize - modelPos.Col);
                    }
                }
                else
                {
                    // Outside insert mode, flags are cleared on every column right of modelPos up
                    // to the block width.
                    int colSize = this.m_ladderViewModel.LadderModel.GetLadderBlock(blockId).Dimension.ColSize;
                    this.SetConnectedOffForCoilRegist(blockId, modelPos, colSize - modelPos.Col);
                }

                // Recomputed for the same reason as in the complement path: the edits above can
                // change the result.
                return this.RegistCoilsCellPosition(blockId, getModelPosForCoil, argCount);
            }
            else
            {
                // コイル以外の処理
                if (argCount != 0)
                {
                    // 引数が０以外であれば実行する。
                    List<LadderCellBase> cells = new List<LadderCellBase>();
                    // Same target column as the complement path: the column count of the wrapped
                    // rows plus the argument count.
                    int tempModelCol = this.GetModelColCount(blockId, viewPos) + argCount;
                    GridPos coilStartPosition = this.GetCoilsCellPosition(blockId, modelPos, isCoil);

                    // コイル系命令がない場合HLineを引く必要がない
                    this.GetCoilCell(this.m_ladderViewModel, blockId, coilStartPosition, cells);
                    // Coils are moved only if some exist and their group starts at or left of the
                    // selected column; otherwise the row is left untouched.
                    if (0 < cells.Count && modelPos.Col >= coilStartPosition.Col)
                    {
                        this.DeleteCoilCells(blockId, coilStartPosition, updateBlock);
                        // One more column than in the complement path, because the span here is
                        // measured from modelPos itself.
                        int tempRow = tempModelCol - modelPos.Col + 1;
                        this.AddCellHLine(blockId, modelPos, tempRow, updateBlock);
                        // Math.Max keeps the re-placed coils from landing left of their original
                        // start.
                        GridPos temppos = new GridPos(Math.Max(modelPos.Col + tempRow, coilStartPosition.Col), modelPos.Row);
                        this.SetCoilCell(blockId, temppos, cells, updateBlock);
                    }

                    // The returned column is where the element goes, just before its argument
                    // columns.
                    return new GridPos(tempModelCol - argCount, modelPos.Row);
                }

                // Without arguments, no cells are moved and the plain converted position is
                // returned.
                return this.m_ladderViewModel.ConvertToModelPos(blockId, viewPos);
            }
        }

        /// <summary>
        /// コイルセットのマスのConnectedをオフに設定するのみ
        /// </summary>
        /// <param name="blockID"> BlockID</param>
        /// <param name="modelPos"> モデル位置</param>
        /// <param name="count"> 包含列数</param>
        internal void SetConnectedOffForCoilRegist(Id blockID, GridPos modelPos, int count)
        {
            // Runs count - 1 times starting one column right of modelPos, so modelPos itself is
            // never changed. For count 4 at column 5, columns 6 to 8 are cleared; a count of 1 or
            // less does nothing.
            for (int index = 0; index < count - 1; index++)
            {
                GridPos dest = new GridPos(modelPos.Col + 1 + index, modelPos.Row);
                this.m_ladderViewModel.LadderModel.SetConnected(blockID, dest, false);
            }
        }

        /// <summary>
        /// カーソルを移動できない行を飛ばして、次に移動するビュー位置を取得する
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <param name="viewPos">選択位置</param>
        /// <param name="direction">探索方向</param>
        /// <param name="startRow">探索開始行</param>
        /// <returns>修正後選択位置</returns>
        private GridPos GetNextViewPosToSkipUneditableCell(Id blockId, GridPos viewPos, Direction direction, int startRow)
        {
            // If the first step is refused, viewPos is returned unchanged.
            GridPos ret = viewPos;
            // startRow is an offset added to the current row before stepping, so the first cell
            // examined is one step beyond viewPos.Row + startRow.
            int row = viewPos.Row + startRow;

            ViewCell cell;
            do
            {
                // 探索方向が"上（UP）"の場合
                if (Direction.UP == direction)
                {
                    // Stops at row 0. The last position reached is returned even if its cell would
                    // otherwise be skipped.
                    if (0 >= row)
                    {
                        // マイナスにしないように対応する
                        break;
                    }
                    else
                    {
                        // Only UP and DOWN change the row. For any other direction, ret stays
                        // viewPos and the loop condition is tested on that cell.
                        ret = new GridPos(viewPos.Col, --row);
                    }
                }

                // 探索方向が"下（DOWN）"の場合
                else if (Direction.DOWN == direction)
                {
                    // 下にブロック数分の行が無ければ
                    // カーソル移動を中止する
                    if (this.m_ladderViewModel.GetLadderBlockRowCount(blockId) - 1 <= row)
                    {
                        // Stops at the last row of the block, counted by GetLadderBlockRowCount.
                        break;
                    }
                    else
                    {
                        // Moves down one row; the cell there is tested next.
                        ret = new GridPos(viewPos.Col, ++row);
                    }
                }

                // The cell at the new position decides whether the search continues.
                cell = this.m_ladderViewModel.GetCell(blockId, ret);
            }
            // Uneditable, edit-disabled and note cells are skipped. For example, from row 5 moving
            // up past a note on row 4, the result is row 3 if row 3 is editable.
            while (cell.IsUnEditable ||
                   cell is DisableEditViewCell ||
                   cell is NoteViewCell);
            // This is the first editable row in the direction, or the last row reached before
            // hitting an edge.
            return ret;
        }

        /// <summary>
        /// 指定行から先頭行までの間に行削除できる行がなければTrue
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <param name="viewPos">指定行</param>
        /// <returns>行削除できる行がなければTrue</returns>
        private bool IsHeadPos(Id blockId, GridPos viewPos)
        {
            bool ret = false;
            // The index is decremented inside the body, so each row above viewPos is checked once.
            // A negative start row skips the loop and gives false.
            for (int index = viewPos.Row; 0 <= index; )
            {
                if (index == 0)
                {
                    // Reaching row 0 means every row above the start was uneditable, edit-disabled
                    // or a note. Row 0 itself also gives true.
                    ret = true;
                    break;
                }

                // The check begins with the row just above the given row.
                index--;

                // 指定行から先頭行までの間に行削除できる行がなければTrue
                GridPos temp = new GridPos(viewPos.Col, index);
                ViewCell viewCell = this.m_ladderViewModel.GetCell(blockId, temp);
                // Any editable row above means the position is not the head, and the result stays
                // false.
                if (!viewCell.IsUnEditable && !(viewCell is DisableEditViewCell) && !(viewCell is NoteViewCell))
                {
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// 指定行に行挿入不可なら false
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewRow">指定行</param>
        /// <returns>行挿入可ならtrue</returns>
        private bool CanInsertRow(Id blockID, int viewRow)
        {
            bool ret = true;

            // Pou composite blocks use their own rule based on the statement and PI rows.
            if (this.m_ladderViewModel.LadderModel.GetLadderBlock(blockID) is PouCompositeGrid)
            {
                // PouCompositeBlockの場合は、
                // PI行、PO行が存在していると行挿入は不可
                ret = this.CanInsertRowForPouBlock(blockID, viewRow);
            }
            else
            {
                // Row 0 of other blocks never accepts an insertion.
                if (viewRow == 0)
                {
                    // 先頭行 ・・・ 行挿入不可
                    ret = false;
                }
                else if (viewRow == 1)
                {
                    // 先頭行に次行のノート行が存在している場合・・・ 行挿入不可
                    if (this.IsNoteViewCell(blockID, new GridPos(GridModelCommon.PointerGridGeometry.ColSize, (viewRow - 1)), true)
                        || this.IsStatementViewCell(blockID, new GridPos(GridModelCommon.PointerGridGeometry.ColSize, (viewRow - 1))))
                    {
                        // Row 1 is refused when row 0 holds a note or the statement, read at
                        // column PointerGridGeometry.ColSize.
                        ret = false;
                    }
                }
                else if (viewRow == 2
                    && this.IsStatementViewCell(blockID, new GridPos(GridModelCommon.PointerGridGeometry.ColSize, (viewRow - 2)))
                    && this.IsNoteViewCell(blockID, new GridPos(GridModelCommon.PointerGridGeometry.ColSize, (viewRow - 1)), true))
                {
                    // Row 2 is refused only when row 0 is the statement and row 1 is a note. Every
                    // other row is allowed.
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// PouCompositeBlockに対して、指定行に行挿入可ならTrue
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <param name="viewRow">指定行</param>
        /// <returns>行挿入可ならtrue</returns>
        private bool CanInsertRowForPouBlock(Id blockId, int viewRow)
        {
            bool ret = true;

            // Row 0 and the statement row below it are reserved; a PI row raises the first free
            // row to 2.
            int minViewRow = 1;   // Statement行
            if (this.m_ladderViewModel.HasPIStatementRow(blockId))
            {
                // PI行がある場合
                minViewRow++;
            }

            // With a PI row, rows 0 and 1 give false and row 2 is the first allowed.
            if (minViewRow > viewRow)
            {
                // 指定行がOutgridと同じ高さに設定された行
                // または指定行がInGridsと同じ高さに設定された行
                // let the caller constract the error.
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 行挿入
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewRow">指定行位置</param>
        /// <param name="rowCount">行数</param>
        private void InsertRowsToCircuitBlock(Id blockID, int viewRow, int rowCount)
        {
            // A note row is replaced by the row below it, so that insertion lands on the circuit
            // under the notes. The column used is one right of PointerGridGeometry.ColSize.
            GridPos modelPos = null;

            // 指定行がノート（複数のノート行）の場合は、ノート行の下にできたCircuit最上行の処理になってしまうので、
            if (this.IsNoteViewCell(blockID, new GridPos(GridModelCommon.PointerGridGeometry.ColSize, viewRow), true))
            {
                // ノートViewCellで、指定行が1つ下の行でのモデル位置の取得に変更する
                modelPos = this.GetCreateCircuitCellPos(blockID, new GridPos(GridModelCommon.PointerGridGeometry.ColSize + 1, (viewRow + 1)), false, 0, true);
            }
            else
            {
                // 指定行がステートメント及びラダーの場合は、指定行をモデル位置の取得
                modelPos = this.GetCreateCircuitCellPos(blockID, new GridPos(GridModelCommon.PointerGridGeometry.ColSize + 1, viewRow), false, 0, true);
            }

            // Rows are inserted in the model only if either the model or the view row is below the
            // top.
            if (modelPos.Row > 0 || viewRow > 0)
            {
                // Every insertion uses the same model position, so rowCount rows end up at that
                // spot.
                for (int index = 1; index <= rowCount; index++)
                {
                    this.InsertRow(this.m_ladderViewModel.LadderModel, blockID, modelPos);
                }
            }
            else
            {
                // 新規入力時の位置から、一番上の行に行挿入しようとした場合、新規入力時と同様の処理を行う
                blockID = this.InsertCircuitBlock(blockID, rowCount, -1, -1, false);
            }

            // blockID may have been replaced by InsertCircuitBlock, so the not-translated flag
            // goes to the block that now holds the rows.
            this.m_ladderViewModel.LadderModel.SetTranslatedBlock(blockID, false);
        }

        /// <summary>
        /// PouCompositeブロック内にある、Inputsグリッドへの行挿入
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <param name="viewRow">指定行</param>
        /// <param name="rowCount">行数</param>
        private void InsertRowsToPouBlock(Id blockId, int viewRow, int rowCount)
        {
            // preArgGridRow receives the argument-grid row reported by each
            // GetPouCompositeArgGridByViewPos call below.
            int preArgGridRow = 0;
            bool isResult = false;
            // Geometry built from TotalColCount supplies the view columns of the input and output
            // argument grids.
            FlatGridGeometry gridGeometry = new FlatGridGeometry(this.TotalColCount);
            ArgGrid preArgGrid;

            // Pouブロックへのキャスト
            PouCompositeGrid pou = (PouCompositeGrid)this.m_ladderViewModel.LadderModel.GetLadderBlock(blockId);

            // Inputs、Outputsのグリッド数を格納
            int inArgGridCount = 0;
            // Despite their names, inArgGridCount holds the larger of the two grid counts and
            // outArgGridCount the smaller one.
            int outArgGridCount = 0;
            int pouMaxRow = 0;
            int inRowCount = 0;
            int outRowCount = 0;
            int maxRowCount = 0;
            if (pou.InGrids.Count > pou.OutGrids.Count)
            {
                inArgGridCount = pou.InGrids.Count;
                outArgGridCount = pou.OutGrids.Count;
            }
            else
            {
                inArgGridCount = pou.OutGrids.Count;
                outArgGridCount = pou.InGrids.Count;
            }

            // Inputs、OutputsのArgGridの個数が大きいほうの最初の配置行数を求める
            for (int index = 0; index < outArgGridCount; index++)
            {
                // Pairs that share an index take the height of their taller grid. Indexing stays
                // within the smaller count, so both lists are valid here.
                pouMaxRow += Math.Max(pou.InGrids[index].Dimension.RowSize, pou.OutGrids[index].Dimension.RowSize);
            }

            // pouMaxRow and maxRowCount both start from the paired height. Only one of them
            // receives the unpaired grids, depending on which side has more.
            maxRowCount = pouMaxRow;
            if (pou.InGrids.Count > pou.OutGrids.Count)
            {
                // Inputs側が大きい場合
                for (int index = outArgGridCount; index < inArgGridCount; index++)
                {
                    // Example: input heights [2,1,3] and output heights [1,2] give pairs 2 + 2 =
                    // 4, so pouMaxRow is 7 and maxRowCount is 4.
                    pouMaxRow += pou.InGrids[index].Dimension.RowSize;
                }
            }
            else
            {
                // Outputs側が大きい場合
                for (int index = outArgGridCount; index < inArgGridCount; index++)
                {
                    maxRowCount += pou.OutGrids[index].Dimension.RowSize;
                }
            }

            // inRowCount sums note rows of the output grids, and outRowCount sums their heights
            // plus notes, up to the grid that reaches viewRow.
            inRowCount = 0;
            outRowCount = 0;
            int noteRows = 0;

            // 指定行の位置のArgGridを取得し、行数を渡す
            for (int index = 0; index < pou.OutGrids.Count; index++)
            {
                // Notes add view rows that are not in the grid dimensions, so they are counted
                // separately.
                noteRows = this.GetArgGridNoteRows(pou.OutGrids[index], index);
                inRowCount += noteRows;
                outRowCount = outRowCount + pou.OutGrids[index].Dimension.RowSize + noteRows;

                // Stops at the first output grid whose cumulative rows plus one reach viewRow.
                if (outRowCount + 1 >= viewRow)
                {
                    break;
                }
            }

            int offset = 0;
            // offset is used only in the bound check before adding rows to the output side.
            if (this.m_ladderViewModel.HasPIStatementRow(pou.Id))
            {
                // PI行がある場合には、Dimensionからインクリメントが１行下になる。
                offset = 1;
            }

            int index2;
            // index2 counts rows upward from viewRow, at the input column, while they map to the
            // model and the reported grid row equals the view row. It is bounded by the larger
            // grid count.
            for (index2 = 0; index2 < inArgGridCount; index2++)
            {
                // An unmapped position, returned as (-1, -1), ends the count.
                GridPos tempPos = this.ConvertToModelPosition(blockId, new GridPos(gridGeometry.PouInArgStartCol, viewRow - index2));
                if (tempPos.IsPos(-1, -1))
                {
                    break;
                }
                else
                {
                    PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(blockId, new GridPos(gridGeometry.PouInArgStartCol, viewRow - index2), out preArgGridRow, this.m_ladderViewModel);
                    // The scan ends where the grid row differs from the view row and the mapped
                    // model row is not negative.
                    if (viewRow - index2 != preArgGridRow && 0 <= tempPos.Row)
                    {
                        break;
                    }
                }
            }

            int index3;
            // Same count for the output column; note that it is also bounded by the larger grid
            // count.
            for (index3 = 0; index3 < inArgGridCount; index3++)
            {
                GridPos tempPos = this.ConvertToModelPosition(blockId, new GridPos(gridGeometry.PouOutArgStartCol, viewRow - index3));
                if (tempPos.IsPos(-1, -1))
                {
                    break;
                }
                else
                {
                    PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(blockId, new GridPos(gridGeometry.PouOutArgStartCol, viewRow - index3), out preArgGridRow, this.m_ladderViewModel);
                    if (viewRow - index3 != preArgGridRow && 0 <= tempPos.Row)
                    {
                        break;
                    }
                }
            }

            // These stay null when a side is handled without inserting; CoopUnderFBBlock receives
            // them as they are.
            ArgGrid setPrearg = null;
            ArgGrid setSufarg = null;
            int finalInderRow = 0;
            int finalOuterRow = 0;
            // The last grids' heights are read before any row is added, so CoopUnderFBBlock
            // receives the heights from before this insertion.
            if (pou.InGrids.Count > 0)
            {
                finalInderRow = pou.InGrids[pou.InGrids.Count - 1].Dimension.RowSize;
            }

            if (pou.OutGrids.Count > 0)
            {
                finalOuterRow = pou.OutGrids[pou.OutGrids.Count - 1].Dimension.RowSize;
            }

            // The input-side grid at viewRow and its reported row decide how the input side grows.
            preArgGrid = PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(blockId, new GridPos(gridGeometry.PouInArgStartCol, viewRow), out preArgGridRow, this.m_ladderViewModel);
            // A single row over a counted input run is accepted without changing the input grids.
            if (0 < index2 && 1 == rowCount)
            {
                isResult = true;
            }
            else if (preArgGridRow == 0)
            {
                // 先頭行に行を挿入する場合は、一つ上の行が基準となる。
                int viewRow2 = viewRow - 1;
                preArgGrid = PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(blockId, new GridPos(gridGeometry.PouInArgStartCol, viewRow2), out preArgGridRow, this.m_ladderViewModel);
                // 探索している行が、行数を超えていないかチェックが必要
                if (viewRow2 <= pouMaxRow)
                {
                    // Rows are added only while viewRow - 1 stays within the input side's stacked
                    // height.
                    this.AddRowToPouBlock(preArgGrid, new GridPos(0, viewRow - 1), rowCount, ref isResult);
                }

                setPrearg = preArgGrid;
            }
            else
            {
                // Otherwise the rows go inside the grid at its reported row. The success flag is
                // passed by reference to both the input and the output side.
                this.InsertRowToPouBlock(preArgGrid, preArgGridRow, rowCount, ref isResult);
                setPrearg = preArgGrid;
            }

            // The output side repeats the same three cases at the output column.
            preArgGrid = PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(blockId, new GridPos(gridGeometry.PouOutArgStartCol, viewRow), out preArgGridRow, this.m_ladderViewModel);
            if (0 < index3 && 1 == rowCount)
            {
                isResult = true;
            }
            else if (preArgGridRow == 0)
            {
                preArgGrid = PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(blockId, new GridPos(gridGeometry.PouOutArgStartCol, viewRow - 1), out preArgGridRow, this.m_ladderViewModel);
                // The output bound subtracts the output note rows and the PI offset before
                // comparing with the output side's stacked height.
                if (viewRow - 1 - inRowCount - offset <= maxRowCount)
                {
                    this.AddRowToPouBlock(preArgGrid, new GridPos(0, viewRow - 1), rowCount, ref isResult);
                }

                setSufarg = preArgGrid;
            }
            else
            {
                this.InsertRowToPouBlock(preArgGrid, preArgGridRow, rowCount, ref isResult);
                setSufarg = preArgGrid;
            }

            // コネクトに合わせて調整をかける
            int maxArg = 0;
            // Only paired grids are equalised; unpaired grids keep their heights.
            if (pou.InGrids.Count < pou.OutGrids.Count)
            {
                maxArg = pou.InGrids.Count;
            }
            else
            {
                maxArg = pou.OutGrids.Count;
            }

            // The shorter grid of each pair grows to the taller one's row count, keeping its
            // columns, but only if it is a CircuitBlockArgGrid. Input 2 rows and output 3 rows
            // make the input 3 rows.
            for (int index = 0; index < maxArg; index++)
            {
                if (pou.InGrids[index].Dimension.RowSize < pou.OutGrids[index].Dimension.RowSize)
                {
                    if (pou.InGrids[index] is CircuitBlockArgGrid)
                    {
                        pou.InGrids[index].Dimension = new GridDim(pou.InGrids[index].Dimension.ColSize, pou.OutGrids[index].Dimension.RowSize);
                    }
                }
                else
                {
                    if (pou.InGrids[index].Dimension.RowSize > pou.OutGrids[index].Dimension.RowSize)
                    {
                        if (pou.OutGrids[index] is CircuitBlockArgGrid)
                        {
                            pou.OutGrids[index].Dimension = new GridDim(pou.OutGrids[index].Dimension.ColSize, pou.InGrids[index].Dimension.RowSize);
                        }
                    }
                }
            }

            // CircuitBlockのレイアウトを保持するフラグが真ならば、CircuitBlockのレイアウトを同期する
            if (this.m_doCoopUnderBlock)
            {
                // Runs only when m_doCoopUnderBlock is set, using the grids chosen above and the
                // heights recorded before insertion.
                this.CoopUnderFBBlock(pou, setPrearg, setSufarg, blockId, finalInderRow, finalOuterRow, gridGeometry);
            }

            // The resizing and layout sync above have already been applied when this flag is
            // tested, including when the exception below is thrown.
            if (isResult == true)
            {
                this.m_ladderViewModel.LadderModel.UpdateLadderBlock(blockId, false);
                this.m_ladderViewModel.LadderModel.SetTranslatedBlock(blockId, false);
            }
            else
            {
                // No side reported success, so the edit is rejected as uneditable.
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
        }

        /// <summary>
        /// ArgGridに含まれるノート行数を返す
        /// </summary>
        /// <param name="grid">Arg</param>
        /// <param name="argIndex">ArgIndex</param>
        /// <returns>所有行数</returns>
        private int GetArgGridNoteRows(ArgGrid grid, int argIndex)
        {
            // Grid types other than the two handled below contribute no note rows.
            int ret = 0;
            // A variable grid adds at most one row, and none when it is the first grid.
            if (grid is VariableArgGrid)
            {
                // 変数Gridに対してはノートが登録できる
                if ((grid as VariableArgGrid).Note != null && argIndex != 0)
                {
                    ret = 1;
                }
            }
            else if (grid is CircuitBlockArgGrid)
            {
                // CircuitBlockGrid内のノートを含んだ行数を返す
                int maxRow = grid.Dimension.RowSize;
                CircuitBlockArgGrid circuitBlock = (CircuitBlockArgGrid)grid;

                // Counts rows holding at least one noted element; further notes on the same row do
                // not add rows.
                for (int row = 0; row < maxRow; row++)
                {
                    for (int col = 0; col < grid.Dimension.ColSize; col++)
                    {
                        Cell cell = ((ArgGrid)circuitBlock).GetCell(new GridPos(col, row));
                        if (cell is ElementCell && (cell as ElementCell).Element.Note != null)
                        {
                            // A note on row 0 of the first grid is not counted: argIndex 0 with
                            // notes on rows 0 and 2 gives 1.
                            if (argIndex == 0 && row == 0)
                            {
                                break;
                            }

                            // The break stops the column scan of this row only; the next row is
                            // still checked.
                            ret++;
                            break;
                        }
                    }
                }
            }

            return ret;
        }
        #endregion
        #endregion
    }
}
