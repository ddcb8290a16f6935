/*
 * Pastes clipboard ladder data into a ladder program and swaps a pasted variable into a chosen
 * cell. SetVariableElement branches on the kind of view cell. Argument cells have their whole
 * instruction rebuilt with the new argument, checked with InstructionCheck, and recreated as a
 * command element. Single, blank and line cells go through GetSingleCellName and SetSingleElement,
 * and blanks or lines on a PoU row go to SetVariableInPouCell instead. Paste opens an event
 * transaction, picks block or cell insertion from the clipboard format, runs it and flags the body
 * unsaved; its finally block rebuilds vertical lines in right-shift mode, clears caches, unloads
 * the block and ends the transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Domain.Managed.Grid;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Exception;
using Exc = Mileria.GXW3.Exception;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using ViewCell = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.ViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste
{
	internal partial class PasteOperator
	{
		/// <summary>
		/// 変数設定（単一セル、変数用引数セルを想定）
		/// </summary>
		/// <param name="variablename">変数名</param>
		/// <param name="blockID">配置先の回路ブロック</param>
		/// <param name="viewPos">配置先の位置情報</param>
		/// <param name="type">変数のタイプ</param>
		private void SetVariableElement(string variablename,
										string variableNameForCheck,
										VariableType type,
										Id blockID,
										GridPos viewPos)
		{
			// Read-only or broken cells are rejected before anything in the model is touched, so a
			// failed paste here leaves the circuit unchanged.
			ViewCell viewCell = m_ladderViewModel.GetCell(blockID, viewPos);
			if (viewCell.IsUnEditable || viewCell.IsBroken)
			{
				throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
			}

			if (viewCell is ArgumentViewCell)
			{
				// A POINT_TO_DATA variable is never accepted as an instruction argument.
				if (VariableType.POINT_TO_DATA == type)
				{
					throw new LDApplicationException(LDApplicationException.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME);
				}

				// 置き換え後の命令を作成（原作品対応）
				string operatorName = EditorCommon.ConvCommandName(m_platformAdapter.OperatorToUserString(((ArgumentViewCell)viewCell).Element.Operator));

				// 置き換え前の命令名を保存
				string operatorForCheck = operatorName;

				// Every current argument is turned back into user text so that only the slot at
				// Offset changes; for example args D0, D1 with Offset 1 and variable D5 give the
				// instruction text with D0 D5.
				List<string> args = new List<string>();

				foreach (CircuitElementVariableArg variable in ((ArgumentViewCell)viewCell).Element.Args)
				{
					args.Add(m_platformAdapter.VariableToUserString(variable.Variable, false));
				}

				// Offset indexes this list directly, so it must be less than the element's
				// argument count or the indexer throws.
				args[((ArgumentViewCell)viewCell).Offset] = variablename;

				// Two strings grow in step: operatorName keeps the user text that is stored, while
				// operatorForCheck gets the back-end form of device arguments and a leading single
				// quote on all others, and is only used for validation.
				foreach (string arg in args)
				{
					operatorName += " " + arg;

					if (m_platformAdapter.IsDeviceForCheck(arg))
					{
						Variable variableWork = m_platformAdapter.UserStringToVariable(arg, VariableType.SOURCE);
						string arg2 = m_platformAdapter.VariableToBackEndInputString(variableWork);
						operatorForCheck += " " + arg2;
					}
					else
					{
						operatorForCheck += " '" + arg;

					}

				}

				int num;
				// Zero means the instruction was accepted; the out value is not used here.
				int result = m_platformAdapter.InstructionCheck(operatorForCheck, out num);

				if (result == 0)
				{
					// The command cell sits one column left of its first argument, so its column
					// is the argument column minus Offset minus 1; for example Col 5 with Offset 1
					// gives column 3. The old connection flag and note are kept.
					m_ladderModeler.CreateCommandElement(blockID, new GridPos(viewPos.Col - ((ArgumentViewCell)viewCell).Offset - 1, viewPos.Row), operatorName, ((ArgumentViewCell)viewCell).IsConnectedToLeftTop, ((ArgumentViewCell)viewCell).Element.Note);
					return;
				}
				else
				{
					throw new LDApplicationException(LDApplicationException.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME);
				}
			}
			// 指定の単体セルに変数を置き換え
			else if (viewCell is SingleCellElementViewCell ||
					 viewCell is BlankViewCell ||
					 viewCell is HLineViewCell ||
					 viewCell is SrcViewCell ||
					 viewCell is DstViewCell ||
					 viewCell is NoArgElementViewCell ||
					 viewCell is CommandViewCell)
			{
				// PoU行の空セル、PoU行のラインセルの場合は、PoUbodyに置き換える
				if (viewCell is BlankViewCell || viewCell is HLineViewCell)
				{
					// On a PoU row a blank or line cell becomes a PoU input or output rather than
					// an ordinary contact or coil.
					if (m_ladderModeler.IsPouViewRow(m_ladderViewModel.LadderModel, blockID))
					{
						this.SetVariableInPouCell(variablename,	variableNameForCheck, type, blockID, viewPos);
						return;
					}
				}
				// The operator name comes from the existing element, or a default source or
				// destination command chosen by column.
				string operatorName = this.GetSingleCellName(viewCell, viewPos);
				this.SetSingleElement(operatorName, variablename, variableNameForCheck, viewPos, blockID, type);
			}
			else if( viewCell is PointerViewCell )
			{
				// A pointer cell takes the text parsed as a SOURCE variable, without an
				// instruction check.
				m_ladderModeler.CreatePointer(blockID, viewPos, new Pointer(m_platformAdapter.UserStringToVariable(variablename, VariableType.SOURCE)));
			}
			else if (viewCell is VariableViewCell)
			{
                // The existing note of the variable cell is passed on to the new PoU variable.
                m_ladderModeler.CreatePouBlockVariable(blockID, viewPos, variablename, ((VariableViewCell)viewCell).Note, false);
			}
			else
			{
				// Any other cell kind cannot take a variable.
				throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
			}
		}

		/// <summary>
		/// 単体セルを指定定数に置き換え 
		/// </summary>
		/// <param name="operatorName">命令名称</param>
		/// <param name="variablename">変数名</param>
		/// <param name="viewPos">配置先位置</param>
		/// <param name="blockID">配置先BlockId</param>
        private void SetSingleElement(string operatorName, string variablename, string variableNameForCheck, GridPos viewPos, Id blockID, VariableType type)
		{
			// 置き換え後の命令を作成（原作品対応）
			string operatorForCheck = operatorName + " " + variableNameForCheck;
			// Only operatorStr is stored; operatorForCheck uses the check form of the name and
			// exists just for validation.
			string operatorStr = operatorName + " " + variablename;

			// タイマ／カウンタの場合
			if (operatorName.Equals(Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._SID_LADDER_EDITOR_DEST_COMMAND_GENERAL)) 
				&& VariableTypeHelper.IsTimerCounter(type))
			{
				string contact = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._SID_LADDER_EDITOR_TIMER_COUNTER_SETTING);
				operatorStr += " " + contact;
				operatorForCheck += " " + contact;

				// 貼付け先のシーケンス行に変数を配置する場所が足りない場合は
				// プログラムの行を詰めて表示する
				if (m_ladderModeler.TotalColCount <= viewPos.Col + 2)
				{
					viewPos = new GridPos(m_ladderModeler.TotalColCount - 3, viewPos.Row);
				}
			}

			// 変換はせずコマンドチェックのみ（チェックのみなのでとりあえず開始ステップでOK）
			int instructionCheckTestOut;
			// A failed check throws before the model is changed.
			int result = m_platformAdapter.InstructionCheck(operatorForCheck, out instructionCheckTestOut);
			if (result != 0)
			{
				throw new LDApplicationException(LDApplicationException.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME);
			}
			else
			{
				// The element is created without a left-top connection and without a note.
				m_ladderModeler.CreateSingleElement(blockID, viewPos, operatorStr, false, null);
			}
		}

		/// <summary>
		/// 指定セルにPOU引数を置き換え 
		/// </summary>
		/// <param name="variablename">変数名</param>
		/// <param name="variableNameForCheck">変数名（チェック用）</param>
		/// <param name="blockID">配置先BlockId</param>
		/// <param name="viewPos">配置先位置</param>
		private void SetVariableInPouCell(string variablename, string variableNameForCheck, VariableType type, Id blockID, GridPos viewPos)
		{
			int num;
			// The out value from the lookup is not used here.
			ArgGrid pouCompArgGrid = PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(blockID, viewPos, out num, this.m_ladderViewModel);
			// 置き換え先が入力／出力の場合のみ引数を使用
			if (pouCompArgGrid is VariableArgGrid)
			{
				// An input/output argument slot takes the variable as a PoU block variable
				// directly.
				m_ladderModeler.CreatePouBlockVariable(blockID, viewPos, variablename, null, false);
				return;
			}
			string operatorName = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._SID_LADDER_EDITOR_SOURCE_COMMAND_GENERAL);
			// Any other slot gets the source command by default, or the destination command when
			// the position is an output variable column.
			if (PouCompositeCellOperator.IsOutVariable(viewPos, m_ladderModeler.TotalColCount))
			{
				operatorName = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._SID_LADDER_EDITOR_DEST_COMMAND_GENERAL);
			}
			SetSingleElement(operatorName, variablename, variableNameForCheck, viewPos, blockID, type);
		}

		/// <summary>
		/// 単体コマンド名称取得 
		/// 原作品合わせ対応
		/// </summary>
		/// <param name="cell">セル</param>
		/// <param name="viewPos">位置情報</param>
		private string GetSingleCellName(ViewCell cell, GridPos viewPos)
		{
			// An existing single-cell element keeps its own operator name.
			if (cell is SingleCellElementViewCell)
			{
				return m_platformAdapter.OperatorToUserString(((SingleCellElementViewCell)cell).Element.Operator);
			}
			else if (cell is NoArgElementViewCell)
			{
				// The two renderer keys select the two stored transition commands; any other
				// no-argument cell falls through to the default.
				if (cell.RendererKey == LadderViewCellCommon.ViewCellKey.MEPCellKey)
				{
					return Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._SID_LADDER_EDITOR_STORED_TRANSITION_COMMAND_P_GENERAL_1);
				}
				else if (cell.RendererKey == LadderViewCellCommon.ViewCellKey.MEFCellKey)
				{
					return Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._SID_LADDER_EDITOR_STORED_TRANSITION_COMMAND_F_GENERAL_1);
				}
			}

			string defaultSingleCommandName = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._SID_LADDER_EDITOR_SOURCE_COMMAND_GENERAL);
			// Only the last column gets the destination command; with 12 columns, Col 11 gives
			// destination and every other column gives source.
			if (m_ladderModeler.TotalColCount - 1 == viewPos.Col)
			{
				defaultSingleCommandName = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._SID_LADDER_EDITOR_DEST_COMMAND_GENERAL);
			}
			return defaultSingleCommandName;
		}

		/// <summary>
		/// 回路ブロックの貼付け（ペースト）
		/// </summary>
		/// <param name="ladderModeler"></param>
		/// <param name="blockId"></param>
		/// <param name="viewPos">カーソルの場所</param>
		/// <param name="dataObject"></param>
		internal void Paste(LadderModeler ladderModeler, Id blockId, GridPos viewPos, IDataObject dataObject, List<Tuple<Id, List<GridPos>>> deletePosTupleList, HashSet<Id> translateRequest, bool rightShiftMode = false)
		{
			// This overload always runs the normal flow, with bShitPress false.
			this.Paste(ladderModeler, blockId, viewPos, dataObject, deletePosTupleList, false, translateRequest, rightShiftMode);
		}

		/// <summary>
		/// 回路ブロックの貼付け（ペースト）
		/// </summary>
		/// <param name="ladderModeler"></param>
		/// <param name="blockId"></param>
		/// <param name="viewPos"></param>
		/// <param name="dataObject"></param>
		/// <param name="deletePosTupleList">上詰め貼付け時の削除位置</param>
		/// <param name="bShitPress">上詰め貼付けフロー</param>
		/// <param name="translateRequest">平行移動するブロックリストへの参照.検索置換の場合は呼び出し元に帰ってくる</param>
		/// <param name="rightShiftMode">右へシフト貼り付け</param>
		internal void Paste(LadderModeler ladderModeler, Id blockId, GridPos viewPos, IDataObject dataObject, List<Tuple<Id, List<GridPos>>> deletePosTupleList,bool bShitPress, HashSet<Id> translateRequest, bool rightShiftMode=false )
		{

			// The transaction begun below is ended in finally, so it is closed on exceptions and
			// on the early return after the dialog as well.
			try
			{
				object copyPasteData = null;

				// 編集開始処理が必要
				m_ladderViewModel.LadderModel.BeginEventTransaction();
                this.m_ShiftPasteMode = rightShiftMode;
                // A null set is replaced by a local one, so in that case the collected block IDs
                // do not reach the caller.
                if (translateRequest == null)
                {
                    translateRequest = new HashSet<Id>();
                }
				
				
				// 貼り付けたIDリストをクリア
				m_ladderModeler = ladderModeler;
				// The pasted ID list is reset on every paste.
				m_pastedIdList.Clear();

				// 指定場所以下に挿入の操作
				Action newProc = () => { }/* empty */;
				if (IsBlockUnit(dataObject))
				{
					// LD回路ブロック単位の場合
					copyPasteData = dataObject.GetData(typeof(CopyPasteBlocks).ToString());
					// Too many blocks triggers a Yes/No warning that defaults to No; any answer
					// other than Yes returns before insertion, and finally still runs.
					if (MAX_COPY_LDBLOCKNUM_CAUTION < (copyPasteData as CopyPasteBlocks).CopyPasteBlockList.Count)
					{
						String translateMessage = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._SID_LADDER_EDITOR_EXCHANGE_CONFIRM);
						string message = string.Format(Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._SID_LADDER_EDITOR_OVER_COPY_CAUTION_1), new object[0]);
						DialogResult dr = DialogResult.No;
						dr = MessageBox.Show(message, translateMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
						if (DialogResult.Yes != dr)
						{
							return;
						}
					}

                    // The lambdas capture blockId and viewPos, so the ref updates made by the
                    // insert methods are seen by the finally block, which reads blockId.
                    newProc = () => { InsertCircuitBlock(ref blockId, ref viewPos, deletePosTupleList, bShitPress, translateRequest, copyPasteData as CopyPasteBlocks); };
				}
				else if (IsCellUnit(dataObject))
				{
					//回路要素単位の場合
					copyPasteData = dataObject.GetData(typeof(CopyPasteCells).ToString());
					newProc = () => { InsertCircuitWithRows(ref blockId, ref viewPos, copyPasteData as CopyPasteCells); };
				}
			
				newProc();

				// 貼り付け常態であるためフラグを更新
				((IProjectData)m_platformAdapter.GetLdBodyElement(pasteBodyId)).UnsavedStateFlag = true;
				m_platformAdapter.GetLdBodyElement(pasteBodyId).UpdateModifiedDate();

			}
			catch (LDApplicationException)
			{
				// Both handlers rethrow unchanged; only the finally block adds behavior.
				throw;
			}
			catch (System.Exception)
			{
				throw;
			}
			finally
			{
                // In right-shift mode the source cells, destination cells and connected positions
                // are read before AdjustmentModel, then used to redraw vertical lines; if the
                // block is not a CircuitBlockGrid, null sources and destinations and an empty list
                // are passed.
                if (rightShiftMode)
                {
                    IEnumerable<KeyValuePair<GridPos, Cell>> srcs = null;
                    IEnumerable<KeyValuePair<GridPos, Cell>> dsts = null;
                    List<GridPos> connectedDsts = new List<GridPos>();
                    CircuitBlockGrid p = m_ladderViewModel.LadderModel.GetLadderBlock(blockId) as CircuitBlockGrid;
                    if (p != null)
                    {
                        srcs = p.FlatGrid.Cells.Where(p2 => p2.Value is SrcCell);
                        dsts = p.FlatGrid.Cells.Where(p3 => p3.Value is DstCell);
                        // Connected maps each position to a flag, and only positions whose flag is
                        // true are kept.
                        connectedDsts = p.FlatGrid.Connected.Where(p4 => { return p4.Value; }).Select(p5 => { return p5.Key; }).ToList();
                    }
                    m_ladderModeler.AdjustmentModel(m_ladderViewModel, blockId, null, false, false);
                    m_ladderModeler.AddWriteVLine(p, blockId, srcs, dsts, connectedDsts);
                }
                // Caches and the loaded block are released on every exit path, success or failure.
                m_circuitElementCasheList.Clear();
				m_ladderModeler.UnloadLadderBlock();
				m_ladderViewModel.LadderModel.EndEventTransaction();
			}
		}

		/// <summary>
		/// 指定挿入位置が回路ブロックの先頭行であれば回路ブロックを挿入する
		/// 指定箇所が行途中であれば行で格納する
		/// </summary>
		/// <param name="blockId"></param>
		/// <param name="viewPos"></param>
		/// <param name="insertRowCount">挿入行数</param>
		/// <param name="doForcedInsert">無条件で行挿入する場合はtrueを指定</param>
		/// <param name="iContinueCount">貼付け時、改めて見直す書き出し数（省略時は-1）</param>
		/// <returns>trueの場合は後の行挿入は呼ばない</returns>
		private bool InsertRowsOrInsertCircuitBlock(ref Id blockId, ref GridPos viewPos, int insertRowCount, bool doForcedInsert = false, int iContinueCount = -1)
		{
			// True tells the caller that rows were already inserted here.
			bool retFlg = false;
			// The type comparison is exact, so subclasses of InsertModeLadderModeler do not
			// qualify unless doForcedInsert is set.
			if (typeof(InsertModeLadderModeler) == m_ladderModeler.GetType() || doForcedInsert)
			{
				// このコントローラでロードしたものを返却するので確実にアンロードする
				m_ladderModeler.LoadLadderBlock(m_ladderViewModel.GetLadderBlockRow(blockId).Top, 1, true);
				m_ladderModeler.AdjustmentModel(m_ladderViewModel, blockId, null, false, false);

				// The row count is taken before insertion because GetWrapCount needs the original
				// size.
				int ladderBlockRowsCount = m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockId);
				Id beforeId = blockId;

				// 行挿入時に続けて書き出しを行う数をインサートモードから伝える
				blockId = m_ladderModeler.InsertRows(blockId, viewPos.Row, insertRowCount, iContinueCount);
				
				// InsertRows can return a different block ID when a new circuit block is created,
				// and pasting then starts at row 0 of that block.
				if (!beforeId.Equals(blockId))
				{
					// 新しく回路ブロックとして挿入された場合は貼付け開始位置は0行とする
					viewPos = new GridPos(viewPos.Col, 0);
				}
				else
				{
					// With wrapped rows the target moves down by the inserted rows per extra wrap;
					// Row 2, three rows and wrap count 2 give row 5.
					int wrapCount = GetWrapCount(viewPos, ladderBlockRowsCount);
					if (1 < wrapCount)
					{
						viewPos = new GridPos(viewPos.Col, viewPos.Row + insertRowCount * (wrapCount - 1));
					}
				}
				retFlg = true;
				m_ladderModeler.UnloadLadderBlock();
			}
			return retFlg;
		}
	}
}
