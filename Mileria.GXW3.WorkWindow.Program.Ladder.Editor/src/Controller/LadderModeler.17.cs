/*
 * Validates and carries out "label jump" (NOP temporary) edits on a ladder program.
 * CheckSelectedCircutBlock and CheckNopTemporarySelectForApplyReset reject a selection by throwing
 * LDApplicationException before any model change. SetNopTemporary inserts start, modify and end
 * statements, a NOPLF circuit, a pointer and a JMP command, then stores the statement ids and
 * positions in a NopTemporaryRecord. ApplyModifyNopTemporary and ResetModifyNopTemporary later
 * remove one side of that structure and drop the group's records. Both start from
 * SearchNoplfPreviousId, which maps a selected NOPLF circuit back to the block used for the record
 * lookup, and both use SearchBlockIdNOPLF to pick up the NOPLF circuit after the end statement.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using WinDrawing = System.Drawing;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using LadderViewCell = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View;
    using System.Collections.Generic;
    using System.Linq;
    using System.Drawing;
    using System;
    using Mileria.GXW3.Domain.Managed.Grid;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
    using Mileria.GXW3.Utility.Managed.Translator.Lang;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
    internal partial class LadderModeler
    {
        #region　ラベルジャンプ

        /// <summary>
        ///ラベルジャンプ依頼内容をチェックする
        /// </summary>
        ///<param name="nopPosTupleList">選択範囲</param>
        /// <param name="rectangle">選択範囲の矩形</param>
        internal void CheckSelectedCircutBlock(List<Tuple<Id, List<GridPos>>> nopPosTupleList, Rectangle rectangle)
        {
            // 最初の選択範囲のブロックを取得する
            Id blockId = nopPosTupleList[0].Item1;

            // Only the first selected block is examined here, and its type decides whether the
            // statements before it are inspected at all.
            LadderBlockGrid ladderBlock = m_ladderViewModel.LadderModel.GetLadderBlock(blockId);
            // 開始ブロック直前の注釈ブロックがラベルジャンプの注釈でないか確認する
            if (ladderBlock is CircuitBlockGrid || ladderBlock is PouCompositeGrid)
            {
                // Stays null when the block directly before the first selection is not a statement
                // or does not exist, which skips the record scan below.
                Id beforeBlockId = null;

                Tuple<Id, int> beforeblockInfo = m_ladderViewModel.LadderModel.GetPreviousBlockIdAndType(blockId, GridModelCommon.BlockType.ALL);
                // Walks backwards over a contiguous run of STATEMENT or SEC_STATEMENT blocks.
                // After the loop, beforeBlockId holds the earliest statement of that run: with
                // blocks S1, S2, C and C selected, it ends as S1.
                while (beforeblockInfo.Item1 != null)
                {
                    if (beforeblockInfo.Item2 != (int)GridModelCommon.BlockType.STATEMENT && beforeblockInfo.Item2 != (int)GridModelCommon.BlockType.SEC_STATEMENT)
                    {
                        break;
                    }
                    beforeBlockId = beforeblockInfo.Item1;
                    beforeblockInfo = m_ladderViewModel.LadderModel.GetPreviousBlockIdAndType(beforeBlockId, GridModelCommon.BlockType.ALL);
                }

                if (beforeBlockId != null)
                {
                    // ラベルジャンプの注釈に続くブロックは選択できない
                    StringToIdTranslator toId = new StringToIdTranslator(TranslatorContext);
                    // Each record returned by GetNopTemporaryRecord() is compared, and a match on
                    // any of its three statement ids rejects the selection.
                    foreach (Project.NopTemporaryRecord record in m_ladderViewModel.LadderModel.GetNopTemporaryRecord())
                    {
                        Id startId = toId.Translate(record.StartGUID);
                        Id modifyId = toId.Translate(record.ModifyGUID);
                        Id endId = toId.Translate(record.EndGUID);
                        if (startId.Equals(beforeBlockId) || modifyId.Equals(beforeBlockId) || endId.Equals(beforeBlockId))
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_SELECT_CIRCUIT_BLOCK);
                        }
                    }
                }
            }


            // 選択ブロックが回路ブロックとファンク以外があるか調べる
            int cnt = 0;
            // Sum of the row counts of all selected blocks, compared with the rectangle height
            // after the loop.
            int beforeRowCount = 0;
            // Reset for each block, so after the loop it tells only whether the final selected
            // block is a statement.
            bool lastStatement = false;

            //選択できるブロック数は最大100個
            foreach (var blockTuple in nopPosTupleList)
            {
                Id id = blockTuple.Item1;
                lastStatement = false;

                // A block that already has a label-jump record cannot be part of a new one.
                Project.NopTemporaryRecord record = m_ladderViewModel.LadderModel.GetNopTemporaryRecord(id);
                if (record != null)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_SELECT_CIRCUIT_BLOCK);
                }

                //ブロック行数を取得する
                beforeRowCount += m_ladderViewModel.GetLadderBlockRowCount(id);
                LadderBlockGrid model = m_ladderViewModel.LadderModel.GetLadderBlock(id);
                //ブロックの種類を判定する
                if (model is StatementGrid)
                {
                    lastStatement = true;
                }
                else if (model is CircuitBlockGrid || model is FunctionCompositeGrid || model is FunctionBlockCompositeGrid)
                {
                    cnt = cnt + 1;
                    // The view cell at the block's grid origin must be a PointerViewCell;
                    // SetNopTemporary later places its jump pointer at that same origin.
                    LadderViewCell.ViewCell viewCell = m_ladderViewModel.GetCell(id, m_ladderViewModel.ConvertToViewPos(id, new GridPos(0, 0)));
                    LadderViewCell.PointerViewCell pointerCell = viewCell as LadderViewCell.PointerViewCell;
                    // A counted block whose origin cell is not a PointerViewCell is treated as an
                    // internal error, not as a user error.
                    if (pointerCell == null)
                    {
                        throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                    }

                    // 機器未定義行がない（＝コンパイル可能である）し、ポインタ設定がないかチェック
                    if (viewCell.IsTranslated == false)
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.INCLUDE_NOT_TRANSLATED_CIRCUIT_BLOCK);
                    }
                    // A non-empty label or device name means the block already carries a pointer,
                    // which would clash with the one SetNopTemporary adds.
                    if (0 < pointerCell.LabelName.Length || 0 < pointerCell.DeviceName.Length)
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.INCLUDE_SETTED_POINTER_CIRCUIT_BLOCK);
                    }
                }
            }
            // 行数の合っていないカーソル矩形の場合、エラーダイアログを表示する。
            if (beforeRowCount != rectangle.Height)
            {
                // Example: selected blocks of 2, 3 and 1 rows give 6, so a rectangle of height 5
                // or 7 is rejected as a non-contiguous selection.
                throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_CONTINUITY_CIRCUIT_BLOCK);
            }

            //ブロック数が100個以上
            if (cnt > m_NopTemporaryMaxBlocks)
            {
                // Only circuit, function and FB blocks count toward m_NopTemporaryMaxBlocks;
                // statements do not.
                throw new LDApplicationException(LDApplicationException.ErrorCode.SELECT_UPPER_LIMIT_CIRCUIT_BLOCK);
            }

            //回路ブロックやファンクションのブロックなし
            if (cnt == 0 || lastStatement)
            {
                // The same error covers both a selection with no countable block and one whose
                // last block is a statement.
                throw new LDApplicationException(LDApplicationException.ErrorCode.LAST_BLOCK_IS_STATEMENT);
            }
        }

        /// <summary>
        /// ラベルジャンプ解除依頼内容をチェックする
        /// </summary>
        /// <param name="nopPosTupleList">選択範囲</param>
        /// <param name="rectangle">選択範囲の矩形</param>
        internal void CheckNopTemporarySelectForApplyReset(List<Tuple<Id, List<GridPos>>> nopPosTupleList, Rectangle rectangle)
        {
            // Here the row total only needs to reach the rectangle height; unlike
            // CheckSelectedCircutBlock, a larger total is accepted.
            int cnt = 0;
            foreach (var blockTuple in nopPosTupleList)
            {
                cnt += m_ladderViewModel.GetLadderBlockRowCount(blockTuple.Item1);
            }
            if (cnt < rectangle.Height)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_CONTINUITY_CIRCUIT_BLOCK);
            }
            Id startBlockId = nopPosTupleList.First().Item1;
            Id endBlockId = nopPosTupleList.Last().Item1;
            // Both ends go through SearchNoplfPreviousId, so selecting the NOPLF circuit after an
            // end statement resolves to the block before that end statement.
            startBlockId =  SearchNoplfPreviousId(startBlockId);
            endBlockId = SearchNoplfPreviousId(endBlockId);
            Project.NopTemporaryRecord startRec = m_ladderViewModel.LadderModel.GetNopTemporaryRecord(startBlockId);
            Project.NopTemporaryRecord endRec = m_ladderViewModel.LadderModel.GetNopTemporaryRecord(endBlockId);
            // Either neither end belongs to a label jump, exactly one does, or both do. Only the
            // last case can go on, and only when both records share a GroupId.
            if (startRec == null && endRec == null)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_SELECT_NOP_TEMPORARAY);
            }
            else if(startRec == null || endRec == null)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.INCLUDE_SOME_CIRCUIT_BLOCK);
            }
            else 
            {
                //ラベルジャンプ対象が複数-> ラベルジャンプ対象外の回路を選択している
                if (startRec.GroupId != endRec.GroupId)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.INCLUDE_SOME_NOP_TEMPORARAY);
                }
            }
            // A non-null id means a display scope is set for this body; without one the check ends
            // here.
            Id id = m_platformAdapter.GetScopeBlockId(m_bodyId);

            //スコープ指定しているかを判定
            if (id != null)
            {

                List<Tuple<Id, string>> scope = m_ladderViewModel.LadderModel.GetSectionStatementLadderBlocks();
                List<Id> scopeId = new List<Id>();
                foreach (var stateTuple in scope)
                {
                    scopeId.Add(stateTuple.Item1);
                }
                // Positions of the section statement blocks, compared with the record's StartPos
                // and EndPos.
                List<double> scopePos = m_ladderViewModel.LadderModel.GetLadderBlockPos(scopeId);

                // Example: with StartPos 10 and EndPos 20, a section at 15 or 20 lands in disp and
                // rejects, one at 10 lands in first, and one at 5 or 25 passes.
                IEnumerable<double> disp = scopePos.Where((double pos) => { return (startRec.StartPos < pos && pos <= startRec.EndPos); });
                IEnumerable<double> first = scopePos.Where((double pos) => { return (startRec.StartPos == pos); });
                if (disp != null && 0 < disp.Count())
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.LAST_BLOCK_IS_DISPLAYRANGE);
                }
                else if (first != null && 0 < first.Count())
                {
                    // A section starting exactly at the start statement is allowed only when it is
                    // the single such section, the start statement is loaded, and it is not the
                    // block IsMaxBlockID reports.
                    StringToIdTranslator toId = new StringToIdTranslator(TranslatorContext);
                    Id startId = toId.Translate(startRec.StartGUID);

                    // スコープの先頭が開始ブロックの場合、
                    // 開始ブロックが読み込み済みで最終ブロックでなければ選択できる。
                    if (1 != first.Count() || (!m_ladderViewModel.LadderModel.IsLoadedBlock(startId)) || IsMaxBlockID(startId))
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.LAST_BLOCK_IS_DISPLAYRANGE);
                    }
                }
            }
        }

        #endregion
        #region NOP Temporary

        /// <summary>
        /// ラベルジャンプを設定する
        /// 開始・変更・終了のステートメント、NOPLF、ポインタ、JMP命令を挿入し、記録を登録する
        /// </summary>
        /// <param name="startBlockID">開始ブロック</param>
        /// <param name="modifyBlockID">変更ブロック</param>
        /// <param name="endBlockID">終了ブロック</param>
        /// <param name="jmpPointer">ジャンプ先ポインタ</param>
        internal virtual void SetNopTemporary(Id startBlockID, Id modifyBlockID, Id endBlockID, string jmpPointer)
        {
            // Each statement gets a fresh GuidId. These ids are what the record stores and what
            // the apply and reset paths translate back.
            Statement startStatement = new Statement(new GuidId(),
                                                     m_szNopTmpStatementStart,
                                                     CommentStorageType.Ittai);

            // CreateNopTemporaryStatement places each statement at the given block and throws if
            // that block is the one IsMaxBlockID reports.
            CreateNopTemporaryStatement(startBlockID, startStatement);

            Statement modifyStatement = new Statement(new GuidId(),
                                                     m_szNopTmpStatementModify,
                                                     CommentStorageType.Ittai);
            CreateNopTemporaryStatement(modifyBlockID, modifyStatement);

            //終了ブロックの位置にNOPLFの回路ブロックを挿入する
            Id endNoplfBlockId = InsertRows(endBlockID, 0, 1, -1);
            // The one-row block just inserted at the end block gets a NOPLF command at grid column
            // 4, row 0. SearchNoplfPreviousId and SearchBlockIdNOPLF later recognise the structure
            // by that command.
            AdjustmentModel(m_ladderViewModel, endNoplfBlockId, null, false, false);
            CreateCommandElement(endNoplfBlockId, new GridPos(4, 0), m_szNoplf, false, null);
            // From here on, the end statement is placed at the new NOPLF block rather than at the
            // original end block.
            endBlockID = endNoplfBlockId;

            Statement endStatement = new Statement(new GuidId(),
                                                   m_szNopTmpStatementEnd,
                                                   CommentStorageType.Ittai);

            CreateNopTemporaryStatement(endBlockID, endStatement);

            // The user-entered pointer text is converted into a POINTER variable; the same text is
            // reused unchanged in the JMP command below.
            Pointer jmpPositionPointer = new Pointer(m_platformAdapter.UserStringToVariable(jmpPointer, VariableType.POINTER));
            
            // The type is read for modifyBlockID as passed in, not for the modify statement
            // inserted above.
            int type = m_ladderViewModel.LadderModel.GetLadderBlockType(modifyBlockID);
            // 注釈は処理しない。注釈の直後の回路ブロックまで飛ばす
            if ((int)GridModelCommon.BlockType.CIRCUIT != type &&
                (int)GridModelCommon.BlockType.FUN != type &&
                (int)GridModelCommon.BlockType.FB != type)
            {
                // A modify block that is not a circuit, function or FB block is replaced by the
                // next circuit block in the body, and the pointer goes there instead.
                modifyBlockID = m_platformAdapter.GetNextCircuitBlockId(modifyBlockID, m_bodyId);
            } 
            GridPos gPos = m_ladderViewModel.ConvertToViewPos(modifyBlockID, new GridPos(0, 0));
            CreatePointer(modifyBlockID, gPos, jmpPositionPointer);

            // A second one-row block is inserted at the start block and given a JMP to the pointer
            // at grid column 1, row 0; a pointer text P10, for example, yields the command "JMP
            // P10".
            Id startJmpBlockId = InsertRows(startBlockID, 0, 1, -1);
            AdjustmentModel(m_ladderViewModel, startJmpBlockId, null, false, false);
            GridPos startJmpGPos = m_ladderViewModel.ConvertToViewPos(startJmpBlockId, new GridPos(1, 0));
            string command = "JMP " + jmpPointer;
            CreateCommandElement(startJmpBlockId, startJmpGPos, command, false, null);

            // NopTemporaryの部分でのみ使用するので、ここの生成で良い
            IdToStringTranslator toStr = new IdToStringTranslator(TranslatorContext);
            // Positions are read only after every insertion above, so they come from the final
            // layout rather than from where each statement was first placed.
            Project.NopTemporaryRecord record = new Project.NopTemporaryRecord();
            record.StartGUID = toStr.Translate(startStatement.Id);
            record.StartPos = m_ladderViewModel.LadderModel.GetStoragePos(startStatement.Id);

            record.ModifyGUID = toStr.Translate(modifyStatement.Id);
            record.ModifyPos = m_ladderViewModel.LadderModel.GetStoragePos(modifyStatement.Id);

            record.EndGUID = toStr.Translate(endStatement.Id);
            record.EndPos = m_ladderViewModel.LadderModel.GetStoragePos(endStatement.Id);

            // Once stored in the model, the label jump is found by the check methods and the apply
            // and reset paths only through these records.
            m_ladderViewModel.LadderModel.InsertNopTempRecord(record);
        }

        /// <summary>
        /// ラベルジャンプの修正を反映する
        /// </summary>
        /// <param name="blockID">選択ブロック</param>
        internal virtual void ApplyModifyNopTemporary(Id blockID)
        {
            //GUIDを取得
            Id targetId = SearchNoplfPreviousId(blockID);
            // targetId may differ from blockID when blockID is the NOPLF circuit; see
            // SearchNoplfPreviousId.
            Project.NopTemporaryRecord targetRecord = m_ladderViewModel.LadderModel.GetNopTemporaryRecord(targetId);

            //レコードからIDを取得
            StringToIdTranslator toId = new StringToIdTranslator(TranslatorContext);
            Id startId = toId.Translate(targetRecord.StartGUID);
            Id modifyId = toId.Translate(targetRecord.ModifyGUID);
            Id endId = toId.Translate(targetRecord.EndGUID);

            //変更ブロックの次の回路ブロックからポインタを削除する
            GridPos gPos = new GridPos(0,0);
            // Removes the pointer from the first circuit, function or FB block after the modify
            // statement. Its origin cell is deleted and recorded as a deleted index, and the block
            // is marked untranslated and updated.
            Id nextNopBlockId = m_ladderViewModel.LadderModel.GetNextBlockId(modifyId, GridModelCommon.BlockType.CIRCUIT | GridModelCommon.BlockType.FUN | GridModelCommon.BlockType.FB);
            m_ladderViewModel.LadderModel.DeleteCell(nextNopBlockId, gPos, true);
            m_ladderViewModel.LadderModel.AddDeleteIndex(nextNopBlockId, gPos);
            m_ladderViewModel.LadderModel.SetTranslatedBlock(nextNopBlockId, false);
            AdjustmentModel(m_ladderViewModel, nextNopBlockId, null, false, false);
            m_ladderViewModel.LadderModel.UpdateLadderBlock(nextNopBlockId, false, null);
        
            //対象となるブロックの収集
            List<Id> idList = new List<Id>();
            // Collects the start statement and every block after it up to, but not including, the
            // modify statement. If modifyId is never reached, the walk runs until no next block
            // exists.
            Id tmpId = startId;
            while (tmpId != null)
            {
                idList.Add(tmpId);
                tmpId = m_ladderViewModel.LadderModel.GetNextBlockId(tmpId, GridModelCommon.BlockType.ALL);
                if (modifyId.Equals(tmpId))
                {
                    break;
                }
            }
            // Blocks between the modify and end statements are not added, so applying keeps them
            // while the range from the start statement to the modify statement is removed.
            idList.Add(modifyId);
            idList.Add(endId);
            SearchBlockIdNOPLF(endId, idList);

            // ID毎に保持する行情報取得する為の情報を生成
            List<Tuple<Id, List<int>>> blockIdInfo = new List<Tuple<Id, List<int>>>();
            // Pairs each id with row indices 0 to rowCount-1; a 3-row block, for example, gives
            // [0, 1, 2]. All counts are taken before any block is deleted.
            foreach (Id removalId in idList)
            {
                int rowCount = m_ladderViewModel.GetLadderBlockRowCount(removalId);
                List<int> lastRows = new List<int>(Enumerable.Range(0, rowCount));
                blockIdInfo.Add(new Tuple<Id, List<int>>(removalId, lastRows));
            }

            // 対象IDとする各IDで保持している行を削除する
            foreach (Tuple<Id, List<int>> removalRow in blockIdInfo)
            {
                // Blocks that are not loaded are skipped and not deleted.
                if (m_ladderViewModel.LadderModel.IsLoadedBlock(removalRow.Item1))
                {
                    AdjustmentModel(m_ladderViewModel, removalRow.Item1, null, false, false);
                    DeleteLadderBlockForGroup(removalRow.Item1);
                }
            }
            // GUIDで保持している要素を削除する
            m_ladderViewModel.LadderModel.DeleteNopTempRecordByGroupId(targetRecord.GroupId);
        }

        /// <summary>
        /// ラベルジャンプ解除時の処理
        /// </summary>
        /// <param name="blockID">選択ブロック</param>
        internal virtual void ResetModifyNopTemporary(Id blockID)
        {
            // Same record lookup as in ApplyModifyNopTemporary.
            Id targetId = SearchNoplfPreviousId(blockID);
            Project.NopTemporaryRecord targetRecord= m_ladderViewModel.LadderModel.GetNopTemporaryRecord(targetId);

            StringToIdTranslator toId = new StringToIdTranslator(TranslatorContext);
            Id startId = toId.Translate(targetRecord.StartGUID);
            Id modifyId = toId.Translate(targetRecord.ModifyGUID);
            Id endId = toId.Translate(targetRecord.EndGUID);

            List<Id> idList = new List<Id>();
            // 選択する対象のブロックを保持する
            idList.Add(startId);                        // 開始ブロック
            // Besides the start statement, only the first CIRCUIT block after it is removed from
            // the start side; the other blocks between start and modify stay.
            idList.Add(m_ladderViewModel.LadderModel.GetNextBlockId(startId, GridModelCommon.BlockType.CIRCUIT)); // 開始ブロック直後のブロック

            // 変更ブロックから終了ブロックの範囲で保持する
            Id wkId = modifyId;
            // Collects the modify statement and every block after it up to, but not including, the
            // end statement, so the range from modify to end is what reset removes.
            while (wkId != null)
            {
                idList.Add(wkId);
                wkId = m_ladderViewModel.LadderModel.GetNextBlockId(wkId, GridModelCommon.BlockType.ALL);
                if (endId.Equals(wkId))
                {
                    break;
                }
            }
            // The end statement is removed too, and so is the NOPLF circuit after it when
            // SearchBlockIdNOPLF finds one.
            idList.Add(endId);        // 終了ブロック
            SearchBlockIdNOPLF(endId, idList);

            // ID毎に保持する行情報取得する為の情報を生成
            List<Tuple<Id, List<int>>> blockIdInfo = new List<Tuple<Id, List<int>>>();
            // Same row collection as in ApplyModifyNopTemporary; counts are read before deletion.
            foreach (Id removalId in idList)
            {
                int rowCount = m_ladderViewModel.GetLadderBlockRowCount(removalId);
                List<int> lastRows = new List<int>(Enumerable.Range(0, rowCount));
                blockIdInfo.Add(new Tuple<Id, List<int>>(removalId, lastRows));
            }

            // 対象IDとする各IDで保持している行を削除する
            foreach (Tuple<Id, List<int>> removalRow in blockIdInfo)
            {
                // Unloaded blocks are skipped here as well.
                if (m_ladderViewModel.LadderModel.IsLoadedBlock(removalRow.Item1))
                {
                    AdjustmentModel(m_ladderViewModel, removalRow.Item1, null, false, false);
                    DeleteLadderBlockForGroup(removalRow.Item1);
                }
            }

            // GUIDで保持している要素を削除する
            m_ladderViewModel.LadderModel.DeleteNopTempRecordByGroupId(targetRecord.GroupId);
        }

        /// <summary>
        /// 終了ブロックの次のブロックがNOPLFの回路ブロックならリストに追加する
        /// </summary>
        /// <param name="nopTmpEndId">終了ブロック</param>
        /// <param name="idList">対象ブロックのリスト</param>
        private void SearchBlockIdNOPLF(Id nopTmpEndId, List<Id> idList)
        {
            // Looks only at the block immediately after the end statement; anything further is
            // ignored.
            Id nextNopBlockId = m_ladderViewModel.LadderModel.GetNextBlockId(nopTmpEndId, GridModelCommon.BlockType.ALL);
            LadderBlockGrid nextNopBlock = m_ladderViewModel.LadderModel.GetLadderBlock(nextNopBlockId);
            if (nextNopBlock is CircuitBlockGrid)
            {
                //対象の回路ブロックにNOPLFがはいっているか
                IEnumerable<KeyValuePair<GridPos, Cell>> commandPairs = (nextNopBlock as CircuitBlockGrid).FlatGrid.Cells.Where(
                    (KeyValuePair<GridPos, Cell> p) =>
                    {
                        return p.Value is CommandCell && (p.Value as CommandCell).CommandName.Equals(m_szNoplf);
                    });

                // A single NOPLF command cell anywhere in the block is enough to add it.
                if (0 < commandPairs.Count())
                {
                    idList.Add(nextNopBlockId);
                }
            }
        }

        /// <summary>
        /// ラベルジャンプで挿入する個別ステートメント
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="statement"></param>
        private void CreateNopTemporaryStatement(Id blockID, Statement statement)
        {
            // A statement cannot be added at the block IsMaxBlockID reports; the exception stops
            // SetNopTemporary at the statement being added.
            if (IsMaxBlockID(blockID))
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLEEND);
            }
            //ステートメントのブロックを挿入する
            Id wkId = m_ladderViewModel.InsertNewStatementLadderBlock(blockID, statement, -1, -1, false);

            // New statements are marked untranslated, just as ApplyModifyNopTemporary marks the
            // block it changes.
            m_ladderViewModel.LadderModel.SetTranslatedBlock(wkId, false);
        }

        /// <summary>
        /// Returns blockId unchanged unless it is a circuit containing a NOPLF command. Otherwise
        /// it walks back over statement blocks and, if one of them is the end statement of a
        /// record, returns the first non-statement block before that run; for blocks C, End, NOPLF,
        /// calling with NOPLF returns C.
        /// </summary>
        private Id SearchNoplfPreviousId(Id blockId)
        {
            Id targetId = blockId;
            LadderBlockGrid targetBlock = m_ladderViewModel.LadderModel.GetLadderBlock(blockId);
            if (targetBlock is CircuitBlockGrid)
            {
                //対象の回路ブロックにNOPLFがはいっているか
                IEnumerable<KeyValuePair<GridPos, Cell>> commandPairs = (targetBlock as CircuitBlockGrid).FlatGrid.Cells.Where(
                    (KeyValuePair<GridPos, Cell> p) =>
                    {
                        return p.Value is CommandCell && (p.Value as CommandCell).CommandName.Equals(m_szNoplf);
                    });

                if (0 < commandPairs.Count())
                {
                    bool isFound = false;
                    StringToIdTranslator toId = new StringToIdTranslator(TranslatorContext);
                    //前のブロックを取得
                    Tuple<Id, int> blockInfo = m_ladderViewModel.LadderModel.GetPreviousBlockIdAndType(targetId, GridModelCommon.BlockType.ALL);
                    while (blockInfo.Item1 != null)
                    {
                        if (blockInfo.Item2 == (int)GridModelCommon.BlockType.STATEMENT || blockInfo.Item2 == (int)GridModelCommon.BlockType.SEC_STATEMENT)
                        {
                            // An unloaded statement is loaded as one row starting at its top row
                            // before its record is read.
                            if (!m_ladderViewModel.LadderModel.IsLoadedBlock(blockInfo.Item1))
                            {
                                int top = m_ladderViewModel.GetLadderBlockRow(blockInfo.Item1).Top;
                                LoadLadderBlock(top, 1, false);
                            }
                            //ラベルジャンプの終了ステートメントか
                            Project.NopTemporaryRecord record = m_ladderViewModel.LadderModel.GetNopTemporaryRecord(blockInfo.Item1);
                            if (record != null)
                            {
                                // A record matches only when this statement is its end statement;
                                // start or modify statements keep the walk going without setting
                                // isFound.
                                if (blockInfo.Item1.Equals(toId.Translate(record.EndGUID)))
                                {
                                    isFound = true;
                                }
                            }
                            blockInfo = m_ladderViewModel.LadderModel.GetPreviousBlockIdAndType(blockInfo.Item1, GridModelCommon.BlockType.ALL);
                        }
                        else if (isFound == false)
                        {
                            //終了ステートメントが見つからないまま、前のブロックに達した
                            break;
                        }
                        else
                        {
                            // The first non-statement block met after the end statement was found
                            // becomes the result.
                            targetId = blockInfo.Item1;
                            break;
                        }
                    }
                }
            }
            // If the walk runs out of previous blocks before reaching a non-statement, blockId is
            // returned unchanged even when isFound is set.
            return targetId;
        }
        #endregion
    }
}
