/*
 * Edits the auto-refresh buffer devices for the safety function, either as one CPU device typed
 * into m_tbCPUDev or, when the per-buffer check box is set, per row in the output and input list
 * views. All data lives in the CommandToolDlgControl stored by Initialize, which must run before
 * the form is shown because every handler calls into it. SetContent rebuilds both lists from the
 * control's unit data and decides whether OK is enabled, and nearly every edit path ends by
 * calling it. OK validates through the control and writes the dialog data back, while FormClosed
 * finalizes the form and terminates the control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.User.Functions;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.CommandTool;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using System.Drawing;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Dialog.Settings.CommandTool.CommandDlg.Managed
{
    public class CipSafetyDlg : Form
    {
        #region Variables

        /// <summary>
        /// Backing field for UserDevice; m_tbCPUDev_TextChanged writes it directly so that typing
        /// does not go back through the setter and reassign the text box.
        /// </summary>
        protected string m_strUserDevice = "";

        /// <summary>
        /// Keeps the field and m_tbCPUDev in step. Assigning text that differs from the box raises
        /// TextChanged, so setting this property also pushes the value into the control's buffers
        /// and rebuilds the lists.
        /// </summary>
        public string UserDevice
        {
            get
            {
                return m_strUserDevice;
            }
            set
            {
                m_strUserDevice = value;
                m_tbCPUDev.Text = value;
            }
        }
        /// <summary>
        /// Mirrors the flag into m_ckbBufPerDev. A change in Checked raises
        /// m_ckbBufPerDev_CheckedChanged, which re-reads the flag, enables or disables m_tbCPUDev
        /// and stashes or restores the user device.
        /// </summary>
        public bool EnableBuffPerDev
        {
            get
            {
                return m_boBuffPerDevEnabled;
            }
            set
            {
                m_boBuffPerDevEnabled = value;
                m_ckbBufPerDev.Checked = value;
            }
        }

        /// <summary>
        /// Assigned only in Initialize and null until then; every event handler dereferences it.
        /// </summary>
        private CommandToolDlgControl m_CommandToolDlgControl;
        /// <summary>
        /// Result of the last double-click hit test on either list. The in-place editors, their
        /// Leave handlers and the ESC handling all read it, so it always describes the cell most
        /// recently opened for editing.
        /// </summary>
        private ListViewHitTestInfo m_hitInfo;

        /// <summary>
        /// True while each buffer takes its own device; the double-click handlers only allow cell
        /// editing when it is set.
        /// </summary>
        private bool m_boBuffPerDevEnabled;

        // --------------- Auto Refresh ------------------
        //delimiter used when setting multiple devices
        private const char AUTO_REFRESH_DEVICE_DELIMITER = ';';
        //first start device index used for auto refresh
        private const int AUTO_REFRESH_ITEM_INDEX_START_DEVICE = 1;
        //second start device index used for auto refresh
        private const int AUTO_REFRESH_ITEM_INDEX_END_DEVICE = 2;
        //---------------------------------------

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox m_tbCPUDev;
        private System.Windows.Forms.Label m_label1;
        private System.Windows.Forms.CheckBox m_ckbBufPerDev;
        private System.Windows.Forms.TabControl m_tabControl1;
        private System.Windows.Forms.TabPage m_tabPage1;
        private System.Windows.Forms.TabPage m_tabPage2;
        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.TableLayoutPanel m_tableLayoutPanel1;
        private System.Windows.Forms.ListView m_lstVOutputDev;
        private System.Windows.Forms.ColumnHeader m_columnBuffer_OUT;
        private System.Windows.Forms.ColumnHeader m_columnStartAddr_OUT;
        private System.Windows.Forms.ColumnHeader m_columnEndAddr_OUT;
        private System.Windows.Forms.ListView m_lstVInputDev;
        private System.Windows.Forms.ColumnHeader m_columnBuffer_IN;
        private System.Windows.Forms.ColumnHeader m_columnStartAddr_IN;
        private System.Windows.Forms.ColumnHeader m_columnEndAddr_IN;
        /// <summary>
        /// Hidden editor hosted inside m_lstVOutputDev and laid over the start-device cell on
        /// double-click; m_tbLstInput plays the same role for m_lstVInputDev.
        /// </summary>
        private System.Windows.Forms.TextBox m_tbLstOutput;
        private System.Windows.Forms.TextBox m_tbLstInput;
        #endregion
        #region consutructor/destructor

        /// <summary>
        /// Constructor for CipSafetyDlg
        /// </summary>
        public CipSafetyDlg()
        {

            // Creates the controls and wires their events; it must run before the UserDevice or
            // EnableBuffPerDev setters touch the controls.
            InitializeComponent();

        }

        /// <summary>
        /// Destructor for CipSafetyDlg
        /// </summary>
        ~CipSafetyDlg()
        {

        }

        #endregion

        #region public methods

        /// <summary>
        /// Initialize the dialog.
        /// </summary>

        internal bool Initialize(CommandToolDlgControl cCommandToolDlgCtl)
        {

            // Stored before anything else because the font, string lookups and every property
            // setter below go through the control.
            m_CommandToolDlgControl = cCommandToolDlgCtl;

            m_CommandToolDlgControl.SetFont(this);
            //Text
            this.Text = m_CommandToolDlgControl.GetString(GXW3StringID.ID_CONTROLLER_STANDARD_DIALOG_SAFETY_FUNCTION);
            //Button
            m_btnOK.Text = m_CommandToolDlgControl.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_OK);
            m_btnCancel.Text = m_CommandToolDlgControl.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_CANCEL);
            //Label, Check Box
            m_label1.Text = m_CommandToolDlgControl.GetString(GXW3StringID.ID_CONTROLLER_STANDARD_DIALOG_SAFETY_FUNCTION_TARGET_CPU_DEV);
            m_ckbBufPerDev.Text = m_CommandToolDlgControl.GetString(GXW3StringID.ID_CONTROLLER_STANDARD_DIALOG_SAFETY_FUNCTION_SPECIFY_EACH_BUFFER);

            m_tabPage1.Text = m_CommandToolDlgControl.GetString(GXW3StringID.ID_CONTROLLER_STANDARD_DIALOG_SAFETY_FUNCTION_TAB_OUTPUT);

            m_columnBuffer_OUT.Text = m_CommandToolDlgControl.GetString(GXW3StringID.ID_CONTROLLER_STANDARD_DIALOG_SAFETY_FUNCTION_BUFFER);
            m_columnStartAddr_OUT.Text = m_CommandToolDlgControl.GetString(GXW3StringID.ID_CONTROLLER_STANDARD_DIALOG_SAFETY_FUNCTION_START_ADD);
            m_columnEndAddr_OUT.Text = m_CommandToolDlgControl.GetString(GXW3StringID.ID_CONTROLLER_STANDARD_DIALOG_SAFETY_FUNCTION_END_ADD);

            m_tabPage2.Text = m_CommandToolDlgControl.GetString(GXW3StringID.ID_CONTROLLER_STANDARD_DIALOG_SAFETY_FUNCTION_TAB_INPUT);

            m_columnBuffer_IN.Text = m_CommandToolDlgControl.GetString(GXW3StringID.ID_CONTROLLER_STANDARD_DIALOG_SAFETY_FUNCTION_BUFFER);
            m_columnStartAddr_IN.Text = m_CommandToolDlgControl.GetString(GXW3StringID.ID_CONTROLLER_STANDARD_DIALOG_SAFETY_FUNCTION_START_ADD);
            m_columnEndAddr_IN.Text = m_CommandToolDlgControl.GetString(GXW3StringID.ID_CONTROLLER_STANDARD_DIALOG_SAFETY_FUNCTION_END_ADD);


            //EnableBuffPerDev display name setting
            Project.AUTO_REFRESH_DIALOG_DATA stData = new Project.AUTO_REFRESH_DIALOG_DATA();
     
            // Restores saved state when the control has it. The user device is taken only when
            // per-buffer mode is off, because in that mode the device box stays empty and
            // disabled.
            if (m_CommandToolDlgControl.GetAutoRefreshDialogData(ref stData))
            {
                // When the saved flag is true, Checked changes from false and the CheckedChanged
                // handler runs here, backing up the current (empty) user device.
                EnableBuffPerDev = stData.bEnblBuffPerDev;
                if (!EnableBuffPerDev)
                {
                    // Any non-empty value differs from the box's initial empty text, so
                    // TextChanged fires and the buffers and lists are updated during
                    // initialization.
                    UserDevice = stData.strUserDevice;
                }
            }
            else
            {
                // Fallback when no saved data exists: per-buffer mode off with the default device
                // "D0".
                EnableBuffPerDev = false;
                // Raises TextChanged, so UpdateAutoRefreshBuffers("D0") and SetContent already run
                // at this point.
                UserDevice = "D0";
            }

            //display name setting
            CommandToolDlgUnitData stDlgData = new CommandToolDlgUnitData();

            // Fills in a display name for every buffer key in both maps and writes the maps back.
            // The keys are modified in place, so the control sees the new names once
            // SetCommandToolDlgUnitData is called.
            if (m_CommandToolDlgControl.GetCommandToolDlgUnitData(ref stDlgData))
            {
                foreach (KeyValuePair<AutoRefMapKey, AutoRefDeviceInfo> kvPair in stDlgData.inputMap)
                {
                    // An unlisted refKind gets an empty display name from GetDispBufferName, and
                    // its row shows a blank first column.
                    kvPair.Key.strDispName = GetDispBufferName(kvPair.Key.refKind);
                }
                foreach (KeyValuePair<AutoRefMapKey, AutoRefDeviceInfo> kvPair in stDlgData.outputMap)
                {
                    kvPair.Key.strDispName = GetDispBufferName(kvPair.Key.refKind);
                }

                m_CommandToolDlgControl.SetCommandToolDlgUnitData(ref stDlgData);
            }

            // Builds the lists and the OK state. The method reports true whether or not either
            // data fetch succeeded.
            SetContent();
            return true;

        }

        /// <summary>
        /// Helper method to call from Terminate function of Dialog.
        /// </summary>
        internal void FinalizeCipSafetyDlg()
        {
            // Disposes the form before terminating the control; it is reached from FormClosed, so
            // it runs once per close.
            Dispose(true);
            m_CommandToolDlgControl.Terminate();
        }


        /// <summary>
        /// Set Device Name List
        /// </summary>
        public void SetContent()
        {
            // Becomes false when any row in either list has a start device but no end device while
            // its point count is non-zero; OK is then disabled.
            bool bBufferAndDeviceOK = true;

            CommandToolDlgUnitData stDlgData = new CommandToolDlgUnitData();
            // Set when a list is empty or the control reports an unusable user device; it
            // overrides bBufferAndDeviceOK and forces OK off.
            bool bNoDeviceFlag = false;

            // clear list items
            m_lstVInputDev.Items.Clear();
            // Both lists are cleared first, so a failed fetch leaves them empty and OK disabled by
            // the count check below.
            m_lstVOutputDev.Items.Clear();

            // stDlgData stays default-constructed when this fails, and the sEnblDevice test below
            // then reads those defaults.
            if (m_CommandToolDlgControl.GetCommandToolDlgUnitData(ref stDlgData))
            {
                // make input data sort
                foreach (KeyValuePair<AutoRefMapKey, AutoRefDeviceInfo> kvPair in stDlgData.inputMap.OrderBy(pair => (uint)pair.Key.refKind))
                {
                    // Columns are display name, start device and end device. The row order follows
                    // the numeric refKind, so display order does not depend on map order.
                    ListViewItem item = new ListViewItem(kvPair.Key.strDispName);
                    item.SubItems.Add(kvPair.Value.strStartDevName);
                    item.SubItems.Add(kvPair.Value.strEndDevName);

                    // The row Name carries the buffer name; the double-click and Leave handlers
                    // use it as the key when asking and telling the control about this buffer.
                    item.Name = kvPair.Key.strBufferName;

                    // A point count of zero marks a buffer with no devices. Its row is greyed and
                    // registered as non-editable, so double-clicking it opens no editor.
                    bool boDevicePointExists = (0 != kvPair.Value.ulDevicePoint) ? true : false;

                    if (!boDevicePointExists)
                    {
                        item.BackColor = Color.LightGray;
                    }

                    m_lstVInputDev.Items.Add(item);

                    // Example: start "D100", end empty and 16 points gives an incomplete range and
                    // clears bBufferAndDeviceOK; the same row with 0 points is ignored.
                    if (string.IsNullOrEmpty(kvPair.Value.strEndDevName) && !string.IsNullOrEmpty(kvPair.Value.strStartDevName) && 0 < kvPair.Value.ulDevicePoint)
                    {
                        bBufferAndDeviceOK = false;
                    }

                    // set editable cell
                    m_CommandToolDlgControl.SetBufferDeviceEditable(kvPair.Key.strBufferName, boDevicePointExists);

                }

                // make output data sort
                foreach (KeyValuePair<AutoRefMapKey, AutoRefDeviceInfo> kvPair in stDlgData.outputMap.OrderBy(pair => (uint)pair.Key.refKind))
                {
                    // Same row construction as the input list, so both tabs stay consistent.
                    ListViewItem item = new ListViewItem(kvPair.Key.strDispName);
                    item.SubItems.Add(kvPair.Value.strStartDevName);
                    item.SubItems.Add(kvPair.Value.strEndDevName);

                    item.Name = kvPair.Key.strBufferName;

                    // Same zero-point rule as the input list: grey row, not editable.
                    bool boDevicePointExists = (0 != kvPair.Value.ulDevicePoint) ? true : false;

                    if (!boDevicePointExists)
                    {
                        item.BackColor = Color.LightGray;
                    }
                    m_lstVOutputDev.Items.Add(item);

                    // Same incomplete-range check as the input list.
                    if (string.IsNullOrEmpty(kvPair.Value.strEndDevName) && !string.IsNullOrEmpty(kvPair.Value.strStartDevName) && 0 < kvPair.Value.ulDevicePoint)
                    {
                        bBufferAndDeviceOK = false;
                    }
                    // set editable cell
                    m_CommandToolDlgControl.SetBufferDeviceEditable(kvPair.Key.strBufferName, boDevicePointExists);

                }
            }

            // If there is no contents to display in the list box, disable OK button
            if (m_lstVInputDev.Items.Count == 0 || m_lstVOutputDev.Items.Count == 0)
            {
                // Example: three input rows and no output rows still disables OK, because both
                // tabs must show at least one buffer.
                bNoDeviceFlag = true;
            }

            // An sEnblDevice of -1 together with a non-empty user device also blocks OK.
            if (stDlgData.sEnblDevice == -1 &&
                !string.IsNullOrEmpty(stDlgData.strUserDevice))
            {
                bNoDeviceFlag = true;
            }

            if (false == bNoDeviceFlag)
            {
                // With no blocking flag, OK follows the per-row range check alone.
                m_btnOK.Enabled = bBufferAndDeviceOK;
            }
            else
            {
                m_btnOK.Enabled = false;
            }


            // Runs after the rebuild so the name column fits the new display names.
            ResizeListView();
        }


        #endregion

        #region events

        /// <summary>
        /// Process in the case of the Cancel button was clicked.
        /// </summary>
        /// <param name="sender">given object</param>
        /// <param name="e">given data</param>
        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            // Closing with Cancel lets CipSafetyDlg_FormClosing ask for confirmation when there
            // are unsaved edits.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Keyboard input processing
        /// </summary>
        /// <param name="sender">given object</param>
        /// <param name="e">given data</param>
        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on, so the form sees character 27 (ESC) before any child control.
            if (27 == e.KeyChar)
            {
                e.Handled = true; // don't propagete ESC key to ok/cancel button

                if (m_tbLstInput.Visible)
                {
                    // The editor text is reset to the cell's original value before hiding. If the
                    // Leave handler then commits, it commits the unchanged value instead of the
                    // typed one.
                    m_tbLstInput.Text = m_hitInfo.SubItem.Text;
                    m_tbLstInput.Hide();
                    return;
                }

                // The output editor is handled the same way; only one editor can be visible, and
                // the first match returns.
                if (m_tbLstOutput.Visible)
                {
                    m_tbLstOutput.Text = m_hitInfo.SubItem.Text;
                    m_tbLstOutput.Hide();
                    return;
                }

                // With no editor open, ESC behaves like the Cancel button, including the
                // confirmation in FormClosing.
                m_btnCancel.Focus();
                m_btnCancel.PerformClick();
            }
        }
        /// <summary>
        /// Process in the case of the Ok button was clicked.
        /// </summary>
        /// <param name="sender">given object</param>
        /// <param name="e">given data</param>
        private void m_btnOK_Click(object sender, EventArgs e)
        {

            // A false result from HasRangeErrors blocks the save with the range-over message
            // before any confirmation is shown.
            if (false == m_CommandToolDlgControl.HasRangeErrors())
            {
                CommandToolDlgMsg.Instance.ShowMessage(m_CommandToolDlgControl.GetString(GXW3StringID.ID_CONTROLLER_STANDARD_DIALOG_SAFETY_FUNCTION_MSG_RANGE_OVER));
                return;
            }
            DialogResult result = DialogResult.Yes;
            // The user must confirm with Yes; No leaves the dialog open with nothing saved.
            result = System.Windows.Forms.MessageBox.Show(m_CommandToolDlgControl.GetString(GXW3StringID.ID_CONTROLLER_STANDARD_DIALOG_SAFETY_FUNCTION_MSG_COMFIRM),
                             m_CommandToolDlgControl.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                             MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (DialogResult.Yes == result)
            {
                AUTO_REFRESH_CHECK_RESULT result2 = AUTO_REFRESH_CHECK_RESULT.VALIDATE_OK;
                string errDeviceNameInfo = "";

                // The control fills result2 and may supply extra device text, which is appended to
                // the chosen message.
                m_CommandToolDlgControl.OnValidateAutoRefr(ref result2, ref errDeviceNameInfo);
                if (result2 != AUTO_REFRESH_CHECK_RESULT.VALIDATE_OK)
                {
                    String errMsg = "";
                    // NO_DEVICE and O_OVER get specific messages; every other failure shows the
                    // generic exception text.
                    switch (result2)
                    {
                        case AUTO_REFRESH_CHECK_RESULT.NO_DEVICE:
                            errMsg = m_CommandToolDlgControl.GetString(GXW3StringID.ID_CONTROLLER_STANDARD_DIALOG_SAFETY_FUNCTION_MSG_NO_DEVICE);
                            break;
                        case AUTO_REFRESH_CHECK_RESULT.O_OVER:
                            errMsg = m_CommandToolDlgControl.GetString(GXW3StringID.ID_CONTROLLER_STANDARD_DIALOG_SAFETY_FUNCTION_MSG_RANGE_OVER);
                            break;
                        default:
                            errMsg = m_CommandToolDlgControl.GetString((GXW3StringID)StringID.IDS_COMMON_MSG_EXCEPTION);
                            break;
                    };

                    if (!string.IsNullOrEmpty(errDeviceNameInfo))
                    {
                        errMsg = errMsg + errDeviceNameInfo;
                    }
                    CommandToolDlgMsg.Instance.ShowMessage(errMsg);
                    if (AUTO_REFRESH_CHECK_RESULT.NO_DEVICE == result2)
                    {
                        // After a NO_DEVICE result the lists are rebuilt from the control's
                        // current data before returning.
                        SetContent();
                    }
                    return;
                }

                // save dialog information
                Project.AUTO_REFRESH_DIALOG_DATA stData = new Project.AUTO_REFRESH_DIALOG_DATA();
                // The existing dialog data is loaded first, so only the two edited fields change
                // and the rest is written back as it was.
                m_CommandToolDlgControl.GetAutoRefreshDialogData(ref stData);
                stData.bEnblBuffPerDev = EnableBuffPerDev;
                stData.strUserDevice = UserDevice;

                m_CommandToolDlgControl.SetAutoRefreshDialogData(ref stData);

                // An OK result makes FormClosing skip the cancel prompt.
                DialogResult = DialogResult.OK;
                Close();

            }
        }

        /// <summary>
        /// Process in the case of the LostFocus was lost.
        /// </summary>
        /// <param name="sender">given object</param>
        /// <param name="e">given data</param>
        private void m_tbLstOutput_LostFocus(object sender, EventArgs e)
        {
            // The edit is committed when the hit subitem's Name differs from the editor's name.
            if (!m_hitInfo.SubItem.Name.Equals(m_tbLstOutput.Name))
            {

                // device check
                string strDev = m_tbLstOutput.Text;
                string strKeyDisp = m_hitInfo.Item.Name;
                // The control receives the edited text by reference and may rewrite it. 0
                // identifies the output side here, and the input handler passes 1.
                m_CommandToolDlgControl.OnBufferDeviceChanged(strKeyDisp, 0, ref strDev);
                // Rebuilds the list so that row colours, editability and the OK state reflect the
                // new device.
                SetContent();

                m_hitInfo.SubItem.Text = strDev;

                // Marks the dialog as edited so that cancelling asks for confirmation.
                m_CommandToolDlgControl.SetDialogEditingStatus(true);
            }
            m_tbLstOutput.Hide();
        }

        /// <summary>
        /// Process in the case of the LostFocus was lost.
        /// </summary>
        /// <param name="sender">given object</param>
        /// <param name="e">given data</param>
        private void m_tbLstInput_LostFocus(object sender, EventArgs e)
        {
            // Mirror of the output editor's Leave handler for the input list.
            if (!m_hitInfo.SubItem.Name.Equals(m_tbLstInput.Name))
            {
                // device check
                string strDev = m_tbLstInput.Text;
                string strKeyDisp = m_hitInfo.Item.Name;
                // 1 identifies the input side to the control.
                m_CommandToolDlgControl.OnBufferDeviceChanged(strKeyDisp, 1, ref strDev);
                SetContent();

                m_hitInfo.SubItem.Text = strDev;

                m_CommandToolDlgControl.SetDialogEditingStatus(true);
            }
            m_tbLstInput.Hide();
        }

        /// <summary>
        /// Enter only hides the editor; the resulting loss of focus raises Leave, and the Leave
        /// handler does the commit.
        /// </summary>
        private void m_tbLstOutput_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
            {
                m_tbLstOutput.Hide();
            }
        }

        /// <summary>
        /// Same Enter behaviour for the input editor.
        /// </summary>
        private void m_tbLstInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
            {
                m_tbLstInput.Hide();
            }
        }

        private void m_lstVOutputDev_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The hit test is stored so that the Leave and ESC handlers know which cell the editor
            // belongs to.
            m_hitInfo = m_lstVOutputDev.HitTest(e.X, e.Y);

            // Editing needs per-buffer mode, a hit row that the control marks editable, and a
            // click on subitem index 1, the start-device column; clicks on the name or end columns
            // open nothing.
            if (m_boBuffPerDevEnabled &&
                m_hitInfo.Item != null &&
                m_CommandToolDlgControl.GetBufferDeviceEditable(((ListViewItem)m_hitInfo.Item).Name) &&
                (1 == m_hitInfo.Item.SubItems.IndexOf(m_hitInfo.SubItem)))
            {
                // The editor is a child of the list view, so the cell bounds can be used directly
                // as its position.
                m_tbLstOutput.Bounds = m_hitInfo.SubItem.Bounds;
                m_tbLstOutput.Text = m_hitInfo.SubItem.Text;
                m_tbLstOutput.SelectAll();
                m_tbLstOutput.Show();
                m_tbLstOutput.Focus();
            }
        }

        private void m_lstVInputDev_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same hit-test storage as the output list.
            m_hitInfo = m_lstVInputDev.HitTest(e.X, e.Y);

            // The same four conditions gate editing on the input list.
            if (m_boBuffPerDevEnabled &&
                m_hitInfo.Item != null &&
                m_CommandToolDlgControl.GetBufferDeviceEditable(((ListViewItem)m_hitInfo.Item).Name) &&
                (1 == m_hitInfo.Item.SubItems.IndexOf(m_hitInfo.SubItem)))
            {
                // Placed over the cell and preselected, so typing replaces the old device.
                m_tbLstInput.Bounds = m_hitInfo.SubItem.Bounds;
                m_tbLstInput.Text = m_hitInfo.SubItem.Text;
                m_tbLstInput.SelectAll();
                m_tbLstInput.Show();
                m_tbLstInput.Focus();
            }
        }

        private void m_ckbBufPerDev_CheckedChanged(object sender, EventArgs e)
        {
            // The handler also runs when the EnableBuffPerDev setter changes Checked, so it must
            // tolerate being reached during Initialize.
            CheckBox chkBuffPerDev = sender as CheckBox;
            if (chkBuffPerDev != null)
            {
                m_boBuffPerDevEnabled = chkBuffPerDev.Checked;

                // The single CPU device box is usable only when per-buffer mode is off.
                m_tbCPUDev.Enabled = !m_boBuffPerDevEnabled;

                m_CommandToolDlgControl.EnblBuffPerDevCheckedChanged(chkBuffPerDev.Checked);

                if (m_boBuffPerDevEnabled)
                {
                    // On entering per-buffer mode, the current device is stashed in the control
                    // and the box is cleared. Clearing raises TextChanged, so the buffers are
                    // updated with an empty device.
                    m_CommandToolDlgControl.SetBackupUserDevice(UserDevice);
                    UserDevice = "";
                }
                else
                {
                    // On leaving per-buffer mode, the stashed device is restored and the stash is
                    // cleared.
                    UserDevice = m_CommandToolDlgControl.GetBackupUserDevice();
                    m_CommandToolDlgControl.ClearBackupUserDevice();
                    // Restoring an empty device into the already empty box raises no TextChanged,
                    // so the buffers are updated explicitly here.
                    if (string.Empty == UserDevice)
                    {
                        m_CommandToolDlgControl.UpdateAutoRefreshBuffers(string.Empty);
                    }
                }
                // Rebuilds the lists because the mode change can alter every buffer's devices and
                // editability.
                SetContent();

                m_CommandToolDlgControl.SetDialogEditingStatus(true);
            }
        }

        private void m_tbCPUDev_TextChanged(object sender, EventArgs e)
        {
            // Runs on every change to the box, including each keystroke and programmatic
            // assignment. The text is already upper case because of the box's CharacterCasing.
            string strUserDevice = m_tbCPUDev.Text;
            m_CommandToolDlgControl.UpdateAutoRefreshBuffers(strUserDevice);
            // Writes the field rather than the property to avoid reassigning the box's text from
            // inside its own TextChanged handler.
            m_strUserDevice = strUserDevice;
            SetContent();
            
            m_CommandToolDlgControl.SetDialogEditingStatus(true);
        }

        private void CipSafetyDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt applies only to Cancel results, which are set by the Cancel button and by
            // ESC; an OK close passes straight through.
            if (DialogResult.Cancel == DialogResult)
            {
                // An in-place editor that still has focus counts as an unsaved edit even before
                // its Leave handler has committed it.
                if (m_CommandToolDlgControl.GetDialogEditingStatus() || m_tbLstInput.Focused || m_tbLstOutput.Focused)
                {
                    DialogResult result = DialogResult.Yes;

                    // No is the default button, so pressing Enter keeps the dialog open.
                    result = System.Windows.Forms.MessageBox.Show(m_CommandToolDlgControl.GetString(GXW3StringID.ID_CONTROLLER_STANDARD_DIALOG_SAFETY_FUNCTION_MSG_CANCEL),
                                     m_CommandToolDlgControl.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                     MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                    // Any answer other than Yes cancels the close.
                    if (DialogResult.Yes != result)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Finalization runs only after a close actually happens, never when FormClosing cancels
        /// it.
        /// </summary>
        private void CipSafetyDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            FinalizeCipSafetyDlg();

        }

        #endregion

        #region private methods

        /// <summary>
        /// Get Display Refresh Buffer Name As String
        /// </summary>
        /// <param name="defAdjust">ref kind</param>
        private string GetDispBufferName(AUTO_REFRESH_BUFFER_KIND_ADJUST defAdjust)
        {
            // Maps the six known buffer kinds to localized names; any other kind falls through and
            // returns an empty string.
            string strDispBufName = "";
            switch (defAdjust)
            {
                case AUTO_REFRESH_BUFFER_KIND_ADJUST.OUT_SCPU:
                    strDispBufName = m_CommandToolDlgControl.GetString(GXW3StringID.ID_CONTROLLER_STANDARD_DIALOG_SAFETY_FUNCTION_BUFFER_OUT_SCPU);
                    break;
                case AUTO_REFRESH_BUFFER_KIND_ADJUST.IN_SCPU:
                    strDispBufName = m_CommandToolDlgControl.GetString(GXW3StringID.ID_CONTROLLER_STANDARD_DIALOG_SAFETY_FUNCTION_BUFFER_IN_SCPU);
                    break;
                case AUTO_REFRESH_BUFFER_KIND_ADJUST.OUT_SCPU_BUS:
                    strDispBufName = m_CommandToolDlgControl.GetString(GXW3StringID.ID_CONTROLLER_STANDARD_DIALOG_SAFETY_FUNCTION_BUFFER_OUT_SCPU_BUS);
                    break;
                case AUTO_REFRESH_BUFFER_KIND_ADJUST.IN_SCPU_BUS:
                    strDispBufName = m_CommandToolDlgControl.GetString(GXW3StringID.ID_CONTROLLER_STANDARD_DIALOG_SAFETY_FUNCTION_BUFFER_IN_SCPU_BUS);
                    break;
                case AUTO_REFRESH_BUFFER_KIND_ADJUST.OUT_CC_LINK_IE_FIELD:
                    strDispBufName = m_CommandToolDlgControl.GetString(GXW3StringID.ID_CONTROLLER_STANDARD_DIALOG_SAFETY_FUNCTION_BUFFER_OUT_CC_LINK_IE_FIELD);
                    break;
                case AUTO_REFRESH_BUFFER_KIND_ADJUST.IN_CC_LINK_IE_FIELD:
                    strDispBufName = m_CommandToolDlgControl.GetString(GXW3StringID.ID_CONTROLLER_STANDARD_DIALOG_SAFETY_FUNCTION_BUFFER_IN_CC_LINK_IE_FIELD);
                    break;
            };
            return strDispBufName;
        }

        /// <summary>
        /// Resize listview column width
        /// </summary>
        private void ResizeListView()
        {
            // The first column is sized to its content because buffer names vary in length. The
            // device columns are sized to their headers.
            for (int iInputCol = 0; iInputCol < this.m_lstVInputDev.Columns.Count; iInputCol++)
            {
                if (iInputCol == 0) //buffer name
                {
                    m_lstVInputDev.AutoResizeColumn(iInputCol, ColumnHeaderAutoResizeStyle.ColumnContent);
                }
                else
                {
                    m_lstVInputDev.AutoResizeColumn(iInputCol, ColumnHeaderAutoResizeStyle.HeaderSize);
                }
            }
            // The same sizing rule is applied to the output list.
            for (int iOutputCol = 0; iOutputCol < this.m_lstVOutputDev.Columns.Count; iOutputCol++)
            {
                if (iOutputCol == 0) //buffer name
                {
                    m_lstVOutputDev.AutoResizeColumn(iOutputCol, ColumnHeaderAutoResizeStyle.ColumnContent);
                }
                else
                {
                    m_lstVOutputDev.AutoResizeColumn(iOutputCol, ColumnHeaderAutoResizeStyle.HeaderSize);
                }
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container when disposing, then lets Form dispose the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tbCPUDev = new System.Windows.Forms.TextBox();
            this.m_label1 = new System.Windows.Forms.Label();
            this.m_ckbBufPerDev = new System.Windows.Forms.CheckBox();
            this.m_tabControl1 = new System.Windows.Forms.TabControl();
            this.m_tabPage1 = new System.Windows.Forms.TabPage();
            this.m_lstVOutputDev = new System.Windows.Forms.ListView();
            this.m_columnBuffer_OUT = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.m_columnStartAddr_OUT = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.m_columnEndAddr_OUT = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.m_tbLstOutput = new System.Windows.Forms.TextBox();
            this.m_tabPage2 = new System.Windows.Forms.TabPage();
            this.m_lstVInputDev = new System.Windows.Forms.ListView();
            this.m_columnBuffer_IN = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.m_columnStartAddr_IN = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.m_columnEndAddr_IN = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.m_tbLstInput = new System.Windows.Forms.TextBox();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_tabControl1.SuspendLayout();
            this.m_tabPage1.SuspendLayout();
            this.m_lstVOutputDev.SuspendLayout();
            this.m_tabPage2.SuspendLayout();
            this.m_lstVInputDev.SuspendLayout();
            this.m_tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tbCPUDev
            // 
            this.m_tbCPUDev.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_tbCPUDev.Location = new System.Drawing.Point(124, 3);
            this.m_tbCPUDev.Name = "m_tbCPUDev";
            this.m_tbCPUDev.Size = new System.Drawing.Size(101, 19);
            this.m_tbCPUDev.TabIndex = 1;
            this.m_tbCPUDev.WordWrap = false;
            this.m_tbCPUDev.CharacterCasing = CharacterCasing.Upper;
            this.m_tbCPUDev.TextChanged += new System.EventHandler(this.m_tbCPUDev_TextChanged);
            // 
            // m_label1
            // 
            this.m_label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_label1.Location = new System.Drawing.Point(3, 0);
            this.m_label1.Name = "m_label1";
            this.m_label1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.m_label1.Size = new System.Drawing.Size(115, 17);
            this.m_label1.TabIndex = 0;
            // 
            // m_ckbBufPerDev
            // 
            this.m_ckbBufPerDev.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_ckbBufPerDev.Location = new System.Drawing.Point(231, 3);
            this.m_ckbBufPerDev.Name = "m_ckbBufPerDev";
            this.m_ckbBufPerDev.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.m_ckbBufPerDev.Size = new System.Drawing.Size(240, 23);
            this.m_ckbBufPerDev.TabIndex = 2;
            this.m_ckbBufPerDev.UseVisualStyleBackColor = true;
            this.m_ckbBufPerDev.CheckedChanged += new System.EventHandler(this.m_ckbBufPerDev_CheckedChanged);
            // 
            // m_tabControl1
            // 
            this.m_tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_tabControl1.Controls.Add(this.m_tabPage1);
            this.m_tabControl1.Controls.Add(this.m_tabPage2);
            this.m_tabControl1.Location = new System.Drawing.Point(10, 45);
            this.m_tabControl1.Name = "m_tabControl1";
            this.m_tabControl1.SelectedIndex = 0;
            this.m_tabControl1.Size = new System.Drawing.Size(514, 190);
            this.m_tabControl1.TabIndex = 3;
            // 
            // m_tabPage1
            // 
            this.m_tabPage1.Controls.Add(this.m_lstVOutputDev);
            this.m_tabPage1.Location = new System.Drawing.Point(4, 22);
            this.m_tabPage1.Name = "m_tabPage1";
            this.m_tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPage1.Size = new System.Drawing.Size(506, 164);
            this.m_tabPage1.TabIndex = 4;
            this.m_tabPage1.UseVisualStyleBackColor = true;
            // 
            // m_lstVOutputDev
            // 
            this.m_lstVOutputDev.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_lstVOutputDev.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_columnBuffer_OUT,
            this.m_columnStartAddr_OUT,
            this.m_columnEndAddr_OUT});
            this.m_lstVOutputDev.Controls.Add(this.m_tbLstOutput);
            this.m_lstVOutputDev.FullRowSelect = true;
            this.m_lstVOutputDev.Location = new System.Drawing.Point(7, 4);
            this.m_lstVOutputDev.Name = "m_lstVOutputDev";
            this.m_lstVOutputDev.Size = new System.Drawing.Size(496, 157);
            this.m_lstVOutputDev.Sorting = System.Windows.Forms.SortOrder.None;
            this.m_lstVOutputDev.TabIndex = 5;
            this.m_lstVOutputDev.UseCompatibleStateImageBehavior = false;
            this.m_lstVOutputDev.View = System.Windows.Forms.View.Details;
            this.m_lstVOutputDev.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_lstVOutputDev_MouseDoubleClick);
            // 
            // m_columnBuffer_OUT
            // 
            this.m_columnBuffer_OUT.Width = 200;
            // 
            // m_columnStartAddr_OUT
            // 
            this.m_columnStartAddr_OUT.Width = 120;
            // 
            // m_columnEndAddr_OUT
            // 
            this.m_columnEndAddr_OUT.Width = 120;
            // 
            // m_tbLstOutput
            // 
            this.m_tbLstOutput.Location = new System.Drawing.Point(52, 73);
            this.m_tbLstOutput.Name = "m_tbLstOutput";
            this.m_tbLstOutput.Size = new System.Drawing.Size(111, 19);
            this.m_tbLstOutput.TabIndex = 6;
            this.m_tbLstOutput.TabStop = false;
            this.m_tbLstOutput.Visible = false;
            this.m_tbLstOutput.WordWrap = false;
            this.m_tbLstOutput.CharacterCasing = CharacterCasing.Upper;
            this.m_tbLstOutput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbLstOutput_KeyPress);
            this.m_tbLstOutput.Leave += new System.EventHandler(this.m_tbLstOutput_LostFocus);
            // 
            // m_tabPage2
            // 
            this.m_tabPage2.Controls.Add(this.m_lstVInputDev);
            this.m_tabPage2.Location = new System.Drawing.Point(4, 22);
            this.m_tabPage2.Name = "m_tabPage2";
            this.m_tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPage2.Size = new System.Drawing.Size(506, 164);
            this.m_tabPage2.TabIndex = 7;
            this.m_tabPage2.UseVisualStyleBackColor = true;
            // 
            // m_lstVInputDev
            // 
            this.m_lstVInputDev.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_lstVInputDev.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_columnBuffer_IN,
            this.m_columnStartAddr_IN,
            this.m_columnEndAddr_IN});
            this.m_lstVInputDev.Controls.Add(this.m_tbLstInput);
            this.m_lstVInputDev.FullRowSelect = true;
            this.m_lstVInputDev.Location = new System.Drawing.Point(7, 4);
            this.m_lstVInputDev.Name = "m_lstVInputDev";
            this.m_lstVInputDev.Size = new System.Drawing.Size(496, 157);
            this.m_lstVInputDev.Sorting = System.Windows.Forms.SortOrder.None;
            this.m_lstVInputDev.TabIndex = 8;
            this.m_lstVInputDev.UseCompatibleStateImageBehavior = false;
            this.m_lstVInputDev.View = System.Windows.Forms.View.Details;
            this.m_lstVInputDev.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_lstVInputDev_MouseDoubleClick);
            // 
            // m_columnBuffer_IN
            // 
            this.m_columnBuffer_IN.Width = 200;
            // 
            // m_columnStartAddr_IN
            // 
            this.m_columnStartAddr_IN.Width = 120;
            // 
            // m_columnEndAddr_IN
            // 
            this.m_columnEndAddr_IN.Width = 120;
            // 
            // m_tbLstInput
            // 
            this.m_tbLstInput.Location = new System.Drawing.Point(164, 88);
            this.m_tbLstInput.Name = "m_tbLstInput";
            this.m_tbLstInput.Size = new System.Drawing.Size(103, 19);
            this.m_tbLstInput.TabIndex = 9;
            this.m_tbLstInput.TabStop = false;
            this.m_tbLstInput.Visible = false;
            this.m_tbLstInput.WordWrap = false;
            this.m_tbLstInput.CharacterCasing = CharacterCasing.Upper;
            this.m_tbLstInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbLstInput_KeyPress);
            this.m_tbLstInput.Leave += new System.EventHandler(this.m_tbLstInput_LostFocus);
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOK.Location = new System.Drawing.Point(363, 243);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(80, 23);
            this.m_btnOK.TabIndex = 11;
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.Location = new System.Drawing.Point(449, 243);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 12;
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_tableLayoutPanel1
            // 
            this.m_tableLayoutPanel1.AutoSize = true;
            this.m_tableLayoutPanel1.ColumnCount = 4;
            this.m_tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tableLayoutPanel1.Controls.Add(this.m_label1, 0, 0);
            this.m_tableLayoutPanel1.Controls.Add(this.m_tbCPUDev, 1, 0);
            this.m_tableLayoutPanel1.Controls.Add(this.m_ckbBufPerDev, 2, 0);
            this.m_tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.m_tableLayoutPanel1.Name = "m_tableLayoutPanel1";
            this.m_tableLayoutPanel1.RowCount = 1;
            this.m_tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tableLayoutPanel1.Size = new System.Drawing.Size(482, 30);
            this.m_tableLayoutPanel1.TabIndex = 0;
            // 
            // CipSafetyDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(536, 279);
            this.MinimumSize = this.Size;
            this.Controls.Add(this.m_tableLayoutPanel1);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CipSafetyDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CipSafetyDlg_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CipSafetyDlg_FormClosed);
            this.KeyPreview = true;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            this.m_tabControl1.ResumeLayout(false);
            this.m_tabPage1.ResumeLayout(false);
            this.m_lstVOutputDev.ResumeLayout(false);
            this.m_lstVOutputDev.PerformLayout();
            this.m_tabPage2.ResumeLayout(false);
            this.m_lstVInputDev.ResumeLayout(false);
            this.m_lstVInputDev.PerformLayout();
            this.m_tableLayoutPanel1.ResumeLayout(false);
            this.m_tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

      

        #endregion

        #endregion
    }
}
