/*
 * Builds coordinate translation lists for the ladder editor's block diagram. Each entry is a tuple
 * of a view position, a model position and a view cell, and a model position of (-1, -1) marks a
 * cell that exists only on screen. For function and jump blocks, two field dictionaries are first
 * filled with mappings from view rows to argument-grid model rows. The view columns are then
 * walked left to right, handing each column range to a helper that returns how many columns it
 * consumed. The dictionaries are cleared at the end. Statement blocks and end blocks each fill a
 * single view row with fixed leading cells, padding cells and, for end blocks, a trailing end
 * cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using MLadderBlock = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using ViewCell = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using GridModelCommon=Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using LadderCommon=Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using HiddenCell = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.HiddenCell;
using DstCell = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.DstCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    /// <summary>
    /// ブロック図の座標を変換するためのクラス
    /// </summary>
    public partial class GridPosConverter
    {
        #region Create GridModel -> TransList Methods

        /// <summary>
        /// 関数・ジャンプブロック 座標変換リスト生成
        /// </summary>
        /// <param name="transList"></param>
        /// <param name="pouBlock"></param>
        /// <param name="transRow"></param>
        /// <param name="dspType"></param>
        private void CreateTransListForPouBlock(List<Tuple<GridPos, GridPos, ViewCell.ViewCell>> transList, MLadderBlock.PouCompositeGrid pouBlock, int transRow, Project.DEV_LBL_DISP_TYPE dspType)
        {
            // transCol walks view columns starting at the first input-argument column. modelCol
            // counts model columns from 0 and advances by the same amount as transCol.
            int transCol = m_flatGridGeometry.PouInArgStartCol;
            int modelCol = 0;

            // Must run before any call below that reaches ConvertArgGridViewRowtoModelRow, because
            // that method indexes the dictionaries filled here by view row.
            CreateArgGridViewRowToModelRowDictionary(pouBlock);

            //CommentBlockArgGridセルが存在するか
            bool isExistCommentBlock = false;
            // Decides isExistCommentBlock by scanning the input circuit argument grids for content
            // at or beyond PouArgColSize. The flag is passed to every arrange helper and makes
            // disabled cells broken and uneditable.
            foreach (MLadderBlock.ArgGrid argGridItem in pouBlock.InGrids)
            {
                if (argGridItem is MLadderBlock.CircuitBlockArgGrid)
                {
                    foreach (GridPos itemKey in ((MLadderBlock.CircuitBlockArgGrid)argGridItem).FlatGrid.Cells.Keys)
                    {
                        // Only cells at or right of PouArgColSize count. With PouArgColSize 3, for
                        // example, a cell at Col 3 is examined and a cell at Col 2 is ignored.
                        if (m_flatGridGeometry.PouArgColSize <= itemKey.Col)
                        {
                            Cell flatGridCell = ((MLadderBlock.CircuitBlockArgGrid)argGridItem).FlatGrid.Cells[itemKey];

                            // Coil, horizontal-line and blank cells in that region do not set the
                            // flag; any other cell type does.
                            if ((CheckCoilCell(flatGridCell) == false) &&
                                ((flatGridCell is HLineCell) == false) && ((flatGridCell is BlankCell) == false))
                            {
                                isExistCommentBlock = true;
                                // This break leaves only the cell loop; the check further down
                                // then stops the scan over the remaining input grids.
                                break;
                            }
                        }
                    }

                    // Connection flags are examined only when no qualifying cell was found, so a
                    // single true connection at or beyond PouArgColSize is enough.
                    if (isExistCommentBlock == false)
                    {
                        foreach (GridPos itemKey in ((MLadderBlock.CircuitBlockArgGrid)argGridItem).FlatGrid.Connected.Keys)
                        {
                            bool flatGridConnected = ((MLadderBlock.CircuitBlockArgGrid)argGridItem).FlatGrid.Connected[itemKey];

                            if (m_flatGridGeometry.PouArgColSize <= itemKey.Col)
                            {
                                if (flatGridConnected == true)
                                {
                                    isExistCommentBlock = true;
                                    break;
                                }
                            }
                        }
                    }

                    if (isExistCommentBlock == true)
                    {
                        break;
                    }
                }
            }

            // Output grids are checked only when the input side found nothing. Here any cell key
            // strictly greater than PouArgColSize sets the flag whatever its type, so a cell at
            // exactly PouArgColSize does not count.
            if (isExistCommentBlock == false)
            {
                //out側セルが存在するかチェック
                foreach (MLadderBlock.ArgGrid argGridItem in pouBlock.OutGrids)
                {
                    if (argGridItem is MLadderBlock.CircuitBlockArgGrid)
                    {
                        foreach (GridPos itemKey in ((MLadderBlock.CircuitBlockArgGrid)argGridItem).FlatGrid.Cells.Keys)
                        {
                            if (m_flatGridGeometry.PouArgColSize < itemKey.Col)
                            {
                                isExistCommentBlock = true;
                                break;
                            }
                        }
                        if (isExistCommentBlock == true)
                        {
                            break;
                        }
                    }
                }
            }

            //アイコン
            transList.Add(Tuple.Create<GridPos, GridPos, ViewCell.ViewCell>(
                new GridPos(PointerGridGeometry.IconCol, transRow),
                new GridPos(-1, -1),
                CreateViewCellInstance(new IconCell())));

            //折りたたみ
            transList.Add(Tuple.Create<GridPos, GridPos, ViewCell.ViewCell>(
                new GridPos(PointerGridGeometry.FoldCol, transRow),
                new GridPos(-1, -1),
                CreateViewCellInstance(new FoldCell())));

            // The pointer cell takes model column 0. Since transCol is still PouInArgStartCol, the
            // row is resolved through the input-side row map, or taken as-is for a title or bottom
            // row.
            CreateTransListOnPointerColForPouBlock(transList, pouBlock,
                new GridPos(PointerGridGeometry.PointerCol, transRow),
                CreateModelPosForPouBlock(pouBlock, new GridPos(transCol, transRow), modelCol));

            // Model column 0 is consumed by the pointer cell, so argument cells start at model
            // column 1.
            modelCol++;

            //StepNoカラム
            transList.Add(Tuple.Create<GridPos, GridPos, ViewCell.ViewCell>(
                new GridPos(PointerGridGeometry.StepNoCol, transRow),
                new GridPos(-1, -1),
                CreateViewCellInstance(new StepNoCell(((MLadderBlock.LadderBlockGrid)pouBlock).Id))));

            //関数ブロック・ジャンプ
            while (transCol < ViewColsWidth.Length)
            {
                int addColSize = 0;

                // The dispatch order matters: input variable grid, then output variable grid, then
                // the block body columns, then single-row blocks, then ordinary argument cells.
                // Each helper returns the number of columns it consumed so that both counters
                // advance together.
                if (IsInVariableGrid(pouBlock, new GridPos(transCol, transRow)))
                {
                    addColSize = ArrangePouBlockInVariableGrid(pouBlock, new GridPos(transCol, transRow), CreateModelPosForPouBlock(pouBlock, new GridPos(transCol, transRow), modelCol), transList, dspType, isExistCommentBlock);
                    transCol += addColSize;
                    modelCol += addColSize;
                }
                else if (IsOutVariableGrid(pouBlock, new GridPos(transCol, transRow)))
                {
                    // The returned size still advances modelCol, even though transCol jumps
                    // straight to the end and terminates the loop.
                    addColSize = ArrangePouBlockOutVariableGrid(pouBlock, new GridPos(transCol, transRow), CreateModelPosForPouBlock(pouBlock, new GridPos(transCol, transRow), modelCol), transList, dspType, isExistCommentBlock);

                    // out引数行はすべて統合して1列とするため、trasnCol = ViewColsWidth.Lengthとして情報をまとめる。
                    transCol = ViewColsWidth.Length;
                    modelCol += addColSize;
                }
                else if (IsPouBlockGrid(transCol))
                {
                    addColSize = ArrangePouBlockCell(pouBlock, new GridPos(transCol, transRow), new GridPos(modelCol, transRow), transList, isExistCommentBlock);
                    transCol += addColSize;
                    modelCol += addColSize;
                }
                else if (1 == GetBlockRowDimension(pouBlock))
                {
                    // add Dimension.Rowが1の場合
                    HLineViewCell viewCellInstance = CreateViewCellInstance(new HLineCell()) as HLineViewCell;
                    // When the block has exactly one row, every remaining column becomes an
                    // uneditable horizontal line with no model position, one column at a time.
                    viewCellInstance.IsUnEditable = true;
                    transList.Add(Tuple.Create<GridPos, GridPos, ViewCell.ViewCell>(
                                        new GridPos(transCol, transRow),
                                        new GridPos(-1, -1),
                                        viewCellInstance));
                    transCol++;
                    modelCol++;
                }
                else
                {
                    // A result of -1 means this argument grid has fewer rows than the current view
                    // row. In that case the cell stays blank and the view row is used as the model
                    // row.
                    int modelRow = ConvertArgGridViewRowtoModelRow(pouBlock, new GridPos(transCol, transRow));
                    LadderCellBase ladderCell = new BlankCell();

                    if (-1 != modelRow)
                    {
                        // 実引数
                        ladderCell = GetLadderCell(pouBlock, new GridPos(modelCol, modelRow));
                    }
                    else
                    {
                        // 入出力引数
                        modelRow = transRow;
                    }

                    // The unit count tells ArrangeUnitCell how many view columns this cell spans
                    // under the current label display type.
                    int unitCount = GetUnitCount(ladderCell, transCol, dspType);
                    GridPos modelPos = new GridPos(modelCol, modelRow);

                    // The title row 0 and the public/internal separator row get a non-editable
                    // cell with no model position, exactly one column wide.
                    if (modelRow == 0 || IsPublicRow(pouBlock, modelRow))
                    {
                        modelPos = new GridPos(-1, -1);

                        DisableEditViewCell viewCell = CreateViewCellInstance(new DisableEditCell()) as DisableEditViewCell;
                        if (isExistCommentBlock == true)
                        {
                            viewCell.IsBroken = true;
                            viewCell.IsUnEditable = true;
                        }
                        transList.Add(Tuple.Create<GridPos, GridPos, ViewCell.ViewCell>(
                            new GridPos(transCol, transRow),
                            modelPos, viewCell));
                        transCol++;
                        modelCol++;
                        continue;
                    }

                    // ArrangeUnitCell returns the number of view columns it filled, which advances
                    // both counters.
                    addColSize = ArrangeUnitCell(ladderCell, new GridPos(transCol, transRow), modelPos, transList, unitCount, isExistCommentBlock);
                    transCol += addColSize;
                    modelCol += addColSize;
                }
            }

            // PouInArgの情報がクリアされていないため、クリア処理を追加
            m_convertPouInArgGridViewRowtoModelRowDictionary.Clear();
            // Both maps are emptied together so that no row mapping carries over into the next
            // block.
            m_convertFunOutArgGridViewRowtoModelRowDictionary.Clear();
        }

        /// <summary>
        /// 指定座標のポインタセルを、関数ブロック・ジャンプブロック 座標変換リストに追加
        /// </summary>
        /// <param name="transList"></param>
        /// <param name="pouBlock"></param>
        /// <param name="transPos"></param>
        /// <param name="modelPos"></param>
        private void CreateTransListOnPointerColForPouBlock(List<Tuple<GridPos, GridPos, ViewCell.ViewCell>> transList, MLadderBlock.PouCompositeGrid pouBlock, GridPos transPos, GridPos modelPos)
        {
            // Only the title row, where both view and model rows are 0, shows the block's real
            // pointer. A block without a PointerCell gets an empty pointer holding a null
            // variable.
            if ((0 == transPos.Row) && (0 == modelPos.Row))
            {
                // タイトル行(0, 0)は関数ポインタを表示
                PointerCell ptrCell = pouBlock.PointerCell;
                if (ptrCell == null)
                {
                    ptrCell = new PointerCell(new Pointer((Mileria.GXW3.Domain.Managed.Lang.Variable)null));
                }
                transList.Add(Tuple.Create<GridPos, GridPos, ViewCell.ViewCell>(transPos, modelPos, CreateViewCellInstance(ptrCell)));
            }
            else
            {
                // それ以外の行(0, 0)以外)の行は無効クリック表示セルを使用使用する
                PointerViewCell pointViewCell = CreateViewCellInstance(new PointerCell(new Pointer((Mileria.GXW3.Domain.Managed.Lang.Variable)null))) as PointerViewCell;
                // On every other row the pointer column holds an uneditable empty pointer that has
                // no model position.
                pointViewCell.IsUnEditable = true;
                transList.Add(Tuple.Create<GridPos, GridPos, ViewCell.ViewCell>(transPos, new GridPos(-1, -1), pointViewCell));
            }
        }

        /// <summary>
        /// transPosに対応するmodelPosを生成する
        /// 引数グリッドのモデルポジションを返す
        /// 引数グリッド以外の場合はマイナス値を返す
        /// </summary>
        /// <param name="pouBlock"></param>
        /// <param name="transPos"></param>
        /// <param name="modelCol"></param>
        /// <returns></returns>
        private GridPos CreateModelPosForPouBlock(MLadderBlock.PouCompositeGrid pouBlock, GridPos transPos, int modelCol)
        {
            // The model row comes from the argument row maps. A -1 there falls back to the view
            // row, with the column shifted left by PointerGridGeometry.AddColSize. For instance,
            // view (5, 2) with an AddColSize of 3 would give (2, 2).
            GridPos curGridPos = new GridPos(modelCol, ConvertArgGridViewRowtoModelRow(pouBlock, transPos));
            if (-1 == curGridPos.Row)
            {
                curGridPos = new GridPos(transPos.Col - PointerGridGeometry.AddColSize, transPos.Row);
            }

            return curGridPos;
        }

        /// <summary>
        /// 関数ブロックの、公開端子と内部端子を区切る行か判定する
        /// </summary>
        /// <param name="modelRow"></param>
        /// <returns></returns>
        public bool IsPublicRow(MLadderBlock.PouCompositeGrid pouBlock, int modelRow)
        {
            // Only function block composites whose cell has at least one public variable have a
            // separator row. That row is the last one: with a row dimension of 5, modelRow 4
            // returns true.
            if (pouBlock is MLadderBlock.FunctionBlockCompositeGrid)
            {
                MLadderBlock.FunctionBlockCompositeGrid functionBlock = pouBlock as MLadderBlock.FunctionBlockCompositeGrid;
                if (((functionBlock.FunctionBlockGrid as MLadderBlock.PouGrid).Cell as FunctionBlockCell).PublicVars.Count != 0)
                {
                    if (GetBlockRowDimension(pouBlock) - 1 == modelRow)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// fun/fb/sbのtop/btmの行判定
        /// </summary>
        /// <param name="pouBlock"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool IsPouTopOrBottomRow(MLadderBlock.PouCompositeGrid pouBlock, int row)
        {
            // For a function block, row 0 is always a top row, and the last row is a bottom row
            // when the definition lists publics. A function has only row 0, and any other block
            // kind has none.
            if (pouBlock is MLadderBlock.FunctionBlockCompositeGrid)
            {
                MLadderBlock.FunctionBlockCompositeGrid functionBlock = pouBlock as MLadderBlock.FunctionBlockCompositeGrid;
                return ((0 == row) ||
                    ((functionBlock.FunctionBlock.FunctionBlockDef.Publics.Count != 0) &&
                    ((GetBlockRowDimension(pouBlock) - 1 == row))));
            }
            else if (pouBlock is MLadderBlock.FunctionCompositeGrid)
            {
                return 0 == row;
            }
            return false;
        }

        /// <summary>
        /// get MaxRowCount
        /// </summary>
        /// <param name="pouBlock"></param>
        /// <param name="argGridIndex"></param>
        /// <param name="inGridRow"></param>
        /// <param name="outGridRow"></param>
        /// <returns></returns>
        private int GetMaxRowCount(MLadderBlock.PouCompositeGrid pouBlock, int argGridIndex, ref int inGridRow, ref int outGridRow)
        {
            // An argument index past the end of either list counts as zero rows for that side. For
            // example, if in-grid 1 has 3 rows and there is no out-grid 1, inGridRow becomes 3,
            // outGridRow 0, and the method returns 3.
            if (pouBlock.InGrids.Count - 1 < argGridIndex)
            {
                inGridRow = 0;
            }
            else
            {
                inGridRow = pouBlock.InGrids[argGridIndex].Dimension.RowSize;
            }

            if (pouBlock.OutGrids.Count - 1 < argGridIndex)
            {
                outGridRow = 0;
            }
            else
            {
                outGridRow = pouBlock.OutGrids[argGridIndex].Dimension.RowSize;
            }

            return Math.Max(inGridRow, outGridRow);
        }

        /// <summary>
        /// create ArgGridViewRow to ModelRow Dictionary
        /// </summary>
        /// <param name="pouBlock"></param>
        private void CreateArgGridViewRowToModelRowDictionary(MLadderBlock.PouCompositeGrid pouBlock)
        {
            // In and out grids are paired by index, and each pair occupies max(in rows, out rows)
            // view rows starting at row 1, after the title row. Example: pair 0 with in 2 and out
            // 1 gives in {1→1, 2→2} and out {1→1, 2→-1}. Pair 1 with in 1 and out 3 then gives in
            // {3→3, 4→-1, 5→-1} and out {3→3, 4→4, 5→5}.
            int maxGridCount = Math.Max(pouBlock.InGrids.Count, pouBlock.OutGrids.Count);
            int inGridRowCount = 0;
            int outGridRowCount = 0;

            // 行数を紐付ける引数グリッド行
            int rowIndex = 1;

            // 行数の書き込みを始める行数(引数の実データ開始行)
            int modelRowIndex = 1;

            for (int argGridIndex = 0; argGridIndex < maxGridCount; argGridIndex++)
            {
                int maxRowCount = GetMaxRowCount(pouBlock, argGridIndex, ref inGridRowCount, ref outGridRowCount);
                // firstRow marks where the current pair starts, so rowIndex - firstRow is the row
                // offset inside that pair's grids.
                int firstRow = rowIndex;

                for (int i = 0; i < maxRowCount; i++)
                {
                    //obj.inGrids.Dimension.RowSize算出値 > 現在の行数 → modelRowIndex  
                    //上記で無い場合 → -1

                    if (m_convertPouInArgGridViewRowtoModelRowDictionary.ContainsKey(rowIndex))
                    {
                        // Any stale entry is removed before Add, because Dictionary.Add throws on
                        // a duplicate key.
                        m_convertPouInArgGridViewRowtoModelRowDictionary.Remove(rowIndex);
                    }

                    if (inGridRowCount > (rowIndex - firstRow))
                    {
                        m_convertPouInArgGridViewRowtoModelRowDictionary.Add(rowIndex, modelRowIndex);
                    }
                    else
                    {
                        m_convertPouInArgGridViewRowtoModelRowDictionary.Add(rowIndex, -1);
                    }

                    //obj.OutGrids.Dimension.RowSize算出値 > 現在の行数 → modelRowIndex  
                    //上記で無い場合 → -1

                    if (m_convertFunOutArgGridViewRowtoModelRowDictionary.ContainsKey(rowIndex))
                    {
                        m_convertFunOutArgGridViewRowtoModelRowDictionary.Remove(rowIndex);
                    }
                    if (outGridRowCount > (rowIndex - firstRow))
                    {
                        m_convertFunOutArgGridViewRowtoModelRowDictionary.Add(rowIndex, modelRowIndex);
                    }
                    else
                    {
                        m_convertFunOutArgGridViewRowtoModelRowDictionary.Add(rowIndex, -1);
                    }

                    // rowIndex and modelRowIndex start equal and advance together, so every mapped
                    // view row maps to the same model row number.
                    modelRowIndex++;
                    rowIndex++;
                }
            }
        }

        /// <summary>
        /// ArgGridViewRowtoModelRow
        /// </summary>
        /// <param name="pouBlock"></param>
        /// <param name="viewPos"></param>
        /// <returns></returns>
        private int ConvertArgGridViewRowtoModelRow(MLadderBlock.PouCompositeGrid pouBlock, GridPos viewPos)
        {
            // Top and bottom rows return the view row directly and never touch the dictionaries.
            if (IsPouTopOrBottomRow(pouBlock, viewPos.Row))
            {
                return viewPos.Row;
            }
            else if (((m_flatGridGeometry.PouInArgStartCol <= viewPos.Col) && (viewPos.Col <= m_flatGridGeometry.PouInArgEndCol)))
            {
                // The dictionary indexer throws KeyNotFoundException for a row that the pairing
                // loop did not cover.
                return m_convertPouInArgGridViewRowtoModelRowDictionary[viewPos.Row];
            }
            else if ((m_flatGridGeometry.PouOutArgStartCol <= viewPos.Col) && (viewPos.Col <= m_flatGridGeometry.PouOutArgEndCol))
            {
                return m_convertFunOutArgGridViewRowtoModelRowDictionary[viewPos.Row];
            }
            // A column outside both argument ranges, on a row that is neither top nor bottom, has
            // no mapping and raises a programming error.
            throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
        }

        /// <summary>
        /// swap HLineBlankCell
        /// </summary>
        /// <param name="transList"></param>
        /// <param name="ladderBlock"></param>
        /// <param name="iStart"></param>
        /// <param name="iEnd"></param>
        /// <param name="iRow"></param>
        protected virtual void CreatePouHLine(List<Tuple<GridPos, GridPos, ViewCell.ViewCell>> transList, MLadderBlock.LadderBlockGrid ladderBlock, int iStart, int iEnd, int iRow)
        {
            // iStart and iEnd are indices into transList, not grid columns. The range is merged
            // only when every entry in it is an unbroken blank or horizontal-line cell.
            bool isBroken = true;
            for (int j = iStart; j <= iEnd; ++j)
            {
                ViewCell.ViewCell viewC = transList[j].Item3;
                // A single broken cell, or any other cell type, leaves the whole range unchanged.
                if (viewC.IsBroken || (!(viewC is BlankViewCell) && !(viewC is HLineViewCell)))
                {
                    isBroken = false;
                    break;
                }
            }
            if (isBroken)
            {
                for (int s = iStart; s <= iEnd; s++)
                {
                    // Each entry keeps its view position and gets a fresh horizontal line, mapped
                    // to model column s - 3 on iRow.
                    transList[s] = Tuple.Create<GridPos, GridPos, ViewCell.ViewCell>(
                        transList[s].Item1,
                        new GridPos(s - 3/*関数ブロック内の上下ラインの開始カラム*/, iRow),
                        CreateViewCellInstance(new HLineCell()));
                }
            }
        }

        #endregion

        #region ステートメントブロック、エンドブロック 座標変換リスト生成

        /// <summary>
        /// ステートメントブロック 座標変換リスト生成
        /// </summary>
        /// <param name="transList"></param>
        /// <param name="statementBlock"></param>
        /// <param name="modelRow"></param>
        private void CreateTransListForStatementBlock(List<Tuple<GridPos, GridPos, ViewCell.ViewCell>> transList, MLadderBlock.StatementGrid statementBlock, int modelRow)
        {
            // ステートメントの書込列
            int modelCol = 0;

            //アイコン
            transList.Add(Tuple.Create<GridPos, GridPos, ViewCell.ViewCell>(
                new GridPos(PointerGridGeometry.IconCol, 0),
                new GridPos(-1, -1),
                CreateViewCellInstance(new IconCell())));

            //折りたたみ
            transList.Add(Tuple.Create<GridPos, GridPos, ViewCell.ViewCell>(
                new GridPos(PointerGridGeometry.FoldCol, 0),
                new GridPos(-1, -1),
                CreateViewCellInstance(new FoldCell())));

            // The cell at model (0, modelRow) must be a StatementCell; any other type makes this
            // cast throw InvalidCastException.
            StatementCell statementCell = (StatementCell)GetLadderCell(statementBlock, new GridPos(modelCol, modelRow));
            transList.Add(Tuple.Create<GridPos, GridPos, ViewCell.ViewCell>(
                new GridPos(PointerGridGeometry.PointerCol, 0),
                new GridPos(modelCol, modelRow),
                CreateViewCellInstance(statementCell)));
            // The statement cell occupies model column 0, so the padding cells map to columns 1
            // onward.
            modelCol++;

            //LadderBlockなど、ほかのブロックと列数を合わせるためにダミーセルを挿入
            //StepNoカラム以降
            for (int transCol = GridModelCommon.PointerGridGeometry.StepNoCol; transCol < ViewColsWidth.Length; transCol++)
            {

                // Each padding column gets a hidden cell referring to the statement cell. Every
                // hidden cell maps to its own model column on the same model row.
                HiddenViewCell hiddenViewCell = (HiddenViewCell)CreateViewCellInstance(
                    new HiddenCell(statementCell)) as HiddenViewCell;
                // The spans record how far the statement extends around this cell. If
                // ViewColsWidth.Length were 10 and transCol 7, RightSpan would be 2, and LeftSpan
                // would be 7 minus the pointer column.
                hiddenViewCell.RightSpan = (ViewColsWidth.Length - transCol) - 1;
                hiddenViewCell.LeftSpan = transCol - PointerGridGeometry.PointerCol;

                transList.Add(Tuple.Create<GridPos, GridPos, ViewCell.ViewCell>(new GridPos(transCol, 0), new GridPos(modelCol, modelRow), hiddenViewCell));
                modelCol++;
            }
        }

        /// <summary>
        /// エンドブロック 座標変換リスト生成
        /// </summary>
        /// <param name="transList"></param>
        /// <param name="endBlock"></param>
        /// <param name="modelRow"></param>
        private void CreateTransListForEndBlock(List<Tuple<GridPos, GridPos, ViewCell.ViewCell>> transList, MLadderBlock.EndBlockGrid endBlock, int modelRow)
        {
            //EndCellの取得(エンドの右端のセルの役割用)
            EndCell preCell = null;
            // These hold the first EndCell found in the flat grid and its key. They stay null when
            // there is none, and the nulls are then passed to the last-column entry.
            GridPos preCellitem1 = null;
            
            foreach (KeyValuePair<GridPos, Cell> keyValue in endBlock.FlatGrid.Cells)
            {
                // The search stops at the first EndCell in the dictionary's enumeration order.
                if (keyValue.Value is EndCell)
                {
                    preCell = (EndCell)keyValue.Value;
                    preCellitem1 = keyValue.Key;
                    break;
                }
            }

            //アイコン
            transList.Add(Tuple.Create<GridPos, GridPos, ViewCell.ViewCell>(new GridPos(PointerGridGeometry.IconCol, 0), new GridPos(-1, -1), CreateViewCellInstance(new IconCell())));

            //折りたたみ
            transList.Add(Tuple.Create<GridPos, GridPos, ViewCell.ViewCell>(new GridPos(PointerGridGeometry.FoldCol, 0), new GridPos(-1, -1), CreateViewCellInstance(new FoldCell())));

            //ポインター
            transList.Add(Tuple.Create<GridPos, GridPos, ViewCell.ViewCell>(new GridPos(PointerGridGeometry.PointerCol, 0), new GridPos(-1, -1), 
                CreateViewCellInstance(GetLadderCell(endBlock,new GridPos(0, modelRow)))));

            //paddingセル・左端のセル
            transList.Add(Tuple.Create<GridPos, GridPos, ViewCell.ViewCell>(new GridPos(PointerGridGeometry.StepNoCol, 0), new GridPos(-1, -1), CreateViewCellInstance(new StepNoCell(((MLadderBlock.LadderBlockGrid)endBlock).Id))));
            // Columns from just after the step number up to the second-to-last column become
            // horizontal lines with no model position.
            for (int transCol = PointerGridGeometry.StepNoCol + 1; transCol < ViewColsWidth.Length - 1; transCol++)
            {
                transList.Add(Tuple.Create<GridPos, GridPos, ViewCell.ViewCell>(new GridPos(transCol, 0), new GridPos(-1, -1), CreateViewCellInstance(new HLineCell())));
            }
            // The last view column holds the end cell, mapped to its own flat-grid key, so this is
            // the only entry of the row with a model position.
            transList.Add(Tuple.Create<GridPos, GridPos, ViewCell.ViewCell>(new GridPos(ViewColsWidth.Length - 1, 0), preCellitem1, CreateViewCellInstance(preCell)));
        }
        #endregion
    }
}
