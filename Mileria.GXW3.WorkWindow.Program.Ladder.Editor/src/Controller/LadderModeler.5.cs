/*
 * Editing operations for a ladder program grid: writing and deleting statements, notes and PI
 * statements, toggling their storage type, inserting and deleting NOP blocks, switching contacts
 * between a and b forms, and checking a line drag that touches the end block. Every operation
 * works through m_ladderViewModel and its LadderModel. View positions are turned into model
 * positions with ConvertToModelPos before any cell is written. The note, PI statement and contact
 * edits call AdjustmentModel before they locate or convert cells. Creating statements and notes,
 * deleting notes, both PI statement edits and the contact toggle finish with
 * SetTranslatedBlock(blockID, false). Rejected edits throw LDApplicationException with an error
 * code.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon;
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    /// <summary>
    /// ラダー回路判定
    /// </summary>
    internal partial class LadderModeler
    {
        /// <summary>
        /// 線が消せるかのチェック
        /// </summary>
        /// <param name="fromBlockId">開始BlockID</param>
        /// <param name="fromViewPos">開始Pos</param>
        /// <param name="destBlockId">終了BlockID</param>
        /// <param name="destViewPos">終了Pos</param>
        /// <param name="rowCount">行数</param>
        /// <param name="colCount">列数</param>
        internal void CheckCreateLineMouse(Id fromBlockId, GridPos fromViewPos, Id destBlockId, GridPos destViewPos, int rowCount, int colCount)
        {
            // The first branch handles a drag that starts on the end block. The second handles one
            // that ends on it. If neither block is the end block, nothing is checked and the
            // method just returns.
            if (m_ladderViewModel.LadderModel.GetLadderBlock(fromBlockId) as EndBlockGrid != null)
            {
                Id blockID = fromBlockId;
                // This loop runs only when rowCount is negative, counting up to zero. For example,
                // rowCount -3 runs three times. Each pass walks back one circuit block and checks
                // that block's cell at destViewPos. The start block itself is never checked here.
                for (int i = rowCount; 0 > i; i++)
                {
                    // GetPreviousBlockId with BlockType.CIRCUIT skips non-circuit blocks, so each
                    // step lands on the next earlier circuit block.
                    Id targetBlockID = m_ladderViewModel.LadderModel.GetPreviousBlockId(blockID, GridModelCommon.BlockType.CIRCUIT);
                    // A hidden cell or a cell inside a POU on the dragged path makes the whole
                    // line edit invalid. The method stops at the first one found.
                    if (IsHiddenViewCell(targetBlockID, destViewPos) || IsPouViewCell(targetBlockID, destViewPos))
                    {
                        throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                    }
                    blockID = targetBlockID;
                }
            }
            else if (m_ladderViewModel.LadderModel.GetLadderBlock(destBlockId) as EndBlockGrid != null)
            {
                Id blockID = fromBlockId;
                // This mirrors the branch above for a downward drag that ends on the end block. It
                // checks the start block and steps forward one circuit block per positive row,
                // until no circuit block is left before the end block.
                for (int i = rowCount; 0 < i && null != blockID; i--)
                {
                    // Unlike the upward branch, the cell is checked before stepping, so
                    // fromBlockId itself is always tested when rowCount is positive.
                    if (IsHiddenViewCell(blockID, fromViewPos) || IsPouViewCell(blockID, fromViewPos))
                    {
                        throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                    }
                    blockID = m_ladderViewModel.LadderModel.GetNextBlockId(blockID, GridModelCommon.BlockType.CIRCUIT);
                }
            }
            return;
        }

        /// <summary>
        /// ステートメント記載
        /// </summary>
        /// <param name="blockID">執筆先のブロックID</param>
        /// <param name="statement">ステートメント</param>
        internal virtual void CreateStatement(Id blockID, Statement statement)
        {
            // A section statement is recognised only by its text prefix. Its special handling also
            // requires that section statements are currently shown.
            bool isSectionStatement = statement.Text.StartsWith(EditorCommon.Section_Statement_Title);
            bool isSetting = m_ladderViewModel.IsSectionStatementShow();
            bool isMaxBlockID = IsMaxBlockID(blockID);

            if (isSectionStatement && isSetting)
            {
                // The position scope of m_bodyId is removed when a shown section statement is
                // written either at the final block or at a block whose type code is not 4.
                if (isMaxBlockID || 4 != m_ladderViewModel.LadderModel.GetLadderBlockType(blockID))
                {
                    m_platformAdapter.RemovePosScope(m_bodyId);
                }
            }

            if (isSectionStatement && isSetting && isMaxBlockID)
            {
                // At the final block there is no existing block to overwrite, so a new statement
                // block is inserted using the explicit -1, -1, false overload.
                m_ladderViewModel.InsertNewStatementLadderBlock(blockID, statement,-1, -1, false);
            }
            else if (m_ladderViewModel.LadderModel.GetLadderBlock(blockID) is StatementGrid)
            {
                // A statement block keeps its single StatementCell at model position (0,0). It is
                // edited in place: text and storage type are copied, and the cell is written back
                // with SetCell.
                GridPos viewPos = new GridPos(0, 0);
                LadderCellBase tempCell = m_ladderViewModel.LadderModel.GetCell(blockID, viewPos);
                (tempCell as StatementCell).Text = statement.Text;
                (tempCell as StatementCell).StorageType = statement.StorageType;
                m_ladderViewModel.LadderModel.SetCell(blockID, viewPos, tempCell);
            }
            else
            {
                // Any other target block gets a new statement block inserted through the default
                // overload.
                m_ladderViewModel.InsertNewStatementLadderBlock(blockID, statement);
            }
            m_ladderViewModel.LadderModel.SetTranslatedBlock(blockID, false);
        }

        /// <summary>
        /// ステートメントの削除
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        internal virtual void DeleteStatement(Id blockID)
        {
            // 選択対象がステートメントでない場合はエラー。
            if (!(m_ladderViewModel.LadderModel.GetLadderBlock(blockID) is StatementGrid))
            {
                // Only StatementGrid blocks can be deleted here. Any other block type is rejected
                // before anything is changed.
                throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            // 自動循環するための情報を記憶
            Dictionary<Id, bool> bindCandidateInfoList = new Dictionary<Id, bool>();
            // The candidate list must be built before the block is deleted, because it describes
            // neighbours of the block that is about to be removed. BindMultiCircuitBlockForWrap
            // then uses it to rejoin the circuit blocks that were separated by the statement.
            CreateBindCandidateBlockList(blockID, ref bindCandidateInfoList);

            // 削除
            m_ladderViewModel.DeleteLadderBlockForGroup(blockID);

            // 自動循環
            BindMultiCircuitBlockForWrap(bindCandidateInfoList);
        }

        /// <summary>
        /// ノート記載
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">ビューのPos</param>
        /// <param name="statement">コメント</param>
        internal virtual void CreateNote(Id blockID, GridPos viewPos, Note statement)
        {
            // The final block cannot hold a note. This is checked after AdjustmentModel and before
            // any cell lookup.
            AdjustmentModel(m_ladderViewModel, blockID);

            if (IsMaxBlockID(blockID))
            {
                throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLEEND);
            }

            // When the clicked cell is the note cell itself, the target moves one row down to the
            // element row the note belongs to. For example, a note at (Col 3, Row 2) resolves to
            // (3, 3).
            if (IsNoteViewCell(blockID, viewPos))
            {
                viewPos = new GridPos(viewPos.Col, viewPos.Row + 1);
            }
            else
            {
                // In the other case, a new GridPos with the same column and row is built rather
                // than reusing the caller's instance.
                viewPos = new GridPos(viewPos.Col, viewPos.Row);
            }

            // コイルの探索
            GridPos coilsPos = GetCoilsPos(blockID, viewPos);

            // No coil, ST or variable cell was found to the right on that row, so there is nothing
            // to attach a note to.
            if (coilsPos == null)
            {
                throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE_NOTE);
            }

            // UpdateNote takes a model position, so the found view position is converted first.
            GridPos gdPos = m_ladderViewModel.ConvertToModelPos(blockID, coilsPos);
            UpdateNote(blockID, gdPos, statement);
            m_ladderViewModel.LadderModel.SetTranslatedBlock(blockID, false);
        }

        /// <summary>
        /// ノートを削除
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">ビューのPos</param>
        /// <param name="updateBlock">ブロックの情報を更新するかどうか</param>
        internal virtual void DeleteNote(Id blockID, GridPos viewPos, bool updateBlock = true)
        {
            AdjustmentModel(m_ladderViewModel, blockID);
            // The note belongs to the element one row below the clicked note row. That cell
            // decides whether there is anything to delete.
            var tempCell = m_ladderViewModel.GetCell(blockID, new GridPos(viewPos.Col, viewPos.Row + 1));

            // When the cell below is not a variable, IST or element cell, the method returns
            // silently without throwing.
            if (tempCell is VariableViewCell ||
                tempCell is IstViewCell ||
                tempCell is ElementViewCell)
            {
                // The clicked row itself must be a note cell. Otherwise the request is rejected
                // even when a suitable element sits below it.
                if (!IsNoteViewCell(blockID, viewPos))
                {
                    throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE_NOTE);
                }

                GridPos gdPos = m_ladderViewModel.ConvertToModelPos(blockID, new GridPos(viewPos.Col, viewPos.Row + 1));

                // Passing null as the note to UpdateNote removes it. updateBlock is forwarded so
                // callers can hold back block updates.
                UpdateNote(blockID, gdPos, null, updateBlock);
                m_ladderViewModel.LadderModel.SetTranslatedBlock(blockID, false);
            }
        }

        /// <summary>
        /// コイルを取得
        /// </summary>
        /// <param name="blockID">bolckID</param>
        /// <param name="viewPos">viewPos</param>
        internal GridPos GetCoilsPos(Id blockID, GridPos viewPos)
        {
            // ビュー取得
            ViewCell viewCell = m_ladderViewModel.GetCell(blockID, viewPos);
            GridPos tempPos = null;
            // An argument cell is shifted left by its ArgNumber to its parent element's column.
            // For example, an argument at column 5 with ArgNumber 2 starts the scan at column 3.
            if (viewCell is ArgumentViewCell)
            {
                // 引数なら親要素のColを探す
                viewPos = new GridPos(viewPos.Col - (viewCell as ArgumentViewCell).ArgNumber, viewPos.Row);
            }

            // The scan runs right from the start column up to TotalColCount - 1 on a single row.
            // It returns the first coil, IST or variable cell it finds, checked in that order at
            // each column.
            for (int i = viewPos.Col; i < TotalColCount; i++)
            {
                tempPos = new GridPos(i, viewPos.Row);
                if (IsCoilsViewCell(blockID, tempPos))
                {
                    // コイルの時
                    return tempPos;
                }
                if (IsISTViewCell(blockID, tempPos))
                {
                    // ST式の時
                    return new GridPos(i, viewPos.Row);
                }
                if (IsVariableViewCell(blockID, tempPos))
                {
                    // 変数セル
                    return new GridPos(i, viewPos.Row);
                }
            }

            // Returns null when the row holds no such cell. CreateNote and ChangeNoteType turn
            // this into an exception.
            return null;
        }

        /// <summary>
        /// NOP挿入
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="nopCount">回数</param>
        /// <returns>挿入したブロックID</returns>
        internal virtual Id AddNOPCount(Id blockID, int nopCount)
        {
            // ブロックIDを子回路の合間に移す
            if (m_ladderViewModel.LadderModel.GetLadderBlock(blockID) is StatementGrid)
            {
                // A NOP cannot be inserted at a statement. Starting from it, the loop advances
                // over blocks of any type until it reaches a CircuitBlockGrid or PouCompositeGrid.
                do
                {
                    blockID = m_ladderViewModel.LadderModel.GetNextBlockId(blockID, GridModelCommon.BlockType.ALL);
                    // Reaching the end of the block list or the final block means there is no
                    // insertion point. The method returns null instead of throwing.
                    if (blockID == null || IsMaxBlockID(blockID))
                    {
                        return null;
                    }
                }
                while (m_ladderViewModel.LadderModel.GetLadderBlock(blockID) as CircuitBlockGrid == null && m_ladderViewModel.LadderModel.GetLadderBlock(blockID) as PouCompositeGrid == null);
            }

            // NOP空行挿入
            Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.FixedNumberNop nop = new Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.FixedNumberNop(m_platformAdapter.GenerateId(), 1);
            // The NOP is constructed with count 1 and then overwritten with the requested
            // nopCount.
            nop.Number = nopCount;

            // Notesの移譲を行う必要から、モデルに　Create を移譲する
            return m_ladderViewModel.InsertNewNOPLadderBlock(blockID, nop);
        }

        /// <summary>
        /// NOP削除
        /// </summary>
        /// <returns>削除したブロックIDリスト</returns>
        internal virtual List<Id> DeleteNOP()
        {
            // All NOP blocks in the model are removed, not just one. The returned ids identify
            // what was deleted.
            return m_ladderViewModel.LadderModel.DeleteAllNOPBlock();
        }

        /// <summary>
        /// a接点／b接点の切替
        /// </summary>
        /// <param name="blockID">blockID</param>
        /// <param name="viewPos">編集した場所のPos</param>
        internal virtual void ChangeAB(Id blockID, GridPos viewPos)
        {
            if (IsMaxBlockID(blockID))
            {
                throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            // 変更不可能セル
            if (!CanChangeCircuit(blockID, viewPos))
            {
                throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            // The map goes from the current cell's key to the symbol it is replaced with. LD, LDP
            // and LDF swap with their inverted forms. An INV cell maps to an empty symbol. A
            // horizontal line maps to INV.
            Func<Dictionary<ViewCellKey, string>> getSymbolDictionary = delegate()
            {
                return new Dictionary<ViewCellKey, string>
                {
                    { ViewCellKey.LDCellKey,    CircuitSymbol.LDI.ToString() },
                    { ViewCellKey.LDICellKey,   CircuitSymbol.LD.ToString() },
                    { ViewCellKey.LDPCellKey,   CircuitSymbol.LDPI.ToString() },
                    { ViewCellKey.LDFCellKey,   CircuitSymbol.LDFI.ToString() },
                    { ViewCellKey.LDPICellKey,  CircuitSymbol.LDP.ToString() },
                    { ViewCellKey.LDFICellKey,  CircuitSymbol.LDF.ToString() },
                    { ViewCellKey.INVCellKey,   string.Empty },
                    { ViewCellKey.HLineCellKey, CircuitSymbol.INV.ToString() } 
                };
            };

            AdjustmentModel(m_ladderViewModel, blockID);

            // gdPos is passed by ref, so GetChangeLadderCell may adjust it. The delete and set
            // below use whatever position it leaves.
            GridPos gdPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);
            string execSymbol = string.Empty;
            string removeSymbol = string.Empty;
            Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.LadderCellBase newCell = this.GetChangeLadderCell(blockID, viewPos, getSymbolDictionary, ref gdPos, ref removeSymbol, ref execSymbol);
            // A null cell means the map held no entry for the selected cell, or no replacement
            // could be built.
            if (null == newCell)
            {
                throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            // 配置可かどうかのチェック(MultiLineを上書きする際の検査を入れずに回路素子配置可能かを判断したいので)
            CreateElementPosition createElement = CreateElementPosition.DisableCreateElement;
            // When the replacement symbol is FEND, CanCreateOverwriteSingleElement is called with
            // true. All other symbols pass false.
            if (execSymbol.Equals(CircuitSymbol.FEND.ToString()))
            {
                createElement = CanCreateOverwriteSingleElement(blockID, viewPos, true);
            }
            else
            {
                createElement = CanCreateOverwriteSingleElement(blockID, viewPos, false);
            }

            if (createElement == CreateElementPosition.DisableCreateElement)
            {
                throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            // The old cell is deleted and its index recorded before the new cell is written at the
            // same model position.
            this.m_ladderViewModel.LadderModel.DeleteCell(blockID, gdPos);
            this.m_ladderViewModel.LadderModel.AddDeleteIndex(blockID, gdPos);
            this.m_ladderViewModel.LadderModel.SetCell(blockID, gdPos, newCell);

            // The index script is refreshed only when a real symbol was placed. The INV-to-empty
            // case skips this.
            if (!string.IsNullOrEmpty(execSymbol))
            {
                m_ladderViewModel.LadderModel.SetIndexScript(blockID);
            }
            m_ladderViewModel.LadderModel.SetTranslatedBlock(blockID, false);

            return;
        }

        /// <summary>
        /// PIステートメント
        /// </summary>
        /// <param name="blockID">BlockID</param>
        /// <param name="viewPos">ステートメント編集する場所のModelPos</param>
        /// <param name="statement">PIステートメントデータ</param>
        internal virtual void CreatePIStatement(Id blockID, GridPos viewPos, PIStatement statement)
        {
            AdjustmentModel(m_ladderViewModel, blockID);
            // When the clicked cell is a PI statement cell, it is mapped to its pointer position
            // using an identity condition that accepts any position. Otherwise the given position
            // is used unchanged.
            if (IsPIStatementViewCell(blockID, viewPos))
            {
                Func<Id, GridPos, GridPos> conditionFunc = delegate(Id id, GridPos pos)
                {
                    return pos;
                };

                viewPos = CommentCellOperator.ConvertPIToPointerPos(blockID, viewPos, conditionFunc, m_ladderViewModel);

                // 念のため
                if (viewPos == null)
                {
                    throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
            }

            // Whichever way the position was reached, it must lie in the pointer column, because
            // PI statements attach only there.
            if (GridModelCommon.PointerGridGeometry.PointerCol != viewPos.Col)
            {
                throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            GridPos gdPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);
            // PI statements are stored through the same UpdateNote path as notes, at the pointer
            // cell's model position.
            UpdateNote(blockID, gdPos, statement);
            m_ladderViewModel.LadderModel.SetTranslatedBlock(blockID, false);
        }

        /// <summary>
        /// PIステートメントを削除
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">ビューのPos</param>
        /// <param name="updateBlock">ブロックを更新するかどうか</param>
        internal virtual void DeletePIStatement(Id blockID, GridPos viewPos, bool updateBlock = true)
        {
            AdjustmentModel(m_ladderViewModel, blockID);

            if (!IsPIStatementViewCell(blockID, viewPos))
            {
                throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            // Unlike the create path, this condition accepts only a PointerViewCell that already
            // carries a PIStatement. Any other position resolves to null.
            Func<Id, GridPos, GridPos> conditionFunc = delegate(Id id, GridPos pos)
            {
                PointerViewCell tempCell = m_ladderViewModel.GetCell(id, pos) as PointerViewCell;
                if (tempCell != null && tempCell.Pointer.PIStatement != null)
                {
                    return pos;
                }

                return null;
            };

            // A null result means no pointer with a PI statement was found for the clicked cell,
            // and the request is rejected.
            viewPos = CommentCellOperator.ConvertPIToPointerPos(blockID, viewPos, conditionFunc, m_ladderViewModel);

            // 念のため
            if (viewPos == null)
            {
                throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            GridPos gdPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);
            UpdateNote(blockID, gdPos, null, updateBlock);
            m_ladderViewModel.LadderModel.SetTranslatedBlock(blockID, false);
        }

        /// <summary>
        /// ステートメントのタイプを変える
        /// </summary>
        /// <param name="blockID">BlockID</param>
        /// <param name="viewPos">ステートメント編集する場所のModelPos</param>
        internal virtual void ChangeStatementType(Id blockID, GridPos viewPos)
        {
            // The cell at model (0,0) is read up front. Both the statement branch and the PI
            // statement branch toggle that cell.
            GridPos gdPos = new GridPos(0, 0);
            Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.LadderCellBase tempCell = m_ladderViewModel.LadderModel.GetCell(blockID, gdPos);

            // A statement whose storage type is None and whose text begins with ";" is left
            // unchanged, with no error raised.
            if (m_ladderViewModel.LadderModel.GetLadderBlock(blockID) is StatementGrid)
            {
                // 「；～」のStatementはタイプ変更に対応しないため、既存は処理しないようにする
                if (CommentStorageType.None == (tempCell as StatementCell).Statement.StorageType &&
                    (tempCell as StatementCell).Statement.Text.StartsWith(";"))
                {
                    return;
                }
                (tempCell as StatementCell).Statement.StorageType = CommentConverter.ChangeStorageType((tempCell as StatementCell).Statement.StorageType);
                m_ladderViewModel.LadderModel.SetCell(blockID, gdPos, tempCell);
            }
            else if (IsPIStatementViewCell(blockID, viewPos))
            {
                // In the PI statement case, AdjustmentModel runs only after the cell at (0,0) has
                // already been read. The toggled PointerCell is written back to (0,0).
                AdjustmentModel(m_ladderViewModel, blockID);
                (tempCell as PointerCell).StatementStorageType = CommentConverter.ChangeStorageType((tempCell as PointerCell).StatementStorageType);
                m_ladderViewModel.LadderModel.SetCell(blockID, gdPos, tempCell);
            }
            else
            {
                // Any position that is neither a statement block nor a PI statement cell is
                // rejected.
                throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
        }

        /// <summary>
        /// 注釈のタイプを変える
        /// </summary>
        /// <param name="blockID">BlockID</param>
        /// <param name="viewPos">編集する場所のModelPos</param>
        internal virtual void ChangeNoteType(Id blockID, GridPos viewPos)
        {
            AdjustmentModel(m_ladderViewModel, blockID);

            // A click on the note row is redirected one row down to the element row, as in
            // CreateNote.
            if (IsNoteViewCell(blockID, viewPos))
            {
                viewPos = new GridPos(viewPos.Col, viewPos.Row + 1);
            }

            // コイルの探索
            GridPos coilsPos = GetCoilsPos(blockID, viewPos);

            if (coilsPos == null)
            {
                throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            GridPos gdPos = m_ladderViewModel.ConvertToModelPos(blockID, coilsPos);
            LadderCellBase tempCell = m_ladderViewModel.LadderModel.GetCell(blockID, gdPos);

            // Only a coil ElementCell has its note storage type toggled. Other cells found by
            // GetCoilsPos, such as ST or variable cells, are left unchanged without error.
            if (tempCell is ElementCell && (tempCell as ElementCell).Element.IsCoil)
            {
                (tempCell as ElementCell).Element.Note.StorageType = CommentConverter.ChangeStorageType((tempCell as ElementCell).Element.Note.StorageType);
                m_ladderViewModel.LadderModel.SetCell(blockID, gdPos, tempCell);
            }

            // SetIndexScript runs whether or not a note type was changed. This method does not
            // call SetTranslatedBlock.
            m_ladderViewModel.LadderModel.SetIndexScript(blockID);
        }

    }
}
