namespace Mileria.GXW3.Dialog.Comment.SettingDialog.Managed
{
    /// <summary>
    /// Select the Multiple Comment Editor dialog's gridcontrol class.
    /// </summary>
    public class MultiSettingGridControl : Mileria.GXW3.Dialog.Comment.SettingDialog.Managed.BaseGridControl
    {
        #region [Defined]

        /// <summary>
        /// Column index
        /// </summary>
        public enum ColTypeIndex
        {
            /// <summary>
            /// Field
            /// </summary>
            Header = 0,

            /// <summary>
            /// Show
            /// </summary>
            VisibleNo = 1,

            /// <summary>
            /// Enable
            /// </summary>
            Editable = 2,

            /// <summary>
            /// Comment title
            /// </summary>
            CommentTitle = 3,
        }

        /// <summary>
        /// Row index
        /// </summary>
        public enum RowTypeIndex
        {
            /// <summary>
            /// Field
            /// </summary>
            Header = 0,

            /// <summary>
            /// Setting
            /// </summary>
            Setting = 1,
        }
        #endregion
        #region [PrivateMember]

        /// <summary>
        ///　Maximum number of characters of comment title
        /// </summary>
        private const int CommentTitleMaxLength = 64;

        /// <summary>
        /// Multiple comment setting information
        /// </summary>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.MultiCommentInfo m_settings = null;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public MultiSettingGridControl()
            : base()
        {
            InitializeComponent();
            // Set the data cell start position
            this.DataStartCell = new System.Drawing.Point((int)ColTypeIndex.VisibleNo, (int)RowTypeIndex.Setting);
            // Cell type registration
            this.CellModels["RowSelectShowComment"] = new RowSelectShowCommentModel(this.Model);
            this.CellModels["RowEnableComment"] = new RowEnableCommentModel(this.Model);
            this.CellModels["RowEditComment"] = new RowEditCommentModel(this.Model);

            // Row selection and column selection are not possible.
            this.ControllerOptions &= ~Syncfusion.Windows.Forms.Grid.GridControllerOptions.DragSelectRowOrColumn;

            // Clearing cell event handler registration
            this.Model.ClearingCells += new Syncfusion.Windows.Forms.Grid.GridClearingCellsEventHandler(Model_ClearingCells);
            this.Model.ClipboardCanCopy += new Syncfusion.Windows.Forms.Grid.GridCutPasteEventHandler(Model_DisableClipboardCopyCutPaste);
            this.Model.ClipboardCanCut += new Syncfusion.Windows.Forms.Grid.GridCutPasteEventHandler(Model_DisableClipboardCopyCutPaste);
            this.Model.ClipboardCanPaste += new Syncfusion.Windows.Forms.Grid.GridCutPasteEventHandler(Model_DisableClipboardCopyCutPaste);
        }
        /// <summary>
        /// Initializing Dialog Controls
        /// </summary>
        /// <param name="dataAdapter">Settings Dialog Data Adapter</param>
        /// <returns>True if the file is initialized normally, false if it is abnormal</returns>
        public bool InitializeSetting(IDataAdapter dataAdapter)
        {
            bool ret = false;
            // Initializing dialog data adapters
            ret = base.InitializeEditor(dataAdapter);
            if (!ret)
            {
                return ret;
            }
            // Get multicomment setting information
            ret = dataAdapter.GetMulticommentSettings(out m_settings);
            if (!ret)
            {
                return ret;
            }
            // With the header in row 0 and settings from row 1, this works out to
            // m_settings.Count, so data rows run 1..Count. For example, 3 sets give RowCount 3 and
            // rows 1, 2 and 3.
            this.RowCount = (int)(RowTypeIndex.Setting - RowTypeIndex.Header) + m_settings.Count - 1;
            // Display settings
            int row = (int)RowTypeIndex.Setting;
            foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.MultiCommentItem item in m_settings)
            {
                // Display the setting of Editor Whole displayID
                if (m_settings.VisibleNo == row - (int)RowTypeIndex.Setting)
                {
                    // The VisibleNo column holds 0 for the one shown set and -1 for every other
                    // row. Other methods test for 0 exactly, and some unbox it as int, so keep
                    // storing an int here.
                    this[row, (int)ColTypeIndex.VisibleNo].CellValue = 0;
                }
                else
                {
                    this[row, (int)ColTypeIndex.VisibleNo].CellValue = -1;
                }
                // Display the settings of the CmtDispID of the Editor
                if (true == item.Editable)
                {
                    // Editable is stored as the strings "1" and "0", unlike VisibleNo. Readers
                    // compare CellValue.ToString() with "1", so any other value counts as
                    // disabled.
                    this[row, (int)ColTypeIndex.Editable].CellValue = "1";
                }
                else
                {
                    this[row, (int)ColTypeIndex.Editable].CellValue = "0";
                }
                // All Editor CmtTitle settings are displayed
                this[row, (int)ColTypeIndex.CommentTitle].CellValue = item.CmtTitle;
                // Row and item advance together; row minus RowTypeIndex.Setting is the item's
                // index in m_settings.
                row++;
            }
            return ret;
        }

        /// <summary>  
        /// Event Handler for Current Cell Editing Completion
        /// </summary>
        /// <param name="e">Event Argument</param>
        protected override void OnCurrentCellChanging(System.ComponentModel.CancelEventArgs e)
        {
            // When the ShowComment CheckBox setting is changed
            if ((int)ColTypeIndex.VisibleNo == this.CurrentCell.ColIndex)
            {
                // Before the current cell moves off a changed show checkbox, the row still holding
                // 0 is reset to -1. This keeps at most one shown set; without it, two rows could
                // both read 0.
                for (int i = (int)RowTypeIndex.Setting; i <= this.RowCount; i++)
                {
                    // Reset the row that is currently set to be shown.
                    if ("0" == this[i, (int)ColTypeIndex.VisibleNo].CellValue.ToString())
                    {
                        // Only the first match is cleared. Initialization and this reset leave at
                        // most one 0 in the column.
                        this[i, (int)ColTypeIndex.VisibleNo].CellValue = -1;
                        // Since there is only one row to change, break it.
                        break;
                    }
                }
            }
            base.OnCurrentCellChanging(e);
        }
        /// <summary>
        /// Event Handler for Current Cell Editing Completion
        /// </summary>
        /// <param name="e">Event Argument</param>
        protected override void OnCurrentCellEditingComplete(System.EventArgs e)
        {
            // Multi-line edit box display control
            if ((int)ColTypeIndex.CommentTitle == this.CurrentCell.ColIndex)
            {
                if (this.IsCellSizeOver(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex))
                {
                    // Display the full contents when the text string cannot be displayed in the cell (checked by comparing the results of CalculatePreferredCellSize and cell width)
                    this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellTipText = this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].Text;
                }
                else
                {
                    // Reset.
                    this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellTipText = string.Empty;
                }
            }
            base.OnCurrentCellEditingComplete(e);
        }
        
        /// <summary>
        /// Validation of current CELL value
        /// </summary>
        /// <param name="e">Event Argument</param>
        protected override void OnCurrentCellValidating(System.ComponentModel.CancelEventArgs e)
        {
            // Validation when the comment title column is changed
            if ((int)ColTypeIndex.CommentTitle == this.CurrentCell.ColIndex)
            {
                // The renderer may not be a RowEditCommentRenderer, so the cast is checked before
                // use.
                RowEditCommentRenderer cellRenderer = this.CurrentCell.Renderer as RowEditCommentRenderer;
                if (cellRenderer != null)
                {
                    // Pending composition text is confirmed before ControlText is read, so the
                    // checks see the full title.
                    cellRenderer.ConfirmCompositionString();
                }
                // The text still in the editor is checked, not CellValue, because the edit has not
                // been committed yet.
                string text = this.CurrentCell.Renderer.ControlText;
                // Cancel the input if the comment title is repeated or vacant.
                Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID errStringID = 0;
                // The duplicate check runs first and || stops at the first failure, so only one
                // error message ever shows. Two empty titles therefore report the duplicate error,
                // not the empty one.
                if (!CheckRepeatedCommentTittel(this.CurrentCell.RowIndex, text, ref errStringID)
                    || !CheckEmptyCommentTittel(text, ref errStringID))
                {
                    // Kill the edited value and end the editing 
                    this.CurrentCell.CancelEdit();
                    // Cancelling keeps the current cell from being left while the title is
                    // duplicate or empty.
                    e.Cancel = true;
                    // Focus returns to the grid before the modal message box opens.
                    this.Focus();
                    // Display error dialog
                    System.Windows.Forms.MessageBox.Show(
                        m_dataAdapter.GetString(errStringID),
                        m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
            
            base.OnCurrentCellAcceptedChanges(e);
        }
        /// <summary>
        /// Event handler to obtain cell value
        /// </summary>
        /// <param name="e">Event Argument</param> 
        protected override void OnQueryCellInfo(Syncfusion.Windows.Forms.Grid.GridQueryCellInfoEventArgs e)
        {
            int rowIndex = e.RowIndex;
            // Cells past RowCount are queried while the row count is still being set; they get no
            // settings here and go straight out.
            if (this.RowCount < rowIndex)
            {
                // Adjustment until rowCount is settled
                return;
            }
            // Cell type setting
            if ((int)RowTypeIndex.Header < rowIndex)
            {
                // VisibleNo setting
                if ((int)ColTypeIndex.VisibleNo == e.ColIndex)
                {
                    // Set the check box cell
                    e.Style.CellType = "RowSelectShowComment";
                    // The show column gets a choice list with one empty entry.
                    System.Collections.Specialized.StringCollection strs = new System.Collections.Specialized.StringCollection();
                    strs.Add("");
                    e.Style.ChoiceList = strs;
                }
                // Editable setting
                else if ((int)ColTypeIndex.Editable == e.ColIndex)
                {
                    // Set the check box cell
                    e.Style.CellType = "RowEnableComment";
                }
                    // CommentTitle setting
                else if ((int)ColTypeIndex.CommentTitle == e.ColIndex)
                {
                    // Set the edit cell
                    e.Style.CellType = "RowEditComment";
                    // Set upper limit to title name
                    e.Style.MaxLength = CommentTitleMaxLength;
                    // Multi-line edit cell display does not use word wrap control of Grid
                    e.Style.WrapText = false;
                    // At this time, the rowIndex is DataGrid plus 1, so 1 is subtracted for search.
                    e.Style.ReadOnly = m_dataAdapter.IsFixedLanguage(e.RowIndex -1);
                }
            }
            // Set header
            else if ((int)RowTypeIndex.Header == rowIndex)
            {
                // Header column
                if ((int)ColTypeIndex.Header == e.ColIndex)
                {
                    // Header texts come from the data adapter's string table on every query, not
                    // from stored cell values.
                    e.Style.CellValue = m_dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_COMMENTEDIT_EDITORS);
                }
                // VisibleNo column
                else if ((int)ColTypeIndex.VisibleNo == e.ColIndex)
                {
                    e.Style.CellValue = m_dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_COMMENTEDIT_SHOW);
                }
                // Editable column
                else if ((int)ColTypeIndex.Editable == e.ColIndex)
                {
                    e.Style.CellValue = m_dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_COMMENTEDIT_ENABLE);
                }
                // CommentTitle column
                else if ((int)ColTypeIndex.CommentTitle == e.ColIndex)
                {
                    e.Style.CellValue = m_dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_COMMENTEDIT_TITLE);
                }
            }

            base.OnQueryCellInfo(e);
        }

        /// <summary>
        /// Whether the display is checked and the check of the editable check box of the display one are done simultaneously
        /// </summary>
        /// <returns>False if ng, true if ok</returns>
        public bool CheckVisibleNoEditable()
        {
            // Rows are walked in step with the items of m_settings, so the grid must still have
            // one row per item, starting at row 1.
            int row = (int)RowTypeIndex.Setting;
            foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.MultiCommentItem item in m_settings)
            {
                // Check that display and enable are not checked at the same time
                if (0 == (int)(this[row, (int)ColTypeIndex.VisibleNo].CellValue) 
                    && "1" == this[row, (int)ColTypeIndex.Editable].CellValue.ToString())
                {
                    // True means the shown set is also marked enabled. Only the first such row is
                    // needed, and an empty set list returns false.
                    return true;
                }
                row++;
            }
            return false;
        }
        /// <summary>
        /// Save setting
        /// </summary>
        /// <param name="checkBoxEnabled">True if showCommentCheckBox is set, false if not set</param>
        public bool SaveMulticommentSetting(bool checkBoxEnabled)
        {
            // Save Check Button Settings
            m_settings.Enabled = checkBoxEnabled;

            // Save Setting
            int row = (int)RowTypeIndex.Setting;
            // Each grid row is written back into the item at the same position, in the same order
            // used to fill the grid.
            foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.MultiCommentItem item in m_settings)
            {
                // Only the row set to be shown is the target
                if (0 == (int)(this[row, (int)ColTypeIndex.VisibleNo].CellValue))
                {
                    // Save only once at the time of display setting
                    // Overwrite when multiple displays are set
                    m_settings.VisibleNo = row - (int)RowTypeIndex.Setting;
                }
                // For setting values other than checked, it is set to disabled
                if ("1" == this[row, (int)ColTypeIndex.Editable].CellValue.ToString())
                {
                    item.Editable = true;
                }
                else
                {
                    item.Editable = false;
                }
                
                // Save all CmtTitle (mix display and undisplayed)
                string title = System.Convert.ToString(this[row, (int)ColTypeIndex.CommentTitle].CellValue);
                // A cleared (empty) title keeps the previously stored title
                if (!string.IsNullOrEmpty(title))
                {
                    item.CmtTitle = title;
                }
                row++;
            }
            // The whole settings object, including Enabled, is handed back to the adapter after
            // all rows are copied in.
            m_dataAdapter.SetMulticommentSettings(m_settings);

            // This always returns true; any failure would come from the adapter call as an
            // exception, not a return value.
            return true;
        }
        /// <summary>
        /// Whether or not the available setting has been changed
        /// </summary>
        /// <returns>True: Changed, false: not changed</returns>
        public bool CheckChangeAvailableSetting()
        {
            // Check if the Editable flag of the setting information matches the Editable setting value of Grid
            int row = (int)RowTypeIndex.Setting;
            // Only the Editable flags are compared. Title or shown-row changes do not count as a
            // change here.
            foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.MultiCommentItem item in m_settings)
            {
                // Returns true if it does not match
                if ("1" == this[row, (int)ColTypeIndex.Editable].CellValue.ToString())
                {
                    if (!item.Editable)
                    {
                        // The first row that differs ends the check.
                        return true;
                    }
                }
                else
                {
                    if (item.Editable)
                    {
                        return true;
                    }
                }
                row++;
            }
            return false;
        }
        /// <summary>
        /// Whether the size of the cell is exceeded
        /// </summary>
        /// <param name="rowIndex">Row index</param>
        /// <param name="colIndex">Column index</param>
        /// <returns>true : Cell size exceeded, none : No problem</returns>
        private bool IsCellSizeOver(int rowIndex, int colIndex)
        {
            // Get Graphics
            System.Drawing.Graphics g = this.Model.GetGraphicsProvider().Graphics;
            // Calculation of Cell Preferred Size
            System.Drawing.Size preferredSize = this.Model[rowIndex, colIndex].CellModel.CalculatePreferredCellSize(
                    g,
                    rowIndex,
                    colIndex,
                    this.Model[rowIndex, colIndex],
                    Syncfusion.Windows.Forms.Grid.GridQueryBounds.Width);
            // Compares the computed cell width with the width of the actual cell
            return this.ColWidths[colIndex] < preferredSize.Width;
        }

       

        /// <summary>  
        /// Clearing Cells Event Handler Generic cells except when deleting Comment title column(ClearingCell return false)
        /// </summary>
        /// <param name="sender">Sender (Publisher)</param>
        /// <param name="e">Grid Clearing CELL Event Factor</param>
        private void Model_ClearingCells(object sender, Syncfusion.Windows.Forms.Grid.GridClearingCellsEventArgs e)
        {
            // Cell area initialized by <Delete> key operation etc.
            Syncfusion.Windows.Forms.Grid.GridRangeInfoList rangeCancel = new Syncfusion.Windows.Forms.Grid.GridRangeInfoList();
            // Only CommentTitle column
            foreach (Syncfusion.Windows.Forms.Grid.GridRangeInfo item in e.RangeList)
            {
                // Only the part of each cleared range that falls in the CommentTitle column is
                // kept. Delete on the checkbox or header columns therefore clears nothing in them.
                Syncfusion.Windows.Forms.Grid.GridRangeInfo startDisRange = item.IntersectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col((int)ColTypeIndex.CommentTitle));

                // A range wholly outside the title column intersects to empty and is dropped.
                if (!startDisRange.IsEmpty)
                {
                    // Replacing RangeList with this list is what limits clearing to titles; an
                    // empty list clears nothing.
                    rangeCancel.Add(startDisRange);
                }
            }
            // Set the processing cell range excluding the data cell
            e.RangeList = rangeCancel;
        }

        /// <summary>  
        /// Model's Disable Clipboard Copy Paste
        /// </summary>
        /// <param name="sender">Sender (Publisher)</param>
        /// <param name="e">Cut Paste Event Handler</param>
        private void Model_DisableClipboardCopyCutPaste(object sender, Syncfusion.Windows.Forms.Grid.GridCutPasteEventArgs e)
        {
            // Whether the cell of the processing target is one (not selected)
            if (e.RangeList.Count == 0)
            {
                // Whether the single cell to be processed is left of the CommentTitle column
                if (this.Model.CurrentCellInfo != null && this.Model.CurrentCellInfo.ColIndex < (int)ColTypeIndex.CommentTitle)
                {
                    // Cancel Copy, Cut, Paste processing
                    e.Result = false;
                    // With no selection, the current cell decides. Any column left of
                    // CommentTitle, i.e. the header and both checkbox columns, blocks the
                    // operation.
                    e.Handled = true;
                }
            }
            // Copy, Cut, and Paste operations in the VisibleNo and Editable columns
            else
            {
                // With a selection, a single range touching VisibleNo or Editable blocks the whole
                // copy, cut or paste, including its title cells.
                foreach (Syncfusion.Windows.Forms.Grid.GridRangeInfo item in e.RangeList)
                {
                    // Check if the processing target touches the check box columns
                    if (item.IntersectsWith(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols((int)ColTypeIndex.VisibleNo, (int)ColTypeIndex.Editable)))
                    {
                        // Cancel Copy, Cut, Paste processing
                        e.Result = false;
                        // Result false with Handled true stops the grid from running its own
                        // clipboard handling.
                        e.Handled = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Repeated comment title check
        /// </summary>
        /// <param name="RowIndex">Row index</param>
        /// <param name="text">Comment title of target text box</param>
        /// <param name="errStringID">Return, Where you set an error message if ng</param>
        /// <returns>True if the check is normal, false if NG</returns>
        private bool CheckRepeatedCommentTittel(int RowIndex, string text, ref Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID errStringID)
        {
            // The current cell's column is used, so this is only valid while the current cell is
            // in the CommentTitle column. The comparison uses displayed Text, is exact and
            // case-sensitive, and skips the row being edited.
            for (int i = (int)RowTypeIndex.Setting; i <=  this.RowCount; i++) 
            {
                // For CommentTitle column
                if (i != RowIndex && text == this[i, this.CurrentCell.ColIndex].Text)
                {
                    // The error id is set only on failure; on success the caller's value is left
                    // as it was.
                    errStringID = Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_MC_SETTING_ERR_1;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Empty comment title check
        /// </summary>
        /// <param name="text">Comment title of target text box</param>
        /// <param name="errStringID">Return, Where you set an error message if ng</param>
        /// <returns>True if the check is normal, false if NG</returns>
        private bool CheckEmptyCommentTittel(string text, ref Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID errStringID)
        {
            // Null and "" are rejected. A title of only spaces passes.
            if (string.IsNullOrEmpty(text))
            {
                errStringID = Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_MC_SETTING_ERR_2;
                return false;
            }
            return true;
        }
        #region [Automatic generation area]

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clearing the resources used.
        /// </summary>
        /// <param name="disposing">If true, remove the managed resource if it exists. false otherwise discarded.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the grid itself is released by the
            // base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Methods required for designer support - the contents of this method with code editor changed don't
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MultiSettingGridControl
            // 
            this.BackColor2 = System.Drawing.Color.AliceBlue;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
