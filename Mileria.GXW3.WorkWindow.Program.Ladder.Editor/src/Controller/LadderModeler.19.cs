/*
 * Edits POU call blocks and circuit blocks of the ladder editor at the model level. It inserts
 * columns into a circuit-block argument of a POU call, copies edited argument grids back into the
 * block model, grows or shrinks the extendable input pins of a block-form FB, switches an argument
 * between variable form and circuit-block form, and places wrap symbols. Each entry method
 * resolves the block by id from the view model's LadderModel, checks its grid type, then changes
 * the grid in place or calls the grid's own conversion methods. The POU edits end with
 * UpdateLadderBlock, and several also call SetTranslatedBlock(false) or SetIndexScript. View
 * columns are mapped to argument-local or model columns through geometry built from TotalColCount,
 * and rejected user edits raise LDApplicationException with CIRCUIT_ELEMENT_UNEDITABLE.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    internal partial class LadderModeler
    {
        #region PouComposite Col Insert

        /// <summary>
        /// POU列追加
        /// Add POU columns
        /// </summary>
        /// <param name="ladderViewModel">ViewModel</param>
        /// <param name="blockID">Block id</param>
        /// <param name="viewPos">Start position</param>
        /// <param name="colCount">the number of columns to insert</param>
        /// <param name="bPouPosition">POU position flag</param>
        internal void InsertPouCols(LadderViewModel ladderViewModel, Id blockID, GridPos viewPos, int colCount, bool bPouPosition)
        {
            // Any block type other than a POU composite raises LDSystemException with
            // PROGRAMMING_ERROR, not the user-facing application exception.
            LadderBlockGrid modelMode = ladderViewModel.LadderModel.GetLadderBlock(blockID);
            if (modelMode is PouCompositeGrid == false)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            PouCompositeGrid pouCompositeModel = modelMode as PouCompositeGrid;
            // The view position is turned into a model position so the argument grid under it can
            // be looked up on the chosen side.
            GridPos startModelPos = ConvertToModelPosition(blockID, viewPos);

            // bPouPosition picks the side: false looks up an input argument and true an output
            // argument. Only a circuit-block argument is passed on for column insertion, so
            // variable arguments and positions with no argument leave the block unchanged.
            if (bPouPosition == false)
            {
                GridAndPos<ArgGrid> argresult = pouCompositeModel.GetInArgGrid(startModelPos);
                if ((argresult != null) && (argresult.Grid is CircuitBlockArgGrid == true))
                {
                    InsertSinglePouCols(ladderViewModel, blockID, viewPos, colCount);
                    return;
                }
            }
            else
            {
                GridAndPos<ArgGrid> argresult = pouCompositeModel.GetOutArgGrid(startModelPos);
                if ((argresult != null) && (argresult.Grid is CircuitBlockArgGrid == true))
                {
                    InsertSinglePouCols(ladderViewModel, blockID, viewPos, colCount);
                    return;
                }
            }
        }

        /// <summary>
        /// POU列追加(シングルラング)
        /// POU single language type column insert
        /// </summary>
        /// <param name="ladderViewModel">ViewModel</param>
        /// <param name="blockID">Block id</param>
        /// <param name="viewPos">Start position</param>
        /// <param name="colCount">the number of columns to insert</param>
        /// <returns>Whether it could not add. 
        /// True:　It could not add because it would protrude. 
        /// False:　Could add.</returns>
        internal bool InsertSinglePouCols(LadderViewModel ladderViewModel, Id blockID, GridPos viewPos, int colCount)
        {
            LadderBlockGrid modelMode = ladderViewModel.LadderModel.GetLadderBlock(blockID);
            if (modelMode is PouCompositeGrid == false)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            PouCompositeGrid pouCompositeModel = modelMode as PouCompositeGrid;
            //POU回路ブロック引数位置を特定
            //Identify the POU circuit block argument position
            int rowCounter = 0;
            ArgGrid targetArgGrid = PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(
                pouCompositeModel.Id, viewPos, out rowCounter, ladderViewModel);
            
            // Only circuit-block arguments, on either side, take column insertion; for anything
            // else the method returns false without touching the model.
            if (!(IsOutCircuitBlockArgGrid(pouCompositeModel, targetArgGrid)
                || IsInCircuitBlockArgGrid(pouCompositeModel, targetArgGrid)))
            {
                // 現仕様では、回路ブロック引数操作の時のみここに入る
                // 10.79では組み込み引数を持つ宣言済み関数ブロックに対応しているため、
                // 変数を判断する仕組みが必要
                return false;
            }

            CircuitBlockArgGrid argGrid = (CircuitBlockArgGrid)targetArgGrid;
            // The geometry gives the view column where input arguments begin, which turns
            // viewPos.Col into a column inside the argument's flat grid.
            FlatGridGeometry geometry = new FlatGridGeometry(TotalColCount);
            bool isProtrude = false;
            int offset;

            if (IsOutCircuitBlockArgGrid(pouCompositeModel, targetArgGrid) == false)
            {
                //入力引数の時、viewPosから引数のなかでのmodelcol offsetを得る
                offset = viewPos.Col - geometry.PouInArgStartCol;

                // Each row is handled on its own in three passes: cells from offset rightwards
                // shift right by colCount, the opened gap is filled, then the vertical-connection
                // flags shift the same way. For example, with offset 2 and colCount 1, a contact
                // at column 4 moves to column 5.
                for (int row = 0; row < argGrid.Dimension.RowSize; row++)
                {
                    // firstCell is read before any shifting, so it records whether the row was
                    // wired at the insertion point; later fills choose a line or a blank from it.
                    Cell firstCell = argGrid.FlatGrid.GetCell(new GridPos(offset, row));

                    // Walks right to left from the second-to-last column so each cell is moved
                    // before a cell further left can be written over it.
                    for (int col = argGrid.FlatGrid.Dimension.ColSize - 2; offset <= col; col--)
                    {
                        Cell currentCell = argGrid.FlatGrid.GetCell(new GridPos(col, row));
                        // A destination at or beyond ColSize - 1 reaches the right edge. Example:
                        // ColSize 10 and colCount 2 make col 7 land on 9 and be checked, while col
                        // 6 lands on 8 and is not. A coil passes only when it lands exactly on the
                        // last column and then falls through to the move; a coil at col 8 would
                        // land on 10 and is rejected.
                        if (col + colCount >= argGrid.FlatGrid.Dimension.ColSize - 1)
                        {
                            //挿入によりPOU回路ブロックにはみ出るポイントが出るか
                            if ((currentCell == null) || (currentCell is BlankCell) || (currentCell is HLineCell))
                            {
                                // Empty, blank and horizontal-line cells near the edge are neither
                                // moved nor deleted, so they do not block the insertion.
                                continue;
                            }
                            else if (((currentCell is ElementCell) && (((ElementCell)currentCell).Element.IsCoil == true))
                                    && (col + colCount == argGrid.FlatGrid.Dimension.ColSize - 1))
                            {
                                // コイルセルは、POU内の右端に張り付く
                            }
                            else if ((currentCell is ArgumentCell) && (col - (((ArgumentCell)currentCell).Offset + 1) < offset))
                            {
                                // An argument cell whose extent starts left of offset, computed as
                                // col - (Offset + 1), straddles the insertion point and stays
                                // where it is.
                                continue;
                            }
                            else
                            {
                                // 縦線は列結合により切れてはならない
                                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                            }
                        }

                        // For a straddling argument cell, the column colCount to its right is
                        // refilled with a line or a blank, unless an argument cell already sits
                        // there.
                        if ((currentCell is ArgumentCell) && (col - (((ArgumentCell)currentCell).Offset + 1) < offset))
                        {
                            // 縦線の横場所に変数はおけない
                            if ((argGrid.GetCell(new GridPos(col + colCount, row)) is ArgumentCell) == false)
                            {
                                // A non-blank firstCell means the row is wired at the insertion
                                // point, so a horizontal line keeps that wiring continuous.
                                if ((firstCell != null) && (firstCell is BlankCell == false))
                                {
                                    //挿入後縦線の真下にあれば縦線
                                    argGrid.FlatGrid.SetCell(new GridPos(col + colCount, row), new HLineCell());
                                }
                                else
                                {
                                    //それ以外は空白セル
                                    argGrid.FlatGrid.SetCell(new GridPos(col + colCount, row), new BlankCell());
                                }
                            }
                        }
                        else
                        {
                            //挿入によりPOU引数の始点になるポイントセット
                            argGrid.FlatGrid.SetCell(new GridPos(col + colCount, row), currentCell);
                            // Moving is SetCell at the destination then DeleteCell at the source;
                            // sources emptied further right are refilled by cells moving in from
                            // the left, which leaves only columns offset to offset + colCount - 1
                            // open.
                            argGrid.FlatGrid.DeleteCell(new GridPos(col, row));
                        }
                    }

                    // prevCell is the single choice, line or blank, that fills every opened column
                    // of this row.
                    Cell prevCell = new BlankCell();
                    if ((firstCell != null) && (firstCell is BlankCell == false))
                    {
                        //挿入後、offsetの位置に縦線があるかもしれないので、Get1行めの１個めのセルが縦線か空白かチェック
                        prevCell = new HLineCell();
                    }

                    //挿入により空白格子点に挿入する
                    for (int col = offset; col < offset + colCount; col++)
                    {
                        // Only empty or blank positions in the opened range are filled, so a
                        // straddling argument cell that stayed in place is kept.
                        Cell currentCell = argGrid.FlatGrid.GetCell(new GridPos(col, row));

                        if ((currentCell == null) || (currentCell is BlankCell))
                        {
                            argGrid.FlatGrid.SetCell(new GridPos(col, row), prevCell);
                        }
                    }

                    //挿入により縦線を跨ぐかどうかチェック
                    for (int col = argGrid.FlatGrid.Dimension.ColSize - 1; offset + 1 <= col; col--)
                    {
                        // Connection flags from the last column down to offset + 1 move colCount
                        // to the right and their old position is cleared; the flag at offset
                        // itself stays. A connection that would reach ColSize - 1 or beyond cannot
                        // move without cutting its vertical line, so the edit is rejected.
                        bool isConnected = argGrid.FlatGrid.IsConnected(new GridPos(col, row));
                        if ((isConnected == true) && (col + colCount >= argGrid.FlatGrid.Dimension.ColSize - 1))
                        {
                            // 縦線は列結合により切れてはならない
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                        }
                        argGrid.FlatGrid.SetConnected(new GridPos(col + colCount, row), isConnected);
                        argGrid.FlatGrid.SetConnected(new GridPos(col, row), false);
                    }
                }
            }

            // After the in-place edits the block is rebuilt from the model and its translated flag
            // is cleared.
            ladderViewModel.LadderModel.UpdateLadderBlock(pouCompositeModel.Id, false, null);
            ladderViewModel.LadderModel.SetTranslatedBlock(blockID, false);

            return isProtrude;
        }

        #endregion

        #region PouComposite Circuit Arg Update
        /// <summary>
        /// POU回路ブロック引数更新
        /// Update POU circuit block argument
        /// </summary>
        /// <param name="pouCompositeGrid">POU modelGrid</param>
        /// <param name="argGrids">in arg list</param>
        /// <param name="otherGrids">discard</param>
        /// <param name="argInformation">Index counter is 'key'.True is changeable,False is cannot change</param>
        private void UpdatePouVariable(PouCompositeGrid pouCompositeGrid, List<ArgGrid> argGrids, List<ArgGrid> otherGrids,
            Dictionary<int, bool> argInformation, PouCompositeVariableInOut argType)
        {
            //IN/OUT共通処理
            //IN/OUTそれぞれの処理を抜く
            int centerCol = (TotalColCount - PointerGridGeometry.ColSize) / PouCompositeCellOperator.DivisionNumber;
            // counter is the block row where the current argument starts. Argument i on both sides
            // together takes as many rows as the taller of the two, so inputs of 2 and 1 rows with
            // outputs of 1 and 3 rows give start rows 0 and 2. centerCol is the boundary column
            // between the input and output sides.
            int counter = 0;
            for (int i = 0; i < argGrids.Count; i++)
            {
                // An index missing from argInformation counts as changeable, so only explicit
                // false entries are skipped; skipped arguments still advance counter.
                bool isClossable = true;
                if (argInformation.ContainsKey(i))
                {
                    isClossable = argInformation[i];
                }
                // InとOutの数が一致しない場合があるので、要素数を超えた場合は無視して次の引数を処理する
                if ((PouCompositeVariableInOut.IN == argType && i >= pouCompositeGrid.InGrids.Count)
                    || (PouCompositeVariableInOut.OUT == argType && i >= pouCompositeGrid.OutGrids.Count))
                {
                    // Once the index passes the model's grid count for the side being updated, the
                    // loop ends and later edited arguments are not copied.
                    break;
                }
                // 閉じた形か開いた形かはModel層の変換にて吸収する
                if (isClossable == true)
                {
                    // Circuit-block and variable arguments are copied by separate helpers; any
                    // other ArgGrid type is not copied but still advances counter.
                    if (argGrids[i] is CircuitBlockArgGrid)
                    {
                        CopyToCircuitArgGrid(argGrids[i] as CircuitBlockArgGrid, argType,
                            pouCompositeGrid.Id, centerCol, counter);
                    }
                    else if (argGrids[i] is VariableArgGrid)
                    {
                        CopyToVariableArgGrid(argGrids[i] as VariableArgGrid, argType,
                            pouCompositeGrid.Id, centerCol, counter);
                    }
                }
                int maxRowSize = 0;
                if (PouCompositeVariableInOut.IN == argType)
                {
                    // When the opposite side has no argument at this index, the row span comes
                    // from the current side alone.
                    if (pouCompositeGrid.OutGrids.Count <= i)
                    {
                        maxRowSize = pouCompositeGrid.InGrids[i].Dimension.RowSize;
                    }
                    else
                    {
                        maxRowSize = Math.Max(
                            pouCompositeGrid.InGrids[i].Dimension.RowSize,
                            pouCompositeGrid.OutGrids[i].Dimension.RowSize);
                    }
                }
                else
                {
                    if (pouCompositeGrid.InGrids.Count <= i)
                    {
                        maxRowSize = pouCompositeGrid.OutGrids[i].Dimension.RowSize;
                    }
                    else
                    {
                        maxRowSize = Math.Max(
                            pouCompositeGrid.OutGrids[i].Dimension.RowSize,
                            pouCompositeGrid.InGrids[i].Dimension.RowSize);
                    }
                }
                counter = counter + maxRowSize;
            }
        }

        /// <summary>
        /// 回路ブロック引数情報を更新する
        /// </summary>
        /// <param name="argGrid">更新したいグリッド情報</param>
        /// <param name="argType">入出力区分(IN/OUT)</param>
        /// <param name="blockId">POU回路ブロックid</param>
        /// <param name="leftCenter">引数境界線列</param>
        /// <param name="startRow">対象行列</param>
        private void CopyToCircuitArgGrid(CircuitBlockArgGrid argGrid, PouCompositeVariableInOut argType, Id blockId, int leftCenter, int startRow)
        {
            // The block is read through the m_ladderViewModel field rather than a passed view
            // model.
            PouCompositeGrid modelGrid = m_ladderViewModel.LadderModel.GetLadderBlock(blockId) as PouCompositeGrid;
            CircuitBlockArgGrid modelArgGrid = null;

            // 対象の回路ブロック引数のモデルがすでに存在する場合には、先に変更前のモデルの属性情報を除去する
            GridAndPos<ArgGrid> inOutArg = null;
            if (PouCompositeVariableInOut.IN == argType)
            {
                // The existing model argument is looked up at its first block row, startRow + 1,
                // using column 0 for an input and leftCenter + 1 for an output.
                inOutArg = modelGrid.GetInArgGrid(new GridPos(0, startRow + 1));
            }
            else if (PouCompositeVariableInOut.OUT == argType)
            {
                inOutArg = modelGrid.GetOutArgGrid(new GridPos(leftCenter + 1, startRow + 1));
            }

            if (inOutArg != null && inOutArg.Grid is CircuitBlockArgGrid)
            {
                modelArgGrid = inOutArg.Grid as CircuitBlockArgGrid;
                // An existing circuit-block argument takes the edited grid's dimension before any
                // cells are written.
                modelArgGrid.Dimension = argGrid.Dimension;
            }

            // 各セルの属性情報を適用する
            foreach (KeyValuePair<GridPos, Cell> cell in argGrid.FlatGrid.Cells)
            {
                // Argument-local positions map into the block one column right and startRow + 1
                // rows down, and output cells shift a further leftCenter columns. For example,
                // local (2, 1) with startRow 4 and leftCenter 10 goes to (3, 6) for an input and
                // to (13, 6) for an output.
                GridPos gridPos = new GridPos(cell.Key.Col + 1, cell.Key.Row + startRow + 1);

                // Null cells, cells with no Key and variable cells are not written. Two further
                // key checks skip one leading cell per side, so the model's own entry at that
                // position is kept.
                if (cell.Value != null && cell.Value.Key != null && !(cell.Value is VariableCell))
                {
                    // 先頭セルはすでに逆POUで登録されているセルなので除外
                    if (!(PouCompositeVariableInOut.IN == argType && cell.Value.Key.Equals("c")))
                    {
                        // 先頭位置に元々存在していた宣言済FB呼び出しセルの情報が更新されるのを防ぐ
                        if (!(PouCompositeVariableInOut.OUT == argType && cell.Value.Key.Equals("a")))
                        {
                            if (PouCompositeVariableInOut.OUT == argType)
                            {
                                gridPos = new GridPos(cell.Key.Col + leftCenter + 1, cell.Key.Row + startRow + 1);
                            }
                            m_ladderViewModel.LadderModel.SetCell(blockId, gridPos, cell.Value as LadderCellBase, true);
                        }
                    }
                }
            }

            if (modelArgGrid != null)
            {
                // Connection flags are copied as a whole only after the cells, and only when an
                // existing circuit-block argument was found above.
                modelArgGrid.FlatGrid.Connected = argGrid.FlatGrid.Connected;
            }
        }

        /// <summary>
        /// 変数引数情報を更新する
        /// </summary>
        /// <param name="argGrid">更新したいグリッド情報</param>
        /// <param name="argType">入出力区分(IN/OUT)</param>
        /// <param name="blockId">POU回路ブロックid</param>
        /// <param name="leftCenter">引数境界線列</param>
        /// <param name="counter">対象行列</param>
        private void CopyToVariableArgGrid(VariableArgGrid argGrid, PouCompositeVariableInOut argType, Id blockId, int leftCenter, int counter)
        {
            // An argument with no variable cell writes nothing.
            if (argGrid.VariableCell == null)
            {
                return;
            }
            // 変数引数の場合は
            GridPos gridPos = new GridPos(leftCenter - 2, counter + 1);
            // The variable cell goes two columns left of the boundary for an input and three
            // columns right of it for an output, on row counter + 1. With leftCenter 10 and
            // counter 4 that is (8, 5) or (13, 5).
            if (PouCompositeVariableInOut.OUT == argType)
            {
                gridPos = new GridPos(leftCenter + 3, counter + 1);
            }
            m_ladderViewModel.LadderModel.SetCell(blockId, gridPos, argGrid.VariableCell, true);
        }
        #endregion

        #region pou一時停止対応

        /// <summary>
        /// ブロック型FBブロックに入力ピンを追加(削除)する。
        /// </summary>
        /// <param name="editMode">追加(true)か削除(false)か。</param> 
        internal virtual void EditFBPin(bool editMode, Id CurrentId)
        {
            // Every view cell is checked before any change, so a block holding a cell that is both
            // uneditable and broken is rejected with its pin count untouched.
            foreach (GridPos pos in m_ladderViewModel.GetAllViewPos(CurrentId))
            {
                ViewCell cell = m_ladderViewModel.GetCell(CurrentId, pos);
                if (cell.IsUnEditable == true && cell.IsBroken)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
            }
            PouCompositeGrid pouGrid = (PouCompositeGrid)m_ladderViewModel.LadderModel.GetLadderBlock(CurrentId);
            if (editMode)
            {
                //import label count
                int targetCount = 0;
                // A pin is added only while the input grid count plus one stays within the inputs
                // declared in the POU definition. For example, 3 declared inputs and 3 input grids
                // give a target of 4, so the method returns without any refresh.
                targetCount = pouGrid.InGrids.Count;

                targetCount++;


                if (pouGrid.PouGrid.Pou.PouDef.Ins.Count < targetCount)
                {
                    return;
                }

                pouGrid.ExtendableInLabelCount++;
            }
            else
            {
                pouGrid.ExtendableInLabelCount--;
            }
            // After the count changes, the block is rebuilt, SetIndexScript runs, and the
            // translated flag is cleared, in that order.
            m_ladderViewModel.LadderModel.UpdateLadderBlock(CurrentId, false, null);
            m_ladderViewModel.LadderModel.SetIndexScript(CurrentId);
            m_ladderViewModel.LadderModel.SetTranslatedBlock(CurrentId, false);
        }

        #endregion pou一時停止対応

        #region POU引数変更
        /// <summary>
        /// Converts the variable argument under viewPos into a circuit-block argument when the
        /// platform adapter allows it for the label's variable type. The side is chosen by column:
        /// at or left of PouInArgEndCol is an input and at or right of PouOutArgStartCol is an
        /// output. A column between the two converts nothing but still rebuilds the block.
        /// </summary>
        internal void CheckAndChangePouCircuitArg(Id blockID, GridPos viewPos)
        {
            LadderBlockGrid modelMode = m_ladderViewModel.LadderModel.GetLadderBlock(blockID);
            if (modelMode is PouCompositeGrid == false)
            {
                return;
            }

            PouCompositeGrid pouCompositeModel = modelMode as PouCompositeGrid;

            int rowCounter = 0;
            ArgGrid targetArgGrid = PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(
                pouCompositeModel.Id, viewPos, out rowCounter, m_ladderViewModel);
            if (targetArgGrid is VariableArgGrid == false)
            {
                return;
            }
            VariableArgGrid variableArgGrid = targetArgGrid as VariableArgGrid;

            // 変数引数を回路ブロック引数に変更出来るか判定する
            VariableType type = m_platformAdapter.GetVariableType(variableArgGrid.Label);
            if (m_platformAdapter.CanChangeToCircuitArg(type))
            {
                // POU回路ブロック上で右クリック => 回路ブロック引数を追加
                // 回路ブロック引数に変更を行う
                FlatGridGeometry geometry = new FlatGridGeometry(TotalColCount);
                if (geometry.PouInArgEndCol >= viewPos.Col)
                {
                    pouCompositeModel.ChangeInArgToCircuitBlock(variableArgGrid.Label);
                }
                else if (geometry.PouOutArgStartCol <= viewPos.Col)
                {
                    pouCompositeModel.ChangeOutArgToCircuitBlock(variableArgGrid.Label);
                }
                m_ladderViewModel.LadderModel.UpdateLadderBlock(blockID, false, null);
            }
        }

        /// <summary>
        /// Reverse of the method above, with the same side test by column. viewPos is passed by ref
        /// because a successful change moves it up by the rowCounter returned from the lookup; for
        /// example, row 12 with rowCounter 3 becomes row 9 and the column is unchanged.
        /// </summary>
        internal void CheckAndChangePouVariableArg(Id blockID, ref GridPos viewPos)
        {
            LadderBlockGrid modelMode = m_ladderViewModel.LadderModel.GetLadderBlock(blockID);
            if (modelMode is PouCompositeGrid == false)
            {
                return;
            }

            PouCompositeGrid pouCompositeModel = modelMode as PouCompositeGrid;

            int rowCounter = 0;
            ArgGrid targetArgGrid = PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(
                pouCompositeModel.Id, viewPos, out rowCounter, m_ladderViewModel);
            if (targetArgGrid is CircuitBlockArgGrid == false)
            {
                return;
            }
            CircuitBlockArgGrid circuitArgGrid = targetArgGrid as CircuitBlockArgGrid;

            // 回路ブロック引数を変数引数に変更出来るか判定する
            VariableType type = m_platformAdapter.GetVariableType(circuitArgGrid.Label);
            if (m_platformAdapter.CanChangeToVariableArg(type))
            {
                FlatGridGeometry geometry = new FlatGridGeometry(TotalColCount);
                if (geometry.PouInArgEndCol >= viewPos.Col)
                {
                    pouCompositeModel.ChangeInArgToVariable(circuitArgGrid.Label);
                }
                else if (geometry.PouOutArgStartCol <= viewPos.Col)
                {
                    pouCompositeModel.ChangeOutArgToVariable(circuitArgGrid.Label);
                }
                // 変換後は縦線引数がオフセットの末尾に置き換わるので、viewPosも末尾に戻しておく
                viewPos = new GridPos(viewPos.Col, viewPos.Row - rowCounter);
                m_ladderViewModel.LadderModel.UpdateLadderBlock(blockID, false, null);
            }
        }
        #endregion
        #region ラップ対応
        /// <summary>
        /// Places a wrap symbol in a circuit block and returns the block id with the view position
        /// to use next; any other block type is rejected. The clicked column decides whether a
        /// destination or a source cell is written.
        /// </summary>
        internal CircuitShiftPos CreateWrapSymbolToCircuitBlock(Id blockId, GridPos viewPos, string wrapSymbol)
        {
            if (!(m_ladderViewModel.LadderModel.GetLadderBlock(blockId) is CircuitBlockGrid))
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            GridPos modelPos = m_ladderViewModel.ConvertToModelPos(blockId, viewPos);

            // The column right after the pointer area gets a destination cell; any other column is
            // treated as the right end of a line and gets a source cell.
            if (PointerGridGeometry.ColSize == viewPos.Col)
            {
                //ラップ記号列だった場合
                //ラップ記号を置く場合は、まず先行して置くセルを削除しておく
                m_ladderViewModel.LadderModel.DeleteCell(blockId, modelPos, true);
                // The block is rebound once before the destination is written, and SetIndexScript
                // runs only when that bind returns no blocks.
                List<Id> destinationBlock = BindMultiCircuitBlockForWrap(new Dictionary<Id, bool> { { blockId, true } });
                //ラップ記号配置によるブロックの行位置変更なしとみなす
                //ラップ記号配置によるブロックの行位置変更確認。
                if (destinationBlock.Count == 0)
                {
                    m_ladderViewModel.LadderModel.SetIndexScript(blockId);
                }
                ushort number = ParseWrapNumber(wrapSymbol);
                m_ladderViewModel.LadderModel.SetCell(blockId, modelPos, new DstCell(number), true);

                // The row count is taken before and after the second bind; the returned position
                // moves one column right and follows that change. Example: 8 rows before and 6
                // after put it two rows up.
                int beforeRowCount = m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockId);
                BindMultiCircuitBlockForWrap(new Dictionary<Id, bool> { { blockId, true } });
                //ラップ記号セット後のブロックの行位置を特定
                int afterRowCount = m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockId);
                //ラップ記号セット後のブロックの行位置が変更0以外の場合(縮小時に0になる)
                viewPos = new GridPos(viewPos.Col + 1, viewPos.Row + (afterRowCount - beforeRowCount));
            }
            else
            {
                //最右端列だった場合
                if (IsISTViewRow(blockId, viewPos))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
                //ラップ記号の右端の列まで削除する
                for (int i = modelPos.Col; i <= modelPos.Col + TotalColCount - viewPos.Col - 1; i++)
                {
                    m_ladderViewModel.LadderModel.DeleteCell(blockId, new GridPos(i, modelPos.Row), true);
                    //[[ph2_v2.01]P14次バージョン切替 0010972: [PH3]切り替え後再表示で表示される不正値に関する処理が必要
                    m_ladderViewModel.LadderModel.AddDeleteIndex(blockId, new GridPos(i, modelPos.Row));
                }

                //ラップ記号をセル内に置く事はできない。必ず列幅1個分の場所を確保する必要がある。
                WriteHLine(blockId, modelPos, TotalColCount - viewPos.Col - 1, true, (Id id, GridPos Pos) => { return true; });
                // The source cell goes on the last column of the span, modelPos.Col +
                // (TotalColCount - viewPos.Col) - 1, which is 7 in the example above. It follows
                // the line of TotalColCount - viewPos.Col - 1 cells that WriteHLine draws from
                // modelPos, using a predicate that accepts every position.
                modelPos = new GridPos(modelPos.Col + (TotalColCount - viewPos.Col) - 1, modelPos.Row);

                ushort number = ParseWrapNumber(wrapSymbol);

                m_ladderViewModel.LadderModel.SetCell(blockId, modelPos, new SrcCell(number), true);

                BindMultiCircuitBlockForWrap(new Dictionary<Id, bool> { { blockId, true } });

                // The returned position moves to the next view row at the column where this method
                // writes destination cells.
                viewPos = new GridPos(PointerGridGeometry.ColSize, viewPos.Row + 1);
            }
            return new CircuitShiftPos(blockId, viewPos);
        }
        #endregion ラップ対応
    }
}
