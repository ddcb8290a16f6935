//=====================================================================
//
// ファイル名	： InsertModeLadderModeler.cs
// 概要			： 新モデラークラス
//
//=====================================================================

using System;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.Domain.Managed.Lang;
using Mis = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    /// <summary>
    /// 編集を提供する本体クラス
    /// </summary>
    internal class InsertModeLadderModeler : LadderModeler
    {
        /// <summary>
        /// FB側で下線セルを作りたいフラグ
        /// </summary>
        private bool m_bFBOrFlag = false;

        /// <summary>
        /// コンストラクタ
        /// MyFileHandle:Body
        /// </summary>
        /// <param name="ladderViewModel"></param>
        /// <param name="bodyId"></param>
        /// <param name="platformAdapter"></param>
        /// <param name="colCount"></param>
        internal InsertModeLadderModeler(Model.GridModel.LadderViewModel ladderViewModel, System.UInt64 bodyId, Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.PlatformAdapter platformAdapter, int colCount)
            : base(ladderViewModel, bodyId, platformAdapter, colCount)
        {
        }

        /// <summary>
        ///  単一命令作成
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">ビュー座標</param>
        /// <param name="instruction">命令</param>
        /// <param name="cirucitElement">命令情報</param>
        /// <param name="isVLineConnected">右側にVLineを繋げるか</param>
        /// <param name="note">付加コメント情報</param>
        /// <returns>生成されたセルの相対座標</returns>
        internal override Model.GridModel.GridModelCommon.CircuitShiftPos CreateSingleElement(Id blockID, GridPos viewPos, string instruction, CircuitElement cirucitElement, bool isVLineConnected, Note note)
        {
            // AdjustmentModel runs on the target block before any coordinate conversion, so every
            // ConvertToModelPos and ConvertToViewPos call below works on the block as
            // AdjustmentModel leaves it.
            AdjustmentModel(m_ladderViewModel, blockID);

            // When the caller supplies no parsed element, the element is built from the
            // instruction string by the platform adapter; otherwise the instruction string is not
            // used in this method.
            if (cirucitElement == null)
            {
                cirucitElement = m_platformAdapter.UserStringToCircuitElement(instruction);
            }
            // The note is attached before the check below, so a caller-supplied element keeps the
            // note even when the check throws.
            cirucitElement.Note = note;
            // Only coils may carry a note: a non-coil element with a non-null note is rejected as
            // an invalid instruction or device name.
            if (cirucitElement.IsCoil == false && note != null)
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME);
            }

            // The flag is cleared on every call and set only for an Add result below. CreateVLine
            // reads and clears it when this method's CreateLine call reaches it.
            m_bFBOrFlag = false;
            // refPos, refPos_B and refBlockId start as the requested position and block, and
            // ChecckCreatePouORBlock may overwrite them through its ref parameters.
            GridPos refPos = viewPos;
            GridPos refPos_B = viewPos;
            Id refBlockId = blockID;
            // The early-return placement below applies only to a non-coil element that is
            // connected to a vertical line on its right; coils and unconnected elements go
            // straight to the ordinary placement at the end.
            if (!cirucitElement.IsCoil)
            {
                if (isVLineConnected)
                {
                    // Any result other than Add or Insert leaves this branch without effect and
                    // falls through to the ordinary placement, still using the original blockID
                    // and viewPos.
                    Model.GridModel.GridModelCommon.InsertORtoPOU io = m_ladderViewModel.LadderModel.ChecckCreatePouORBlock(blockID, viewPos, this.TotalColCount, ref refPos, ref refPos_B, ref refBlockId);

                    if (io == Model.GridModel.GridModelCommon.InsertORtoPOU.Add || io == Model.GridModel.GridModelCommon.InsertORtoPOU.Insert)
                    {
                        if (io == Model.GridModel.GridModelCommon.InsertORtoPOU.Add)
                        {
                            // With Add, CreateVLine inserts the new row below the current row of
                            // the same block, not at row 0 of the next block.
                            m_bFBOrFlag = true;
                        }
                        // The connection direction is set to Down before the lines are drawn
                        // below.
                        m_connectionDirection = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common.ConnectDirection.Down;

                        // From here the block and position chosen by ChecckCreatePouORBlock
                        // replace the requested ones. The cell itself is placed later at refPos_B.
                        blockID = refBlockId;
                        viewPos = refPos;

                        // This model position is used only for the center-column check on POU
                        // rows.
                        GridPos chkModelPos = ConvertToModelPosition(blockID, viewPos);

                        if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID) == true)
                        {
                            // On a POU row, a model column right of the composite center is
                            // rejected unless the result was Add. For example, with center 6, an
                            // Insert at model column 8 throws, while an Add at the same column
                            // passes.
                            int center = PouCompositeCellOperator.GetPouCompositeCenterPosition(this.TotalColCount);
                            if (center < chkModelPos.Col && io != Model.GridModel.GridModelCommon.InsertORtoPOU.Add)
                            {
                                // POUビュー側への単一命令作成は不可能
                                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                            }
                        }

                        // The model is adjusted again because blockID may now name a different
                        // block than the one adjusted on entry.
                        AdjustmentModel(m_ladderViewModel, blockID);
                        // With rowCount 1 and colCount 0, this override runs its POU checks and
                        // then CreateVLine, which inserts a row and draws one vertical segment.
                        // The next call draws a second segment one column to the right, directly
                        // through the base class and without those checks.
                        CreateLine(blockID, viewPos, 1, 0, true);
                        base.CreateLine(blockID, new Domain.Managed.Grid.GridPos(viewPos.Col + 1, viewPos.Row), 1, 0, true);

                        // ViewPos座標を元にModelPos座標を取得する
                        GridPos createCirucitCellPos = GetCreateCircuitCellPos(blockID, refPos_B, cirucitElement.IsCoil, 0);

                        // The new element cell is created before DeleteCoilCells so that the cell
                        // can be passed to it; SetCell then writes it at the computed position.
                        Domain.Managed.Lang.Ladder.GridModel.LadderCell.LadderCellBase insElement = new Domain.Managed.Lang.Ladder.GridModel.LadderCell.SingleCellElementCell(cirucitElement);

                        DeleteCoilCells(blockID, createCirucitCellPos, insElement);

                        // SetIndexScript follows every SetCell in this method, so the block's
                        // index script always reflects the newly placed element.
                        m_ladderViewModel.LadderModel.SetCell(blockID, createCirucitCellPos, insElement);
                        m_ladderViewModel.LadderModel.SetIndexScript(blockID);

                        // The result is turned back into view coordinates because callers of this
                        // method work with view positions.
                        Common.ShiftModelPos circuitShiftPos = new Common.ShiftModelPos(blockID, createCirucitCellPos);
                        GridPos returnCell = m_ladderViewModel.ConvertToViewPos(circuitShiftPos.blockId, circuitShiftPos.modelPos);

                        return new Model.GridModel.GridModelCommon.CircuitShiftPos(circuitShiftPos.blockId, returnCell);
                    }
                }
            }

            LadderBlockGrid ladderCell = m_ladderViewModel.LadderModel.GetLadderBlock(blockID);
            GridPos createEditCircuitCellPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);

            // The rightmost usable model column is TotalColCount - ColSize. For example, with
            // TotalColCount 12 and ColSize 1 that is column 11. A non-coil element there cannot be
            // joined to a vertical line on its right, so that combination is rejected.
            if (!cirucitElement.IsCoil && this.TotalColCount - Mis.PointerGridGeometry.ColSize == createEditCircuitCellPos.Col)
            {
                if (isVLineConnected)
                {
                    throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
            }

            // Overwrite is chosen only for a non-coil element without a vertical line, with no
            // circuit in the one cell to its right, and not in the last column. Every other case
            // takes the insert check. Example: a contact at column 4 with a circuit at column 5
            // inserts, while the same contact with blank cells to its right overwrites.
            bool isInsertRow = (cirucitElement.IsCoil || isVLineConnected)
                || (!cirucitElement.IsCoil && !isVLineConnected && IsCircuitRight(blockID, viewPos, 1))
                || (this.TotalColCount - Mis.PointerGridGeometry.ColSize == createEditCircuitCellPos.Col);

            CreateElementPosition createSingleElementPos = CreateElementPosition.DisableCreateElement;
            if (isInsertRow)
            {
                // The insert check and the overwrite check take the same arguments; they differ
                // only in how they judge the target position.
                createSingleElementPos = this.CanCreateInsertSingleElement(blockID, viewPos, cirucitElement.IsCoil, isVLineConnected);
            }
            else
            {
                createSingleElementPos = this.CanCreateOverwriteSingleElement(blockID, viewPos, cirucitElement.IsCoil, isVLineConnected);
            }
            // DisableCreateElement is the only result that stops creation here.
            if (createSingleElementPos == CreateElementPosition.DisableCreateElement)
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
            // Any result other than EnableCreateElement, including EnableCreateElementCurrentRow,
            // makes CreateNewBlockForInsertElement run first; it may replace blockID and viewPos
            // through its ref parameters.
            if (createSingleElementPos != CreateElementPosition.EnableCreateElement)
            {
                CreateNewBlockForInsertElement(createSingleElementPos, ref blockID, ref viewPos);
            }
            // The model position is recomputed because a new block may have changed blockID and
            // viewPos since the first conversion.
            createEditCircuitCellPos = GetCreateCircuitCellPos(blockID, viewPos, cirucitElement.IsCoil, 0);

            // Columns are shifted only for a non-coil element without a vertical line that was
            // routed to the insert check. Coils and vertical-line elements skip this shift even on
            // the insert path; coils are shifted after placement instead.
            if (isInsertRow && IsDeleteCircuitElement(cirucitElement.IsCoil, isVLineConnected))
            {
                if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID) == true)
                {
                    // In a POU row, one column is inserted through InsertSinglePouCols rather than
                    // by shifting all rows of a circuit block.
                    InsertSinglePouCols(m_ladderViewModel, blockID, viewPos, 1);
                }
                else
                {
                    // The row count is taken before and after the shift so that the shift can be
                    // detected when it pushed cells onto extra rows, which means the row wrapped.
                    int oldRowCount = m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockID);

                    CellsRightShiftALLRows(m_ladderViewModel.LadderModel, blockID, createEditCircuitCellPos, 1, true);

                    int newRowCount = m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockID);

                    if (newRowCount > oldRowCount)
                    {
                        // A wrap is marked by a matching pair: a SrcCell in the last column of the
                        // edited row and a DstCell in column 1 of the first new row, both numbered
                        // one past the block's highest wrap number. For example, with highest
                        // number 2, edited row 4 and one added row, both cells get number 3 and
                        // the DstCell lands at (1, 5). No new pair is written when the last column
                        // already holds a SrcCell.
                        if (!(m_ladderViewModel.LadderModel.GetCell(blockID, new GridPos(this.TotalColCount - Mis.PointerGridGeometry.ColSize, createEditCircuitCellPos.Row)) is SrcCell))
                        {
                            int wrapNumber = GetMaxWrapNumberInBlock(m_ladderViewModel.LadderModel, blockID);
                            m_ladderViewModel.LadderModel.SetCell(blockID, new GridPos(this.TotalColCount - Mis.PointerGridGeometry.ColSize, createEditCircuitCellPos.Row), new SrcCell(wrapNumber + 1));
                            m_ladderViewModel.LadderModel.SetCell(blockID, new GridPos(1, createEditCircuitCellPos.Row + (newRowCount - oldRowCount)), new DstCell(wrapNumber + 1));
                        }

                        // An element aimed at the last column is moved to column 2 of the wrapped
                        // row. For example, from row 4 with one added row it goes to (2, 5).
                        if (this.TotalColCount - Mis.PointerGridGeometry.ColSize == createEditCircuitCellPos.Col)
                        {
                            createEditCircuitCellPos = new GridPos(2, createEditCircuitCellPos.Row + (newRowCount - oldRowCount));
                        }
                    }
                }
            }
            else if (createSingleElementPos == CreateElementPosition.EnableCreateElementCurrentRow)
            {
                // For a placement in the current row, the target cell is connected before the
                // element is written over it.
                SetConnected(blockID, createEditCircuitCellPos, true);
            }

            m_ladderViewModel.LadderModel.SetCell(blockID, createEditCircuitCellPos, new SingleCellElementCell(cirucitElement));
            m_ladderViewModel.LadderModel.SetIndexScript(blockID);

            Common.ShiftModelPos circuitPos = new Common.ShiftModelPos(blockID, createEditCircuitCellPos);
            // After a coil is placed, the coil column is pushed right to a minimum column: for a
            // CircuitBlockGrid that is one more than MaxColInRow(Row + 1), and for a POU composite
            // it is 0, so no push takes place. For example, if MaxColInRow returns 7, the minimum
            // is 8, and a coil at column 5 is shifted right by 3.
            if (cirucitElement.IsCoil)
            {
                int blockWhiteSpaceBySpecification = 0;
                LadderBlockGrid ladderBlock = m_ladderViewModel.LadderModel.GetLadderBlock(blockID);
                if (ladderBlock is CircuitBlockGrid)
                {
                    blockWhiteSpaceBySpecification = (ladderBlock as CircuitBlockGrid).FlatGridEditor.MaxColInRow(createEditCircuitCellPos.Row + 1) + 1;
                }
                else if (ladderBlock is PouCompositeGrid)
                {
                    blockWhiteSpaceBySpecification = 0;
                }
                if (createEditCircuitCellPos.Col < blockWhiteSpaceBySpecification)
                {
                    CellsRightShiftWithoutVLine(m_ladderViewModel.LadderModel, blockID, createEditCircuitCellPos, (blockWhiteSpaceBySpecification - createEditCircuitCellPos.Col), false, true);
                }
                // Only the coil path calls UpdateLadderBlock.
                m_ladderViewModel.LadderModel.UpdateLadderBlock(blockID, false, null);
            }
            else if (isVLineConnected)
            {
                // multiplePos is true only when no new block was created for this element.
                bool multiplePos = createSingleElementPos == CreateElementPosition.EnableCreateElement;

                // The left side of the element is connected first, and only its vertical-line
                // result is kept.
                bool isVLineConnectedL = SetConnected(blockID, createEditCircuitCellPos, true, false).isVLineConnected;

                // The right neighbour of the element is connected next, and its result replaces
                // circuitPos.
                circuitPos = SetConnected(blockID, new GridPos(circuitPos.modelPos.Col + 1, circuitPos.modelPos.Row), true, multiplePos);

                // When the left side connected but the right side did not, and no new block was
                // created, BindCircuitBlock at the element's cell supplies the result. Otherwise
                // the result is moved one column left, from the right neighbour back onto the
                // element.
                if (!circuitPos.isVLineConnected && isVLineConnectedL != false && multiplePos != false)
                {
                    circuitPos = BindCircuitBlock(blockID, createEditCircuitCellPos);
                }
                else
                {
                    circuitPos.modelPos = new GridPos(circuitPos.modelPos.Col - 1, circuitPos.modelPos.Row);
                }
            }

            // ParseLadderBlock takes circuitPos by ref, so it may change the block and position
            // that are returned.
            m_ladderViewModel.ParseLadderBlock(blockID, ref circuitPos);

            // The column limit passed here comes from the CircuitContact option plus ColSize + 1.
            // For example, with CircuitContact 10 and ColSize 1, the limit is 12.
            SetHLineCellPouIn(blockID, viewPos, createEditCircuitCellPos, m_ladderViewModel, m_platformAdapter.LadderOptionAccessor.CircuitContact + Mis.PointerGridGeometry.ColSize + 1);

            GridPos viewCirucitPos = m_ladderViewModel.ConvertToViewPos(circuitPos.blockId, circuitPos.modelPos);

            // CheckWrapAdjustVLine gets the entry view position, which may have changed if a new
            // block was made, together with the final view position of the element.
            CheckWrapAdjustVLine(circuitPos.blockId, viewPos, viewCirucitPos);

            return new Model.GridModel.GridModelCommon.CircuitShiftPos(circuitPos.blockId, viewCirucitPos);
        }

        /// <summary>
        ///  コマンド命令作成
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">ビュー座標</param>
        /// <param name="instruction">命令</param>
        /// <param name="cirucitElement">命令情報</param>
        /// <param name="isVLineConnected">右側にVLineを繋げるか</param>
        /// <param name="note">付加コメント情報</param>
        /// <returns>生成されたセルの相対座標</returns>
        internal override Model.GridModel.GridModelCommon.CircuitShiftPos CreateCommandElement(Id blockID, GridPos viewPos, string instruction, CircuitElement cirucitElement, bool isVLineConnected, Note note)
        {
            // Preparation, note handling and the coil-only note rule match CreateSingleElement.
            AdjustmentModel(m_ladderViewModel, blockID);

            if (cirucitElement == null)
            {
                cirucitElement = m_platformAdapter.UserStringToCircuitElement(instruction);
            }
            cirucitElement.Note = note;

            if (cirucitElement.IsCoil == false && note != null)
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME);
            }

            // POUビュー内不可の命令コードチェック
            if ("MC" == cirucitElement.OperatorType || "MCR" == cirucitElement.OperatorType)
            {
                LadderBlockGrid chkladderCell = m_ladderViewModel.LadderModel.GetLadderBlock(blockID);

                if (chkladderCell is PouCompositeGrid)
                {
                    throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
            }

            //コマンド前の作成位置を指定
            int argCount = Editor.Common.StringOperator.SplitString(instruction).Length - 1;

            // This block object is captured before any new block is created. The PouCompositeGrid
            // test near the end uses it, so that test looks at the original block.
            LadderBlockGrid ladderCell = m_ladderViewModel.LadderModel.GetLadderBlock(blockID);
            GridPos createEditCircuitCellPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);

            //コイル・ラインタッチ＋命令文字数が右端を超えないかチェック
            if ((cirucitElement.IsCoil && this.TotalColCount - Mis.PointerGridGeometry.ColSize + 1 <= createEditCircuitCellPos.Col + argCount && isVLineConnected != false) ||
                (!cirucitElement.IsCoil && this.TotalColCount - Mis.PointerGridGeometry.ColSize <= createEditCircuitCellPos.Col + argCount && isVLineConnected != false))
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            // Coils always take the insert check. A non-coil takes it only when a circuit lies
            // within the argCount + 1 cells to its right.
            bool isInsertRow = cirucitElement.IsCoil ||
                (!cirucitElement.IsCoil && IsCircuitRight(blockID, viewPos, argCount + 1));

            //作成位置判定
            CreateElementPosition createSingleElementPos = CreateElementPosition.DisableCreateElement;
            if (isInsertRow)
            {
                createSingleElementPos = this.CanCreateInsertCommandElement(blockID, viewPos, argCount, isVLineConnected, cirucitElement.IsCoil);
            }
            else
            {
                createSingleElementPos = this.CanCreateOverwriteCommandElement(blockID, viewPos, argCount, isVLineConnected, cirucitElement.IsCoil);
            }

            if (createSingleElementPos == CreateElementPosition.DisableCreateElement)
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            // Inside a newly created block nothing is shifted, although coils recompute
            // isInsertRow below.
            if (createSingleElementPos != CreateElementPosition.EnableCreateElement)
            {
                CreateNewBlockForInsertElement(createSingleElementPos, ref blockID, ref viewPos);
                isInsertRow = false;
            }

            // ViewPos座標を元にModelPos座標を取得する
            createEditCircuitCellPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);

            // コイルの場合行挿入するかの判定
            if (cirucitElement.IsCoil)
            {
                if (this.TotalColCount - Mis.PointerGridGeometry.ColSize + 1 <= createEditCircuitCellPos.Col + argCount)
                {
                    isInsertRow = true;
                }
                else
                {
                    isInsertRow = false;
                }
            }

            bool exec_insert = false;
            if (isInsertRow)
            {
                // Room is made for the command cell plus all argument cells.
                int n = argCount + 1;
                if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID))
                {
                    InsertSinglePouCols(m_ladderViewModel, blockID, viewPos, n);
                }
                else
                {
                    // As in CreateSingleElement, a higher row count after the shift means the row
                    // wrapped onto new rows.
                    int oldRowCount = m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockID);

                    CellsRightShiftALLRows(m_ladderViewModel.LadderModel, blockID, createEditCircuitCellPos, n, true);

                    int newRowCount = m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockID);

                    if (newRowCount > oldRowCount)
                    {
                        // The command is moved to a new row only when it reaches the right edge,
                        // using the same coil and non-coil limits as the check at the top of the
                        // method.
                        if (cirucitElement.IsCoil && this.TotalColCount - Mis.PointerGridGeometry.ColSize + 1 <= createEditCircuitCellPos.Col + argCount ||
                            !cirucitElement.IsCoil && this.TotalColCount - Mis.PointerGridGeometry.ColSize <= createEditCircuitCellPos.Col + argCount)
                        {
                            // The wrap pair and the filler lines are written only when the last
                            // column has no SrcCell yet and no new block was created. The command
                            // is still moved to the new row either way.
                            if (!(m_ladderViewModel.LadderModel.GetCell(blockID, new GridPos(this.TotalColCount - Mis.PointerGridGeometry.ColSize, createEditCircuitCellPos.Row)) is SrcCell) && (createSingleElementPos == CreateElementPosition.EnableCreateElement))
                            {
                                //コマンドが改行すると、一行上のラインにHLineCellを挿入。折り返し矢印Cellを挿入する
                                for (int i = createEditCircuitCellPos.Col; i < (this.TotalColCount - Mis.PointerGridGeometry.ColSize); ++i)
                                {
                                    LadderCellBase ladderCellBase = m_ladderViewModel.LadderModel.GetCell(blockID, new GridPos(i, createEditCircuitCellPos.Row));
                                    if (ladderCellBase == null || ladderCellBase is BlankCell)
                                    {
                                        m_ladderViewModel.LadderModel.SetCell(blockID, new GridPos(i, createEditCircuitCellPos.Row), new HLineCell());
                                    }
                                }

                                // The new SrcCell and DstCell share one number, one past the
                                // highest in the block, as in CreateSingleElement.
                                int wrapNumber = GetMaxWrapNumberInBlock(m_ladderViewModel.LadderModel, blockID);
                                m_ladderViewModel.LadderModel.SetCell(blockID, new GridPos(this.TotalColCount - Mis.PointerGridGeometry.ColSize, createEditCircuitCellPos.Row), new SrcCell(wrapNumber + 1));
                                m_ladderViewModel.LadderModel.SetCell(blockID, new GridPos(1, createEditCircuitCellPos.Row + (newRowCount - oldRowCount)), new DstCell(wrapNumber + 1));
                            }

                            // The command moves to column 2 + AddColSize of the first added row,
                            // and the model position is taken again from that view position.
                            viewPos = new GridPos(2 + Mis.PointerGridGeometry.AddColSize, viewPos.Row + (newRowCount - oldRowCount));
                            createEditCircuitCellPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);
                        }
                    }
                }

                // exec_insert records that the insert path ran, even for a POU row or when no wrap
                // happened; it later selects SetIndexScript over SetIndexCell.
                exec_insert = true;
            }

            m_ladderViewModel.LadderModel.SetCell(blockID, createEditCircuitCellPos, new CommandCell(cirucitElement));

            // The command cell is connected when a vertical line is wanted or when the position
            // check reported the current or upper row. The vertical-line result, isVLinke, is used
            // in the Bind decision below.
            bool isVLinke = false;
            if (isVLineConnected || CreateElementPosition.EnableCreateElementCurrentRow == createSingleElementPos || CreateElementPosition.EnableCreateElementUpperRow == createSingleElementPos)
            {
                isVLinke = SetConnected(blockID, createEditCircuitCellPos, true).isVLineConnected;
            }

            // Arguments fill the cells right of the command with zero-based indexes. For example,
            // with argCount 2 the cell at Col + 1 gets index 0 and the cell at Col + 2 gets index
            // 1.
            for (int i = 1; i < argCount + 1; i++)
            {
                m_ladderViewModel.LadderModel.SetCell(blockID, new GridPos(createEditCircuitCellPos.Col + i, createEditCircuitCellPos.Row), new ArgumentCell(cirucitElement, i - 1));
            }

            // By default the returned position is the last argument cell.
            Common.ShiftModelPos circuitPos = new Common.ShiftModelPos(blockID, new GridPos(createEditCircuitCellPos.Col + argCount, createEditCircuitCellPos.Row));

            if (isVLineConnected)
            {
                bool multiplePos = createSingleElementPos == CreateElementPosition.EnableCreateElement;

                // The cell just right of the last argument is connected to the vertical line.
                circuitPos = SetConnected(blockID, new GridPos(createEditCircuitCellPos.Col + argCount + 1, createEditCircuitCellPos.Row), true, multiplePos);
                if (!circuitPos.isVLineConnected && isVLinke != false && multiplePos != false)
                {
                    // BindCircuitBlock works from the command cell, so its result is moved right
                    // by argCount onto the last argument.
                    circuitPos = BindCircuitBlock(blockID, createEditCircuitCellPos);
                    circuitPos.modelPos = new GridPos(circuitPos.modelPos.Col + argCount, circuitPos.modelPos.Row);
                }
                else
                {
                    // Otherwise the result steps back from the connected cell onto the last
                    // argument cell.
                    circuitPos.modelPos = new GridPos(circuitPos.modelPos.Col - 1, circuitPos.modelPos.Row);
                }
            }

            // 命令セットでインデックスを作成しているためここでは作成しない
            if (!exec_insert && !(ladderCell is PouCompositeGrid))
            {
                // SetIndexCell with the header instruction is used only when nothing was inserted
                // and the original block was not a POU composite; every other case rebuilds the
                // whole block's index script.
                m_ladderViewModel.LadderModel.SetIndexCell(LadderModel.headerinst, instruction, blockID, createEditCircuitCellPos);
            }
            else
            {
                m_ladderViewModel.LadderModel.SetIndexScript(blockID);
            }

            m_ladderViewModel.ParseLadderBlock(blockID, ref circuitPos);

            GridPos viewCirucitPos = m_ladderViewModel.ConvertToViewPos(circuitPos.blockId, circuitPos.modelPos);
            // The wrap check passes true here, unlike the call in CreateSingleElement. It uses the
            // local blockID rather than the block returned by ParseLadderBlock.
            CheckWrapAdjustVLine(blockID, viewPos, viewCirucitPos, true);

            return new Model.GridModel.GridModelCommon.CircuitShiftPos(circuitPos.blockId, viewCirucitPos);
        }

        /// <summary>
        ///  引数なし命令の作成
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">ビュー座標</param>
        /// <param name="instruction">命令文字列</param>
        /// <returns>生成されたセルの相対座標</returns>
        internal override Model.GridModel.GridModelCommon.CircuitShiftPos CreateNoArgElement(Id blockID, GridPos viewPos, string instruction)
        {
            // The model is adjusted first, as in the other creation methods.
            AdjustmentModel(m_ladderViewModel, blockID);

            LadderBlockGrid ladderCell = m_ladderViewModel.LadderModel.GetLadderBlock(blockID);

            // ViewPosにおける最終列の場合は作成できない
            GridPos createEditCircuitCellPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);
            // The last column is rejected because it leaves no room to the right of the new cell.
            if (this.TotalColCount - Mis.PointerGridGeometry.ColSize == createEditCircuitCellPos.Col)
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            //作成位置判定
            bool isInsertRow = IsCircuitRight(blockID, viewPos, 1);

            CreateElementPosition createSingleElementPos = CreateElementPosition.DisableCreateElement;
            bool isCoil = false;

            // The FEND instruction is treated as a coil, but only for the position check; the cell
            // is still placed with isCoil false below.
            if (instruction.Equals(Common.CircuitSymbol.FEND.ToString()))
            {
                isCoil = true;
            }

            if (isInsertRow)
            {
                createSingleElementPos = this.CanCreateInsertSingleElement(blockID, viewPos, isCoil, false);
            }
            else
            {
                createSingleElementPos = this.CanCreateOverwriteSingleElement(blockID, viewPos, isCoil, false);
            }
            if (createSingleElementPos == CreateElementPosition.DisableCreateElement)
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
            if (createSingleElementPos != CreateElementPosition.EnableCreateElement)
            {
                CreateNewBlockForInsertElement(createSingleElementPos, ref blockID, ref viewPos);
            }

            createEditCircuitCellPos = null;

            // The element is parsed from the string only after the position checks have passed, so
            // a position rejection happens before any parse error.
            CircuitElement cirucitElement = m_platformAdapter.UserStringToCircuitElement(instruction);

            // ViewPos座標を元にModelPos座標を取得する
            createEditCircuitCellPos = GetCreateCircuitCellPos(blockID, viewPos, false, 0);

            if (isInsertRow)
            {
                //1文字分開ける
                int insertCount = 1;
                if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID))
                {
                    InsertSinglePouCols(m_ladderViewModel, blockID, viewPos, insertCount);
                }
                else
                {
                    CellsRightShiftALLRows(m_ladderViewModel.LadderModel, blockID, createEditCircuitCellPos, insertCount, true);
                }
            }

            // The element is written as a CommandCell, not a SingleCellElementCell, and no line
            // connection is made for it.
            m_ladderViewModel.LadderModel.SetCell(blockID, createEditCircuitCellPos, new CommandCell(cirucitElement));
            m_ladderViewModel.LadderModel.SetIndexScript(blockID);

            // ViewPos座標を元にModelPos座標を取得する
            GridPos viewNoArgPos = m_ladderViewModel.ConvertToViewPos(blockID, createEditCircuitCellPos);

            // The returned position is the created cell itself, in view coordinates.
            CheckWrapAdjustVLine(blockID, viewPos, viewNoArgPos);

            return new Model.GridModel.GridModelCommon.CircuitShiftPos(blockID, viewNoArgPos);
        }

        /// <summary>
        /// LineサイズによってVLine/HLineどちらを挿入をするかを決めCreateVLine/CreateHLineを呼ぶ
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">ビュー座標</param>
        /// <param name="rowCount">VLineを挿入する行数</param>
        /// <param name="colCount">HLineを挿入する列数</param>
        /// <returns>挿入した行と列の前の座標を返す</returns>
        internal override Model.GridModel.GridModelCommon.CircuitShiftPos CreateLine(Id blockID, GridPos viewPos, int rowCount, int colCount, bool blankOnlyOverWrite = true)
        {
            // If both counts are zero, the input block and position are returned unchanged after
            // the checks.
            Model.GridModel.GridModelCommon.CircuitShiftPos shiftPos = new Model.GridModel.GridModelCommon.CircuitShiftPos(blockID, viewPos);

            // A cell in the POU view area never takes a line.
            if (IsPouViewCell(blockID, viewPos))
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            //POU結合ブロックだった場合

            if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID) == true)
            {
                // In a POU row, the position must lie inside an argument grid.
                GridPos chkPos = ConvertToModelPosition(blockID, viewPos);
                if (m_ladderViewModel.LadderModel.CheckPresenceArgGrid(blockID, chkPos) == false)
                {
                    throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
                int chkRow;
                GridPos chkModelPos = ConvertToModelPosition(blockID, viewPos);
                Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid chkArg = PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(blockID, viewPos, out chkRow, m_ladderViewModel);
                // In a VariableArgGrid no vertical line is allowed. Off model row 0 the error is
                // CANT_WRITE_VLINE; on row 0 it is the general uneditable error.
                if (0 < rowCount)
                {
                    if (chkArg is Domain.Managed.Lang.Ladder.GridModel.Block.VariableArgGrid)
                    {
                        if (chkModelPos.Row != 0)
                        {
                            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_WRITE_VLINE);
                        }
                        else
                        {
                            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                        }
                    }
                }
                else
                {
                    // Horizontal requests also always throw in a VariableArgGrid: CANT_WRITE_HLINE
                    // when the grid has no variable cell and the row is not 0, the general error
                    // otherwise. This branch also runs when both counts are zero.
                    if (chkArg is Domain.Managed.Lang.Ladder.GridModel.Block.VariableArgGrid)
                    {
                        if ((chkArg as Domain.Managed.Lang.Ladder.GridModel.Block.VariableArgGrid).VariableCell == null && chkModelPos.Row != 0)
                        {
                            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_WRITE_HLINE);
                        }
                        else
                        {
                            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                        }
                    }
                }
            }

            // The vertical part is drawn first, and its result becomes the start of the horizontal
            // part, so a call with both counts draws the horizontal line from where the vertical
            // line ended.
            if (0 < rowCount)
            {
                shiftPos = CreateVLine(blockID, viewPos, rowCount);
                blockID = shiftPos.BlockId;
                viewPos = shiftPos.ViewPos;
            }

            if (colCount != 0)
            {
                // Only circuit blocks use CreateHLine, which can insert columns. Other block types
                // draw through the base class, and only they receive blankOnlyOverWrite.
                if (m_ladderViewModel.LadderModel.GetLadderBlock(blockID) is CircuitBlockGrid)
                {
                    shiftPos = CreateHLine(blockID, viewPos, colCount);
                }
                else
                {
                    shiftPos = base.CreateLine(blockID, viewPos, 0, colCount, blankOnlyOverWrite);
                }
            }

            return shiftPos;
        }

        /// <summary>
        /// 終端マークを挿入する
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">行座標</param>
        /// <param name="connectDirection">上下どちらに挿入するか</param>
        /// <returns></returns>
        internal override Model.GridModel.GridModelCommon.CircuitShiftPos ChangeConnectLines(Id blockID, GridPos viewPos, Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common.ConnectDirection connectDirection, bool singleCell)
        {
            // A change at the left bus is handled first; a non-null result ends the call there.
            Model.GridModel.GridModelCommon.CircuitShiftPos shiftModelPos = CheckChangeConnectLineOnLeftBus(blockID, viewPos, connectDirection);
            if (shiftModelPos != null)
            {
                return shiftModelPos;
            }

            // CanCheckConnectLines may throw, insert rows, or change blockID and viewPos through
            // ref. A false result sends the possibly changed block to the base implementation.
            if (this.CanCheckConnectLines(ref blockID, ref viewPos, ref connectDirection))
            {
                AdjustmentModel(m_ladderViewModel, blockID);
                // Only Up and Down use the row logic of this class; other directions use the base
                // implementation.
                if (Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common.ConnectDirection.Up == connectDirection || Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common.ConnectDirection.Down == connectDirection)
                {
                    return ChangeConnectVLines(connectDirection, blockID, viewPos);
                }
                else
                {
                    return base.ChangeConnectLines(blockID, viewPos, connectDirection, singleCell);
                }
            }
            else
            {
                return base.ChangeConnectLines(blockID, viewPos, connectDirection, singleCell);
            }
        }

        /// <summary>
        /// In a StatementGrid block the statement is added as a new statement block; in any other
        /// block the base implementation handles it.
        /// </summary>
        internal override void CreateStatement(Id blockID, Statement statement)
        {
            LadderBlockGrid ladderCell = m_ladderViewModel.LadderModel.GetLadderBlock(blockID);

            if (ladderCell is Domain.Managed.Lang.Ladder.GridModel.Block.StatementGrid)
            {
                // When the text begins with the section statement title and a section statement is
                // already shown, the body's position scope is removed before the new statement is
                // added.
                if (statement.Text.StartsWith(Editor.Common.EditorCommon.Section_Statement_Title) && m_ladderViewModel.IsSectionStatementShow() == true)
                {
                    // セクション始端文がすでに存在する場合は削除
                    m_platformAdapter.RemovePosScope(this.m_bodyId);
                }
                m_ladderViewModel.InsertNewStatementLadderBlock(blockID, statement,-1, -1, false);
            }
            else
            {
                base.CreateStatement(blockID, statement);
            }
        }

        /// <summary>
        /// Returns false when a circuit lies to the right of the checked position, and true
        /// otherwise.
        /// </summary>
        internal override bool IsCreateIst(Id blockID, GridPos viewPos, int istColStart)
        {
            GridPos chkPos = ConvertToModelPosition(blockID, viewPos);
            // 作成しようとしているセルの横に回路が存在していたら、命令コードには出力変数を代入できない。
            GridPos retpos = viewPos;
            // When the target lies at or past istColStart, the search starts at istColStart in the
            // same view row. For example, with istColStart 5 and a target at model column 8, the
            // view column for model column 5 is checked.
            if (chkPos.Col >= istColStart)
            {
                retpos = m_ladderViewModel.ConvertToViewPos(blockID, new GridPos(istColStart, 0));
                retpos = new GridPos(retpos.Col, viewPos.Row);
            }
            if (this.IsCircuitRight(blockID, retpos))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Inserts rowCount rows so that the vertical line has room below viewPos, then draws the
        /// line from viewPos downwards.
        /// </summary>
        private Mis.CircuitShiftPos CreateVLine(Id blockID, GridPos viewPos, int rowCount)
        {
            // This is the index of the block's last row; for example, a three-row block gives 2.
            int blockRowCount = m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockID) - 1;

            var modelPos = ConvertToModelPosition(blockID, viewPos);

            // For an end block, the last block, or a statement block while a section statement is
            // shown, rows go in at viewPos.Row, and the block returned by InsertRows is used from
            // here on.
            if (m_ladderViewModel.LadderModel.GetLadderBlock(blockID) is Domain.Managed.Lang.Ladder.GridModel.Block.EndBlockGrid ||
                m_ladderViewModel.LadderModel.CheckLastBlock(blockID) ||
                m_ladderViewModel.IsSectionStatementShow() && (m_ladderViewModel.LadderModel.GetLadderBlock(blockID) is Domain.Managed.Lang.Ladder.GridModel.Block.StatementGrid))
            {
                blockID = base.InsertRows(blockID, viewPos.Row, rowCount);
            }
            else if (blockRowCount == modelPos.Row)
            {
                Id nextBlockId = m_ladderViewModel.LadderModel.GetNextBlockId(blockID, Mis.BlockType.ALL);

                if (m_bFBOrFlag || IsPouViewRow(m_ladderViewModel.LadderModel, blockID))
                {
                    // The flag is cleared in both cases of this branch, so each Add affects only
                    // one insertion.
                    m_bFBOrFlag = false;
                    nextBlockId = blockID;
                    base.InsertRows(nextBlockId, viewPos.Row + 1, rowCount);
                }
                else
                {
                    m_bFBOrFlag = false;
                    base.InsertRows(nextBlockId, 0, rowCount);
                }
            }
            else
            {
                // From any other row, the new rows go directly below the current row.
                base.InsertRows(blockID, viewPos.Row + 1, rowCount);
            }

            CanWriteLine(blockID, viewPos, true);

            // rowCount is the length of the vertical line, and blankOnlyOverWrite false lets it
            // overwrite cells that are not blank.
            return base.CreateLine(blockID, viewPos, rowCount, 0, false);
        }

        /// <summary>
        /// Draws a horizontal line of colCount cells, right for a positive count and left for a
        /// negative one, inserting columns in all rows first when a cell on the path must not be
        /// overwritten.
        /// </summary>
        private Mis.CircuitShiftPos CreateHLine(Id blockID, GridPos viewPos, int colCount)
        {
            AdjustmentModel(m_ladderViewModel, blockID);

            Mis.CircuitShiftPos shiftModelPos = new Mis.CircuitShiftPos(blockID, viewPos);

            GridPos chkModelPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);

            var insertPos = new GridPos(chkModelPos.Col, chkModelPos.Row);
            var checkEnd = false;

            if (0 < colCount)
            {
                // The rightward scan stops at the end of the requested span or one past the row's
                // last circuit column, whichever comes first. For example, start 3, count 4 and
                // last circuit column 5 give the limit min(7, 6) = 6, so columns 3 to 5 are
                // checked.
                int maxCol = System.Math.Min(chkModelPos.Col + colCount, m_ladderViewModel.LadderModel.GetMaxColCountByCircuitEachRow(blockID, chkModelPos.Row) + 1);
                for (int col = chkModelPos.Col; maxCol > col; col++)
                {
                    GridPos gridPos = new GridPos(col, chkModelPos.Row);

                    var gridCell1 = m_ladderViewModel.LadderModel.GetCell(blockID, gridPos);

                    // The first column that needs insertion ends the scan. The result then points
                    // at the start column plus colCount, and the insertion happens at the start
                    // column.
                    if (IsInsertCol(blockID, gridPos))
                    {
                        checkEnd = true;
                        shiftModelPos = new Mis.CircuitShiftPos(blockID, m_ladderViewModel.ConvertToViewPos(blockID, new GridPos(chkModelPos.Col + colCount, chkModelPos.Row)));
                        break;
                    }
                }
            }
            else
            {
                // The leftward scan walks from the column left of the start down to the end of the
                // span. For example, start 6 and count -3 check columns 5, 4 and 3.
                for (int col = chkModelPos.Col - 1; (chkModelPos.Col - 1 + colCount) < col; col--)
                {
                    GridPos gridPos = new GridPos(col, chkModelPos.Row);

                    var gridCell1 = m_ladderViewModel.LadderModel.GetCell(blockID, gridPos);

                    if (IsInsertCol(blockID, gridPos))
                    {
                        checkEnd = true;
                        // On a hit, the insertion point and the drawing start both move to the
                        // left end of the span, and colCount turns positive, so the line is drawn
                        // left to right after the shift.
                        insertPos = new GridPos(chkModelPos.Col + colCount, chkModelPos.Row);
                        viewPos = m_ladderViewModel.ConvertToViewPos(blockID, insertPos);
                        shiftModelPos = new Mis.CircuitShiftPos(blockID, viewPos);
                        colCount *= -1;
                        break;
                    }
                }
                // If the leftward path is clear, the line is drawn without insertion, and the
                // result is the position colCount columns from viewPos, to its left.
                if (!checkEnd)
                {
                    base.CreateLine(blockID, viewPos, 0, colCount, false);
                    return new Mis.CircuitShiftPos(blockID, new GridPos(viewPos.Col + colCount, viewPos.Row));
                }
            }

            // The insertion shifts every row right by colCount at insertPos, so vertical
            // connections in other rows stay lined up, and then the line is drawn.
            if (checkEnd)
            {
                //HLineを挿入する列を右シフト
                CellsRightShiftALLRows(m_ladderViewModel.LadderModel, blockID, insertPos, colCount, true);
                base.CreateLine(blockID, viewPos, 0, colCount, false);

                // A result of (-1, -1) is replaced by the view position of the start column plus
                // colCount.
                if (shiftModelPos.ViewPos.Col == -1 && shiftModelPos.ViewPos.Row == -1)
                {
                    shiftModelPos = new Mis.CircuitShiftPos(blockID, m_ladderViewModel.ConvertToViewPos(blockID, new GridPos(chkModelPos.Col + colCount, chkModelPos.Row)));
                }
            }
            else
            {
                // A clear rightward path draws directly and returns the base result.
                shiftModelPos = base.CreateLine(blockID, viewPos, 0, colCount, false);
            }

            return shiftModelPos;
        }

        /// <summary>
        /// HLineを挿入するか判定する
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="modelPos"></param>
        /// <returns></returns>
        private bool IsInsertCol(Id blockID, GridPos modelPos)
        {
            // True when the cell holds something other than a blank or a horizontal line, or when
            // it is linked to a vertical line. A null cell is neither BlankCell nor HLineCell, so
            // it also gives true.
            LadderCellBase edge = m_ladderViewModel.LadderModel.GetCell(blockID, modelPos);
            // エッジがNULLか、余白エッジか水平線エッジで、垂直線にリンクしていないなら抜ける
            return (!(edge is Domain.Managed.Lang.Ladder.GridModel.LadderCell.BlankCell) && !(edge is HLineCell) || m_ladderViewModel.LadderModel.IsVLineConnected(blockID, modelPos));
        }

        /// <summary>
        /// True only for a non-coil element without a vertical line; CreateSingleElement shifts
        /// columns only in this case.
        /// </summary>
        private bool IsDeleteCircuitElement(bool isCoil, bool isVLineConnected)
        {
            return !isCoil && !isVLineConnected;
        }

        /// <summary>
        /// 終端マーク/ラインタッチの追加ができるか判定を行う
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <param name="connectDirection"></param>
        /// <returns></returns>
        private bool CanCheckConnectLines(ref Id blockID, ref GridPos viewPos, ref ConnectDirection connectDirection)
        {
            // View columns below ColSize are rejected.
            if (Mis.PointerGridGeometry.ColSize > viewPos.Col)
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            if (IsPouViewCell(blockID, viewPos) == true)
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            // For the block that IsMaxBlockID reports, a row is inserted at viewPos.Row, the new
            // block is adjusted, and false sends the caller to the base implementation with the
            // block returned by InsertRows.
            if (IsMaxBlockID(blockID))
            {
                blockID = base.InsertRows(blockID, viewPos.Row, 1);
                AdjustmentModel(m_ladderViewModel, blockID, viewPos);

                return false;
            }

            // POU rows are checked more closely: the position must be in an argument grid, a
            // VariableArgGrid always throws, and other grids may get a row inserted so that the
            // line has room.
            if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID) == true)
            {
                GridPos viewLinePos;
                GridPos modelPos = ConvertToModelPosition(blockID, viewPos);
                if (m_ladderViewModel.LadderModel.CheckPresenceArgGrid(blockID, modelPos) == false)
                {
                    throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
                GridPos onModelPos = ConvertToModelPosition(blockID, viewPos);
                int modelRow;
                // modelRow is the row inside the argument grid; it is compared below with the
                // block's model row.
                Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid chkArg = PouCompositeCellOperator.GetPouCompositeArgGridByModelPos(blockID, onModelPos, out modelRow, m_ladderViewModel);
                if (chkArg is Domain.Managed.Lang.Ladder.GridModel.Block.VariableArgGrid)
                {
                    if (modelPos.Row != 0)
                    {
                        throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_WRITE_VLINE);
                    }
                    else
                    {
                        throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                    }
                }
                else
                {
                    if (ConnectDirection.Up == connectDirection)
                    {
                        // postModelPos is the model cell one view row above, checked for an
                        // existing vertical link.
                        viewLinePos = new GridPos(viewPos.Col, viewPos.Row - 1);
                        GridPos postModelPos = ConvertToModelPosition(blockID, viewLinePos);
                        // An Up change on the argument grid's first row is rejected.
                        if (modelRow == 0)
                        {
                            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                        }
                        else if (modelRow == onModelPos.Row && !m_ladderViewModel.LadderModel.IsVLineConnected(blockID, postModelPos))
                        {
                            // A row is inserted at the current row only when both row numbers
                            // match and the cell above has no vertical link.
                            blockID = base.InsertRows(blockID, viewPos.Row, 1);
                        }
                    }
                    else if (ConnectDirection.Down == connectDirection)
                    {
                        viewLinePos = new GridPos(viewPos.Col, viewPos.Row + 1);
                        // For Down, a row is inserted below unless the next view row already shows
                        // a vertical-line cell.
                        if (!IsVLineViewCell(blockID, viewLinePos))
                        {
                            blockID = base.InsertRows(blockID, viewPos.Row + 1, 1);
                        }
                    }
                }
            }

            // True is returned for every path that does not throw or hit the max-block case,
            // including blocks that are not POU rows and were left unchanged.
            return true;
        }

        /// <summary>
        /// 終端マーク/ラインタッチの追加を行う行と列を挿入する
        /// </summary>
        /// <param name="connectDirection"></param>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <returns></returns>
        private Mis.CircuitShiftPos ChangeConnectVLines(Common.ConnectDirection connectDirection, Id blockID, GridPos viewPos)
        {
            GridPos chkModelPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);
            // The initial result holds a model position; both of its members are replaced before
            // returning.
            Mis.CircuitShiftPos shiftModelPos = new Mis.CircuitShiftPos(blockID, chkModelPos);
            bool can_exec = false;

            // GetEditRow decides whether a row is added at the end, inserted at the top, or
            // whether the direction rules of the default case apply.
            switch (this.GetEditRow(connectDirection, blockID, chkModelPos))
            {
                case EditRow.ADD:
                    AddRows(m_ladderViewModel.LadderModel, blockID, 1, viewPos.Row);
                    can_exec = true;
                    break;
                case EditRow.INSERT:
                    this.InsertRow(m_ladderViewModel.LadderModel, blockID, chkModelPos);
                    can_exec = true;
                    break;
                default:
                    // Down: the line is written only if the cell below is not already linked
                    // vertically. In that case a row is inserted below, except in POU rows, where
                    // CanCheckConnectLines may already have inserted one.
                    if (Common.ConnectDirection.Down == connectDirection)
                    {
                        can_exec = !m_ladderViewModel.LadderModel.IsVLineConnected(blockID, new GridPos(chkModelPos.Col, chkModelPos.Row + 1));
                        if (can_exec && !IsPouViewRow(m_ladderViewModel.LadderModel, blockID))
                        {
                            this.InsertRow(m_ladderViewModel.LadderModel, blockID, new GridPos(chkModelPos.Col, chkModelPos.Row + 1));
                        }
                    }
                    else if (Common.ConnectDirection.Up == connectDirection)
                    {
                        // Up: if the current cell is not linked, a row is inserted there.
                        // Otherwise the position moves up one row, and can_exec false is passed to
                        // WriteVLine.
                        can_exec = !m_ladderViewModel.LadderModel.IsVLineConnected(blockID, chkModelPos);
                        if (can_exec)
                        {
                            this.InsertRow(m_ladderViewModel.LadderModel, blockID, chkModelPos);
                        }
                        else
                        {
                            chkModelPos = new GridPos(chkModelPos.Col, chkModelPos.Row - 1);
                        }
                    }
                    break;
            }

            // WriteVLine receives can_exec and its result becomes the block of the result, while
            // the view position is still converted in the original blockID.
            shiftModelPos.BlockId = this.WriteVLine(blockID, chkModelPos, 1, can_exec);
            shiftModelPos.ViewPos = m_ladderViewModel.ConvertToViewPos(blockID, chkModelPos);

            // For Down, the returned view position is the row below the written line.
            if (Common.ConnectDirection.Down == connectDirection)
            {
                shiftModelPos.ViewPos = new GridPos(shiftModelPos.ViewPos.Col, shiftModelPos.ViewPos.Row + 1);
            }

            // ChangeConnectLines sends only Up and Down here, so the index script is rebuilt on
            // each call.
            if (Common.ConnectDirection.Down == connectDirection || Common.ConnectDirection.Up == connectDirection)
            {
                m_ladderViewModel.LadderModel.SetIndexScript(blockID);
            }
            
            return shiftModelPos;
        }

        /// <summary>
        /// Only circuit blocks and POU composites get ADD or INSERT; every other block type yields
        /// NONE and the direction rules of the default case.
        /// </summary>
        private EditRow GetEditRow(Common.ConnectDirection connectDirection, Id blockID, GridPos modelPos)
        {
            Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid ladderBlockGrid = m_ladderViewModel.LadderModel.GetLadderBlock(blockID);

            if (ladderBlockGrid is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid)
            {
                return this.GetEditRowByCircuitBlock(connectDirection, blockID, modelPos);
            }
            
            if (ladderBlockGrid is Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid)
            {
                return this.GetEditRowByPouComposite(connectDirection, blockID, modelPos);
            }

            return EditRow.NONE;
        }

        /// <summary>
        /// With several rows, Down at the last row gives ADD and Up at row 0 gives INSERT. With one
        /// row, Down always gives ADD and Up always gives INSERT. For example, in a three-row block
        /// Down at row 2 gives ADD, while Down at row 1 gives NONE.
        /// </summary>
        private EditRow GetEditRowByCircuitBlock(Common.ConnectDirection connectDirection, Id blockID, GridPos modelPos)
        {
            int rowCount = m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockID);
            EditRow ret = EditRow.NONE;
            if (1 < rowCount)
            {
                if ((rowCount - 1) == modelPos.Row && Common.ConnectDirection.Down == connectDirection)
                {
                    ret = EditRow.ADD;
                }
                else if (0 == modelPos.Row && Common.ConnectDirection.Up == connectDirection)
                {
                    ret = EditRow.INSERT;
                }
            }
            else
            {
                if (Common.ConnectDirection.Down == connectDirection)
                {
                    ret = EditRow.ADD;
                }
                else if (Common.ConnectDirection.Up == connectDirection)
                {
                    ret = EditRow.INSERT;
                }
            }

            return ret;
        }

        /// <summary>
        /// Applies the same rule as for circuit blocks, but uses the argument grid's own row size
        /// and the row inside that grid. Any argument grid other than a CircuitBlockArgGrid gives
        /// NONE.
        /// </summary>
        private EditRow GetEditRowByPouComposite(Common.ConnectDirection connectDirection, Id blockId, GridPos modelPos)
        {
            EditRow editRow = EditRow.NONE;

            int rowNo = 0;
            var actualArgGrid = PouCompositeCellOperator.GetPouCompositeArgGridByModelPos(blockId, modelPos, out rowNo, m_ladderViewModel);
            if (!(actualArgGrid is CircuitBlockArgGrid))
            {
                return editRow;
            }

            // rowCount：回路行も考慮した行数
            int rowCount = actualArgGrid.Dimension.RowSize;
            if (1 < rowCount)
            {
                if ((rowCount - 1) == rowNo && Common.ConnectDirection.Down == connectDirection)
                {
                    editRow = EditRow.ADD;
                }
                else if (0 == rowNo && Common.ConnectDirection.Up == connectDirection)
                {
                    editRow = EditRow.INSERT;
                }
            }
            else
            {
                if (Common.ConnectDirection.Down == connectDirection)
                {
                    editRow = EditRow.ADD;
                }
                else if (Common.ConnectDirection.Up == connectDirection)
                {
                    editRow = EditRow.INSERT;
                }
            }

            return editRow;
        }

        /// <summary>
        /// NONE sends ChangeConnectVLines into the default case; ADD appends one row, and INSERT
        /// inserts one row at the model position.
        /// </summary>
        private enum EditRow
        {
            NONE,
            ADD,
            INSERT,
        }
    }
}
