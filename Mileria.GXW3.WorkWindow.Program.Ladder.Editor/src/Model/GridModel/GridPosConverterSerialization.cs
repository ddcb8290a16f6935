/*
 * Builds the view cells of a ladder grid for the serialization editing mode, and works out whether
 * each cell's left-hand vertical line joins the rows above and below. The constructor turns on
 * statements and notes and sets the column widths. `CreateViewCellList` maps each model cell type
 * to a factory, and `CreateCommandViewCell` chooses the view cell for command operators.
 * `GetViewCell` and `CreateLadderViewCell` take a cell from the block's flat view grid and pass it
 * to `SetVLineInfo`. `SetVLineInfo` picks a pointer-column, normal-row or note-row rule, and each
 * rule ends in the `IsVLineConnected` overloads. Those overloads check complement ranges, then POU
 * row bounds, and finally call the block's `IsConnected`.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
	/// <summary>
	/// GridConverter
	/// 変換処理
	///		グリッド座標　⇔　セル
	/// </summary>
	public class GridPosConverterSerialization : GridPosConverter
	{
		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public GridPosConverterSerialization(ulong bodyId, PlatformAdapter platformAdapter)
			: base(null, bodyId, platformAdapter)
		{
			// Both flags are set to true unconditionally, so this converter always shows
			// statements and notes.
			IsStatementVisible = true;
			IsNoteVisible = true;

			// The widths start with five fixed columns, two of width 20 and three of width 100,
			// and one 100-wide column is added for each circuit contact; for example, a
			// `CircuitContact` of 11 gives 16 columns.
			List<int> WidthList = new List<int>()
			{
				20,
				20,
				100,
				100,
				100
			};

			// When `CircuitContact` is zero or negative the loop adds nothing and the width array
			// keeps its five fixed entries.
			int ciruitContact = platformAdapter.LadderOptionAccessor.CircuitContact;
			for (int i = 0; i < ciruitContact; i++)
			{
				WidthList.Add(100);
			}

			// `ViewColsWidth.Length` is used as the column count whenever `SetVLineInfo` and its
			// helpers scan a row, so the width list also decides how many columns those scans
			// cover.
			this.ViewColsWidth = WidthList.ToArray();
		} 
		#endregion

		#region protected/public
		/// <summary>
		/// モデル⇔ビュー変換用辞書（生成関数集）
		/// </summary>
		internal override Dictionary<Type, Func<LadderCellBase, LadderViewCell.ViewCell>> CreateViewCellList
		{
			get
			{
				// The map is built on the first get, stored in `m_CreateViewCellList` and reused
				// by every later call.
				if (m_CreateViewCellList == null)
				{
					// Keys are exact `Type` objects. Grid-model cells are passed cast to the view
					// cell constructor, while serialization-model cells are fully qualified so
					// that `HiddenCell`, `SrcCell` and `DstCell` do not clash with the grid-model
					// types of the same names. A collection initializer throws `ArgumentException`
					// on a repeated key, so adding a type twice fails on first access.
					m_CreateViewCellList = new Dictionary<Type, Func<LadderCellBase, LadderViewCell.ViewCell>>
						{
							{typeof(BlankCell), 
							 (baseCell) =>
							 { 
								 // The model cell is ignored here; every blank cell becomes a
								 // fresh `BlankViewCell` with no model attached.
								 return new BlankViewCell();
							 }},
							{typeof(EndCell), 
							 (baseCell) =>
							 { 
								 return new EndViewCell(baseCell as EndCell);
							 }},
							{typeof(FunctionBlockCell), 
							 (baseCell) =>
							 { 
								 return new FunctionBlockViewCell(baseCell as FunctionBlockCell);
							 }},
		                    {typeof(FunctionCell),
		                     (baseCell) =>
		                     {
		                         return new FunctionViewCell(baseCell as FunctionCell);
		                     }},
							{typeof(VariableCell), 
							 (baseCell) =>
							 { 
								 return new VariableViewCell(baseCell as VariableCell);
							 }}, 
							{typeof(HiddenCell), 
							 (baseCell) =>
							 { 
								 return new HiddenViewCell(baseCell as HiddenCell);
							 }},
							{typeof(HLineCell), 
							 (baseCell) =>
							 { 
								 return new HLineViewCell(baseCell as HLineCell);
							 }}, 
							{typeof(IstCell), 
							 (baseCell) =>
							 { 
								 return new IstViewCell(baseCell as IstCell);
							 }},
							{typeof(NopCell), 
							 (baseCell) =>
							 { 
								 return new NopViewCell(baseCell as NopCell);
							 }},
							{typeof(NoteCell), 
							 (baseCell) =>
							 { 
								 return new NoteViewCell(baseCell as NoteCell);
							 }},
							{typeof(PIStatementCell), 
							 (baseCell) =>
							 { 
								 return new PIStatementViewCell(baseCell as PIStatementCell);
							 }},
							{typeof(PointerCell), 
							 (baseCell) =>
							 { 
								 return new PointerViewCell(baseCell as PointerCell);
							 }},
							{typeof(StatementCell), 
							 (baseCell) =>
							 { 
								 return new StatementViewCell(baseCell as StatementCell);
							 }},
							{typeof(SingleCellElementCell), 
							 (baseCell) =>
							 { 
								 return new SingleCellElementViewCell(baseCell as SingleCellElementCell);
							 }},
							{typeof(ArgumentCell), 
							 (baseCell) =>
							 { 
								 return new ArgumentViewCell(baseCell as ArgumentCell);
							 }}
							,
							{typeof(CommandCell), 
							 (baseCell) =>
							 { 
								 // Command cells go through the overridable
								 // `CreateCommandViewCell` instead of a constructor, so the view
								 // type can depend on the operator.
								 return  CreateCommandViewCell(baseCell as CommandCell);
							 }}
							,
							{typeof(SrcCell), 
							 (baseCell) =>
							 { 
								 return new SrcViewCell(baseCell as SrcCell);
							 }}
							,
							{typeof(DstCell), 
							 (baseCell) =>
							 { 
								 return new DstViewCell(baseCell as DstCell);
							 }}
							,
							{typeof(Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell.DisableEditCell), 
							 (baseCell) =>
							 { 
								 // Serialization-model cells get their model through the
								 // `ModelCell` property initializer, not a constructor argument.
								 return new DisableEditViewCell{ModelCell = baseCell};
							 }}
							,
							{typeof(Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell.DummyCell), 
							 (baseCell) =>
							 { 
								 return new DummyViewCell{ModelCell = baseCell};
							 }}
							,
							{typeof(Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell.FoldCell), 
							 (baseCell) =>
							 { 
								 return new FoldViewCell{ModelCell = baseCell};
							 }}
							,
							{typeof(Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell.HiddenCell), 
							 (baseCell) =>
							 { 
								 return new HiddenViewCell{ModelCell = baseCell};
							 }}
							,
							{typeof(Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell.IconCell), 
							 (baseCell) =>
							 { 
								 return new IconViewCell{ModelCell = baseCell};
							 }}
							,
							{typeof(Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell.McNameCell), 
							 (baseCell) =>
							 { 
								 return new McNameViewCell{ModelCell = baseCell};
							 }}
							,
							{typeof(Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell.McNestNoCell), 
							 (baseCell) =>
							 { 
								 return new McNestNoViewCell{ModelCell = baseCell};
							 }}
							,
							{typeof(Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell.StepNoCell), 
							 (baseCell) =>
							 { 
								 return new StepNoViewCell{ModelCell = baseCell};
							 }}
							,
							{typeof(Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell.SrcCell), 
							 (baseCell) =>
							 { 
								 return new SrcViewCell{ModelCell = baseCell};
							 }}
							,
							{typeof(Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell.DstCell), 
							 (baseCell) =>
							 { 
								 return new DstViewCell{ModelCell = baseCell};
							 }}
						};
				}

				return m_CreateViewCellList;
			}
		}

        /// <summary>
        /// モデルセル情報からビューセルを生成する
        /// </summary>
        /// <param name="cell">モデルセル情報</param>
        /// <returns>生成したビューセル情報</returns>
        internal override ViewCell CreateViewCellInstance(LadderCellBase cell)
        {
            // `CreateLadderViewCell` calls this with a new `BlankCell` to fill empty grid
            // positions.
            return base.CreateViewCellInstance(cell);
        }

        /// <summary>
        /// コマンドセルのビューセルを生成する。
        /// </summary>
        /// <param name="cell">モデルのコマンドセル</param>
        /// <returns>生成したビューセル情報</returns>
        protected override ViewCell CreateCommandViewCell(CommandCell cell)
        {
            // The cell is read as an `ElementCell` so that its element's operator can be turned
            // into a renderer key.
            LadderViewCellCommon.ViewCellKey key = RendererKeyConverter.ToRendererKey((cell as ElementCell).Element.Operator);
            ViewCell viewCell = null;

            switch (key)
            { 
                // The MC, MCR and MCEND keys all produce a `NoArgElementViewCell`; every other key
                // falls through to a plain `CommandViewCell`.
                case LadderViewCellCommon.ViewCellKey.MC:
                case LadderViewCellCommon.ViewCellKey.MCR:
                case LadderViewCellCommon.ViewCellKey.MCEND:
                    viewCell = new NoArgElementViewCell(cell);
                    break;
                default:
                    viewCell = new CommandViewCell(cell);
                    break;
            }
            return viewCell;
        }


		internal override void CorrectMcMcrInfo(
			MCMCRRange MCMCRInfo,
			List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> mcViewList,
			List<LadderViewCell.ViewCell> mcLastCellList)
		{
		}

		/// <summary>
		///１行を検索し、MCが存在するかをチェックする
		/// </summary>
		internal override bool IsExistenceMC(LadderBlockGrid ladderBlock, GridPos viewPos)
		{
			if (ladderBlock is CircuitBlockGrid)
			{
				// Columns are scanned from `ColSize` down to 1, so column 0 is never checked, and
				// the view row is used as the model row. The method returns on the first command
				// whose operator equals "MC" exactly; blocks that are not `CircuitBlockGrid`
				// always give false.
				for (int colPos = ladderBlock.Dimension.ColSize; colPos > 0; colPos--)
				{
					LadderCellBase modelCell = ladderBlock.GetCell(new GridPos(colPos, viewPos.Row), false);

					if (modelCell is CommandCell
						&& (modelCell as CommandCell).Operator.Equals("MC"))
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// １行を検索し、MCRが存在するかをチェックする
		/// </summary>
		internal override bool IsExistenceMCR(LadderBlockGrid ladderBlock, GridPos viewPos)
		{
			if (ladderBlock is CircuitBlockGrid)
			{
				// This is the same right-to-left scan as `IsExistenceMC`, but it matches the exact
				// string "MCR", so an MC command does not count here.
				for (int colPos = ladderBlock.Dimension.ColSize; colPos > 0; colPos--)
				{
					LadderCellBase modelCell = ladderBlock.GetCell(new GridPos(colPos, viewPos.Row), false);

					if (modelCell is CommandCell
						&& (modelCell as CommandCell).Operator.Equals("MCR"))
					{
						return true;
					}
				}
			}

			return false;
		}

		internal override void CorrectMCRangeList(Id blockId, List<Tuple<GridPos, GridPos,
			LadderViewCell.ViewCell>> correctList, List<LadderViewCell.ViewCell> mcLastCellList)
		{
		}

		internal override void CorrectMCRRangeList(Id blockId, List<Tuple<GridPos, GridPos,
			LadderViewCell.ViewCell>> correctList)
		{
		}

		internal override void UpdateMCMCRRange()
		{
		}

		internal override MCMCRRange GetMCMCRRange(
			Id blockId,
			GridPos modelPos,
			List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> mcViewList,
			List<LadderViewCell.ViewCell> mcLastViewList)
		{
			MCMCRRange mcmcrRange = new MCMCRRange();
			// The nest comes from the last tuple's view cell and the name from the last entry of
			// `mcLastViewList`. Both lists must be non-empty and their last cells must be
			// `ArgumentViewCell`s, or `Last()` or the dereference throws.
			ArgumentViewCell mcNestCell = mcViewList.Last().Item3 as ArgumentViewCell;	// （MC）のネスト番号
			// `Offset` selects which of the element's arguments this view cell shows.
			mcmcrRange.Nest = mcNestCell.Element.Args[mcNestCell.Offset];
			ArgumentViewCell mcNameCell = mcLastViewList.Last() as ArgumentViewCell;	// （MC）の名前
			mcmcrRange.Name = mcNameCell.Element.Args[mcNameCell.Offset];
			return mcmcrRange;
		}
		/// <summary>
		/// MC/MCRの画像を表示を更新する
		/// </summary>
		/// <param name="mcmcrRange">MC/MCRの範囲情報</param>
		/// <param name="argNest">MCのネストの部分のビューセル</param>
		/// <param name="argName">MCRのラベル名の部分のビューセル</param>
		/// <param name="updateNest">MCのネスト番号の更新するかどうか</param>
		/// <param name="updateName">MCRのラベル名の更新するかどうか</param>
		internal override void CorrectMCRangeLabel(MCMCRRange mcmcrRange,
			ArgumentViewCell argNest, ArgumentViewCell argName,
			bool updateNest, bool updateName)
		{
		}

		/// <summary>
		/// MC/MCRの画像を表示を更新する
		/// </summary>
		/// <param name="mcmcrRange">MC/MCRの範囲情報</param>
		/// <param name="argNest">MCのネストの部分のビューセル</param>
		internal override void CorrectMCRRangeLabel(MCMCRRange mcmcrRange,
			ArgumentViewCell argNest)
		{
		}

		/// <summary>
		/// モデル位置で縦線が接続されているかを判定する。
		/// </summary>
		/// <param name="ladderBlock">ブロック</param>
		/// <param name="modelPos">モデルセル位置</param>
		/// <returns>接続されていればtrue</returns>
		public virtual bool IsVLineConnected(LadderBlockGrid ladderBlock, GridPos modelPos)
		{
			// The position must first fall inside the POU's in/out rows; only then does the
			// block's own `IsConnected` decide.
			if (!IsPouVLineConnected(ladderBlock, modelPos))
			{
				return false;
			}

			return ladderBlock.IsConnected(modelPos);
		}

		public virtual bool IsPouVLineConnected(LadderBlockGrid ladderBlock, GridPos modelPos)
		{
			// Only `PouCompositeGrid` blocks are limited by row count; any other block passes this
			// check.
			if (!(ladderBlock is PouCompositeGrid))
			{
				return true;
			}

			// The count starts at 1 and adds the taller grid of each paired in/out grid, then the
			// unpaired grids on the side holding the column. Example: `InGrids` of 2 and 3 rows
			// with one `OutGrid` of 1 row gives 1 + 2 = 3, plus 3 on the in side for 6.
			int totalInOutValueRows = 1;
			PouCompositeGrid pouCompositeGrid = ladderBlock as PouCompositeGrid;
			int comppairsNum = Math.Min(pouCompositeGrid.InGrids.Count, pouCompositeGrid.OutGrids.Count);

			for (int compPors = 0; compPors < comppairsNum; compPors++)
			{
				totalInOutValueRows += Math.Max(pouCompositeGrid.InGrids[compPors].Dimension.RowSize, pouCompositeGrid.OutGrids[compPors].Dimension.RowSize);
			}

			// A column at or left of `InValueCol` counts as the in side; any column to its right
			// counts as the out side.
			if (modelPos.Col <= pouCompositeGrid.Geometry.InValueCol)
			{
				for (int i = comppairsNum; i < pouCompositeGrid.InGrids.Count; i++)
				{
					totalInOutValueRows += pouCompositeGrid.InGrids[i].Dimension.RowSize;
				}
			}
			else
			{
				for (int i = comppairsNum; i < pouCompositeGrid.OutGrids.Count; i++)
				{
					totalInOutValueRows += pouCompositeGrid.OutGrids[i].Dimension.RowSize;
				}
			}

			// The comparison is strict, so in the 6-row example row 6 is still connected and row 7
			// is not.
			if (totalInOutValueRows < modelPos.Row)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// ModelCellからViewCellを取得する。
		/// セルに空白セルを重ねて返す特別な処理を行う。
		/// </summary>
		public LadderViewCell.ViewCell GetViewCell(LadderBlockGrid ladderBlock, GridPos viewPos)
		{
			FlatGrid fg = null;

			// A block with no flat grid in the view dictionary gives null instead of a cell.
			if (!GetViewLadderBlockDictionary().TryGetValue(ladderBlock.Id, out fg))
			{
				return null;
			}

			return CreateLadderViewCell(ladderBlock, fg, viewPos, (LadderCellBase)fg.GetCell(viewPos));
		}

		internal LadderViewCell.ViewCell CreateLadderViewCell(LadderBlockGrid ladderBlock, FlatGrid fg, GridPos viewPos, LadderCellBase ladderCell)
		{
			LadderViewCell.ViewCell viewCell = null;

			// An empty grid position is turned into a new blank view cell, so callers never
			// receive null from this path.
			if (ladderCell == null)
			{
				viewCell = CreateViewCellInstance(new BlankCell() as LadderCellBase);
			}
			else
			{
				// The flat grid holds view cells, so a non-null cell that is not a `ViewCell`
				// throws `LDSystemException` with `PROGRAMMING_ERROR`.
				viewCell = ladderCell as LadderViewCell.ViewCell;

				if (viewCell == null)
				{
					throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
				}

				if (viewCell is PouViewCell)
				{
					// A POU view cell spans 2 columns and every flat-grid row except the one taken
					// by a PI statement; for example, 8 rows with a PI statement give 2×7. This
					// assumes that POU view cells occur only in `PouCompositeGrid` blocks.
					int offset = (ladderBlock as PouCompositeGrid).HasPIStatement ? 1 : 0;
					viewCell.Dimension = new GridDim(2, fg.Dimension.RowSize - offset);
				}
			}

			// Vertical-line flags are recomputed on every call, new blank cells included, and the
			// temporary NOP mark is always cleared.
			SetVLineInfo(ladderBlock, fg, viewPos, viewCell);
			viewCell.IsTranslated = ladderBlock.Translated;
			viewCell.IsNopTemporary = false;
			return viewCell;
		}

		/// <summary>
		/// Coil elements (single-cell or command), END cells and IST cells count as right-aligned.
		/// `IsVLineConnected` uses this to check for a complement range one column to the left.
		/// </summary>
		private bool IsMoveToRightCell(LadderCellBase cell)
		{
			if (cell is SingleCellElementCell || (cell is CommandCell))
			{
				if ((cell as ElementCell).Element.IsCoil)
				{
					return true;
				}
			}

			if (cell is EndCell)
			{
				return true;
			}

			if (cell is IstCell)
			{
				return true;
			}

			return false;
		}
		private void SetVLineInfo(LadderBlockGrid ladderBlock, FlatGrid fg, GridPos viewPos, LadderViewCell.ViewCell viewCell)
		{
			// In the pointer column both left connections are forced to true. The row is then
			// scanned from the last column back to 0 for a command whose user operator string is
			// "MCR", which marks an MCR row.
			if (GridModelCommon.PointerGridGeometry.ColSize == viewPos.Col)
			{
				viewCell.IsConnectedToLeftTop = true;
				viewCell.IsConnectedToLeftBottom = true;
				viewCell.IsMCRRow = false;
				for (int i = 0; i < ViewColsWidth.Length; i++)
				{
					LadderCellBase cell = (LadderCellBase)fg.GetCell(new GridPos(ViewColsWidth.Length - 1 - i, viewPos.Row));
					if (cell is CommandViewCell)
					{
						CommandViewCell viewCommandCell = cell as CommandViewCell;
						if ("MCR" == m_platformAdapter.OperatorToUserString((viewCommandCell.ModelCell as ElementCell).Element.Operator))
						{
							viewCell.IsMCRRow = true;
							return;
						}
					}
				}
				return;
			}

			bool hasNoteViewCell = false;

			// A row holding any `NoteViewCell` is handled as a note row; all other rows use the
			// normal rule.
			for (int col = 0; col < ViewColsWidth.Length; col++)
			{
				LadderCellBase cell = (LadderCellBase)fg.GetCell(new GridPos(col, viewPos.Row));

				if (cell is NoteViewCell)
				{
					hasNoteViewCell = true;
					break;
				}
			}


			if (!hasNoteViewCell)
			{
				SetVLineInfoForNormalRow(ladderBlock, fg, viewPos, viewCell);
				return;
			}
			else
			{
				SetVLineInfoForNoteRow(ladderBlock, fg, viewPos, viewCell);
				return;
			}
		}

		private void SetVLineInfoForNormalRow(LadderBlockGrid ladderBlock, FlatGrid fg, GridPos viewPos, LadderViewCell.ViewCell viewCell)
		{
			// The top connection comes from this cell's own position.
			viewCell.IsConnectedToLeftTop = IsVLineConnected(ladderBlock, viewPos, viewCell);

			bool hasNoteViewCell = false;

			// If the next row is a note row, the bottom connection is taken from two rows down to
			// skip it; for example, at row 4 with a note in row 5, row 6 decides.
			for (int col = 0; col < ViewColsWidth.Length; col++)
			{
				LadderViewCell.ViewCell cell = (LadderViewCell.ViewCell)fg.GetCell(new GridPos(col, viewPos.Row + 1));

				if (cell is NoteViewCell)
				{
					hasNoteViewCell = true;
					break;
				}
			}

			if (!hasNoteViewCell)
			{
				viewCell.IsConnectedToLeftBottom = IsVLineConnected(ladderBlock, viewPos.Diff(0, 1), (LadderViewCell.ViewCell)fg.GetCell(viewPos.Diff(0, 1)));
			}
			else
			{
				viewCell.IsConnectedToLeftBottom = IsVLineConnected(ladderBlock, viewPos.Diff(0, 2), (LadderViewCell.ViewCell)fg.GetCell(viewPos.Diff(0, 2)));
			}
		}

		private void SetVLineInfoForNoteRow(LadderBlockGrid ladderBlock, FlatGrid fg, GridPos viewPos, LadderViewCell.ViewCell viewCell)
		{
			int pistatementOffset = 0;

			// A `PIStatementViewCell` in row 0 means the first ladder row is row 1.
			for (int col = 0; col < ViewColsWidth.Length; col++)
			{
				LadderCellBase cell = (LadderCellBase)fg.GetCell(new GridPos(col, 0));

				if (cell is PIStatementViewCell)
				{
					pistatementOffset = 1;
					break;
				}
			}

			// A note row at the very top, row 0 or row 1 under a PI statement, has no row above to
			// link to, so both flags are false.
			if (pistatementOffset == viewPos.Row)
			{
				viewCell.IsConnectedToLeftTop = false;
				viewCell.IsConnectedToLeftBottom = false;
				return;
			}
			else
			{
				// Both flags copy the connection of the row above, so a line that crosses the note
				// row is drawn through it without a break.
				viewCell.IsConnectedToLeftTop = IsVLineConnected(ladderBlock, viewPos.Diff(0, 1), (LadderViewCell.ViewCell)fg.GetCell(viewPos.Diff(0, 1)));
				viewCell.IsConnectedToLeftBottom = IsVLineConnected(ladderBlock, viewPos.Diff(0, 1), (LadderViewCell.ViewCell)fg.GetCell(viewPos.Diff(0, 1)));
			}
		}

		/// <summary>
		/// ビュー位置で縦線が描画可能かを判定する。
		/// </summary>
		/// <param name="ladderBlock">セルがあるブロック</param>
		/// <param name="viewPos">ビューセル位置</param>
		/// <param name="vCell">ビューセル</param>
		/// <returns>VLineが描画可能ならtrue</returns>
		internal bool IsVLineConnected(LadderBlockGrid ladderBlock, GridPos viewPos, LadderViewCell.ViewCell vCell = null)
		{
			// VLine-complement setting
			Tuple<GridPos, GridPos> complementPos = GetComplementPos(ladderBlock.Id, viewPos);

			// Inside a complement range, only an `HLineViewCell` or `SrcViewCell` at the range's
			// start position can connect, and it takes the result at the range's second position.
			// Every other cell in the range gives false.
			if (complementPos != null)
			{
				if ((vCell is HLineViewCell) || (vCell is SrcViewCell))
				{
					if (IsComplementStartPos(ladderBlock.Id, viewPos, complementPos))
					{
						// Called with two arguments, overload resolution picks the public
						// model-position `IsVLineConnected` rather than recursing into this
						// method.
						return IsVLineConnected(ladderBlock, complementPos.Item2);
					}
				}

				return false;
			}

			LadderCellBase modelCell = GetCell(ladderBlock, ConvertToModelPos(ladderBlock.Id, viewPos));

			// A right-aligned cell whose left-hand column lies in a complement range gives no
			// vertical line.
			if (IsMoveToRightCell(modelCell))
			{
				complementPos = GetComplementPos(ladderBlock.Id, new GridPos(viewPos.Col - 1, viewPos.Row));

				if (complementPos != null)
				{
					return false;
				}
			}

			// The view position is converted to a model position and passed to the two-argument
			// overload, which applies the POU row check and then the block's `IsConnected`.
			return IsVLineConnected(ladderBlock, ConvertToModelPos(ladderBlock.Id, viewPos));
		}
		#endregion
	}
}
