/*
 * Handles selection events of the ladder grid panes, initializes the editor model for every
 * splitter pane, and reports the step number of a cell to the status bar. OnSelectionChanging
 * widens row selections to whole block boundaries before they are applied. OnSelectionChanged then
 * widens a selection grown from a single pointer or step cell, counts the selected blocks and
 * lines for the active pane, and turns bookmark-column picks into full row ranges. Successive
 * OnSelectionChanged calls share m_lastSelectedRangeInfoList: each call compares against it and
 * then overwrites it. SetStepInfoStatus either computes a step for the cell or recurses onto a
 * neighbouring cell, using GetNexBlockStepNo and GetDstPos to scan downward.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{

    /// <summary>
    /// LDグリッドコントロール
    /// </summary>
    public partial class LDEditorControl : UserControl, Microsoft.VisualC.MFC.ICommandTarget
    {
        #region 選択状態
        /// <summary>
        /// 選択状態変更イベント
        /// </summary>
        private void OnSelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            // OutOfMemoryException is rethrown as an OUT_OF_MEMORY_ERROR system exception, and any
            // other failure is rethrown as PROGRAMMING_ERROR, so callers only ever see
            // LDSystemException from this handler.
            try
            {
                // True only when the previous selection was exactly one range, one cell wide and
                // high, lying in the pointer-statement or step-number column.
                bool isLastOneCellSelected = (m_lastSelectedRangeInfoList.Count == 1)
                    && (m_lastSelectedRangeInfoList[0].Width == 1)
                    && (m_lastSelectedRangeInfoList[0].Height == 1)
                    && (m_lastSelectedRangeInfoList[0].Left == COL_POINTER_STATEMENT_CELL || m_lastSelectedRangeInfoList[0].Left == COL_STEPNO_CELL);
                // Together these detect a selection that grew out of that single cell, for example
                // a drag starting on a step number that now spans several rows and still contains
                // the old cell.
                bool isNotOneCellSelected = (e.Range.Width != 1) || (e.Range.Height != 1);
                bool isOldSelectionExpanded = (m_lastSelectedRangeInfoList.Count == 1) && e.Range.Contains(m_lastSelectedRangeInfoList[0]);
                // When all three hold, the selection is replaced by whole rows running from the
                // start of the top row's block to the end of the bottom row's block.
                if (isLastOneCellSelected && isNotOneCellSelected && isOldSelectionExpanded)
                {
                    LDEditorGridControl grid = (LDEditorGridControl)sender;
                    var gridModel = m_editorGridmodel.GetLadderViewModel(grid.LDEditorGridControlID);
                    // Grid rows are ROW_OFFSET ahead of model rows, so the offset is subtracted to
                    // look up the block and added back when building the grid range.
                    Id topId = gridModel.GetLadderBlockID(e.Range.Top - LadderEditorDefine.ROW_OFFSET);
                    BlockGridRowInfo topRowInfo = gridModel.GetLadderBlockRow(topId);
                    Id bottomId = gridModel.GetLadderBlockID(e.Range.Bottom - LadderEditorDefine.ROW_OFFSET);
                    BlockGridRowInfo bottomRowInfo = gridModel.GetLadderBlockRow(bottomId);
                    // Deselecting the active range first keeps the original partial range from
                    // staying selected next to the new block rows.
                    grid.Selections.SelectRange(grid.Selections.Ranges.ActiveRange, false);
                    GridRangeInfo blockRows = GridRangeInfo.Rows(topRowInfo.Top + LadderEditorDefine.ROW_OFFSET, bottomRowInfo.Bottom + LadderEditorDefine.ROW_OFFSET);
                    grid.Selections.SelectRange(blockRows, true);
                }
                // The counts are taken from the active pane, which is not necessarily the sender.
                if (m_splitterControl.ActivePane is LDEditorGridControl)
                {
                    LDEditorGridControl grid = m_splitterControl.ActivePane as LDEditorGridControl;
                    // When the current cell is a POU cell, several selected ranges are collapsed
                    // to just the active one before counting.
                    if (grid.IsCurrentCellTypeByPou())
                    {
                        if (grid.Selections.Count > 1)
                        {
                            GridRangeInfo rangeInfo = grid.Selections.Ranges.ActiveRange;
                            grid.Selections.Clear();
                            grid.Selections.SelectRange(rangeInfo, true);
                        }
                    }
                    // Counts are only computed for exactly one selected range. Zero or several
                    // ranges, and column selections, report zero blocks and zero lines.
                    GridRangeInfoList newSelectionRanges = null;
                    grid.Selections.GetSelectedRanges(out newSelectionRanges, true);
                    if (newSelectionRanges.Count == 1)
                    {
                        GridRangeInfo newSelectionRangeInfo = newSelectionRanges[0];
                        if (!newSelectionRangeInfo.IsCols)
                        {
                            List<Id> new_blocks = new List<Id>();
                            var defRowStartOffset = LadderEditorDefine.ROW_OFFSET;
                            var gridModel = m_editorGridmodel.GetLadderViewModel(grid.LDEditorGridControlID);
                            int close_rows_count = 0;
                            // The loop starts at the model row of Top and runs while the index is
                            // below the grid Bottom, so it visits Bottom - Top + ROW_OFFSET model
                            // rows.
                            for (int rowindex = newSelectionRangeInfo.Top - defRowStartOffset; rowindex < newSelectionRangeInfo
                                .Bottom;
                                rowindex++)
                            {
                                Id id = gridModel.GetLadderBlockID(rowindex);
                                // The Contains check stops a block that spans several rows from
                                // being counted more than once. Rows of block A (3 rows) plus
                                // block B (2 rows) give 2 blocks.
                                if (!new_blocks.Contains(id))
                                {
                                    new_blocks.Add(id);
                                }
                                // Every row for which IsCloseRow(rowindex + 1) holds is subtracted
                                // from the line count. A height of 5 with one close row reports 4
                                // lines.
                                if (m_editorGridmodel.IsCloseRow(rowindex + 1))
                                {
                                    close_rows_count++;
                                }
                            }
                            m_iSelectedBlocks = (new_blocks).Count();
                            m_iSelectedLines = newSelectionRangeInfo.Height - close_rows_count;
                        }
                        else
                        {
                            m_iSelectedBlocks = 0;
                            m_iSelectedLines = 0;
                        }
                    }
                    else
                    {
                        m_iSelectedBlocks = 0;
                        m_iSelectedLines = 0;
                    }
                    // Listeners are notified after every selection change in a grid pane, even
                    // when the counts did not change.
                    Changed(this, new EventArgs());
                }
                // In row-select mode with the current cell on the bookmark column, each one-column
                // bookmark range is replaced by a full row range with the same top and bottom.
                if (m_splitterControl.ActivePane is LDEditorGridControl grid1)
                {
                    if (grid1.IsRowSelectMode && (grid1.CurrentCell.ColIndex == COL_BOOKMARKCELL))
                    {
                        GridRangeInfoList newSelectionRanges = new GridRangeInfoList();
                        // A clone is enumerated because ranges are removed from the live
                        // collection inside the loop. The replacements are added only after the
                        // loop ends.
                        foreach (GridRangeInfo rangeInfo in grid1.Selections.Ranges.Clone())
                        {
                            if ((rangeInfo.Left == COL_BOOKMARKCELL) && (rangeInfo.Width == 1))
                            {
                                GridRangeInfo newRangeInfo = GridRangeInfo.Rows(rangeInfo.Top,rangeInfo.Bottom);
                                grid1.Selections.Ranges.Remove(rangeInfo);
                                newSelectionRanges.Add(newRangeInfo);
                            }
                        }
                        foreach (GridRangeInfo newSelection in newSelectionRanges)
                        {
                            grid1.Selections.Ranges.Add(newSelection);
                        }
                    }
                }
                // The sender's final selection, after all the rewrites above, is stored for the
                // isLastOneCellSelected and isOldSelectionExpanded checks of the next call.
                m_lastSelectedRangeInfoList = ((GridControl)sender).Selections.Ranges.Clone();
            }
            catch (OutOfMemoryException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// 選択前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnSelectionChanging(object sender, GridSelectionChangingEventArgs e)
        {
            // Any exception is swallowed here, so a failed block lookup leaves e.Range as the user
            // chose it.
            try
            {
                //行選択の場合はブロック単位の行範囲に広げます。
                if (e.Range.RangeType == GridRangeInfoType.Rows)
                {
                    LDEditorGridControl grid = (LDEditorGridControl)sender;
                    var gridModel = m_editorGridmodel.GetLadderViewModel(grid.LDEditorGridControlID);
                    // The block of the first row and the block of the last row are looked up. The
                    // range is widened from the first block's Top to the second block's Bottom,
                    // both shifted back into grid rows.
                    Id id = gridModel.GetLadderBlockID(e.Range.Top - LadderEditorDefine.ROW_OFFSET);
                    BlockGridRowInfo rowInfo = gridModel.GetLadderBlockRow(id);
                    Id id2 = gridModel.GetLadderBlockID(e.Range.Bottom - LadderEditorDefine.ROW_OFFSET);
                    BlockGridRowInfo rowInfo2 = gridModel.GetLadderBlockRow(id2);
                    // The bottom is clamped to grid.RowCount so the widened range never extends
                    // past the last grid row.
                    GridRangeInfo rangeInfo = GridRangeInfo.Rows(rowInfo.Top + LadderEditorDefine.ROW_OFFSET, Math.Min(rowInfo2.Bottom + LadderEditorDefine.ROW_OFFSET, grid.RowCount));
                    e.Range = rangeInfo;
                }
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// モデルを初期化します。
        /// </summary>
        /// <param name="id">ラダー本体のID</param>
        /// <param name="firstOpen">初回の初期化かどうか</param>
        public virtual void IntializeEditor(ulong id, bool firstOpen)
        {
            // Only LDSystemException and OutOfMemoryException are caught and shown as messages.
            // Any other exception propagates to the caller.
            try
            {
                // Every pane of the splitter is visited. Only the grid panes are initialized, each
                // one with a freshly generated control id.
                for (int row = 0; row < m_splitterControl.RowCount; row++)
                {
                    for (int col = 0; col < m_splitterControl.ColumnCount; col++)
                    {
                        Control paneControl = m_splitterControl.GetPane(row, col);
                        if (paneControl is LDEditorGridControl)
                        {
                            LDEditorGridControl gridControl = (LDEditorGridControl)paneControl;
                            // The new id is passed to both InitializeModel and
                            // InitializeGridControl, so each pane gets its own view model keyed by
                            // that id.
                            Id gridControlId = PlatformAdapter.StaticGenerateId();
                            m_editorGridmodel.InitializeModel(id, gridControlId, firstOpen);
                            gridControl.Model.Properties.BackgroundColor = m_editorGridmodel.FontColor.NormalBackColor;
                            // The mode selection strings are reloaded first because the current
                            // mode string is then taken from the write-mode entry of that
                            // collection.
                            GetModeSelection();
                            m_currentmodestring = m_modeSelectionComboStringCollection[Write_Mode_Index];
                            // Only on first open is the program mode adjusted from the body's
                            // stored mode. A null body skips the first three branches and reaches
                            // the final else.
                            if (firstOpen)
                            {
                                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBody = m_editorGridmodel.PlatformAdapter.GetLdBodyElement(m_editorGridmodel.LdBodyId);
                                if (ldBody != null && ldBody.Mode == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.MODE_TYPE_BACK_READ)
                                {
                                    // A back-read body becomes screen read when DESABLE_MODE_INDEX
                                    // equals Read_Mode_Index, and direct read otherwise.
                                    if (DESABLE_MODE_INDEX == Read_Mode_Index)
                                    {
                                        m_editorGridmodel.PlatformAdapter.SetPrgMode(m_editorGridmodel.LdBodyId, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.MODE_TYPE_SCREEN_READ);
                                    }
                                    else
                                    {
                                        m_editorGridmodel.PlatformAdapter.SetPrgMode(m_editorGridmodel.LdBodyId, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.MODE_TYPE_DIRECT_READ);
                                    }
                                }
                                else if (ldBody != null && ldBody.Mode == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.WRITE)
                                {
                                    // A body stored in write mode is always switched to screen
                                    // read.
                                    m_editorGridmodel.PlatformAdapter.SetPrgMode(m_editorGridmodel.LdBodyId, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.MODE_TYPE_SCREEN_READ);
                                }
                                else if (ldBody != null && ldBody.Mode == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.MODE_TYPE_DIRECT_READ)
                                {
                                    // A direct-read body is switched to screen read only when
                                    // DESABLE_MODE_INDEX equals Read_Mode_Index. Otherwise it
                                    // keeps its mode.
                                    if (DESABLE_MODE_INDEX == Read_Mode_Index)
                                    {
                                        m_editorGridmodel.PlatformAdapter.SetPrgMode(m_editorGridmodel.LdBodyId, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.MODE_TYPE_SCREEN_READ);
                                    }
                                }
                                else
                                {
                                    // Any other mode, including a null body, becomes direct read
                                    // only when Write_Mode_Index equals Read_Mode_Index.
                                    if (Write_Mode_Index == Read_Mode_Index)
                                    {
                                        m_editorGridmodel.PlatformAdapter.SetPrgMode(m_editorGridmodel.LdBodyId, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.MODE_TYPE_DIRECT_READ);
                                    }
                                }

                                // On first open, the monitor-status callback is registered for
                                // each grid pane and its slot id is kept in m_MonitorStatusSlotId.
                                m_MonitorStatusSlotId = this._SetMonitorStatusCallBack(this.MonitorStatusCallBack);
                            }
                            // The grid control is initialized after its model, since it is looked
                            // up by the same gridControlId.
                            InitializeGridControl(gridControl, gridControlId, firstOpen);
                        }
                    }
                }
                // Once every pane is set up, the view model of m_editorGridControl is subscribed
                // to model updates.
                SetEntityCallBack();
                LadderViewModel viewModel = m_editorGridmodel.GetLadderViewModel(m_editorGridControl.LDEditorGridControlID);

                viewModel.UpdateViewModelEventHandler += OnUpdateViewModel;
                GridControlBase.UseOldHiddenScrollLogic = true;
                SetColsWidth();

                // The overwrite mode is read from the adapter, written back, and copied into the
                // processor so that both hold the same value.
                bool writingByConverting = m_editorGridmodel.PlatformAdapter.GetOverwriteMode(id);
                m_editorGridmodel.PlatformAdapter.SetOverwriteMode(id, writingByConverting);
                m_editorGridmodel.GetProcessor().IsOverwriteMode = writingByConverting;


                // A unit FB whose ladder has two or more END blocks shows an error, but
                // initialization still continues.
                if (m_isUnitFB && viewModel.LadderModel.GetEndBlockCount() >= 2)
                {
                    LDEditorErrorMessage.ShowErrorMessage(new LDApplicationException(LDApplicationException.ErrorCode.Illigal_UnitFB_Open));
                }

                if (m_splitterControl.ActivePane is LDEditorGridControl ldEditorGridControl)
                {
                    // The convert menu item of the active grid mirrors the common
                    // WritingByConverting option.
                    if(m_editorGridmodel.PlatformAdapter.CommonOptionAccessor.WritingByConverting)
                        ldEditorGridControl.SetLDConvertMenuItem(true);
                    else
                        ldEditorGridControl.SetLDConvertMenuItem(false);
                }

                //ルールド線の色更新
                UpDateRuledLineColor();

                // When the display-grid check returns false, the active grid pane's table style is
                // given solid borders on all sides.
                if (!IsDisplayGridVisible() && m_splitterControl.ActivePane is LDEditorGridControl)
                {
                    ((LDEditorGridControl)m_splitterControl.ActivePane).TableStyle.Borders.All = new GridBorder(GridBorderStyle.Solid);
                }

                //ブロックキャッシュの初期化
                CreateWrapLadderBlockCashe();
                // The grid is invalidated after the block cache is rebuilt so it repaints from the
                // new cache.
                GridControl.Invalidate();

                // If MovePos returns false, the current cell is moved to its own row and column,
                // so the current-cell move still happens at the same position.
                if (!this.MovePos())
                {
                    m_editorGridControl.CurrentCell.MoveTo(m_editorGridControl.CurrentCell.RowIndex, m_editorGridControl.CurrentCell.ColIndex);
                }
                // Folded rows are fetched and refreshed only on first open. The row height cache
                // is cleared after that step.
                if (firstOpen)
                {
                    this.GetAndRefresFoldRow(this.m_editorGridControl);
                }

                m_editorGridmodel.ClearRowHeightCash();

                // A request for consumers is sent through the adapter once the view is set up.
                m_editorGridmodel.PlatformAdapter.SendReqForConsumer();

                // Comparison grid models are not subscribed to IST height changes. All other
                // models are.
                if (!(GridModel is LDEditorGridModelComparison))
                {
                    viewModel.ChangeISTHeightEventHandler += OnChangeISTHeight;

                };
            }
            catch (LDSystemException ex)
            {
                // The error is shown to the user and not rethrown, so initialization simply stops
                // at the failing step.
                LDEditorErrorMessage.ShowErrorMessage(ex);
            }
            catch (OutOfMemoryException ex)
            {
                // Out-of-memory during initialization is shown the same way instead of being
                // rethrown.
                LDEditorErrorMessage.ShowErrorMessage(ex);
            }
        }

        #region ヘルパ
        /// <summary>
        /// ステップ番号の取得
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        private void SetStepInfoStatus(ViewCell cell, LDEditorGridControl grid, int rowIndex, int colIndex)
        {
            // A null cell leaves the status bar unchanged. So does any cell type not matched by
            // the branches below.
            if (cell == null)
            {
                return;
            }

            // For element cells, the step comes from the adapter using the block id and the model
            // position converted from the grid position. The default is -1.
            if (cell is SingleCellElementViewCell || cell is ArgumentViewCell || cell is CommandViewCell || cell is EndViewCell || cell is NoArgElementViewCell || cell is PouViewCell || cell is IstViewCell || cell is VariableViewCell)
            {
                var gridModel = m_editorGridmodel.GetLadderViewModel(grid.LDEditorGridControlID);
                Id id = gridModel.GetLadderBlockID(rowIndex - LadderEditorDefine.ROW_OFFSET);
                var gridPos = grid.GetGridPos(rowIndex, colIndex, id);
                var modelgridPos = gridModel.ConvertToModelPos(id, gridPos);
                ulong grafcetId = m_editorGridmodel.PlatformAdapter.GetParentPouId(m_editorGridmodel.LdBodyId);
                int step = -1;
                // 総称ファンクションの場合はファイル中の開始位置ブロック
                FunctionCompositeGrid function = gridModel.LadderModel.GetLadderBlock(id) as FunctionCompositeGrid;
                // A function block from a generic function file reports the step size of its start
                // block rather than the step at the cell.
                if (function != null && function.Function.FunctionDef.IsGenericFunFile())
                {
                    step = m_editorGridmodel.PlatformAdapter.GetStartBlockStepSize(grafcetId, id);
                }
                else
                {
                    step = m_editorGridmodel.PlatformAdapter.GetMilStepNo(grafcetId, id, gridModel.LadderModel.GetLadderBlock(id), modelgridPos);
                }
                m_editorGridmodel.PlatformAdapter.SetStatusBarCurrentPos(m_editorGridmodel.LdBodyId, step);
            }
            else if (cell is HLineViewCell)
            {
                var gridModel = m_editorGridmodel.GetLadderViewModel(grid.LDEditorGridControlID);
                Id id = gridModel.GetLadderBlockID(rowIndex - LadderEditorDefine.ROW_OFFSET);
                var gridPos = grid.GetGridPos(rowIndex, colIndex, id);
                // Horizontal lines use the step-specific position conversion. A position of
                // (-1,-1), or either coordinate at -1, shows -1.
                var modelgridPos = gridModel.ConvertToModelPosStep(id, gridPos);
                int step = -1;
                // Only a position with both coordinates set goes on to the adapter lookup.
                if (!modelgridPos.IsPos(-1, -1))
                {
                    if (-1 == modelgridPos.Col || -1 == modelgridPos.Row)
                    {
                        step = -1;
                    }
                    else
                    {
                        ulong grafcetId = m_editorGridmodel.PlatformAdapter.GetParentPouId(m_editorGridmodel.LdBodyId);
                        // 総称ファンクションの場合はファイル中の開始位置ブロック
                        FunctionCompositeGrid function = gridModel.LadderModel.GetLadderBlock(id) as FunctionCompositeGrid;
                        if (function != null && function.Function.FunctionDef.IsGenericFunFile())
                        {
                            step = m_editorGridmodel.PlatformAdapter.GetStartBlockStepSize(grafcetId, id);
                        }
                        else
                        {
                            step = m_editorGridmodel.PlatformAdapter.GetMilStepNo(grafcetId, id, gridModel.LadderModel.GetLadderBlock(id), modelgridPos);
                        }
                    }
                }
                m_editorGridmodel.PlatformAdapter.SetStatusBarCurrentPos(m_editorGridmodel.LdBodyId, step);

            }
            else if (cell is BlankViewCell)
            {
                // Blank cells report -1, meaning no step.
                m_editorGridmodel.PlatformAdapter.SetStatusBarCurrentPos(m_editorGridmodel.LdBodyId, -1);
            }
            else if (cell is McNameViewCell || cell is McNestNoViewCell)
            {
                // MC name and MC nest-number cells report step 0.
                m_editorGridmodel.PlatformAdapter.SetStatusBarCurrentPos(m_editorGridmodel.LdBodyId, 0);
            }
            else if (cell is StepNoViewCell || cell is FoldViewCell || cell is IconViewCell)
            {
                // Step-number, fold and icon cells delegate to the cell just right of the
                // PI-statement column on the same row, recursing with that column.
                ViewCell treatedCell = grid[rowIndex, COL_GRID_PISTATEMENTCELL + 1].CellValue as ViewCell;
                SetStepInfoStatus(treatedCell, grid, rowIndex, COL_GRID_PISTATEMENTCELL + 1);
            }
            else if (cell is PointerViewCell)
            {
                var pointer = cell as PointerViewCell;
                // A pointer with a variable reports its own step. If the cell two columns after
                // the PI-statement column is a DisableEditViewCell, it reports -1 instead.
                if (pointer.Pointer.Variable != null)
                {
                    if (!(grid[rowIndex, COL_GRID_PISTATEMENTCELL + 2].CellValue is DisableEditViewCell))
                    {
                        var gridModel = m_editorGridmodel.GetLadderViewModel(grid.LDEditorGridControlID);
                        Id id = gridModel.GetLadderBlockID(rowIndex - LadderEditorDefine.ROW_OFFSET);
                        var gridPos = grid.GetGridPos(rowIndex, colIndex, id);
                        var modelgridPos = gridModel.ConvertToModelPos(id, gridPos);
                        ulong grafcetId = m_editorGridmodel.PlatformAdapter.GetParentPouId(m_editorGridmodel.LdBodyId);
                        int step = -1;
                        // 総称ファンクションの場合はファイル中の開始位置ブロック
                        FunctionCompositeGrid function = gridModel.LadderModel.GetLadderBlock(id) as FunctionCompositeGrid;
                        if (function != null && function.Function.FunctionDef.IsGenericFunFile())
                        {
                            step = m_editorGridmodel.PlatformAdapter.GetStartBlockStepSize(grafcetId, id);
                        }
                        else
                        {
                            step = m_editorGridmodel.PlatformAdapter.GetMilStepNo(grafcetId, id, gridModel.LadderModel.GetLadderBlock(id), modelgridPos);
                        }
                        m_editorGridmodel.PlatformAdapter.SetStatusBarCurrentPos(m_editorGridmodel.LdBodyId, step);
                    }
                    else
                    {
                        m_editorGridmodel.PlatformAdapter.SetStatusBarCurrentPos(m_editorGridmodel.LdBodyId, -1);
                    }
                }
                else
                {
                    // A pointer without a variable delegates to the cell right of the PI-statement
                    // column, like the step-number cells do.
                    ViewCell treatedCell = grid[rowIndex, COL_GRID_PISTATEMENTCELL + 1].CellValue as ViewCell;
                    SetStepInfoStatus(treatedCell, grid, rowIndex, COL_GRID_PISTATEMENTCELL + 1);
                }
            }
            else if (cell is PIStatementViewCell || cell is StatementViewCell)
            {
                // Statement rows use the grid's current row rather than rowIndex and report the
                // first step number found at or below it.
                var currentRow = ((GridControlBase)grid).CurrentCell.RowIndex;
                var step = GetNexBlockStepNo(grid, currentRow);
                m_editorGridmodel.PlatformAdapter.SetStatusBarCurrentPos(m_editorGridmodel.LdBodyId, step);
            }
            else if (cell is NoteViewCell)
            {
                // A note cell delegates to the cell directly below it in the same column.
                ViewCell treatedCell = grid[rowIndex + 1, colIndex].CellValue as ViewCell;
                SetStepInfoStatus(treatedCell, grid, rowIndex + 1, colIndex);
            }
            else if (cell is DisableEditViewCell)
            {
                m_editorGridmodel.PlatformAdapter.SetStatusBarCurrentPos(m_editorGridmodel.LdBodyId, -1);
            }
            else if (cell is DstViewCell)
            {
                // A DST cell delegates to the cell in the next column on the same row.
                ViewCell treatedCell = grid[rowIndex, colIndex + 1].CellValue as ViewCell;
                SetStepInfoStatus(treatedCell, grid, rowIndex, colIndex + 1);
            }
            else if (cell is SrcViewCell)
            {
                // A SRC cell finds the row of the DST cell with the same operator string, then
                // reports through the cell right of the PI-statement column on that row.
                var dstRow = GetDstPos(grid, ((SrcViewCell)cell).Operator, rowIndex);
                ViewCell treatedCell = grid[dstRow, COL_GRID_PISTATEMENTCELL + 1].CellValue as ViewCell;
                SetStepInfoStatus(treatedCell, grid, dstRow, COL_GRID_PISTATEMENTCELL + 1);
            }
        }

        /// <summary>
        /// 次のブロックステップNOを取得する
        /// </summary>
        /// <param name="grid">ビュー</param>
        /// <param name="startrowIndex">選択したブロックので始まり</param>
        /// <returns>ステップNO</returns>
        private int GetNexBlockStepNo(LDEditorGridControl grid, int startrowIndex)
        {
            // The scan runs from startrowIndex up to RowCount inclusive in the step-number column
            // and returns the first StepNoViewCell found. It returns -1 if none is found.
            for (int rowindex = startrowIndex; rowindex <= grid.RowCount; rowindex++)
            {
                ViewCell cell = grid[rowindex, COL_STEPNO_CELL].CellValue as ViewCell;
                if (cell != null)
                {
                    if (cell is StepNoViewCell)
                    {
                        return ((StepNoViewCell)cell).StepNo;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// DST命令の行位置を取得するビュー
        /// </summary>
        /// <param name="grid">ビュー</param>
        /// <param name="srcNo">SRC命令cell</param>
        /// <returns>DST命令の行</returns>
        private int GetDstPos(LDEditorGridControl grid, string srcNo, int startrowIndex)
        {
            // The scan starts at startrowIndex, looks only in the column after the PI-statement
            // column, and matches by ordinal string equality of Operator. srcNo must be non-null
            // because Equals is called on it.
            for (int rowindex = startrowIndex; rowindex <= grid.RowCount; rowindex++)
            {
                ViewCell cell = grid[rowindex, COL_GRID_PISTATEMENTCELL + 1].CellValue as ViewCell;
                if (cell != null)
                {
                    if (cell is DstViewCell && srcNo.Equals(((DstViewCell)cell).Operator))
                    {
                        return rowindex;
                    }
                }
            }
            // -1 means no matching DST cell was found at or below the start row.
            return -1;
        }

        #endregion
    }
}
