/*
 * Fills in the style of each ladder editor grid cell on demand and builds the list for the mode
 * selection combo box. OnQueryCellInfo sends each cell by its row and column. Title row and title
 * column cells go to SetTitleRowColHead, and the hidden outline and bookmark columns go to
 * SetOutlineIcon. Other cells take a ViewCell from the block manager, which SetNormalCell,
 * SetFoldingStates and, for step number cells, SetStepViewCell then fill in. All of these read
 * shared state through m_editorGridmodel. GetModeSelection sets the combo strings and the mode
 * index fields that SetTitleRowColHead shows in the title row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.WorkWindow.Program.ST.StEditor;
using Microsoft.VisualC.MFC;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.ServiceBus;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// This class controls the LDEditorGridControl
    /// </summary>
    public partial class LDEditorControl : UserControl, ICommandTarget
    {
        #region Event Handlers

        /// <summary>
        /// On query cell information event handler
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameter</param>
        internal virtual void OnQueryCellInfo(object sender, GridQueryCellInfoEventArgs e)
        {
            // Negative row or column indices get no style and the event is left unhandled, before
            // any model lookup.
            if(0 > e.RowIndex)
            {
                return;
            }
            
            if (0 > e.ColIndex)
            {
                return;
            }

            LDEditorGridControl control = (LDEditorGridControl)sender;

            try
            {
                // When the body flags its wrap circuit as changed, the wrap block cache is rebuilt
                // on the next cell query and the flag is cleared. Later cells do not rebuild it
                // again until the body sets the flag once more.
                var ldbody = m_editorGridmodel.PlatformAdapter.GetLdBodyElement(m_editorGridmodel.LdBodyId);            
                if (ldbody != null && ldbody.IsUpdateWrapCircuit())
                {
                    CreateWrapLadderBlockCashe();
                    ldbody.SetUpdateWrapCircuit(false);
                }

                // The title checks come before the outline and bookmark checks, so a title row
                // cell in those columns is still styled as a title.
                if(ROW_TITLECELL == e.RowIndex || COL_TITLECELL == e.ColIndex)
                {
                    SetTitleRowColHead(control, e.RowIndex, e.ColIndex, e.Style);
                    e.Handled = true;
                }
                else
                {
                    // The view model is looked up by the grid control's own ID, because the editor
                    // can hold more than one grid (see IsLeftRightSplit below), each with its own
                    // model.
                    LadderViewModel ldViewModel = m_editorGridmodel.GetLadderViewModel(control.LDEditorGridControlID);                    

                    // outline bookmark
                    if (COL_HIDDEN_CELL == e.ColIndex || COL_BOOKMARKCELL == e.ColIndex)
                    {
                        SetOutlineIcon(e.RowIndex, e.ColIndex, e.Style, ldViewModel, control);
                        e.Handled = true;
                    }
                    else
                    {
                        // Check close row.
                        if(m_editorGridmodel.IsCloseRow((int)e.RowIndex))
                        {
                            e.Handled = true;
                            return;
                        }
                        // normal cell
                        ViewCell cell = m_editorGridmodel.BlockManeger.GetViewCell(CreateLoadGridInfo(sender), e.RowIndex, (e.ColIndex - LadderEditorDefine.COL_OFFSET), ldViewModel);
                        if (null != cell)
                        {
                            GridRangeInfo range = null;
                            // For a covered (merged) cell, the width used is the total of all
                            // columns in the covered range, so the tool hint sees the full drawn
                            // width rather than one column.
                            int viewColWidth = control.ColWidths[e.ColIndex];
                            control.CoveredRanges.Find(e.RowIndex, e.ColIndex, out range);
                            if ((GridRangeInfo)null != range)
                            {
                                viewColWidth = control.ColWidths.GetTotal(range.Left, range.Right);
                            }
                            SetNormalCell(cell, e.Style, viewColWidth);
                            SetFoldingStates(sender, cell, e.RowIndex, ldViewModel);

                            // Set the step number
                            if (e.Style.CellValue is StepNoViewCell)
                            {
                                SetStepViewCell(sender, (StepNoViewCell)e.Style.CellValue, e.RowIndex);
                            }
                        }
                    }
                }                
            }
            catch
            {
            }
        }

        /// <summary>
        ///  Set Row's folding state
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="cell">View cell</param>
        /// <param name="rowIndex">Row index</param>
        /// <param name="ldViewModel">Ladder view model</param>
        protected virtual void SetFoldingStates(object sender, ViewCell cell, int rowIndex, LadderViewModel ldViewModel)
        {
            // Check title row.
            if(ROW_TITLECELL >= rowIndex)
            {
                return;
            }

            if (!(sender is LDEditorGridControl))
            {
                return;
            }
            var control = (LDEditorGridControl)sender;

            // ROW_OFFSET turns the grid row into the view model row. If no block owns that row,
            // folding state is left unchanged.
            Id blockId = ldViewModel.GetLadderBlockID((rowIndex - LadderEditorDefine.ROW_OFFSET));

            if(null == blockId)
            {
                return;
            }

            // rowInfo.Top is in view model rows, so ROW_OFFSET is added back below to compare it
            // with the grid row.
            BlockGridRowInfo rowInfo = ldViewModel.GetLadderBlockRow(blockId);

            // Get offset for currenrow is NOTE/PI/STATEMENT or not.
            int totalOffset = GetNotePiStatementRow(ldViewModel, rowInfo, control, blockId);

            // Is title row
            if(rowInfo.Top + LadderEditorDefine.ROW_OFFSET == rowIndex)
            {
                // Is NOTE/PI/STATEMENT row
                rowIndex += totalOffset;
            }
            else if(2 == totalOffset && rowInfo.Top + LadderEditorDefine.ROW_OFFSET + 1 == rowIndex)
            {
                // The STATEMENT is single line.
                rowIndex++;
            }

            // Check close row.
            if (m_editorGridmodel.IsCloseRow(rowIndex))
            {
                // Current row is closed.
                cell.IsFolding = true;
                return;
            }
            else if (control.RowCount > rowIndex && m_editorGridmodel.IsCloseRow(rowIndex + 1))
            {
                // Current row is opened, and next row is closed.
                cell.IsFolding = true;
                return;
            }
            else
            {
                // No closed row.
                cell.IsFolding = false;
            }
        }

        /// <summary>
        /// set step view cell
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="stepNoCell">Step view cell</param>
        /// <param name="rowIndex">Row index</param>
        protected virtual void SetStepViewCell(object sender, StepNoViewCell stepNoCell, int rowIndex)
        {
            if (!(sender is LDEditorGridControl))
            {
                return;
            }

            var control = (LDEditorGridControl)sender;

            // The view model is fetched again from the sender's ID here, rather than passed in, so
            // this method depends only on the sender and the row.
            LadderViewModel ldViewModel = m_editorGridmodel.GetLadderViewModel(control.LDEditorGridControlID);
            
            Id blockId = ldViewModel.GetLadderBlockID((rowIndex - LadderEditorDefine.ROW_OFFSET));
            // The focused block is found from the grid's current cell row, the same way as the
            // queried row, and is used at the end to flag the selected block.
            Id focusBlockId = ldViewModel.GetLadderBlockID((control.CurrentCell.RowIndex - LadderEditorDefine.ROW_OFFSET));

            // Step numbers are looked up against the parent POU of the LD body. Untranslated cells
            // always show Undefined_step.
            var stDataId = m_editorGridmodel.PlatformAdapter.GetParentPouId(m_editorGridmodel.LdBodyId);
            if (stepNoCell.IsTranslated)
            {
                stepNoCell.StepNo = m_editorGridmodel.PlatformAdapter.GetStepNo(stDataId, blockId);
            }
            else
            {
                stepNoCell.StepNo = LadderEditorDefine.Undefined_step;
            }
            
            // Step number 'X' situation.
            stepNoCell.Blockdata = GetCellBlockData(rowIndex, ldViewModel, control);

            // Row information of current blockId.
            BlockGridRowInfo rowInfo = ldViewModel.GetLadderBlockRow(blockId);

            // Get offset for currenrow is NOTE/PI/STATEMENT or not.
            int totalOffset = GetNotePiStatementRow(ldViewModel, rowInfo, control, blockId);

            // Display 'X' for some specific rows.
            if(CellBlockData.NONE == stepNoCell.Blockdata && 1 < ldViewModel.GetLadderBlockRowCount(blockId) - totalOffset)
            {
                stepNoCell.StepNo = LadderEditorDefine.Undefined_step;
            }

            if (blockId.Equals(focusBlockId))
            {
                stepNoCell.isSelectedBlock = true;
            }
            else
            {
                stepNoCell.isSelectedBlock = false;
            }
        }

        /// <summary>
        /// Set normal cell
        /// </summary>
        /// <param name="cell">View cell</param>
        /// <param name="style">grid style information of unset cell</param>
        /// <param name="viewColWidth">Width of the grid column</param>
        protected void SetNormalCell(ViewCell cell, GridStyleInfo style, int viewColWidth)
        {
            // The ViewCell itself becomes the cell value, which SetStepViewCell and the cell
            // renderers later read back.
            style.CellValue = cell;

            // set toolhint
            SetToolHintToGridStyleInfo(cell, style, viewColWidth);

            // set cell type
            if (LadderViewCellCommon.ViewCellKey.FunctionBlockCellKey == cell.RendererKey
            || LadderViewCellCommon.ViewCellKey.IstCellKey == cell.RendererKey
            || LadderViewCellCommon.ViewCellKey.FunctionCellKey == cell.RendererKey)
            {
                style.CellType = CELLTYPE_USERCONTROL;
            }
            else
            {
                style.CellType = CELLTYPE_GRAPHICS;
            }
        }

        /// <summary>
        /// Set Key to set toolhint to style
        /// </summary>
        /// <param name="cell">View cell</param>
        /// <param name="style">Style information</param>
        /// <param name="viewColWidth">Width of the grid column</param>
        protected virtual void SetToolHintToGridStyleInfo(ViewCell cell, GridStyleInfo style, int viewColWidth)
        {

        }
        #endregion
        #region Protected Members

        /// <summary>
        /// Set the header'df row and the column
        /// </summary>
        /// <param name="grid">grid object</param>
        /// <param name="rowIndex">row index</param>
        /// <param name="colIndex">column index</param>
        /// <param name="style">grid style information</param>
        protected void SetTitleRowColHead(GridControl grid, int rowIndex, int colIndex, GridStyleInfo style)
        {
            // Bold is reset first so that only the close-row rule at the end can turn it on.
            style.Font.Bold = false;

            if(rowIndex == ROW_TITLECELL)
            {
                if(colIndex == LadderEditorDefine.Mode_Selection_Combo_Left)
                {
                    // The mode combo takes its choices from the list built by GetModeSelection and
                    // its text from m_currentmodestring. Exclusive drop-down limits the choices to
                    // that list.
                    style.CellType = Celltype_ModeSelection;
                    style.ChoiceList = m_modeSelectionComboStringCollection;
                    style.HorizontalAlignment = GridHorizontalAlignment.Left;
                    style.DropDownStyle = GridDropDownStyle.Exclusive;                    
                    style.BackColor = m_editorGridmodel.GetRenderer().GetComboBoxBackColor();
                    style.TextColor = m_editorGridmodel.GetRenderer().GetComboBoxTextColor();
                    style.Text = m_currentmodestring;
                }
                else if(COL_STEPNO_CELL < colIndex)
                {
                    // Columns right of the step number column are numbered from 1. For example,
                    // column COL_STEPNO_CELL + 3 shows "3".
                    style.Text = (colIndex - COL_STEPNO_CELL).ToString();
                }
            }
            
           
            // Is close row.
            if(colIndex == COL_TITLECELL)
            {
                // A title column cell next to a closed row on either side is shown bold blue,
                // which marks the edge of a folded range.
                if (m_editorGridmodel.IsCloseRow(rowIndex + 1) || m_editorGridmodel.IsCloseRow(rowIndex - 1))
                {
                    style.Font.Bold = true;
                    style.TextColor = System.Drawing.Color.Blue;
                }
            }
            
        }
        #endregion

        #region Private Method
        /// <summary>
        /// this method makes the collection of mode selection combobox
        /// </summary>
        private void GetModeSelection()
        {
            // clear combobox item
            this.m_modeSelectionComboStringCollection.Clear();

            try
            {
                ulong pouId = this.m_editorGridmodel.PlatformAdapter.GetParentPouId(this.m_editorGridmodel.LdBodyId);

                ILocalLabel localLabelData =
                    this.m_editorGridmodel.PlatformAdapter.GetLocalLabelElementByPouId(pouId);
                if (null != localLabelData)
                {
                    // m_isUnitFB is assigned only when local label data is found. Otherwise it
                    // keeps whatever value it had before.
                    this.m_isUnitFB = (PrjAccessPermission.DataAccessReadOnly == localLabelData.GetDataAccessType());
                }

                if (m_isUnitFB) // when select UnitFB
                {
                    // For a read-only local label, the list has just two entries, Read at
                    // Write_Mode_Index and Monitor read right after it. Monitor write is disabled
                    // and the write entry is never added.
                    this.Read_Mode_Index = this.Write_Mode_Index;
                    this.m_modeSelectionComboStringCollection.Insert(this.Read_Mode_Index,
                        Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.String_ID2100307));
                    this.Monitor_Read_Mode_Index = this.Read_Mode_Index + 1;
                    this.m_modeSelectionComboStringCollection.Insert(this.Monitor_Read_Mode_Index,
                        Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.String_ID2100309));
                    this.Monitor_Write_Mode_Index = DESABLE_MODE_INDEX;
                    return;
                }
            }
            catch
            {
            }
            try
            {
                // The second check applies the same two-entry list when the mainframe reports
                // read-only. Both try blocks discard exceptions and fall through to the full list.
                ulong pouId = this.m_editorGridmodel.PlatformAdapter.GetParentPouId(this.m_editorGridmodel.LdBodyId);

                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILocalLabel localLabelData = 
                                    this.m_editorGridmodel.PlatformAdapter.GetLocalLabelElementByPouId(pouId);
                if (null != localLabelData)
                {
                    Boolean isReadOnly = false;

                    Mileria.GXW3.Entity.Managed.Base.User.Functions.IMainframe mainFrame = 
                                    this.m_editorGridmodel.PlatformAdapter.GetUserFunctionsMainframe();
                    if(null != mainFrame)
                    {
                        isReadOnly = mainFrame.IsReadonly();
                    }
                    
                    if (isReadOnly)
                    {
                        this.Read_Mode_Index = this.Write_Mode_Index;
                        this.m_modeSelectionComboStringCollection.Insert(this.Read_Mode_Index,
                                Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.String_ID2100307));
                        this.Monitor_Read_Mode_Index = this.Read_Mode_Index + 1;
                        this.m_modeSelectionComboStringCollection.Insert(this.Monitor_Read_Mode_Index,
                            Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.String_ID2100309));
                        this.Monitor_Write_Mode_Index = DESABLE_MODE_INDEX;
                        return;
                    }
                }
            }
            catch
            {
            }
            
            // Items are inserted in rising index order, since List insert needs an index no
            // greater than the current count. For example, with Write_Mode_Index 0, mode change
            // enabled and access status true, the list is Write 0, Read 1, Monitor write 2,
            // Monitor read 3.
            this.m_modeSelectionComboStringCollection.Insert(this.Write_Mode_Index,
                Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.String_ID2100308));
            if (this.m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.Enable_Mode_Change)
            {
                this.Read_Mode_Index = this.Write_Mode_Index + 1;
                this.m_modeSelectionComboStringCollection.Insert(this.Read_Mode_Index,
                    Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.String_ID2100307));
                this.Monitor_Write_Mode_Index = this.Read_Mode_Index + 1;
            }
            else
            {
                // Without mode change, Read is disabled and Monitor write takes the slot after
                // Write.
                this.Monitor_Write_Mode_Index = this.Write_Mode_Index + 1;
                this.Read_Mode_Index = DESABLE_MODE_INDEX;
            }
            if (m_editorGridmodel.PlatformAdapter.GetAccessStatus())
            {
                this.m_modeSelectionComboStringCollection.Insert(this.Monitor_Write_Mode_Index,
                    Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.String_ID2100310));
                this.Monitor_Read_Mode_Index = this.Monitor_Write_Mode_Index + 1;
            }
            else
            {
                this.Monitor_Write_Mode_Index = DESABLE_MODE_INDEX;
                // Without access status, Monitor read follows Read. For example, with mode change
                // enabled this gives Write 0, Read 1, Monitor read 2. With mode change disabled,
                // the index computed here is replaced by DESABLE_MODE_INDEX below.
                this.Monitor_Read_Mode_Index = this.Read_Mode_Index + 1;
            }
            // Monitor read is offered only when mode change is enabled, the same condition that
            // adds Read.
            if (this.m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.Enable_Mode_Change)
            {
                this.m_modeSelectionComboStringCollection.Insert(this.Monitor_Read_Mode_Index,
                    Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.String_ID2100309));
            }
            else
            {
                this.Monitor_Read_Mode_Index = DESABLE_MODE_INDEX;
            }
        }

        internal void SetOutlineIcon(int rowIndex, int colIndex, GridStyleInfo style, LadderViewModel ldViewModel, LDEditorGridControl control)
        {
            // The hidden column holds outline data, that is, the row's block data and whether it
            // is collapsed, drawn with the graphics cell type.
            if(COL_HIDDEN_CELL == colIndex)
            {
                style.Borders.Top = new GridBorder(GridBorderStyle.Solid);
                style.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);

                LDOutlineCellData outlineData = new LDOutlineCellData();

                outlineData.CellBlock = GetCellBlockData(rowIndex, ldViewModel, control);
                outlineData.IsCollapse = GetIsCollapsed(rowIndex, outlineData.CellBlock);

                style.CellValue = outlineData;
                style.CellType = CELLTYPE_GRAPHICS;
            }
            else if(COL_BOOKMARKCELL == colIndex)
            {
                // When the view is split left and right and not kept in step, bookmark borders
                // come from CreateIconHeaderBorder. Otherwise they get plain solid top and bottom
                // borders like the outline column.
                if (IsLeftRightSplit() && !IsLeftRightSynchronized)
                {
                    CreateIconHeaderBorder(rowIndex, colIndex, control, style);
                }
                else
                {
                    style.Borders.Top = new GridBorder(GridBorderStyle.Solid);
                    style.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
                }
                // The bookmark cell gets a fresh, empty icon data object each time it is queried.
                LDIconCellData iconData = new LDIconCellData();

                style.CellValue = iconData;
                style.CellType = CELLTYPE_GRAPHICS;
            }
            else
            {
                // Any other column gets only solid top and bottom borders, with its value and cell
                // type left as they were.
                style.Borders.Top = new GridBorder(GridBorderStyle.Solid);
                style.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
            }
        }
        #endregion
    }
}
