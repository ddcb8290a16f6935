/*
 * Shows a modal form where web server accounts are listed, added, renamed in place, given new
 * passwords, deleted and given permissions. All of this is held as localized strings in the cells
 * of one DataGridView, with each password in a hidden column. SetData must be called after
 * construction to store the parent control and fill the grid from a list of
 * ST_PARAM_ACCOUNT_SETTING, skipping accounts with an empty user name. Edit events check a changed
 * user name; a rejected name is restored and its row stored in m_EditRow, so the painting handler
 * moves the cursor back to it. A SelectedIndexChanged hook on the browse permission combobox
 * rewrites dependent cells and which of them are read-only. UpdateRow runs after each structural
 * change to repaint the alternating row colors and to enable or disable the Change and Delete
 * buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Class of dialog
    /// </summary>
    public class WebServerAccountDialog : Form
    {
        /// <summary>
        /// Control whose handle and form decide where the add and password dialogs in ShowDlgCommon
        /// are placed and which form owns them; set by SetData, so SetData must run before any
        /// button opens a sub-dialog.
        /// </summary>
        private Control m_ParentControl;
        /// <summary>
        /// Column index of the cell whose combobox editing control was last shown; written in
        /// dataGridView1_EditingControlShowing and compared there to the browse permission column.
        /// </summary>
        private int m_displyIndex;
        /// <summary>
        /// Editing control of the browse permission column while it is being edited, otherwise
        /// null; kept so its SelectedIndexChanged handler can be removed again in
        /// dataGridView1_CellEndEdit.
        /// </summary>
        private DataGridViewComboBoxEditingControl dataGridViewComboBox;
        /// <summary>
        /// User name the current row had when its name cell entered edit mode; every rejected edit
        /// writes this value back, and CheckDuplicateUserName skips its scan when the name equals
        /// it.
        /// </summary>
        private string m_oldUserName = "";
        /// <summary>
        /// Row whose user name cell must get the cursor back after a rejected edit, or -1 when
        /// none; set by the rejection paths, then used and reset by
        /// DataGridView_CurrentCellChanged.
        /// </summary>
        private int m_EditRow = -1;

        /// <summary>
        /// Constructor
        /// </summary>
        public WebServerAccountDialog()
        {
            // Controls must exist before the next calls set their texts, combobox items and font.
            InitializeComponent();

            // Fills captions, header texts and the combobox item lists that all cell values are
            // later compared against.
            InitializeControlString();

            StringResource.Instance.ChangeFontInControl(this);

            // Only the default row color; UpdateRow sets each cell's own Style.BackColor, which
            // takes precedence over this default for the cells it touches.
            dataGridView1.RowsDefaultCellStyle.BackColor = Color.LightGray;
        }

        /// <summary>
        /// Set data
        /// </summary>
        /// <param name="ParentControl">Parent of this dialog</param>
        /// <param name="AccountList">Account list</param>
        /// <returns>Return true</returns>
        public bool SetData(Control ParentControl, List<ST_PARAM_ACCOUNT_SETTING> AccountList)
        {
            // Stored before the grid is filled; ShowDlgCommon reads m_ParentControl.Handle
            // whenever a sub-dialog opens.
            m_ParentControl = ParentControl;

            // Fills rows, locks dependent cells and runs UpdateRow once at the end.
            InitialDialogData(AccountList);

            // The result is always true; this method has no failure path.
            return true;
        }

        /// <summary>
        /// button_Add event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void button_Add_Click(object sender, EventArgs e)
        {
            //Row count is 4 or higher?
            if (4 <= dataGridView1.Rows.Count)
            {
                // Can't add user over 4 records ?
                MessageBox.Show(
                    StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_MSG_MAX_USER_ERROR),
                    StringResource.Instance.GetString(GXW3StringID.WPC_KEYWORD_NAME_EXCLAMATION),
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button3);
                // No add dialog opens once the grid holds four or more rows; rows loaded by
                // SetData are not counted against the cap, only new additions are refused.
                return;
            }
            // Below the cap the shared routine collects the existing names and appends a row if
            // the registration dialog closes with OK.
            ShowDlgCommon( WebServerAccountCommon.OperationTypeAccountAdd );
        }

        /// <summary>
        /// button_Chg event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void button_Chg_Click(object sender, EventArgs e)
        {
            // Opens the password dialog for the current row; the button is enabled only while at
            // least one row exists, as set by UpdateButtonControl.
            ShowDlgCommon(WebServerAccountCommon.OperationTypePasswordChg);
        }

        /// <summary>
        /// button_Del event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void button_Del_Click(object sender, EventArgs e)
        {   
            //Are you deleting selected user name ?
            if (DialogResult.No == MessageBox.Show(
                StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_MSG_DEL_USER_CONF),
                StringResource.Instance.GetString(GXW3StringID.WPC_KEYWORD_NAME_EXCLAMATION),
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
            {
                // Answering No leaves the grid untouched.
                return;
            }
            // Receives the 1-based display number of the current row.
            int iRow = 0;

            // The row to remove comes from the number shown in column 0, not from the row index;
            // since every deletion renumbers the rows, that number equals index plus one. Example:
            // the current row shows "3", so iRow is 3 and index 2 is removed.
            int.TryParse(dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[0].Value.ToString(), out iRow);
            // Removing shifts the later rows up by one, which leaves their display numbers one too
            // high until the loop below runs.
            dataGridView1.Rows.RemoveAt(iRow - 1);

            //Reset row display No.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Each remaining row is renumbered from 1 so column 0 stays equal to index plus
                // one, which this method and the password path rely on when they parse it back.
                // Example: deleting row 2 of 4 turns 1, 3, 4 into 1, 2, 3.
                string strNo = "";
                strNo = string.Format("{0}", i + 1);
                dataGridView1.Rows[i].Cells[0].Value = strNo;
            }

            // Keeps the current column but moves to the first row; Delete is enabled only with two
            // or more rows, so a row 0 still exists here.
            int iColumn = dataGridView1.CurrentCell.ColumnIndex;
            // Setting CurrentCell also scrolls the grid to that cell and leaves the cursor on a
            // row that still exists.
            dataGridView1.CurrentCell = dataGridView1[iColumn, 0];

            // Repaints the stripes of the shifted rows and re-evaluates the buttons, for example
            // disabling Delete when only one row is left.
            UpdateRow();
        }

        /// <summary>
        /// button_OK event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // Closes the modal dialog with OK; the designer also sets DialogResult.OK on the
            // button itself.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Datagridview_CellBeginEdit event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // No current cell means there is no name to remember.
            if (null == ((DataGridView)sender).CurrentCell)
            {
                return;
            }
            //1 presents user name column.
            if (1 != ((DataGridView)sender).CurrentCell.ColumnIndex)
            {
                // Only the user name column, index 1 in the designer's column order, needs its
                // previous value saved; the combobox columns are not checked when an edit ends.
                return;
            }
            //When state current cell is editing, this event is occurred. Save source username into m_oldUserName.
            m_oldUserName = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[1].Value.ToString();
        }

        /// <summary>
        /// DatagridView_CellEndEdit event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //Detach the event handler of the combobox editing control.
            if (null != dataGridViewComboBox)
            {
                // Unhooked when any edit ends, so the next EditingControlShowing attaches the
                // handler once and later changes in other columns do not reach it.
                dataGridViewComboBox.SelectedIndexChanged -= new EventHandler(dataGridViewComboBox_SelectedIndexChanged);
                // Null marks that no browse permission edit is active.
                dataGridViewComboBox = null;
            }

            // Receives the edited name once CheckCurrentCell has confirmed it is a non-null user
            // name cell.
            string selectName = "";
            
            // CheckCurrentCell filters out edits of other columns and handles a null name itself,
            // including the message and rollback, so here the method only stops.
            if (false == CheckCurrentCell(sender))
            {
                return;
            }

            //When state current cell is edited, this event is occurred. Set current edit user name to selectName.
            selectName = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[1].Value.ToString();
                
            // First rule: every character must be single byte in Shift_JIS, as tested by
            // CheckLength. The rules run in this order, so a name breaking several of them shows
            // only the first message.
            if (true != CheckLength(selectName))
            {
               //Username is only half width alphanumeric
               MessageBox.Show(
                   StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_MSG_HALF_WIDTH_CHAR_ONLY),
                   StringResource.Instance.GetString(GXW3StringID.WPC_KEYWORD_NAME_EXCLAMATION),
                   MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button3);
                // Each rejection does the same three steps: restore the saved name, make the name
                // cell current, and store its row in m_EditRow so DataGridView_CurrentCellChanged
                // puts the cursor back on a later paint.
                dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[1].Value = m_oldUserName;
                
                dataGridView1.CurrentCell = dataGridView1[1, dataGridView1.CurrentCell.RowIndex];
                m_EditRow = dataGridView1.CurrentCell.RowIndex;
                return;
            }
            // Second rule: at most 20 characters; the first rule has already made every character
            // one byte, so 20 characters are also 20 bytes. Example: a 21-letter name is rejected
            // and the old name comes back.
            if (selectName.Length > 20)
            {
                // Username is over 20 characters.
                MessageBox.Show(
                    StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_MSG_MAX_USERNAME_ERROR),
                    StringResource.Instance.GetString(GXW3StringID.WPC_KEYWORD_NAME_EXCLAMATION),
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button3);
                dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[1].Value = m_oldUserName;

                dataGridView1.CurrentCell = dataGridView1[1, dataGridView1.CurrentCell.RowIndex];
                m_EditRow = dataGridView1.CurrentCell.RowIndex;
                return;
            }
            // Third rule: no other row may hold the same name; an unchanged name always passes.
            if (false == CheckDuplicateUserName(selectName))
            {
                // Same username is used.
                MessageBox.Show(
                    StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_MSG_ADD_USER_CONFLICT),
                    StringResource.Instance.GetString(GXW3StringID.WPC_KEYWORD_NAME_EXCLAMATION),
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button3);
                dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[1].Value = m_oldUserName;
                
                dataGridView1.CurrentCell = dataGridView1[1, dataGridView1.CurrentCell.RowIndex];
                m_EditRow = dataGridView1.CurrentCell.RowIndex;
                return;
            }
            // An accepted name only keeps the cursor on the edited name cell.
            dataGridView1.CurrentCell = dataGridView1[1, dataGridView1.CurrentCell.RowIndex];
        }

        /// <summary>
        /// Datagridview_EditingControlShowing event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only combobox editors matter here; the text box editor of the name column passes
            // through.
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                // Recorded for every combobox column, then tested against the browse permission
                // column just below.
                m_displyIndex = ((DataGridView)sender).CurrentCell.ColumnIndex;

                // Only the browse permission column is hooked, because its choice changes other
                // cells of the row at once instead of when the edit ends.
                if (WebServerAccountCommon.Cel_Column_DisplyAuthority == m_displyIndex)
                {
                    //When Display Permission changed, this cell status is changed.
                    dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                    // Paired with the removal in dataGridView1_CellEndEdit, so one subscription
                    // exists per edit of this column.
                    dataGridViewComboBox.SelectedIndexChanged += new EventHandler(dataGridViewComboBox_SelectedIndexChanged);
                }
            }
        }

        /// <summary>
        /// DatagridViewComboBox_SelectedIndexChanged event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dataGridViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The checks below compare the shown text, so it has to equal one of the localized
            // item strings added in InitializeControlString.
            DataGridViewComboBoxEditingControl comboBox = sender as DataGridViewComboBoxEditingControl;
            // Covers every choice other than all web: one branch for system web, one for user web,
            // and no cell change if the text matches neither.
            if (comboBox.Text != StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_ALL_WEB))
            {
                if (comboBox.Text == StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_SYSTEM_WEB))
                {
                    // System web is written to the cell at once, and the initial browse setting is
                    // forced to system, because SetReadOnlyStatus makes that cell read-only for
                    // this choice.
                    SetComboCellString(WebServerAccountCommon.State_System_Web, dataGridView1.CurrentCell.RowIndex,
                                        WebServerAccountCommon.Cel_Column_DisplyAuthority);
                    // Written before SetReadOnlyStatus runs so the locked cell already shows the
                    // only allowed value.
                    dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[WebServerAccountCommon.Cel_Column_InitDisply].Value = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_SYSTEM);
                }
                else if (comboBox.Text == StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_USER_WEB))
                {
                    // User web forces initial browse to user and web server edit permission to
                    // disabled, since SetReadOnlyStatus locks both cells for this choice.
                    SetComboCellString(WebServerAccountCommon.State_User_Web, dataGridView1.CurrentCell.RowIndex,
                                        WebServerAccountCommon.Cel_Column_DisplyAuthority);
                    dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[WebServerAccountCommon.Cel_Column_InitDisply].Value = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_USER);
                    dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[WebServerAccountCommon.Cel_Column_SysWebWrite].Value = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_DISABLE);
                }
                // Recomputes which dependent cells are editable from the value just written to the
                // cell; that is why the value is set here instead of when the edit ends.
                SetReadOnlyStatus(dataGridView1.CurrentCell.RowIndex);
            }
            else
            {
                // All web writes its value and unlocks the initial browse cell again, keeping
                // whatever the dependent cells held before.
                SetComboCellString(WebServerAccountCommon.State_All_Web, dataGridView1.CurrentCell.RowIndex,
                                        WebServerAccountCommon.Cel_Column_DisplyAuthority);
                SetReadOnlyStatus(dataGridView1.CurrentCell.RowIndex);
            }
            // Repaints so newly locked cells get the mask color and unlocked ones get their stripe
            // color back.
            UpdateRow();
        }

        /// <summary>
        /// Datagridview_CellPainting event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void DataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            // The designer attaches this handler to CellPainting, so it runs on each cell repaint.
            // With the grid focused it shows help for the current column; without focus it returns
            // before the m_EditRow step, so a pending reselect waits until the grid has focus
            // again or no cell is current.
            if (((DataGridView)sender).CurrentCell != null)
            {
                //If datagridview control has no focus, don't show explanation.
                if (false == dataGridView1.Focused)
                {
                    return;
                }
                // Example: with the cursor in column 1 the label shows the user name help text.
                label_Explan.Text = GetExplanString(((DataGridView)sender).CurrentCell.ColumnIndex);
            }

            //Make refresh dialog.
            this.Update();

            //If user name is invalid, the username cell is kept editing until correct user name is typed in.
            if (m_EditRow != -1)
            {
                // Moving the cursor back to the rejected name cell completes the rollback begun in
                // dataGridView1_CellEndEdit or CheckCurrentCell.
                dataGridView1.CurrentCell = dataGridView1[1, m_EditRow];
                // Cleared so the cursor is moved back only once.
                m_EditRow = -1;
                //Keep editing.
                dataGridView1.Select();
            }
        }
        #region Explain event
        /// <summary>
        /// Each focus handler for the buttons puts a matching help text into label_Explan; OK and
        /// Cancel clear it.
        /// </summary>
        private void button_Add_GotFocus(object sender, EventArgs e)
        {
            label_Explan.Text = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_ADD_HELP);
        }

        private void button_Chg_GotFocus(object sender, EventArgs e)
        {
            label_Explan.Text = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_PWD_HELP);
        }

        private void button_Del_GotFocus(object sender, EventArgs e)
        {
            label_Explan.Text = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_DEL_HELP);
        }

        private void button_OK_GotFocus(object sender, EventArgs e)
        {
            label_Explan.Text = "";
        }

        private void button_Cancel_GotFocus(object sender, EventArgs e)
        {
            label_Explan.Text = "";
        }
        #endregion

        /// <summary>
        /// Initialize text of control
        /// </summary>
        private void InitializeControlString()
        {
            // (i) Account information of web server
            this.Text = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_DLG_CAP_ACCOUNT);

            // OK
            button_OK.Text = StringResource.Instance.GetString(GXW3StringID.WPC_KEYWORD_NAME_BUTTON_OK);

            // Cancel
            button_Cancel.Text = StringResource.Instance.GetString(GXW3StringID.WPC_KEYWORD_NAME_BUTTON_CANCEL);

            // Add
            button_Add.Text = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_BTN_ADD);

            // Password change
            button_Chg.Text = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_BTN_PWD);

            // Delete
            button_Del.Text = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_BTN_DEL);

            // User account
            groupBox1.Text = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_TAB_USR);

            // NO
            Column1_No.HeaderText = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_COL_NO);

            // User name
            Column2_UserName.HeaderText = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_COL_USER);

            // Operation permission
            Column3_Authority.HeaderText = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_GLP_CCT);

            // Operation permission combobox item
            Column3_Authority.Items.AddRange(new object[]{
                StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_DISABLE),
                StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_ENABLE)});

            // Browse permissions
            Column_DisplyAuthority.HeaderText = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_COL_DSP);

            // Browse permissions combobox item
            Column_DisplyAuthority.Items.AddRange(new object[]{
                StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_SYSTEM_WEB),
                StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_USER_WEB),
                StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_ALL_WEB)});

            // Web server edit permission
            Column_SysWebWrite.HeaderText = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_COL_EDT);

            // Web server edit permission combobox item
            Column_SysWebWrite.Items.AddRange(new object[]{
                StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_DISABLE),
                StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_ENABLE)});

            // Initial browse setting
            Column_InitDisply.HeaderText = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_COL_INIT);

            // Initial browse setting combobox item
            Column_InitDisply.Items.AddRange(new object[]{
                StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_SYSTEM),
                StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_USER)});
        }

        /// <summary>
        /// Initial dialog data
        /// </summary>
        /// <param name="AccountList">Account list</param>
        private void InitialDialogData(List<ST_PARAM_ACCOUNT_SETTING> AccountList)
        {
            // Index of the next grid row; it counts only accounts actually added, so skipped
            // entries leave no gaps in the numbering.
            int iRow = 0;

            //Get Account Info
            foreach (ST_PARAM_ACCOUNT_SETTING Account in AccountList)
            {
                // Accounts with an empty user name are treated as unused and not shown.
                if (0 < Account.UserName.Length)
                {
                    string strNo = "";
                    // Display numbers are 1-based, as button_Del_Click and ShowDlgCommon expect
                    // when they parse them back.
                    strNo = string.Format("{0}", iRow + 1);
                    dataGridView1.Rows.Add(1);
                    dataGridView1.Rows[iRow].Cells[0].Value = strNo;
                    dataGridView1.Rows[iRow].Cells[1].Value = Account.UserName;
                    // The password goes to the hidden Column4 so it can be passed to the password
                    // dialog and replaced from there.
                    dataGridView1.Rows[iRow].Cells[WebServerAccountCommon.Cel_Column4].Value = Account.Password;
                    //Set combobox Operation permission value
                    SetComboCellString(Account.OperationPermission[WebServerAccountCommon.Account_Operation_DeviceWrite], iRow, 2);
                    // The browse permission folds up to two flags into one state: the entry at
                    // Account_Operation_DeviceWrite as bit 0 and the entry at
                    // Account_Operation_SysWebWrite as bit 1. Example: entries 1 and 1 give 1 | (1
                    // << 1) = 3, entries 0 and 1 give 2; SetComboCellString then turns the state
                    // into combobox text.
                    int iViewState = 0;
                    if (1 < Account.ViewPermission.Count)
                    {
                        iViewState = Account.ViewPermission[WebServerAccountCommon.Account_Operation_DeviceWrite] | (Account.ViewPermission[WebServerAccountCommon.Account_Operation_SysWebWrite] << 1);
                    }
                    else
                    {
                        // With a single entry only bit 0 is used, so the state is that entry's
                        // value.
                        iViewState = Account.ViewPermission[WebServerAccountCommon.Account_Operation_DeviceWrite];
                    }
                    //Set combobox Display permission value
                    SetComboCellString(iViewState, iRow, WebServerAccountCommon.Cel_Column_DisplyAuthority);
                    // The web server edit permission cell is filled only when the operation list
                    // has a second entry; otherwise it keeps no value.
                    if (1 < Account.OperationPermission.Count)
                    {
                        //Set combobox Web Server edit permission value
                        SetComboCellString(Account.OperationPermission[WebServerAccountCommon.Account_Operation_SysWebWrite], iRow,
                                        WebServerAccountCommon.Cel_Column_SysWebWrite);
                    }
                    //Set combobox Initial Display permission value
                    SetComboCellString(Account.InitDisply, iRow, WebServerAccountCommon.Cel_Column_InitDisply);
                    // Must follow the browse permission write, because SetReadOnlyStatus reads
                    // that cell's text to decide which dependent cells to lock.
                    SetReadOnlyStatus(iRow);
                    iRow++;
                }
            }
            // One pass after loading paints the stripes and sets the buttons for the final row
            // count.
            UpdateRow();
            
        }

        /// <summary>
        /// Update row background color
        /// </summary>
        private void UpdateRow()
        {
            // Buttons are updated first, then each row gets its stripe color, then read-only
            // dependent cells are painted over with the mask color, so the mask wins where both
            // apply.
            int i = 0;
            //Update button status
            UpdateButtonControl();
            for (i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // (i + 1) % 2 is 1 for even indexes, so index 0 takes the light blue branch below,
                // index 1 white, index 2 light blue, and so on.
                if (1 != ((i + 1) % 2))
                {
                    for (int j = 0; j < WebServerAccountCommon.Cel_Column_Count; j++)
                    {
                        //Don't change password column background color.
                        if (j != WebServerAccountCommon.Cel_Column4)
                        {
                            dataGridView1.Rows[i].Cells[j].Style.BackColor = Color.White;
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < WebServerAccountCommon.Cel_Column_Count; j++)
                    {
                        //Don't change password column background color.
                        if (j != WebServerAccountCommon.Cel_Column4)
                        {
                            dataGridView1.Rows[i].Cells[j].Style.BackColor = Color.FromArgb(221, 236, 254);
                        }
                    }
                }
                // Painted after the stripe so a locked cell looks the same whatever the color of
                // its row.
                if (dataGridView1.Rows[i].Cells[WebServerAccountCommon.Cel_Column_InitDisply].ReadOnly == true)
                {
                    dataGridView1.Rows[i].Cells[WebServerAccountCommon.Cel_Column_InitDisply].Style.BackColor = ColorDefine.BackColor_Mask;
                }
                if (dataGridView1.Rows[i].Cells[WebServerAccountCommon.Cel_Column_SysWebWrite].ReadOnly == true)
                {
                    dataGridView1.Rows[i].Cells[WebServerAccountCommon.Cel_Column_SysWebWrite].Style.BackColor = ColorDefine.BackColor_Mask;
                }
            }
        }

        /// <summary>
        /// Check whether every character is single byte
        /// </summary>
        /// <param name="Inputstring">Inputstring</param>
        /// <returns>Return the result(True or False)</returns>
        public bool CheckLength(string Inputstring)
        {
            // A string passes only when its Shift_JIS byte count equals its character count, which
            // holds only if each character encodes to one byte. Example: "user1" gives 5 bytes for
            // 5 characters and passes; one full-width character adds a second byte and fails. An
            // empty string gives 0 and 0 and passes.
            int Length = Inputstring.Length;

            Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");
            if (sjisEnc.GetByteCount(Inputstring) != Length)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Check Current cell
        /// </summary>
        /// <param name="sender">datagridview</param>
        private bool CheckCurrentCell(object sender)
        {
            // True only when the current cell is a user name cell holding a value; the first two
            // false cases are silent, while the null case also warns and rolls back like the
            // checks in dataGridView1_CellEndEdit.
            bool bCheckResult = true;
            if (((DataGridView)sender).CurrentCell == null)
            {
                bCheckResult = false;
            }
            else if (1 != ((DataGridView)sender).CurrentCell.ColumnIndex)
            {
                bCheckResult = false;
            }
            else if (dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[1].Value == null)
            {
                // User name is empty.
                MessageBox.Show(
                    StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_MSG_HALF_WIDTH_CHAR_ONLY),
                     StringResource.Instance.GetString(GXW3StringID.WPC_KEYWORD_NAME_EXCLAMATION),
                     MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button3);
                // A cleared name cell gets the single-byte message and the saved name back, and
                // m_EditRow queues the cursor's return to it.
                dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[1].Value = m_oldUserName;
                dataGridView1.CurrentCell = dataGridView1[1, dataGridView1.CurrentCell.RowIndex];
                m_EditRow = dataGridView1.CurrentCell.RowIndex;
                bCheckResult = false;
            }
            // False tells dataGridView1_CellEndEdit to skip all further checks.
            return bCheckResult;
        }

        /// <summary>
        /// Check whether there are same name
        /// </summary>
        /// <param name="selectName">selectedName</param>
        /// <returns>Return the result(True or False)</returns>
        private bool CheckDuplicateUserName(string selectName)
        {
            // Starts as no duplicate; set false only when another row holds the same name.
            bool iRst = true;
            //If user don't change user name, Don't Check duplicate username.
            if (m_oldUserName ==  selectName)
            {
                // An unchanged name returns at once and keeps the cursor on its cell, without
                // scanning.
                dataGridView1.CurrentCell = dataGridView1[1, dataGridView1.CurrentCell.RowIndex];
                return iRst;
            }
            for (int i=0; i<dataGridView1.Rows.Count; i++)
            {
                // The edited row is skipped, otherwise it would always match its own name.
                if (dataGridView1.CurrentCell.RowIndex != i)
                {
                    string iName = dataGridView1.Rows[i].Cells[1].Value.ToString();
                    // The comparison is ordinal and case-sensitive, so "admin" and "Admin" count
                    // as different names.
                    if (selectName.ToString() == iName)
                    {
                        iRst = false;
                        break;
                    }
                }
            }
            return iRst;
        }

        /// <summary>
        /// Display the add account dialog or the change password dialog
        /// </summary>
        /// <param name="iOperationType">iOperationType</param>
        private void ShowDlgCommon(int iOperationType)
        {
            // The names of all rows, the current one included, are handed to the sub-dialog.
            List<string> userNameList = new List<string>();
            //set UserList
            for (int iRow = 0; iRow < dataGridView1.Rows.Count; iRow++)
            {
                string iName = dataGridView1.Rows[iRow].Cells[1].Value.ToString();
                userNameList.Add(iName);
            }
            if (iOperationType == WebServerAccountCommon.OperationTypeAccountAdd)
            { 
                // Add path: the registration dialog gets the existing names, and a row is appended
                // only if it closes with OK.
                using (var dlg = new WebServerAccountRegistDialog())
                {
                    if (dlg != null)
                    {
                        dlg.SetData(userNameList);
                        IntPtr iHandle = m_ParentControl.Handle;
                        // Without a parent handle the dialog is placed in the middle of the
                        // working area. Example: an area of 1920 by 1040 and a dialog of 400 by
                        // 300 give left 760 and top 370.
                        if (IntPtr.Zero == iHandle)
                        {
                            //If the place that want to show dialog is in desktop, dialog is shown in the screen center
                            int iNowScreenHeight = Screen.GetWorkingArea(dlg).Height;
                            int iNowScreenWidth = Screen.GetWorkingArea(dlg).Width;
                            dlg.Left = iNowScreenWidth / 2 - dlg.Width / 2;
                            dlg.Top = iNowScreenHeight / 2 - dlg.Height / 2;
                        }
                        // With a parent handle the dialog is owned by the parent's form, and
                        // CenterParent centers it there.
                        dlg.StartPosition = FormStartPosition.CenterParent;
                        if (IntPtr.Zero != iHandle)
                        {
                            dlg.ShowDialog(m_ParentControl.FindForm());
                        }
                        else
                        {
                            dlg.ShowDialog();
                        }
                        if (DialogResult.OK == dlg.DialogResult)
                        {
                            // The new row index equals the old count, so its display number is
                            // count plus one. Example: with two rows AddLine is 2 and the new row
                            // shows "3".
                            int AddLine = dataGridView1.Rows.Count;

                            dataGridView1.Rows.Add(1);
                            //Row display No
                            string strNo = "";
                            strNo = string.Format("{0}", (AddLine + 1));
                            dataGridView1.Rows[AddLine].Cells[0].Value = strNo;

                            // The name and password come from the registration dialog's text
                            // boxes.
                            dataGridView1.Rows[AddLine].Cells[1].Value = dlg.textBox_UserName.Text.ToString();
                            //For row comboBox
                            dataGridView1.Rows[AddLine].Cells[2].Value = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_DISABLE);
                            dataGridView1.Rows[AddLine].Cells[WebServerAccountCommon.Cel_Column4].Value = dlg.textBox_Password.Text.ToString();
                            // Defaults for a new account: operation disabled, browse system web,
                            // web server edit disabled, initial browse system; SetReadOnlyStatus
                            // then locks the initial browse cell, as system web requires.
                            SetComboCellString(WebServerAccountCommon.State_Disable, AddLine, 2);
                            SetComboCellString(WebServerAccountCommon.State_System_Web, AddLine, WebServerAccountCommon.Cel_Column_DisplyAuthority);
                            SetComboCellString(WebServerAccountCommon.State_Disable, AddLine, WebServerAccountCommon.Cel_Column_SysWebWrite);
                            SetComboCellString(WebServerAccountCommon.State_System, AddLine, WebServerAccountCommon.Cel_Column_InitDisply);
                            SetReadOnlyStatus(AddLine);
                            // The cursor moves to the new user name.
                            dataGridView1.CurrentCell = dataGridView1[1, AddLine];
                        }
                    }
                }
            }
            else
            {
                // Change path: acts on the current row, found again through its 1-based display
                // number.
                using (var dlg = new WebServerPasswordChangeDialog())
                {
                    if (dlg != null)
                    {
                        string iNo = "";
                        string iUserName = "";
                        int iRow = 0;
                        iNo = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[0].Value.ToString();
                        // iRow is the display number, so row index iRow - 1 is used below.
                        // Example: "2" selects index 1.
                        int.TryParse(iNo, out iRow);
                        iUserName = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[1].Value.ToString();
                        string sOldPass = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[WebServerAccountCommon.Cel_Column4].Value.ToString();

                        // The dialog receives the number, the name, all names and the current
                        // password.
                        dlg.SetData(iNo, iUserName, userNameList, sOldPass);

                        IntPtr iHandle = m_ParentControl.Handle;
                        if (IntPtr.Zero == iHandle)
                        {
                            //If the place that want to show dialog is in desktop, dialog is shown in the screen center
                            int iNowScreenHeight = Screen.GetWorkingArea(dlg).Height;
                            int iNowScreenWidth = Screen.GetWorkingArea(dlg).Width;
                            dlg.Left = iNowScreenWidth / 2 - dlg.Width / 2;
                            dlg.Top = iNowScreenHeight / 2 - dlg.Height / 2;
                        }
                        dlg.StartPosition = FormStartPosition.CenterParent;
                        if (IntPtr.Zero != iHandle)
                        {
                            dlg.ShowDialog(m_ParentControl.FindForm());
                        }
                        else
                        {
                            dlg.ShowDialog();
                        }
                        // Only a confirmed dialog replaces the hidden password; cancelling keeps
                        // the old one.
                        if ((DialogResult.OK == dlg.DialogResult) && (0<dataGridView1.Rows.Count))
                        {
                            dataGridView1.Rows[iRow - 1].Cells[WebServerAccountCommon.Cel_Column4].Value = dlg.textBox_NewPassword.Text.ToString();
                        }
                        // In both outcomes the cursor returns to the name cell of the edited row.
                        dataGridView1.CurrentCell = dataGridView1[1, iRow - 1];
                    }
                }
            }
            // Every path ends with a repaint and a button update.
            UpdateRow();
        }

        /// <summary>
        /// Update status of button control
        /// </summary>
        private void UpdateButtonControl()
        {
            // Change needs at least one row to act on.
            if (1 > dataGridView1.Rows.Count)
            {
                button_Chg.Enabled = false;
            }
            else
            {
                button_Chg.Enabled = true;
            }
            // Delete needs at least two rows, so button_Del_Click can never empty the grid.
            if (2 > dataGridView1.Rows.Count)
            {
                button_Del.Enabled = false;
            }
            else
            {
                button_Del.Enabled = true;
            }
        }

        /// <summary>
        /// Set comobox initial value
        /// </summary>
        /// <param name="iState">Set value</param>
        /// <param name="iRow">Row index</param>
        /// <param name="ColumnNo">Column index</param>
        private void SetComboCellString(int iState, int iRow, int ColumnNo)
        {
            // Turns a numeric state into the localized text of the combobox column given by
            // ColumnNo, and writes nothing for other columns. Column 2 and the web server edit
            // column have two states: State_Disable gives the disable text, any other value the
            // enable text.
            if ((WebServerAccountCommon.Cel_Column_SysWebWrite == ColumnNo) || (2 == ColumnNo))
            {
                if (WebServerAccountCommon.State_Disable == iState)
                {
                    dataGridView1.Rows[iRow].Cells[ColumnNo].Value = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_DISABLE);
                }
                else
                {
                    dataGridView1.Rows[iRow].Cells[ColumnNo].Value = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_ENABLE);
                }
            }
            else if(WebServerAccountCommon.Cel_Column_DisplyAuthority == ColumnNo)
            {
                // The browse permission knows three states; any other value leaves the cell
                // unchanged.
                if (WebServerAccountCommon.State_System_Web == iState)
                {
                    dataGridView1.Rows[iRow].Cells[ColumnNo].Value = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_SYSTEM_WEB);
                }
                else if (WebServerAccountCommon.State_User_Web == iState)
                {
                    dataGridView1.Rows[iRow].Cells[ColumnNo].Value = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_USER_WEB);
                }
                else if (WebServerAccountCommon.State_All_Web == iState)
                {
                    dataGridView1.Rows[iRow].Cells[ColumnNo].Value = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_ALL_WEB);
                }
            }
            else if (WebServerAccountCommon.Cel_Column_InitDisply == ColumnNo)
            {
                // Initial browse: State_System gives the system text, anything else the user text.
                if (WebServerAccountCommon.State_System == iState)
                {
                    dataGridView1.Rows[iRow].Cells[ColumnNo].Value = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_SYSTEM);
                }
                else
                {
                    dataGridView1.Rows[iRow].Cells[ColumnNo].Value = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_USER);
                }
            }
        }
        /// <summary>
        /// Get column explain string according to column
        /// </summary>
        /// <param name="index">column</param>
        /// <returns>Return explain string</returns>
        private string GetExplanString(int index)
        {
            // Maps a column index to its help string; column 0, the hidden password column and any
            // unknown index fall back to the general browse help text.
            string iExplain;
            
            if (1 == index) 
            {
                iExplain = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_USER_HLP);
            }
            else if (2 == index)
            {
                iExplain = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_PWD_HLP);
            }
            else if (WebServerAccountCommon.Cel_Column_DisplyAuthority == index)
            {
                iExplain = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_DSP_HLP);
            }
            else if (WebServerAccountCommon.Cel_Column_SysWebWrite == index)
            {
                iExplain = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_EDT_HLP);
            }
            else if (WebServerAccountCommon.Cel_Column_InitDisply == index)
            {
                iExplain = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_INIT_HLP);
            }
            else
            {
                iExplain = StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_DSP_ALL_HLP);
            }
            // The result is never null from this method's own branches; each one assigns a string
            // resource.
            return iExplain;
        }
        /// <summary>
        /// Set cell read only status by change combobox value
        /// </summary>
        /// <param name="iRow">Row index</param>
        private void SetReadOnlyStatus(int iRow)
        {
            // The dependent cells are locked or unlocked from the browse permission text: system
            // web locks initial browse only, user web locks initial browse and web server edit,
            // all web unlocks both. A locked cell also hides its dropdown button.
            string sCBValue = dataGridView1.Rows[iRow].Cells[WebServerAccountCommon.Cel_Column_DisplyAuthority].Value.ToString();
            if (sCBValue == StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_ALL_WEB))
            {
                dataGridView1.Rows[iRow].Cells[WebServerAccountCommon.Cel_Column_InitDisply].ReadOnly = false;
                (dataGridView1.Rows[iRow].Cells[WebServerAccountCommon.Cel_Column_InitDisply] as DataGridViewComboBoxCell).
                    DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
            }
            else
            {
                dataGridView1.Rows[iRow].Cells[WebServerAccountCommon.Cel_Column_InitDisply].ReadOnly = true;
                (dataGridView1.Rows[iRow].Cells[WebServerAccountCommon.Cel_Column_InitDisply] as DataGridViewComboBoxCell).
                    DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            }
            // Checked apart from the first test: only user web locks the web server edit
            // permission.
            if (sCBValue == StringResource.Instance.GetString(GXW3StringID.WPC_VALCOM_LBL_USER_WEB))
            {
                dataGridView1.Rows[iRow].Cells[WebServerAccountCommon.Cel_Column_SysWebWrite].ReadOnly = true;
                (dataGridView1.Rows[iRow].Cells[WebServerAccountCommon.Cel_Column_SysWebWrite] as DataGridViewComboBoxCell).
                    DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            }
            else
            {
                dataGridView1.Rows[iRow].Cells[WebServerAccountCommon.Cel_Column_SysWebWrite].ReadOnly = false;
                (dataGridView1.Rows[iRow].Cells[WebServerAccountCommon.Cel_Column_SysWebWrite] as DataGridViewComboBoxCell).
                    DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
            }
        }

        #region Designer

        /// <summary>
        /// Container for designer components; Dispose releases it when present.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing from code and only if the container
            // exists, before the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires their events. The column order set here gives the indexes
        /// the rest of the class uses: 0 number, 1 user name, 2 operation permission, then browse
        /// permission, web server edit, initial browse and the hidden password column; the
        /// WebServerAccountCommon column constants and the literals 1 and 2 must match it.
        /// PatternType.Pattern equal to 1 selects a narrower layout that also hides the web server
        /// edit column. CellPainting is wired to DataGridView_CurrentCellChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2_UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3_Authority = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.button_Add = new System.Windows.Forms.Button();
            this.button_Chg = new System.Windows.Forms.Button();
            this.button_Del = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_Explan = new System.Windows.Forms.Label();
            this.Column_DisplyAuthority = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column_SysWebWrite = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column_InitDisply = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1_No,
            this.Column2_UserName,
            this.Column3_Authority,
            this.Column_DisplyAuthority,
            this.Column_SysWebWrite,
            this.Column_InitDisply,
            this.Column4});
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DataGridView_CurrentCellChanged);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            // 
            // button_Add
            // 
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(120, 26);
            this.button_Add.TabIndex = 1;
            this.button_Add.UseVisualStyleBackColor = true;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            this.button_Add.GotFocus += new System.EventHandler(this.button_Add_GotFocus);
            // 
            // button_Chg
            // 
            this.button_Chg.Name = "button_Chg";
            this.button_Chg.Size = new System.Drawing.Size(120, 26);
            this.button_Chg.TabIndex = 2;
            this.button_Chg.UseVisualStyleBackColor = true;
            this.button_Chg.Click += new System.EventHandler(this.button_Chg_Click);
            this.button_Chg.GotFocus += new System.EventHandler(this.button_Chg_GotFocus);
            // 
            // button_Del
            // 
            this.button_Del.Name = "button_Del";
            this.button_Del.Size = new System.Drawing.Size(120, 26);
            this.button_Del.TabIndex = 3;
            this.button_Del.UseVisualStyleBackColor = true;
            this.button_Del.Click += new System.EventHandler(this.button_Del_Click);
            this.button_Del.GotFocus += new System.EventHandler(this.button_Del_GotFocus);
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(120, 26);
            this.button_OK.TabIndex = 4;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            this.button_OK.GotFocus += new System.EventHandler(this.button_OK_GotFocus);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(120, 26);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.GotFocus += new System.EventHandler(this.button_Cancel_GotFocus);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_Explan);
            this.groupBox1.Location = new System.Drawing.Point(12, 182);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // label_Explan
            // 
            this.label_Explan.Location = new System.Drawing.Point(16, 15);
            this.label_Explan.Name = "label_Explan";
            this.label_Explan.TabIndex = 0;
            // 
            // Column1_No
            // 
            this.Column1_No.Name = "Column1_No";
            this.Column1_No.ReadOnly = true;
            this.Column1_No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1_No.Width = 30;
            // 
            // Column2_UserName
            // 
            this.Column2_UserName.Name = "Column2_UserName";
            this.Column2_UserName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3_Authority
            // 
            this.Column3_Authority.AutoComplete = false;
            this.Column3_Authority.DisplayStyleForCurrentCellOnly = true;
            this.Column3_Authority.Name = "Column3_Authority";
            // 
            // Column_DisplyAuthority
            // 
            this.Column_DisplyAuthority.AutoComplete = false;
            this.Column_DisplyAuthority.DisplayStyleForCurrentCellOnly = true;
            this.Column_DisplyAuthority.Name = "Column_DisplyAuthority";
            this.Column_DisplyAuthority.Width = 190;
            // 
            // Column_SysWebWrite
            // 
            this.Column_SysWebWrite.AutoComplete = false;
            this.Column_SysWebWrite.DisplayStyleForCurrentCellOnly = true;
            this.Column_SysWebWrite.Name = "Column_SysWebWrite";
            this.Column_SysWebWrite.Width = 170;
            // 
            // Column_InitDisply
            // 
            this.Column_InitDisply.AutoComplete = false;
            this.Column_InitDisply.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_InitDisply.DisplayStyleForCurrentCellOnly = true;
            this.Column_InitDisply.Name = "Column_InitDisply";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "";
            this.Column4.Name = "Column4";
            this.Column4.Visible = false;
            // 
            // WebServerAccountDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            if (1 == PatternType.Pattern)
            {
                this.dataGridView1.Location = new System.Drawing.Point(12, 12);
                this.dataGridView1.Size = new System.Drawing.Size(602, 150);
                this.button_Add.Location = new System.Drawing.Point(249, 279);
                this.button_Chg.Location = new System.Drawing.Point(374, 279);
                this.button_Del.Location = new System.Drawing.Point(497, 279);
                this.button_OK.Location = new System.Drawing.Point(374, 312);
                this.button_Cancel.Location = new System.Drawing.Point(497, 312);
                this.groupBox1.Size = new System.Drawing.Size(605, 80);
                this.label_Explan.Size = new System.Drawing.Size(481, 60);
                this.Column2_UserName.Width = 115;
                this.Column3_Authority.Width = 110;
                this.Column_SysWebWrite.Visible = false;
                this.ClientSize = new System.Drawing.Size(639, 351);
            }
            else
            {
                this.dataGridView1.Location = new System.Drawing.Point(12, 12);
                this.dataGridView1.Size = new System.Drawing.Size(772, 150);
                this.button_Add.Location = new System.Drawing.Point(419, 279);
                this.button_Chg.Location = new System.Drawing.Point(544, 279);
                this.button_Del.Location = new System.Drawing.Point(667, 279);
                this.button_OK.Location = new System.Drawing.Point(544, 312);
                this.button_Cancel.Location = new System.Drawing.Point(667, 312);
                this.groupBox1.Size = new System.Drawing.Size(775, 80);
                this.label_Explan.Size = new System.Drawing.Size(651, 60);
                this.Column2_UserName.Width = 115;
                this.Column3_Authority.Width = 110;
                this.ClientSize = new System.Drawing.Size(809, 351);
            }
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Del);
            this.Controls.Add(this.button_Chg);
            this.Controls.Add(this.button_Add);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebServerAccountDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridViewTextBoxColumn Column1_No;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2_UserName;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column3_Authority;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column_DisplyAuthority;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column_SysWebWrite;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column_InitDisply;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Help text area filled by the button focus handlers and by
        /// DataGridView_CurrentCellChanged.
        /// </summary>
        public System.Windows.Forms.Label label_Explan;
        public System.Windows.Forms.Button button_Add;
        public System.Windows.Forms.Button button_Chg;
        public System.Windows.Forms.Button button_Del;
        public System.Windows.Forms.Button button_OK;
        public System.Windows.Forms.Button button_Cancel;
        /// <summary>
        /// Holds all account data while the dialog is open; each account exists only as the cells
        /// of one row.
        /// </summary>
        public System.Windows.Forms.DataGridView dataGridView1;
        /// <summary>
        /// Hidden column holding each row's password, left out of the stripe coloring in UpdateRow.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;

        #endregion
    }
}
