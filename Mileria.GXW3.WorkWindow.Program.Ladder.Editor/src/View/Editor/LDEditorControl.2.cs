using System;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.ST.View;
using Microsoft.VisualC.MFC;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    public partial class LDEditorControl : UserControl, ICommandTarget
    {
        /// <summary>
        /// Initialize WorkSheetControl
        /// </summary>
        /// <param name="grid">Target control</param>
        /// <param name="ldEditorControlViewId">view id ofLDEditorControl</param>
        /// <param name="firstOpen">flag of initial control</param>
        protected virtual void InitializeGridControl(LDEditorGridControl grid, Id ldEditorControlViewId, bool firstOpen)
        {
            // All setup below runs inside one BeginUpdate/EndUpdate pair, so the grid does not
            // repaint for each handler hookup or column width. Out-of-memory and LDSystemException
            // errors are caught inside, so EndUpdate is still reached for those two.
            grid.BeginUpdate();

            //set the data model
            grid.EditorGridModel = m_editorGridmodel;

            //using Mouse as button for selecting grid cells.Can use also GridKeys..
            grid.SelectCellsMouseButtonsMask = MouseButtons.Left;

            grid.LDEditorGridControlID = ldEditorControlViewId;

            try
            {
                // display mode setting
                // (Only when the screen is opened for the first time)
                if (firstOpen)
                {
                    // The display mode is read from the platform only on first open. Later calls,
                    // such as for a second split pane, keep the mode the control already has.
                    SetState(grid, m_editorGridmodel.PlatformAdapter.GetPrgMode(m_editorGridmodel.LdBodyId), true);
                }

                // Associate the event
                grid.QueryColCount += new GridRowColCountEventHandler(this.OnQueryColCount);
                grid.QueryRowCount += new GridRowColCountEventHandler(this.OnQueryRowCount);
                grid.QueryCellInfo += new GridQueryCellInfoEventHandler(this.OnQueryCellInfo);
                grid.QueryCoveredRange += new GridQueryCoveredRangeEventHandler(this.OnQueryCoveredRange);
                grid.QueryRowHeight += new GridRowColSizeEventHandler(this.OnQueryRowHeight);
                grid.QueryColWidth += new GridRowColSizeEventHandler(this.OnQueryColWidth);
                grid.CurrentCellMoved += new GridCurrentCellMovedEventHandler(this.CurrentCellMoved);
                grid.SelectionChanged += new GridSelectionChangedEventHandler(this.OnSelectionChanged);
                grid.SelectionChanging += new GridSelectionChangingEventHandler(this.OnSelectionChanging);
                grid.WindowScrolled += new ScrollWindowEventHandler(this.OnScrolled);
                grid.Model.Options.NumberedColHeaders = false;
                grid.ColWidthsChanged += new GridRowColSizeChangedEventHandler(this.OnColWidhtsChanged);
                grid.ColWidthsChanging += new GridRowColSizeChangingEventHandler(this.OnColWidthsChanging);
                grid.CellModels[Celltype_ModeSelection].ActiveTextChanged += ComboBoxTextChenged;
                grid.CurrentCellShowingDropDown += CurrentCellShowingDropDown;
                // Minimum and default widths of 1 let ColWidthAdjust apply very narrow stored
                // widths without the grid enlarging them.
                grid.MinResizeColSize = 1;
                grid.DefaultColWidth = 1;
                grid.EditorControlId = m_editorControlId;
                // Initialize the grid control
                grid.InitializeEditorGridControl();
                // This runs after InitializeEditorGridControl, because ColWidthAdjust compares the
                // stored width list against grid.ColCount.
                ColWidthAdjust(grid);
                grid.ActivateToolTip += new GridActivateToolTipEventHandler(this.OnActivateToolTip);
            }
            catch (System.OutOfMemoryException ex)
            {
                LDEditorErrorMessage.ShowErrorMessage(ex);
            }
            catch (LDSystemException ex)
            {
                LDEditorErrorMessage.ShowErrorMessage(ex);
            }

            grid.EndUpdate();
        }

        /// <summary>
        /// Adjust the column width Display grid control
        /// </summary>
        /// <param name="grid">grid control</param>
        private void ColWidthAdjust(LDEditorGridControl grid)
        {
            int[] colWidthList = m_editorGridmodel.GetColWidthList();
            // An empty or too-short width list is rebuilt with SetColsWidth and read again. This
            // way every grid column gets a width. For example, 3 stored widths for 5 columns
            // triggers a rebuild.
            if (colWidthList.Length == 0 || colWidthList.Length < grid.ColCount)
            {
                SetColsWidth();
                colWidthList = m_editorGridmodel.GetColWidthList();
            }
            try
            {
                // The flag marks these width changes as set by code. It is cleared just before the
                // last column is assigned, so only that final assignment goes through as an
                // ordinary width change.
                m_isColWidthSetting = true;
                for (int i = 0; i < colWidthList.Length; i++)
                {
                    if ((colWidthList.Length == (i + 1)))
                    {
                        m_isColWidthSetting = false;
                    }

                    // List index i maps to grid column i + 1, because column 0 is the header. For
                    // example, 5 widths fill columns 1 to 5, and the flag is cleared before column
                    // 5.
                    grid.ColWidths[i + 1] = colWidthList[i];
                }
            }
            finally
            {
                // The flag is cleared again here in case an assignment throws partway through the
                // loop.
                m_isColWidthSetting = false;
            }
        }

        /// <summary>
        /// The latest information is acquired and lines are drawn. 
        /// </summary>
        /// <param name="grid">grid control</param>
        /// <param name="topRow">top row number</param>
        internal void GetAndRefresFoldRow(LDEditorGridControl grid, int topRow)
        {
            // Rebuilding the fold rows can change the row layout, so the caller's top row is
            // restored afterwards.
            GetAndRefresFoldRow(grid);
            grid.TopRowIndex = topRow;
        }

        /// <summary>
        /// Obtain information of the latest Ladder Block in fold), and clade lines and setting of close rows.
        /// </summary>
        /// <param name="grid">grid control</param>
        internal virtual void GetAndRefresFoldRow(LDEditorGridControl grid)
        {
            try
            {
                LadderViewModel viewModel = m_editorGridmodel.GetLadderViewModel(grid.LDEditorGridControlID);
                //Get all the fold information
                Id[] foldBlockId = viewModel.GetAllFoldBlock();

                //Are there any folded blocks?
                if (0 != foldBlockId.Length)
                {
                    //Acquisition of a latest Ladder Block
                    GridModelCommon.BlockGridRowInfo[] blockRowInfo = viewModel.GetLadderBlockRow(foldBlockId);
                    //sorting
                    Array.Sort(blockRowInfo, delegate(GridModelCommon.BlockGridRowInfo a, GridModelCommon.BlockGridRowInfo b)
                    {
                        // The blocks are sorted ascending by Bottom, so Last() is the folded block
                        // lying lowest. This only runs when at least one block is folded, because
                        // Last() throws on an empty array.
                        return a.Bottom - b.Bottom;
                    });
                    //Diagram remainder (may be newly 'fold' to be
                    viewModel.LoadLadderBlock(0, blockRowInfo.Last().Bottom, GridModelCommon.Direction.DOWN, false, false);
                }

                foreach (Id id in foldBlockId)
                {
                    // calculate the number of Note/Pi/Statement  
                    GridModelCommon.BlockGridRowInfo blockInfo = viewModel.GetLadderBlockRow(id);
                    int notePiStatementMergeRow = GetNotePiStatementRow(viewModel, blockInfo, grid, id);
                    // setting the row numbers to be fold
                    // set rows of hiding targets according lines displaying end rows in the command block
                    double moduleMemAdr = viewModel.LadderModel.GetStoragePos(id);
                    // Rows are hidden only when the block's storage position lies within the scope
                    // Item2..Item3, bounds inclusive. If either bound is 0, every folded block is
                    // hidden.
                    if ((!(moduleMemAdr < viewModel.m_scopePos.Item2) && !(moduleMemAdr > viewModel.m_scopePos.Item3)) ||
                        (0 == viewModel.m_scopePos.Item2 || 0 == viewModel.m_scopePos.Item3))
                    {
                        // The hidden range starts after the block's top row, the row offset, its
                        // Note/Pi/Statement rows, and one more row, so the block's first line
                        // stays visible. For example, with Top 10 and 2 note rows, hiding starts
                        // at 13 + ROW_OFFSET and ends at Bottom + ROW_OFFSET.
                        grid.EditorGridModel.AddCloseRowList(blockInfo.Top + LadderEditorDefine.ROW_OFFSET + notePiStatementMergeRow + 1, blockInfo.Bottom + LadderEditorDefine.ROW_OFFSET);
                    }
                }
            }
            catch
            { //表示が出来ない場合、例外発生時はメッセージを表示
                // Every exception here, whatever its type, is reported as a programming error and
                // not rethrown.
                LDEditorErrorMessage.ShowErrorMessage(new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR));
            }
        }

        /// <summary>
        /// Determining whether the displayed state is whether overlapping both the
        /// </summary>
        /// <returns>true:Overlap false:Not overlapping</returns>
        public bool IsSplit()
        {
            // This is true only when both splitter positions are at 0 or 100, meaning no pane is
            // split in either direction.
            bool isSplit = false;
            int wkHSplitPos = m_splitterControl.HSplitPos;
            int wkVSplitPos = m_splitterControl.VSplitPos;
            bool isHsplit = ((100 == wkHSplitPos) || (0 == wkHSplitPos));
            bool IsVspilit = ((100 == wkVSplitPos) || (0 == wkVSplitPos));
            if (isHsplit && IsVspilit)
            {
                isSplit = true;
            }
		    return isSplit;
        }

        /// <summary>
        /// Split
        /// </summary>
        public void Split()
        {
            //Upper and lower divisions
            m_splitterControl.VSplitPos = 50;
        }

        /// <summary>
        /// Determining whether spilit cancel is possible
        /// </summary>
        /// <returns></returns>
        public bool IsCancelSplit()
        {
            // This is true when at least one splitter sits between 0 and 100.
            return !IsSplit();
        }

        /// <summary>
        /// Spilit cancel
        /// </summary>
        public void CancelSplit()
        {
			// The left-right change flag is raised only when a left/right split actually exists to
			// be removed.
			if ((100 != m_splitterControl.HSplitPos) && (0 != m_splitterControl.HSplitPos))
            {
                m_splitterControl.IsLeftRightChanged = true;
            }

            //Flagging the unit horizontally divided a single
            m_splitterControl.VSplitPos = 100;
            //Maximum horizontally split pane
            m_splitterControl.HSplitPos = 100;

            // The splitter is updated before the auto zoom, so the zoom fits the final single-pane
            // size. The flag is cleared only after both steps.
            m_splitterControl.Update();
            // Auto-zoom display
            DoAutoZoomFit();

            m_splitterControl.IsLeftRightChanged = false;
        }

        /// <summary>
        /// focus move to next split pos.
        /// </summary>
        public void FocusNext()
        {
            // IST cells handle pane focus themselves, so the grid pane logic below is skipped for
            // them.
            if (IsIstCell())
            {
                DoIstCommand(LadderEditorDefine.CONTEXT_MENU_IST.WINDOW_FOCUS_NEXT);
                return;
            }
            // The current cell and selection are captured before ActivateNext, because ActivePane
            // refers to a different grid afterwards.
            LDEditorGridControl tmpGrid = m_splitterControl.ActivePane as LDEditorGridControl;
            int currentRowIndex = -1;
            int currentColIndex = -1;
            GridRangeInfoList currentSelection = null;
            if (null != tmpGrid)
            {
                if (null != tmpGrid.CurrentCell)
                {
                    currentRowIndex = tmpGrid.CurrentCell.RowIndex;
                    currentColIndex = tmpGrid.CurrentCell.ColIndex;
                }
                tmpGrid.Selections.GetSelectedRanges(out currentSelection, true);
            }
            m_splitterControl.ActivateNext(false);
            if (null != tmpGrid)
            {
                tmpGrid.BeginUpdate();

                #region Display information setting

                if (null != tmpGrid.CurrentCell)
                {
                    // Only a position with row and column both above 0 is restored. Header
                    // positions fall through to the title/bookmark rule below.
                    if ((0 < currentRowIndex) && (0 < currentColIndex))
                    {
                        //When the cell in the cell is the previous worksheet display or within the bookmark column is displayed at the previous position
                        tmpGrid.CurrentCell.MoveTo(currentRowIndex, currentColIndex);
                    }
                    else
                    {
                        //Move the focus to STEPNO column
                        if ((COL_TITLECELL == currentColIndex) &&
                            (!IsLeftRightSplit() || IsLeftRightSynchronized))
                        {
                            // On the title column, the cursor goes to the bookmark column of the
                            // same row, unless the panes are split left/right without
                            // synchronization.
                            tmpGrid.CurrentCell.MoveTo(currentRowIndex, COL_BOOKMARKCELL);
                        }
                        else
                        {
                            tmpGrid.CurrentCell.MoveTo(ROW_TITLECELL + 1, COL_STEPNO_CELL);
                        }
                    }
                }

                #endregion

                tmpGrid.EndUpdate();
                tmpGrid.Refresh();
            }

            LDEditorGridControl latestGrid = m_splitterControl.ActivePane as LDEditorGridControl;

            if (null != latestGrid)
            {
                latestGrid.BeginUpdate();

                #region Display information setting

                if (null != latestGrid.CurrentCell)
                {
                    // An index of -1 means the newly active pane has no current cell, so the
                    // cursor is put on the first data row in the step number column.
                    if (-1 == latestGrid.CurrentCell.RowIndex || -1 == latestGrid.CurrentCell.ColIndex)
                    {
                        //If the current display in the cell position is, do not show the cell-focused on the instruction
                        latestGrid.CurrentCell.MoveTo(ROW_TITLECELL + 1, COL_STEPNO_CELL);
                    }
                    //Holding the cursor on the same line when the column is bookmarked
                    else if (COL_BOOKMARKCELL == latestGrid.CurrentCell.ColIndex)
                    {
                        if (!IsLeftRightSplit() || IsLeftRightSynchronized)
                        {
                            // In the new pane, a cursor on the bookmark column is moved to the
                            // title column of the same row. This is the reverse of the mapping
                            // applied to the pane being left.
                            latestGrid.CurrentCell.MoveTo(latestGrid.CurrentCell.RowIndex, COL_TITLECELL);
                        }
                    }
                }

                #endregion

                #region Selection Screen display settings

                // The old selection is cleared first, so the new pane shows exactly the ranges
                // carried over from the previous pane and nothing merged from before.
                if (null != currentSelection)
                {
                    //Selected range takes over
                    latestGrid.Selections.Clear();
                    foreach (GridRangeInfo range in currentSelection)
                    {
                        latestGrid.Selections.Add(range);
                    }
                }

                #endregion

                latestGrid.EndUpdate();
                latestGrid.Refresh();
            }
        }

        /// <summary>
        /// Determining focus movement to the next split position is possible
        /// </summary>
        /// <returns>true:focusable false:Unable to focus</returns>
        public bool CanFocusNext()
        {
            bool result = false;
            if (IsIstCell())
            {
                LDIstEditorControl ctrl = GetCurrentIstCtrl();
                if (null == ctrl)
                {
                    // With no IST control available, focus movement is allowed only in monitor
                    // mode.
                    result = IsMonitorMode();
                }
                else
                {
                    // In monitor mode without bit monitoring, moving focus is allowed even when
                    // the control has no row split.
                    if(ctrl.OnMode(StEditorControl.EditorMode.Monitoring) &&
                       !GetBitMonitorMode())
                    {
                        // 非表示行ありでも モニターモード時は 行単位で次分岐にフォーカス移動出来るようにする
                        result = true;
                    }
                    else if (ctrl.IsRowSplitted())
                    {
                        result = true;
                    }
                }
            }
            else
            {
                // For grid cells, focus movement is allowed only while some pane split exists.
                result = !IsSplit();
            }
            return result;
        }

        /// <summary>
        /// focus move to previous split pos.
        /// </summary>
        public void FocusPrevious()
        {
            if (IsIstCell())
            {
                DoIstCommand(LadderEditorDefine.CONTEXT_MENU_IST.WINDOW_FOCUS_PREVIOUS);
                return;
            }
            LDEditorGridControl tmpGrid = m_splitterControl.ActivePane as LDEditorGridControl;
            int currentRowIndex = -1;
            int currentColIndex = -1;
            GridRangeInfoList currentSelection = null;
            if (null != tmpGrid)
            {
                if (null != tmpGrid.CurrentCell)
                {
                    currentRowIndex = tmpGrid.CurrentCell.RowIndex;
                    currentColIndex = tmpGrid.CurrentCell.ColIndex;
                }
                tmpGrid.Selections.GetSelectedRanges(out currentSelection, true);
            }
            m_splitterControl.ActivateNext(true);
            if (null != tmpGrid)
            {
                tmpGrid.BeginUpdate();

                #region Display information setting

                if (null != tmpGrid.CurrentCell)
                {
                    // Here any index other than -1, including 0, is restored as it was. FocusNext
                    // restores only positive indexes.
                    if ((-1 != currentRowIndex) && (-1 != currentColIndex))
                    {
                        //When the cell in the cell is the previous worksheet display or within the bookmark column is displayed at the previous position
                        tmpGrid.CurrentCell.MoveTo(currentRowIndex, currentColIndex);
                    }
                    else
                    {
                        //stepNoColumn move current cell position

								if ((COL_TITLECELL == currentColIndex) &&
									(!IsLeftRightSplit()||IsLeftRightSynchronized))
                        {
                            tmpGrid.CurrentCell.MoveTo(currentRowIndex, COL_BOOKMARKCELL);
                        }
                        else
                        {
                            // The fallback keeps the captured row and moves only to the step
                            // number column. FocusNext uses the first data row instead.
                            tmpGrid.CurrentCell.MoveTo(currentRowIndex, COL_STEPNO_CELL);
                        }
                    }
                }

                #endregion

                tmpGrid.EndUpdate();
                tmpGrid.Refresh();
            }

            LDEditorGridControl latestGrid = m_splitterControl.ActivePane as LDEditorGridControl;

            if (null != latestGrid)
            {
                latestGrid.BeginUpdate();

                #region Display information setting

                if (null != latestGrid.CurrentCell)
                {
                    //If the current display in the cell position is, do not show the cell-focused on the instruction
                    if (-1 == latestGrid.CurrentCell.RowIndex || -1 == latestGrid.CurrentCell.ColIndex)
                    {
                        latestGrid.CurrentCell.MoveTo(ROW_TITLECELL + 1, COL_STEPNO_CELL);
                    }
                    //Holding the cursor on the same line when the column is bookmarked
                    else if (COL_BOOKMARKCELL == latestGrid.CurrentCell.ColIndex)
                    {
                        if (!IsLeftRightSplit() || IsLeftRightSynchronized)
                        {
                            latestGrid.CurrentCell.MoveTo(latestGrid.CurrentCell.RowIndex, COL_TITLECELL);
                        }
                    }
                }

                #endregion

                #region Selection Screen display settings

                if (null != currentSelection)
                {
                    //Selected range takes over
                    latestGrid.Selections.Clear();
                    foreach (GridRangeInfo range in currentSelection)
                    {
                        latestGrid.Selections.Add(range);
                    }
                }

                #endregion

                latestGrid.EndUpdate();
                latestGrid.Refresh();
            }
        }

        /// <summary>
        /// Determine the possibility of focus movement to previous split pos
        /// </summary>
        /// <returns>true:focusable false:Unable to focus</returns>
        public bool CanFocusPrevious()
        {
            bool result = false;
            if (IsIstCell())
            {
                LDIstEditorControl ctrl = GetCurrentIstCtrl();
                if (null == ctrl)
                {
                    result = IsMonitorMode();
                }
                else
                {
                    if (ctrl.OnMode(StEditorControl.EditorMode.Monitoring) &&
                       !GetBitMonitorMode())
                    {
                        // 非表示行ありでも モニターモード時は 行単位で次分岐にフォーカス移動出来るようにする
                        result = true;
                    }
                    else if (ctrl.IsRowSplitted())
                    {
                        result = true;
                    }
    }
            }
            else
            {
                result = !IsSplit();
            }
            return result;
        }

        /// <summary>
        /// Switch the left and right-synchronous / non-synchronous
        /// </summary>
        public void ChangeSyncLeftRight()
        {
            // The option is stored inverted, as "not synchronized", in both the platform adapter
            // and the editor option. The two values must stay equal.
            IsLeftRightSynchronized = !IsLeftRightSynchronized;
            m_editorGridmodel.PlatformAdapter.IsLeftRightNotSync = !IsLeftRightSynchronized;
            m_editorGridmodel.Option.IsLeftRightNotSync = !IsLeftRightSynchronized;
            UpdateGridsWithSyncLeftRightInfo();
        }

        /// <summary>
        /// Determine whether the split state is left-and-right whether
        /// </summary>
        /// <returns>true:left-and-right Division state false:Other than when ladder window is not divided in the left-and-right</returns>
        public bool IsLeftRightSplit()
        {
            bool isLeftRightSplit = false;
            // Get horizontal splitter position
            int hSplitPos = m_splitterControl.HSplitPos;
            // When splitted horizontally
            if ((100 != hSplitPos) && (0 != hSplitPos))
            {
                isLeftRightSplit = true;
            }
            return isLeftRightSplit;
        }

        /// <summary>
        /// Double-click split bar sends
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
				public void OnSpilitterDoubleClick(object sender, MouseEventArgs e)
				{
					// The current mouse cursor shape shows which splitter bar was double-clicked.
					Cursor cursor = Cursor.Current;
					// whethor cursor is vertical split
					if (Cursors.VSplit == cursor)
					{
						// The flag is raised only for changes to the left/right splitter.
						m_splitterControl.IsLeftRightChanged = true;
						// Adjust vertical split location
						m_splitterControl.HSplitPos = SplitPosAdjust(m_splitterControl.HSplitPos);
						m_splitterControl.IsLeftRightChanged = false;
					}
					// whethor cursor is Horizontal split
					else if (Cursors.HSplit == cursor)
					{
						// Adjust Horizontal split location.
						m_splitterControl.VSplitPos = SplitPosAdjust(m_splitterControl.VSplitPos);
					}
					// Auto-zoom display
					DoAutoZoomFit();
				}


        /// <summary>
        /// Change split location
        /// </summary>
        /// <param name="SplitPos">split location</param>
        /// <returns>new split location</returns>
        private int SplitPosAdjust(int SplitPos)
        {
            // An unsplit position (0 or 100) becomes 50, splitting the pane. Any other position
            // becomes 100, removing the split.
            if ((100 == SplitPos) || (0 == SplitPos))
            {
                return 50;
            }
            else
            {
                return 100;
            }
        }

        #region Grid eventhundler
        /// <summary>
        /// Cell focus move event
        /// </summary>
		public virtual void CurrentCellMoved(object sender, GridCurrentCellMovedEventArgs e)
		{
            LDEditorGridControl grid = (LDEditorGridControl)sender;
            LadderViewModel viewModel = m_editorGridmodel.GetLadderViewModel(grid.LDEditorGridControlID);

            // Both timers are stopped before the side windows are updated and started again
            // afterwards, so their delay counts from this cell move.
            m_DisplayStepNoTimer.Stop();
            m_FBPropertyWindowTimer.Stop();

            //Change the content ブックマークと行リストを表示する
            UpdateMCMCRInfo();

            //Auto-register predefined monitor
            DoAutoRegisterWatch(true);

            //Auto-Register for Cross-ref window
            RegistAutoCrossReference();
            ShowLabelCommentWindow(true);

            // The cell value may not be a ViewCell, in which case viewCell is null. The method
            // then returns after restarting the timers.
            ViewCell viewCell = grid[
               grid.CurrentCell.RowIndex,
               grid.CurrentCell.ColIndex].CellValue as ViewCell;
            if ((viewCell is ElementViewCell) ||
                (viewCell is VariableViewCell) ||
                (viewCell is PointerViewCell))
            {
                UpdateCondDeviceTestRegister();
            }

            m_SearchInfo.ResetSearchInfo();
            m_DisplayStepNoTimer.Start();
            m_FBPropertyWindowTimer.Start();
            if (null == viewCell)
            {
                return;
            }

            // The selection is widened only when exactly one 1x1 range is selected, so a range the
            // user has extended is left alone.
            if (2 > grid.Selections.Ranges.Count &&
                1 == grid.Selections.Ranges.ActiveRange.Width &&
                1 == grid.Selections.Ranges.ActiveRange.Height)
            {
                // Delegate focus movement to argument range selection .
                if (viewCell is CommandViewCell)
                {
                    CommandViewCell cvc = viewCell as CommandViewCell;
                    GridRangeInfo oldSelRange = grid.Selections.Ranges.ActiveRange;
                    int startCol = grid.CurrentCell.ColIndex;
                    // A command and its arguments lie in consecutive columns. For example, a
                    // command at column 7 with 2 arguments selects columns 7 to 9.
                    int endCol = startCol + cvc.ArgumentCount;
                    GridRangeInfo newSelRange = GridRangeInfo.Cells(grid.CurrentCell.RowIndex, startCol,
                                                                    grid.CurrentCell.RowIndex, endCol);
                    // The old range is deselected before the new one is selected, so only the
                    // instruction's range stays selected.
                    grid.Selections.SelectRange(oldSelRange, false);
                    grid.Selections.SelectRange(newSelRange, true);
                }
                else if (viewCell is ArgumentViewCell)
                {
                    ArgumentViewCell avc = viewCell as ArgumentViewCell;
                    GridRangeInfo oldSelRange = grid.Selections.Ranges.ActiveRange;
                    // Offset is zero-based from the first argument, so subtracting Offset + 1
                    // gives the command column. For example, an argument with Offset 1 at column 9
                    // gives start column 7; with 2 arguments, the end column is 9.
                    int startCol = grid.CurrentCell.ColIndex - (avc.Offset + 1);
                    int endCol = startCol + avc.Element.Args.Count;
                    GridRangeInfo newSelRange = GridRangeInfo.Cells(grid.CurrentCell.RowIndex, startCol,
                                                                    grid.CurrentCell.RowIndex, endCol);
                    grid.Selections.SelectRange(oldSelRange, false);
                    grid.Selections.SelectRange(newSelRange, true);
                }
            }

            // The whole step number column is invalidated so that its display repaints for the new
            // current row.
            grid.Model.InvalidateRange(GridRangeInfo.Col(this.COL_STEPNO_CELL), GridRangeOptions.None);
		}

        #endregion
    }
}
