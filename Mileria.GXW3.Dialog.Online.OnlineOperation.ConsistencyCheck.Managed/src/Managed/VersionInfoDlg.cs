/*
 * Shows the add-on version information held by a ConsistencyCheckModel in a read-only grid,
 * colours inconsistent values red, and exports the list to a CSV file. Initialize must run before
 * the form is shown: it stores the model, creates the bound row list and the string table, and
 * sets every text. The Load handler binds the grid, sets the column headers, builds the rows and
 * then sets m_FinishedLoad. The checkbox, export and paint handlers do nothing until that flag is
 * set. Rows are grouped by function, and only the first row of each group carries the function
 * name, which the paint handler uses to visually merge the first column.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;

using System.ComponentModel.Design;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ConsistencyCheck.Managed
{
    // The suite's string IDs (not the dialog assembly's own StringID of the enclosing namespace).
    using StringID = Mileria.GXW3.Resource.Common.StringID;
    /// <summary>
    /// VersionInfoDlg
    /// </summary>
    public partial class VersionInfoDlg : Form
    {
        #region Member variable

        /// <summary>String table.</summary>
        private StringTable m_stringTable = null;
        /// <summary>ConsistencyCheckModel</summary>
        private ConsistencyCheckModel m_ConsistencyCheckModel = null;
        /// <summary>Setting the table list</summary>
        private BindingList<AddOnVersionInfoRow> m_AddOnVersionInfoList;
        /// <summary>
        /// Whether all data has been read.
        /// </summary>
        private bool m_FinishedLoad = false;

        #endregion Member variable

        #region Constructor

        /// <summary>
        /// Only builds the controls. Load calls SetColHeader, which reads m_stringTable, so
        /// Initialize has to be called between construction and showing the form.
        /// </summary>
        public VersionInfoDlg()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Public method

        /// <summary>
        /// Release resources
        /// </summary>
        private void Dispose()
        {
            // Inside this class a bare Dispose() call binds to this private method rather than to
            // Component.Dispose(), so closing the form disposes only the save dialog. That dialog
            // is not placed in the designer's components container, so Dispose(bool) would not
            // release it.
            if (null != m_saveFileDialog)
            {
                m_saveFileDialog.Dispose();
            }
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="consistencyCheckModel">ConsistencyCheckModel</param>
        internal void Initialize(ConsistencyCheckModel consistencyCheckModel)
        {
            // The model is stored before SetDialogResource runs, because that method returns early
            // on a null model and leaves the font and all texts unset.
            m_ConsistencyCheckModel = consistencyCheckModel;
            // A fresh list per Initialize call; the Load handler binds the grid to this instance,
            // so it must exist before the form loads.
            m_AddOnVersionInfoList = new BindingList<AddOnVersionInfoRow>();
            // Must be created before SetDialogResource, which reads every caption from it.
            m_stringTable = StringTable.CreateStringTable<VersionInfoDlg>(this);
            SetDialogResource();
        }
        #endregion

        #region Private method

        /// <summary>
        /// Set the window resource
        /// </summary>
        private void SetDialogResource()
        {
            if (null == m_ConsistencyCheckModel)
            {
                return;
            }

            //font
            string fontName = this.m_stringTable.GetString(StringID.IDS_COMMON_FONT_NAME);
            // float.Parse uses the current culture, so a size string that is not a number in that
            // culture throws FormatException and stops initialization.
            float fontSize = float.Parse(this.m_stringTable.GetString(StringID.IDS_COMMON_FONT_SIZE));
            Font fontBold = new Font(fontName, fontSize);
            // Assigning the form's Font makes it the inherited font of every child control that
            // does not set its own.
            this.Font = fontBold;

            // dialog title
            this.Text = 
                this.m_stringTable.GetString(StringID.IDS_CONSISTENCYCHECK_VERSIONINFODLG_FORMCAPTION);

            // Dialog message
            m_dialogTextLabel.Text = this.m_stringTable.GetString(StringID.IDS_CONSISTENCYCHECK_VERSIONINFODLG_MESSAGETEXT);

            // Show All check box message
            m_showAllCheckBox.Text = this.m_stringTable.GetString(StringID.IDD_CONSISTENCYCHECK_VERSIONINFODLG_FILETER_SHOWALLCHECKBOX);

            // Buttons
            m_exportButton.Text = this.m_stringTable.GetString(StringID.IDD_CONSISTENCYCHECK_VERSIONINFODLG_EXPORT_BUTTON);
            m_closeButton.Text = this.m_stringTable.GetString(StringID.IDD_CONSISTENCYCHECK_VERSIONINFODLG_CLOSE_BUTTON);

            // SaveFileDialog resource
            m_saveFileDialog.Title = this.m_stringTable.GetString(StringID.IDD_CONSISTENCYCHECK_VERSIONINFODLG_SELECT_SAVE);
            // Default file name offered in the save dialog, taken from the string table.
            m_saveFileDialog.FileName = this.m_stringTable.GetString(StringID.IDD_CONSISTENCYCHECK_VERSIONINFODLG_SAVE_FILE);
            // The filter string must be in the "description|pattern" form; otherwise
            // SaveFileDialog throws ArgumentException.
            m_saveFileDialog.Filter = this.m_stringTable.GetString(StringID.IDD_CONSISTENCYCHECK_VERSIONINFODLG_FILE_CSV);

            // Places the checkbox 10 pixels from the client area's right edge after its text (and,
            // with AutoSize, its width) has changed. For example, with width 805 and a checkbox 80
            // wide, X = 805 - 80 - 10 = 715.
            m_showAllCheckBox.Location = 
                new System.Drawing.Point((this.ClientSize.Width - m_showAllCheckBox.Width - 10), m_showAllCheckBox.Location.Y);
        }

        /// <summary>
        /// Set the column header item name
        /// </summary>
        private void SetColHeader()
        {
            //  Column 1: Function name
            m_dataGridView.Columns[0].HeaderText =
                this.m_stringTable.GetString(StringID.IDD_CONSISTENCYCHECK_VERSIONINFODLG_COL1_NAME);
            // Columns 0 to 4 are the ones the grid generated from the AddOnVersionInfoRow
            // properties when the DataSource was set. This method therefore runs after binding and
            // needs at least five columns. A width string that is not an integer makes int.Parse
            // throw.
            m_dataGridView.Columns[0].Width = int.Parse(this.m_stringTable.GetString(StringID.TB_CONSISTENCYCHECK_VERSIONINFODLG_COL1_WIDTH));
            m_dataGridView.Columns[0].ReadOnly = true;
            m_dataGridView.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //  Column 2: Function number
            m_dataGridView.Columns[1].HeaderText =
                this.m_stringTable.GetString(StringID.IDD_CONSISTENCYCHECK_VERSIONINFODLG_COL2_NAME);
            m_dataGridView.Columns[1].Width = int.Parse(this.m_stringTable.GetString(StringID.TB_CONSISTENCYCHECK_VERSIONINFODLG_COL2_WIDTH));
            m_dataGridView.Columns[1].ReadOnly = true;
            m_dataGridView.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //  Column 3: Add-on name
            m_dataGridView.Columns[2].HeaderText =
                this.m_stringTable.GetString(StringID.IDD_CONSISTENCYCHECK_VERSIONINFODLG_COL3_NAME);
            m_dataGridView.Columns[2].Width = int.Parse(this.m_stringTable.GetString(StringID.TB_CONSISTENCYCHECK_VERSIONINFODLG_COL3_WIDTH));
            m_dataGridView.Columns[2].ReadOnly = true;
            m_dataGridView.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Columns 2 to 4 centre their headers but right-align their cell values; columns 0 and
            // 1 keep the default cell alignment.
            m_dataGridView.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //  Column 4: The revision number of the GUI
            m_dataGridView.Columns[3].HeaderText =
                this.m_stringTable.GetString(StringID.IDD_CONSISTENCYCHECK_VERSIONINFODLG_COL4_NAME);
            m_dataGridView.Columns[3].Width = int.Parse(this.m_stringTable.GetString(StringID.TB_CONSISTENCYCHECK_VERSIONINFODLG_COL4_WIDTH));
            m_dataGridView.Columns[3].ReadOnly = true;
            m_dataGridView.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            m_dataGridView.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // 5 columns: Revision number of MotionSystem
            m_dataGridView.Columns[4].HeaderText =
                this.m_stringTable.GetString(StringID.IDD_CONSISTENCYCHECK_VERSIONINFODLG_COL5_NAME);
            m_dataGridView.Columns[4].Width = int.Parse(this.m_stringTable.GetString(StringID.TB_CONSISTENCYCHECK_VERSIONINFODLG_COL5_WIDTH));
            m_dataGridView.Columns[4].ReadOnly = true;
            m_dataGridView.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            m_dataGridView.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;


        }

        /// <summary>
        /// Remove all rows in the table
        /// </summary>
        private void RemoveVersionInfoList()
        {
            // Clearing the bound BindingList raises a reset, so the grid drops all displayed rows.
            m_AddOnVersionInfoList.Clear();
        }

        /// <summary>
        /// Set the display information
        /// </summary>
        private void ShowInconsistentFuncListRows()
        {
            // With no model the method returns before clearing, so any existing rows stay.
            if (null == m_ConsistencyCheckModel)
            {
                return;
            }

            //Add-on name
            string functionNameView = string.Empty; 

            // Remove extra rows
            RemoveVersionInfoList();

            // Filled by the model with the installed add-on names it finds. If the call does not
            // return Result.OK, the table stays empty, because it was cleared just above.
            List<string> addOnInstallList = new List<string>();
            if (m_ConsistencyCheckModel.GetDefJsonStringListFromFiles(ref addOnInstallList)
                != (int)Result.OK)
            {
                return;
            }

            // When Show All is unchecked, only functions with InconsistentFlag set are listed;
            // each listed function adds one row per add-on.
            foreach (var data in m_ConsistencyCheckModel.GetConsistencyCheckResultData())
            {
                
                if ((m_showAllCheckBox.Checked) || (data.InconsistentFlag))
                {
                    if (null != data.AddOnInfoList)
                    {
                        // controlOrderNo also decides whether a row is the first of its function
                        // group.
                        for (int controlOrderNo = 0; controlOrderNo < data.AddOnInfoList.Count; controlOrderNo++)
                        {
                            foreach (String installAddOn in addOnInstallList)
                            {
                                // Marks an installed add-on by appending "(*)" to the model's own
                                // entry. On a later rebuild, for example after toggling Show All,
                                // the stored name already ends in "(*)" and no longer equals the
                                // installed name, so the suffix is not added twice.
                                if (installAddOn == data.AddOnInfoList[controlOrderNo].AddOnName)
                                {
                                    data.AddOnInfoList[controlOrderNo].AddOnName = installAddOn + "(*)";
                                }
                            }

                            // The first column displays the function name only on the first display
                            if (0 == controlOrderNo)
                            {
                                // Only the first add-on row of a function carries the name, and
                                // later rows get an empty string. The paint handler depends on
                                // this to remove the border between rows of the same function.
                                functionNameView = data.FunctionName;
                            }
                            else
                            {
                                functionNameView = string.Empty; 
                            }
                            // Output one row per add-on
                            AddOnVersionInfoRow infoData =
                                m_ConsistencyCheckModel.GetVersionInfoRowData(functionNameView, data.InconsistentFlag, data.AddOnInfoList[controlOrderNo]);
                            //  Set on the table
                            m_AddOnVersionInfoList.Add(infoData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is called when the version information display window is displayed.
        /// </summary>
        /// <param name="sender">Event call source object</param>
        /// <param name="e">Event information</param>
        private void VersionInfoDlg_Load(object sender, EventArgs e)
        {
            // Bind the table to the list
            m_dataGridView.DataSource = m_AddOnVersionInfoList;
            // Set the column name
            SetColHeader();
            // Display control list
            ShowInconsistentFuncListRows();
            // Finish reading
            m_FinishedLoad = true;
        }

        /// <summary>
        /// When closing the version information display window
        /// </summary>
        /// <param name="sender">Event call source object</param>
        /// <param name="e">Event information</param>
        private void VersionInfoDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Release resources
            Dispose();
        }

        /// <summary>
        /// When the [Export Version] button is clicked
        /// </summary>
        /// <param name="sender">Event call source object</param>
        /// <param name="e">Event information</param>
        private void m_exportButton_Click(object sender, EventArgs e)
        {
            // Export is ignored until Load has built the table.
            if (!m_FinishedLoad)
            {
                return;
            }
            if (null == m_ConsistencyCheckModel)
            {
                return;
            }

            try
            {
                // Nothing happens unless the user confirms a file name.
                if (DialogResult.OK == m_saveFileDialog.ShowDialog())
                {
                    string fileName = m_saveFileDialog.FileName;
                    // Paths longer than 256 characters are rejected: 257 characters shows the
                    // overflow message, while 256 is accepted. The file name is cleared so the
                    // dialog does not offer it again.
                    if (256 < fileName.Length)
                    {
                        m_saveFileDialog.FileName = string.Empty;
                        MessageBox.Show(m_stringTable.GetString(StringID.IDD_CONSISTENCYCHECK_VERSIONINFODLG_OVERFLOW_PATH),
                                m_stringTable.GetString(StringID.IDS_COMMON_DIALOG_TITLE),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                        return;
                    }
                    
                    // Passes the same Show All state that filters the grid, and picks the message
                    // from the boolean result.
                    if (m_ConsistencyCheckModel.CreateCSVFile(fileName, m_showAllCheckBox.Checked))
                    {
                        // Normal termination message
                        MessageBox.Show(m_stringTable.GetString(StringID.IDD_CONSISTENCYCHECK_VERSIONINFODLG_SUCCESS_SAVE),
                            m_stringTable.GetString(StringID.IDS_COMMON_DIALOG_TITLE),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(m_stringTable.GetString(StringID.IDD_CONSISTENCYCHECK_VERSIONINFODLG_FAILED_SAVE),
                                m_stringTable.GetString(StringID.IDS_COMMON_DIALOG_TITLE),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception from the dialog or the CSV write clears the proposed file name. A
                // PathTooLongException gets the path-overflow message, and every other exception
                // gets the generic save-failure message.
                m_saveFileDialog.FileName = string.Empty;
                if (ex is PathTooLongException)
                {
                    MessageBox.Show(m_stringTable.GetString(StringID.IDD_CONSISTENCYCHECK_VERSIONINFODLG_OVERFLOW_PATH),
                                m_stringTable.GetString(StringID.IDS_COMMON_DIALOG_TITLE),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                    return;
                }

                MessageBox.Show(m_stringTable.GetString(StringID.IDD_CONSISTENCYCHECK_VERSIONINFODLG_FAILED_SAVE),
                                m_stringTable.GetString(StringID.IDS_COMMON_DIALOG_TITLE),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// When the check status of the [All Show] check box changes
        /// </summary>
        /// <param name="sender">Event call source</param>
        /// <param name="e">Event information</param>
        private void m_showAllCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Ignores changes before Load has bound and filled the list.
            if (!m_FinishedLoad)
            {
                return;
            }

            // Re-initialize the table to display all version information or the version information to be corrected
            ShowInconsistentFuncListRows();
            // Forces a repaint so that CellPainting reapplies colours and merged borders to the
            // rebuilt rows.
            m_dataGridView.Refresh();
        }

        /// <summary>
        /// When re-rendering the Cell data grid held by the DataGridView control.
        /// </summary>
        /// <param name="sender">Event calling source object</param>
        /// <param name="e">Event information</param>
        private void m_dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Painting before Load completes uses the default style.
            if (!m_FinishedLoad)
            {
                return;
            }

            // Only data cells of the first column are considered here. The header row has RowIndex
            // -1, so it is excluded.
            if ((0 == e.ColumnIndex) && (0 <= e.RowIndex))
            {
                bool clearBottomBorder = false;
                // The last row has no successor and keeps its bottom border. For names [A, "", "",
                // B], rows 0 and 1 lose their bottom border, and rows 2 and 3 keep theirs.
                if ((e.RowIndex + 1) < m_AddOnVersionInfoList.Count)
                {
                    clearBottomBorder = string.IsNullOrEmpty(m_AddOnVersionInfoList[e.RowIndex + 1].FunctionName);
                }

                if (clearBottomBorder)
                {
                    e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
                }
            }

            if (0 <= e.RowIndex)
            {
                if (0 == e.ColumnIndex)
                {
                    // Column 0 turns red when the function as a whole is flagged inconsistent.
                    if (m_AddOnVersionInfoList[e.RowIndex].InconsistentFlag)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = Color.Black;
                    }
                }
                else if ((1 == e.ColumnIndex) || (2 == e.ColumnIndex))
                {
                    // Columns 1 and 2 turn red if either the column 3 flag (McsInconsistentFlag)
                    // or the column 4 flag (MotionSystemInconsistentFlag) is set.
                    if ((m_AddOnVersionInfoList[e.RowIndex].McsInconsistentFlag) ||
                        (m_AddOnVersionInfoList[e.RowIndex].MotionSystemInconsistentFlag))
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = Color.Black;
                    }
                }
                else if (3 == e.ColumnIndex)
                {
                    // Column 3 reflects McsInconsistentFlag only.
                    if (m_AddOnVersionInfoList[e.RowIndex].McsInconsistentFlag)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = Color.Black;
                    }
                }
                else if (4 == e.ColumnIndex)
                {
                    // Column 4 reflects MotionSystemInconsistentFlag only. Any other column index
                    // keeps the style the grid supplied.
                    if (m_AddOnVersionInfoList[e.RowIndex].MotionSystemInconsistentFlag)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = Color.Black;
                    }
                }
            }
        }
        #endregion
    }
}
