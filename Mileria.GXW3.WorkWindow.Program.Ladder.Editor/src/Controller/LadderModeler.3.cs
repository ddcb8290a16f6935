/*
 * Edits the cells and rows of ladder blocks. Selected view positions are turned into horizontal
 * lines or deleted, and each view position is mapped to a model cell before it is changed. Row
 * insertion either adds rows inside a block or creates new circuit blocks. Row deletion removes
 * rows, empties or statements, then joins wrapped circuit blocks that the deletion left apart.
 * Every model change ends by marking the block untranslated, which is the flag InsertRows checks
 * before it adjusts the model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller {
	/// <summary>
	/// ラダーエディタ スパセルモデル制御クラス
	/// </summary>
	internal partial class LadderModeler {

		/// <summary>
		/// 指定されたビュー位置のセルを横線に置き換える
		/// </summary>
		internal void ReplaceHLines(Tuple<Id, List<GridPos>> blockData) {
			// The row count is taken before any edit, so GetAvailableModelPos can tell later how
			// many rows the block has lost since then.
			int rowCount = m_ladderViewModel.GetLadderBlockRowCount(blockData.Item1);
			// LINQ ordering is stable, so the second sort sets the main order: bottom row first,
			// and right to left within a row.
			foreach (GridPos viewPos in blockData.Item2.OrderByDescending(val => val.Col).OrderByDescending(val => val.Row)) {
				ViewCell viewCell = m_ladderViewModel.GetCell(blockData.Item1, viewPos);
				if (LadderViewCellCommon.ViewCellKey.FunctionBlockCellKey == viewCell.RendererKey
					|| LadderViewCellCommon.ViewCellKey.FunctionCellKey == viewCell.RendererKey
					|| LadderViewCellCommon.ViewCellKey.EndCellKey == viewCell.RendererKey
					|| LadderViewCellCommon.ViewCellKey.VariableCellKey == viewCell.RendererKey
					|| LadderViewCellCommon.ViewCellKey.StatementCellKey == viewCell.RendererKey) {
					// This leaves the whole method, not just this cell, so positions after it in
					// the sorted order are not touched while positions before it stay changed.
					return;
				}
				if (LadderViewCellCommon.ViewCellKey.NoteCellKey == viewCell.RendererKey) {
					DeleteNote(blockData.Item1, viewPos, true);
				} else if (LadderViewCellCommon.ViewCellKey.PIStatementCellKey == viewCell.RendererKey) {
					DeletePIStatement(blockData.Item1, viewPos, true);
				} else {
					GridPos modelPos = null;
					if (GetAvailableModelPos(blockData.Item1, viewPos, rowCount, out modelPos)) {
						ReplaceHLineORDeleteElement(blockData.Item1, modelPos);
					}
				}
			}
		}

		/// <summary>
		/// ビュー位置に対応する有効なモデル位置を取得する
		/// </summary>
		private bool GetAvailableModelPos(Id blockId, GridPos viewPos, int rowCount, out GridPos modelPos) {
			// ConvertToModelPosition gives (-1,-1) when the view position has no model cell.
			modelPos = ConvertToModelPosition(blockId, viewPos);
			if (modelPos.IsPos(-1, -1)) {
				int currentRowCount = m_ladderViewModel.GetLadderBlockRowCount(blockId);
				// When earlier edits shrank the block, the view row is moved up by the lost rows
				// and tried again. For example, rowCount 5, currentRowCount 3 and view row 4 retry
				// at row 2.
				if (rowCount > currentRowCount) {
					modelPos = ConvertToModelPosition(blockId, new GridPos(viewPos.Col, viewPos.Row - (rowCount - currentRowCount)));
					if (modelPos.IsPos(-1, -1)) {
						return false;
					}
				} else {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// モデル位置のセルを横線に置き換える、または要素を削除する
		/// </summary>
		private void ReplaceHLineORDeleteElement(Id blockID, GridPos modelPos) {
			LadderCellBase cell = m_ladderViewModel.LadderModel.GetCell(blockID, modelPos);
			if (cell is ElementCell && ((ElementCell)cell).Element != null && ((ElementCell)cell).Element.IsCoil) {
				DeleteCoilCells(blockID, modelPos, false);
			} else if (cell is SrcCell || cell is DstCell || cell is PointerCell) {
				m_ladderViewModel.LadderModel.DeleteCell(blockID, modelPos, true);
			} else if (cell is IstCell) {
				// An IstCell first clears every cell to its right on the same row, from column
				// TotalColCount minus the pointer column size down to modelPos.Col+1, then clears
				// itself.
				for (int col = TotalColCount - GridModelCommon.PointerGridGeometry.ColSize; modelPos.Col < col; col--) {
					m_ladderViewModel.LadderModel.DeleteCell(blockID, new GridPos(col, modelPos.Row), false);
				}
				m_ladderViewModel.LadderModel.DeleteCell(blockID, modelPos, true);
			} else {
				if (cell is BlankCell || cell is HLineCell || cell is ArgumentCell || cell is HiddenCell) {
					// Cells that already are lines, blanks, arguments or hidden cells return
					// before the translated flag is cleared, so the block stays unchanged.
					return;
				}
				if (cell is CommandCell) {
					CommandCell commandCell = (CommandCell)cell;
					// A command and its arguments all become horizontal lines: ArgumentCount 2
					// writes modelPos.Diff(0,0), Diff(1,0) and Diff(2,0), three cells in all.
					for (int i = 0; i <= commandCell.ArgumentCount; i++) {
						m_ladderViewModel.LadderModel.SetCell(blockID, modelPos.Diff(i, 0), new HLineCell(), true);
					}
				} else {
					m_ladderViewModel.LadderModel.SetCell(blockID, modelPos, new HLineCell(), true);
				}
			}
			m_ladderViewModel.LadderModel.SetTranslatedBlock(blockID, false);
		}

		/// <summary>
		/// 指定されたビュー位置の要素を削除する
		/// </summary>
		internal void DeleteElements(Tuple<Id, List<GridPos>> blockData, bool rangeSel = false, bool duCut = false) {
			int rowCount = m_ladderViewModel.GetLadderBlockRowCount(blockData.Item1);
			List<int> skipRows = new List<int>();
			foreach (GridPos viewPos in blockData.Item2.OrderByDescending(val => val.Col).OrderByDescending(val => val.Row)) {
				ViewCell viewCell = m_ladderViewModel.GetCell(blockData.Item1, viewPos);
				// All selected cells are checked before any is deleted, so an uneditable broken
				// cell throws before anything has changed.
				if (viewCell.IsUnEditable && viewCell.IsBroken) {
					throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
				}
			}
			foreach (GridPos viewPos in blockData.Item2.OrderByDescending(val => val.Col).OrderByDescending(val => val.Row)) {
				if (skipRows.Contains(viewPos.Row)) {
					continue;
				}
				if (IsNoteViewCell(blockData.Item1, viewPos, false)) {
					// The row is recorded after its note cell is found, so later positions on the
					// same row are skipped while this one is still deleted.
					skipRows.Add(viewPos.Row);
				}
				if (DeleteSpecifiedViewCell(blockData.Item1, viewPos)) {
					continue;
				}
				if (DeletePouViewCell(blockData.Item1, viewPos)) {
					// A POU view cell deletion ends the whole loop, and any positions still left
					// in the order are not processed.
					return;
				}
				// When a coil has a note on the row above, that row is skipped so the note is not
				// handled a second time.
				if (IsCoilsViewCell(blockData.Item1, viewPos) && IsNoteViewCell(blockData.Item1, new GridPos(viewPos.Col, viewPos.Row - 1), false)) {
					skipRows.Add(viewPos.Row - 1);
				}
				GridPos modelPos = null;
				if (GetAvailableModelPos(blockData.Item1, viewPos, rowCount, out modelPos)) {
					DeleteElement(blockData.Item1, modelPos, rangeSel, duCut);
				}
			}
		}

		/// <summary>
		/// モデル位置の要素を削除する
		/// </summary>
		internal void DeleteElement(Id blockID, GridPos modelPos, bool rangeSel = false, bool duCut = false) {
			LadderCellBase cell = m_ladderViewModel.LadderModel.GetCell(blockID, modelPos);
			if (cell is CommandCell || cell is ArgumentCell) {
				// Command and argument cells that belong to a coil are removed together through
				// DeleteCoilCells, which skips the rest of this method.
				if (((ElementCell)cell).Element != null && ((ElementCell)cell).Element.IsCoil) {
					DeleteCoilCells(blockID, modelPos, false);
					m_ladderViewModel.LadderModel.SetTranslatedBlock(blockID, false);
					return;
				}
			}
			if (cell is HiddenCell) {
				return;
			}
			if (cell is IstCell) {
				for (int col = TotalColCount - GridModelCommon.PointerGridGeometry.ColSize; modelPos.Col < col; col--) {
					m_ladderViewModel.LadderModel.DeleteCell(blockID, new GridPos(col, modelPos.Row), false);
				}
			}
			m_ladderViewModel.LadderModel.DeleteCell(blockID, modelPos, false);
			// The type is compared exactly, so only an InsertModeLadderModeler instance, and not a
			// subclass, fills the gap with a line. Range selection and the duCut path never fill
			// it.
			if (typeof(InsertModeLadderModeler) == GetType() && !rangeSel && !duCut) {
				WriteHLineForInsertModeDel(blockID, modelPos, cell);
			}
			m_ladderViewModel.LadderModel.SetIndexScript(blockID);
			// After a range or duCut delete, a vertical line that still touches the emptied
			// position gets SetConnected called on it.
			if (rangeSel || duCut) {
				if (m_ladderViewModel.LadderModel.IsVLineConnected(blockID, modelPos)) {
					SetConnected(blockID, modelPos, false, false);
				}
			}
			m_ladderViewModel.LadderModel.SetTranslatedBlock(blockID, false);
		}

		/// <summary>
		/// 挿入モードでの削除後に横線を書き込む
		/// </summary>
		internal void WriteHLineForInsertModeDel(Id blockID, GridPos modelPos, LadderCellBase ladderCell) {
			// ladderCell is the cell as it was before deletion. These kinds leave no gap to fill,
			// so nothing is written.
			if (IsCoilsCell(ladderCell) || ladderCell is IstCell || ladderCell is SrcCell || ladderCell is DstCell
				|| ladderCell is BlankCell || ladderCell is ArgumentCell || ladderCell is PointerCell) {
				return;
			}
			if (ladderCell is CommandCell) {
				for (int i = 0; i <= ((CommandCell)ladderCell).ArgumentCount; i++) {
					m_ladderViewModel.LadderModel.SetCell(blockID, modelPos.Diff(i, 0), new HLineCell(), false);
				}
				return;
			}
			m_ladderViewModel.LadderModel.SetCell(blockID, modelPos, new HLineCell(), false);
		}

		/// <summary>
		/// 行を挿入する
		/// </summary>
		internal virtual Id InsertRows(Id blockID, int viewRow, int rowCount, int iContinueCount = -1) {
			// The model is adjusted first unless the insert is at view row 0 of a block that is
			// already translated.
			if (viewRow != 0 || !m_ladderViewModel.LadderModel.GetLadderBlock(blockID).Translated) {
				AdjustmentModel(m_ladderViewModel, blockID, (GridPos)null, false, false);
			}
			if (IsMCConnectRow(blockID, viewRow)) {
				// An MC connect row cannot take new rows, so the insert moves to row 0 of the next
				// block of any type except NOP.
				blockID = m_ladderViewModel.LadderModel.GetNextBlockId(blockID, GridModelCommon.BlockType.ALL & ~GridModelCommon.BlockType.NOP);
				viewRow = 0;
			}
			if (!CanInsertRow(blockID, viewRow)) {
				// Only the first new block gets the continue flag, and only when iContinueCount is
				// above 1. remainCount counts down from rowCount+1, so rowCount 3 passes 4, 3 and
				// then 2.
				bool isContinue = 1 < iContinueCount;
				int remainCount = rowCount + 1;
				for (int i = 0; rowCount > i; i++) {
					// Each new block is placed after the block returned by the previous call,
					// which chains them in order. The last one becomes the return value.
					blockID = InsertCircuitBlock(blockID, 1, remainCount, iContinueCount, isContinue);
					isContinue = false;
					remainCount--;
				}
			} else {
				if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID)) {
					InsertRowsToPouBlock(blockID, viewRow, rowCount);
				} else {
					InsertRowsToCircuitBlock(blockID, viewRow, rowCount);
				}
				m_ladderViewModel.LadderModel.SetIndexScript(blockID);
			}
			// Returns the block that received the rows, which can differ from the blockID passed
			// in.
			return blockID;
		}

		/// <summary>
		/// 行を削除する
		/// </summary>
		internal virtual List<Id> DeleteRows(List<Tuple<Id, List<int>>> deleteRowInfo) {
			List<Id> deletedBlockIds = new List<Id>();
			if (!CanDeleteRows(deleteRowInfo)) {
				return deletedBlockIds;
			}
			Dictionary<Id, bool> bindCandidateBlockList = new Dictionary<Id, bool>();
			bool hasNote = false;
			// Start and EndDeleteLadderBlock are always paired through the finally block, even
			// when a deletion throws.
			m_ladderViewModel.StartDeleteLadderBlock();
			try {
				foreach (Tuple<Id, List<int>> rowInfo in deleteRowInfo) {
					Id blockId = rowInfo.Item1;
					AdjustmentModel(m_ladderViewModel, blockId, false, (GridPos)null, false, false);
					CreateBindCandidateBlockList(blockId, ref bindCandidateBlockList);
					// A POU composite block with every row selected is deleted as a whole group
					// rather than row by row.
					if (m_ladderViewModel.LadderModel.GetLadderBlock(rowInfo.Item1) is PouCompositeGrid && m_ladderViewModel.GetLadderBlockRowCount(rowInfo.Item1) == rowInfo.Item2.Count) {
						deletedBlockIds.AddRange(DeleteLadderBlockForGroup(blockId));
						continue;
					}
					List<int> skipRows = new List<int>();
					bool hasPIStatement = false;
					GridPos firstViewPos = new GridPos(GridModelCommon.PointerGridGeometry.ColSize + 1, rowInfo.Item2.OrderBy(val => val).First());
					// The first model row is read before any row is removed, because deletions
					// shift the rows. The check below uses it to learn whether the block's top row
					// was deleted.
					int firstModelRow = m_ladderViewModel.ConvertToModelPos(blockId, firstViewPos).Row;
					// Rows are deleted bottom first, so removing a row does not shift the rows
					// still waiting above it.
					foreach (int viewRow in rowInfo.Item2.OrderByDescending(val => val)) {
						if (skipRows.Contains(viewRow)) {
							continue;
						}
						// When a PI statement was found above an earlier row, view row 0 is kept.
						if (hasPIStatement && viewRow == 0) {
							continue;
						}
						if (DeleteCommentViewCell(blockId, viewRow) || IsMCConnectRow(blockId, viewRow)) {
							continue;
						}
						GridPos modelPos;
						if (viewRow != 0) {
							// A note on the row above is marked skipped. The PI statement lookup
							// then starts one row higher, above that note.
							GridPos notePos = CommentCellOperator.GetNoteViewPos(blockId, viewRow - 1, m_ladderViewModel, TotalColCount);
							if (notePos != null) {
								skipRows.Add(viewRow - 1);
								hasNote = true;
							}
							GridPos piStatementPos;
							if (hasNote) {
								piStatementPos = CommentCellOperator.GetPIStatementViewPos(blockId, viewRow - 2, m_ladderViewModel);
							} else {
								piStatementPos = CommentCellOperator.GetPIStatementViewPos(blockId, viewRow - 1, m_ladderViewModel);
							}
							if (piStatementPos != null) {
								hasPIStatement = true;
							}
							hasNote = false;
						}
						modelPos = GetCreateCircuitCellPos(blockId, new GridPos(GridModelCommon.PointerGridGeometry.ColSize + 1, viewRow), false, 0, true);
						DeleteRow(m_ladderViewModel.LadderModel, blockId, modelPos.Row, false);
					}
					// If deletion emptied the block, the block is removed. If not, and its first
					// model row was deleted, its statements are deleted and the vertical lines are
					// optimized against the statement block.
					if (m_ladderViewModel.LadderModel.IsLoadedBlock(blockId) && m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockId) == 0) {
						deletedBlockIds.AddRange(DeleteLadderBlockForGroup(blockId));
					} else if (firstModelRow == 0) {
						Id statementBlockId = DeleteStatements(blockId);
						deletedBlockIds.Add(statementBlockId);
						OptimizeVLine(blockId, statementBlockId);
					}
					if (m_ladderViewModel.LadderModel.IsLoadedBlock(blockId) && m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockId) != 0) {
						m_ladderViewModel.LadderModel.SetIndexScript(blockId);
					}
				}
				m_ladderViewModel.CallDeleteSectionStatementsEvent();
			} finally {
				m_ladderViewModel.EndDeleteLadderBlock();
			}
			// Joining runs after EndDeleteLadderBlock, using the candidates gathered from every
			// block in the deletion.
			deletedBlockIds.AddRange(BindMultiCircuitBlockForWrap(bindCandidateBlockList));
			return deletedBlockIds;
		}

		/// <summary>
		/// 折り返し結合の候補ブロックリストを作成する
		/// </summary>
		internal void CreateBindCandidateBlockList(Id blockID, ref Dictionary<Id, bool> bindCandidateBlockList) {
			// A block being deleted is always false, which means it is never a join base. This
			// holds even when an earlier block's pass had set it to true as its predecessor.
			bindCandidateBlockList[blockID] = false;
			Id previousBlockId = GetPreviousBindBlockId(blockID);
			if (previousBlockId == null) {
				return;
			}
			if (!bindCandidateBlockList.ContainsKey(previousBlockId)) {
				// ContainsKey keeps a predecessor that is itself in the deletion list at false.
				bindCandidateBlockList[previousBlockId] = true;
			}
		}

		/// <summary>
		/// 結合対象となる前の回路ブロックIDを取得する
		/// </summary>
		private Id GetPreviousBindBlockId(Id blockID) {
			Id previousBlockId = null;
			List<Id> previousBlockIds = m_ladderViewModel.LadderModel.GetPreviousBlockIdList(blockID, GridModelCommon.BlockType.CIRCUIT);
			if (previousBlockIds == null) {
				return previousBlockId;
			}
			// Blank circuit blocks, which have no circuit and no pointer, are skipped. The first
			// non-blank or non-circuit block is returned. If all are blank, the last block in the
			// list is returned. A null list gives null.
			for (int i = 0; i < previousBlockIds.Count; i++) {
				previousBlockId = previousBlockIds[i];
				LadderBlockGrid block = GetLadderBlockForBindWrap(previousBlockId);
				if (!(block is CircuitBlockGrid) || (block as CircuitBlockGrid).HasCircuit() || (block as CircuitBlockGrid).HasPointer()) {
					break;
				}
			}
			return previousBlockId;
		}

		/// <summary>
		/// 候補ブロックの折り返しを上下方向に結合する
		/// </summary>
		internal List<Id> BindMultiCircuitBlockForWrap(Dictionary<Id, bool> bindCandidateBlockList) {
			List<Id> deletedBlockIds = new List<Id>();
			foreach (KeyValuePair<Id, bool> candidate in bindCandidateBlockList) {
				// Each true candidate not already joined into another block is joined downward
				// first, then upward.
				if (candidate.Value && !deletedBlockIds.Contains(candidate.Key)) {
					List<Id> deleteBlockIdList = null;
					BindWrapBlocks(candidate.Key, out deleteBlockIdList, ConnectDirection.Down);
					deletedBlockIds.AddRange(deleteBlockIdList);
					deleteBlockIdList = null;
					BindWrapBlocks(candidate.Key, out deleteBlockIdList, ConnectDirection.Up);
					deletedBlockIds.AddRange(deleteBlockIdList);
				}
			}
			return deletedBlockIds;
		}

		/// <summary>
		/// 折り返されたブロックを結合する
		/// </summary>
		internal bool BindWrapBlocks(Id baseBlockId, out List<Id> deleteBlockIdList, ConnectDirection connect) {
			deleteBlockIdList = new List<Id>();
			HashSet<Id> nopBlockHashSet = new HashSet<Id>();
			List<Id> blankBlockList = new List<Id>();
			Id nextBlockId = baseBlockId;
			// nextBlockId moves along the given direction past blank blocks and type 8 blocks, and
			// is reset to the base after each join.
			while (IsNextCircuitBlockGrid(ref nextBlockId, ref blankBlockList, ref nopBlockHashSet, connect)) {
				LadderModeler.BindWrapResult result = BindWrapBlockCoreProccess(baseBlockId, nextBlockId, blankBlockList, connect);
				if (LadderModeler.BindWrapResult.Success == result) {
					deleteBlockIdList.Add(nextBlockId);
					deleteBlockIdList.AddRange(blankBlockList);
					blankBlockList.Clear();
					// After a join, the search starts again from the base, because the blocks next
					// to it have changed.
					nextBlockId = baseBlockId;
				} else {
					if (LadderModeler.BindWrapResult.Hold != result) {
						break;
					}
					// On Hold, the unmatched block is kept with the blanks. If a later block
					// matches, it is joined into the base together with the blanks.
					blankBlockList.Add(nextBlockId);
				}
			}
			// Type 8 blocks passed on the way are deleted only when at least one join succeeded.
			// They are collected over every pass of the loop.
			if (deleteBlockIdList.Count != 0) {
				foreach (Id nopBlockId in nopBlockHashSet) {
					m_ladderViewModel.DeleteLadderBlock(nopBlockId, true);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// 次の回路ブロックが存在するか判定する
		/// </summary>
		private bool IsNextCircuitBlockGrid(ref Id nextBlockId, ref List<Id> blankBlockList, ref HashSet<Id> nopBlockHashSet, ConnectDirection connect) {
			Tuple<Id, int> blockInfo = null;
			if (connect == ConnectDirection.Down) {
				blockInfo = m_ladderViewModel.LadderModel.GetNextBlockIdAndType(nextBlockId, GridModelCommon.BlockType.ALL);
			} else {
				blockInfo = m_ladderViewModel.LadderModel.GetPreviousBlockIdAndType(nextBlockId, GridModelCommon.BlockType.ALL);
			}
			if (blockInfo == null) {
				return false;
			}
			nextBlockId = blockInfo.Item1;
			// Type value 1 with a blank circuit grid is recorded and skipped by recursion. Any
			// other block of type 1 stops the search as a join candidate.
			if (1 == blockInfo.Item2) {
				LadderBlockGrid block = GetLadderBlockForBindWrap(nextBlockId);
				if (block is CircuitBlockGrid && !(block as CircuitBlockGrid).HasCircuit() && !(block as CircuitBlockGrid).HasPointer()) {
					blankBlockList.Add(nextBlockId);
					return IsNextCircuitBlockGrid(ref nextBlockId, ref blankBlockList, ref nopBlockHashSet, connect);
				}
				return true;
			}
			if (8 == blockInfo.Item2) {
				nopBlockHashSet.Add(nextBlockId);
				return IsNextCircuitBlockGrid(ref nextBlockId, ref blankBlockList, ref nopBlockHashSet, connect);
			}
			// Any other block type ends the search with no candidate.
			return false;
		}

		/// <summary>
		/// 折り返しブロックの結合処理本体
		/// </summary>
		private LadderModeler.BindWrapResult BindWrapBlockCoreProccess(Id baseBlockId, Id joinBlockId, List<Id> blankBlockList, ConnectDirection connect) {
			LadderBlockGrid baseBlock = GetLadderBlockForBindWrap(baseBlockId);
			List<int> baseOutWraps, baseInWraps;
			FindPartWrapCell(baseBlock, out baseOutWraps, out baseInWraps);
			// A block with no wrap cells of either kind cannot be joined, so Fail stops
			// BindWrapBlocks completely.
			if (baseOutWraps.Count == 0 && baseInWraps.Count == 0) {
				return LadderModeler.BindWrapResult.Fail;
			}
			LadderBlockGrid joinBlock = GetLadderBlockForBindWrap(joinBlockId);
			List<int> joinOutWraps, joinInWraps;
			FindPartWrapCell(joinBlock, out joinOutWraps, out joinInWraps);
			if (joinOutWraps.Count == 0 && joinInWraps.Count == 0) {
				return LadderModeler.BindWrapResult.Fail;
			}
			// Downward, the base's outgoing wraps must match the joined block's incoming wraps.
			// Upward, the base's incoming wraps must match its outgoing wraps. A mismatch returns
			// Hold, so the search goes on.
			if (ConnectDirection.Down == connect) {
				if (!IsMatchWrapNumber(baseOutWraps, joinInWraps)) {
					return LadderModeler.BindWrapResult.Hold;
				}
			} else if (!IsMatchWrapNumber(baseInWraps, joinOutWraps)) {
				return LadderModeler.BindWrapResult.Hold;
			}
			// Blank blocks between the two are joined into the base first, then the matched block.
			foreach (Id blankBlockId in blankBlockList) {
				m_ladderViewModel.BindLadderBlockForWrap(baseBlockId, blankBlockId, connect);
			}
			m_ladderViewModel.BindLadderBlockForWrap(baseBlockId, joinBlockId, connect);
			return LadderModeler.BindWrapResult.Success;
		}
	}
}
