/*
 * Decides whether copied ladder cells may be pasted at a view position, and drives the repeated
 * paste that writes them block by block. The checks test the right-hand column limit for each kind
 * of copied cell and then the argument-cell, circuit-block and POU composite rules. Most failures
 * throw LDApplicationException rather than returning false. ContinuePasteToCells first inserts
 * space through DecisionInsert, then loads the ladder in windows of at most LoadMaxRowCount copied
 * rows, and checks and pastes each window, wrapping to a new row on right-edge overflow. The field
 * m_viewPos holds the paste start; ContinuePasteToCells sets it and CanPasteCellToArgumentCell
 * reads it. The Trim overloads delete rows of a block that hold no element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste
{
    internal partial class PasteOperator
    {
        #region チェックメソッド

        /// <summary>
        /// 対象データがNoteか判定
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">座標</param>
        /// <returns>チェック結果</returns>
        private Boolean CheckToNoteCellCopyPaste(Id blockId, GridPos viewPos)
        {
            // Starts false, so any cell type not matched below is rejected.
            Boolean isCheck = false;

            ViewCell viewCell = m_ladderViewModel.GetCell(blockId, viewPos);
            // The && terms bind before ||, giving three accepted cases: a coil single element, a
            // coil command, or a variable cell whose POU composite in/out type is OUT. The last
            // argument is the circuit contact option plus the pointer column width plus one.
            if (viewCell is SingleCellElementViewCell && (viewCell as SingleCellElementViewCell).Element.IsCoil
                || viewCell is CommandViewCell && (viewCell as CommandViewCell).Element.IsCoil
                || viewCell is VariableViewCell
                    && PouCompositeVariableInOut.OUT == PouCompositeCellOperator.GetPouCompositeVariableInOutType(blockId, viewPos, m_ladderViewModel, m_platformAdapter.LadderOptionAccessor.CircuitContact + GridModelCommon.PointerGridGeometry.ColSize + 1))
            {
                isCheck = true;
            }
            else if (viewCell is NoteViewCell)
            {
                // Looks at the cell directly below in the same column; a note is accepted only
                // when that cell is not an IST cell.
                ViewCell nextViewCell = m_ladderViewModel.GetCell(blockId, new GridPos(viewPos.Col, viewPos.Row + 1));

                if (! (nextViewCell is IstViewCell))
                {
                    isCheck = true;
                }
            }

            return isCheck;
        }

        /// <summary>
        /// 対象データがPIかロードセルのあるPI面か判定
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">座標</param>
        /// <returns>チェック結果</returns>
        private Boolean CheckToPIStatementCellCopyPaste(Id blockId, GridPos viewPos)
        {
            // Starts true and is cleared only when the cell is neither a PI statement cell nor a
            // pointer cell.
            Boolean isCheck = true;

            ViewCell viewCell = m_ladderViewModel.GetCell(blockId, viewPos);

            if (!(viewCell is PIStatementViewCell) && !(viewCell is PointerViewCell))
            {
                isCheck = false;
            }

            return isCheck;
        }

        /// <summary>
        /// 対象データがISTか判定
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">座標</param>
        /// <returns>チェック結果</returns>
        private Boolean CheckToIstCellCopyPaste(Id blockId, GridPos viewPos, Tuple<int, CopyPasteCell> copyPasteCell)
        {
            // Runs the common paste check with pouCheck set, so a POU composite block also gets
            // its argument and column checks.
            return CanPasteCellToCheckBase(blockId, viewPos, copyPasteCell, true);
        }

        /// <summary>
        /// CopyPasteCellをPasteするのに必要なチェック
        /// </summary>
        /// <param name="blockId">ブロックId</param>
        /// <param name="viewPos">表示位置</param>
        /// <returns>判定結果</returns>
        private Boolean CanPasteCellToCheckBase(Id blockId, GridPos viewPos, Tuple<int, CopyPasteCell> copyPasteCell, Boolean pouCheck)
        {
            Boolean isCheck = true;

            // Right-edge checks apply only to circuit block grids; a POU composite block gets a
            // column check later, inside the lambda, that returns false instead of throwing.
            if (m_ladderViewModel.LadderModel.GetLadderBlock(blockId) is CircuitBlockGrid)
            {
                // Example with TotalColCount 12: a coil at column 11 passes (12 <= 11 is false),
                // while a non-coil there throws, because for a non-coil the test uses Col + 1.
                if (copyPasteCell.Item2 is SingleCellCopyPasteCell)
                {
                    // 右端チェック
                    if ((copyPasteCell.Item2 as SingleCellCopyPasteCell).IsCoil ? m_ladderModeler.TotalColCount <= viewPos.Col
                                                                   : m_ladderModeler.TotalColCount <= viewPos.Col + 1)
                    {
                        throw new Exception.LDApplicationException(LDApplicationException.ErrorCode.CANT_COPYPASTE_RIGHTLINE_OVER_ERROR);
                    }
                }
                else if (copyPasteCell.Item2 is CommandCellCopyPasteCell)
                {
                    // 右端チェック
                    int totalColCount = (copyPasteCell.Item2 as CommandCellCopyPasteCell).IsCoil ? m_ladderModeler.TotalColCount :  m_ladderModeler.TotalColCount - 1;
                    // regSize is the instruction's token count minus one. For example, 3 tokens
                    // give 2. With TotalColCount 12, a non-coil command has a limit of 11, so any
                    // start column of 9 or more throws (11 <= 9 + 2).
                    int regSize = StringOperator.SplitString((copyPasteCell.Item2 as CommandCellCopyPasteCell).Instruction).Length - 1;

                    if (totalColCount <= viewPos.Col + regSize)
                    {
                        throw new Exception.LDApplicationException(LDApplicationException.ErrorCode.CANT_COPYPASTE_RIGHTLINE_OVER_ERROR);
                    }
                }
                else if (copyPasteCell.Item2 is IstCellCopyPasteCell)
                {
                    // 右端チェック
                    if (m_ladderModeler.TotalColCount <= viewPos.Col + m_platformAdapter.ISTColCount)
                    {
                        // The IST block takes ISTColCount columns to the right of the start
                        // column, and these must all fit before TotalColCount.
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_COPYPASTE_RIGHTLINE_OVER_ERROR);
                    }
                }
                else if (copyPasteCell.Item2 is HLineCellCopyPasteCell
                      || copyPasteCell.Item2 is NoArgCellCopyPasteCell)
                {
                    // 右端チェック
                    if (m_ladderModeler.TotalColCount - 1 <= viewPos.Col)
                    {
                        throw new Exception.LDApplicationException(LDApplicationException.ErrorCode.CANT_COPYPASTE_RIGHTLINE_OVER_ERROR);
                    }
                }
                else if (m_ladderModeler.TotalColCount <= viewPos.Col)    // 右端チェック
                {
                    // Every other copied kind only needs its start column inside TotalColCount.
                    throw new Exception.LDApplicationException(LDApplicationException.ErrorCode.CANT_COPYPASTE_RIGHTLINE_OVER_ERROR);
                }
            }

            if (m_ladderModeler.IsArgumentViewCell(blockId, viewPos))
            {
                // An argument cell is judged only by the copied data at row index Item1; the
                // circuit-block checks below are skipped for it.
                isCheck = CanPasteCellToArgumentCell(blockId, viewPos, copyPasteCell.Item1);
            }
            else
            {
                // Refusal here comes from the block-ID limit, the circuit change check, or a coil
                // landing on an IST view row.
                if (CanPasteCellToCircuitBlock(blockId, viewPos, copyPasteCell.Item2) == false)
                {
                    isCheck = false;
                }
            }

            if (isCheck)
            {
                // Runs only when pouCheck is set and the earlier checks passed on a POU composite
                // grid.
                if (pouCheck && m_ladderViewModel.LadderModel.GetLadderBlock(blockId) is PouCompositeGrid)
                {
                    // The lambda captures isCheck, writing and returning it, so the assignment
                    // below stores the same value it already set.
                    Func<Boolean> pouCheckFunc =
                        () =>
                        {
                            // CanPasteCellToPouBlock throws instead of returning false when an
                            // argument grid cannot take the cell, so those failures leave this
                            // method as exceptions.
                            if (CanPasteCellToPouBlock(blockId, viewPos, copyPasteCell.Item2) == false)
                            {
                                isCheck = false;
                            }
                            else if (m_ladderModeler.TotalColCount <= viewPos.Col) // 右端チェック
                            {
                                // This column test returns false rather than throwing the
                                // right-edge error used for circuit blocks.
                                isCheck = false;
                            }

                            return isCheck;
                        };

                    isCheck = pouCheckFunc();
                }
            }

            return isCheck;
        }

        /// <summary>
        /// 指定したデータをCircuitBlockにPasteすることができるか判定する
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <param name="viewPos">表示座標</param>
        /// <param name="copyPasteCell">コピーデータ</param>
        /// <returns>判定結果</returns>
        private Boolean CanPasteCellToCircuitBlock(Id blockId, GridPos viewPos, CopyPasteCell copyPasteCell)
        {
            Boolean isCheck = true;

            // A block already at the maximum block ID refuses the paste before any position check.
            if (m_ladderModeler.IsMaxBlockID(blockId))
            {
                isCheck = false;
            }
            else if (!m_ladderModeler.CanChangeCircuit(blockId, viewPos, true))
            {
                isCheck = false;
            }
            else
            {
                // The coil flag stays false for every other copied kind, so only single and
                // command coils are tested against IST view rows.
                Boolean isCoil = false;
                if (copyPasteCell is SingleCellCopyPasteCell)
                {
                    isCoil = (copyPasteCell as SingleCellCopyPasteCell).IsCoil;
                }
                else if (copyPasteCell is CommandCellCopyPasteCell)
                {
                    isCoil = (copyPasteCell as CommandCellCopyPasteCell).IsCoil;
                }

                if (isCoil && m_ladderModeler.IsISTViewRow(blockId, viewPos))
                {
                    //レールの部品をISTビューの行にはペーストできない
                    isCheck = false;
                }
                // Runs even when the IST row test has already failed, because it may clear
                // IsVLineConnected on the copied cell as a side effect.
                if (!CanWriteVLine(blockId, viewPos, copyPasteCell))
                {
                    isCheck = false;
                }
            }

            return isCheck;
        }

        /// <summary>
        /// Returns true on every path. Its only effect is to clear IsVLineConnected on the copied
        /// cell when the target is model row 0 and the upward vertical-line connection check fails.
        /// Later steps then see the cell as not connected.
        /// </summary>
        private Boolean CanWriteVLine(Id blockId, GridPos viewPos, CopyPasteCell copyPasteCell)
        {
            Boolean isCheck = true;
            if (copyPasteCell.IsVLineConnected || copyPasteCell.IsBindLadderBlock)
            {
                // Only the Row of the converted model position is used; row 0 is the first model
                // row of the block.
                GridPos modelCol = m_ladderViewModel.ConvertToModelPos(blockId, viewPos);
                if (modelCol.Row == 0)
                {
                    if (!m_ladderModeler.WrapVLineConnectCheck(blockId, viewPos, ConnectDirection.Up, true))
                    {
                        copyPasteCell.IsVLineConnected = false;
                    }
                }
            }
            return isCheck;
        }

        /// <summary>
        /// 指定したデータをPouCompositeBlockにPasteすることができるか判定する
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <param name="viewPos">表示座標</param>
        /// <param name="copyPasteCell">コピーデータ</param>
        /// <returns>判定結果</returns>
        private Boolean CanPasteCellToPouBlock(Id blockId, GridPos viewPos, CopyPasteCell copyPasteCell)
        {
            Boolean isCheck = false;

            // For a block that is not a POU composite grid, the method returns false without
            // further checks.
            if (m_ladderViewModel.LadderModel.GetLadderBlock(blockId) is PouCompositeGrid)
            {
                // Predicate that CanPouVariableToPouBlock applies to argument grids. On a circuit
                // argument grid, single and no-arg cells go through the single-element check, with
                // no-arg cells counted as non-coil, and commands go through the command check
                // using their token length. Any other grid or kind yields false, and a disabled
                // create position throws CIRCUIT_ELEMENT_UNEDITABLE.
                Predicate<ArgGrid> checkToPouArgument = (argGrid) =>
                {
                    Boolean isCircuitArg = false;
                    if (argGrid is CircuitBlockArgGrid)
                    {
                        if (copyPasteCell is SingleCellCopyPasteCell || copyPasteCell is NoArgCellCopyPasteCell)
                        {
                            Boolean isCoil = false;
                            if (copyPasteCell is SingleCellCopyPasteCell)
                            {
                                isCoil = (copyPasteCell as SingleCellCopyPasteCell).IsCoil;
                            }

                            if (m_ladderModeler.CanCreateOverwriteSingleElement(blockId, viewPos, isCoil, copyPasteCell.IsVLineConnected) != LadderModeler.CreateElementPosition.DisableCreateElement)
                            {
                                isCircuitArg = true;
                            }
                            else
                            {
                                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                            }
                        }
                        else if (copyPasteCell is CommandCellCopyPasteCell)
                        {
                            // The initial values 2 and true are replaced on the next lines before
                            // they are used.
                            Int32 commandLen = 2;
                            Boolean isCoil = true;

                            // Uses the same measure as regSize in the right-edge check: tokens
                            // minus one, so 3 tokens give 2.
                            commandLen = StringOperator.SplitString((copyPasteCell as CommandCellCopyPasteCell).Instruction).Length - 1;
                            isCoil = (copyPasteCell as CommandCellCopyPasteCell).IsCoil;

                            if (m_ladderModeler.CanCreateOverwriteCommandElement(blockId, viewPos, commandLen, copyPasteCell.IsVLineConnected, isCoil) != LadderModeler.CreateElementPosition.DisableCreateElement)
                            {
                                isCircuitArg = true;
                            }
                            else
                            {
                                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                            }
                        }
                    }
                    return isCircuitArg;
                };

                if (copyPasteCell is VariableCellCopyPasteCell)
                {
                    // viewPos is a by-value parameter, so the position adjusted here through ref
                    // changes only the check below, not the caller's position.
                    m_ladderModeler.CheckAndChangePouVariableArg(blockId, ref viewPos);

                    // Variable cells replace the circuit predicate and fit any variable argument
                    // grid.
                    checkToPouArgument = (argGrid) => argGrid is VariableArgGrid;
                }
                else
                {
                    m_ladderModeler.CheckAndChangePouCircuitArg(blockId, viewPos);
                }

                // PouCompositeFBへ変数配置可能かチェック
                if (m_ladderModeler.CanPouVariableToPouBlock(blockId, viewPos, checkToPouArgument))
                {
                    isCheck = true;
                }
                else
                {
                    // On a POU composite grid the method therefore either returns true or throws
                    // Error_In_FB_Paste.
                    throw new LDApplicationException(LDApplicationException.ErrorCode.Error_In_FB_Paste);
                }
            }

            return isCheck;
        }

        /// <summary>
        /// 指定した部品配列データをArgumentViewCellにPasteすることができるか判定する
        /// </summary>
        /// <param name="blockId">ブロックId</param>
        /// <param name="viewPos">表示座標</param>
        /// <param name="elementCount">部品配列数</param>
        /// <returns>判定結果</returns>
        private Boolean CanPasteCellToArgumentCell(Id blockId, GridPos viewPos, Int32 elementCount)
        {
            Boolean isCheck = false;

            if (m_ladderModeler.IsArgumentViewCell(blockId, viewPos))
            {
                ArgumentViewCell viewCell = m_ladderViewModel.GetCell(blockId, viewPos) as ArgumentViewCell;

                // The column offset from the paste start m_viewPos must reach ArgNumber. For
                // example, start column 3, target column 7 and ArgNumber 2 read index 2 of copied
                // row elementCount. The target is accepted only if that copied entry is not null.
                if (viewPos.Col - m_viewPos.Col >= viewCell.ArgNumber)
                {
                    // 同じ横位置のリールからArgumentViewCellの位置までの列数分、リールの縦線を引けるかどうか
                    CopyPasteCell leftCell = m_copyPasteCells.LadderViewCellList.ElementAt(elementCount)[viewPos.Col - m_viewPos.Col - viewCell.ArgNumber];
                    if (leftCell != null)
                    {
                        isCheck = true;
                    }
                }
            }

            return isCheck;
        }

        /// <summary>
        /// コピーデータ格納行数からブロック毎の行数を除算した回数
        /// </summary>
        /// <param name="viewPos">表示位置</param>
        /// <param name="modelRowCount">モデルの行数</param>
        /// <returns>ブロック毎の行数を除算した回数</returns>
        private Int32 GetWrapCount(GridPos viewPos, Int32 modelRowCount)
        {
            // The result equals (Row + 1) divided by modelRowCount, rounded up. With a count of
            // 10, row 9 gives 1 and row 10 gives 2; a negative row also gives 1.
            Int32 iWrapCount = 0;
            Int32 rowLimit = modelRowCount;
            while (true)
            {
                iWrapCount++;
                // The row limit grows by the original count on each pass. For example, with
                // modelRowCount 10 and row 25, the checks are against 9, then 19, then 29,
                // giving 3. A count of zero or less gives 1.
                if (viewPos.Row <= rowLimit - 1 || modelRowCount <= 0)
                {
                    break;
                }
                rowLimit += modelRowCount;
            }

            return iWrapCount;
        }

        #endregion

        /// <summary>
        /// 現在地情報からの移動方向が有効かどうか。
        /// </summary>
        /// <param name="insertMode">挿入モードか</param>
        /// <param name="pasteDirection">ペースト処理方向</param>
        /// <param name="blockId">ブロックID</param>
        /// <param name="gridPos">ペーストを開始する位置</param>
        /// <param name="copyPasteCells">モデル格納リスト</param>
        /// <returns>処理可否</returns>
        private Boolean DecisionInsert(ref Boolean insertMode, ContinuePasteInformation.PasteDirection pasteDirection, ref Id blockId, ref GridPos gridPos,
                                        CopyPasteCells copyPasteCells, int iContinueCount = -1)
        {
            // True only when an insertion was made; Right without insertMode inserts nothing and
            // returns false.
            Boolean isCheck = false;

            // 指定方向で挿入処理
            switch (pasteDirection)
            {
                // Down always inserts space for as many rows as the copied data holds, and passes
                // iContinueCount (default -1) on.
                case ContinuePasteInformation.PasteDirection.Down:
                    // 繰り返し数分の挿入
                    InsertRowsOrInsertCircuitBlock(ref blockId, ref gridPos, copyPasteCells.LadderViewCellList.Count, true, iContinueCount);
                    isCheck = true;
                    break;

                case ContinuePasteInformation.PasteDirection.Right:
                    // Right inserts only while insertMode is set, then clears it through ref, so a
                    // caller passing the same variable again gets no second insertion.
                    if (insertMode)
                    {
                        InsertRowsOrInsertCircuitBlock(ref blockId, ref gridPos, copyPasteCells.LadderViewCellList.Count, false);
                        insertMode = false;
                        isCheck = true;
                    }
                    break;

                default:
                    // Any direction other than Down or Right raises a system programming error.
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            return isCheck;
        }

        /// <summary>
        /// ビューモデル、モデルのクローズが発生しても問題のないように、
        /// 内部でビューモデル、モデルの生成・クローズを行う。
        /// 引数でモデル内データから取得した情報を渡さないでください。
        /// </summary>
        /// <param name="blockId">ペーストを開始するブロックのID</param>
        /// <param name="viewPos">ペーストを開始する位置</param>
        /// <param name="copyPasteCells">クリップボードから取り出した情報を展開したリストのリスト</param>
        /// <param name="insertMode"></param>
        /// <param name="pasteDirection"></param>
        /// <param name="incrementInfo">行単位で変更する部品が格納されたリストのリスト</param>
        /// <param name="registrationInfos"></param>
        /// <param name="pastedCells"></param>
        /// <param name="outPrevBlockInfo">最初のPaste対象ブロックの一つ前のブロックID・行数</param>
        /// <param name="iContinueCount">繰り返し回数</param>
        /// <returns>貼り付けを行った行</returns>
        private List<Tuple<Id, List<int>>> ContinuePasteToCells(
            Id blockId,
            ref GridPos viewPos,
            CopyPasteCells copyPasteCells,
            ref Boolean insertMode,
            ContinuePasteInformation.PasteDirection pasteDirection,
            List<ContinuePasteInformation.DeviceEntity> incrementInfo,
            List<ContinuePasteInformation.LabelRegistrationInfo> registrationInfos,
            List<LadderCellBase> pastedCells,
            ref Tuple<Id, int> outPrevBlockInfo,
            int iContinueCount = -1)
        {
            // 貼り付けを行った行
            List<Tuple<Id, List<int>>> pastedIn = new List<Tuple<Id, List<int>>>();

            // 現在地情報からの有効な移動方向
            m_viewPos = viewPos;
            // The insertion may move blockId and m_viewPos through ref; m_viewPos then serves as
            // the paste start read by CanPasteCellToArgumentCell.
            DecisionInsert(ref insertMode, pasteDirection, ref blockId, ref m_viewPos, copyPasteCells, iContinueCount);

            // Tracks the view row where the current window starts; it advances to the next block's
            // row between passes.
            int pastedViewRow = m_viewPos.Row;     // 現在処理を行っているモデル行

            // 繰り返し処理の初期設定
            int maxModelRowCount = m_ladderModeler.LoadMaxRowCount;
            // copyRowIndex counts windows of LoadMaxRowCount copied rows, and processedCopyRows is
            // advanced by DoContinuePasteToCells. coeff2_flag marks the last window and ends the
            // loop.
            int copyRowIndex = 1;
            int processedCopyRows = 0;
            bool coeff2_flag = false;

            // ブロック情報生成開始
            int startRangeModelRow = m_ladderViewModel.GetLadderBlockRow(blockId).Top + m_viewPos.Row;

            // ロードした行数<モデル行数になるまで処理を繰り返す
            do
            {
                // 行数が現在の行に入るかを評価する
                if (copyPasteCells.LadderViewCellList.Count <= (maxModelRowCount * copyRowIndex))
                {
                    // Example with LoadMaxRowCount 100 and 250 copied rows: passes 1 and 2 fail
                    // the test and raise the index to 3. Pass 3 sees 250 <= 300, sets the window
                    // to 250 - 200 = 50 rows and marks it last.
                    maxModelRowCount = copyPasteCells.LadderViewCellList.Count - maxModelRowCount * (copyRowIndex - 1);
                    coeff2_flag = true;
                }
                else
                {
                    copyRowIndex ++;
                }

                // ブロックの描画位置情報を作る前に、モデルをクローズしておく
                m_ladderViewModel.UnloadLadderViewModel();

                // Stays 0 when there is no previous block, so the load then starts exactly at
                // startRangeModelRow.
                Int32 prevLadderBlockRowCount = 0; // !直前ブロックの使われている行数

                // 直前の ID を得る
                Id prevblockId = m_ladderViewModel.LadderModel.GetPreviousBlockId(blockId, GridModelCommon.BlockType.ALL);

                // 直前のブロックが null 場合は未処理(初めての貼り付け)
                if (prevblockId != null)
                {
                    // SECT の場合は再描画
                    // 直前ブロックの最終行より現在のブロックの最終行が上あるなら
                    // （SECTのブロック選択時に行指定　→ PIペーストという場合）
                    if (m_ladderModeler.m_ladderViewModel.IsSectionStatementShow())
                    {
                        Int32 prevBlockEndRow = m_ladderViewModel.GetLadderBlockRow(prevblockId).Bottom;
                        if (m_ladderViewModel.GetLadderBlockRow(blockId).Bottom <= prevBlockEndRow)
                        {
                            // SECTの表示を更新する
                            Id scopeBlockId = m_ladderViewModel.m_scopeBlockId;
                            m_ladderViewModel.SetPosScope(null);
                            m_ladderViewModel.SetPosScope(scopeBlockId);
                        }

                        // A previous block marked for dummy replacement is rebuilt and becomes the
                        // paste target, and the previous-block ID is looked up again for that new
                        // target.
                        if (m_ladderModeler.m_ladderViewModel.IsReplaceDummyBlockId(prevblockId))
                        {
                            m_ladderViewModel.ReBuildLadderBlockRow(prevblockId);
                            blockId = prevblockId; // 前のブロックを指定したブロックとして扱う
                            startRangeModelRow = m_ladderViewModel.GetLadderBlockRow(prevblockId).Top + m_viewPos.Row;
                            // 前のブロックを更新したので再設定
                            prevblockId = m_ladderViewModel.LadderModel.GetPreviousBlockId(blockId,
                                                                                           GridModelCommon.BlockType.ALL);
                        }
                        else
                        {
                            // Otherwise the current block is rebuilt and its start row is
                            // recomputed from its new top.
                            m_ladderViewModel.ReBuildLadderBlockRow(blockId);
                            startRangeModelRow = m_ladderViewModel.GetLadderBlockRow(blockId).Top + m_viewPos.Row;
                        }
                    }

                    // 直前の行数を計算
                    prevLadderBlockRowCount = startRangeModelRow - m_ladderViewModel.GetLadderBlockRow(prevblockId).Bottom;

                    // Example: previous block bottom 40 and start row 45 give a gap of 5. The load
                    // then begins at row 40 and covers the window plus those 5 rows.
                    startRangeModelRow = m_ladderViewModel.GetLadderBlockRow(prevblockId).Bottom;
                }

                // ブロックの描画位置情報を生成
                GridModelCommon.BlockRowInfo[] blockRowInfo =
                    m_ladderViewModel.LoadLadderBlock(
                        startRangeModelRow, maxModelRowCount + prevLadderBlockRowCount, GridModelCommon.Direction.DOWN, true, false);

                // Entries of the previous block are dropped, so the paste layout never includes
                // that block.
                if (prevblockId != null)
                {
                    // 直前ブロックは生成から除外する
                    blockRowInfo = blockRowInfo.ToList().Where(val => !val.BlockID.Equals(prevblockId)).ToArray();
                }

                // Converts the loaded rows into per-block lists of view rows, starting at
                // pastedViewRow and limited to the window size.
                List<Tuple<Id, List<int>>> ladderBlocks = m_ladderModeler.ConvertLadderBlocksToViewRowList(blockRowInfo, pastedViewRow, maxModelRowCount, true, false, true);

                try
                {
                    // コピーデータがはみ出した場合の例外キャッチは上位で行う。
                    CheckToPasteCells(ladderBlocks, m_viewPos, copyPasteCells, processedCopyRows);
                }
                catch (LDApplicationException ex)
                {
                    // Only right-edge overflow is handled here; any other application error is
                    // rethrown.
                    if (LDApplicationException.ErrorCode.CANT_COPYPASTE_RIGHTLINE_OVER_ERROR == ex.Code)
                    {
                        // On overflow, a wrap row is inserted and the paste restarts on the next
                        // row at the first column after the pointer area. The ref viewPos is
                        // updated so the caller sees the new start, and the first row index of the
                        // first block moves down by one. The check then runs once more, and a
                        // second failure propagates.
                        if (IsContinuePasteOverWrap(copyPasteCells))
                        {
                            // 折り返し

                            // 折り返し追加
                            InsertOverWrap(blockId, m_viewPos);

                            // 挿入後の初期化
                            m_viewPos = new GridPos(GridModelCommon.PointerGridGeometry.ColSize + 1, m_viewPos.Row + 1);
                            viewPos = m_viewPos;

                            ladderBlocks[0].Item2[0]++;

                            // 再チェック
                            CheckToPasteCells(ladderBlocks, m_viewPos, copyPasteCells, processedCopyRows);
                        }
                        else
                        {
                            // When wrapping is not allowed, the error becomes the continue-paste
                            // right-edge error.
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_RIGHTLINE_OVER_ERROR);
                        }
                    }
                    else
                    {
                        throw ex;
                    }
                }

                // !このブロックへの貼り付けが完了したかどうかを確認
                if (coeff2_flag == false)
                {
                    // ブロックが次に続く場合は、生成を続ける為にいろいろ初期化
                    Tuple<Id, Int32> nextBlockData = m_ladderModeler.GetNextLadderBlock(ladderBlocks);
                    // Only while more windows remain: the next block and its row become the start
                    // of the next pass.
                    blockId = nextBlockData.Item1;
                    pastedViewRow = nextBlockData.Item2;
                }

                // !!次工程の準備 SignPointerの貼り付けで必要なので挿入処理の前に
                Tuple<Id, int> prevBlockInfo = null; // !直前のブロックID・行数
                if (prevblockId != null)
                {
                    // prevBlockInfo is filled only when no scope block is set or the section
                    // statement is shown; otherwise it stays null.
                    if (m_ladderViewModel.m_scopeBlockId == null || m_ladderViewModel.IsSectionStatementShow())
                    {
                        Int32 blockRowCount = m_ladderViewModel.LadderModel.GetLadderBlockRowCount(prevblockId);
                        prevBlockInfo = new Tuple<Id, int>(prevblockId, blockRowCount);
                    }
                }

                // 挿入処理後のブロックについておのおののリストに入っている全データを貼り付ける
                Tuple<List<LadderCellBase>, Dictionary<Id, Id>> ladderCellBlock =
                    DoContinuePasteToCells(ladderBlocks, copyPasteCells, ref processedCopyRows, pasteDirection, incrementInfo, registrationInfos, false);

                // Overwritten on every pass that created new blocks, so the last such pass decides
                // the value, which may be null.
                if (ladderCellBlock.Item2.Count != 0)
                {
                    // 新規にペーストしたブロックがあれば格納
                    outPrevBlockInfo = prevBlockInfo;
                }

                // Adds the rows pasted in this pass to pastedIn, using the mapping of newly
                // created blocks.
                AppendBindBlockMapping(ladderCellBlock.Item2, ladderBlocks, prevBlockInfo, pastedIn);

                pastedCells.AddRange(ladderCellBlock.Item1);

                // 最後の行が見つかっていない場合、以下の処理をする
                if (coeff2_flag == false)
                {
                    // !最終行の後に続くようにしてブロック生成しなおし
                    m_ladderViewModel.SendUpdateLadderBlock();

                    // After the view is refreshed, the next window starts at the next block's top
                    // plus pastedViewRow.
                    startRangeModelRow = m_ladderViewModel.GetLadderBlockRow(blockId).Top + pastedViewRow;
                }
            } while (!coeff2_flag);

            // ビューモデルのクローズ
            m_ladderViewModel.UnloadLadderViewModel();

            return pastedIn;
        }

        /// <summary>
        /// Trims every listed block from row 0; the row lists in the tuples are not read.
        /// </summary>
        private void Trim(List<Tuple<Id, List<int>>> blocks)
        {
            foreach (var block in blocks)
            {
                Trim(block.Item1, 0);
            }

        }

        private void Trim(Id block, int startIndex = 0)
        {
            List<int> removeTargetRows = new List<int>();
            // The row count is read once, before any deletion.
            int rowCount = m_ladderViewModel.GetLadderBlockRowCount(block);

            for (int i = startIndex; i < rowCount; i++)
            {
                //貼り付けを行っていない行を集める
                if (!IsExistsElement(block, i))
                {
                    removeTargetRows.Add(i);
                }
            }

            // DeleteRowsの処理は分割された行数に関係なくDeleteできるので呼び出しはまとめて
            if (removeTargetRows.Count > 0)
            {
                // All indices are collected before this single DeleteRows call, so each one refers
                // to the block as it was when scanned.
                m_ladderModeler.DeleteRows(new List<Tuple<Id, List<int>>>() { new Tuple<Id, List<int>>(block, removeTargetRows) });
            }
        }
    }
}
