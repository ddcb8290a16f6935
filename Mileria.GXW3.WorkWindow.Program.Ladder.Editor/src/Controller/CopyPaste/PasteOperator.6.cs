/*
 * Pastes comment-style clipboard cells (notes and PI statements) and inline structured-text blocks
 * into a ladder block, places single pasted cells into the model, and checks before pasting that
 * each clipboard cell may go where it would land. Validation runs through CheckToPasteCells, which
 * pairs target rows with clipboard rows and hands each cell to CheckToPasteCell; that looks up a
 * check delegate in m_CheckCommandDictionary by the cell's runtime type, and a failed check
 * becomes an LDApplicationException. The paste methods share m_ladderViewModel, m_ladderModeler
 * and m_platformAdapter, write through LadderModel.SetCell, and clear the compiled flag of the
 * body named by pasteBodyId after a comment edit.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste
{
    using Mileria.GXW3.Domain.Managed.Grid;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
    using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
    using GModel = Model;
    using System;
    using System.Collections.Generic;
    using System.Linq;


    internal partial class PasteOperator
    {
        private Boolean PasteToCommentCell(Id blockId, GridPos viewPos, CopyPasteCells copyPasteCells)
        {
            Boolean bRet = false;
            // Only a clipboard holding exactly one row is handled here; with any other row count
            // nothing is loaded and false is returned.
            if (1 == copyPasteCells.LadderViewCellList.Count())
            {
                // Loads one block row downward from the block's top row and adjusts the model, so
                // that the view/model position conversions and the checks below see current data.
                m_ladderViewModel.LoadLadderBlock(m_ladderViewModel.GetLadderBlockRow(blockId).Top, 1, Direction.DOWN, false, false);
                m_ladderModeler.AdjustmentModel(m_ladderViewModel, blockId, null, false, false);
                // Only the first cell of that single row is used; any further cells in the row are
                // ignored.
                var commentCells = copyPasteCells.LadderViewCellList.ElementAt(0);
                if (commentCells.ElementAt(0) is NoteCellCopyPasteCell)
                {
                    if (true != CheckToNoteCellCopyPaste(blockId, viewPos))
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_COPYPASTE_NOTE_SINGLE_SELECT_ERROR);
                    }

                    //if cell is circuit
                    GridPos modelPos = m_ladderViewModel.ConvertToModelPos(blockId, new GridPos(viewPos.Col, viewPos.Row));
                    //if cell is note, paste to circuit line.
                    if (m_ladderViewModel.GetCell(blockId, viewPos) is NoteViewCell)
                    {
                        // A note view cell sits on the row above its circuit line, so the note is
                        // attached to the model cell one view row lower.
                        modelPos = m_ladderViewModel.ConvertToModelPos(blockId, new GridPos(viewPos.Col, viewPos.Row + 1));
                    }
                    bRet = PasteToNoteCellElement(blockId, modelPos, commentCells.ElementAt(0));
                }
                // statement paste, PI start
                else if (commentCells.ElementAt(0) is PIStatementCellCopyPasteCell)
                {
                    if (true != CheckToPIStatementCellCopyPaste(blockId, viewPos))
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_COPYPASTE_PISTATEMENT_SINGLE_SELECT_ERROR);
                    }

                    // A PI statement belongs to the block's pointer, which only the model origin
                    // (0,0) can hold, so the target is fixed there whatever view cell was chosen.
                    GridPos modelPos = new GridPos(0, 0);

                    bRet = PasteToPIStatementCellElement(blockId, modelPos, commentCells.ElementAt(0));
                }
                // PI end

                m_ladderViewModel.UnloadLadderViewModel();
            }
            // False when the first cell is neither a note nor a PI statement, or when the element
            // paste below declined it.
            return bRet;
        }

        /// <summary>
        /// Attaches a note parsed from the clipboard text to the model cell at modelPos;
        /// single-element and command cells accept it only if their element is a coil, and variable
        /// cells accept it always.
        /// </summary>
        private Boolean PasteToNoteCellElement(Id blockId, GridPos modelPos, CopyPasteCell copyPasteCell)
        {
            Boolean bRet = false;
            if (copyPasteCell is NoteCellCopyPasteCell)
            {
                Note t_Note = CommentConverter.ConvertStringToNoteElement((copyPasteCell as NoteCellCopyPasteCell).Comment, false);
                LadderCellBase cell = m_ladderViewModel.LadderModel.GetCell(blockId, modelPos);
                if (cell is SingleCellElementCell && (cell as SingleCellElementCell).Element.IsCoil)
                {
                    (cell as SingleCellElementCell).Element.Note = t_Note;
                    m_ladderViewModel.LadderModel.SetCell(blockId, modelPos, cell, true);
                }
                else if (cell is CommandCell && (cell as CommandCell).Element.IsCoil)
                {
                    (cell as CommandCell).Element.Note = t_Note;
                    m_ladderViewModel.LadderModel.SetCell(blockId, modelPos, cell, true);
                }
                else if (cell is VariableCell)
                {
                    (cell as VariableCell).Note = t_Note;
                    m_ladderViewModel.LadderModel.SetCell(blockId, modelPos, cell, true);
                }
                // True and the compiled flag is cleared whenever the clipboard cell is a note
                // cell, including when the target cell took none of the three branches above.
                bRet = true;
                m_platformAdapter.GetLdBodyElement(pasteBodyId).CompiledFlag = false;
            }
            return bRet;

        }
        /// <summary>
        /// Unlike the note paste, this reports true and clears the compiled flag only when the
        /// target model cell really is a pointer cell that received the statement.
        /// </summary>
        private Boolean PasteToPIStatementCellElement(Id blockId, GridPos modelPos, CopyPasteCell copyPasteCell)
        {
            Boolean bRet = false;
            if (copyPasteCell is PIStatementCellCopyPasteCell)
            {
                PIStatement t_piStatement = CommentConverter.ConvertStringToPIStatementElement((copyPasteCell as PIStatementCellCopyPasteCell).Comment, false);
                LadderCellBase cell = m_ladderViewModel.LadderModel.GetCell(blockId, modelPos);
                if (cell is PointerCell)
                {
                    (cell as PointerCell).Pointer.PIStatement = t_piStatement;
                    m_ladderViewModel.LadderModel.SetCell(blockId, modelPos, cell, true);
                    bRet = true;
                    m_platformAdapter.GetLdBodyElement(pasteBodyId).CompiledFlag = false;
                }
            }
            return bRet;

        }

        /// <summary>
        /// Creates an inline structured-text block at the given position and fills it with the
        /// copied program text and row height; the ShiftModelPos result is null on every path.
        /// </summary>
        private ShiftModelPos PasteToIstCellElement(Id blockId, GridPos modelPos, CopyPasteCell copyPasteCell, Boolean isBlockPaste, UserStringToCircuitElementTranslator us2ce, Boolean bDoIstAdjustment = true)
        {
            if (!(copyPasteCell is IstCellCopyPasteCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            IstCellCopyPasteCell iprogrambody = copyPasteCell as IstCellCopyPasteCell;

            ShiftModelPos shiftModelPos = null;
            // A negative column or row leaves the model untouched and returns without creating a
            // block.
            if (!IsPos(modelPos))
            {
                return shiftModelPos;
            }
            GridPos viewPos = modelPos;
            if (!IsPos(viewPos))
            {
                m_ladderViewModel.LadderModel.UpdateLadderBlock(blockId, false);
                viewPos = m_ladderViewModel.ConvertToViewPos(blockId, (modelPos));
            }
            ulong newBlockID = 0;
            // CreateIST writes the new element's id into newBlockID through the ref argument; the
            // two setters that follow depend on that id, so they must stay after this call.
            m_ladderModeler.CreateIST(blockId, viewPos, ref newBlockID, iprogrambody.istTitle, false, false, bDoIstAdjustment);
            SetIstProgramData(newBlockID, iprogrambody.StText);
            SetIstRowHeight(newBlockID, iprogrambody.iRowHeight);
            return shiftModelPos;
        }
        /// <summary>
        /// get note cellElement
        /// </summary>
        /// <param name="blockId">total blockId</param>
        /// <param name="modelPos">model pos</param>
        /// <returns>return a note cellElement</returns>
        private Note GetNoteCellElement(Id blockId, GridPos modelPos)
        {
            // Stays null when the cell is not a coil single-element cell, not a coil command cell
            // and not a variable cell; these are the same three targets PasteToNoteCellElement
            // writes to.
            Note t_Note = null;
            //get cell
            LadderCellBase thisCell = m_ladderViewModel.LadderModel.GetCell(blockId, modelPos);
            if (thisCell is SingleCellElementCell && (thisCell as SingleCellElementCell).Element.IsCoil)
            {
                t_Note = (thisCell as SingleCellElementCell).Element.Note;
            }
            else if (thisCell is CommandCell && (thisCell as CommandCell).Element.IsCoil)
            {
                t_Note = (thisCell as CommandCell).Element.Note;
            }
            else if (thisCell is VariableCell)
            {
                t_Note = (thisCell as VariableCell).Note;
            }
            return t_Note;
        }

        /// <summary>
        /// get commentCell from string or Element
        /// </summary>
        /// <param name="commentString"></param>
        /// <param name="convertString">convert string to element</param>
        /// <param name="getCommentCellElement">get element</param>
        /// <returns></returns>
        private object GetCommentCopyPasteCell(String commentString, Func<String, object> convertString, Func<object> getCommentCellElement)
        {
            // Exactly one callback runs: a null or empty string reads the existing element through
            // getCommentCellElement, and any other string goes through convertString.
            object retIA = null;
            if (String.IsNullOrEmpty(commentString))
            {
                retIA = getCommentCellElement();
            }
            else
            {
                retIA = convertString(commentString);
            }
            return retIA;
        }

        /// <summary>
        /// Places registCell at modelPos, first making room by either deleting coil cells (normal
        /// mode) or shifting every row right (shift-paste mode), then sets vertical-line
        /// connection; returns the position shift reported by SetConnected.
        /// </summary>
        private ShiftModelPos RegistCellToArgumentCorrect(Id blockId, GridPos modelPos, LadderCellBase registCell, Boolean isVLine)
        {
            if (m_PasteHead)
            {
                // When pasting at the head, an existing vertical-line connection at the target is
                // kept by OR-ing it into the requested flag.
                Boolean isVLineForPasteHead = m_ladderViewModel.LadderModel.IsVLineConnected(blockId, modelPos);
                isVLine |= isVLineForPasteHead;
            }
            if (!m_ShiftPasteMode)
            {
                m_ladderModeler.DeleteCoilCells(blockId, modelPos, registCell);
            }
            else
            {
                // The shift width covers the cell plus, for a command cell, its arguments; a
                // command cell spanning 1 column with 2 arguments shifts all rows right by 3.
                int cellShiftSize = registCell.Dimension.ColSize;
                // コマンド引数にセルを貼り付ける場合も考慮する。  
                if (registCell is CommandCell)
                {
                    cellShiftSize += (registCell as CommandCell).ArgumentCount;
                }
                m_ladderModeler.CellsRightShiftALLRows(m_ladderViewModel.LadderModel, blockId, modelPos, cellShiftSize, false);
            }

            ShiftModelPos shiftModelPos = new ShiftModelPos(blockId, modelPos,false);
            // ComentIn行→回路行に変更したため、しかしコメント行は変わらない
            if (1 >= modelPos.Col)
            {
                // Columns 0 and 1 never receive a vertical-line connection, whatever the caller or
                // the head-paste check asked for.
                isVLine = false;
            }
            ShiftModelPos vLineShiftModelPos = m_ladderModeler.SetConnected(blockId, modelPos, isVLine, false);

            // The cell is written only after connection is set, so the vertical-line position
            // returned above reflects the layout before registCell appears.
            m_ladderViewModel.LadderModel.SetCell(blockId, modelPos, registCell, false);
            return vLineShiftModelPos;
        }

        /// <summary>
        /// 0以下の場所の確認
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        private Boolean IsPos(GridPos pos)
        {
            // Position (0,0) counts as valid; only a negative column or row is rejected.
            if ((0 > pos.Col) || (0 > pos.Row))
            {
                return false;
            }
            return true;
        }

        private void SetIstProgramData(ulong elementId, String dataText)
        {
            // The element is looked up in a provider scope that is disposed as soon as the
            // property is set; an id that is not an IIstBlock is a programming error.
            using (EntityProvider provider = new EntityProvider())
            {
                IElement element = provider.FindElement(elementId);
                if (element is IIstBlock)
                {
                    (element as IIstBlock).ProgramSource = dataText;
                }
                else
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
            }
        }
        private void SetIstRowHeight(ulong elementId, int iRowHeight)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                IElement element = provider.FindElement(elementId);
                if (element is IIstBlock)
                {
                    (element as IIstBlock).SetRowHeight(iRowHeight);
                }
                else
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
            }
        }
        /// <summary>
        /// Clipboard row listCount is matched with each target row in order, across all listed
        /// blocks; checking stops early once the clipboard rows run out. listCount is a value
        /// parameter, so the caller's counter does not advance.
        /// </summary>
        private void CheckToPasteCells(List<Tuple<Id, List<int>>> viewPosList, GridPos viewPos, CopyPasteCells copyPasteCells, int listCount)
        {
            foreach (Tuple<Id, List<int>> viewPosItem in viewPosList)   // id row col
            {
                if (copyPasteCells.LadderViewCellList.Count() <= listCount)
                {
                    return;
                }

                // Each block's model is adjusted before its rows are checked, so that note-cell
                // detection and the per-cell checks see that block's current layout.
                m_ladderModeler.AdjustmentModel(m_ladderViewModel, viewPosItem.Item1, null, false, false);

                foreach (int row in viewPosItem.Item2)
                {
                    CopyPasteCell[] copyPasteCell = copyPasteCells.LadderViewCellList.ElementAt(listCount);
                    // Each row restarts at viewPos.Col; for example with viewPos.Col = 2 and a
                    // three-cell clipboard row, columns 2, 3 and 4 are checked.
                    int curcol = viewPos.Col;
                    for (int colIndex = 0; copyPasteCell.Count() > colIndex; colIndex++)
                    {
                        GridPos modelPos = new GridPos(curcol, row);
                        if (m_ladderModeler.IsNoteViewCell(viewPosItem.Item1, modelPos, false))
                        {
                            // A note cell ends the row: the remaining clipboard cells of that row
                            // are not checked, and the next target row takes the next clipboard
                            // row.
                            break;
                        }
                        Tuple<int, CopyPasteCell> cell = new Tuple<int, CopyPasteCell>(listCount, copyPasteCell[colIndex]);
                        CheckToPasteCell(viewPosItem.Item1, modelPos, cell);
                        curcol++;
                    }

                    listCount++;
                }
            }
        }
        private void CheckToPasteCell(Id blockId, GridPos viewPos, Tuple<int, CopyPasteCell> copyPasteCell)
        {
            // Null entries in a clipboard row are gaps and pass without a check.
            if (null == copyPasteCell.Item2)
            {
                return;
            }

            CheckTo checkFunction;
            if (m_CheckCommandDictionary.TryGetValue(copyPasteCell.Item2.GetType(), out checkFunction))
            {
                if (true != checkFunction(blockId, viewPos, copyPasteCell))
                {
                    // A failed check on a wrap cell carrying the source-side symbol
                    // (IsDstWrapSymbol false) reports the source-wrap error; every other failure
                    // reports that the element cannot be edited.
                    if(copyPasteCell.Item2 is WrapCellCopyPasteCell)
                    if ((copyPasteCell.Item2 as WrapCellCopyPasteCell).IsDstWrapSymbol == false)
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_COPYPASTE_SRC_WRAP_SYMBOL_ERROR);
                    }
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
            }
            else
            {
                // A clipboard cell type with no registered check counts as unpasteable.
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
        }
        private Boolean CheckToBlankCellCopyPaste(Id blockId, GridPos viewPos, Tuple<int, CopyPasteCell> copyPasteCell)
        {
            // The check wrappers differ only in the final flag passed to CanPasteCellToCheckBase:
            // blank and horizontal-line cells pass false, single, no-argument and command cells
            // pass true.
            return CanPasteCellToCheckBase(blockId, viewPos, copyPasteCell, false);
        }
        private Boolean CheckToHLineCellCopyPaste(Id blockId, GridPos viewPos, Tuple<int, CopyPasteCell> copyPasteCell)
        {
            return CanPasteCellToCheckBase(blockId, viewPos, copyPasteCell, false);
        }
        private Boolean CheckToSingleCellCopyPaste(Id blockId, GridPos viewPos, Tuple<int, CopyPasteCell> copyPasteCell)
        {
            return CanPasteCellToCheckBase(blockId, viewPos, copyPasteCell, true);
        }
        private Boolean CheckToNoArgCellCopyPaste(Id blockId, GridPos viewPos, Tuple<int, CopyPasteCell> copyPasteCell)
        {
            return CanPasteCellToCheckBase(blockId, viewPos, copyPasteCell, true);
        }
        private Boolean CheckToCommandCellCopyPaste(Id blockId, GridPos viewPos, Tuple<int, CopyPasteCell> copyPasteCell)
        {
            return CanPasteCellToCheckBase(blockId, viewPos, copyPasteCell, true);
        }
        private Boolean CheckToPointerCellCopyPaste(Id blockId, GridPos viewPos, Tuple<int, CopyPasteCell> copyPasteCell)
        {
            Boolean ret = true;
            GridPos modelPos = m_ladderViewModel.ConvertToModelPos(blockId, viewPos);
            if (!(copyPasteCell.Item2 is PointerCellCopyPasteCell))
            {
                ret = false;
            }
            else
            {
                //if cell is pointer and not on model(0,0), paste error
                if (copyPasteCell.Item2 is PointerCellCopyPasteCell && false == modelPos.IsPos(0, 0))
                {
                    // A pointer may only land on model position (0,0); anywhere else raises a
                    // dedicated error instead of returning false.
                    throw new LDApplicationException(LDApplicationException.ErrorCode.Paste_Pointer_To_Circuit);
                }
                else if (m_ladderViewModel.GetCell(blockId, viewPos) is StatementViewCell)
                {
                    // A target occupied by a statement view cell rejects the pointer.
                    ret = false;
                }
            }
            return ret;
        }
        private Boolean CheckToVariableCellCopyPaste(Id blockId, GridPos viewPos, Tuple<int, CopyPasteCell> copyPasteCell)
        {
            Boolean ret = true;
            // For example, if CircuitContact were 10 and the pointer geometry 1 column wide, 12
            // would be passed as the row count used to classify the target terminal.
            int programOptionRowCount = m_platformAdapter.LadderOptionAccessor.CircuitContact + GridModelCommon.PointerGridGeometry.ColSize + 1;
            PouCompositeVariableInOut variableInOutType = PouCompositeCellOperator.GetPouCompositeVariableInOutType(blockId, viewPos, m_ladderViewModel, programOptionRowCount);

            // Checks run in order and the first failure decides: the target must be an input or
            // output terminal, lie in a changeable circuit area, accept the cell in the POU block,
            // and an input terminal must not receive a variable cell that carries a note.
            if (PouCompositeVariableInOut.NONE == variableInOutType) // none
            {
                ret = false;
            }
            /// カーソルがConnection,CircuitBlack 領域内であるか確認する。
            else if (!m_ladderModeler.CanChangeCircuit(blockId, viewPos, true))
            {
                ret = false;
            }
            else if (!CanPasteCellToPouBlock(blockId, viewPos, copyPasteCell.Item2))
            {
                ret = false;
            }
            else if (copyPasteCell.Item2 is VariableCellCopyPasteCell && (copyPasteCell.Item2 as VariableCellCopyPasteCell).NoteCellCopyPasteCell != null
                && PouCompositeVariableInOut.IN == variableInOutType) //Dstが入力端子でNote付きのVariableCellを貼り付けたかチェック
            {
                ret = false;
            }
            return ret;
        }
        private Boolean CheckToWrapCellCopyPaste(Id blockId, GridPos viewPos, Tuple<int, CopyPasteCell> copyPasteCell)
        {
            Boolean ret = false;
            if (copyPasteCell.Item2 is WrapCellCopyPasteCell)
            {
                WrapCellCopyPasteCell wrapCopyPasteCell = copyPasteCell.Item2 as WrapCellCopyPasteCell;
                // The destination-side wrap symbol may only be pasted at the column equal to the
                // pointer geometry width, and the source-side symbol only at the last column
                // (TotalColCount - 1); any other column returns false.
                if (true == wrapCopyPasteCell.IsDstWrapSymbol &&
                    GridModelCommon.PointerGridGeometry.ColSize == viewPos.Col) // 第2引数から貼り付ける
                {
                    // 最終行にWrapシンボルを貼る場合、PouCompositeで固定接点が貼付された状態にならない事
                    GridPos modelPos = m_ladderViewModel.ConvertToModelPos(blockId, viewPos);
                    // On model row 0 a block that already has a pointer rejects the destination
                    // wrap symbol with an exception instead of a false result.
                    if (modelPos.Row == 0)
                    {
                        CircuitBlockGrid ladderBlock = m_ladderViewModel.LadderModel.GetLadderBlock(blockId) as CircuitBlockGrid;
                        if (null != ladderBlock && ladderBlock.HasPointer())
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.UNEDITABLE_VLINE_ERROR);
                        }
                    }
                    ret = true;
                }
                else if (false == wrapCopyPasteCell.IsDstWrapSymbol && m_ladderModeler.TotalColCount - 1 == viewPos.Col)
                {
                    ret = true;
                }
                //FB記述欄のラップ貼り付けを禁止する
                if (m_ladderViewModel.LadderModel.GetLadderBlock(blockId) is PouCompositeGrid)
                {
                    // This check follows the column checks, so a wrap cell pasted into a POU
                    // composite block throws here even at an allowed column, unless the pointer
                    // error above was already raised.
                    throw new LDApplicationException(LDApplicationException.ErrorCode.Error_In_FB_Paste);
                }            
            }
            return ret;
        }
    }
}
