using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Project.Managed.ProgramExecuteOrderDlg.Properties;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using TreeViewTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types;

namespace Mileria.GXW3.Dialog.Project.Managed.ProgramExecuteOrderDlg.Impl
{
    /// <summary>
    /// BodyExecuteOrderDlg
    /// </summary>
    public partial class BodyExecuteOrderDlg : Form, IBodyExecuteOrderDlg, IDialog
    {
        #region Field

        // StringTable 
        private StringTable m_stringTable = null;

        private const int UNSET_BODY_EXECUTE_ORDER = 0;

        /// <summary>
        /// Marks that no element was resolved in Initialize; SetPouListForComboBox then falls back
        /// to the first POU in the list.
        /// </summary>
        private const ulong NO_ID = 0;

        // Column name
        private const string DATATABLE_COLUMN_ORDER = "dtColumnOrder";
        private const string DATATABLE_COLUMN_ICON = "dtIconName";
        private const string DATATABLE_COLUMN_NAME = "dtColumnName";
        /// <summary>
        /// The table has one more column than the grid: the body object itself, read back by index
        /// DATACOL_BODY.
        /// </summary>
        private const string DATATABLE_COLUMN_PRGPOU = "dtColumnPrgPou";

        //Grid column index
        private const int DATACOL_ORDER = 0;
        private const int DATACOL_ICON = 1;
        private const int DATACOL_NAME = 2;
        /// <summary>
        /// DATACOL_ORDER to DATACOL_NAME index both the grid columns and the table columns, because
        /// Initialize adds the table columns in the same order. DATACOL_BODY exists only in the
        /// table.
        /// </summary>
        private const int DATACOL_BODY = 3;

        /// <summary>
        /// Used for both the grid row height and the icon bitmap height, so one row holds exactly
        /// one icon.
        /// </summary>
        private const int SINGLE_LINE_HEIGHT = 18;

        /// <summary>
        /// Working copy of the shown POU's order. It is rebuilt on every POU switch and on reset,
        /// and the dictionary receives it only through UpdateSelectedPouOrder.
        /// </summary>
        private DataTable m_dt = new DataTable();

        /// <summary>
        /// True when the POU now shown has edits not yet copied into its storage entry. Edits to
        /// other POUs are tracked by their CurrentOrderFlag.
        /// </summary>
        private bool m_modifiedData = false;

        private string m_messageBoxTitle = string.Empty;
        private string m_confirmClosingMessage = string.Empty;
        private string m_changePouMessage = string.Empty;
        private string m_confirmResetOrder = string.Empty;

        /// <summary>
        /// One entry per POU visited in this session, created on the first visit. Edits survive
        /// switching POUs here and reach the project only through OK; Cancel drops them.
        /// </summary>
        private Dictionary<IPou, ExecuteOrderStorage> m_executeOrderDictionary =
                                            new Dictionary<IPou, ExecuteOrderStorage>();

        private IPou m_Pou = null;

        private ToolTip m_toolTipCmbPou = null;
        private ulong m_selectElementID = NO_ID;

        /// <summary>
        /// True between DropDown and DropDownClosed; selection changes in that span are deferred to
        /// DropDownClosed.
        /// </summary>
        private bool m_isDropDownListVisible = false;

        #endregion //Field

        #region Initialize

        /// <summary>
        /// DisplayMember and ValueMember bind to these property names by string, so renaming
        /// DisplayName or ValueData breaks the combo box.
        /// </summary>
        class ComboDataElementPou
        {
            public string DisplayName { get; set; }
            public IPou ValueData { get; set; }
            public ComboDataElementPou() : this("", null) { }
            public ComboDataElementPou(string name, IPou data)
            {
                DisplayName = name;
                ValueData = data;
            }
        }

        /// <summary>
        /// Program execution order management class
        /// </summary>
        public class ExecuteOrderStorage
        {
            /// <summary>
            /// Working order shown for the POU, holding only the bodies found when the storage was
            /// created.
            /// </summary>
            public List<IBody> CurrentExecuteOrders = new List<IBody>();
            /// <summary>
            /// Null when the POU has no stored order element; then no order is ever written for it.
            /// </summary>
            public IExecuteOrderBody ExecuteOrderBody;
            /// <summary>
            /// True once the order was edited and not yet written by OK. FormClosing uses it to ask
            /// before discarding.
            /// </summary>
            public bool CurrentOrderFlag;
        }

        /// <summary>
        /// BodyExecuteOrderDlg
        /// </summary>
        public BodyExecuteOrderDlg()
        {
            if (this.DesignMode)
            {
                return;
            }
            this.InitializeComponent();

            m_stringTable = StringTable.CreateStringTable(this);
            this.ChangeCulture();
        }


        /// <summary>
        /// Changes the display language
        /// </summary>
        protected void ChangeCulture()
        {
            using (StringTable stringTable = StringTable.CreateStringTable(this))
            {
                // Changes the display language
                FontSizeAdjustment.ChangeFontInControl(this, stringTable.GetFontName());

                // Window title
                Text = stringTable.GetString(StringID.ID_BODY_EXECUTE_ORDER_TITLE);
                // OK button
                buttonOK.Text = stringTable.GetString(StringID.ID_PROPERTY_OK);
                // Cancel
                buttonCancel.Text = stringTable.GetString(StringID.ID_PROPERTY_CANCEL);
                // MOVE UP button
                buttonMoveUp.Text = stringTable.GetString(StringID.ID_MOVE_UP);
                // MOVE DOWN button
                buttonMoveDown.Text = stringTable.GetString(StringID.ID_MOVE_DOWN);
                // Back to default button
                buttonResetOrder.Text = stringTable.GetString(StringID.ID_RETURN_TO_DEFAULT);
                // Set Order button
                buttonMoveSpecify.Text = stringTable.GetString(StringID.ID_SALVATION_ORDER_SET);

                // Execution order column title
                dgvBodyExecuteOrder.Columns[DATACOL_ORDER].HeaderCell.Value
                             = stringTable.GetString(StringID.ID_BODY_EXECUTE_ORDER_COLUMN_ORDER);
                // File column title
                dgvBodyExecuteOrder.Columns[DATACOL_NAME].HeaderCell.Value
                             = stringTable.GetString(StringID.ID_BODY_EXECUTE_ORDER_COLUMN_PROGRAM);

                // POU
                labelTitle.Text
                             = stringTable.GetString(StringID.ID_BODY_EXECUTE_COMBOLIST_TITLE);
                // Execution order
                labelOrder.Text
                             = stringTable.GetString(StringID.ID_BODY_EXECUTE_ORDER_EXECUTEORDER);

                //Message
                m_confirmClosingMessage
                             = stringTable.GetString(StringID.ID_BODY_EXECUTE_ORDER_CONFIRM_CLOSING);
                m_changePouMessage
                             = stringTable.GetString(StringID.ID_BODY_EXECUTE_ORDER_CHANGE_POU);
                m_confirmResetOrder
                             = stringTable.GetString(StringID.ID_BODY_EXECUTE_ORDER_CONFIRM_RESET_ORDER);
                // Read from m_stringTable, not the local table, so the constructor must create it
                // before calling this method.
                m_messageBoxTitle
                             = m_stringTable.GetString(StringID.IDS_COMMON_APPNAME);
            }
        }

        #endregion //Initialize

        #region IDialog member function 

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="elementID">selected element id</param>
        public void Initialize(ulong elementID)
        {
            //Get Project
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IRoot root = entityProvider.FindRoot("Project");

                // Without a project root, m_selectElementID stays NO_ID, so the first POU is
                // selected.
                if (root != null)
                {
                    IProjectAndTreeViewBridge bridge =
                        root.FindFirstDescendant(TreeViewTypes.ProjectAndTreeViewBridge)
                        as IProjectAndTreeViewBridge;
                    // The caller passes a tree-view id. It is translated here to the project
                    // element id that FindElement expects later.
                    m_selectElementID = bridge.GetProjectElementId(elementID);
                }

                // Initialize must run exactly once before the dialog is shown. Load binds the grid
                // to m_dt, whose columns are added only here, and a second call would add
                // duplicate column names.
                m_dt.Columns.Add(DATATABLE_COLUMN_ORDER, Type.GetType("System.Int32"));
                m_dt.Columns.Add(DATATABLE_COLUMN_ICON, typeof(Bitmap));
                m_dt.Columns.Add(DATATABLE_COLUMN_NAME, Type.GetType("System.String"));
                m_dt.Columns.Add(DATATABLE_COLUMN_PRGPOU, Type.GetType("System.Object"));

                // Set the reset flag
                m_modifiedData = false;
                // OK stays disabled until the first edit; switching POUs alone never enables it.
                buttonOK.Enabled = false;
            }
        }

        /// <summary>
        /// Close the dialog box
        /// </summary>
        /// <returns>Result of close the dialog</returns>
        public bool Close()
        {
            try
            {
                base.Close();
            }
            catch
            {
                throw new Gxw3SystemException();
            }
            return true;
        }

        /// <summary>
        /// Show the modal dialog box
        /// </summary>
        /// <returns>Result of dialog box</returns>
        public DialogResult DoModal()
        {
            DialogResult result = DialogResult.Cancel;
            try
            {
                result = ShowDialog();
            }
            catch
            {
                throw new Gxw3SystemException();
            }
            finally
            {
                // The form is disposed after one modal run, so an instance cannot be shown twice.
                Dispose();
            }
            return result;
        }

        /// <summary>
        /// Show the modeless dialog box
        /// </summary>
        /// <param name="Parent">parent window handle</param>
        /// <returns>show result</returns>
        public bool DoModeless(IntPtr Parent)
        {
            Show();
            return true;
        }

        #endregion//IDialog member function 

        #region Event process

        private void BodyExecuteOrderDlg_Load(object sender, EventArgs e)
        {
            try
            {
                // Make the header font bold
                dgvBodyExecuteOrder.RowTemplate.HeaderCell.Style.Font =
                                                            new Font(dgvBodyExecuteOrder.Font, FontStyle.Bold);

                // The display data is not created automatically
                dgvBodyExecuteOrder.AutoGenerateColumns = false;

                // Set the column
                dgvBodyExecuteOrder.Columns[0].DataPropertyName = DATATABLE_COLUMN_ORDER;
                dgvBodyExecuteOrder.Columns[1].DataPropertyName = DATATABLE_COLUMN_ICON;
                dgvBodyExecuteOrder.Columns[2].DataPropertyName = DATATABLE_COLUMN_NAME;

                // Created before the POU list is bound. Setting the combo box DataSource or
                // SelectedValue can raise SelectedIndexChanged, and ChangeSelectedPou sets this
                // tooltip.
                m_toolTipCmbPou = new ToolTip();

                // Set the POU list
                SetPouListForComboBox();

                // Get the execution order
                if (m_Pou != null)
                {
                    ExecuteOrderStorage execOrder = null;
                    // The storage already exists from SetPouListForComboBox, so this only looks it
                    // up.
                    GetExecuteOrderStorege(m_Pou, out execOrder);
                    CreateDataSourceTable(execOrder.CurrentExecuteOrders);
                    // Binding follows the DataPropertyName values set above. The body column has
                    // no grid column, and it stays hidden because columns are not generated.
                    dgvBodyExecuteOrder.DataSource = m_dt;
                }
            }
            catch (System.OutOfMemoryException)
            {
                // OutOfMemoryException serves across this class as the internal failure signal.
                // Each handler rethrows it as Gxw3SystemException.
                throw new Gxw3SystemException();
            }
        }

        private void BodyExecuteOrderDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Table of rearranging body of other POU
            if (!m_modifiedData)
            {
                // Check whether or not the current POU is modified
                foreach (var item in m_executeOrderDictionary)
                {
                    if (item.Value.CurrentOrderFlag)
                    {
                        // Edits to POUs shown earlier live only in their storage flags, so they
                        // count as unsaved too.
                        m_modifiedData = true;
                        break;
                    }
                }
            }

            if (m_modifiedData)
            {
                if (DialogResult.No == MessageBox.Show(m_confirmClosingMessage,
                                            m_messageBoxTitle,
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Exclamation,
                                            MessageBoxDefaultButton.Button2))
                {
                    // Answering No keeps the dialog open, and No is the default button. OK clears
                    // all flags first, so it never reaches this prompt.
                    e.Cancel = true;
                }
            }
        }

        private void buttonMoveSpecify_Click(object sender, EventArgs e)
        {
            try
            {
                // Get the selected row index of
                int selectedRow = 0;
                if (0 < dgvBodyExecuteOrder.SelectedRows.Count)
                {
                    // SelectedRows is in selection order, so the smaller index of its first and
                    // last entries is passed on.
                    selectedRow = Math.Min(dgvBodyExecuteOrder.SelectedRows[0].Index,
                                            dgvBodyExecuteOrder.SelectedRows[dgvBodyExecuteOrder.SelectedRows.Count - 1].Index);
                }
                else
                {
                    //Set a value other than 0 because it is out of range
                    selectedRow = -1;
                }

                 // Bodies are passed in their current shown order, so the destination dialog's
                 // indexes match the table rows.
                 List<ICompilableData> projectData = new List<ICompilableData>();
                foreach(DataRow row in m_dt.Rows)
                {
                    projectData.Add(row[DATACOL_BODY] as ICompilableData);
                }

                // Set the storage order specified dialog
                using (var ssodlg = new SpecifyDestinationDlg())
                {
                    using (StringTable stringTable = StringTable.CreateStringTable(this))
                    {
                        // Parameter Initialize
                        if (false == ssodlg.Initialize(stringTable, projectData, selectedRow))
                        {
                            // When the destination dialog rejects its parameters, nothing is shown
                            // or moved.
                            return;
                        }

                        // Start the Dialog
                        if (DialogResult.OK == ssodlg.ShowDialog())
                        {
                            // Target row start
                            int startTargetRow = ssodlg.MoveFromFrontIndex;
                            // Target row end
                            int endTargetRow = ssodlg.MoveFromEndIndex;

                            // Insert destination
                            int destinationRow = ssodlg.MoveToIndex;

                            // If the current insertion site, we do not specify that any source
                            if ((0 == destinationRow) && (0 == startTargetRow))
                            {
                                // Moving a block that starts at row 0 to position 0 changes
                                // nothing, so the order stays unmodified.
                                return;
                            }

                            // Create a selected area
                            List<int> rowIndex = new List<int>();

                            // Judgment of upward or downward, it can change the insertion destination
                            bool downRow = false;
                            // The source range is contiguous and inclusive at both ends: start 2
                            // and end 4 give rows 2, 3 and 4.
                            for (int index = startTargetRow; index <= endTargetRow; index++)
                            {
                                rowIndex.Add(index);
                            }

                            // Update the data
                            downRow = startTargetRow < destinationRow;
                            if (downRow)
                            {
                                // MoveToIndex counts positions before the move. Downward, the
                                // source rows are removed above the insertion point first, so the
                                // index drops by one: moving row 1 before row 4 inserts at index
                                // 3.
                                destinationRow = destinationRow - 1;
                            }
                            MoveDataValue(rowIndex, downRow, destinationRow);

                            // Updated after the display
                            int selectStart = 0;
                            int selectEnd = 0;

                            // Update the display
                            if (downRow)
                            {
                                selectStart = rowIndex[rowIndex.Count - 1] + 1;
                                selectEnd = selectStart;
                            }
                            else
                            {
                                selectStart = rowIndex[0] - 1;
                                selectEnd = selectStart;
                            }
                            MoveAfterDisplayUpdate(selectStart, selectEnd);
                        }
                    }
                }
            }
            catch (System.OutOfMemoryException)
            {
                throw new Gxw3SystemException();
            }
        }

        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            // When not selecting, it does nothing
            if (0 >= dgvBodyExecuteOrder.SelectedRows.Count)
            {
                return;
            }

            // Get the current selection row
            List<int> selRow = GetSelectedRowIndex();

            // When selected By line at the top, it does nothing
            if (0 >= selRow[0])
            {
                // Row 0 is the top, so a selection reaching it cannot move up.
                return;
            }

            // Update the data
            int destinationRow = selRow[0] - 1;
            // The selection moves as one block to just above its topmost row, and gaps close: rows
            // 2 and 5 end up at 1 and 2.
            MoveDataValue(selRow, false, destinationRow);

            // Updated after the display
            int selectStart = destinationRow;
            int selectEnd = destinationRow;
            if (1 < selRow.Count)
            {
                // Reselects the moved block: rows 3 to 5 moved up give selectStart 2 and selectEnd
                // 4.
                selectEnd = destinationRow + selRow.Count - 1;
            }

            // Update the display
            MoveAfterDisplayUpdate(selectStart, selectEnd);
        }

        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            // When not selecting, it does nothing
            if (0 >= dgvBodyExecuteOrder.SelectedRows.Count)
            {
                return;
            }

            // Get the current selection row
            List<int> selRow = GetSelectedRowIndex();

            // When selected while at the bottom, it does nothing
            if (selRow[selRow.Count - 1] >= dgvBodyExecuteOrder.Rows.Count - 1)
            {
                // The bottom row is Rows.Count - 1, so a selection reaching it cannot move down.
                return;
            }

            // Updated after the display
            int selectStart = selRow[selRow.Count - 1] + 1;
            int selectEnd = selectStart;
            if (1 < selRow.Count)
            {
                // A block of rows 2 to 3 is reselected as 3 to 4, and a single row 2 as row 3.
                selectStart = selRow[0] + 1;
                selectEnd = selectStart + selRow.Count - 1;
            }

            // Update the data
            MoveDataValue(selRow, true, selRow[selRow.Count - 1] + 1);

            // Update the display
            MoveAfterDisplayUpdate(selectStart, selectEnd);
        }

        private void buttonResetOrder_Click(object sender, EventArgs e)
        {
            // When there is no data, it does nothing
            if (dgvBodyExecuteOrder.Rows.Count == 0)
            {
                // With no rows there is nothing to sort, and the confirmation is skipped.
                return;
            }

            if (DialogResult.No == MessageBox.Show(m_confirmResetOrder,
                                        m_messageBoxTitle,
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button2))
            {
                // No is the default button, so a stray Enter keeps the current order.
                return;
            }

            try
            {
                // Set the reset flag
                m_modifiedData = true;
                // A reset counts as an edit even when the order was already alphabetical.
                buttonOK.Enabled = true;

                // Make a copy of the selected body
                List<IBody> bodyList = new List<IBody>();
                foreach (var row in m_dt.Rows)
                {
                    IBody body = ((DataRow)row)[DATACOL_BODY] as IBody;

                    if (body == null)
                    {
                        // A row without a body is treated as an internal failure and rethrown
                        // below as Gxw3SystemException.
                        throw new System.OutOfMemoryException();
                    }

                    bodyList.Add(body);
                }

                // Sort from alphabetic order
                bodyList.Sort(delegate(IBody bodyA, IBody bodyB)
                {
                    // This is a case-insensitive compare under the application's culture on
                    // IBody.Name, not on the tree-view display name shown in the grid.
                    return String.Compare(bodyA.Name, bodyB.Name,
                                            true, GXW3CultureInfo.CurrentCulture);
                });

                // Rebuilding the table numbers the rows 1 to n again; the previous selection is
                // not restored.
                CreateDataSourceTable(bodyList);

                // Update the display
                UpdateDataGridExcuteOrder();
            }
            catch (System.OutOfMemoryException)
            {
                throw new Gxw3SystemException();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Update the execution order
            UpdateProgramExecuteOrder();

            // Set the reset flag
            m_modifiedData = false;
            // Flags are cleared before Close so FormClosing does not ask to discard the order just
            // saved.
            buttonOK.Enabled = false;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void cmbPou_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When you click the [X] button can be uneasy that appears, it is ignored.
            if (!m_isDropDownListVisible)
            {
                // While the list is open, SelectedIndexChanged fires as the highlight moves. The
                // switch waits for DropDownClosed, so only the final choice reloads the grid.
                ChangeSelectedPou();
            }
        }

        private void cmbPou_DropDown(object sender, EventArgs e)
        {
            m_isDropDownListVisible = true;
        }

        private void cmbPou_DropDownClosed(object sender, EventArgs e)
        {
            m_isDropDownListVisible = false;

            // ChangeSelectedPou does nothing when the POU is unchanged, so closing the list
            // without a new choice has no effect.
            ChangeSelectedPou();
        }

        // Event before clicking the title bar DataGridView displayed (because the specification of the window ⇒ DataGridView)
        private void dgvBodyExecuteOrder_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Ignore -the, if other than to press the left button
                if (e.Button != MouseButtons.Left)
                {
                    return;
                }

                // If you are dragging is ignored
                if (dgvBodyExecuteOrder.Cursor == Cursors.SizeWE)
                {
                    // SizeWE is the cursor while a column border is being resized, so such a press
                    // is not a row click.
                    return;
                }

                // Position information obtained
                DataGridView.HitTestInfo hitTest = dgvBodyExecuteOrder.HitTest(e.X, e.Y);

                // When the time you click the ctrl to remove the selection
                if ((Control.ModifierKeys == Keys.Control) && (0 <= hitTest.RowIndex))
                {
                    // Ctrl+click on a row removes that row from the selection.
                    dgvBodyExecuteOrder.Rows[hitTest.RowIndex].Selected = false;

                    // Back from frozen times at first selected
                    dgvBodyExecuteOrder.CurrentCell = null;
                }
            }
            catch
            {
                throw;
            }
        }

        // Event to drag (in process)
        private void dgvBodyExecuteOrder_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void dgvBodyExecuteOrder_DragOver(object sender, DragEventArgs e)
        {
        }

        private void dgvBodyExecuteOrder_DragLeave(object sender, EventArgs e)
        {
        }

        private void dgvBodyExecuteOrder_DragDrop(object sender, DragEventArgs e)
        {
        }

        // Event that paints after drawing the line Dgv
        private void dgvBodyExecuteOrder_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
        }

        private void dgvBodyExecuteOrder_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                DataGridViewCell selectedCell = this.dgvBodyExecuteOrder[e.ColumnIndex, e.RowIndex];
                this.dgvBodyExecuteOrder.ClearSelection();
                // A right click replaces the selection with the clicked cell.
                selectedCell.Selected = true;
            }
        }

        // Ball over the name to set a value to display the tool tip.
        private void dgvBodyExecuteOrder_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if ((DATACOL_NAME == e.ColumnIndex) && (0 <= e.RowIndex))
            {
                // The grid is bound to m_dt with sorting off, so the grid row index addresses the
                // same table row.
                string toolTipText = m_dt.Rows[e.RowIndex][DATACOL_NAME] as string;
                if (toolTipText == null)
                {
                    return;
                }

                e.ToolTipText = toolTipText;
            }
        }

        // For line header cells under the border of the icon does not look strange, to remove the display location of the border of icon

        private void dgvBodyExecuteOrder_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex == DATACOL_ICON)
            {
                // With no right border on the icon column, the icon and the name read as one cell.
                e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
            }
        }

        #endregion //Event process

        #region Private function

        /// <summary>
        /// Create a DataTable from Body List
        /// </summary>
        /// <param name="bodyList">Body list</param>
        private void CreateDataSourceTable(List<IBody> bodyList)
        {
            // To create a new DataTable
            m_dt.Clear();

            // An empty list leaves the table empty, and no project lookup is made.
            if (bodyList.Count == 0)
            {
                return;
            }

            EntityProvider entityProvider = new EntityProvider();
            IRoot root = entityProvider.FindRoot("Project");

            if (root == null)
            {
                // Without a project root the table stays empty.
                return;
            }

            IProjectAndTreeViewBridge bridge =
                    root.FindFirstDescendant(TreeViewTypes.ProjectAndTreeViewBridge)
                    as IProjectAndTreeViewBridge;

            // To get the program language type
            POU_LANG_TYPE langType = (bodyList[0].Parent as IPou).LangType;

            // ICON creation
            Icon setIcon = null;
            // All bodies share one POU, so the first body's parent language picks one icon for
            // every row. Other languages get the not-supported icon.
            if (POU_LANG_TYPE.LD == langType)
            {
                setIcon = Properties.Resources.IconLdBody;
            }
            else if (POU_LANG_TYPE.ST == langType)
            {
                setIcon = Properties.Resources.IconStBody;
            }
            else if (POU_LANG_TYPE.SFC == langType)
            {
                setIcon = Properties.Resources.IconSfcBody;
            }
            else if (POU_LANG_TYPE.FBD == langType)
            {
                setIcon = Properties.Resources.IconFbdBody;
            }
            else
            {
                setIcon = Properties.Resources.IconNotSupported;
            }

            // Set the display data Table
            int orderCount = 1;
            foreach (var body in bodyList)
            {
                DataRow newRow = m_dt.NewRow();

                // Column - execution of the sequence
                newRow[DATACOL_ORDER] = orderCount;
                // Order numbers are 1-based, so the first body shows 1.
                orderCount = orderCount + 1;

                // Column - icon
                newRow[DATACOL_ICON] = SetBodyColumnData(setIcon);

                // Column -FB Body Name

                ITreeViewData treeViewElement =
                    entityProvider.FindElement(
                        bridge.GetTreeViewElementId(body.Id)) as ITreeViewData;

                // The shown name comes from the tree view, looked up through the body's project
                // id.
                newRow[DATACOL_NAME] =
                            (treeViewElement as ITreeViewData).DispDataName;

                // Column - POU Information
                newRow[DATACOL_BODY] = body;

                m_dt.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// Move the data 
        /// </summary>
        /// <param name="sourceRows">Moves the source line (ascending order sorted)</param>
        /// <param name="isDownRow">Moves the direction if you set true to down the line</param>
        /// <param name="targetRow">Destination line (There is a line of the destination do not operate to insert)</param>
        private void MoveDataValue(List<int> sourceRows, bool isDownRow, int targetRow)
        {
            // sourceRows must be ascending. Downward, each pass takes the row at the first source
            // index, because removing it shifts the next source row up into that index, and
            // targetRow stays fixed. Example: in [a0..a5], rows 2 and 3 moved to target 4 give
            // [a0,a1,a4,a2,a3,a5].
            int rowNumber = 0;
            for (int index = 0; index < sourceRows.Count; index++)
            {
                // Direction processing
                if (isDownRow)
                {
                    // Moves down the top
                    if (index == 0)
                    {
                        rowNumber = sourceRows[index];
                    }
                }
                // For upward
                else
                {
                    // Secondly, or the top thereafter
                    rowNumber = sourceRows[index];
                }

                //Move the body position
                MoveDataValueSingleLine(rowNumber, targetRow);

                // Cell of current Reset
                dgvBodyExecuteOrder.CurrentCell
                 = dgvBodyExecuteOrder[dgvBodyExecuteOrder.CurrentCell.ColumnIndex, targetRow];

                // Upward, removals and inserts happen above the remaining source rows, so their
                // indexes hold and each next row goes one below the last. Example: rows 2 and 3
                // moved to target 1 give [a0,a2,a3,a1,a4,a5].
                if (!isDownRow)
                {
                    // In the case of the second line and thereafter, and increments the row number
                    // Depending on the down of the continuous line "+1" is canceled. The locations to
                    // Makes a collision of the row. (For that you Dragdrop the problem of the icon)
                    targetRow++;
                }
            }

            // Any move marks the shown POU as edited and enables OK.
            m_modifiedData = true;
            buttonOK.Enabled = true;
        }

        /// <summary>
        /// Move the data of a single line 
        /// </summary>
        /// <param name="sourceRow">Source Line</param>
        /// <param name="targetRow">Destination line</param>
        private void MoveDataValueSingleLine(int sourceRow, int targetRow)
        {
            // targetRow is an index into the table after the source row is removed. The values are
            // copied into a fresh row before removal, and only that copy is inserted.
            DataRow newRow = m_dt.NewRow();
            newRow.ItemArray = m_dt.Rows[sourceRow].ItemArray;
            m_dt.Rows.RemoveAt(sourceRow);
            m_dt.Rows.InsertAt(newRow, targetRow);
        }

        /// <summary>
        /// To update the executable order list of all lines
        /// </summary>
        /// <returns>None</returns>
        private void UpdateDataGridExcuteOrder()
        {
            // Data
            int colOrder = 0;
            // Renumbers every row 1 to n from the grid row count, which equals the table row count
            // because the grid is bound to m_dt. Three rows get 1, 2 and 3.
            int count = dgvBodyExecuteOrder.RowCount - 1;
            int order = colOrder + 1;

            for (int index = 0; index <= count; index++)
            {
                m_dt.Rows[colOrder + index][0] = (order + index);
            }
        }

        /// <summary>
        /// Updated after Update Display
        /// </summary>
        /// <param name="selectStart">start line to be selected</param>
        /// <param name="selectEnd">end line to be selected</param>
        private void MoveAfterDisplayUpdate(int selectStart, int selectEnd)
        {
            // Update the execution order
            UpdateDataGridExcuteOrder();

            // Selection cancellation
            dgvBodyExecuteOrder.ClearSelection();

            // Just Selected (handle exceptions)
            for (int index = selectStart; index <= selectEnd; index++)
            {
                // selectStart and selectEnd are both inclusive and must lie inside the row range.
                dgvBodyExecuteOrder.Rows[index].Selected = true;
            }
        }

        /// <summary>
        /// Get the current selected row 
        /// </summary>
        /// <returns>index of the current selection row</returns>
        private List<int> GetSelectedRowIndex()
        {
            try
            {
                // current selection row index set
                List<int> row = new List<int>();

                // In the case of one even while the selection, is passed through that the next
                if (0 < dgvBodyExecuteOrder.SelectedRows.Count)
                {
                    // SelectedRows comes in selection order, not row order. Callers rely on the
                    // ascending sort to treat the first entry as the top and the last as the
                    // bottom.
                    foreach (DataGridViewRow selectRow in dgvBodyExecuteOrder.SelectedRows)
                    {
                        row.Add(selectRow.Index);

                        // To sort in ascending order
                        row.Sort();
                    }
                }

                return row;
            }
            catch (System.OutOfMemoryException)
            {
                throw new Gxw3SystemException();
            }
        }

        /// <summary>
        /// Sets the data of each column
        /// </summary>
        /// <param name="setIcon">Icon</param>
        /// <returns>Bitmap data of POU title column</returns>
        private Bitmap SetBodyColumnData( Icon setIcon)
        {
            try
            {
                // With an icon value
                if (setIcon == null)
                {
                    throw new System.OutOfMemoryException();
                }

                // The bitmap is 20 by SINGLE_LINE_HEIGHT pixels, and the icon is drawn at its own
                // size at offset 1,1.
                Bitmap bmp = new Bitmap(20, SINGLE_LINE_HEIGHT);
                using (Graphics graphics = Graphics.FromImage(bmp))
                {
                    // Fuchsia fills the background and then becomes the transparent colour, so
                    // only the icon shows over the cell. Any fuchsia pixels in the icon turn
                    // transparent as well.
                    graphics.Clear(Color.Fuchsia);
                    graphics.DrawIcon(setIcon, new Rectangle(1, 1, setIcon.Width, setIcon.Height));
                    bmp.MakeTransparent(Color.Fuchsia);
                }
                return bmp;
            }
            catch (System.OutOfMemoryException)
            {
                throw new Gxw3SystemException();
            }
        }

        /// <summary>
        /// Set the POU list in the combo box
        /// </summary>
        private void SetPouListForComboBox()
        {
            try
            {
                using (EntityProvider entityProvider = new EntityProvider())
                {
                    IElement[] pouElementArray = GetProjectPouArray();
                    if (pouElementArray == null)
                    {
                        // A null array is treated as an internal failure; an empty one is handled
                        // below.
                        throw new System.OutOfMemoryException();
                    }

                    // When there is no POU, disable editing
                    if (pouElementArray.Length == 0)
                    {
                        // With no POU, every editing control stays off, and OK is already disabled
                        // from Initialize.
                        cmbPou.Enabled = false;
                        buttonMoveUp.Enabled = false;
                        buttonMoveDown.Enabled = false;
                        buttonMoveSpecify.Enabled = false;
                        buttonResetOrder.Enabled = false;
                        return;
                    }

                    List<ComboDataElementPou> comboBoxDatas = new List<ComboDataElementPou>();
                    foreach (var e in pouElementArray)
                    {
                        IPou pou = e as IPou;
                        if (pou != null)
                        {
                            // Only IPou elements are listed, in the order GetProjectPouArray
                            // returns.
                            comboBoxDatas.Add(new ComboDataElementPou(pou.Name, pou));
                        }
                    }

                    // Set the POU list in the combo box
                    cmbPou.DataSource = comboBoxDatas;
                    cmbPou.DisplayMember = "DisplayName";
                    cmbPou.ValueMember = "ValueData";

                    if (m_selectElementID != NO_ID)
                    {
                        // The element chosen on entry must be a POU; anything else ends in the
                        // exception below.
                        m_Pou = entityProvider.FindElement(m_selectElementID) as IPou;
                    }
                    else
                    {
                        m_Pou = pouElementArray[0] as IPou;
                    }

                    if (m_Pou == null)
                    {
                        throw new System.OutOfMemoryException();
                    }

                    cmbPou.SelectedValue = m_Pou;

                    // Set the tool tip pou
                    m_toolTipCmbPou.SetToolTip(cmbPou, m_Pou.Name);

                    // Update the button status after the elements to be deleted and selected
                    ExecuteOrderStorage execOrder = null;
                    GetExecuteOrderStorege(m_Pou, out execOrder);
                    // The editing buttons follow the chosen POU's permissions and body count.
                    UpdateEdittingButton(execOrder);
                }
            }
            catch (System.OutOfMemoryException)
            {
                throw new Gxw3SystemException();
            }
        }

        /// <summary>
        /// POU of the acquisition project
        /// </summary>
        /// <returns>Pou list</returns>
        private IElement[] GetProjectPouArray()
        {
            try
            {
                List<IElement> pouList = new List<IElement>();

                using (EntityProvider provider = new EntityProvider())
                {
                    IRoot root = provider.FindRoot("Project");

                    // Without a project root an empty array is returned, which disables editing.
                    if (root == null)
                    {
                        // Unable to get the project
                        return pouList.ToArray();
                    }

                    // Project and project of the bridge TreeView of the TreeView
                    IProjectAndTreeViewBridge bridge = root.FindFirstDescendant(TreeViewTypes.ProjectAndTreeViewBridge) as IProjectAndTreeViewBridge;

                    // Programs come first, then function blocks and functions, and the combo box
                    // keeps this order.
                    List<uint> checkList = new List<uint>();
                    checkList.Add(TreeViewTypes.ProgramFolder);
                    checkList.Add(TreeViewTypes.FbAndFunFolder);

                    // POU of acquisition
                    foreach (uint typeCode in checkList)
                    {
                        ITreeViewCategory parent = root.FindFirstDescendant(typeCode) as ITreeViewCategory;
                        GetPouProjectElementTreeViewOrder(parent, provider, bridge, ref pouList);
                    }
                }
                return pouList.ToArray();
            }
            catch (System.OutOfMemoryException)
            {
                throw new Gxw3SystemException();
            }
        }

        /// <summary>
        /// Adds the POUs under a navigation tree folder to the list in the order the tree shows
        /// them: each item's project element through the bridge, a POU added, a folder or file
        /// walked in turn.
        /// </summary>
        private void GetPouProjectElementTreeViewOrder(ITreeViewCategory parent, EntityProvider provider, IProjectAndTreeViewBridge bridge, ref List<IElement> pouList)
        {
            if ((null == parent) || (null == bridge))
            {
                return;
            }
            List<ulong> sortIdList = parent.GetSortIdList();
            if (null == sortIdList)
            {
                return;
            }
            foreach (ulong treeViewElementId in sortIdList)
            {
                IElement element = provider.FindElement(bridge.GetProjectElementId(treeViewElementId));
                if (element is IPou)
                {
                    pouList.Add(element);
                }
                else
                {
                    GetPouProjectElementTreeViewOrder(provider.FindElement(treeViewElementId) as ITreeViewCategory, provider, bridge, ref pouList);
                }
            }
        }

        /// <summary>
        /// Update the execution order
        /// </summary>
        /// <returns>None</returns>
        private void UpdateProgramExecuteOrder()
        {
            try
            {
                // Copies the shown POU's edits into its storage first, so the loop below sees
                // them.
                UpdateSelectedPouOrder();

                // To store the Body Guid
                List<ulong> bodyGuid = new List<ulong>();

                // Update the execution order of POU (not edited, not made a change)
                foreach (var itemPou in new List<IPou>(m_executeOrderDictionary.Keys))
                {
                    bodyGuid.Clear();
                    // Only POUs edited in this session are written.
                    if (m_executeOrderDictionary[itemPou].CurrentOrderFlag)
                    {
                        // Two or more cases and the execution order count
                        if ((!(1 >= m_executeOrderDictionary[itemPou].CurrentExecuteOrders.Count)) &&
                            (m_executeOrderDictionary[itemPou].ExecuteOrderBody != null))
                        {
                            // The order is written only with two or more bodies and an existing
                            // order element. Every listed body then needs recompiling.
                            foreach (var item in m_executeOrderDictionary[itemPou].CurrentExecuteOrders)
                            {
                                bodyGuid.Add(item.Id);
                                item.CompiledFlag = false;
                            }
                            m_executeOrderDictionary[itemPou].ExecuteOrderBody.BodyExecuteOrder = bodyGuid;
                        }

                        // "Edit flag is not lying at the time of discard uninteresting" component so that there will be no exception
                        m_executeOrderDictionary[itemPou].CurrentOrderFlag = false;
                        // The POU is marked unsaved and uncompiled even when no order was written
                        // for it.
                        itemPou.UnsavedStateFlag = true;
                        itemPou.CompiledFlag = false;
                    }
                }

            }
            catch (System.OutOfMemoryException)
            {
                throw new Gxw3SystemException();
            }
        }

        /// <summary>
        /// The execution order of the current POU keep
        /// </summary>
        /// <returns>none</returns>
        private void UpdateSelectedPouOrder()
        {
            try
            {
                // Without edits the stored order is left as is, so an untouched POU keeps
                // CurrentOrderFlag false.
                if (m_modifiedData)
                {
                    List<IBody> currentOrder = new List<IBody>();
                    foreach (DataRow body in m_dt.Rows)
                    {
                        currentOrder.Add(body[DATACOL_BODY] as IBody);
                    }
                    // Stores the rows in shown order under m_Pou. The entry exists because m_Pou's
                    // storage is created before the POU is shown.
                    m_executeOrderDictionary[m_Pou].CurrentExecuteOrders = currentOrder;
                    m_executeOrderDictionary[m_Pou].CurrentOrderFlag = m_modifiedData;
                }
            }
            catch (System.OutOfMemoryException)
            {
                throw new Gxw3SystemException();
            }
        }

        /// <summary>
        /// Change the selected POU
        /// </summary>
        /// <returns>None</returns>
        private void ChangeSelectedPou()
        {
            // Preservation of the edit data
            IPou nextPou = cmbPou.SelectedValue as IPou;
            if ((nextPou != null) && (nextPou != m_Pou))
            {
                // Must run while m_Pou and m_dt still belong to the POU being left, because the
                // table is rebuilt for the next POU right after.
                UpdateSelectedPouOrder();

                // Set the tool tip pou
                m_toolTipCmbPou.SetToolTip(cmbPou, nextPou.Name);

                // I have a display item if there is
                ExecuteOrderStorage executeOrder = null;
                GetExecuteOrderStorege(nextPou, out executeOrder);
                CreateDataSourceTable(executeOrder.CurrentExecuteOrders);

                // Restores the edit state, so returning to a POU edited earlier still counts as
                // modified.
                m_modifiedData = executeOrder.CurrentOrderFlag;
                // m_Pou is set before UpdateEdittingButton, which checks its permissions.
                m_Pou = nextPou;

                // Update the status of the button by the content of the list
                UpdateEdittingButton(executeOrder);
            }
        }

        /// <summary>
        /// To get the execution order of POU.
        /// </summary>
        /// <param name="pou">POU</param>
        /// <param name="executeOrderStorage">Execution order management class</param>
        /// <returns>None</returns>
        private void GetExecuteOrderStorege(IPou pou, out ExecuteOrderStorage executeOrderStorage)
        {
            // Storage is created once per POU, and later visits reuse it, so unsaved edits are
            // kept.
            if (!(m_executeOrderDictionary.TryGetValue(pou, out executeOrderStorage)))
            {
                //To create a new
                CreateExecuteOrderStorage(pou, out executeOrderStorage);

                m_executeOrderDictionary.Add(pou, executeOrderStorage);
            }
        }

        /// <summary>
        /// Create Execution Order Management Class
        /// </summary>
        /// <param name="pou">POU</param>
        /// <param name="executeOrderStorage">Execution order management class</param>
        private void CreateExecuteOrderStorage(IPou pou, out ExecuteOrderStorage executeOrderStorage)
        {
            // The ExecutableOrder
            List<IBody> bodyExecuteOrder = new List<IBody>();
            IExecuteOrderBody executeOrder
                = pou.FindFirstDescendant(ProjectTypes.ExecuteOrderBody)
                   as IExecuteOrderBody;

            // With a stored order, ids that no longer resolve to a body are skipped. Bodies
            // missing from the stored list are not shown.
            if (executeOrder != null)
            {
                // To get the execution order
                List<ulong> order = executeOrder.BodyExecuteOrder;

                using (EntityProvider entity = new EntityProvider())
                {
                    foreach (ulong executeOrderElement in order)
                    {
                        IBody body = entity.FindElement(executeOrderElement) as IBody;
                        if (body != null)
                        {
                            bodyExecuteOrder.Add(body);
                        }
                    }
                }
            }
            else
            {
                // . If there is no Breakbody, then created by the number of Body
                foreach (var element in pou.FindChildren(ProjectTypes.Body))
                {
                    IBody body = element as IBody;
                    // Without a stored order, every body except those with the DiagramIST mode bit
                    // is listed in child order. ExecuteOrderBody is then null, so OK writes no
                    // order for this POU.
                    if ((FunctionMode.DiagramIST & body.FunctionMode) == 0)
                    {
                        //IST execution order target
                        bodyExecuteOrder.Add(body);
                    }
                }
            }

            executeOrderStorage = new ExecuteOrderStorage()
            {
                CurrentExecuteOrders = bodyExecuteOrder,
                ExecuteOrderBody = executeOrder,
                CurrentOrderFlag = false
            };
        }

        /// <summary>
        /// Change the order of the button the rearrangement in accordance with the data (at the type of IST is unchanged)
        /// </summary>
        /// <param name="executeOrderStorage">Execution order management class</param>
        /// <returns>None</returns>
        private void UpdateEdittingButton(ExecuteOrderStorage executeOrderStorage)
        {
            bool value = false;
            // Editing is allowed only when the POU is writable, not security-locked and has at
            // least one body. A null storage disables it.
            if ((PrjAccessPermission.DataAccessReadOnly != m_Pou.GetDataAccessType())
                    && (!m_Pou.GetSecurityLockStateFlag()) && (executeOrderStorage != null)
                    && (0 < executeOrderStorage.CurrentExecuteOrders.Count))
            {
                value = true;
            }

            buttonMoveUp.Enabled = value;
            buttonMoveDown.Enabled = value;
            buttonMoveSpecify.Enabled = value;
            buttonResetOrder.Enabled = value;
        }
        #endregion//Private function
    }
}
