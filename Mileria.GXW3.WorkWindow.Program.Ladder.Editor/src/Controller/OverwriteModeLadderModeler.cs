/*
 * Handles ladder edits in overwrite mode: placing contacts, coils, command and no-argument
 * instructions, function blocks and functions, and drawing or reconnecting lines in the grid model
 * held by m_ladderViewModel. Most entry points follow the same path: adjust the model, check
 * whether the target cell may be written, create a new block when the check asks for one, write
 * cells into LadderModel, refresh the block index, reparse, and convert the resulting model
 * position back to a view position for the caller. Both m_connectionDirection and
 * m_doCoopUnderBlock are shared with the base modeler; CheckCreateVLine reads the direction, so it
 * must be set before a vertical line is drawn, and the cooperation flag is raised only around
 * InsertRows and always reset in a finally block. Function block and function creation over an
 * existing block of the same kind deletes it, builds the new one and carries over its argument
 * grids and pointer cell.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    /// <summary>
    /// This class is about overwrite mode.
    /// </summary>
    internal class OverwriteModeLadderModeler : LadderModeler
    {
        /// <summary>
        /// Initializes a new instance of the LadderModeler class.
        /// </summary>
        /// <param name="ladderViewModel">LadderViewModel object.</param>
        /// <param name="bodyId">Top Block ID.</param>
        /// <param name="platformAdapter">PlatformAdapter object.</param>
        /// <param name="colCount">Colomn count.</param>
        internal OverwriteModeLadderModeler(LadderViewModel ladderViewModel, ulong bodyId, PlatformAdapter platformAdapter, int colCount)
            : base(ladderViewModel, bodyId, platformAdapter, colCount)
        {
        }

        #region Create Elements

        #region Create Single Elements

        /// <summary>
        /// This method is to create Single Elements.
        /// </summary>
        /// <param name="blockID">Block Id.</param>
        /// <param name="viewPos">View knot point.</param>
        /// <param name="instruction">A string named instruction.</param>
        /// <param name="cirucitElement">Circuit Element object.</param>
        /// <param name="isVLineConnected">Is vertical line conncected.</param>
        /// <param name="note">Note object.</param>
        /// <returns>Circuit shift position object.</returns>
        internal override CircuitShiftPos CreateSingleElement(Id blockID, GridPos viewPos, string instruction, CircuitElement cirucitElement, bool isVLineConnected, Note note)
        {
            // The target block is adjusted before any lookup or position conversion below reads
            // it; the same call opens most entry points in this class.
            AdjustmentModel(m_ladderViewModel, blockID, null, false, false);
            // The instruction text is parsed through the platform adapter only when the caller
            // passes no element; a supplied element is used as is and the text is ignored.
            if (cirucitElement == null)
            {
                cirucitElement = m_platformAdapter.UserStringToCircuitElement(instruction);
            }

            // The note is attached before the check below, and only coils may carry one: a
            // non-coil element with a note raises INVALID_INSTRUCTION_OR_DEVICE_NAME.
            cirucitElement.Note = note;
            if (cirucitElement.IsCoil == false && note != null)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME);
            }
            LadderBlockGrid targetBlock = m_ladderViewModel.LadderModel.GetLadderBlock(blockID);
            // This model position only serves the last-column test just below; it is recomputed
            // before any cell is written.
            GridPos newModelPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);
            if (!(cirucitElement.IsCoil))
            {
                // TotalColCount - ColSize is the rightmost model column a contact can use; with
                // TotalColCount 12 and ColSize 1 that is column 11, and a contact placed there
                // with a vertical connection is rejected.
                if (TotalColCount - PointerGridGeometry.ColSize == newModelPos.Col)
                {
                    if (isVLineConnected)
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                    }
                }
            }

            // flg marks that the vertical-line check chose to add or insert an OR branch in a POU
            // block; it sends creation down the branch path and skips new-block creation and the
            // final wrap adjustment.
            bool flg = false;

            // initViewPos, initModelPos and blockId are starting values handed by ref to
            // ChecckCreatePouORBlock, which may replace them with the block and positions the OR
            // branch must use.
            GridPos initViewPos = viewPos;
            GridPos initModelPos = viewPos;
            CreateElementPosition createElementPosition;
            Id blockId = blockID;
            //垂直線接続チェック
            if (!(cirucitElement.IsCoil))
            {
                if (isVLineConnected)
                {
                    // The OR-branch check runs only for non-coil elements that join a vertical
                    // line; coils and unconnected contacts never reach it.
                    InsertORtoPOU orpou = m_ladderViewModel.LadderModel.ChecckCreatePouORBlock(
                        blockID,viewPos,TotalColCount,ref initViewPos,ref initModelPos,ref blockId);

                    // Only the Add and Insert results switch to the branch path; any other result
                    // keeps the normal overwrite path.
                    if(InsertORtoPOU.Add == orpou || InsertORtoPOU.Insert == orpou )
                    {
                        flg = true;
                    }
                }

            }

            //擬似エレメント作成可能判定
            createElementPosition = CanCreateOverwriteSingleElement(blockID, viewPos, cirucitElement.IsCoil, isVLineConnected);
            // DisableCreateElement rejects the edit, EnableCreateElement writes in place, and
            // every other value names where a new block has to be made first.
            if (CreateElementPosition.DisableCreateElement == createElementPosition)
            {
                //作成不可
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
            // A new block is created only off the OR-branch path, because on that path the block
            // and position come from the branch check instead.
            if (CreateElementPosition.EnableCreateElement != createElementPosition && !flg)
            {
                // blockID and viewPos are passed by ref, so all later writes go into the newly
                // created block at its converted position.
                CreateNewBlockForInsertElement(createElementPosition, ref blockID, ref viewPos);
            }
            
            ShiftModelPos shiftPos;
            if (flg)
            {
                // Switches to the block and view position chosen by the OR-branch check before
                // drawing the branch.
                blockID = blockId;
                viewPos = initViewPos;
                // CheckCreateVLine reads m_connectionDirection, so it is set to Down before the
                // CreateLine calls below draw vertical lines.
                m_connectionDirection = ConnectDirection.Down;
                // The model is readjusted because the target block may have changed from the one
                // adjusted at the start.
                AdjustmentModel(m_ladderViewModel, blockID, null, false, false);
                // A one-row vertical line (rowCount 1, colCount 0) is requested at the branch
                // column, then at the column to its right, giving the element placed between them
                // both ends of the branch.
                CreateLine(blockID, initViewPos, 1, 0, false);
                CreateLine(blockID, new GridPos(initViewPos.Col + 1, initViewPos.Row), 1, 0, false);
                // The cell position here is derived from the model position returned by the branch
                // check, whereas the normal path derives it from viewPos.
                newModelPos = GetCreateCircuitCellPos(blockID, initModelPos, cirucitElement.IsCoil, 0, true);
                LadderCellBase cell = new SingleCellElementCell(cirucitElement);
                // Runs before SetCell, so its cleanup works on the grid as it was before the new
                // cell arrives.
                DeleteCoilCells(blockID, newModelPos, cell);
                m_ladderViewModel.LadderModel.SetCell(blockID, newModelPos, cell, true);
                // SetIndexScript follows each batch of SetCell calls in this class to refresh the
                // block's index after cells change.
                m_ladderViewModel.LadderModel.SetIndexScript(blockID);
                shiftPos = new ShiftModelPos(blockID, newModelPos, false);
            }
            else
            {
                //作成位置と作成エレメントを設定
                //Contactの場合、行の移動等に関する判定処理は、上位でまとめて実施するように実装する。本メソッドでは実施しない。
                newModelPos = GetCreateCircuitCellPos(blockID, viewPos, cirucitElement.IsCoil, 0, true);
                // The element cell is built once and used both for coil cleanup and for the final
                // write.
                LadderCellBase cell = new SingleCellElementCell(cirucitElement);
                DeleteCoilCells(blockID, newModelPos, cell);

                //注Col+1セルに既存エレメントがあるならば右シフト
                if (false == cirucitElement.IsCoil &&
                   newModelPos.Col == TotalColCount - PointerGridGeometry.ColSize)
                {
                    // The row count is recorded before the shift so that growth afterwards reveals
                    // that the shift pushed cells into new rows.
                    int curBlockRowCount = m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockID);
                    // Shifting every row right by one from the last contact column frees that
                    // column for the wrap marker.
                    CellsRightShiftALLRows(m_ladderViewModel.LadderModel, blockID, newModelPos, 1, true);
                    int curBlockRowCountRightShift = m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockID);
                    // A larger row count means the circuit now wraps onto an extra row, which
                    // needs a source/destination cell pair.
                    if (curBlockRowCountRightShift > curBlockRowCount)
                    {
                        // The wrap pair is added only when the last contact column of the original
                        // row does not already hold a SrcCell.
                        GridPos tempPos = new GridPos(TotalColCount - PointerGridGeometry.ColSize, newModelPos.Row);
                        if ((m_ladderViewModel.LadderModel.GetCell(blockID, tempPos) as SrcCell) ==  null)
                        {
                            // The new pair takes one more than the highest wrap number in the
                            // block; with a highest number of 3, SrcCell(4) ends the current row
                            // and DstCell(4) starts the added row.
                            int wrapNum = GetMaxWrapNumberInBlock(m_ladderViewModel.LadderModel, blockID);
                            m_ladderViewModel.LadderModel.SetCell(blockID, tempPos,
                                                                  new SrcCell(wrapNum + 1), true);
                            // The destination row is the original row plus the number of rows
                            // added; row 2 with the count going from 5 to 6 gives row 3, column 1.
                            m_ladderViewModel.LadderModel.SetCell(blockID,
                                                                  new GridPos(1,
                                                                              newModelPos.Row + curBlockRowCountRightShift -
                                                                              curBlockRowCount),
                                                                  new DstCell(wrapNum + 1), true);
                        }
                        // The element lands in column 2 of the added row, just right of the
                        // DstCell at column 1.
                        newModelPos = new GridPos(2, newModelPos.Row + curBlockRowCountRightShift - curBlockRowCount);
                      }
                }
                m_ladderViewModel.LadderModel.SetCell(blockID, newModelPos, cell, true);
                m_ladderViewModel.LadderModel.SetIndexScript(blockID);
                // By default the returned position points at the new cell itself.
                shiftPos = new ShiftModelPos(blockID, newModelPos, false);

                if (false == cirucitElement.IsCoil)
                {
                    if (isVLineConnected)
                    {
                        // For a connected contact the wrap connection is checked upward before its
                        // left and right edges are joined to the vertical lines.
                        WrapVLineConnectCheck(blockID, viewPos, ConnectDirection.Up, false);
                        // The left edge is joined first; only whether it ended up connected is
                        // kept.
                        bool up = SetConnected(blockID, newModelPos, true, false).isVLineConnected;
                        // The right edge is the column after the element; its result becomes the
                        // candidate return position.
                        shiftPos = SetConnected(blockID, new GridPos(newModelPos.Col + 1, newModelPos.Row), true, true);
                        // When the left edge connected but the right one did not, the blocks are
                        // bound and BindCircuitBlock supplies the position.
                        if (false == shiftPos.isVLineConnected && false != up)
                        {
                            shiftPos = BindCircuitBlock(blockID, newModelPos);
                        }
                        else
                        {
                            // Otherwise the returned column is moved back one, from the right
                            // neighbour onto the element itself.
                            shiftPos.modelPos = new GridPos(shiftPos.modelPos.Col - 1, shiftPos.modelPos.Row);
                        }
                    }
                }
                // shiftPos is passed by ref, so parsing can move it to follow any reorganisation
                // of the block.
                m_ladderViewModel.ParseLadderBlock(blockID, ref shiftPos, true);
                // The column limit passed here is the contact count option plus ColSize plus one.
                SetHLineCellPouIn(blockID, viewPos, newModelPos, m_ladderViewModel, m_platformAdapter.LadderOptionAccessor.CircuitContact + PointerGridGeometry.ColSize + 1);
            }
            // The final model position, possibly in another block after binding, is converted back
            // to view coordinates for the caller.
            GridPos newViewPos = m_ladderViewModel.ConvertToViewPos(shiftPos.blockId, shiftPos.modelPos);
            if (!flg)
            {
                // The wrap vertical-line adjustment compares the position before and after the
                // edit and is skipped on the OR-branch path.
                CheckWrapAdjustVLine(shiftPos.blockId, viewPos, newViewPos, false);
            }
            return new CircuitShiftPos(shiftPos.blockId, newViewPos);
        }

        #endregion

        #region Create Command Elements

        /// <summary>
        /// This method is to create Command Elements.
        /// </summary>
        /// <param name="blockID">Block Id.</param>
        /// <param name="viewPos">View knot point.</param>
        /// <param name="instruction">A string named instruction.</param>
        /// <param name="cirucitElement">Circuit Element object.</param>
        /// <param name="isVLineConnected">Is vertical line conncected.</param>
        /// <param name="note">Note object.</param>
        /// <returns>Circuit shift position object.</returns>
        internal override CircuitShiftPos CreateCommandElement(Id blockID, GridPos viewPos, string instruction, CircuitElement cirucitElement, bool isVLineConnected, Note note)
        {
            // Command creation follows the same opening as single elements: adjust the model,
            // parse the text if needed and attach the note.
            AdjustmentModel(m_ladderViewModel, blockID, null, false, false);
            
            if (cirucitElement == null)
            {
                cirucitElement = m_platformAdapter.UserStringToCircuitElement(instruction);
            }
            // As with single elements, a note on a non-coil command raises
            // INVALID_INSTRUCTION_OR_DEVICE_NAME.
            cirucitElement.Note = note;
            if (cirucitElement.IsCoil == false && note != null)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME);
            }

            //for MC,MCR
            if (("MC" == cirucitElement.OperatorType || "MCR" == cirucitElement.OperatorType) && 
                null != m_ladderViewModel.LadderModel.GetLadderBlock(blockID) as PouCompositeGrid)
            {
                // MC and MCR are rejected whenever the target block is a POU composite block.
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            // Every token after the first counts as a parameter, so an instruction split into
            // three tokens gives paramCount 2.
            string[] instructionParam = StringOperator.SplitString(instruction);
            //Is to check the parameter count.
            int paramCount = instructionParam.Length - 1;

            //Create or replace the Circuit Block at the view position?
            CreateElementPosition createElementPosition = CanCreateOverwriteCommandElement(blockID, viewPos, paramCount, isVLineConnected, cirucitElement.IsCoil);
            // Same three-way outcome as single elements: reject, write in place, or create a new
            // block first.
            if (CreateElementPosition.DisableCreateElement == createElementPosition)
            {
                //作成不可
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
            if (CreateElementPosition.EnableCreateElement != createElementPosition)
            {
                CreateNewBlockForInsertElement(createElementPosition, ref blockID, ref viewPos);
            }
            // Converted only after any new block was created, so the position belongs to the block
            // actually written.
            GridPos newModelPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);
            
            if (cirucitElement.IsCoil)
            {
                // Coils take their position from RegistCoilsCellPosition, which is given the
                // parameter count so the arguments fit.
                newModelPos = RegistCoilsCellPosition(blockID, newModelPos, paramCount);
            }
            // Each of the paramCount cells to the right of the command is checked; with paramCount
            // 2, columns Col+1 and Col+2 must not hold an IstCell.
            for (int i = 1; i < paramCount + 1; i++)
            {
                LadderCellBase IstCell1 = m_ladderViewModel.LadderModel.GetCell(blockID, new GridPos(newModelPos.Col + i, newModelPos.Row));
                if (IstCell1 as IstCell != null)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
            }
            LadderBlockGrid blockObject = m_ladderViewModel.LadderModel.GetLadderBlock(blockID);
            // The cell at the row's maximum circuit column decides whether the row is already full
            // and must wrap.
            int maxColCountByCircuitEachRow = m_ladderViewModel.LadderModel.GetMaxColCountByCircuitEachRow(blockID, newModelPos.Row);
            // A null cell there, or a block that is not a CircuitBlockGrid, skips the wrap
            // handling entirely.
            LadderCellBase cell = m_ladderViewModel.LadderModel.GetCell(blockID, new GridPos(maxColCountByCircuitEachRow, newModelPos.Row));
            //加入大块解决办法（加汇编以及本来需要插到末尾的加到后一行最前面）
            if (cell != null && blockObject as CircuitBlockGrid != null)
            {
                // Despite its name, viewPos1 holds the model position of the original view
                // position and serves as the base for the wrap checks.
                GridPos viewPos1 = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);
                GridPos newModelPos1 = RegistCoilsCellPosition(blockID, viewPos1, paramCount);
                // Because && binds tighter than ||, this reads as: the coil-style position plus
                // paramCount reaches TotalColCount - ColSize + 1, or else (the start column plus
                // paramCount reaches the last contact column, the element is not a coil and the
                // end cell is a SrcCell).
                if ((TotalColCount - PointerGridGeometry.ColSize+1) <= (newModelPos1.Col + paramCount)
                    || (TotalColCount - PointerGridGeometry.ColSize) <= (viewPos1.Col + paramCount)
                    && false == cirucitElement.IsCoil && cell as SrcCell != null)
                {
                    // The row count is recorded before the shift to detect whether new rows were
                    // added.
                    int curBlockRowCount = m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockID);
                    // Every column from the start up to the last contact column is normalised
                    // before shifting.
                    for (int i = viewPos1.Col; i < TotalColCount - PointerGridGeometry.ColSize; i++)
                    {
                        LadderCellBase cell1 = m_ladderViewModel.LadderModel.GetCell(blockID, new GridPos(i, viewPos1.Row));
                        // Empty cells and cells that are neither horizontal lines nor SrcCells are
                        // candidates for replacement.
                        if (cell1 == null || ((cell1 as HLineCell) == null && (cell1 as SrcCell) == null))
                        {
                            // Coil elements are kept; every other candidate is deleted and
                            // replaced by a horizontal line.
                            if (!(cell1 is ElementCell) || !((cell1 as ElementCell).Element.IsCoil))
                            {
                                m_ladderViewModel.LadderModel.DeleteCell(blockID, new GridPos(i, viewPos1.Row), true);
                                m_ladderViewModel.LadderModel.SetCell(blockID, new GridPos(i, viewPos1.Row), new HLineCell(), true);
                            }
                        }
                        // Each column's right neighbour is marked unconnected, so vertical links
                        // do not survive the shift.
                        m_ladderViewModel.LadderModel.SetConnected(blockID, new GridPos(i + 1, viewPos1.Row), false);
                    }
                    // The shift width is paramCount + 1, room for the command cell and all of its
                    // argument cells.
                    CellsRightShiftALLRows(m_ladderViewModel.LadderModel, blockID, viewPos1, paramCount + 1, true);
                    int curBlockRowCountRightShift = m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockID);
                    // The same wrap-pair rule as in single-element creation applies when the shift
                    // added rows.
                    if (curBlockRowCountRightShift > curBlockRowCount)
                    {
                        GridPos tempPos = new GridPos(TotalColCount - PointerGridGeometry.ColSize, newModelPos.Row);
                        if ((m_ladderViewModel.LadderModel.GetCell(blockID, tempPos) as SrcCell) == null)
                        {
                            int wrapNum = GetMaxWrapNumberInBlock(m_ladderViewModel.LadderModel, blockID);
                            m_ladderViewModel.LadderModel.SetCell(blockID, tempPos,
                                                                  new SrcCell(wrapNum + 1), true);
                            m_ladderViewModel.LadderModel.SetCell(blockID,
                                                                  new GridPos(1,
                                                                              newModelPos.Row +
                                                                              curBlockRowCountRightShift -
                                                                              curBlockRowCount),
                                                                  new DstCell(wrapNum + 1), true);
                        }
                        // viewPos is a view coordinate, so the new start column is 2 plus
                        // AddColSize, on the row added by the shift.
                        viewPos = new GridPos(2 + PointerGridGeometry.AddColSize, viewPos.Row + curBlockRowCountRightShift - curBlockRowCount);
                    }
                }
            } 
            // The final write position comes from the possibly moved viewPos and reserves
            // paramCount cells for arguments.
            newModelPos = GetCreateCircuitCellPos(blockID, viewPos, cirucitElement.IsCoil, paramCount, true);

            LadderCellBase commandCell = new CommandCell(cirucitElement);
            // Coil cleanup runs before the argument columns are cleared and the command cell is
            // written.
            DeleteCoilCells(blockID, newModelPos, commandCell);
            for (int t = 1; t < paramCount + 1; t++)
            {
                // Each argument column is cleared and its index recorded through AddDeleteIndex
                // before the argument cells replace it.
                m_ladderViewModel.LadderModel.DeleteCell(blockID, new GridPos(newModelPos.Col + t, newModelPos.Row), true);
                m_ladderViewModel.LadderModel.AddDeleteIndex(blockID, new GridPos(newModelPos.Col + t, newModelPos.Row));
            }
            m_ladderViewModel.LadderModel.SetCell(blockID, newModelPos, commandCell, true);
            m_ladderViewModel.LadderModel.SetIndexScript(blockID);
            for (int i = 1; i < paramCount + 1; i++)
            {
                // Argument indexes are zero-based: with paramCount 2, Col+1 holds argument 0 and
                // Col+2 holds argument 1.
                m_ladderViewModel.LadderModel.SetCell(blockID, new GridPos(newModelPos.Col + i, newModelPos.Row), new ArgumentCell(cirucitElement, i - 1), true);
            }
            // By default the returned position is the last argument cell, not the command cell.
            ShiftModelPos shiftPos = new ShiftModelPos(blockID, new GridPos(newModelPos.Col + paramCount, newModelPos.Row), false);
            if (isVLineConnected)
            {
                WrapVLineConnectCheck(blockID, viewPos, ConnectDirection.Up, false);
                bool up = SetConnected(blockID, newModelPos, true, false).isVLineConnected;
                // The right edge of a command is the column after its last argument, Col +
                // paramCount + 1.
                shiftPos = SetConnected(blockID, new GridPos(newModelPos.Col + paramCount + 1, newModelPos.Row), true, true);
                if (false == shiftPos.isVLineConnected && false != up)
                {
                    shiftPos = BindCircuitBlock(blockID, newModelPos);
                    // BindCircuitBlock returns a position at the command, so paramCount is added
                    // to land on its last argument.
                    shiftPos.modelPos = new GridPos(shiftPos.modelPos.Col + paramCount, shiftPos.modelPos.Row);
                }
                else
                {
                    // Otherwise the column is moved back one onto the last argument, and blockID
                    // follows the block that SetConnected reported.
                    shiftPos.modelPos = new GridPos(shiftPos.modelPos.Col - 1, shiftPos.modelPos.Row);
                    blockID = shiftPos.blockId;
                }
            }
            m_ladderViewModel.ParseLadderBlock(blockID, ref shiftPos, true);
            GridPos newViewPos = m_ladderViewModel.ConvertToViewPos(shiftPos.blockId, shiftPos.modelPos);
            // The wrap adjustment uses blockID, which may have been updated by the connection step
            // above.
            CheckWrapAdjustVLine(blockID, viewPos, newViewPos, false);
            
            return new CircuitShiftPos(shiftPos.blockId, newViewPos);
        }

        #endregion

        #region Create No Argument Elements

        /// <summary>
        /// This method is to create No Argument Elements.
        /// </summary>
        /// <param name="blockID">Block Id.</param>
        /// <param name="viewPos">View knot point.</param>
        /// <param name="instruction">A string named instruction.</param>
        /// <returns>Circuit shift position object.</returns>
        internal override CircuitShiftPos CreateNoArgElement(Id blockID, GridPos viewPos, string instruction)
        {
            // No-argument instructions take no parsed element or note from the caller; the text
            // alone is parsed later.
            AdjustmentModel(m_ladderViewModel, blockID, null, false, false);
            
            CreateElementPosition createElementPosition = CreateElementPosition.DisableCreateElement;
            // FEND is checked as a coil-side element; every other no-argument instruction is
            // checked as a contact.
            if (instruction.Equals(CircuitSymbol.FEND.ToString()))
            {
                createElementPosition = CanCreateOverwriteSingleElement(blockID, viewPos, true, false);
            }
            else
            {
                createElementPosition = CanCreateOverwriteSingleElement(blockID, viewPos, false, false);
            }
            if (CreateElementPosition.DisableCreateElement == createElementPosition)
            {
                //作成不可
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
            if (CreateElementPosition.EnableCreateElement != createElementPosition)
            {
                CreateNewBlockForInsertElement(createElementPosition, ref blockID, ref viewPos);
            }

            // The cell position is always computed as a non-coil with no parameters, even for
            // FEND.
            GridPos newModelPos = null;

            // Parsing happens after any new block is created, so a parse failure leaves that block
            // in place.
            CircuitElement circuitElement = m_platformAdapter.UserStringToCircuitElement(instruction);
            newModelPos = GetCreateCircuitCellPos(blockID, viewPos, false, 0, true);
            // Non-coil instructions landing in the last contact column get the same right shift
            // and wrap-pair treatment as contacts.
            if (!circuitElement.IsCoil && newModelPos.Col == TotalColCount - PointerGridGeometry.ColSize)
            {
                int curBlockRowCount = m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockID);
                CellsRightShiftALLRows(m_ladderViewModel.LadderModel, blockID, newModelPos, 1, true);
                int curBlockRowCountRightShift = m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockID);
                if (curBlockRowCountRightShift > curBlockRowCount)
                {
                    GridPos tempPos = new GridPos(TotalColCount - PointerGridGeometry.ColSize, newModelPos.Row);
                    if ((m_ladderViewModel.LadderModel.GetCell(blockID, tempPos) as SrcCell) == null)
                    {
                        int wrapNum = GetMaxWrapNumberInBlock(m_ladderViewModel.LadderModel, blockID);
                        m_ladderViewModel.LadderModel.SetCell(blockID, tempPos,
                                                              new SrcCell(wrapNum + 1), true);
                        m_ladderViewModel.LadderModel.SetCell(blockID,
                                                              new GridPos(1,
                                                                          newModelPos.Row +
                                                                          curBlockRowCountRightShift -
                                                                          curBlockRowCount),
                                                              new DstCell(wrapNum + 1), true);
                    }
                    // After a wrap the instruction moves to column 2 of the added row, right after
                    // DstCell.
                    newModelPos = new GridPos(2, newModelPos.Row + curBlockRowCountRightShift - curBlockRowCount);
                }
            }

            // A CommandCell with no argument cells is written; unlike the other paths, no coil
            // cleanup runs first.
            m_ladderViewModel.LadderModel.SetCell(blockID, newModelPos, new CommandCell(circuitElement), true);
            m_ladderViewModel.LadderModel.SetIndexScript(blockID);
            GridPos newViewPos = m_ladderViewModel.ConvertToViewPos(blockID, newModelPos);
            // The wrap vertical-line adjustment compares the requested and final view positions.
            CheckWrapAdjustVLine(blockID, viewPos, newViewPos, false);
            return new CircuitShiftPos(blockID, newViewPos);
        }

        #endregion
        #region Create FB Element
        /// <summary>
        /// This method is to create FB.
        /// </summary>
        /// <param name="blockId">Block Id.</param>
        /// <param name="label">Label object.</param>
        /// <param name="fbDef">FunctionBlockDef object.</param>
        /// <param name="beDefined">label define flag</param>
        /// <param name="posIncr">position increment(copy) </param>
        /// <param name="iContinueCount">paste count (copy)</param>
        /// <param name="bFirstInContinuePaste">first input paste (copy)</param>
        /// <returns>Id returned.</returns>
        internal override Id CreateFB(Id blockId, Variable label, FunctionBlockDef fbDef, bool beDefined = true, int posIncr = -1, int iContinueCount = -1, bool bFirstInContinuePaste = false)
        {
            // Overwriting a block that is already a function block composite replaces it instead
            // of creating the new block elsewhere.
            if (m_ladderViewModel.LadderModel.GetLadderBlock(blockId) as FunctionBlockCompositeGrid != null)
            {
                // The old block is kept as a PouCompositeGrid so its input grids, output grids and
                // pointer cell can be copied into the replacement.
                PouCompositeGrid pou = m_ladderViewModel.LadderModel.GetLadderBlock(blockId) as PouCompositeGrid;
                // The next block's id is read before the deletion, because creation then targets
                // the block that followed the deleted one.
                Id blockId1 = m_ladderViewModel.LadderModel.GetNextBlockId(blockId, BlockType.ALL);
                m_ladderViewModel.DeleteLadderBlockForGroup(blockId);
                blockId = blockId1;
                // The replacement is created with beDefined fixed to true, and the paste and copy
                // arguments are passed through.
                Id blockId2 = base.CreateFB(blockId, label, fbDef, true, posIncr, iContinueCount, bFirstInContinuePaste);
                FunctionBlockCompositeGrid block = m_ladderViewModel.LadderModel.GetLadderBlock(blockId2) as FunctionBlockCompositeGrid;
                // Input grids are transferred with "c" and output grids with "a", moving the old
                // connections onto the new block.
                InOutArgGridTransfer(pou.InGrids, (block as PouCompositeGrid).InGrids, "c");
                InOutArgGridTransfer(pou.OutGrids, (block as PouCompositeGrid).OutGrids, "a");
                (block as PouCompositeGrid).PointerCell = pou.PointerCell;
                // The index is refreshed after the pointer cell and grids are copied onto the new
                // block.
                m_ladderViewModel.LadderModel.SetIndexScript(blockId2);
                return blockId2;
            }
            // When no function block is being replaced, creation goes to the base with beDefined
            // true and default paste values.
            return base.CreateFB(blockId, label, fbDef, true);
        }

        /// <summary>
        /// This method is to create FB.
        /// </summary>
        /// <param name="blockID">Block Id.</param>
        /// <param name="label">Label object.</param>
        /// <param name="fbDef">FunctionBlockDef object.</param>
        /// <param name="beDefined">label define flag </param>
        /// <param name="posIncr">position increment(copy) </param>
        /// <param name="iContinueCount">paste count (copy)</param>
        /// <param name="bFirstInContinuePaste">first input paste (copy)</param>
        /// <returns>Id returned.</returns>
        internal override Id CreateFBForPaste(Id blockID, Variable label, FunctionBlockDef fbDef, bool beDefined, int posIncr = -1, int iContinueCount = -1, bool bFirstInContinuePaste = false)
        {
            // Paste skips the replacement logic and forwards beDefined and all paste arguments
            // unchanged.
            return base.CreateFB(blockID, label, fbDef, beDefined, posIncr, iContinueCount, bFirstInContinuePaste);
        }
        #endregion
        #region Create Fun Element
        /// <summary>
        /// This method is to create Fun.
        /// </summary>
        /// <param name="blockId">Block Id.</param>
        /// <param name="funDef">FunctionDef object.</param>
        /// <param name="beDefined">label define flag</param>
        /// <returns>Id returned.</returns>
        internal override Id CreateFun(Id blockId, FunctionDef funDef, bool beDefined = true)
        {
            // Same replacement scheme as CreateFB, applied when the target block is already a
            // function composite.
            if (m_ladderViewModel.LadderModel.GetLadderBlock(blockId) as FunctionCompositeGrid != null)
            {
                PouCompositeGrid pou = m_ladderViewModel.LadderModel.GetLadderBlock(blockId) as PouCompositeGrid;
                Id blockId1 = m_ladderViewModel.LadderModel.GetNextBlockId(blockId, BlockType.ALL);
                m_ladderViewModel.DeleteLadderBlockForGroup(blockId);
                blockId = blockId1;
                Id blockId2 = base.CreateFun(blockId, funDef, true);
                FunctionCompositeGrid block = m_ladderViewModel.LadderModel.GetLadderBlock(blockId2) as FunctionCompositeGrid;
                InOutArgGridTransfer(pou.InGrids, (block as PouCompositeGrid).InGrids, "c");
                InOutArgGridTransfer(pou.OutGrids, (block as PouCompositeGrid).OutGrids, "a");
                (block as PouCompositeGrid).PointerCell = pou.PointerCell;
                // Unlike CreateFB, no SetIndexScript call follows the transfer here.
                return blockId2;
            }
            return base.CreateFun(blockId, funDef, true);
        }

        /// <summary>
        /// This method is to create Fun.
        /// </summary>
        /// <param name="blockID">Block Id.</param>
        /// <param name="funDef">FunctionDef object.</param>
        /// <param name="beDefined">label define flag</param>
        /// <returns>Id returned.</returns>
        internal override Id CreateFunForPaste(Id blockID, FunctionDef funDef, bool beDefined)
        {
            // Paste creation forwards beDefined unchanged and never replaces the target block.
            return base.CreateFun(blockID, funDef, beDefined);
        }
        #endregion
        #region Create Line

        /// <summary>
        /// This method is to create a Line.
        /// </summary>
        /// <param name="blockID">Block Id.</param>
        /// <param name="viewPos">View knot point.</param>
        /// <param name="rowCount">Row count.</param>
        /// <param name="colCount">Column count.</param>
        /// <param name="blankOnlyOverWrite">Is to clear a line only?</param>  
        /// <returns>Circuit shift position object.</returns>
        internal override CircuitShiftPos CreateLine(Id blockID, GridPos viewPos, int rowCount, int colCount, bool blankOnlyOverWrite = false)
        {
            CircuitShiftPos circuitShiftPos = new CircuitShiftPos(blockID, viewPos);
            //横線始点座標
            Id tempblockID = blockID;
            // tempblockID and tempviewPos mark where the horizontal-line check runs; the
            // vertical-line check may move them.
            GridPos tempviewPos = viewPos;
            CircuitShiftPos shiftPos;

            // A nonzero rowCount means a vertical line, which is prepared here before the base
            // draws it.
            if (rowCount != 0)
            {
                // End blocks and the last block get plain row insertion instead of the
                // vertical-line checks.
                if (!(m_ladderViewModel.LadderModel.GetLadderBlock(tempblockID) as EndBlockGrid != null || (m_ladderViewModel.LadderModel.CheckLastBlock(tempblockID))))
                {
                    // A statement block shown in the view also falls back to row insertion;
                    // otherwise the full vertical-line check runs.
                    if (!m_ladderViewModel.IsSectionStatementShow() || !(m_ladderViewModel.LadderModel.GetLadderBlock(tempblockID) as StatementGrid != null))
                    {
                        bool IsBottomBlock = false;
                        // IsBottomBlock is true when the line starts on the block's last view row.
                        if (m_ladderViewModel.GetLadderBlockRowCount(blockID) - 1 == viewPos.Row)
                        {
                            IsBottomBlock = true;
                        }
                        // The last row index and the next block are captured before
                        // CheckCreateVLine, which can insert rows.
                        int tempblockRowCount = m_ladderViewModel.GetLadderBlockRowCount(blockID) - 1;
                        Id tempblockId = m_ladderViewModel.LadderModel.GetNextBlockId(blockID, BlockType.ALL);
                        // The returned block and position become the start for the horizontal-line
                        // check.
                        shiftPos = CheckCreateVLine(blockID, viewPos, rowCount);
                        tempblockID = shiftPos.BlockId;
                        tempviewPos = shiftPos.ViewPos;

                        // When a line started on the bottom row and the block grew, viewPos is
                        // moved so the line ends on the new last row; a block growing to 6 rows
                        // with rowCount 2 gives row 6 - 1 - 2 = 3.
                        if (IsBottomBlock == true && m_ladderViewModel.GetLadderBlockRowCount(blockID) - 1 > tempblockRowCount)
                        {
                            LadderBlockGrid nextBlockObject = m_ladderViewModel.LadderModel.GetLadderBlock(tempblockId);
                            // A POU composite block with no following block keeps the original
                            // position.
                            if ((m_ladderViewModel.LadderModel.GetLadderBlock(tempblockID) as PouCompositeGrid != null) && nextBlockObject == null)
                            {
                            }
                            else
                            {
                                viewPos = new GridPos(viewPos.Col, m_ladderViewModel.GetLadderBlockRowCount(blockID) - 1 - rowCount);
                                tempviewPos = viewPos;
                            }
                        }                 
                    }
                    else
                    {
                        // blockID is replaced by the block InsertRows returns, so the base call
                        // draws into it.
                        blockID = InsertRows(blockID, viewPos.Row, rowCount);
                    }
                }
                else
                {
                    blockID = InsertRows(blockID, viewPos.Row, rowCount);
                }
            } 
            if (colCount != 0)
            {
                // The horizontal check runs at the position left by the vertical check; a failure
                // throws before anything is drawn.
                CheckCreateHLine(tempblockID, tempviewPos, colCount);
                AdjustmentModel(m_ladderViewModel, blockID, null, false, false);
            }
            // The base draws the line using the possibly updated blockID and viewPos.
            return base.CreateLine(blockID, viewPos, rowCount, colCount, blankOnlyOverWrite);
        }

        #endregion

        #endregion

        #region Change Connect Line

        /// <summary>
        /// This method is to change connection line.
        /// </summary>
        /// <param name="blockID">Block Id.</param>
        /// <param name="viewPos">View knot point.</param>
        /// <param name="connectDirection">Connect direction object.</param>
        /// <param name="singleCell">Is a single cell object.</param>
        /// <returns>Circuit shift position object.</returns>
        internal override CircuitShiftPos ChangeConnectLines(Id blockID, GridPos viewPos, ConnectDirection connectDirection, bool singleCell)
        {
            // A non-null result means the change on the left bus was already handled and is
            // returned directly.
            CircuitShiftPos shiftPos = CheckChangeConnectLineOnLeftBus(blockID, viewPos, connectDirection);
            if (null != shiftPos)
            {
                return shiftPos;
            }
            // Columns left of ColSize are returned unchanged without editing.
            if (PointerGridGeometry.ColSize > viewPos.Col)
            {
                return new CircuitShiftPos(blockID, viewPos);
            }
            // Cells belonging to a POU's view area cannot take connection lines.
            if (IsPouViewCell(blockID, viewPos))
            {
                //Unediatable
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
            // In the last block a row is always inserted, after checking the block above for an
            // upward change.
            if (IsMaxBlockID(blockID))
            {
                //最大ブロック時
                Id upBlockId = m_ladderViewModel.LadderModel.GetPreviousBlockId(blockID, BlockType.ALL);
                if (null != upBlockId)
                {
                    // Connecting upward into a POU row of the block above is rejected unless that
                    // block is an IST block.
                    if (!(ConnectDirection.Up == connectDirection && IsISTBlock(upBlockId)))
                    {
                        if (ConnectDirection.Up == connectDirection && IsPouViewRow(m_ladderViewModel.LadderModel, upBlockId))
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                        }
                    }
                }
                blockID = InsertRows(blockID, viewPos.Row, 1);
            }
            else if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID))
            {
                // In a POU row the cell must lie on an argument grid, and variable argument grids
                // are refused.
                GridPos newModelPos = ConvertToModelPosition(blockID, viewPos);
                if (false == m_ladderViewModel.LadderModel.CheckPresenceArgGrid(blockID, newModelPos))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
                int RowIndex = 0;
                //get out arg row.
                ArgGrid cell = PouCompositeCellOperator.GetPouCompositeArgGridByModelPos(blockID, newModelPos, out RowIndex, m_ladderViewModel);
                if (cell as VariableArgGrid != null)
                {
                    // CANT_WRITE_VLINE is raised for variable argument grids off model row 0,
                    // CIRCUIT_ELEMENT_UNEDITABLE on row 0.
                    if (newModelPos.Row != 0)
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_WRITE_VLINE);
                    else 
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
                
                GridPos boforePos;
                GridPos boforeModelPos;
                GridPos tempModelPos;
                int Argument;
                if (ConnectDirection.Up == connectDirection)
                {
                    // Statement blocks are checked only while the statement option is off.
                    if (!m_platformAdapter.LadderOptionAccessor.ShowStatementOption)
                    {
                        CheckStatementBlockForWriteLine(connectDirection, blockID, viewPos);
                    }
                    boforePos = new GridPos(viewPos.Col, viewPos.Row - 1);
                    tempModelPos = ConvertToModelPosition(blockID, viewPos);
                    boforeModelPos = ConvertToModelPosition(blockID, boforePos);
                    PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(blockID, viewPos, out Argument,
                                                                             m_ladderViewModel);
                    // An argument value of 0 at the current position means no argument row there,
                    // so an upward line is refused.
                    if (Argument == 0)
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                    }
                    // When the argument matches the current model row and the row above has no
                    // vertical link, a row is inserted at the current row.
                    if (Argument == tempModelPos.Row && false == m_ladderViewModel.LadderModel.IsVLineConnected(blockID, boforeModelPos))
                    {
                        blockID =  InsertRows(blockID, viewPos.Row, 1);
                    }
                }
                else if (ConnectDirection.Down == connectDirection)
                {
                    if (!m_platformAdapter.LadderOptionAccessor.ShowStatementOption)
                    {
                        CheckStatementBlockForWriteLine(connectDirection, blockID, viewPos);  
                    }
                    // A note row directly below is skipped: from row 4 with a note on row 5, row 6
                    // is checked.
                    if( IsNoteViewCell(blockID, new GridPos(viewPos.Col, viewPos.Row +1), true) )
                    {
                        boforePos = new GridPos(viewPos.Col, viewPos.Row + 2);
                    }else
                    {
                        boforePos = new GridPos(viewPos.Col, viewPos.Row + 1);
                    }                    
                    boforeModelPos = ConvertToModelPosition(blockID, boforePos);

                    PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(blockID, boforePos, out Argument, m_ladderViewModel);
                    // An argument equal to the checked model row counts as no argument row, the
                    // same rule CheckCreateVLine uses.
                    if (Argument == boforeModelPos.Row)
                    {
                        Argument = 0;
                    }
                    // If the row below has no argument row and no vertical link, a row is inserted
                    // below the current one.
                    if (Argument == 0 && false == m_ladderViewModel.LadderModel.IsVLineConnected(blockID, boforeModelPos))
                    {
                        // m_doCoopUnderBlock is raised only for the insertion; the finally resets
                        // it even when InsertRows throws.
                        m_doCoopUnderBlock = true;
                        try
                        {
                            blockID = InsertRows(blockID, viewPos.Row + 1, 1);
                        }
                        finally
                        {
                            m_doCoopUnderBlock = false;
                        }
                    }
                }
            }
            // The model is adjusted for the possibly new block just before the base makes the
            // connection change.
            AdjustmentModel(m_ladderViewModel, blockID, null, false, false);
            return base.ChangeConnectLines(blockID, viewPos, connectDirection, singleCell);
        }
        #endregion

        #region Function

        /// <summary>
        /// This method is to create circuit shift position.
        /// </summary>
        /// <param name="blockID">Block Id.</param>
        /// <param name="viewPos">View knot point.</param>
        /// <param name="rowCount">Row count.</param>
        /// <returns>Circuit shift position object.</returns>
        private CircuitShiftPos CheckCreateVLine(Id blockID, GridPos viewPos, int rowCount)
        {
            // The row layout is captured once, before any insertion, and drives the non-POU row
            // walk below.
            BlockRowInfo[] blockRowInfo = m_ladderViewModel.GetBlockRowInfo();

            // Statement blocks are checked in the current connection direction before any other
            // work.
            CheckStatementBlockForWriteLine(m_connectionDirection, blockID, viewPos);  

            // Vertical lines in POU rows are handled by argument-row checks and row insertion
            // rather than by the row walk.
            if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID))
            {
                //get targetRow
                GridPos newModelPos = ConvertToModelPosition(blockID, viewPos);
                if (false == m_ladderViewModel.LadderModel.CheckPresenceArgGrid(blockID, newModelPos))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
                int RowIndex = 0;
                //get out arg row.
                ArgGrid cell = PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(blockID, viewPos, out RowIndex, m_ladderViewModel);
                // Same refusal of variable argument grids as in ChangeConnectLines, with the error
                // chosen by model row 0.
                if (cell as VariableArgGrid != null)
                {
                    if (newModelPos.Row != 0)
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_WRITE_VLINE);
                    else 
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
                    RowIndex = 0;
                //up case
                GridPos tempviewPos, tempmodelpos;
                int ARG = 0;
                int createRow = 0;
                // Upward, the scan starts at the far end, viewPos.Row + rowCount, and works back
                // toward the start.
                if (ConnectDirection.Up == m_connectionDirection)
                {
                    for (int i = 0; i < rowCount; i++)
                    {
                        tempviewPos = new GridPos(viewPos.Col, viewPos.Row + rowCount - i);
                        tempmodelpos = ConvertToModelPosition(blockID, tempviewPos);
                        PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(blockID, tempviewPos, out ARG, m_ladderViewModel);
                        // An argument equal to the row's own model row is treated as no argument
                        // row.
                        if (ARG == tempmodelpos.Row)
                        {
                            ARG = 0;
                        }
                        if (ARG == 0)
                        {
                            // The first free row found sets how many rows to insert: with rowCount
                            // 3, free at i = 0 gives 3 and free at i = 1 gives 2.
                            createRow = rowCount - i;
                            break;
                        }
                    }
                    if (0 < createRow)
                    {
                        // Rows are inserted under the current row with m_doCoopUnderBlock raised
                        // and reset in finally.
                        m_doCoopUnderBlock = true;
                        try
                        {
                        	blockID = InsertRows(blockID, viewPos.Row + 1, createRow);
                        }
                        finally
                        {
                    		    m_doCoopUnderBlock = false;
                        }
                    }
                }
                else if (ConnectDirection.Down == m_connectionDirection)
                {
                    // Downward, the scan starts just below the current row and moves down one row
                    // per step.
                    for (int i = 0; i < rowCount; i++)
                    {
                        tempviewPos = new GridPos(viewPos.Col, viewPos.Row + 1 + i);
                        tempmodelpos = ConvertToModelPosition(blockID, tempviewPos);
                        PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(blockID, tempviewPos, out ARG, m_ladderViewModel);
                        if (ARG == tempmodelpos.Row)
                        {
                            ARG = 0;
                        }
                        if (ARG == 0)
                        {
                            // The first free row at step i again gives rowCount - i rows to insert
                            // below the current row.
                            createRow = rowCount - i;
                            break;
                        }
                    }
                    if (0 < createRow)
                    {
                        m_doCoopUnderBlock = true;
                        try
                        {
                        	blockID = InsertRows(blockID, viewPos.Row + 1, createRow);
                        }
                        finally
                        {
                    		m_doCoopUnderBlock = false;
                        }
                    }
                }
                // After any insertion the start cell is checked for line writing in the block that
                // InsertRows returned.
                CanWriteLine(blockID, viewPos, true, false);
                return new CircuitShiftPos(blockID, viewPos);
            }
            else
            {
                // The walk covers rowCount + 1 view rows from the start, grouped by the block each
                // row belongs to.
                List<Tuple<Id, List<int>>> list = ConvertLadderBlocksToViewRowList(blockRowInfo, viewPos.Row, rowCount + 1, true, true, true);
                int completeRowCount = 0;
                foreach (Tuple<Id, List<int>> blockAndRows in list)
                {
                    blockID = blockAndRows.Item1;
                    // Each block is adjusted before its rows are checked.
                    AdjustmentModel(m_ladderViewModel, blockID, null, false, false);
                    foreach (int i in blockAndRows.Item2)
                    {
                        viewPos = new GridPos(viewPos.Col, i);
                        // Each row is checked for writing and for wrap connections in the current
                        // direction before its connection is checked.
                        CanWriteLine(blockID, viewPos, true, false);
                        WrapVLineConnectCheck(blockID, viewPos, m_connectionDirection, false);

                        GridPos newModelPos = ConvertToModelPosition(blockID, viewPos);
                        LadderCellBase bufCell = m_ladderViewModel.LadderModel.GetCell(blockID, newModelPos);
                        // blockID, the model position and the cell are passed by ref, so the
                        // connection check can move them.
                        CanWriteLineConnection(m_connectionDirection, ref blockID, ref newModelPos, ref bufCell);
                        // Rows showing a note are walked but not counted, so notes do not use up
                        // rowCount.
                        if (!IsNoteViewCell(blockID, new GridPos(PointerGridGeometry.ColSize, i), true))
                        {
                            completeRowCount++;
                            // The walk stops as soon as rowCount rows have been counted, leaving
                            // the inner and outer loops.
                            if (completeRowCount >= rowCount)
                            {
                                break;
                            }
                        }
                    }
                    if (completeRowCount >= rowCount)
                    {
                        break;
                    }
                }
            }
            // The result is the last block and view position the walk reached.
            return new CircuitShiftPos(blockID, viewPos);
        }

        /// <summary>
        /// This method is to check and create a line.
        /// </summary>
        /// <param name="blockID">Block Id.</param>
        /// <param name="viewPos">View knot point.</param>
        /// <param name="colCount">Column count.</param>
        private void CheckCreateHLine(Id blockID, GridPos viewPos, int colCount)
        {
            // A copy is shifted so that PositionLightShift does not change viewPos, which the POU
            // check at the end still uses.
            GridPos checkViewPos = new GridPos(viewPos.Col, viewPos.Row);
            int checkColCount = colCount;
            PositionLightShift(ref checkViewPos, ref checkColCount);
            // POU composite blocks allow one column more than TotalColCount.
            int maxCol = TotalColCount;
            if (m_ladderViewModel.LadderModel.GetLadderBlock(blockID) as PouCompositeGrid != null)
            {
                maxCol++;
            }
            // A horizontal line cannot start in the last column; with TotalColCount 12 that is
            // column 11 in a normal block and 12 in a POU block.
            if (maxCol - 1 == checkViewPos.Col)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
            // Every column the line covers is checked, and any failing column throws before
            // drawing.
            for (int i = checkViewPos.Col; (checkViewPos.Col + checkColCount) > i; i++)
            {
                CanWriteLine(blockID, new GridPos(i, checkViewPos.Row), false, false);
            }
            // In POU rows the unshifted start position must also lie on an argument grid.
            if ( IsPouViewRow(m_ladderViewModel.LadderModel, blockID ) )
            {
                GridPos newModelPos = ConvertToModelPosition(blockID, viewPos);
                if (false == m_ladderViewModel.LadderModel.CheckPresenceArgGrid(blockID, newModelPos))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
            }
        }
        #endregion
    }
}
