/*
 * Keeps the monitor values shown on ladder view cells across a rebuild of the grid. Before the
 * rebuild, view cells and contact/coil bits are recorded per block id and grid position. After it,
 * stored values are copied into new cells of the same kind wherever those cells are still empty.
 * Two fields hold this state: m_monitorValueBackup (block → position → view cell) and
 * m_contactCoilMonValueBackup (block → position → bit). SetMonViewCellBackup has to run before
 * RestoreMonValue or HasMonitorValueDiff can find anything, and ClearMonitorValueBackup resets
 * both. The file also builds the cells of a dummy block, copies MC/MCR variable names from the
 * view into the model, and forwards range queries to m_ladderModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel {
	/// <summary>
	/// グリッド位置変換クラス。
	/// </summary>
	public partial class GridPosConverter {

		/// <summary>
		/// エディタのモデル行のタイプ
		/// </summary>
		private enum RowType {
			/// <summary>
			/// The values are cast to int and used as row numbers; CircuitRow is 0, so every cell
			/// of a dummy block is placed on row 0.
			/// </summary>
			CircuitRow,    // 回路行
			PIStatementRow,// PI行
			NoteRow,       // ノート行
			MCLineRow,     // MCレンジ線行
			UnknownRow,    // 不明行
		}

		/// <summary>
		/// ダミーブロック専用のセルをグリッドに準備します。
		/// </summary>
		/// <param name="transList">セル登録用リスト</param>
		/// <param name="ladderBlock">ブロック情報</param>
		/// <param name="modelRow">モデルデータの行位置</param>
		private void CreateTransListForDummyBlock(List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> transList, LadderBlockGrid ladderBlock, int modelRow) {
            // This counter numbers the cells that have a model counterpart. The pointer cell gets
            // 0, and each blank column then takes the next value: 1, 2, 3 and so on.
            int viewRow = 0;
            // The icon, fold and step-number cells get (-1, -1) as their second position and do
            // not advance the counter, so they carry no counted position.
            transList.Add(Tuple.Create(
                new GridPos(GridModelCommon.PointerGridGeometry.IconCol, (int)RowType.CircuitRow),
                new GridPos(-1, -1),
                this.CreateViewCellInstance(new Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell.IconCell())));
            transList.Add(Tuple.Create(
                new GridPos(GridModelCommon.PointerGridGeometry.FoldCol, (int)RowType.CircuitRow),
                new GridPos(-1, -1),
                this.CreateViewCellInstance(new Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell.FoldCell())));
            transList.Add(Tuple.Create(
                new GridPos(GridModelCommon.PointerGridGeometry.PointerCol, (int)RowType.CircuitRow),
                new GridPos(viewRow, modelRow),
                this.CreateViewCellInstance(new Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.PointerCell(new Pointer(null)))));
            viewRow++;
            // The step-number cell is built from the block's Id, so the dummy block shows its
            // identifier in that column.
            transList.Add(Tuple.Create(
                new GridPos(GridModelCommon.PointerGridGeometry.StepNoCol, (int)RowType.CircuitRow),
                new GridPos(-1, -1),
                this.CreateViewCellInstance(new Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell.StepNoCell(ladderBlock.Id))));
            // One blank cell is added for each column from StepNoCol + 1 up to
            // ViewColsWidth.Length − 1. For example, if the length is StepNoCol + 4, three blank
            // cells are added, numbered 1, 2 and 3.
            for (int viewCol = GridModelCommon.PointerGridGeometry.StepNoCol + 1; viewCol < this.ViewColsWidth.Length; viewCol++) {
                transList.Add(Tuple.Create(
                    new GridPos(viewCol, (int)RowType.CircuitRow),
                    new GridPos(viewRow, modelRow),
                    this.CreateViewCellInstance(new Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.BlankCell())));
                viewRow++;
            }
        }

		/// <summary>
		/// モニタ表示セルをバックアップに登録
		/// </summary>
		internal void SetMonViewCellBackup(Dictionary<Id, List<Tuple<GridPos, LadderViewCell.ViewCell, ushort[]>>> viewLadderBlockDictionary) {

			// Both dictionaries are created lazily on the first call, so later code can index them
			// without null checks.
			if (m_contactCoilMonValueBackup == null) {
				m_contactCoilMonValueBackup = new Dictionary<Id, Dictionary<GridPos, bool>>();
			}

			if (m_monitorValueBackup == null) {
				m_monitorValueBackup = new Dictionary<Id, Dictionary<GridPos, ViewCell>>();
			}

			//再作成前のセルと再作成後のセルのViewCellの差異をチェック
			foreach (Id blockId in m_monitorValueBackup.Keys) {

				//ブロックは存在するか
				if (!viewLadderBlockDictionary.ContainsKey(blockId)) {
					// Blocks missing from the new dictionary will never be restored, so their old
					// cells have their monitor properties reset to defaults before the backup is
					// dropped. Cells of blocks that still exist keep their values.
					foreach (KeyValuePair<GridPos, ViewCell> kvp in m_monitorValueBackup[blockId]) {

						//IMonitorViewCellのプロパティを初期値に戻す。
						if (kvp.Value is IMonitorViewCell) {
							(kvp.Value as IMonitorViewCell).MonitorValue = null;
							(kvp.Value as IMonitorViewCell).MonitorValueSub = null;
							// Argument cells also show an operator result, which is reset together
							// with the monitor values.
							if (kvp.Value is ArgumentViewCell) {
								(kvp.Value as ArgumentViewCell).OperatorResult = false;
							}
						}
						else if (kvp.Value is FunctionBlockViewCell) {
							// This branch is reached only when the cell is not an
							// IMonitorViewCell, because the checks are an else-if chain.
							FunctionBlockViewCell fbViewCell = (kvp.Value as FunctionBlockViewCell);
							fbViewCell.InputMonValueList = null;
							fbViewCell.OutputMonValueList = null;
							fbViewCell.PublicVarsMonValueList = null;
						}
						else if (kvp.Value is CommandViewCell) {
							(kvp.Value as CommandViewCell).OperatorResult = false;
						}
					}
				}
			}
			// Clearing happens after the loop, because changing a dictionary while enumerating its
			// keys would throw. After this point the backup reflects only the incoming dictionary.
			m_contactCoilMonValueBackup.Clear();
			m_monitorValueBackup.Clear();

			#region アドレス系
			foreach (KeyValuePair<Id, List<Tuple<GridPos, ViewCell, ushort[]>>> kvp in viewLadderBlockDictionary) {
				Id blockId = kvp.Key;

				if (!m_monitorValueBackup.ContainsKey(blockId)) {
					m_monitorValueBackup.Add(blockId, new Dictionary<GridPos, ViewCell>());
				}

				foreach (Tuple<GridPos, ViewCell, ushort[]> tuple in kvp.Value) {
					GridPos gridPos = tuple.Item1;
					// The raw word array of each cell is turned into a single bit through
					// BitDeviceValue.
					BitDeviceValue bit = new BitDeviceValue(tuple.Item3);
					bool nowValue = bit.Data;
					//ブロック内にモニタ値のバックアップが無ければ新たに登録
					if (!m_monitorValueBackup[blockId].ContainsKey(gridPos)) {
						// Only the first tuple for a given position in a block is stored. Later
						// tuples with the same position are skipped, which also keeps the Add in
						// SetContactMonValueBackup from meeting a duplicate key.
						ViewCell viewCell = tuple.Item2;
						m_monitorValueBackup[blockId].Add(gridPos, viewCell);
						// The bit is recorded only when the cell is a SingleCellElementViewCell;
						// SetContactMonValueBackup ignores other cells.
						this.SetContactMonValueBackup(blockId, gridPos, viewCell, nowValue);
					}
				}
			}
			#endregion
		}

		/// <summary>
		/// 保存しておいたモニタ値をViewCellに戻します。
		/// </summary>
		internal void RestoreMonValue(Dictionary<Id, List<Tuple<GridPos, LadderViewCell.ViewCell>>> monitorableCells) {
			// The backup is null before the first SetMonViewCellBackup call and after
			// ClearMonitorValueBackup.
			if (m_monitorValueBackup == null) {
				//モニタ値が復元できない状態なので、何もしない。
				return;
			}

			// Every cell is passed to both restorers. Each one returns early for cell types it
			// does not handle, so a cell is changed only by the matching one.
			foreach (KeyValuePair<Id, List<Tuple<GridPos, ViewCell>>> kvp in monitorableCells) {
				foreach (Tuple<GridPos, ViewCell> tuple in kvp.Value) {
					/*------------MonitorValue設定------------*/
					//各Cellスキャン
					RestoreMonValueCell(kvp.Key, tuple.Item1, tuple.Item2);
					//POUStepNumber
					RestoreMonValueCellPou(kvp.Key, tuple.Item1, tuple.Item2);
				}
			}
		}

		/// <summary>
		/// 各Cellスキャン
		/// </summary>
		private void RestoreMonValueCell(Id blockId, GridPos gridPos, ViewCell viewCell) {

			// Only monitor cells and command cells carry values that this path restores.
			if (!(viewCell is IMonitorViewCell) && !(viewCell is CommandViewCell)) {
				return;
			}

			// A block or position with no stored cell has nothing to restore, so the new cell
			// keeps its own state.
			if (m_monitorValueBackup == null || !m_monitorValueBackup.ContainsKey(blockId) || (!m_monitorValueBackup[blockId].ContainsKey(gridPos))) {
				return;
			}

			// The runtime types must match exactly. A position now holding a different kind of
			// cell gets no stale value.
			if (m_monitorValueBackup[blockId][gridPos].GetType() != viewCell.GetType()) { return; }

			if (m_monitorValueBackup[blockId][gridPos] is IMonitorViewCell) {

				// The stored entry is replaced by the new cell only when a value was copied.
				// Otherwise it keeps pointing at the old cell.
				if (this.RestoreMonValueCell(m_monitorValueBackup[blockId][gridPos], viewCell)) {
					//ViewCell差し替えを反映する
					m_monitorValueBackup[blockId][gridPos] = viewCell;
				}
			} else if (m_monitorValueBackup[blockId][gridPos] is CommandViewCell) {

				if (!(viewCell is CommandViewCell)) { return; }

				CommandViewCell nowCellTag = viewCell as CommandViewCell;
				CommandViewCell backupCellTag = m_monitorValueBackup[blockId][gridPos] as CommandViewCell;

				// The command result is copied without any condition, and the stored entry then
				// tracks the new cell so later resets reach it.
				nowCellTag.OperatorResult = backupCellTag.OperatorResult;

				//ViewCell差し替え
				m_monitorValueBackup[blockId][gridPos] = viewCell;
			}
		}

		/// <summary>
		/// 各Cellスキャン
		/// </summary>
		private Boolean RestoreMonValueCell(ViewCell backupViewCell, ViewCell targetViewCell) {

			// The only caller has already checked that both cells share a runtime type, so when
			// the backup is an ArgumentViewCell the target cast below is not null.
			IMonitorViewCell targetMonViewCell = targetViewCell as IMonitorViewCell;

			Boolean addFlag = false;

			if (targetMonViewCell == null) {
				return false;
			}

			if (backupViewCell is ArgumentViewCell) {
				ArgumentViewCell targetArgmentViewCell = targetViewCell as ArgumentViewCell;
				ArgumentViewCell backupViewCellTmp = backupViewCell as ArgumentViewCell;
				// The operator result is copied even when the target already has a monitor value.
				targetArgmentViewCell.OperatorResult = backupViewCellTmp.OperatorResult;
			}

			// A target that already holds a monitor value keeps it. Only an empty target takes the
			// stored value, and only then does the method return true.
			if (targetMonViewCell.MonitorValue == null) {
				IMonitorViewCell backupMonViewCell = backupViewCell as IMonitorViewCell;

				targetMonViewCell.MonitorValue = backupMonViewCell.MonitorValue;
				addFlag = true;
			}

			return addFlag;
		}

		/// <summary>
		/// 各Cellスキャン
		/// </summary>
		private void RestoreMonValueCellPou(Id blockId, GridPos gridPos, ViewCell viewCell) {

            // Only function-block cells carry the input, output and public-variable value lists.
            if (!(viewCell is FunctionBlockViewCell)) {
                return;
            }

            FunctionBlockViewCell nowCellTag = viewCell as FunctionBlockViewCell;

            // The stored cell only needs to be some FunctionBlockViewCell, not the exact same
            // runtime type as the new cell.
            if (m_monitorValueBackup != null && m_monitorValueBackup.ContainsKey(blockId) && (m_monitorValueBackup[blockId].ContainsKey(gridPos)) && m_monitorValueBackup[blockId][gridPos] is FunctionBlockViewCell) {
                FunctionBlockViewCell backupCellTag = m_monitorValueBackup[blockId][gridPos] as FunctionBlockViewCell;

                // Each list is filled from the backup only when the new cell's list is null. The
                // stored entry is then pointed at the new cell.
                if (nowCellTag.InputMonValueList == null) nowCellTag.InputMonValueList = backupCellTag.InputMonValueList;
                if (nowCellTag.OutputMonValueList == null) nowCellTag.OutputMonValueList = backupCellTag.OutputMonValueList;
                if (nowCellTag.PublicVarsMonValueList == null) nowCellTag.PublicVarsMonValueList = backupCellTag.PublicVarsMonValueList;

                //ViewCell差し替え
                m_monitorValueBackup[blockId][gridPos] = nowCellTag;
            }
           
		}

		/// <summary>
		/// モニタ値をクリア
		/// </summary>
		internal void ClearMonitorValueBackup() {
			// Contact bits are emptied, but the dictionary itself is kept.
			// SetContactMonValueBackup therefore still finds it non-null after a clear.
			if (m_contactCoilMonValueBackup != null) {
				m_contactCoilMonValueBackup.Clear();
			}

			// モニタ値履歴が有る場合はデフォルトに戻す
			if (m_monitorValueBackup == null) return;
			{
				// Every stored cell in every block is reset, using the same defaults as
				// SetMonViewCellBackup applies to removed blocks.
				foreach (KeyValuePair<Id, Dictionary<GridPos, ViewCell>> kvp1 in m_monitorValueBackup) {
					foreach (KeyValuePair<GridPos, ViewCell> kvp2 in kvp1.Value) {
						if (kvp2.Value is IMonitorViewCell) {
							(kvp2.Value as IMonitorViewCell).MonitorValue = null;
							(kvp2.Value as IMonitorViewCell).MonitorValueSub = null;
							if (kvp2.Value is ArgumentViewCell) {
								(kvp2.Value as ArgumentViewCell).OperatorResult = false;
							}
						}
						else if (kvp2.Value is FunctionBlockViewCell) {
							FunctionBlockViewCell fbViewCell = (kvp2.Value as FunctionBlockViewCell);
							fbViewCell.InputMonValueList = null;
							fbViewCell.OutputMonValueList = null;
							fbViewCell.PublicVarsMonValueList = null;
						}
						else if (kvp2.Value is CommandViewCell) {
							(kvp2.Value as CommandViewCell).OperatorResult = false;
						}
					}
				}
			}
			// Setting the backup to null makes RestoreMonValue do nothing until
			// SetMonViewCellBackup rebuilds it.
			m_monitorValueBackup = null;
		}

		/// <summary>
		/// モニタ値に差異があるかどうか判定
		/// </summary>
		internal Boolean HasMonitorValueDiff(Tuple<Id, GridPos, ViewCell> tpl, Boolean nowValue) {

			// A null tuple is treated as a caller error and throws instead of returning a result.
			if (tpl == null) {
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			//初期化
			Boolean backupValue = false;

			// 確認するブロックにコンタクトがあるか
			if (m_contactCoilMonValueBackup != null && m_contactCoilMonValueBackup.ContainsKey(tpl.Item1) && m_contactCoilMonValueBackup[tpl.Item1].ContainsKey(tpl.Item2)) {

				// バックアップがある場合はその値を取っておく
				backupValue = m_contactCoilMonValueBackup[tpl.Item1][tpl.Item2];
			}

			// A position with no stored bit counts as false. So nowValue true gives a difference,
			// and nowValue false gives none.
			return (!(nowValue == backupValue));
		}

		/// <summary>
		/// 接点・コイルのモニタ値をバックアップに登録
		/// </summary>
		internal void SetContactMonValueBackup(Id blockId, GridPos gridPos, ViewCell viewCell, Boolean monValue) {

			ViewCell targetViewCell = viewCell;

			// Only single-cell elements such as contacts and coils have a bit backup. Other cells
			// return here without touching the dictionary.
			if (!(targetViewCell is SingleCellElementViewCell)) { return; }

			// This assumes m_contactCoilMonValueBackup already exists, which holds once
			// SetMonViewCellBackup has run at least once.
			if (!m_contactCoilMonValueBackup.ContainsKey(blockId)) {
				m_contactCoilMonValueBackup.Add(blockId, new Dictionary<GridPos, Boolean>());
			}
			// Add throws if the position is already present, so each position may be registered
			// only once between clears.
			m_contactCoilMonValueBackup[blockId].Add(gridPos, monValue);
		}

		/// <summary>
		/// 印刷フラグを設定
		/// </summary>
		internal void SetPrintConfig(bool bIsPrint, Id idEndBlockId) {
			m_bIsPrint = bIsPrint;
			// The end-block id is kept only while printing; turning printing off sets it to null.
			m_idEndBlockIdOfPrint = bIsPrint ? idEndBlockId : null;
		}

		/// <summary>
		/// MCMCRレンジで表示される変数のモデル情報とビュー情報に差異がある場合、
		/// モデル・ビューのObjectIdを修正する。
		/// </summary>
		internal virtual void CorrectMcMcrInfo(
			MCMCRRange MCMCRInfo,
			List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> mcViewList,
			List<ViewCell> mcLastCellList) {

			// The two lists are parallel, with index i in one matching index i in the other. If
			// their lengths differ, nothing is changed.
			if (mcViewList.Count() != mcLastCellList.Count()) {
				return;
			}
			ArgumentViewCell nowCellOfViewCellNest = null;
			ArgumentViewCell nowCellOfViewCellName = null;
			// The first entry whose second position has the same row as the range start is used.
			// The nest comes from that view tuple and the name from the same index of the
			// last-cell list. If no row matches, both stay null and nothing is updated.
			for (int i = 0; i < mcViewList.Count(); i++) {
				if (MCMCRInfo.StartPos.Item2.Row == mcViewList[i].Item2.Row) {
					nowCellOfViewCellNest = mcViewList[i].Item3 as ArgumentViewCell;
					nowCellOfViewCellName = mcLastCellList[i] as ArgumentViewCell;
					break;
				}
			}

			bool updateNest = false;
			bool updateName = false;

			// Device operands are skipped. A model variable is replaced by the view's variable
			// only when the nest is a variable argument and the two names differ as strings.
			if (nowCellOfViewCellNest != null && !m_platformAdapter.IsDevice(nowCellOfViewCellNest.Variable)) {
				CircuitElementVariableArg nestVariable = MCMCRInfo.Nest as CircuitElementVariableArg;
				if (nestVariable != null) {
					string viewVariablename = nowCellOfViewCellNest.Variable.ToString();
					if (!nestVariable.Variable.ToString().Equals(viewVariablename)) {
						nestVariable.Variable = nowCellOfViewCellNest.Variable;
						updateNest = true;
					}
				}
			}
			if (nowCellOfViewCellName != null && !m_platformAdapter.IsDevice(nowCellOfViewCellName.Variable)) {
				CircuitElementVariableArg nameVariable = MCMCRInfo.Name as CircuitElementVariableArg;
				if (nameVariable != null) {
					string viewVariablename = nowCellOfViewCellName.Variable.ToString();
					if (!nameVariable.Variable.ToString().Equals(viewVariablename)) {
						nameVariable.Variable = nowCellOfViewCellName.Variable;
						updateName = true;
					}
				}
			}
			// The MC label is corrected whenever either name changed, but the MCR label only when
			// the nest changed. Nesting levels are then recalculated through the model.
			if (updateNest || updateName) {
				this.CorrectMCRangeLabel(MCMCRInfo, nowCellOfViewCellNest, nowCellOfViewCellName, updateNest, updateName);
				if (updateNest) {
					this.CorrectMCRRangeLabel(MCMCRInfo, nowCellOfViewCellNest);
				}
				this.UpdateMCMCRRange();
			}
		}

		/// <summary>
		/// ブロックの指定座標に対応するモデル上にMC命令が存在するかを確認する。
		/// </summary>
		/// <param name="ladderBlock">対象ブロック</param>
		/// <param name="viewPos">対象ブロック上の相対座標</param>
		/// <returns>判定結果</returns>
		internal virtual bool IsExistenceMC(LadderBlockGrid ladderBlock, GridPos viewPos) {
			// Like the other virtual members below, this hands the block id and position to
			// m_ladderModel and returns its answer unchanged.
			return m_ladderModel.IsExistenceMC(ladderBlock.Id, viewPos);
		}

		/// <summary>
		/// ブロックの指定座標に対応するモデル上にMCR命令が存在するかを確認する。
		/// </summary>
		/// <param name="ladderBlock">対象ブロック</param>
		/// <param name="viewPos">対象ブロック上の相対座標</param>
		/// <returns>判定結果</returns>
		internal virtual bool IsExistenceMCR(LadderBlockGrid ladderBlock, GridPos viewPos) {
			return m_ladderModel.IsExistenceMCR(ladderBlock.Id, viewPos);
		}

		/// <summary>
		/// MCレンジ情報のリストを補正します。
		/// </summary>
		/// <param name="blockId">レンジ情報を含むブロックのID</param>
		/// <param name="correctList">補正候補の位置情報リスト</param>
		internal virtual void CorrectMCRangeList(Id blockId, List<Tuple<GridPos, GridPos, ViewCell>> correctList, List<ViewCell> mcLastCellList) {
			m_ladderModel.CorrectMCRangeList(blockId, correctList, mcLastCellList);
		}

		/// <summary>
		/// MCMCRレンジ情報のリストを補正します。
		/// </summary>
		/// <param name="blockId">レンジ情報を含むブロックのID</param>
		/// <param name="correctList">補正候補の位置情報リスト</param>
		internal virtual void CorrectMCRRangeList(Id blockId, List<Tuple<GridPos, GridPos, ViewCell>> correctList) {
			m_ladderModel.CorrectMCRRangeList(blockId, correctList);
		}

		/// <summary>
		/// MC・MCRのネストレベルを更新します。
		/// </summary>
		internal virtual void UpdateMCMCRRange() {
			m_ladderModel.UpdateMCMCRRange();
		}

		/// <summary>
		/// ブロックの指定座標上に存在するMCMCRレンジ情報を取得する。
		/// </summary>
		/// <param name="blockId">対象ブロック</param>
		/// <param name="modelPos">対象ブロック上の相対座標</param>
		/// <returns>対象のレンジ情報を格納したMCMCRRangeクラスのインスタンス</returns>
		internal virtual MCMCRRange GetMCMCRRange(Id blockId, GridPos modelPos, List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> mcViewList, List<ViewCell> mcLastViewList) {
			// The range is looked up in the model by block id and model position alone.
			return m_ladderModel.GetMCMCRRange(blockId, modelPos);
		}

		/// <summary>
		/// MCMCRレンジラベルを補正します。
		/// </summary>
		/// <param name="mcmcrRange">変換対象のMCMCRレンジ情報</param>
		internal virtual void CorrectMCRangeLabel(MCMCRRange mcmcrRange, ArgumentViewCell argNest, ArgumentViewCell argName, bool updateNest, bool updateName) {
			m_ladderModel.CorrectMCRangeLabel(mcmcrRange, argNest, argName, updateNest, updateName);
		}

		/// <summary>
		/// MCMCRレンジラベルを補正します。
		/// </summary>
		/// <param name="mcmcrRange">変換対象のMCMCRレンジ情報</param>
		/// <param name="argNest">対象の中身変数</param>
		internal virtual void CorrectMCRRangeLabel(MCMCRRange mcmcrRange, ArgumentViewCell argNest) {
			m_ladderModel.CorrectMCRRangeLabel(mcmcrRange, argNest);
		}

		/// <summary>
		/// ブロックの指定座標上に存在するセル情報を取得する。
		/// </summary>
		/// <param name="ladderBlock">対象ブロック</param>
		/// <param name="modelPos">対象ブロック上の相対座標</param>
		/// <returns>対象のセル情報を格納したLadderCellBaseクラスのインスタンス</returns>
		internal virtual LadderCellBase GetCell(LadderBlockGrid ladderBlock, GridPos modelPos) {
			// A null block throws a programming error. A POU composite block answers position (0,
			// 0) with its pointer cell.
			if (ladderBlock != null) {
				if (ladderBlock is PouCompositeGrid && modelPos.IsPos(0, 0)) {
					return ((PouCompositeGrid)ladderBlock).PointerCell;
				} else {
					// When no cell is stored at the position, a new blank cell is returned, so
					// callers never receive null.
					LadderCellBase ladderCell = ladderBlock.GetCell(modelPos, false);
					if (ladderCell != null) { return ladderCell; }
					return new BlankCell(); // 存在しなかった場合は何もしない空白に置き換え
				}
			}
			throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
		}
	}
}
