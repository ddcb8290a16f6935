/*
 * Maps ladder cells from model grid positions to view grid positions for circuit blocks and for
 * coil note rows in POU blocks. The result is a list of tuples holding the view position, the
 * model position and the view cell; a model position of (-1,-1) marks a view cell with no model
 * cell behind it. CalculateMaxTransColForCircuitBlockByRow first estimates the total view columns
 * a model row needs, counted linearly across wrapped view rows. CreateTransListForCircuitBlock
 * then walks the view columns up to that total and hands each one to a helper chosen by its
 * position in the view row; the helpers advance transCol and modelCol by ref. The code depends on
 * shared state in ViewColsWidth, GridModelCommon.PointerGridGeometry and m_flatGridGeometry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    /// <summary>
    /// ModelGridGeometry⇔viewGridGeometry変換クラス
    /// </summary>
    public partial class GridPosConverter
    {
        /// <summary>
        /// コイルSTEP（その他）描画行の要素を作る(不可視セルジグザグ)
        /// </summary>
        /// <param name="tempTransList"></param>
        /// <param name="noteCell"></param>
        /// <param name="isCoilCellViewPos"></param>
        /// <param name="topTransList"></param>
        private void DrawCoilNoteRowForPouBlockOnTop(List<Tuple<GridPos, GridPos, ViewCell>> tempTransList, NoteCell noteCell, GridPos isCoilCellViewPos, List<Tuple<GridPos, GridPos, ViewCell>> topTransList)
        {
            // Each branch adds exactly one entry, so after the clear the list holds one entry per
            // view column, and a list index equals its view column.
            tempTransList.Clear();
            // Counts the hidden columns to the right of the note cell, starting at 1. It becomes
            // each hidden cell's LeftSpan, which is the distance back to the note cell.
            Int32 maxViewCntCtr = 1;
            for (Int32 viewCntCtr = 0; viewCntCtr < ViewColsWidth.Length; viewCntCtr++)
            {
                if (isCoilCellViewPos.Col > viewCntCtr)
                {
                    // Columns left of the note reuse the entry at the same index of topTransList,
                    // so that list must hold at least isCoilCellViewPos.Col entries.
                    tempTransList.Add(topTransList[viewCntCtr]);
                }
                else if (isCoilCellViewPos.Col == viewCntCtr)
                {
                    // The note cell is placed at view row 0 of this one-row list, and no model
                    // cell is mapped to it.
                    Tuple<GridPos, GridPos, ViewCell> tSt =
                        new Tuple<GridPos, GridPos, ViewCell>(new GridPos(viewCntCtr, 0), new GridPos(-1, -1), CreateViewCellInstance(noteCell));
                    tempTransList.Add(tSt);
                }
                else
                {
                    // Every column right of the note becomes a hidden cell that refers back to
                    // noteCell, so the note visually covers the rest of the row.
                    HiddenViewCell vc = CreateViewCellInstance(new HiddenCell(noteCell)) as HiddenViewCell;                  // 不可視小文字
                    // With a row width of 12 and the note at column 8: column 9 gets LeftSpan 1
                    // and RightSpan 2, column 10 gets 2 and 1, and column 11 gets 3 and 0. The
                    // right span therefore counts the columns left before the row end.
                    vc.RightSpan = ViewColsWidth.Length - isCoilCellViewPos.Col - maxViewCntCtr - 1;
                    vc.LeftSpan = maxViewCntCtr;
                    Tuple<GridPos, GridPos, ViewCell> tSt =
                        new Tuple<GridPos, GridPos, ViewCell>(new GridPos(viewCntCtr, 0), new GridPos(-1, -1), vc);
                    ++maxViewCntCtr;
                    tempTransList.Add(tSt);
                }
            }
        }

        /// <summary>
        /// コイルSTEP（その他）描画行の要素を作る(POUブロック内コメント行)
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="tempTransList"></param>
        /// <param name="noteCell"></param>
        /// <param name="isCoilCellViewPos"></param>
        /// <param name="pouCell"></param>
        /// <param name="bBroken"></param>
        private void DrawCoilNoteRowForPouBlockOnNotTop(Id blockId, List<Tuple<GridPos, GridPos, ViewCell>> tempTransList, NoteCell noteCell, GridPos isCoilCellViewPos, PouCell pouCell, Boolean bBroken)
        {   // POUブロック（トップ様座標）
            // As in the top-row variant, each branch adds one entry, so the index equals the view
            // column.
            tempTransList.Clear();
            Int32 maxViewCntCtr = 1;

            for (Int32 viewCntCtr = 0; viewCntCtr < ViewColsWidth.Length; viewCntCtr++)
            {
                // The fixed pointer-area columns are tested before the POU block and note-column
                // tests, so they take precedence over both.
                if (GridModelCommon.PointerGridGeometry.IconCol == viewCntCtr)
                {
                    // These columns get fresh, uneditable cells rather than copies from an earlier
                    // row.
                    Tuple<GridPos, GridPos, ViewCell> tSt = new Tuple<GridPos, GridPos, ViewCell>(new GridPos(viewCntCtr, 0), new GridPos(-1, -1), CreateViewCellInstance(new Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell.IconCell()));
                    tSt.Item3.IsUnEditable = true;
                    tempTransList.Add(tSt);
                }
                else if (GridModelCommon.PointerGridGeometry.FoldCol == viewCntCtr)
                {
                    Tuple<GridPos, GridPos, ViewCell> tSt = new Tuple<GridPos, GridPos, ViewCell>(new GridPos(viewCntCtr, 0), new GridPos(-1, -1), CreateViewCellInstance(new Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell.FoldCell()));
                    tSt.Item3.IsUnEditable = true;
                    tempTransList.Add(tSt);
                }
                else if (GridModelCommon.PointerGridGeometry.PointerCol == viewCntCtr)
                {
                    // The pointer column holds a placeholder pointer with a null variable and is
                    // not tied to any model cell.
                    Tuple<GridPos, GridPos, ViewCell> tSt = new Tuple<GridPos, GridPos, ViewCell>(new GridPos(viewCntCtr, 0), new GridPos(-1, -1), CreateViewCellInstance(new PointerCell(new Pointer((Variable)null))));
                    tSt.Item3.IsUnEditable = true;
                    tempTransList.Add(tSt);
                }
                else if (GridModelCommon.PointerGridGeometry.StepNoCol == viewCntCtr)
                {
                    // The step number cell is built from blockId, the id of the block this row
                    // belongs to.
                    Tuple<GridPos, GridPos, ViewCell> tSt = new Tuple<GridPos, GridPos, ViewCell>(new GridPos(viewCntCtr, 0), new GridPos(-1, -1), CreateViewCellInstance(new Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell.StepNoCell(blockId)));
                    tSt.Item3.IsUnEditable = true;
                    tempTransList.Add(tSt);
                }
                else if (IsPouBlockGrid(viewCntCtr))
                {
                    // POU block columns become hidden cells that refer to pouCell. With
                    // PouInArgEndCol 3, PouOutArgStartCol 7 and column 5, LeftSpan is 1 and
                    // RightSpan is 1, so both spans are measured from the block body's edges.
                    HiddenViewCell vc = CreateViewCellInstance(new HiddenCell(pouCell)) as HiddenViewCell; //不可視大文字
                    vc.RightSpan = m_flatGridGeometry.PouOutArgStartCol - viewCntCtr - 1;
                    vc.LeftSpan = viewCntCtr - m_flatGridGeometry.PouInArgEndCol - 1;
                    vc.IsUnEditable = true;
                    Tuple<GridPos, GridPos, ViewCell> tSt =
                        new Tuple<GridPos, GridPos, ViewCell>(new GridPos(viewCntCtr, 0), new GridPos(-1, -1), vc);
                    tempTransList.Add(tSt);     // POUブロックは描画しない
                }
                else if (isCoilCellViewPos.Col > viewCntCtr)
                {
                    // Columns left of the note, outside the fixed and POU areas, are filled with
                    // non-editable cells.
                    Tuple<GridPos, GridPos, ViewCell> tSt =
                        new Tuple<GridPos, GridPos, ViewCell>(new GridPos(viewCntCtr, 0), new GridPos(-1, -1), CreateViewCellInstance(new Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell.DisableEditCell()));
                    // These filler cells take their broken flag from bBroken so they match the
                    // block's broken state.
                    tSt.Item3.IsBroken = bBroken;   //ブロークン設定必要
                    tempTransList.Add(tSt);
                }
                else if (isCoilCellViewPos.Col == viewCntCtr)
                {
                    // The note cell at its column is the only editable cell this method creates.
                    Tuple<GridPos, GridPos, ViewCell> tSt =
                        new Tuple<GridPos, GridPos, ViewCell>(new GridPos(viewCntCtr, 0), new GridPos(-1, -1), CreateViewCellInstance(noteCell));
                    tempTransList.Add(tSt);
                }
                else
                {
                    // The spans are computed as in DrawCoilNoteRowForPouBlockOnTop. maxViewCntCtr
                    // counts only the columns that reach this branch.
                    HiddenViewCell vc = CreateViewCellInstance(new HiddenCell(noteCell)) as HiddenViewCell;        // 不可視小文字
                    vc.RightSpan = ViewColsWidth.Length - isCoilCellViewPos.Col - maxViewCntCtr - 1;
                    vc.LeftSpan = maxViewCntCtr;
                    Tuple<GridPos, GridPos, ViewCell> tSt =
                        new Tuple<GridPos, GridPos, ViewCell>(new GridPos(viewCntCtr, 0), new GridPos(-1, -1), vc);
                    ++maxViewCntCtr;
                    tempTransList.Add(tSt);
                }
            }
        }

        /// <summary>
        /// 回路ブロックgridに現在の行にどのくらいのgridが要る かを算定
        /// </summary>
        /// <param name="circuitBlock"></param>
        /// <param name="modelRow"></param>
        /// <returns></returns>
        private Int32 CalculateMaxTransColForCircuitBlockByRow(CircuitBlockGrid circuitBlock, Int32 modelRow, Project.DEV_LBL_DISP_TYPE dspType)
        {
            // The result is a linear count, where view row r and column c count as r*width+c. It
            // starts at ColSize because every view row begins with the pointer-area columns.
            Int32 maxTransColByRow = GridModelCommon.PointerGridGeometry.ColSize;
            // Runs through MaxColInRow(modelRow)+1 inclusive. The loop is also advanced by the
            // unit skip at the bottom.
            for (Int32 targetModelCol = 1; targetModelCol <= circuitBlock.FlatGridEditor.MaxColInRow(modelRow) + 1; targetModelCol++)
            {
                LadderCellBase cell = GetCell(circuitBlock, new GridPos(targetModelCol, modelRow));
                Int32 unitNum = 0;

                // ダミーセルは描画しない
                if (cell is BlankCell && (cell as BlankCell).ForSrcDst == true)
                {
                    // A source/destination dummy cell still takes one view column, even though it
                    // is not drawn.
                    maxTransColByRow++;
                    // Each time a full view row of circuit columns has been counted, the next
                    // row's pointer area is added. With a width of 20 and a ColSize of 4, this
                    // happens at model columns 16, 32 and so on.
                    if (targetModelCol % (ViewColsWidth.Length - GridModelCommon.PointerGridGeometry.ColSize) == 0)
                    {
                        maxTransColByRow = maxTransColByRow + GridModelCommon.PointerGridGeometry.ColSize;
                    }
                    continue;
                }

                //描画に必要なセル数/1行目
                unitNum = GetUnitCount(cell, (targetModelCol + GridModelCommon.PointerGridGeometry.ColSize) % ViewColsWidth.Length, dspType);

                //命令が右ハジ到達する
                if (IsTurnUpCommand(cell, dspType) == true)
                {
                    // For a command that wraps at the right edge, whose cell is not its last
                    // argument, a helper works out the extra columns from the current column
                    // within the view row.
                    if (IsLastArgumentCell(cell) == false)
                    {
                        //命令の最後の引数セルは右ハジ付近
                        //１行に収まらない場合は２行使用する
                        maxTransColByRow = maxTransColByRow + AdjustUnitCellColSizeForTurnUpCommandCellOnMiddle(circuitBlock, maxTransColByRow % ViewColsWidth.Length, new GridPos(targetModelCol, modelRow), dspType);
                    }
                    else
                    {
                        //命令セル自体の最後の引数セルは右ハジに到達
                        //その場合、次の行に行った方が形はキレイになる
                        maxTransColByRow = maxTransColByRow + (ViewColsWidth.Length - (maxTransColByRow % ViewColsWidth.Length));
                    }
                }
                else if ((maxTransColByRow + unitNum ) % ViewColsWidth.Length == 0)
                {
                    //描画に必要なセルを追加すると、ちょうど行が片付くとき
                    if (CanRegistrationLastCell(cell) == true)
                    {
                        // When the cell exactly finishes the row, it stays on that row only if
                        // CanRegistrationLastCell allows it. With a width of 20, a ColSize of 4, a
                        // count of 17 and 3 units: allowed gives 20, otherwise 17+6+4+1=28. When
                        // the cell would cross a row boundary, the count moves to the next row
                        // instead. For example, 18 plus 3 units gives 20+3+4+1=28.
                        maxTransColByRow = maxTransColByRow + unitNum;
                    }
                    else
                    {
                        // 改行して追加する
                        maxTransColByRow = maxTransColByRow + (unitNum * 2) + GridModelCommon.PointerGridGeometry.ColSize + 1;
                    }
                }
                else if (maxTransColByRow / ViewColsWidth.Length < (maxTransColByRow + unitNum) / ViewColsWidth.Length)
                {
                    //描画に必要なセルを追加すると、次の行に追加されるとき
                    //=>改行して追加する
                    maxTransColByRow = ((maxTransColByRow / ViewColsWidth.Length) + 1) * ViewColsWidth.Length + unitNum + GridModelCommon.PointerGridGeometry.ColSize + 1;
                }
                else
                {
                    //描画に必要なセルを追加しても行が片付かないとき
                    maxTransColByRow = maxTransColByRow + unitNum;
                }

                // Skips the model columns covered by a multi-column cell. The loop's own increment
                // supplies the final step, so a 3-unit cell advances targetModelCol by 3.
                targetModelCol = targetModelCol + unitNum - 1;
            }

            //一番右のセル位置が最大のセル位置より小さければ補填
            AdjustMaxTransColByRow(ref maxTransColByRow);
            return maxTransColByRow;
        }
        /// <summary>   一番右のセル位置が最大セルid位置より小さければ補填   </summary>
        /// <param name="maxTransColByRow"></param>
        void AdjustMaxTransColByRow(ref Int32 maxTransColByRow)
        {
            // The count is rounded up to a whole number of view rows. For example, 28 becomes 40
            // with a width of 20, while 20 and 0 stay unchanged.
            if (maxTransColByRow % ViewColsWidth.Length != 0)
            {
                maxTransColByRow = ((maxTransColByRow / ViewColsWidth.Length) + 1) * ViewColsWidth.Length;
            }
        }


        /// <summary>
        /// 回路ブロックgridをmodel座標から表示座標に変換する
        /// </summary>
        /// <param name="transList"></param>
        /// <param name="circuitBlock"></param>
        /// <param name="modelRow"></param>
        private void CreateTransListForCircuitBlock(List<Tuple<GridPos, GridPos, ViewCell>> transList, CircuitBlockGrid circuitBlock, int modelRow, Project.DEV_LBL_DISP_TYPE dspType)
        {
            // transCol and transRow are the view coordinates, and transCol wraps at
            // ViewColsWidth.Length.
            Int32 transCol = 0;
            Int32 transRow = 0;

            // Model row 0 starts at model column 0, so the pointer column can map the cell in
            // column 0. Other model rows start at column 1.
            Int32 modelCol = 0;
            if (modelRow != 0)
                modelCol = 1;

            //一回路ブロックが１行表示のときに使用する表示列数
            Int32 maxTransColByRow = this.CalculateMaxTransColForCircuitBlockByRow(circuitBlock, modelRow, dspType);

            // This is an offset that gives each blank filler cell its own model column.
            Int32 addModelRow = 0;

            // The loop continues while the linear view index is below the computed total.
            while (maxTransColByRow > transCol + transRow * this.ViewColsWidth.Length)
            {
                // When modelCol has run past the total, blank cells pad the view. Each one is
                // mapped to modelCol+addModelRow, which then increments.
                if (maxTransColByRow < modelCol)
                {
                    transList.Add(new Tuple<GridPos, GridPos, ViewCell>(new GridPos(transCol, transRow), new GridPos(modelCol + addModelRow, modelRow), this.CreateViewCellInstance(new BlankCell())));
                    ++addModelRow;
                }
                else
                {
                    //ダミーセルは描画しない
                    if (circuitBlock.GetCell(new GridPos(modelCol, modelRow)) is BlankCell &&
                        (circuitBlock.GetCell(new GridPos(modelCol, modelRow)) as BlankCell).ForSrcDst)
                    {
                        // A dummy cell uses up a model column but no view column, because continue
                        // skips the transCol increment below.
                        ++modelCol;
                        continue;
                    }

                    // The order matters. Pointer-area columns come first, then the first circuit
                    // column (at ColSize), then the last view column, and everything else counts
                    // as the middle.
                    if (GridModelCommon.PointerGridGeometry.IsInPointerGridGeometry(transCol % ViewColsWidth.Length))
                    {
                        this.CreateTransListForCircuitBlockPointerGridGeometry(transList, circuitBlock, ref transCol, transRow, ref modelCol, modelRow, dspType);
                    }
                    //一回路ブロックの一番左の列は常に空白のセルを作る
                    else if (GridModelCommon.PointerGridGeometry.ColSize == (transCol % this.ViewColsWidth.Length))
                    {
                        // The first circuit column is handled by
                        // CreateTransListOnTopColForCircuitBlock.
                        this.CreateTransListOnTopColForCircuitBlock(transList, circuitBlock, ref transCol, transRow, ref modelCol, modelRow, dspType);
                    }
                    //一回路ブロックの一番右の列は回路セルと処理セルのどちらかになる
                    else if ((this.ViewColsWidth.Length - 1) == (transCol % this.ViewColsWidth.Length))
                    {
                        // The last column's helper also receives maxTransColByRow.
                        this.CreateTransListOnLastColForCircuitBlock(transList, circuitBlock, ref transCol, transRow, ref modelCol, modelRow, maxTransColByRow, dspType);
                    }
                    else
                    {
                        // Middle columns may place multi-column cells and move transCol forward by
                        // ref.
                        this.CreateTransListOnMiddleColForCircuitBlock(transList, circuitBlock, ref transCol, transRow, ref modelCol, modelRow, maxTransColByRow, dspType);
                    }
                }
                // Helpers leave transCol on the last view column they filled, and this increment
                // moves to the next free column.
                ++transCol;
                //modelColの座標はCreateTransListFor~内で位置調整している

                if (transCol == this.ViewColsWidth.Length)
                {
                    // Wrapping to column 0 starts a new view row, whose pointer area is filled on
                    // the next passes.
                    transCol = 0;
                    ++transRow;
                    //改行によって、増えた行
                }
            }
        }

        private void CreateTransListForCircuitBlockPointerGridGeometry(List<Tuple<GridPos, GridPos, ViewCell>> transList, CircuitBlockGrid circuitBlock, ref int transCol, int transRow, ref int modelCol, int modelRow, Project.DEV_LBL_DISP_TYPE dspType)
        {
            // Icon, fold and step number columns have no model cell behind them.
            if (GridModelCommon.PointerGridGeometry.IconCol == (transCol % ViewColsWidth.Length))
            {
                transList.Add(new Tuple<GridPos, GridPos, ViewCell>(new GridPos(transCol, transRow), new GridPos(-1, -1), CreateViewCellInstance(new Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell.IconCell())));
            }
            else if (GridModelCommon.PointerGridGeometry.FoldCol == (transCol % ViewColsWidth.Length))
            {
                transList.Add(new Tuple<GridPos, GridPos, ViewCell>(new GridPos(transCol, transRow), new GridPos(-1, -1), CreateViewCellInstance(new Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell.FoldCell())));
            }
            else if (GridModelCommon.PointerGridGeometry.PointerCol == (transCol % ViewColsWidth.Length))
            {
                // Only the pointer column may consume a model cell, so it is handled by a separate
                // helper.
                CreateTransListOnPointerColForCircuitBlock(transList, circuitBlock, ref transCol, transRow, ref modelCol, modelRow);
            }
            else if (GridModelCommon.PointerGridGeometry.StepNoCol == (transCol % ViewColsWidth.Length))
            {
                // The step number cell is built from the circuit block's own id.
                transList.Add(new Tuple<GridPos, GridPos, ViewCell>(new GridPos(transCol, transRow), new GridPos(-1, -1), CreateViewCellInstance(new Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell.StepNoCell(circuitBlock.Id))));
            }
        }

        private void CreateTransListOnPointerColForCircuitBlock(List<Tuple<GridPos, GridPos, ViewCell>> transList, CircuitBlockGrid circuitBlock, ref int transCol, int transRow, ref int modelCol, int modelRow)
        {
            // Only the first view row of model row 0 shows the real model cell. modelCol then
            // moves from 0 to 1, where the circuit cells begin.
            if (transRow == 0 && modelRow == 0)
            {
                transList.Add(new Tuple<GridPos, GridPos, ViewCell>(new GridPos(transCol, transRow), new GridPos(modelCol, modelRow), CreateViewCellInstance(this.GetLadderCell(circuitBlock, new GridPos(modelCol, modelRow)))));
                modelCol = modelCol + 1;
            }
            else
            {
                // On continuation rows and later model rows, an uneditable placeholder pointer
                // keeps the column filled.
                ViewCell rlt = CreateViewCellInstance(new PointerCell(new Pointer((Variable)null)));
                rlt.IsUnEditable = true;
                transList.Add(new Tuple<GridPos, GridPos, ViewCell>(new GridPos(transCol, transRow), new GridPos(-1, -1), rlt));
            }
        }

        /// <summary>
        /// 一回路ブロックの一番左の列は常に空白のセルを作る
        /// CircuitElementをはじめ、セル描画ではtransColはcurrentColと同じ使われ方をしている
        /// </summary>
        /// <param name="transList"></param>
        /// <param name="circuitBlock"></param>
        /// <param name="transCol"></param>
        /// <param name="transRow"></param>
        /// <param name="modelCol"></param>
        /// <param name="modelRow"></param>
        private void CreateTransListOnTopColForCircuitBlock(List<Tuple<GridPos, GridPos, ViewCell>> transList, CircuitBlockGrid circuitBlock, ref int transCol, int transRow, ref int modelCol, int modelRow, Project.DEV_LBL_DISP_TYPE dspType)
        {
            //２行目以降は左端にブロークンあり (論理行1以降でも左端にあるようだ)
            if (transRow != 0)
            {
                // On continuation view rows the helper fills just this column. transCol is passed
                // by value, and modelCol is left unchanged here.
                this.CreateTransListOnTopColForDst(transList, circuitBlock, transCol, transRow);
            }
            else
            {
                // An empty position is treated as a blank cell.
                LadderCellBase cell = circuitBlock.GetCell(new GridPos(modelCol, modelRow));
                if (cell == null)
                {
                    //空白のセルの場合は、次のセルで書き換える
                    cell = new BlankCell();
                }

                //描画に必要なセルの数を求める
                Int32 unitNum = GetUnitCount(cell, transCol, dspType);

                //EF命令のように命令自体が右ハジで折り返される命令は引数描画はしない
                if (IsTurnUpCommand(cell, dspType) == true)
                {
                    // A command that wraps at the right edge is handled entirely by this helper,
                    // which receives transCol and modelCol by ref. The broken flag and modelCol
                    // update below are skipped.
                    this.CreateTurnUpCommandCellOnTop(transList, circuitBlock, ref transCol, transRow, ref modelCol, modelRow);
                    return;
                }
                //実効番号付きのセルはセルの幅が2以上が保証されているので、最大の引数描画セル数が1以上になるように
                else if (CanRegistrationLastCell(cell))
                {
                    // With a width of 20, a cell allowed as the row's last cell is capped at 18
                    // units.
                    if ((unitNum) > (ViewColsWidth.Length - 2))
                    {
                        unitNum = (ViewColsWidth.Length - 2);
                    }
                }
                else
                {
                    // Otherwise the cap is 17 units, which leaves one more column free.
                    if ((unitNum) > (ViewColsWidth.Length - 3))
                    {
                        unitNum = (ViewColsWidth.Length - 3);
                    }
                }

                // The returned value is treated below as the number of view columns the cell
                // occupies.
                Int32 diffUnitCol = (ArrangeUnitCell(cell, new GridPos(transCol, transRow), new GridPos(modelCol, modelRow), transList, unitNum, false) );

                // ブロークン設定して完成
                transList.Last().Item3.IsBroken = circuitBlock.IsBroken;
                // The broken flag is copied to the last added entry. That entry is made uneditable
                // only when the block is broken; otherwise it keeps the value it was created with.
                if (circuitBlock.IsBroken == true)
                {
                    transList.Last().Item3.IsUnEditable = circuitBlock.IsBroken;
                }

                // The minus 1 accounts for the caller's increment. For example, transCol 4 with a
                // difference of 3 becomes 6, and the caller moves on to 7.
                transCol = transCol + diffUnitCol - 1;
                // modelCol advances by one whatever unitNum was.
                ++modelCol;
            }
        }
    }
}
