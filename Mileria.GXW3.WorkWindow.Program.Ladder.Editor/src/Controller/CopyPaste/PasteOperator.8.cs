/*
 * Implements continuous paste, which writes rows of copied ladder cells into a list of target
 * blocks and rows and shifts each row's devices, arguments, pointers, variables or wrap symbols as
 * it goes. DoContinuePasteToCells wraps ContinuePasteToCells and, when a block fails, trims that
 * block and every later one. The worker consumes copied rows through a ref counter shared with the
 * caller, so repeated calls continue where the last one stopped. It also merges wrap flags into
 * m_pasteWrapList and refreshes block indexes. The IncrementCell overloads rewrite a copied cell
 * in place, return label registrations, and signal an overflow by throwing LDApplicationException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste
{
    internal partial class PasteOperator
    {
        /// <summary>
        /// 継続貼り付けでセルを貼り付ける
        /// </summary>
        /// <param name="viewPosList"></param>
        /// <param name="copyPasteCells"></param>
        /// <param name="listCount"></param>
        /// <param name="pasteDirection"></param>
        /// <param name="incrementInfo"></param>
        /// <param name="registrationInfos"></param>
        /// <param name="isBlockPaste"></param>
        /// <returns></returns>
        private Tuple<List<LadderCellBase>, Dictionary<Id, Id>> DoContinuePasteToCells(List<Tuple<Id, List<int>>> viewPosList, CopyPasteCells copyPasteCells, ref int listCount, ContinuePasteInformation.PasteDirection pasteDirection, List<ContinuePasteInformation.DeviceEntity> incrementInfo, List<ContinuePasteInformation.LabelRegistrationInfo> registrationInfos, bool isBlockPaste)
        {
            try
            {
                // listCount is passed by ref, so the caller's counter moves past every copied row
                // this call consumes.
                Tuple<List<LadderCellBase>, Dictionary<Id, Id>> returnCellInfo = ContinuePasteToCells(viewPosList, m_viewPos, copyPasteCells, ref listCount, incrementInfo, pasteDirection, registrationInfos, isBlockPaste);
                // The paste changed the body, so its compiled flag is cleared.
                m_platformAdapter.GetLdBodyElement(pasteBodyId).CompiledFlag = false;
                return returnCellInfo;
            }
            catch (LDApplicationException e)
            {
                // Only failures tagged with the block that failed lead to trimming. Any other
                // LDApplicationException is rethrown unchanged.
                if (e.Data.Contains(ContinuePasteInformation.ErrorMesasgeKey.FailedBlock))
                {
                    Id failId = e.Data[ContinuePasteInformation.ErrorMesasgeKey.FailedBlock] as Id;
                    // Finds the position of the failed block in the paste target list.
                    int index = viewPosList.FindIndex(t => t.Item1.Equals(failId));
                    // Takes the failed block and every block after it. With five entries and a
                    // failure at index 2, this is entries 2, 3 and 4.
                    List<Tuple<Id, List<int>>> needDeleteItem = viewPosList.GetRange(index, viewPosList.Count() - index);
                    Trim(needDeleteItem);
                }
                // The bare throw rethrows the same exception with its Data, so callers still see
                // FailedBlock and any FailedArgIndex added lower down.
                throw;
            }
        }
        
        /// <summary>
        /// Step削除のブロックマッピング情報をもとに、
        /// 削除後のブロックマッピング情報へ、
        /// Stepが削除された分だけ、貼り付け行位置を整列する
        /// </summary>
        /// <param name="bindMap"></param>
        /// <param name="viewPosList"></param>
        /// <param name="prevBlockInfo"></param>
        /// <param name="outList"></param>
        private void AppendBindBlockMapping(Dictionary<Id, Id> bindMap, List<Tuple<Id, List<int>>> viewPosList, Tuple<Id, int> prevBlockInfo, List<Tuple<Id, List<int>>> outList)
        {
            // Appends one entry to outList for every entry in viewPosList, keeping their order.
            foreach (Tuple<Id, List<int>> viewPos in viewPosList)
            {                
                // bindMap maps a block id to the id it has after the binding. Blocks without an
                // entry are copied through unchanged.
                if (bindMap.ContainsKey(viewPos.Item1))
                {
                    // The two ids are compared by their string form. prevBlockInfo may be null,
                    // and then no rows are shifted.
                    if(prevBlockInfo != null && bindMap[viewPos.Item1].ToString() == prevBlockInfo.Item1.ToString())
                    {
                        List<int> rows = new List<int>();
                        foreach (int row in viewPos.Item2)
                        {
                            // Shifts each row by the row offset carried in prevBlockInfo. With
                            // rows [0, 2] and an offset of 4, the result is [4, 6].
                            rows.Add(row + prevBlockInfo.Item2);
                        }
                        outList.Add(new Tuple<Id, List<int>>(bindMap[viewPos.Item1], rows));
                    }
                    else
                    {
                        // Uses the new block id but keeps the same row list instance, without
                        // copying it.
                        outList.Add(new Tuple<Id, List<int>>(bindMap[viewPos.Item1], viewPos.Item2));
                    }
                }
                else
                {
                    // Unmapped entries are added as the same tuple object.
                    outList.Add(viewPos);
                }
            }
        }

        /// <summary>
        /// 指定した位置に要素が存在するかを判定する。
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <param name="row">判定する行座標</param>
        /// <returns>存在するならtrue/それ以外はfalse</returns>
        private bool IsExistsElement(Id blockId, int row)
        {
            // Only circuit blocks are examined. Any other block type falls through to false.
            LadderBlockGrid block = m_ladderViewModel.LadderModel.GetLadderBlock(blockId);
            if (block is CircuitBlockGrid)
            {
                // Selects every cell on the given row. Sorting by descending column only changes
                // which non-blank cell is found first, so the result does not depend on the order.
                foreach (KeyValuePair<GridPos, Cell> gp in
                           (from val in (block as CircuitBlockGrid).FlatGrid.Cells
                            where val.Key.Row == row
                            orderby val.Key.Col descending
                            select val).ToArray())
                {
                    // One non-blank cell anywhere on the row is enough to return true.
                    if (!(gp.Value is BlankCell))
                    {
                        // サーキットで、ブランク以外のセルが登録されていたらtrue
                        return true;
                    }
                }
            }
            // falseを返す場合は、サーキット/ブランク以外、または、ブランクが登録されているだけ
            return false;
        }

        /// <summary>
        /// 右方向への貼り付けで、コイル以外のセルが右端を超えるかを判定する
        /// </summary>
        /// <param name="pasteDirection">貼り付け方向</param>
        /// <param name="modelCol">列</param>
        ///  <param name="copyPaste">対象セル</param>
        ///  <returns></returns>
        private bool IsOverRightLine(ContinuePasteInformation.PasteDirection pasteDirection, int modelCol, CopyPasteCell copyPaste)
        {
            // Only pasting to the right can overflow. Every other direction returns false.
            if (pasteDirection == ContinuePasteInformation.PasteDirection.Right)
            {
                // The right-hand limit is the total column count minus the pointer column width.
                // If there were 12 columns and the width were 1, columns 11 and above would be
                // checked.
                if (modelCol >= m_ladderModeler.TotalColCount - PointerGridGeometry.ColSize)
                {
                    // The cell type decides the result. A coil may sit at the right edge, and a
                    // blank cell is always allowed there.
                    bool isCoil = false;
                    if (copyPaste is SingleCellCopyPasteCell)
                        isCoil = (copyPaste as SingleCellCopyPasteCell).IsCoil;
                    else if (copyPaste is CommandCellCopyPasteCell)
                        isCoil = (copyPaste as CommandCellCopyPasteCell).IsCoil;
                    else if (copyPaste is BlankCellCopyPasteCell)
                        return false;
                    else if (copyPaste is WrapCellCopyPasteCell)
                        if ((copyPaste as WrapCellCopyPasteCell).IsDstWrapSymbol == false)
                            return false;

                    // Single and command cells that are not coils reach this point. So do pointer
                    // and variable cells, and wrap cells whose IsDstWrapSymbol is true, because
                    // isCoil stays false for them.
                    if (isCoil == false)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 継続貼り付けの実態
        /// </summary>
        /// <param name="viewPosList"></param>
        /// <param name="viewPos"></param>
        /// <param name="copyPasteCells"></param>
        /// <param name="listCount"></param>
        /// <param name="incrementInfo"></param>
        /// <param name="pasteDirection"></param>
        /// <param name="registrationInfos"></param>
        /// <param name="isBlockPaste"></param>
        /// <returns>貼り付け成功セル情報, （元のブロックID ▶貼り付け後のブロックID) </returns>
        private Tuple<List<LadderCellBase>, Dictionary<Id, Id>> ContinuePasteToCells(
            List<Tuple<Id, List<int>>> viewPosList,
            GridPos viewPos,
            CopyPasteCells copyPasteCells,
            ref int listCount,
            List<ContinuePasteInformation.DeviceEntity> incrementInfo,
            ContinuePasteInformation.PasteDirection pasteDirection,
            List<ContinuePasteInformation.LabelRegistrationInfo> registrationInfos,
            bool isBlockPaste
            )
        {
            // Item1 collects the cell found at each pasted position. Item2 maps each target block
            // id to the id returned by UpdateLadderBlock.
            Tuple<List<LadderCellBase>, Dictionary<Id, Id>> returnCellInfo = new Tuple<List<LadderCellBase>, Dictionary<Id, Id>>(
                new List<LadderCellBase>(),
                new Dictionary<Id, Id>()
            );
            // Visits the target blocks in order. Each one consumes copied rows, indexed by
            // listCount, until the copied rows run out.
            foreach (Tuple<Id, List<int>> tList in viewPosList)
            {
                // These two values are collected per block. isBindCircuitBlock becomes true if any
                // cell in the block binds circuit blocks, and wrapInfo holds the two wrap flags.
                bool isBindCircuitBlock = false;
                Tuple<bool, bool> wrapInfo = new Tuple<bool, bool>(false, false);

                // 貼り付け範囲を超えたらループから抜ける
                if (copyPasteCells.LadderViewCellList.Count <= listCount)
                    break;

                // Item2 lists the view rows of this block that receive copied rows.
                foreach (int modelRow in tList.Item2)
                {
                    // Checked again inside the row loop, because a block can have more target rows
                    // than there are copied rows left.
                    if (copyPasteCells.LadderViewCellList.Count <= listCount)
                        break;
                    // One entry of LadderViewCellList is a whole row of copied cells. Null
                    // elements in it are skipped by the right-edge check below.
                    CopyPasteCell[] copyPaste = copyPasteCells.LadderViewCellList.ElementAt(listCount);   // 1行
                    // Converts the view column and target row into a model position within this
                    // block.
                    GridPos modelGridPos = m_ladderModeler.ConvertToModelPosition(tList.Item1, new GridPos(viewPos.Col, modelRow));
                    int lnCnt = 0;
                    // A row of -1 means the conversion did not resolve the position. The paste
                    // then falls back to column 1 on the view row and starts lnCnt at 1.
                    if (modelGridPos.Row == -1)
                    {
                        modelGridPos = new GridPos(1, viewPos.Row);
                        lnCnt++;
                    }
                    // restoreCol is the column for the next element. It normally advances by one
                    // per element, starting from the converted column.
                    int restoreCol = modelGridPos.Col;
                    int restoreRow = modelGridPos.Row;

                    foreach (CopyPasteCell copyPasteElement in copyPaste)
                    {
                        // 右方向へ貼り付けのときコイル以外が右端に存在したら例外
                        if (copyPasteElement != null && IsOverRightLine(pasteDirection, restoreCol, copyPasteElement))
                        {
                            // Aborts the whole paste when a non-coil would land at or beyond the
                            // right-hand limit, before that cell is registered or pasted.
                            throw new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_RIGHT);
                        }

                        // 命令・デバイス情報の登録
                        registrationInfos.AddRange(IncrementCell(copyPasteElement, incrementInfo, tList.Item1, modelRow, listCount, false));

                        // セルへの貼り付け処理を行う
                        ShiftModelPos realModelPos = PasteToCellCommand(tList.Item1, new GridPos(restoreCol, modelGridPos.Row), copyPasteElement, isBlockPaste, null, true);
                        // When the paste command reports no shifted position, the requested block
                        // and position are used instead.
                        if (realModelPos == null)
                        {
                            realModelPos = new ShiftModelPos(tList.Item1, new GridPos(restoreCol, modelGridPos.Row), false);
                        }
                        // Records the cell now found at the actual pasted position.
                        returnCellInfo.Item1.Add(m_ladderViewModel.LadderModel.GetCell(realModelPos.blockId, realModelPos.modelPos));
                        // The flag stays true once any element of this block sets it. Later
                        // elements cannot clear it.
                        if (IsBindCircuitBlock(restoreRow, realModelPos, copyPasteElement))
                            isBindCircuitBlock = true;
                        // This applies when the converted column is 0 or the view column is 3. On
                        // the element where lnCnt reads 1 before its increment, restoreCol is
                        // decremented, so the ++ below cancels out. The next element then goes to
                        // the same column. This happens once per row, because lnCnt only passes
                        // through 1 once.
                        if (modelGridPos.Col == 0 || 3 == viewPos.Col)
                        {
                            if (1 == lnCnt++)
                                restoreCol--;
                        }

                        // Accumulates the wrap flags of this element into the block's wrapInfo.
                        IsBindCircuitBlockForWrap(copyPasteElement, ref wrapInfo);
                        restoreCol++;
                    }

                    // One copied row has been consumed, even if it contained only null elements.
                    listCount++;
                }   // foreach

                // Runs once per visited block, after all its rows are pasted, so the binding
                // decision covers every element in that block.
                Id sourceBlockId = UpdateLadderBlock(tList.Item1, isBindCircuitBlock);
                if (sourceBlockId != null)
                {
                    // Dictionary.Add throws if the same block id appears twice in viewPosList and
                    // both return an id.
                    returnCellInfo.Item2.Add(tList.Item1, sourceBlockId);
                }
                // m_pasteWrapList persists across calls. For a block already present, the new
                // flags are combined with the stored ones by OR, so a true flag is never reset.
                if (!m_pasteWrapList.ContainsKey(tList.Item1))
                    m_pasteWrapList[tList.Item1] = wrapInfo;
                else
                {
                    Tuple<bool, bool> tmpList = new Tuple<bool, bool>
                        (m_pasteWrapList[tList.Item1].Item1 | wrapInfo.Item1,
                         m_pasteWrapList[tList.Item1].Item2 | wrapInfo.Item2);
                    m_pasteWrapList[tList.Item1] = tmpList;
                }
            } //for

            // ブロックのインデックス更新
            foreach (Tuple<Id, List<int>> tList in viewPosList)
            {
                // Refreshes the index of every block in viewPosList, including blocks that were
                // skipped after the copied rows ran out.
                m_ladderViewModel.LadderModel.SetIndexScript(tList.Item1);
            }
            return returnCellInfo;
        }
        /// <summary>
        /// 引数から命令文字列を取得する
        /// </summary>
        /// <param name="circuitElementArg"></param>
        /// <param name="addCommandNameOperator"></param>
        /// <returns></returns>
        private string GetCommandString(CircuitElementArg circuitElementArg,  Func<string> addCommandNameOperator)
        {
            // Null arguments and non-variable arguments both give an empty string, and the
            // delegate is not called for them.
            string commandString = string.Empty;
            if (circuitElementArg == null)
            {
                return commandString;
            }
            if (circuitElementArg is CircuitElementVariableArg)
            {
                // Undefined variables are printed through the platform's user-string conversion.
                // Defined ones go through the modeler's converter.
                if (m_platformAdapter.HasUndefinedVariable(((CircuitElementVariableArg)circuitElementArg).Variable))
                {
                    // The prefix produced by the delegate is placed before the variable text.
                    commandString = addCommandNameOperator() + m_platformAdapter.VariableToUserString(((CircuitElementVariableArg)circuitElementArg).Variable, false);
                }
                else
                {
                    commandString = addCommandNameOperator() + m_ladderModeler.ConvertVariableToString(((CircuitElementVariableArg)circuitElementArg).Variable);
                }
            }

            return commandString;
        }
        /// <summary>
        /// 1Byteセルデータの継続貼り付け設定
        /// </summary>
        /// <param name="cell">変換対象のセル</param>
        /// <param name="devEntity">1Byteセルデータの継続貼り付け設定</param>
        /// <returns>ラベル登録情報</returns>
        private List<ContinuePasteInformation.LabelRegistrationInfo> IncrementCell(SingleCellCopyPasteCell cell, ContinuePasteInformation.DeviceEntity devEntity)
        {
            // Holds label registrations collected by IncrementArg for this cell.
            List<ContinuePasteInformation.LabelRegistrationInfo> infos = new List<ContinuePasteInformation.LabelRegistrationInfo>();

            // 命令情報→命令＋デバイス情報→CE変換
            CircuitElement circuitElement = m_platformAdapter.UserStringToCircuitElement(cell.Instruction);

            // 「Increment」が行われることを確認して継続貼り付け機能を実行
            try
            {
                // The argument is processed when there is a nonzero step, or when the step is zero
                // but the first argument is an array (compound) variable. Only the first argument
                // of a single cell is examined.
                if (devEntity.IncrementNum != 0 || // デバイス変移
                   (devEntity.IncrementNum == 0
                    && circuitElement.Args[0] is CircuitElementVariableArg                   // 変数
                    && (circuitElement.Args[0] as CircuitElementVariableArg).Variable is CompoundVariable)) // 配列変数
                {
                    // The instruction is rebuilt only when IncrementArg reports a change.
                    // Otherwise cell.Instruction is left as it was.
                    if (IncrementArg(circuitElement.Args[0], devEntity, infos))
                    {
                        // Wraps the modified circuit element in a cell so GetElementInstruction
                        // can produce its instruction string.
                        SingleCellElementCell elementCell = new SingleCellElementCell(circuitElement);
                        string instruction = GetElementInstruction(elementCell);

                        // A shifted argument that the platform rejects aborts the paste with the
                        // out-of-instruction error.
                        if (!m_platformAdapter.IsEffectiveInstructionArgs(instruction))
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_INSTRUCTION);
                        }
                        
                        // Overwrites the copied cell's instruction, so the next pasted row starts
                        // from the shifted value.
                        cell.Instruction = instruction;
                    }
                }
            }
            catch (LDApplicationException e)
            {
                // Tags the error with argument index 0, the only argument a single cell processes,
                // and then rethrows.
                e.Data.Add(ContinuePasteInformation.ErrorMesasgeKey.FailedArgIndex, 0);
                throw;
            }
            return infos;
        }

        /// <summary>
        /// 命令が存在する縦連結命令セルデータの継続貼り付け設定
        /// </summary>
        /// <param name="cell">変換対象のセル</param>
        /// <param name="devEntitys">引数ごとの継続貼り付け設定</param>
        /// <returns>ラベル登録情報</returns>
        private List<ContinuePasteInformation.LabelRegistrationInfo> IncrementCell(CommandCellCopyPasteCell cell, IEnumerable<ContinuePasteInformation.DeviceEntity> devEntitys)
        {
            List<ContinuePasteInformation.LabelRegistrationInfo> infos = new List<ContinuePasteInformation.LabelRegistrationInfo>();

            // 命令情報→命令＋デバイス情報→CE変換
            CircuitElement circuitElement = m_platformAdapter.UserStringToCircuitElement(cell.Instruction);
            // Each argument is handled independently. Arguments without a matching DeviceEntity
            // Index are skipped.
            for (int i=0; i< circuitElement.Args.Count; i++)
            {
                try
                {
                    CircuitElementArg arg = circuitElement.Args[i];
                    ContinuePasteInformation.DeviceEntity devEntity = devEntitys.FirstOrDefault(e => e.Index == i);
                    if (devEntity == null) continue;

                    if (devEntity.IncrementNum != 0 || // デバイス変移
                       (devEntity.IncrementNum == 0
                        && arg is CircuitElementVariableArg                   // 変数
                        && (arg as CircuitElementVariableArg).Variable is CompoundVariable)) // 配列変数
                    {
                        // Every changed argument rebuilds the instruction from the whole element,
                        // so the last rebuild holds all the shifts made so far.
                        if (IncrementArg(arg, devEntity, infos))
                        {
                            CommandCell elementCell = new CommandCell(circuitElement);
                            string instruction = GetElementInstruction(elementCell);

                            // The same validity check as for single cells is applied after each
                            // argument change.
                            if (!m_platformAdapter.IsEffectiveInstructionArgs(instruction))
                            {
                                throw new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_INSTRUCTION);
                            }

                            cell.Instruction = instruction;
                        }
                    }
                }
                catch (LDApplicationException e)
                {
                    // Records which argument failed, so the caller can point to it, and then
                    // rethrows.
                    e.Data.Add(ContinuePasteInformation.ErrorMesasgeKey.FailedArgIndex, i);
                    throw;
                }
            }
            return infos;
        }


        /// <summary>
        /// PointerをIncrement
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="devEntity"></param>
        /// <returns></returns>
        private List<ContinuePasteInformation.LabelRegistrationInfo> IncrementCell(PointerCellCopyPasteCell cell, ContinuePasteInformation.DeviceEntity devEntity)
        {
            List<ContinuePasteInformation.LabelRegistrationInfo> infos = new List<ContinuePasteInformation.LabelRegistrationInfo>();

            // The pointer text is parsed as a basic-memory variable and wrapped in a Pointer for
            // IncrementPointer.
            Pointer ptr = new Pointer(m_platformAdapter.UserStringToVariable(cell.Pointer, VariableType.BasicMemory));

            // 「Increment」が行われることを確認して継続貼り付け機能を実行
            if (devEntity.IncrementNum != 0 || // デバイス変移
               (devEntity.IncrementNum == 0 && ptr.Variable is CompoundVariable))  // 配列変数
            {
                if (IncrementPointer(ptr, devEntity, infos))
                {
                    // Writes the shifted pointer back as text. An unchanged pointer keeps its
                    // original text.
                    cell.Pointer = m_ladderModeler.ConvertVariableToString(ptr.Variable);
                }
            }
            return infos;
        }

        /// <summary>
        /// VariableCellをIncrement
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="devEntity"></param>
        /// <returns></returns>
        private List<ContinuePasteInformation.LabelRegistrationInfo> IncrementCell(VariableCellCopyPasteCell cell, ContinuePasteInformation.DeviceEntity devEntity)
        {
            List<ContinuePasteInformation.LabelRegistrationInfo> infos = new List<ContinuePasteInformation.LabelRegistrationInfo>();

            // The variable is parsed with the no-cache conversion, as a basic-memory variable.
            Variable var = m_platformAdapter.UserStringToVariableNoCashe(cell.Variable, VariableType.BasicMemory);

            // 「Increment」が行われることを確認して継続貼り付け機能を実行
            if (devEntity.IncrementNum != 0
                || (devEntity.IncrementNum == 0
                    && var is CompoundVariable))  // 配列変数
            {
                // IncrementVariable takes the variable by ref and may replace it, so the
                // written-back text comes from the possibly new object.
                if (IncrementVariable(ref var, devEntity, infos))
                {
                    cell.Variable = m_ladderModeler.ConvertVariableToString(var);
                }
            }
            return infos;
        }

        /// <summary>
        /// WrapCellをIncrement
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="devEntity"></param>
        /// <returns></returns>
        private List<ContinuePasteInformation.LabelRegistrationInfo> IncrementCell(WrapCellCopyPasteCell cell, ContinuePasteInformation.DeviceEntity devEntity)
        {
            List<ContinuePasteInformation.LabelRegistrationInfo> infos = new List<ContinuePasteInformation.LabelRegistrationInfo>();
            // 継続貼り付け対象
            if (devEntity.IncrementNum != 0)
            {
                string srcSymbol = cell.WrapSymbol;
                // Moves the wrap symbol forward or backward by IncrementNum.
                string dstSymbol = WrapUtility.IncDecWrapSymbol(srcSymbol, devEntity.IncrementNum);
                // A result equal to the source symbol means the shift could not be applied, so it
                // is reported as running past the available wrap symbols.
                if (dstSymbol == srcSymbol)
                {
                    // ワイドページ記号がはみ出し
                    throw new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_WRAPSYMBOL);
                }
                cell.WrapSymbol = dstSymbol;
            }
            // Always returns an empty list, because wrap symbols produce no label registrations.
            return infos;
        }
    }

}
