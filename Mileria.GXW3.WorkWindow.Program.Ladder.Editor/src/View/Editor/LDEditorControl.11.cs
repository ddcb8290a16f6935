/*
 * Routes Ist cell operations, help, FB property requests and auto-watch registration to the grid
 * in the splitter's active pane. It also turns the grid's selection or current cell into jump-info
 * strings through JumpInfoTransrator, loading ladder blocks into the view model and mapping view
 * positions to model positions first. IsCurrentPosition parses a tab-separated jump-info string
 * back and compares it with the current cell and with m_SearchInfo. Virtual wrappers around
 * ModelManager calls and grid object construction let a subclass replace them.
 * RefreshAndAfterProccess refreshes the active grid and then queues DoAutoRegisterWatch when this
 * body's window is active.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualC.MFC;
using System.Linq;

using Domain=Mileria.GXW3.Domain.Managed;
using Common = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using EditorCommon = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using ViewCell = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Controller = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Storage = Mileria.GXW3.Entity.Managed.Storage;
using Framework = Mileria.GXW3.Entity.Managed.Framework;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
	public partial class LDEditorControl : UserControl, ICommandTarget
	{
		/// <summary>
		/// Asks each LDEditorGridControl among the splitter's children in turn to convert hwnd,
		/// skipping non-grid children. It stops at the first grid that reports success, so hwnd
		/// holds that grid's result. It returns false when no grid succeeds.
		/// </summary>
		public bool ConvertIstParentHwnd(ref Int64 hwnd)
		{
			bool result = false;

			foreach (Control control in m_splitterControl.Controls)
			{
				var grid = control as LDEditorGridControl;
				if (grid != null)
				{
					if (grid.ConvertIstParentHwnd(ref hwnd))
					{
						result = true;
						break;
					}
				}
			}

			return result;
		}
		/// <summary>
		/// The pane-forwarding methods below act only on the active pane. When that pane is not an
		/// LDEditorGridControl they return false or null, or do nothing.
		/// </summary>
		public bool IsIstCell()
		{
			LDEditorGridControl grid = m_splitterControl.ActivePane as LDEditorGridControl;
			if (grid == null)
			{
				return false;
			}
			return (grid.IsIstCell());
		}
		public LDIstEditorControl GetCurrentIstCtrl()
		{
			LDEditorGridControl grid = m_splitterControl.ActivePane as LDEditorGridControl;
			if (grid == null)
			{
				return null;
			}

			return (grid.GetCurrentIstCtrl());
		}
		/// <summary>
		/// Line insert and line cut run directly. Every other command runs inside a WaitCursor
		/// scope, which is disposed on every exit, including the early return when no grid is
		/// active.
		/// </summary>
		public void DoIstCommand(Common.LadderEditorDefine.CONTEXT_MENU_IST ContextID)
		{
			switch (ContextID)
			{
				case Common.LadderEditorDefine.CONTEXT_MENU_IST.EDIT_INS_LINE:
				case Common.LadderEditorDefine.CONTEXT_MENU_IST.EDIT_CUT_LINE:
					{
						var grid = m_splitterControl.ActivePane as LDEditorGridControl;
						if (grid == null)
						{
							return;
						}

						grid.DoIstEvent(ContextID);
					}
					break;
				default:
					{
						using (new Mileria.GXW3.Standard.Managed.WaitCursor())
						{
							var grid = m_splitterControl.ActivePane as LDEditorGridControl;
							if (grid == null)
							{
								return;
							}
							grid.DoIstEvent(ContextID);
						}
					}
					break;
			}

		}
		public bool IsIstMenuable(Common.LadderEditorDefine.CONTEXT_MENU_IST ContextID)
		{
			LDEditorGridControl grid = m_splitterControl.ActivePane as LDEditorGridControl;
			if (grid == null)
			{
				return false;
			}

			return (grid.IsIstMenuable(ContextID));
		}
		public void IstEditArgment()
		{
			LDEditorGridControl grid = m_splitterControl.ActivePane as LDEditorGridControl;
			if (grid == null)
			{
				return;
			}

			grid.IstEditArgment();
		}
		/// <summary>
		/// EDIT_INS_EQ is sent only when the grid reports it as enabled, so a disabled command is
		/// silently ignored.
		/// </summary>
		public void EditInsertAssign()
		{
			LDEditorGridControl grid = m_splitterControl.ActivePane as LDEditorGridControl;
			if (grid == null)
			{
				return;
			}

			if (grid.IsIstMenuable(Common.LadderEditorDefine.CONTEXT_MENU_IST.EDIT_INS_EQ))
			{
				grid.DoIstEvent(Common.LadderEditorDefine.CONTEXT_MENU_IST.EDIT_INS_EQ);
			}
		}
		public void ShowIstContextMenu()
		{
			LDEditorGridControl grid = m_splitterControl.ActivePane as LDEditorGridControl;
			if (grid == null)
			{
				return;
			}

			grid.ShowIstContextMenu();
		}
		public bool IsIstSplitClicked()
		{
			LDEditorGridControl grid = m_splitterControl.ActivePane as LDEditorGridControl;
			if (grid == null)
			{
				return false;
			}

			return (grid.IsIstSplitClicked());
		}

		/// <summary>
		/// APIフック用メソッド。
		/// </summary>
		protected virtual void _ModelManager_CloseModel(UInt64 bodyId, bool commit)
		{
			// The base version passes both arguments unchanged to the ModelManager singleton; an
			// override can intercept the call.
			Model.GridModel.ModelManager.GetModelManager().CloseModel(bodyId, commit);
		}
		/// <summary>
		///  APIフック用メソッド。
		/// </summary>
		protected virtual void _ModelManager_CloseModel(UInt64 bodyId, Domain.Managed.Lang.Id viewId)
		{
			Model.GridModel.ModelManager.GetModelManager().CloseModel(bodyId, viewId);
		}
		/// <summary>
		/// APIフック用メソッド
		/// </summary>
		/// <returns></returns>
		protected virtual LDEditorGridModel _CreateInstance_LDEditorGridModel()
		{
			// The grid model, controls and cell models are built through these virtual factories
			// so a subclass can return substitutes.
			return new LDEditorGridModel();
		}
		/// <summary>
		/// APIフック用メソッド
		/// </summary>
		/// <returns></returns>
		protected virtual LDEditorGridControl _CreateInstance_LDEditorGridControl()
		{
			return new LDEditorGridControl();
		}
		/// <summary>
		/// APIフック用メソッド
		/// </summary>
		/// <returns></returns>
		internal virtual LDEditorGridGenericControlCellModel _CreateInstance_LDEditorGridGenericControlCellModel(Syncfusion.Windows.Forms.Grid.GridModel grid, LDEditorGridModel model)
		{
			return new LDEditorGridGenericControlCellModel(grid, model);
		}
		/// <summary>
		/// APIフック用メソッド
		/// </summary>
		/// <returns></returns>
		internal virtual LDModeChangeComboCellModel _CreateInstance_LDModeChangeComboCellModel(Syncfusion.Windows.Forms.Grid.GridModel grid, LDEditorGridModel model)
		{
			return new LDModeChangeComboCellModel(grid, model);
		}
		/// <summary>
		/// APIフック用メソッド
		/// </summary>
		/// <returns></returns>
		internal virtual LDEditorGridStaticCellModel _CreateInstance_LDEditorGridStaticCellRenderer(Syncfusion.Windows.Forms.Grid.GridModel grid, LDEditorGridModel model)
		{
			return new LDEditorGridStaticCellModel(grid, model);
		}

		/// <summary>
		/// APIフック用メソッド。
		/// </summary>
		protected virtual void _ModelManager_OpenModel(UInt64 bodyId, Domain.Managed.Lang.Id viewId, Model.PlatformAdapter platformAdapter, bool firstOpen)
		{
			// Passes the body id, view id, platform adapter and first-open flag straight to the
			// ModelManager singleton.
			Model.GridModel.ModelManager.GetModelManager().OpenModel(bodyId, viewId, platformAdapter, firstOpen);
		}

		public void OnHelp()
		{
			var grid = m_splitterControl.ActivePane as LDEditorGridControl;
			if (grid == null)
			{
				return;
			}
            grid.OnHelp();
		}

		/// <summary>
		/// Returns one (start, end) jump-info pair per selected span. The list is empty when no
		/// grid is active or when IsSimpleSelection holds. The active range's type picks the
		/// branch, and that branch is then applied to every range in Selections.Ranges.
		/// </summary>
		public List<Tuple<string, string>> GetSelectionRange()
		{
			var result = new List<Tuple<string, string>>();
			if (!(m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return result;
			}

			var ldeGridCtrl = m_splitterControl.ActivePane as LDEditorGridControl;

			if (IsSimpleSelection(ldeGridCtrl))
			{
				return result;
			}

			var viewModel = m_editorGridmodel.GetLadderViewModel(ldeGridCtrl.LDEditorGridControlID);
			// Row selection gives one pair per range. It runs from position (0, 0) of the block at
			// the range's top row to the far corner of the block at its bottom row, and each end
			// carries its own block's storage position.
			if (Syncfusion.Windows.Forms.Grid.GridRangeInfoType.Rows == ldeGridCtrl.Selections.Ranges.ActiveRange.RangeType)
			{
				var selection = ldeGridCtrl.Selections.Ranges;
				foreach (Syncfusion.Windows.Forms.Grid.GridRangeInfo range in selection)
				{
					// Loads the range's rows through one row past it: Top 5, Bottom 7 (model rows 4
					// to 6, after the header row) loads model rows 4 to 7, a count of 7 - 5 + 2 = 4.
					viewModel.LoadLadderBlock(range.Top - 1, range.Bottom - range.Top + 2, Model.GridModel.GridModelCommon.Direction.DOWN, false);
					Domain.Managed.Lang.Id blockIdStart = viewModel.GetLadderBlockID(range.Top - Common.LadderEditorDefine.ROW_OFFSET);
					double laddarPositionStart = viewModel.LadderModel.GetStoragePos(blockIdStart);
					var posstart = Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator
						.ToJumpInfoForIndexer(m_editorGridmodel.LdBodyId, blockIdStart, new Domain.Managed.Grid.GridPos(0, 0), laddarPositionStart);

					Domain.Managed.Lang.Id blockIdEnd = viewModel.GetLadderBlockID(range.Bottom - Common.LadderEditorDefine.ROW_OFFSET);
					double laddarPositionEnd = viewModel.LadderModel.GetStoragePos(blockIdEnd);
					Domain.Managed.Grid.GridDim dim = viewModel.LadderModel.GetLadderBlock(blockIdEnd).Dimension;
					var posend = Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator
						.ToJumpInfoForIndexer(m_editorGridmodel.LdBodyId, blockIdEnd, new Domain.Managed.Grid.GridPos(dim.ColSize + 1, dim.RowSize), laddarPositionEnd);
					result.Add(System.Tuple.Create(posstart, posend));
				}
			}
			else if (Syncfusion.Windows.Forms.Grid.GridRangeInfoType.Cols == ldeGridCtrl.Selections.Ranges.ActiveRange.RangeType)
			{
				// Column selection loads from row 0 for GridCellsRange.Height rows. For each range
				// it then scans every grid row from 1 to RowCount - 1, giving one pair per row in
				// which at least one cell of the range's columns maps to a model position.
				viewModel.LoadLadderBlock(0, ldeGridCtrl.GridCellsRange.Height, Model.GridModel.GridModelCommon.Direction.DOWN, false);
				var selection = ldeGridCtrl.Selections.Ranges;
				foreach (Syncfusion.Windows.Forms.Grid.GridRangeInfo range in selection)
				{
					for (int rowIndex = 1; rowIndex < ldeGridCtrl.RowCount; rowIndex++)
					{
						Domain.Managed.Lang.Id blockId = viewModel.GetLadderBlockID(rowIndex - Common.LadderEditorDefine.ROW_OFFSET);
						double laddarPositionStart = viewModel.LadderModel.GetStoragePos(blockId);
						// 重複していると、forIndexerが変化してしまうので、SortedSet.
						SortedSet<Domain.Managed.Grid.GridPos> sortedSet = new SortedSet<Domain.Managed.Grid.GridPos>(new GridPosColComparer());
						for (int col = range.Left; col <= range.Right; col++)
						{
							Domain.Managed.Grid.GridPos viewPos = ldeGridCtrl.GetGridPos(rowIndex, col, blockId);
							Domain.Managed.Grid.GridPos modelPos = viewModel.ConvertToNormalModelPos(blockId, viewPos);
							// View cells whose conversion yields (-1, -1) are skipped. A row whose
							// cells all convert that way adds no pair.
							if (modelPos.IsPos(-1, -1))
							{
								continue;
							}
							sortedSet.Add(modelPos);
						}

						if (0 < sortedSet.Count)
						{

							var posstart = Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator
								.ToJumpInfoForIndexer(m_editorGridmodel.LdBodyId, blockId, new Domain.Managed.Grid.GridPos(sortedSet.Min.Col, sortedSet.Min.Row), laddarPositionStart);
							var posend = Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator
								.ToJumpInfoForIndexer(m_editorGridmodel.LdBodyId, blockId, new Domain.Managed.Grid.GridPos(sortedSet.Max.Col, sortedSet.Max.Row), laddarPositionStart) + "Z";
							result.Add(System.Tuple.Create(posstart, posend));
						}
					}
				}
			}
			else if (Syncfusion.Windows.Forms.Grid.GridRangeInfoType.Cells == ldeGridCtrl.Selections.Ranges.ActiveRange.RangeType)
			{
				var selection = ldeGridCtrl.Selections.Ranges;
				foreach (Syncfusion.Windows.Forms.Grid.GridRangeInfo range in selection)
				{
					// Cell selection loads only the range's rows plus one, as the row branch does,
					// and scans only rows range.Top to range.Bottom.
					viewModel.LoadLadderBlock(range.Top - 1, range.Bottom - range.Top + 2, Model.GridModel.GridModelCommon.Direction.DOWN, false);
					for (int rowIndex = range.Top; rowIndex <= range.Bottom; rowIndex++)
					{
						Domain.Managed.Lang.Id blockId = viewModel.GetLadderBlockID(rowIndex - Common.LadderEditorDefine.ROW_OFFSET);
						double laddarPositionStart = viewModel.LadderModel.GetStoragePos(blockId);
						// 重複していると、forIndexerが変化してしまうので、SortedSet.
						SortedSet<Domain.Managed.Grid.GridPos> sortedSet = new SortedSet<Domain.Managed.Grid.GridPos>(new GridPosColComparer());
						for (int col = range.Left; col <= range.Right; col++)
						{
							Domain.Managed.Grid.GridPos viewPos = ldeGridCtrl.GetGridPos(rowIndex, col, blockId);
							Domain.Managed.Grid.GridPos modelPos = viewModel.ConvertToNormalModelPos(blockId, viewPos);
							if (modelPos.IsPos(-1, -1))
							{
								continue;
							}
							sortedSet.Add(modelPos);
						}

						if (0 < sortedSet.Count)
						{

							var posstart = Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator
								.ToJumpInfoForIndexer(m_editorGridmodel.LdBodyId, blockId, new Domain.Managed.Grid.GridPos(sortedSet.Min.Col, sortedSet.Min.Row), laddarPositionStart);
							var posend = Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator
								.ToJumpInfoForIndexer(m_editorGridmodel.LdBodyId, blockId, new Domain.Managed.Grid.GridPos(sortedSet.Max.Col, sortedSet.Max.Row), laddarPositionStart) + "Z";
							result.Add(System.Tuple.Create(posstart, posend));
						}
					}
				}
			}
			// When no pair was produced, one pair of two identical strings is returned. Each
			// string encodes a new GuidId, position (-1, -1) and storage position 0, so callers
			// always receive at least one entry.
			if (result.Count == 0)
			{
				var empty = Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator
					.ToJumpInfoForIndexer(m_editorGridmodel.LdBodyId, new Domain.Managed.Lang.GuidId(), new Domain.Managed.Grid.GridPos(-1, -1), 0);
				result.Add(System.Tuple.Create(empty, empty));
			}
			return result;
		}
		/// <summary>
		/// Records the current cell's unadjusted view position with SetJumpHistoryPosition, then
		/// builds its jump info. An Ist cell delegates to the LDIstEditorControl for the cell's
		/// IstBlockId. Any exception gives an empty string.
		/// </summary>
		public string GetCurrentPosition()
		{
			string result = string.Empty;
			try
			{
				if (!(m_splitterControl.ActivePane is LDEditorGridControl))
				{
					return string.Empty;
				}

				var ldeGridCtrl = m_splitterControl.ActivePane as LDEditorGridControl;
				var viewModel = m_editorGridmodel.GetLadderViewModel(ldeGridCtrl.LDEditorGridControlID);

				Domain.Managed.Lang.Id blockId = viewModel.GetLadderBlockID(ldeGridCtrl.CurrentCell.RowIndex - Common.LadderEditorDefine.ROW_OFFSET);
				Domain.Managed.Grid.GridPos viewPos = ldeGridCtrl.GetGridPos(ldeGridCtrl.CurrentCell.RowIndex, ldeGridCtrl.CurrentCell.ColIndex, blockId);
				if (ldeGridCtrl[ldeGridCtrl.CurrentCell.RowIndex, ldeGridCtrl.CurrentCell.ColIndex].CellValue is ViewCell.IstViewCell)
				{
					viewModel.LadderModel.LDBody.SetJumpHistoryPosition(blockId.ToString(), viewPos.Col, viewPos.Row);
					ViewCell.IstViewCell cell = (ViewCell.IstViewCell)ldeGridCtrl[ldeGridCtrl.CurrentCell.RowIndex, ldeGridCtrl.CurrentCell.ColIndex].CellValue;
					LDIstEditorControl istGridCtrl = ldeGridCtrl.GetIstEditorControl(cell.IstBlockId);

					result = istGridCtrl.GetCurrentPosition();
				}
				else
				{
					viewModel.LadderModel.LDBody.SetJumpHistoryPosition(blockId.ToString(), viewPos.Col, viewPos.Row);
					// Note and PI statement rows are first mapped onto the rows below them by
					// GetNotePiNotePIModelPos, before the block is loaded and the position
					// converted.
					GetNotePiNotePIModelPos(ldeGridCtrl, ref viewPos, ldeGridCtrl.CurrentCell.RowIndex, ldeGridCtrl.CurrentCell.ColIndex, blockId, viewModel);
					viewModel.LoadWithUnloadCash(ldeGridCtrl.CurrentCell.RowIndex - Common.LadderEditorDefine.ROW_OFFSET);
					Domain.Managed.Grid.GridPos modelPos = viewModel.ConvertToNormalModelPosStep(blockId, viewPos);
					bool isBlocked = false;
					// An unmapped cell triggers a scan to the right along the same row for the
					// first column that maps. The result is offset by Diff(-1, 0) from that
					// column's position and flagged as blocked. If no column maps, modelPos still
					// holds an unmapped result, so with (-1, -1) the fallback becomes (0, 0).
					if (modelPos.IsPos(-1, -1))
					{
						for (int col = viewPos.Col; col < ldeGridCtrl.ColCount - Common.LadderEditorDefine.COL_OFFSET; col++)
						{
							modelPos = viewModel.ConvertToNormalModelPosStep(blockId, new Domain.Managed.Grid.GridPos(col, viewPos.Row));
							if (!modelPos.IsPos(-1, -1))
							{
								modelPos = modelPos.Diff(-1, 0);
								isBlocked = true;
								break;
							}
						}
						if (!isBlocked)
						{
							modelPos = new Domain.Managed.Grid.GridPos(0, modelPos.Row + 1);
						}
					}
					double laddarPosition = viewModel.LadderModel.GetStoragePos(blockId);
					result = Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator
						.ToJumpInfoForIndexer(m_editorGridmodel.LdBodyId, blockId, modelPos, laddarPosition);
					// A blocked position gets the middle-cell marker appended after a comma.
					if (isBlocked)
					{
						result += "," + Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.LadderSearchDefine.CellMiddle_str; //中間セル
					}
				}
			}
			catch (System.Exception)
			{
				return string.Empty;
			}
			return result;
		}
		/// <summary>
		/// For a note cell, moves pos to the next view row. The column is kept when the composite
		/// arg grid there is a VariableArgGrid or the grid cell below is an Ist cell; otherwise it
		/// becomes GetColCount() - COL_OFFSET. Other cell types leave pos unchanged.
		/// </summary>
		private void GetNotePiNotePIModelPos(LDEditorGridControl control, ref Domain.Managed.Grid.GridPos pos, int rowIndex, int colIndex, Domain.Managed.Lang.Id currentBlockId, Model.GridModel.LadderViewModel viewModel)
        {
            if (control[rowIndex, colIndex].CellValue is ViewCell.NoteViewCell)
            {
                int startColIndex = 0;
                Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid argGrid = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common.PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(currentBlockId, new Domain.Managed.Grid.GridPos(pos.Col, pos.Row + 1), out startColIndex, viewModel);
                if ((argGrid != null &&
                    argGrid is Domain.Managed.Lang.Ladder.GridModel.Block.VariableArgGrid) || control[rowIndex + 1, colIndex].CellValue is ViewCell.IstViewCell)
                {
                    pos = new Domain.Managed.Grid.GridPos(pos.Col, pos.Row + 1);
                }
                else
                {
                    pos = new Domain.Managed.Grid.GridPos(m_editorGridmodel.GetColCount() - Common.LadderEditorDefine.COL_OFFSET, pos.Row + 1);
                }
            }
            else if (control[rowIndex, colIndex].CellValue is ViewCell.PIStatementViewCell)
            {
                // For a PI statement, the pointer cells one and two grid rows below are checked
                // separately. Each one holding a Variable applies its own Diff, so both offsets
                // can accumulate.
                ViewCell.PointerViewCell cell = control[rowIndex+1, COL_POINTER_STATEMENT_CELL].CellValue as ViewCell.PointerViewCell;
                if (cell != null && cell.Pointer.Variable != null)
                {
                    pos = pos.Diff(-2, 1);
                }
                cell = control[rowIndex + 2, COL_POINTER_STATEMENT_CELL].CellValue as ViewCell.PointerViewCell;
                if (cell != null && cell.Pointer.Variable != null)
                {
                    pos = pos.Diff(-2, 2);
                }
            }
        }

        /// <summary>
        /// Compares a jump-info string with the current cell. It returns false for null or empty
        /// input and for any exception, including a parse failure in CreateJumpInfoDictionary.
        /// </summary>
        public bool IsCurrentPosition(string jumpinfo)
		{
			try
			{
				bool result = false;

				if (string.IsNullOrEmpty(jumpinfo))
				{
					return result;
				}

				var infoTable = CreateJumpInfoDictionary(jumpinfo);
				Domain.Managed.Lang.Id blockId = null;
				Domain.Managed.Grid.GridPos pos = null;
				Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator.ToGridPos(infoTable, out blockId, out pos);

				var ldeGridCtrl = m_splitterControl.ActivePane as LDEditorGridControl;
				var viewModel = m_editorGridmodel.GetLadderViewModel(ldeGridCtrl.LDEditorGridControlID);

				Domain.Managed.Lang.Id currentblockId = viewModel.GetLadderBlockID(ldeGridCtrl.CurrentCell.RowIndex - Common.LadderEditorDefine.ROW_OFFSET);
				Domain.Managed.Grid.GridPos currentViewPos = ldeGridCtrl.GetGridPos(ldeGridCtrl.CurrentCell.RowIndex, ldeGridCtrl.CurrentCell.ColIndex, currentblockId);
				// storeModelPos keeps the view position before the note/PI adjustment. Jump infos
				// that CheckViewPosJumpInfo accepts are compared against it; all others are
				// compared against the converted model position currentPos.
				Domain.Managed.Grid.GridPos storeModelPos = new Domain.Managed.Grid.GridPos(currentViewPos.Col, currentViewPos.Row);
				GetNotePiNotePIModelPos(ldeGridCtrl, ref currentViewPos, ldeGridCtrl.CurrentCell.RowIndex, ldeGridCtrl.CurrentCell.ColIndex, currentblockId, viewModel);
				viewModel.LoadWithUnloadCash(ldeGridCtrl.CurrentCell.RowIndex - Common.LadderEditorDefine.ROW_OFFSET);
				Domain.Managed.Grid.GridPos currentPos = viewModel.ConvertToNormalModelPosStep(currentblockId, currentViewPos);

				// Ist jump info matches only when the current cell is an Ist cell, the block and
				// position match, and the Ist editor also reports the same string as its current
				// position.
				if (Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator.CheckIstJumpInfo(infoTable))
				{
					if (!(ldeGridCtrl[ldeGridCtrl.CurrentCell.RowIndex, ldeGridCtrl.CurrentCell.ColIndex].CellValue is ViewCell.IstViewCell))
					{
						return false;

					}

					ViewCell.IstViewCell viewCell = (ViewCell.IstViewCell)ldeGridCtrl[ldeGridCtrl.CurrentCell.RowIndex, ldeGridCtrl.CurrentCell.ColIndex].CellValue;
					LDIstEditorControl istCtrl = ldeGridCtrl.GetIstEditorControl(viewCell.IstBlockId);
					if (Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator.CheckViewPosJumpInfo(infoTable))
					{
						if (blockId.Equals(currentblockId) &&
							istCtrl.IsCurrentPosition(jumpinfo) &&
							pos.Equals(storeModelPos))
						{
							return true;
						}
					}
					else
					{
						if (blockId.Equals(currentblockId) &&
							istCtrl.IsCurrentPosition(jumpinfo) &&
							pos.Equals(currentPos))
						{
							return true;
						}
					}
					return false;
				}
				else
				{
					string searchTarget = string.Empty;
					int StartIndex = -1;
					int FbFunLabelIndex = 0;

					Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator.GetSearchInfo(jumpinfo, ref searchTarget, ref StartIndex, ref FbFunLabelIndex);

					// A search over the ALLLADDER target never matches while the current cell is
					// an Ist cell.
					if (searchTarget.Equals(Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.LadderSearchDefine.SearchTargetMap[Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.LadderSearchDefine.TargetKey.ALLLADDER])
						&& ldeGridCtrl[ldeGridCtrl.CurrentCell.RowIndex, ldeGridCtrl.CurrentCell.ColIndex].CellValue is ViewCell.IstViewCell)
					{
						return false;
					}
					if (Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator.CheckViewPosJumpInfo(infoTable))
					{

						if (!blockId.Equals(currentblockId) ||
							!pos.Equals(storeModelPos))
						{
							return false;
						}
						// For a view-position jump info whose block and position already match,
						// any string containing the literal "J=1" matches without a search-info
						// comparison.
						if (jumpinfo.Contains("J=1"))
						{
							return true;
						}
					}
					else
					{
						if (!blockId.Equals(currentblockId) ||
							!pos.Equals(currentPos))
						{
							return false;
						}
					}
					// When search info is present and the cell is not an Ist cell, the outcome
					// rests on IsCurrentSearchInfo. Otherwise a block and position match alone
					// returns true.
					if (Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator.IsExistSearchInfo(jumpinfo) &&
						!(ldeGridCtrl[ldeGridCtrl.CurrentCell.RowIndex, ldeGridCtrl.CurrentCell.ColIndex].CellValue is ViewCell.IstViewCell))
					{
						result = IsCurrentSearchInfo(jumpinfo);
						return result;
					}
				}

				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// 現在の検索対象セルかを判定します
		/// </summary>
		/// <param name="jumpInfo"></param>
		internal bool IsCurrentSearchInfo(string jumpInfo)
		{
			string searchTarget = string.Empty;
			int StartIndex = -1;
			int FbFunLabelIndex = 0;

			// Matches only when the target, start index and FbFunLabelIndex parsed from jumpInfo
			// all equal those held in m_SearchInfo.
			Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator.GetSearchInfo(jumpInfo, ref searchTarget, ref StartIndex, ref FbFunLabelIndex);

			if (m_SearchInfo.SearchTarget.Equals(searchTarget) &&
				m_SearchInfo.StartIndex == StartIndex &&
				m_SearchInfo.FbFunLabelIndex == FbFunLabelIndex)
			{

				return true;
			}

			return false;
		}

		/// <summary>
		/// ジャンプ情報のパース
		/// </summary>
		/// <param name="jumpInfo"></param>
		/// <returns></returns>
		private Dictionary<string, string> CreateJumpInfoDictionary(string jumpInfo)
		{
			// Splits on tabs and cuts each segment at its first '='. For example, "A=1\tB=x=y"
			// gives A -> "1" and B -> "x=y". A segment without '=' makes Substring throw, and a
			// repeated key makes Add throw.
			Dictionary<string, string> table = new Dictionary<string, string>();

			var separator = "\t";
			var deviderStr = "=";
			foreach (string data in jumpInfo.Split(separator.ToCharArray()))
			{
				int index = data.IndexOf(deviderStr);
				table.Add(data.Substring(0, index), data.Substring(index + 1, data.Length - index - 1));
			}
			return table;
		}

		/// <summary>
		/// 再描画・再描画後処理
		/// </summary>
		private void RefreshAndAfterProccess()
		{
			// While the control is not actually visible, it only sets m_rebuildWithHidden and
			// returns, so the grid is not refreshed.
			if (!Mileria.GXW3.Standard.Managed.WindowVisibility.IsWindowActuallyVisible(this))
			{
				m_rebuildWithHidden = true;
				return;
			}

			var grid = m_splitterControl.ActivePane as LDEditorGridControl;
			if (grid == null)
			{
				return;
			}

			grid.Refresh();
			SetStatusBar();
			// Auto watch runs only when the platform's active window id equals this body id. It is
			// posted with BeginInvoke so it runs after the current message, and it is skipped if
			// the grid has no window handle yet.
			if (m_editorGridmodel.PlatformAdapter.GetActiveWindowId() == m_editorGridmodel.LdBodyId)
			{
				Action doRegist = () => this.DoAutoRegisterWatch(false);
				if (grid.IsHandleCreated)
				{
					grid.BeginInvoke(doRegist);
				}
			}

		}

		/// <summary>
		/// ウォッチ自動登録（座標指定）
		/// </summary>
		private void DoAutoRegisterWatch(bool isCurrentChanged)
		{
			var grid = m_splitterControl.ActivePane as LDEditorGridControl;
			// On a current-cell change within the same row as the last registration, it returns
			// early unless the row is an Ist view row and the current cell is not an Ist cell.
			// RefreshAndAfterProccess passes false, so that path always registers.
			if (isCurrentChanged && m_WachAutoRegist_LastRowIndex == grid.CurrentCell.RowIndex)
			{
				if (!grid.IsISTViewRow() || grid.IsIstCell())
				{
					return;
				}
			}
			switch (m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.AutoRegistOnWatch)
			{
				case Entity.Managed.Base.ProjectInfo.Option.Auto_Regist_Watch_Value.No_AutoWatch:
					break;
				case Entity.Managed.Base.ProjectInfo.Option.Auto_Regist_Watch_Value.AutoWatch1:
					DoCommand(EditorCommon.COMMAND_TYPE.AutoRegister_Watch1);
					break;
				case Entity.Managed.Base.ProjectInfo.Option.Auto_Regist_Watch_Value.AutoWatch2:
					DoCommand(EditorCommon.COMMAND_TYPE.AutoRegister_Watch2);
					break;
				case Entity.Managed.Base.ProjectInfo.Option.Auto_Regist_Watch_Value.AutoWatch3:
					DoCommand(EditorCommon.COMMAND_TYPE.AutoRegister_Watch3);
					break;
				case Entity.Managed.Base.ProjectInfo.Option.Auto_Regist_Watch_Value.AutoWatch4:
					DoCommand(EditorCommon.COMMAND_TYPE.AutoRegister_Watch4);
					break;
				default:
					break;
			}
			// The row is recorded after every dispatch, including No_AutoWatch and unknown option
			// values.
			m_WachAutoRegist_LastRowIndex = grid.CurrentCell.RowIndex;
		}
        
		/// <summary>
		/// ウォッチ自動登録（デバイス指定）
		/// </summary>
		private void RegistAutoCrossReference()
		{
			DoCommand(EditorCommon.COMMAND_TYPE.AutoRegister_CrossReference);
		}

		/// <summary>
		/// FB物性
		/// </summary>
		/// <param name="show"></param>
		private void ShowFBPropertyWindow(bool show)
		{
			// Wraps the show flag in a ShowFbPropertyCommandParam and sends it as a command to the
			// active grid. Nothing is sent when no grid is active.
			var grid = m_splitterControl.ActivePane as LDEditorGridControl;
			if (grid == null)
			{
				return;
			}
			var commanInfo = new Command.CommandInfo(EditorCommon.COMMAND_TYPE.SHOW_FBPROPERTY_COMMAND, new Command.Param.ShowFbPropertyCommandParam(show));
			grid.DoCommand(commanInfo);
		}
	}

}
