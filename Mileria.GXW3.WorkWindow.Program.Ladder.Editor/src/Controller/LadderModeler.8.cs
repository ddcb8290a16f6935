/*
 * Handles row editing for ladder blocks: inserting, appending and deleting rows, and absorbing the
 * circuit block that follows a POU (function-block style) block into that block's argument grids.
 * Circuit blocks are edited in model coordinates by moving cells and vertical-line connection
 * flags row by row. POU blocks are edited through their CircuitBlockArgGrid argument grids, which
 * are located by view position. InsertRow and the AddRows paths finish by calling
 * UpdateLadderBlock on the edited block. The absorb path instead ends by deleting the absorbed
 * block.
 */
using System;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
	/// <summary>
	/// 階梯編輯表格控制器共通處理類
	/// </summary>
	internal partial class LadderModeler
	{
		#region Private

		/// <summary>
		/// FB（前後縦線+答え入力式）系ブロック下の複数行入力
		/// </summary>
		/// <param name="pouBlock"></param>
		/// <param name="inArgGrid"></param>
		/// <param name="outArgGrid"></param>
		/// <param name="blockId"></param>
		/// <param name="inBeforeRow"></param>
		/// <param name="outBeforeRow"></param>
		/// <returns></returns>
		/// <param name="flatGridGeometry"></param>
		protected bool CoopUnderFBBlock(PouCompositeGrid pouBlock, ArgGrid inArgGrid, ArgGrid outArgGrid, Id blockId, int inBeforeRow, int outBeforeRow, FlatGridGeometry flatGridGeometry)
		{
			//入力変数数以上の出力変数を持っている場合は処理しない
			if (pouBlock.InGrids.Count > pouBlock.OutGrids.Count &&
				outArgGrid != null)
			{
				// A POU with more input grids than output grids can only absorb into its input
				// side, so a supplied output grid makes the call decline with false and nothing is
				// changed.
				return false;
			}

			//出力変数数以上の入力変数を持っている場合は処理しない
			if (pouBlock.InGrids.Count < pouBlock.OutGrids.Count &&
				inArgGrid != null)
			{
				// The mirror of the previous guard: with more output grids than input grids, only
				// the output side may receive rows.
				return false;
			}

			//前縦線＋答入隠れFBの対応
			if (pouBlock.InGrids.Count > 0 && inArgGrid != null)
			{
				// The receiving input grid must be the last input grid of the block and must be a
				// circuit argument grid; any other grid is rejected before the model is touched.
				if (!(inArgGrid == pouBlock.InGrids[pouBlock.InGrids.Count - 1] && inArgGrid is CircuitBlockArgGrid))
				{
					return false;
				}                
			}
			//後縦線＋答入隠れFBの対応
			if (pouBlock.OutGrids.Count > 0 && outArgGrid != null)
			{
				// The same rule holds for the output side: only the last output grid, and only if
				// it is a circuit argument grid.
				if (!(outArgGrid == pouBlock.OutGrids[pouBlock.OutGrids.Count - 1] &&
					outArgGrid is CircuitBlockArgGrid))
				{
					return false;
				} 
			}

			//入力変数と出力変数が同じ段数の場合
			Id nBlkId = m_ladderViewModel.LadderModel.GetNextBlockId(blockId, GridModelCommon.BlockType.ALL);
			
			// 自動変換ブロックIDの場合移送修正公共関数を呼び出す。
			try
			{
				// If the following block is a translated block it is adjusted first, and an
				// LDSystemException from that step is ignored so the merge still proceeds.
				if (m_ladderViewModel.LadderModel.IsTranslatedBlock(nBlkId))
				{
					this.AdjustmentModel(this.m_ladderViewModel, nBlkId, null, false, false);
				}
			}		
			catch (LDSystemException)
			{
			}
            
			// Only a following circuit block that is not the last block is merged. An IST block
			// there raises CANT_IST_ON_INSERT_VLINE, and every other case returns false.
			LadderBlockGrid nBlock = m_ladderViewModel.LadderModel.GetLadderBlock(nBlkId);
			if (nBlock is CircuitBlockGrid)
			{
				//卻下ブロックは最後ブロックではない場合の応急
				if (!m_ladderViewModel.LadderModel.CheckLastBlock(nBlkId))
				{
					if (IsISTBlock(nBlkId))
						throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_IST_ON_INSERT_VLINE);

					CircuitBlockGrid nCirBlock = nBlock as CircuitBlockGrid;
					// Each receiving grid is grown so that its rows reach inBeforeRow plus the
					// height of the absorbed block. For example, with RowSize 4, inBeforeRow 2 and
					// a 3-row block, it grows to 5 rows.
					if (inArgGrid != null && inArgGrid.Dimension.RowSize < inBeforeRow + nCirBlock.FlatGrid.Dimension.RowSize)
					{
						inArgGrid.Dimension = new GridDim(inArgGrid.Dimension.ColSize, inBeforeRow + nCirBlock.FlatGrid.Dimension.RowSize);
					}

					if (outArgGrid != null && outArgGrid.Dimension.RowSize < outBeforeRow + nCirBlock.FlatGrid.Dimension.RowSize)
					{
						outArgGrid.Dimension = new GridDim(outArgGrid.Dimension.ColSize, outBeforeRow + nCirBlock.FlatGrid.Dimension.RowSize);
					}

					// These flags record whether any cell landed in the input grid and in the
					// output grid. Content on both sides is rejected.
					bool bInArgProc = false;
					bool bOutArgProc = false;
					bool bIsVLineConnected = false;

					for (int row = 0; row < nCirBlock.FlatGrid.Dimension.RowSize; row++)
					{
						// The column loop runs one past ColSize, so the right-hand column edge of
						// the absorbed block is also examined.
						for (int col = 0; col < nCirBlock.FlatGrid.Dimension.ColSize + 1; col++)
						{
							Cell cellBase = nCirBlock.FlatGrid.GetCell(new GridPos(col, row));
							// ブロック毎の最終行の場合ＶＬＩＮＥの存在状態を取得する。
							if (1 < nCirBlock.FlatGrid.Dimension.RowSize)
							{
								// Vertical-line connection is looked up only for blocks taller
								// than one row. A single-row block leaves the flag false.
								bIsVLineConnected = m_ladderViewModel.LadderModel.IsVLineConnected(nBlkId, new GridPos(col, row));
							}

							if (cellBase != null || bIsVLineConnected)
							{
								//入引きのロジック
								if (0 <= col && flatGridGeometry.PouInArgEndCol - flatGridGeometry.PointerColSize >= col)
								{
									// A coil on the input side cannot move into an argument grid
									// and raises CIRCUIT_ELEMENT_UNEDITABLE.
									if (cellBase is ElementCell && (cellBase as ElementCell).Element.IsCoil)
									{
										throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
									}

									if (inArgGrid != null)
									{
										// Rows are aligned to the bottom of the grown grid: target
										// row is RowSize − blockRows + row. With the 5-row grid
										// and 3-row block from above, source row 0 lands on row 2,
										// which equals inBeforeRow.
										inArgGrid.SetCell(new GridPos(col, inArgGrid.Dimension.RowSize - nCirBlock.FlatGrid.Dimension.RowSize + row), cellBase as LadderCellBase);

										if (bIsVLineConnected)
										{
											//上下縦線の対応
											this.SetConnected(blockId, new GridPos(col, inArgGrid.Dimension.RowSize - nCirBlock.FlatGrid.Dimension.RowSize + row + 1), true, false);
										}

										bInArgProc = true;
									}
								}
								else if (flatGridGeometry.PouOutArgStartCol - flatGridGeometry.PointerColSize <= col)
								{
									if (outArgGrid != null)
									{
										//前縦線＋答入隠れFBの対応
										outArgGrid.SetCell(new GridPos(col - (flatGridGeometry.PouOutArgStartCol - flatGridGeometry.PointerColSize) + 1, outArgGrid.Dimension.RowSize - nCirBlock.FlatGrid.Dimension.RowSize + row), cellBase as LadderCellBase);

										if (bIsVLineConnected)
										{
											//上下縦線の対応
											this.SetConnected(blockId, new GridPos(col, outArgGrid.Dimension.RowSize - nCirBlock.FlatGrid.Dimension.RowSize + row + 1), true, false);
										}

										bOutArgProc = true;
									}
								}
								else if (flatGridGeometry.PouInArgEndCol - flatGridGeometry.PointerColSize < col &&
									flatGridGeometry.PouOutArgStartCol - flatGridGeometry.PointerColSize > col)
								{
									// モデルが空白ならば
									if (!(cellBase is BlankCell))
									{
										// Columns between the two argument areas lie under the POU
										// body and may only be blank.
										throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
									}
								}
								else
								{
									// Any column not covered by the three ranges above is
									// rejected.
									throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
								}
							}

							// Content on both the input and the output side in one absorbed block
							// cannot be split and aborts the merge.
							if (bInArgProc && bOutArgProc)
							{
								throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
							}
						}
					}
					// After all cells are copied, the absorbed block is deleted and true tells the
					// caller the merge happened.
					this.DeleteLadderBlockForGroup(nBlkId);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// モデルの指定位置に行を挿入する。
		/// </summary>
		/// <param name="ladderModel"></param>
		/// <param name="blockID"></param>
		/// <param name="modelPos">挿入先位置（モデル座標）</param>
		protected void InsertRow(LadderModel ladderModel, Id blockID, GridPos modelPos)
		{
			// Circuit blocks take the model row directly, while POU blocks are converted to a view
			// row and receive exactly one inserted row.
			LadderBlockGrid lbGrid = m_ladderViewModel.LadderModel.GetLadderBlock(blockID);
			if (lbGrid is CircuitBlockGrid)
			{
				InsertRowToCircuitBlock(ladderModel, blockID, modelPos.Row);
			}
			else if (lbGrid is PouCompositeGrid)
			{
				GridPos viewPos = m_ladderViewModel.ConvertToViewPos(blockID, modelPos);
				InsertRowsToPouBlock(blockID, viewPos.Row, 1);
			}

			// The block is refreshed after either kind of insertion; other block types are
			// refreshed without being changed.
			ladderModel.UpdateLadderBlock(blockID, false, null);
		}

		/// <summary>
		/// 回路ブロックに行数を挿入する。
		/// </summary>
		/// <param name="blockID"></param>
		/// <param name="insModelRow">挿入先Row(モデル座標)</param>
		protected void InsertRowToCircuitBlock(LadderModel ladderModel, Id blockID, int insModelRow)
		{
			bool istFlag;
			// The column where an IST cell is looked up after a move is derived from TotalColCount
			// minus the pointer width, using integer division.
			int outputCol = (this.TotalColCount - PointerGridGeometry.ColSize + 1 - 4) / 2 + 1;

			using (EntityProvider tmpProv = new EntityProvider())
			{
				IElement tmpBodyElement = tmpProv.FindElement(m_bodyId);
				// Rows are walked bottom-up from the row count down to insModelRow, so each row is
				// copied into the row below before being overwritten. For a 4-row block with
				// insertion at 1, rows 3→4, 2→3 and 1→2 are moved, and row 1 ends up emptied.
				for (int row = ladderModel.GetLadderBlockRowCount(blockID); insModelRow <= row; row--)
				{
					istFlag = false;
					// The width to copy comes from the source row (row − 1), not the destination
					// row.
					int maxCol = ladderModel.GetMaxColCountByCircuitEachRow(blockID, row - 1);
					string strOldProgramSource = "";
					int IstRowheight = LadderEditorDefine.DefaultIstRowHeight;
					for (int col = 0; col < maxCol; col++)
					{
						GridPos tmpGridPos = new GridPos(col + 1, row);
						// At row == insModelRow nothing is copied. That row was already cleared
						// when it was moved down.
						if (insModelRow < row)
						{
							GridPos modelPos = new GridPos(col + 1, row - 1);
							ladderModel.SetCell(blockID, tmpGridPos, ladderModel.GetCell(blockID, modelPos), false);
							LadderCellBase ladderCell = ladderModel.GetCell(blockID, tmpGridPos);
							if (ladderCell is IstCell)
							{
								istFlag = true;
								// For a moved IST cell, the program source and row height of its
								// stored IST body are kept, so the recreated body further down can
								// reuse them. Without a stored body, an empty source and the
								// default row height are used.
								IIstBlock ladderBody = tmpBodyElement.FindChild((ladderCell as IstCell).Ist.Storage) as IIstBlock;
								if (ladderBody != null)
								{
									strOldProgramSource = ladderBody.ProgramSource;
									IstRowheight = ladderBody.GetRowHeight();
								}
							}

							if (ladderModel.IsVLineConnected(blockID, modelPos))
							{
								ladderModel.SetConnected(blockID, tmpGridPos, true);
							}
							else
							{
								ladderModel.SetConnected(blockID, tmpGridPos, false);
							}

							// At the last copied column, the connection flag one column to the
							// right is also carried down, unless that column reaches the
							// right-hand limit.
							if (maxCol == tmpGridPos.Col && this.TotalColCount - PointerGridGeometry.ColSize - 1 > tmpGridPos.Col)
							{
								ladderModel.SetConnected(blockID, new GridPos(tmpGridPos.Col + 1, tmpGridPos.Row), ladderModel.IsVLineConnected(blockID, new GridPos(tmpGridPos.Col + 1, modelPos.Row)));
							}

							// The source cell and its connection flag are cleared, leaving the
							// vacated row blank for the next iteration or for the insertion.
							ladderModel.DeleteCell(blockID, modelPos, false);
							ladderModel.SetConnected(blockID, modelPos, false);
						}
					}

					// A moved IST cell at outputCol gets a fresh storage id and a new IST element
					// under the body, because its position, and with it ParentPosition, has
					// changed.
					if (istFlag)
					{
						string istId = "";
						GridPos viewGridPos = new GridPos(outputCol, row);
						LadderCellBase ladderCell = m_ladderViewModel.LadderModel.GetCell(blockID, viewGridPos);
						if (ladderCell is IstCell)
						{
							IstCell istCell = ladderCell as IstCell;
							IdGenerator idgen = new IdGenerator();
							istId = ".I+ST" + idgen.Generate().ToString().Replace("-", "");
							istCell.Ist.Storage = istId;

							IIstBlock iST = tmpProv.CreateElement(Types.IstBlock, istId, tmpBodyElement) as IIstBlock;
							if (iST != null)
							{
								// ParentPosition encodes the block's storage position, block id,
								// row and column as fixed-width numbers, using the new row after
								// the move.
								string parentPosition = "Pos="
									+ m_ladderViewModel.LadderModel.GetStoragePos(blockID).ToString(
										"0000000000.00000000", NumberFormat.DefaultInfo)
									+ ",BlockID="
									+ blockID.ToString()
									+ ",Row=" + row.ToString("00000") + ",Col=" + outputCol.ToString("00000");
								iST.ParentPosition = parentPosition;
								iST.ProgramSource = strOldProgramSource;
								iST.SetRowHeight(IstRowheight);
							}
						}
					}
				}
			}

			// The inserted row takes its connection flags from the row now below it, so vertical
			// lines that passed through the insertion point stay continuous.
			for (int col = 1; ladderModel.GetMaxColCountByCircuitEachRow(blockID, insModelRow + 1) >= col; col++)
			{
				ladderModel.SetConnected(blockID, new GridPos(col, insModelRow), ladderModel.IsVLineConnected(blockID, new GridPos(col, insModelRow + 1)));
			}
		}

		/// <summary>
		/// プー部のArgGridの指定位置に行数を挿入する。
		/// </summary>
		/// <param name="argGrid"></param>
		/// <param name="gridRow"></param>
		/// <param name="rowCount"></param>
		private void InsertRowToPouBlock(ArgGrid argGrid, int gridRow, int rowCount)
		{
			if (argGrid is CircuitBlockArgGrid)
			{
				// insRow points at the last existing row to move. It is captured before the grid
				// grows, and non-circuit argument grids are left unchanged.
				int insRow = argGrid.Dimension.RowSize - 1;
				argGrid.Dimension = new GridDim(argGrid.Dimension.ColSize, argGrid.Dimension.RowSize + rowCount);

				// Walking bottom-up from the new last row, each existing row from insRow downward
				// moves rowCount rows lower. Example: RowSize 3, gridRow 1, rowCount 2: row 2→4,
				// row 1→3, then row 2 only copies connections from row 3.
				for (int row = argGrid.Dimension.RowSize - 1; gridRow < row; row--)
				{
					// Once every existing row at or after gridRow has moved, the remaining new
					// rows get only the connection flags of the row below, which carries vertical
					// lines through the gap.
					if (gridRow > insRow)
					{
						//挿入先の行（モデル）があるかをチェックし、無い場合は挿入先の行確定
						for (int col = 0; argGrid.Dimension.ColSize > col; col++)
						{
							if (((CircuitBlockArgGrid)argGrid).FlatGrid.IsConnected(new GridPos(col, row + 1)))
							{
								argGrid.SetConnected(new GridPos(col, row), true);
							}

						}
					}
					else
					{
						//挿入先の行（モデル）が存在する場合は、それ以降の行は１行下にずらしていく
						for (int col = 0; argGrid.Dimension.ColSize > col; col++)
						{
							// The cell is read from the FlatGrid at insRow, written at row, and
							// then the source is set to null so the gap stays empty.
							argGrid.SetCell(new GridPos(col, row), ((CircuitBlockArgGrid)argGrid).FlatGrid.GetCell(new GridPos(col, insRow)) as LadderCellBase);
							if (((CircuitBlockArgGrid)argGrid).FlatGrid.IsConnected(new GridPos(col, insRow)))
							{
								argGrid.SetConnected(new GridPos(col, row), true);
							}
							((CircuitBlockArgGrid)argGrid).FlatGrid.SetCell(new GridPos(col, insRow), null);
						}

						//列ポインタ－ずらす
						insRow--;
					}
				}
			}
		}
		/// <summary>
		/// Same insertion as the overload above. It sets insertRow to true only when the grid was a
		/// circuit argument grid and never resets it to false.
		/// </summary>
		private void InsertRowToPouBlock(ArgGrid argGrid, int gridRow, int rowCount, ref bool insertRow)
		{
			if (argGrid is CircuitBlockArgGrid)
			{
				int insRow = argGrid.Dimension.RowSize - 1;
				argGrid.Dimension = new GridDim(argGrid.Dimension.ColSize, argGrid.Dimension.RowSize + rowCount);

				for (int row = argGrid.Dimension.RowSize - 1; gridRow < row; row--)
				{
					if (gridRow > insRow)
					{
						//挿入先の行（モデル）があるかをチェックし、無い場合は挿入先の行確定
						for (int col = 0; argGrid.Dimension.ColSize > col; col++)
						{
							if (((CircuitBlockArgGrid)argGrid).FlatGrid.IsConnected(new GridPos(col, row + 1)))
							{
								argGrid.SetConnected(new GridPos(col, row), true);
							}
						}
					}
					else
					{
						//挿入先の行（モデル）が存在する場合は、それ以降の行は１行下にずらしていく
						for (int col = 0; argGrid.Dimension.ColSize > col; col++)
						{
							argGrid.SetCell(new GridPos(col, row), ((CircuitBlockArgGrid)argGrid).FlatGrid.GetCell(new GridPos(col, insRow)) as LadderCellBase);
							if (((CircuitBlockArgGrid)argGrid).FlatGrid.IsConnected(new GridPos(col, insRow)))
							{
								argGrid.SetConnected(new GridPos(col, row), true);
							}
							((CircuitBlockArgGrid)argGrid).FlatGrid.SetCell(new GridPos(col, insRow), null);
						}

						//列ポインタ－ずらす
						insRow--;
					}
				}

				insertRow = true;
			}
		}

		/// <summary>
		/// プー部のArgGridの指定位置の次行に行数を追加する。
		/// </summary>
		/// <param name="argGrid"></param>
		/// <param name="gridPos"></param>
		/// <param name="rowCount"></param>
		private void AddRowToPouBlock(ArgGrid argGrid, GridPos gridPos, int rowCount)
		{
			if (argGrid is CircuitBlockArgGrid)
			{
				// Rows are appended without moving existing cells. Blank cells are placed only in
				// gridPos.Col, from gridPos.Row through gridPos.Row + rowCount − 1.
				argGrid.Dimension = new GridDim(argGrid.Dimension.ColSize, argGrid.Dimension.RowSize + rowCount);
				for (int i = 0; i < rowCount; i++)
				{
					((CircuitBlockArgGrid)argGrid).FlatGrid.SetCell(new GridPos(gridPos.Col, gridPos.Row + i), new BlankCell());
				}
			}
		}
		/// <summary>
		/// Same as the overload above, and it also sets insertRow to true when rows were added.
		/// </summary>
		private void AddRowToPouBlock(ArgGrid argGrid, GridPos gridPos, int rowCount, ref bool insertRow)
		{
			if (argGrid is CircuitBlockArgGrid)
			{
				argGrid.Dimension = new GridDim(argGrid.Dimension.ColSize, argGrid.Dimension.RowSize + rowCount);
				for (int i = 0; i < rowCount; i++)
				{
					((CircuitBlockArgGrid)argGrid).FlatGrid.SetCell(new GridPos(gridPos.Col, gridPos.Row + i), new BlankCell());
				}

				insertRow = true;
			}
		}

		/// <summary>
		/// 指定した要素の前の行数を挿入する。
		/// </summary>
		/// <param name="blockId"></param>
		/// <param name="rowCount"></param>
		/// <param name="viewRow"></param>
		internal void AddRows(LadderModel ladderModel, Id blockId, int rowCount, int viewRow)
		{
			// Dispatches by block type. Block types other than circuit and POU are ignored without
			// an error.
			LadderBlockGrid lbGrid = m_ladderViewModel.LadderModel.GetLadderBlock(blockId);
			if (lbGrid is CircuitBlockGrid)
			{
				this.AddRowsForCircuitBlock(ladderModel, blockId, rowCount);
			}
			else if (lbGrid is PouCompositeGrid)
			{
				this.AddRowsForPouBlock(ladderModel, blockId, rowCount, viewRow);
			}
		}

		/// <summary>
		/// 指定した要素の前の行数を挿入する。
		/// </summary>
		/// <param name="blockID"></param>
		/// <param name="rowCount"></param>
		internal void AddRowsForCircuitBlock(LadderModel ladderModel, Id blockID, int rowCount)
		{
			if (!(m_ladderViewModel.LadderModel.GetLadderBlock(blockID) is CircuitBlockGrid))
			{
				throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
			}

			//末行に行数を追加する
			int gridRow = ladderModel.GetLadderBlockRowCount(blockID);
			// New rows are created past the current last row by placing a BlankCell in column 1 of
			// each, so a count of 0 adds nothing.
			for (int i = 0; i < rowCount; i++)
			{
				ladderModel.SetCell(blockID, new GridPos(1, gridRow + i), new BlankCell(), false);
			}

			ladderModel.UpdateLadderBlock(blockID, false, null);
		}

		/// <summary>
		/// 指定した要素の前の行数を挿入する。
		/// </summary>
		/// <param name="blockId"></param>
		/// <param name="rowCount"></param>
		/// <param name="viewRow"></param>
		internal void AddRowsForPouBlock(LadderModel ladderModel, Id blockId, int rowCount, int viewRow)
		{
			if (!(m_ladderViewModel.LadderModel.GetLadderBlock(blockId) is PouCompositeGrid))
			{
				throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
			}

			int outArgCount = 0;
			FlatGridGeometry flatGridGeometry = new FlatGridGeometry(this.TotalColCount);

			// The argument grid under the input start column at viewRow is extended, and then the
			// grid under the output start column. Each side is grown by the same rowCount.
			ArgGrid argGrid = PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(blockId, new GridPos(flatGridGeometry.PouInArgStartCol, viewRow), out outArgCount, this.m_ladderViewModel);
			this.AddRowToPouBlock(argGrid, new GridPos(flatGridGeometry.PouInArgStartCol, viewRow), rowCount);

			argGrid = PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(blockId, new GridPos(flatGridGeometry.PouOutArgStartCol, viewRow), out outArgCount, this.m_ladderViewModel);
			this.AddRowToPouBlock(argGrid, new GridPos(flatGridGeometry.PouOutArgStartCol, viewRow), rowCount);

			ladderModel.UpdateLadderBlock(blockId, false, null);
		}

		/// <summary>
		/// モデルの指定行を削除する。
		/// </summary>
		/// <param name="ladderModel"></param>
		/// <param name="blockID"></param>
		/// <param name="delModelRow">削除対象行（モデル座標）</param>
		protected void DeleteRow(LadderModel ladderModel, Id blockID, int delModelRow)
		{
			// Forwards to the four-argument overload with true as its last argument.
			DeleteRow(ladderModel, blockID, delModelRow, true);
		}

		#endregion
	}
}
