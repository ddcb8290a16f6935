/*
 * Answers menu and state queries for the ladder editor control and switches its operating mode.
 * Most queries take the splitter's active pane, require it to be an LDEditorGridControl, and
 * return false on any exception. The edit queries also require IsEditeMode, which means an offline
 * or online write mode. SetState picks one of four mode setters; each puts one shared state
 * command and skin on every ladder pane, sets a renderer on the grid model and the mode-combo text
 * in m_currentmodestring, and monitoring is then started or stopped. Column widths are read from
 * the active pane by GetColWidth, and SetColsWidth stores them for the ladder body and pushes them
 * to every view model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Microsoft.VisualC.MFC;
using Ladd = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using LadderCell = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
	/// <exclude />
	public partial class LDEditorControl : UserControl, ICommandTarget
	{
		/// <summary>
		/// Gets where the row lies in its block, after the note and PI statement rows.
		/// </summary>
		/// <param name="rowIndex">The row index of cell</param>
		/// <returns>Top of a block is CellBlockData.TOP, inside is CellBlockData.MEDIUM, end is CellBlockData.END, the rest is CellBlockData.NONE</returns>
		internal virtual CellBlockData GetCellBlockData(
			int rowIndex, LadderViewModel ldViewModel, LDEditorGridControl grid)
		{
			
			// Grid rows are shifted by ROW_OFFSET against model rows, so each comparison below
			// works on rowIndex - ROW_OFFSET.
			Id blockId = ldViewModel.GetLadderBlockID(rowIndex - LadderEditorDefine.ROW_OFFSET);
			BlockGridRowInfo rowInfo = ldViewModel.GetLadderBlockRow(blockId);
			// piRows is the number of PI statement and note rows (0 to 2) at the top of the block;
			// circuit rows begin at Top + piRows.
			int piRows = this.GetNotePiStatementRow(ldViewModel, rowInfo, grid, blockId);
			// A block whose first circuit row is also its bottom row has no separate top, middle
			// and end, so every row of it is NONE.
			if (rowInfo.Top + piRows == rowInfo.Bottom)
			{
				return CellBlockData.NONE;
			}

			// Example: Top=10, Bottom=14, piRows=1 gives model row 11 TOP, rows 12 and 13 MEDIUM,
			// row 14 END, and row 10 (the header row) NONE.
			if (rowIndex - LadderEditorDefine.ROW_OFFSET == rowInfo.Top + piRows)
			{
				return CellBlockData.TOP;
			}
			if (rowIndex - LadderEditorDefine.ROW_OFFSET == rowInfo.Bottom)
			{
				return CellBlockData.END;
			}
			if (rowIndex - LadderEditorDefine.ROW_OFFSET > rowInfo.Top + piRows &&
				rowIndex - LadderEditorDefine.ROW_OFFSET < rowInfo.Bottom)
			{
				return CellBlockData.MEDIUM;
			}

			// Reached for rows above the first circuit row, that is for the PI statement or note
			// rows themselves.
			return CellBlockData.NONE;
		}

        /// <summary>
        ///  Note, PiStatement の行数を取得する。
        /// </summary>
        /// <param name="blockId">関数コールの FBが 含む Note の行数をカウントするために使う</param>
		internal virtual int GetNotePiStatementRow(LadderViewModel ldViewModel, 
			BlockGridRowInfo rowInfo, LDEditorGridControl grid, Id blockId)
		{
			// Counts the PI statement row and the note row that sit at the top of the block,
			// giving a result of 0, 1 or 2.
			int resultRows = 0;

			// The load range starts from the rows the grid currently shows, and the view-cell
			// lookups below read within this range.
			LDLoadBlockManager.GridInfo gridInfo = CreateLoadGridInfo(grid);

			Id gridId = ldViewModel.GetLadderBlockID(gridInfo.TopRowIndex);

			// If the first shown row belongs to this same block but lies below the block's top,
			// the range is widened upward to start at rowInfo.Top, so the block's header rows can
			// still be looked up while the block is scrolled part-way out of view. Example:
			// TopRowIndex 15, Top 12, RowCount 30 gives TopRowIndex 12 and RowCount 33.
			if(blockId != null && blockId.Equals(gridId))
			{
				if (gridInfo.TopRowIndex > rowInfo.Top )
				{
					gridInfo.RowCount = gridInfo.RowCount + ( gridInfo.TopRowIndex - rowInfo.Top );
					gridInfo.TopRowIndex = rowInfo.Top;
				}
			}

            // Temporary NOP cells and vertical lines are skipped, so a line drawn through a header
            // cell does not hide the cell type being tested.
            LadderViewModel.GetCellMethodOption option = new LadderViewModel.GetCellMethodOption();
            option.IgnoreNopTemporary = true;
            option.IgnoreVLine = true;
			// A PI statement, if present, is in the PI statement column of the block's first row,
			// and it adds one header row.
			ViewCell note = m_editorGridmodel.BlockManeger.GetViewCell(gridInfo, rowInfo.Top + LadderEditorDefine.ROW_OFFSET, COL_PISTATEMENTCELL - LadderEditorDefine.COL_OFFSET, ldViewModel,option);
			if (note != null && note is PIStatementViewCell)
			{
				resultRows++;
			}

			bool isFbOutArgCell = false;

			FlatGridGeometry flGeometry = new FlatGridGeometry(ldViewModel.GridPosConverter.ViewColsWidth.Length);
			// The note is looked for on the row after any PI statement. A function or function
			// block cell right after the POU input-argument columns marks that row as a circuit
			// row.
			ViewCell notefb = m_editorGridmodel.BlockManeger.GetViewCell(gridInfo, rowInfo.Top + resultRows + LadderEditorDefine.ROW_OFFSET, flGeometry.PouInArgEndCol + 1, ldViewModel,option);
			if(notefb is FunctionBlockViewCell || notefb is FunctionViewCell)
			{
				isFbOutArgCell = true;
			}

			// A note is in the last column, either as a NoteViewCell or as a cell hidden by a
			// merged NoteCell.
			ViewCell ncmt = m_editorGridmodel.BlockManeger.GetViewCell(gridInfo, rowInfo.Top + resultRows + LadderEditorDefine.ROW_OFFSET, m_editorGridmodel.GetColCount() - LadderEditorDefine.COL_OFFSET, ldViewModel,option);
			if ((ncmt != null && ncmt is NoteViewCell)
						|| (ncmt is HiddenViewCell && ((HiddenViewCell)ncmt).HiddenBy is LadderCell.NoteCell))
			{
				// The note row is counted only when that row does not also hold a function or
				// function block, because then the row is part of the circuit.
				if(!isFbOutArgCell)
				{
					resultRows++;
				}
			}
			return resultRows;
		}    
		public bool IsEachEditorWindow()
		{
			try
			{
				// Panes that are not ladder grids make the answer false; any exception while
				// asking the grid also gives false.
				if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
				{
					return false;
				}
				// True when the current cell of the active ladder grid holds a POU.
				return (this.m_splitterControl.ActivePane as LDEditorGridControl).IsCurrentCellTypeByPou();
			}
			catch
			{
				return false;
			}
		}

		public bool IsDeviceCommentEditorWindow()
		{
			try
			{
				if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
				{
					return false;
				}
				// True when the active ladder grid reports that a device comment can be shown for
				// its current cell.
				return (this.m_splitterControl.ActivePane as LDEditorGridControl).CanShowDeviceComment();
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// 項目メニューの「FB要素編集」が選択可能でるか否かを判定します。
		/// ※「オンラインプログラミングモード」でかつ「ラベル選択」の場合（禁止事項）は除く
		/// </summary>
		/// <returns>"true"選択可能、"false"選択不可</returns>
		public bool IsEditFBInstance()
		{
			try
			{
				// FB instance editing is offered only in an offline or online write mode.
				if(!this.IsEditeMode())
				{
					return false;
				}

				if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
				{
					return false;
				}

				// True only when the current cell of the active ladder grid holds a function
				// block.
				return (this.m_splitterControl.ActivePane as LDEditorGridControl).IsCurrentCellTypeByFB();
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// 項目メニューの「定義ラベル更新」が選択可能でるか否かを判定します。
		/// （1個でメッセージを出すので選択可能としておく）
		/// </summary>
		/// <returns>"true"選択可能、"false"選択不可</returns>
		public bool IsUpdatePouDefine()
		{
			// Unlike the checks around it, this method has no try/catch and assumes a ladder grid
			// pane has a current cell.
			LDEditorGridControl ldEditGridControl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			if (null == ldEditGridControl)
			{
				return false;
			}

			// The cell value is the ViewCell stored at the current cell; any other value gives
			// null and the method returns false.
			ViewCell currentViewCell = ldEditGridControl[ldEditGridControl.CurrentCell.RowIndex, ldEditGridControl.CurrentCell.ColIndex].CellValue as ViewCell;
			if (currentViewCell is FunctionBlockViewCell || currentViewCell is FunctionViewCell)
			{
				ViewCell pou = currentViewCell as ViewCell;
				if (pou is FunctionBlockViewCell)
				{
					// A function or function block is offered for update only when it still
					// matches its definition in the project; a cell with UnmatchOnProject set
					// returns false.
					if(!(pou as FunctionBlockViewCell).UnmatchOnProject)
					{
						return true;
					}
				}
				else if (pou is FunctionViewCell)
				{
					if(!(pou as FunctionViewCell).UnmatchOnProject)
					{
						return true;
					}
				}
			}

			return false;
		}
		
		/// <summary>
		/// 項目メニューの「定義FB編集」が選択可能でるか否かを判定します。
		/// ※「オンラインプログラミングモード」でかつ「ラベル選択」の場合（禁止事項）は除く
		/// </summary>
		/// <returns>"true"選択可能、"false"選択不可</returns>		
		public bool IsEditPouDefine()
		{
			try
			{

				// Same checks as IsEditFBInstance, but any POU cell (function or function block)
				// qualifies.
				if(!this.IsEditeMode())
				{
					return false;
				}

				if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
				{
					return false;
				}

				return (this.m_splitterControl.ActivePane as LDEditorGridControl).IsCurrentCellTypeByPou();
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// 項目メニューの「定義FBピン編集」が選択可能でるか否かを判定します。
		/// ※「オンラインプログラミングモード」でかつ「ラベル選択」の場合（禁止事項）は除く
		/// </summary>
		/// <returns>"true"選択可能、"false"選択不可</returns>		
		public bool IsEditFBPin()
		{
			try
			{
				if(!this.IsEditeMode())
				{
					return false;
				}

				if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
				{
					return false;
				}
				LDEditorGridControl ldEditGridControl = this.m_splitterControl.ActivePane as LDEditorGridControl;

				// Pin editing needs a POU at the current cell whose definition has extendable
				// input arguments.
				if (ldEditGridControl.IsCurrentCellTypeByPou())
				{
					LDEditorGridControl editControl = this.m_splitterControl.ActivePane as LDEditorGridControl;

					// The current grid row, shifted by ROW_OFFSET, is loaded through
					// LoadWithUnloadCash to get the id of its ladder block.
					Id unloadld1 = m_editorGridmodel.GetLadderViewModel(editControl.LDEditorGridControlID).LoadWithUnloadCash(
						ldEditGridControl.CurrentCell.RowIndex - LadderEditorDefine.ROW_OFFSET);

					// If the block is not a PouCompositeGrid, the cast throws and the catch below
					// returns false.
					PouCompositeGrid pou = (PouCompositeGrid)m_editorGridmodel.GetLadderViewModel(editControl.LDEditorGridControlID).LadderModel.GetLadderBlock(unloadld1);
					// The method returns true only when ExtendableInArgStartNo is not -1.
					if (-1 != pou.ExtendableInArgStartNo)
					{
						return true;
					}
				}

				return false;

			}
			catch
			{
				return false;
			}
		}
				
		/// <summary>
		/// Displaies column header form for width designation.
		/// </summary>
		internal void ShowColumnHeaderForm()
		{
			LDEditorGridControl editControl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			if(null != editControl)
			{
				// The dialog gets the width of the current column and, as the upper bound, the
				// grid width minus the row-header column ColWidths[0].
				ColumnHeaderForm frm = new ColumnHeaderForm(this.GetColWidth()[editControl.CurrentCell.ColIndex-1],editControl.Bounds.Width - editControl.ColWidths[0]);

				System.Drawing.Rectangle rect = editControl.CurrentCell.Renderer.GetCellBoundsCore(editControl.CurrentCell.RowIndex, editControl.CurrentCell.ColIndex);
				// The bottom-right corner of this control in screen coordinates marks the right
				// edge the dialog must not pass.
				System.Drawing.Point displayPos = this.PointToScreen(new System.Drawing.Point(this.DisplayRectangle.Right, this.DisplayRectangle.Bottom));
				int rectEdge = rect.Right;
				System.Drawing.Point rectPos = this.PointToScreen(new System.Drawing.Point(rectEdge, rect.Bottom));
				// The dialog opens at the bottom-right corner of the current cell. If it would
				// pass the control's right edge, it is moved left so its right edge meets that
				// edge. Example: edge X=1000, cell right X=900, dialog width 200 gives 1100 >
				// 1000, so X=800.
				if (displayPos.X < rectPos.X + frm.ClientSize.Width)
				{
					rectPos = new System.Drawing.Point(displayPos.X - frm.ClientSize.Width, rectPos.Y);	//余白が足りない場合はフォームを左側に出す
				}
				else
				{
					rectPos = this.PointToScreen(new System.Drawing.Point(rectEdge, rect.Bottom));			//従来どおり
				}

				// Manual start position is needed, or WinForms would ignore Location.
				frm.StartPosition = FormStartPosition.Manual;
				frm.Location = rectPos;
				frm.ShowDialog();

				if (System.Windows.Forms.DialogResult.OK == frm.DialogResult)
				{
					// The chosen width is set on every column in each selected range, Left to
					// Right inclusive. Other columns keep their widths.
					GridRangeInfoList infos = editControl.Selections.Ranges ;
					foreach (GridRangeInfo range in infos)
					{
						for (int i=range.Left; i<=range.Right; i++)
						{
							editControl.ColWidths[i] = frm.width;
						}						
					}

					// The new widths are then shared with the ladder body and all view models, and
					// zoom is fitted again to the changed layout.
					SetColsWidth();
					DoAutoZoomFit();
				}
			}
		}

		/// <summary>
		/// Sets column width for all LDEditorGridControl.
		/// </summary>
		protected virtual void SetColsWidth()
		{
			List<int> currentWidths = this.GetColWidth();

			// Widths are stored for the current ladder body through the platform adapter.
			m_editorGridmodel.PlatformAdapter.SetLdBodyColWidths(m_editorGridmodel.LdBodyId, currentWidths);

			// The same widths go to every view model, so other views use the changed widths as
			// well.
			ModelManager.GetModelManager().SetViewColsWidthToViewModels(currentWidths.ToArray());

		}

		/// <summary>
		/// Gets column width for all LDEditorGridControl.
		/// </summary>
		/// <returns>Array of column width</returns>
		protected virtual List<int> GetColWidth()
		{
			// Reading widths requires a ladder grid pane; any other pane is treated as a
			// programming error and throws LDSystemException.
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
                throw new Exception.LDSystemException(Ladd.PROGRAMMING_ERROR);
			}
			LDEditorGridControl editControl = this.m_splitterControl.ActivePane as LDEditorGridControl;

			List<int> currentWidths = new List<int>();
			// Collects one width per column from COL_BOOKMARKCELL through ColCount inclusive, in
			// column order.
			for (int i = COL_BOOKMARKCELL; i <= editControl.ColCount; i++)
			{
                currentWidths.Add(editControl.ColWidths[i]);
			}
			return currentWidths;	
		}

		/// <summary>
		/// 現在実行されている状態をセットする。
		/// 操作できる範囲は、セットされた状態によって変わる.
		/// </summary>
		/// <param name="grid">編集ウィンドウ</param>
		/// <param name="type">現在の状態タイプ</param>
		public void SetState(LDEditorGridControl grid, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE type)
		{
			// Outside project opening, so offline modes may stop monitoring and online modes
			// always start it.
			this.SetState(grid, type, false);
		}

		/// <summary>
		/// 現在実行されている状態をセットする。
		/// 操作できる範囲は、セットされた状態によって変わる.
		/// </summary>
		/// <param name="grid">編集ウィンドウ</param>
		/// <param name="type">現在の状態タイプ</param>
		/// <param name="isInitialize">プロジェクトを開いた直後かどうか。trueの場合は、プロジェクトを開いた直後。</param>
		public virtual void SetState(LDEditorGridControl grid, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE type, bool isInitialize)
		{

            try
            {
                // isOtherMode must be worked out before the mode setter runs, because the setter
                // overwrites m_currentmodestring. It ends false only when the previous mode string
                // was the offline read or offline write entry.
                bool isOtherMode = true;
                if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.READ == type)
                {
                    if (Write_Mode_Index == m_modeSelectionComboStringCollection.IndexOf(m_currentmodestring) || Read_Mode_Index == m_modeSelectionComboStringCollection.IndexOf(m_currentmodestring))
                    {
                        isOtherMode = false;
                    }

                    // When coming from an online mode (not during initialisation), monitoring is
                    // stopped after the offline state is applied.
                    this.SetOfflineReadState(grid);
                    if (!isInitialize)
                    {
                        if (isOtherMode)
                        {
                            this.StopMonitor();
                        }
                    }
                }
                else if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.WRITE == type)
                {
                    // Same check as for READ: monitoring is stopped only when the previous mode
                    // string was not an offline one.
                    if (Write_Mode_Index == m_modeSelectionComboStringCollection.IndexOf(m_currentmodestring) || Read_Mode_Index == m_modeSelectionComboStringCollection.IndexOf(m_currentmodestring))
                    {
                        isOtherMode = false;
                    }

                    this.SetOfflineWriteState(grid);
                    if (!isInitialize)
                    {
                        if (isOtherMode)
                        {
                            this.StopMonitor();
                        }
                    }
                }
                else if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.LD_MODE_ONLINE_READ == type)
                {
                    this.SetOnlineReadState(grid);
                    // && binds tighter than ||, so monitoring starts when the body is already
                    // monitored, when this is not initialisation, or when the splitter holds a
                    // single 1x1 pane.
                    if (m_editorGridmodel.PlatformAdapter.IsMonitoring(m_editorGridmodel.LdBodyId) || !isInitialize || (1 == m_splitterControl.RowCount) && (1 == m_splitterControl.ColumnCount))
                    {
                        this.StartMonitor();
                    }
                }
                else if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.LD_MODE_ONLINE_WRITE == type)
                {
                    this.SetOnlineWriteState(grid);
                    if (m_editorGridmodel.PlatformAdapter.IsMonitoring(m_editorGridmodel.LdBodyId) || !isInitialize || (1 == m_splitterControl.RowCount) && (1 == m_splitterControl.ColumnCount))
                    {
                        this.StartMonitor();
                    }
                }

                // If the current cell is the mode-change combo, its text is updated to the new
                // mode string, which each setter has just assigned.
                if (grid.CurrentCell.Renderer is Renderer.LDModeChangeComboCellRenderer)
                {
                    (grid.CurrentCell.Renderer as Renderer.LDModeChangeComboCellRenderer).ControlText
                        = m_currentmodestring;
                }
            }
            catch (System.OutOfMemoryException ex)
            {
                // Only OutOfMemoryException is handled here, by showing an error message; other
                // exceptions reach the caller.
                Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDEditorErrorMessage.ShowErrorMessage(ex);
            }
		}

		/// <summary>
		/// Sets off-line read state as Grids states.
		/// </summary>
		/// <param name="grid"></param>
		/// <remarks>
		/// sets Grids, Renderer, SkinSettings, command
		/// </remarks>
		private void SetOfflineReadState(LDEditorGridControl grid)
		{
			// set Command
			this.SetAllGridStateCommandandSkin(new OfflineReadStateCommand(m_editorGridmodel.GetProcessor()), 
                                               grid, GridVisualStyles.Office2007Silver);			

			// set Renderer
			m_editorGridmodel.SetRenderer(new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.LDOfflineReadStateRenderer(m_editorGridmodel.FontColor, m_editorGridmodel.Option, m_editorGridmodel.LdBodyOption));

			// change ModeChangeCombo string
			m_currentmodestring = m_modeSelectionComboStringCollection[this.Read_Mode_Index];

			// The read modes also put the editor into Circuit edit mode, while the write-mode
			// setters leave EditMode as it was.
			m_editorGridmodel.EditMode = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common.LadderEditorDefine.EditorEditMode.Circuit;
		}

		/// <summary>
		/// Sets off-line write state as Grids states.
		/// </summary>
		/// <param name="grid"></param>
		/// <remarks>
		/// sets Grids, Renderer, Command
		/// </remarks>
		private void SetOfflineWriteState(LDEditorGridControl grid)
		{
			// set Command
			this.SetAllGridStateCommandandSkin(new OfflineWriteStateCommand(m_editorGridmodel.GetProcessor()),
                                               grid, GridVisualStyles.Office2007Blue);
			
			// set Renderer
			m_editorGridmodel.SetRenderer(new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.LDOfflineWriteStateRenderer(m_editorGridmodel.FontColor, m_editorGridmodel.Option, m_editorGridmodel.LdBodyOption));

			// change ModeChangeCombo string
			m_currentmodestring = m_modeSelectionComboStringCollection[this.Write_Mode_Index];
		}

		/// <summary>
		/// Sets on-line read state as Grids states.
		/// </summary>
		/// <param name="grid"></param>
		/// <remarks>
		/// sets Grids, Renderer, Command
		/// </remarks>
		private void SetOnlineReadState(LDEditorGridControl grid)
		{
			// set Command
			this.SetAllGridStateCommandandSkin(new OnlineReadStateCommand(m_editorGridmodel.GetProcessor()),
                                               grid, GridVisualStyles.Office2010Black);			

			// set Renderer
			m_editorGridmodel.SetRenderer(new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.LDOnlineReadStateRenderer(m_editorGridmodel.FontColor, m_editorGridmodel.Option, m_editorGridmodel.LdBodyOption));

			// change ModeChangeCombo string
			m_currentmodestring = m_modeSelectionComboStringCollection[this.Monitor_Read_Mode_Index];

			// As in offline read, online read also sets the editor to Circuit edit mode.
			m_editorGridmodel.EditMode = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common.LadderEditorDefine.EditorEditMode.Circuit;
		}

		/// <summary>
		/// Sets on-line write state as Grids states.
		/// </summary>
		/// <param name="grid"></param>
		/// <remarks>
		/// sets Grids, Renderer, Command
		/// </remarks>
		private void SetOnlineWriteState(LDEditorGridControl grid)
		{
			// set Command
			this.SetAllGridStateCommandandSkin(new OnlineWriteStateCommand(m_editorGridmodel.GetProcessor()),
                                               grid, GridVisualStyles.Office2003);
			
			// set Renderer
			m_editorGridmodel.SetRenderer(new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.LDOnlineWriteStateRenderer(m_editorGridmodel.FontColor,m_editorGridmodel.Option, m_editorGridmodel.LdBodyOption));

			// change ModeChangeCombo string
			m_currentmodestring = m_modeSelectionComboStringCollection[this.Monitor_Write_Mode_Index];
		}

        /// <summary>
        /// Puts one shared command instance and skin on every ladder grid pane of the splitter, and
        /// on the given grid as well if it is not one of those panes.
        /// </summary>
        private void SetAllGridStateCommandandSkin(StateCommandBase command, 
                                                   LDEditorGridControl grid, GridVisualStyles skin)
		{
			// もし引数であたえられたLDGridControlがSplit窓の中に含まれていないときに，
			// command, skinがSplit窓内で書き換わらないため書き換える。
			bool isChanged = false;
			// Panes are visited row by row over the splitter's RowCount x ColumnCount layout;
			// panes that are not ladder grids are skipped.
			for(int i = 0; i < m_splitterControl.RowCount; i++)
			{
				for (int j = 0; j < m_splitterControl.ColumnCount; j++)
				{
					if(this.m_splitterControl.GetPaneInternal(i, j) is LDEditorGridControl)
					{
                        LDEditorGridControl editGridControl = ((LDEditorGridControl)(this.m_splitterControl.GetPaneInternal(i, j)));
                        editGridControl.SetStateCommand(command);
                        editGridControl.GridVisualStyles = skin;
						if(grid == editGridControl)
						{
							isChanged = true;
						}
					}
				}
			}
			// isChanged stays false when grid is not a splitter pane, so it is updated here and
			// never missed.
			if(!isChanged)
			{
				grid.SetStateCommand(command);
				grid.GridVisualStyles = skin;
			}
		}

		/// <summary>
		/// 「解除」メニューが表示できるかどうかを判定します。
		/// （1個でメッセージを出すので選択可能としておく）
		/// </summary>
		/// <returns>"true"選択可能、"false"選択不可</returns>
		public bool GetCheckOneCell()
		{
			// True when labels are shown one per cell; the two checks below test the merged-cell
			// and wrap display modes the same way.
			if (Project.DEV_LBL_DISP_TYPE.ONE_CELL == m_editorGridmodel.LdBodyOption.LabelDisplay)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 「セル結合」メニューが表示できるかどうかを判定します。
		/// （1個でメッセージを出すので選択可能としておく）
		/// </summary>
		/// <returns>"true"選択可能、"false"選択不可</returns>
		public bool GetCheckMergedCell()
		{
			if (Project.DEV_LBL_DISP_TYPE.MERGED_CELL == m_editorGridmodel.LdBodyOption.LabelDisplay)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 「折返し」メニューが表示できるかどうかを判定します。
		/// （1個でメッセージを出すので選択可能としておく）
		/// </summary>
		/// <returns>"true"選択可能、"false"選択不可</returns>
		public bool GetCheckCRLFCell()
		{
			if (Project.DEV_LBL_DISP_TYPE.CARRIAGE_RETURN == m_editorGridmodel.LdBodyOption.LabelDisplay)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 項目メニューの「ノートを編集」が選択可能でるか否かを判定する。
		/// </summary>
		/// <returns>"true"選択可能、"false"選択不可</returns>
		public bool IsEditStatementNote()
		{
			try
			{
				// Delegates to the main editor grid rather than the active pane; any exception
				// gives false.
				return this.m_editorGridControl.IsEditStatementNote();
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// 現在、オンラインプログラミング操作かどうかを返す
		/// </summary>
		/// <remarks>
		/// 設計書xx.20 (JPNS_MRR2432601_DM-37-SJ05-12) GUIメニューについて
		/// の禁止事項に準拠した判定を行う。
		/// （オンラインプログラミングモード上での、読込・書込系機能の禁止）
		/// </remarks>
		public bool IsEditeMode()
		{
			try
			{
				// The program mode is read from the platform adapter for this ladder body, not
				// from the mode combo text.
				Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE mode = m_editorGridmodel.PlatformAdapter.GetPrgMode(m_editorGridmodel.LdBodyId);

				// Only the offline and online write modes count as edit modes; read modes and any
				// exception give false.
				if(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.WRITE == mode
				|| Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.LD_MODE_ONLINE_WRITE == mode)
				{
					return true;
				}
				return false;
			}
			catch
			{
				return false;
			}
		}

        /// <remarks>"true":変更出来る, "false":変更出来ない</remarks>
        public bool GetEnableChangePrgMode()
        {
            // Returns the ladder option flag that says whether the program mode may be changed.
            return m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.Enable_Mode_Change;
        }
		
		/// <summary>
		/// 現在のセルをチェックして存在しないインデックスを指している場合には補正を行う
		/// オフライン⇔オンラインなどモード移動時に使用
		/// </summary>
		/// <param name="ldGridCtrl">LD編集グリッドコントロール</param>
		private void ReviseActiveCell(LDEditorGridControl ldGridCtrl)
		{
			// モード移動時における行数に補正がかかる場合がある(MRR2432668)
			if (((GridControlBase)ldGridCtrl).CurrentCell.HasCurrentCell)
			{
				// A current cell past the last row or column is clamped to the last valid one, and
				// the rest stays. Example: row 120 with RowCount 100 and column 5 with ColCount 10
				// moves to (100, 5).
				if (((GridControlBase)ldGridCtrl).CurrentCell.RowIndex > ldGridCtrl.RowCount || ((GridControlBase)ldGridCtrl).CurrentCell.ColIndex > ldGridCtrl.ColCount)
				{
					int row = ((GridControlBase)ldGridCtrl).CurrentCell.RowIndex;
					int col = ((GridControlBase)ldGridCtrl).CurrentCell.ColIndex;
					if (row > ldGridCtrl.RowCount) { row = ldGridCtrl.RowCount; }
					if (col > ldGridCtrl.ColCount) { col = ldGridCtrl.ColCount; }
					((GridControlBase)ldGridCtrl).CurrentCell.MoveTo(row, col, GridSetCurrentCellOptions.ScrollInView);
				}
			}
			else
			{
				((GridControlBase)ldGridCtrl).CurrentCell.MoveTo(ldGridCtrl.RowCount, ldGridCtrl.ColCount, GridSetCurrentCellOptions.ScrollInView);
			}
		}

        /// <summary>
        /// オンラインモニタ値を10進数で表示するかチェック
        /// </summary>
        /// <returns>表示するならTrue</returns>
        public bool IsOnlineMonitorDec()
        {
            // True only when the monitor value display option is Dec; every other display mode
            // gives false.
            bool isOnlineMonitorDec = false;

            // オンライン表示で10進数表示が有効になっているならtrue
            if(m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.MonValueDispMode == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Monitor_Value.Dec)
            {
                isOnlineMonitorDec = true;
            }

            return isOnlineMonitorDec;
        }

		/// <summary>
		/// 表示をアウトラインモードに切り替えることができるかどうか
		/// </summary>
		/// <returns>
		/// true  : 切替可能
		/// false : 切替不可
		/// </returns>
		public bool IsShowOutline()
		{
			// Returns the grid model's IsShowOutline flag unchanged.
			return m_editorGridmodel.IsShowOutline;
		}

        public Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE GetEditMode()
        {
            // Asks the main editor grid field, not the splitter's active pane, for the mode.
            return this.m_editorGridControl.GetEditMode();
        }

    }
}
