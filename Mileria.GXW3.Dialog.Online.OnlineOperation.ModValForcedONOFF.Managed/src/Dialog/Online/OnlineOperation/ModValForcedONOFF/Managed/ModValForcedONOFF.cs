/*
 * Shows and edits the forced ON/OFF registrations, up to 32 entries, through the
 * ModValForcedONOFFControl handed to Initialize. Initialize stores that controller, sets the
 * localized texts, fills the device combo from the controller's history and reads the
 * registrations into a 16-row grid whose left and right halves each hold 16 entries. Register and
 * release buttons, grid double-clicks and the Delete key all call the controller and, on success,
 * rebuild both the combo and the grid. Closing and deactivation post a message to the process main
 * window, and WndProc drops mouse input while the system monitor reports the main frame disabled.
 * Initialize must run before any handler, because every handler uses the stored controller.
 */
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ModValForcedONOFF.Managed
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Text;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
    using Mileria.GXW3.ServiceBus.Managed;
    using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
    using Mileria.GXW3.Standard.Managed.Globalization;

    /// <summary>
    /// Forced ON/OFF registration dialog
    /// </summary>
    public partial class ModValForcedONOFF : Form
    {
        // Message posted to the main window when this dialog closes or is deactivated
        private const uint PSM_FORCEONOFFWINCLOSE = 0x850C;

        // Window messages filtered while the main frame is disabled
        private const int WM_MOUSEACTIVATE = 0x0021;
        private const int WM_NCMOUSEMOVE = 0x00A0;
        private const int WM_NCLBUTTONDOWN = 0x00A1;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONUP = 0x0202;
        /// <summary>
        /// Returned from WndProc to refuse mouse activation; every listed message takes this path
        /// whenever the main frame is disabled.
        /// </summary>
        private const int MA_NOACTIVATEANDEAT = 4;

        /// <summary>
        /// Constructor
        /// </summary>
        public ModValForcedONOFF()
        {
            // Must run first, because the grid columns it creates are the ones the row loop below
            // fills.
            InitializeComponent();

            // Enable double buffering on the grid
            typeof(DataGridView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(m_RegStatusDGV, true, null);

            // Create the rows of the list
            for (int nRow = 0; nRow < REGSTATUSLIST_MAX / 2; nRow++)
            {
                // Adds 16 rows (REGSTATUSLIST_MAX / 2). UpdateRegStatusList writes Rows[0] to
                // Rows[15] and freezes Rows[15], so the count must not shrink.
                m_RegStatusDGV.Rows.Add();
            }
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~ModValForcedONOFF()
        {
        }

        /// <summary>
        /// Clears the device counts when no forced ON/OFF is registered
        /// </summary>
        /// <param name="usStatus">Forced ON/OFF status</param>
        /// <param name="usDeviceXSize">Number of registered X devices</param>
        /// <param name="usDeviceYSize">Number of registered Y devices</param>
        private void ChkForcedOnOffStatus(ushort usStatus, ref ushort usDeviceXSize, ref ushort usDeviceYSize)
        {
            // Nothing registered
            if (NOT_FORCED_ONOFF == usStatus)
            {
                // Both counts are passed by ref, so a zero status empties the caller's counts and
                // UpdateRegStatusList then labels no entry at all.
                usDeviceXSize = 0;
                usDeviceYSize = 0;
            }
        }

        /// <summary>
        /// Initializes the dialog texts and lists
        /// </summary>
        public bool Initialize(ModValForcedONOFFControl CModValForcedONOFFCtrl)
        {
            // Every other method reads this field, so the dialog cannot be used before this
            // assignment runs.
            m_ModValForcedONOFFControl = CModValForcedONOFFCtrl;

            // Title suffix for a duplex CPU
            m_ModValForcedONOFFControl.ClearDuplexCpuTitel();

            // Here the flag passed is false, while the register and release handlers pass true.
            // The returned suffix is appended to the window title.
            bool bIsDuplexCpu = false;
            string strRetDuplexCpuTitle = "";
            m_ModValForcedONOFFControl.GetDuplexCpuTitel(bIsDuplexCpu, ref strRetDuplexCpuTitle) ;
          
            // Window title
            this.Text = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_TITLE) + strRetDuplexCpuTitle;
            // Device input and registration buttons
            m_DeviceLabel.Text = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_DEVICE);
            m_ForcedOnBtn.Text = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_FORCEDON_BTN);
            m_ForcedOffBtn.Text = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_FORCEDOFF_BTN);
            m_ReleaseBtn.Text = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_RELEASE_BTN);
            // Column headers
            m_LeftNoColumn.HeaderText = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_NO_COL);
            m_LeftDeviceNameColumn.HeaderText = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_DEVICE_COL);
            m_LeftONOFFColumn.HeaderText = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_ONOFF_COL);
            m_RightNoColumn.HeaderText = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_NO_COL);
            m_RightDeviceNameColumn.HeaderText = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_DEVICE_COL);
            m_RightONOFFColumn.HeaderText = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_ONOFF_COL);
            // Bottom buttons
            m_ReadOutBtn.Text = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_READOUT_BTN);
            m_ReleaseAllBtn.Text = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_RELEASEALL_BTN);
            m_CloseBtn.Text = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_CLOSE_BTN);

            // Fill the device history into the combo box
            UpdateDeviceComboBox();
            // Show the current registrations
            return UpdateRegStatusList();
        }

        /// <summary>
        /// Form closing event
        /// </summary>
        private void ModValForcedONOFFClosing(object sender, FormClosingEventArgs e)
        {
            // Lets the controller act before the main window is notified.
            m_ModValForcedONOFFControl.BeforeClose();

            // Notify the main window
            bool bPost;
            // wParam carries this dialog's window handle, so the main window can tell which dialog
            // sent the notice. The PostMessage result is not checked.
            bPost = PostMessage(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle,
                PSM_FORCEONOFFWINCLOSE, this.Handle, 0);
        }

        private void ModValForcedONOFF_DeActivated(object sender, EventArgs e)
        {
            // Notify the main window
            bool bPost;
            // Posts the same message as closing does, so the main window is notified each time
            // focus leaves the dialog as well as on close.
            bPost = PostMessage(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle,
                PSM_FORCEONOFFWINCLOSE, this.Handle, 0);
        }

        /// <summary>
        /// Form closed event
        /// </summary>
        private void ModValForcedONOFFClosed(object sender, FormClosedEventArgs e)
        {
            // The grid's layout is suspended before its rows are cleared.
            if (null != m_RegStatusDGV)
            {
                m_RegStatusDGV.SuspendLayout();
            }

            // DataGridView
            if (null != m_RegStatusDGV)
            {
                // Once both fields are set to null, no method that touches the grid or the combo
                // can run again on this form.
                m_RegStatusDGV.Rows.Clear();
                m_RegStatusDGV = null;
            }

            // Combo box
            if (null != m_DeviceCombo)
            {
                m_DeviceCombo.Items.Clear();
                m_DeviceCombo = null;
            }

            // Dispose unhooks every designer event handler and then disposes the components.
            Dispose(true);
        }

        /// <summary>
        /// Updates the device combo box from the history
        /// </summary>
        public void UpdateDeviceComboBox()
        {
            // Clear the text
            m_DeviceCombo.Text = String.Empty;

            // Get the history list
            List<string> strHistoryList = new List<string>();
            // The empty list created above is replaced by the controller's list. The order of the
            // combo items follows that list.
            strHistoryList = m_ModValForcedONOFFControl.GetHistoryList();

            // Clear the items
            m_DeviceCombo.Items.Clear();

            // Fill the drop-down list
            foreach (string devicename in strHistoryList)
            {
                m_DeviceCombo.Items.Add(devicename);
            }
        }

        /// <summary>
        /// Reads the current registrations and shows them in the list
        /// </summary>
        public bool UpdateRegStatusList()
        {     
            // The out values from ReadOutRegStatusList fill these. usDeviceData holds one word per
            // registered device: bit 15 is the ON/OFF flag and the lower 15 bits are the device
            // number.
            ushort usStatus=0;
            ushort usDeviceXSize=0;
            ushort usDeviceYSize=0;
            ushort[] usDeviceData=null;
            // Used only to ask which radix the X device uses, which decides octal or hex display
            // for every entry.
            CDeviceAnalyzerProxy Adapter = new CDeviceAnalyzerProxy();

            // Read the current registrations
            if (m_ModValForcedONOFFControl.ReadOutRegStatusList(out usStatus, out usDeviceXSize, out usDeviceYSize, out usDeviceData))
            {
                // The first two lists gather entries 0 to 15 for the left half, and the last two
                // gather entries 16 to 31 for the right half. Each list always ends up with 16
                // items, since every loop pass adds one string, even when it is empty.
                List<string> deviceName = new List<string>();
                List<string> onoff = new List<string>();
                List<string> deviceName2 = new List<string>();
                List<string> onoff2 = new List<string>();


                // Called before the loop, so a zero status makes every entry blank.
                ChkForcedOnOffStatus(usStatus, ref usDeviceXSize, ref usDeviceYSize);

                // The X entries come first and the Y entries follow them. With usDeviceXSize = 2
                // and usDeviceYSize = 1, entries 0 and 1 get the X prefix, entry 2 gets the Y
                // prefix, and entries 3 to 31 stay empty.
                for (int i = 0; i < REGSTATUSLIST_MAX; i++) // 16 entries in each of two columns
                {
                    string tmpDeviceName = String.Empty;
                    string tmpDeviceSetStatus = String.Empty;

                    // X device
                    if (i < usDeviceXSize)
                    {
                        tmpDeviceName = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_DEVICE_X);
                    }
                    // Y device
                    else if (i >= usDeviceXSize && i < (usDeviceXSize + usDeviceYSize))
                    {
                        // Both range bounds are checked. Indexes at or past the X+Y total leave
                        // the name empty, so the entry is shown as a blank row.
                        tmpDeviceName = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_DEVICE_Y);
                    }

                    // Entry is registered
                    if (tmpDeviceName != String.Empty)
                    {

                        // Bit 15 set means forced ON. For example, 0x801A shows ON and 0x001A
                        // shows OFF.
                        if ((usDeviceData[i] & 0x8000) != 0)
                        {
                            // Forced ON
                            tmpDeviceSetStatus = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_ON);
                        }
                        else
                        {
                            // Forced OFF
                            tmpDeviceSetStatus = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_OFF);
                        }

                        // The flag bit is masked off in place, leaving the device number. For
                        // example, 0x801A becomes 0x001A, which is 26.
                        usDeviceData[i] = (ushort)(usDeviceData[i] & 0x7fff);

                        // The radix is taken from "X0" alone, so Y devices are formatted in the
                        // same radix as X devices.
                        if (RadixType.OCT == Adapter.GetRadixType("X0"))
                        {
                            // Octal display: the number 26 becomes "32", which is appended to the
                            // X or Y prefix.
                            tmpDeviceName += System.Convert.ToString(usDeviceData[i], 8).ToUpper(GXW3CultureInfo.CurrentCulture);
                        }
                        else
                        {
                            // Hex display: the number 26 becomes "1A". Convert.ToString always
                            // returns at least "0", so strTemp[0] always exists.
                            string strTemp = System.Convert.ToString(usDeviceData[i], 16).ToUpper(GXW3CultureInfo.CurrentCulture);
                            if (!Char.IsNumber(strTemp[0]))
                            {
                                // A leading 0 is added when the hex text begins with a letter. For
                                // example, 165 gives "A5", which becomes "0A5", while "1A" is left
                                // unchanged.
                                tmpDeviceName += "0";
                            }
                            tmpDeviceName += strTemp;
                        }
                    }

                    // Split into left and right columns
                    if (i < REGSTATUSLIST_MAX / 2)
                    {
                        // Entry i goes to the left half when i is below 16. Otherwise it goes to
                        // the right half, at position i - 16.
                        deviceName.Add(tmpDeviceName);
                        onoff.Add(tmpDeviceSetStatus);
                    }
                    else
                    {
                        deviceName2.Add(tmpDeviceName);
                        onoff2.Add(tmpDeviceSetStatus);
                    }
                }

                // Update the grid
                for (int tmpCount = 0; tmpCount < REGSTATUSLIST_MAX / 2; ++tmpCount)
                {
                    // Left side
                    m_RegStatusDGV.Rows[tmpCount].Cells[LEFT_NO_COL_NO].Value = String.Empty;
                    // Left entries are numbered 1 to 16.
                    m_RegStatusDGV.Rows[tmpCount].Cells[LEFT_NO_COL_NO].Value = tmpCount + 1;

                    m_RegStatusDGV.Rows[tmpCount].Cells[LEFT_DEVICE_COL_NO].Value = String.Empty; 
                    m_RegStatusDGV.Rows[tmpCount].Cells[LEFT_DEVICE_COL_NO].Value = deviceName[tmpCount];

                    m_RegStatusDGV.Rows[tmpCount].Cells[LEFT_ONOFF_COL_NO].Value = String.Empty;  
                    m_RegStatusDGV.Rows[tmpCount].Cells[LEFT_ONOFF_COL_NO].Value = onoff[tmpCount];

                    // Right side

                    m_RegStatusDGV.Rows[tmpCount].Cells[RIGHT_NO_COL_NO].Value = String.Empty;
                    // Right entries are numbered from RIGHT_START_DEVICE_NO. For example, row 0
                    // shows 17 and row 15 shows 32.
                    m_RegStatusDGV.Rows[tmpCount].Cells[RIGHT_NO_COL_NO].Value = 
                        tmpCount + RIGHT_START_DEVICE_NO;

                    m_RegStatusDGV.Rows[tmpCount].Cells[RIGHT_DEVICE_COL_NO].Value = String.Empty;
                    // Each grid row shows left entry tmpCount and right entry tmpCount + 16.
                    m_RegStatusDGV.Rows[tmpCount].Cells[RIGHT_DEVICE_COL_NO].Value = deviceName2[tmpCount];

                    m_RegStatusDGV.Rows[tmpCount].Cells[RIGHT_ONOFF_COL_NO].Value = String.Empty; 
                    m_RegStatusDGV.Rows[tmpCount].Cells[RIGHT_ONOFF_COL_NO].Value = onoff2[tmpCount];
                }
                // Freeze columns
                m_RegStatusDGV.Columns[5].Frozen = true;
                // Freeze rows
                m_RegStatusDGV.Rows[15].Frozen = true;
                // Returns true after a successful read, even when nothing is registered.
                return true;
            }
            else
            {
                // When the read fails, the grid keeps its previous contents and callers skip the
                // title refresh.
                return false;
            }
        }

        //---------------------------------------------
        // Button handlers
        //---------------------------------------------

        /// <summary>
        /// Close button click
        /// </summary>
        private void OnCloseBtnClicked(object sender, EventArgs e)
        {
            // Closing raises FormClosing and then FormClosed, which notify the controller and the
            // main window and dispose the form.
            Close();
        }

        /// <summary>
        /// Forced ON registration button click
        /// </summary>
        private void OnForcedOnBtnClicked(object sender, EventArgs e)
        {
            // The combo's typed text is sent to the controller as it stands. Any checks on the
            // name happen inside RegistDevice.
            string strDeviceName = String.Empty;

            // Device name from the combo box
            strDeviceName = m_DeviceCombo.Text;

            // Register forced ON
            bool bRegist = m_ModValForcedONOFFControl.RegistDevice(strDeviceName, true);
            // Focus goes back to the combo whatever the result, so the user can correct or retype
            // the name.
            m_DeviceCombo.Focus();
            if (true == bRegist)
            {
                // Refresh
                UpdateDeviceComboBox();
                // The combo is rebuilt first, which clears its typed text and reloads the history,
                // and then the grid is re-read from the controller.
                UpdateRegStatusList();
                // These handlers pass true to GetDuplexCpuTitel, while Initialize and the read
                // button pass false.
                bool bIsDuplexCpu = true;
                string strRetDuplexCpuTitle = "";
                m_ModValForcedONOFFControl.GetDuplexCpuTitel(bIsDuplexCpu, ref strRetDuplexCpuTitle);
                // Update the window title
                this.Text = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_TITLE) + strRetDuplexCpuTitle;
            }
            else
            {
                // After a failure the rejected text stays in the combo, fully selected, so the
                // next keystroke replaces it.
                m_DeviceCombo.SelectAll();
            }
            // Focus goes to the form last, after the combo got it above.
            this.Focus();
        }

        /// <summary>
        /// Forced OFF registration button click
        /// </summary>
        private void OnForcedOffBtnClicked(object sender, EventArgs e)
        {
            string strDeviceName = String.Empty;

            // Device name from the combo box
            strDeviceName = m_DeviceCombo.Text;
            
            // The same flow as the ON handler, with false as the mode.
            bool bRegist =  m_ModValForcedONOFFControl.RegistDevice(strDeviceName, false);
            m_DeviceCombo.Focus();
            if (true == bRegist)
            {
                // Refresh
                UpdateDeviceComboBox();
                UpdateRegStatusList();
                bool bIsDuplexCpu = true;
                string strRetDuplexCpuTitle = "";
                m_ModValForcedONOFFControl.GetDuplexCpuTitel(bIsDuplexCpu, ref strRetDuplexCpuTitle);
                // Update the window title
                this.Text = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_TITLE) + strRetDuplexCpuTitle;
            }
            else
            {
                m_DeviceCombo.SelectAll();
            }
            this.Focus();
        }

        /// <summary>
        /// Release registration button click
        /// </summary>
        private void OnReleaseBtnClicked(object sender, EventArgs e)
        {
            string strDeviceName = String.Empty;

            // Device name from the combo box
            strDeviceName = m_DeviceCombo.Text;

            // Releases the device typed in the combo. On success the same refresh and title update
            // run as after registering.
            bool bRegist = m_ModValForcedONOFFControl.ReleaseDevice(strDeviceName);
            m_DeviceCombo.Focus();
            if (true == bRegist)
            {
                // Refresh
                UpdateDeviceComboBox();
                UpdateRegStatusList();
                bool bIsDuplexCpu = true;
                string strRetDuplexCpuTitle = "";
                m_ModValForcedONOFFControl.GetDuplexCpuTitel(bIsDuplexCpu, ref strRetDuplexCpuTitle);
                // Update the window title
                this.Text = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_TITLE) + strRetDuplexCpuTitle;
            }
            else
            {
                m_DeviceCombo.SelectAll();
            }
            this.Focus();
        }


        /// <summary>
        /// Read registration status button click
        /// </summary>
        private void OnReadOutBtnClicked(object sender, EventArgs e)
        {
            // Refresh
            if (true == UpdateRegStatusList())
            {
                // Reads the registrations without changing them. The title is only refreshed when
                // the read succeeds.
                bool bIsDuplexCpu = false;
                string strRetDuplexCpuTitle = "";
                m_ModValForcedONOFFControl.GetDuplexCpuTitel(bIsDuplexCpu, ref strRetDuplexCpuTitle);
                // Update the window title
                this.Text = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_TITLE) + strRetDuplexCpuTitle;
            }
            this.Focus();
        }


        /// <summary>
        /// Release all registrations button click
        /// </summary>
        private void OnReleaseAllBtnClicked(object sender, EventArgs e)
        {
            // No device name is needed. The combo is not rebuilt here, so its typed text and
            // history stay as they were.
            if (true == m_ModValForcedONOFFControl.ReleaseAllDevice())
            {
                UpdateRegStatusList();
                bool bIsDuplexCpu = true;
                string strRetDuplexCpuTitle = "";
                m_ModValForcedONOFFControl.GetDuplexCpuTitel(bIsDuplexCpu, ref strRetDuplexCpuTitle);
                // Update the window title
                this.Text = m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_TITLE) + strRetDuplexCpuTitle;
            }
            this.Focus();
        }

        /// <summary>
        /// Cell double click in the registration list
        /// </summary>
        private void OnRegListDblClicked(object sender, DataGridViewCellEventArgs e)
        {
            // Event indexes are -1 for header cells, so a header double-click fails the row check
            // below and is ignored.
            int nColumnIndex = e.ColumnIndex;
            int nRowIndex = e.RowIndex;
            // Outside the list
            if (LEFT_NO_COL_NO > nColumnIndex || RIGHT_ONOFF_COL_NO < nColumnIndex ||
                COL_HEADER_ROW_NO > nRowIndex || (REGSTATUSLIST_MAX >> 1) - 1 < nRowIndex)
            {
                return;
            }

            // Empty entries hold String.Empty, so a double-click on them falls through without any
            // action.
            string strTarget = m_RegStatusDGV.Rows[nRowIndex].Cells[nColumnIndex].Value.ToString();

            if (String.Empty != strTarget)
            {
                // Device column: copy the device name into the combo box
                if (LEFT_DEVICE_COL_NO == nColumnIndex || RIGHT_DEVICE_COL_NO == nColumnIndex)
                {
                    // A device-cell double-click only copies the name into the combo and registers
                    // nothing.
                    m_DeviceCombo.Text = strTarget;
                }
                // ON/OFF column: toggle the registration
                else if (LEFT_ONOFF_COL_NO == nColumnIndex || RIGHT_ONOFF_COL_NO == nColumnIndex)
                {
                    // Device name from the neighbouring cell
                    string strTargetTmp = m_RegStatusDGV.Rows[nRowIndex].Cells[nColumnIndex - 1].Value.ToString();
                    // This toggles the entry. A cell showing the ON string yields false, so the
                    // device is re-registered as OFF; any other text yields true, so it becomes
                    // ON.
                    bool bOnOffMode = (strTarget == m_ModValForcedONOFFControl.GetString(GXW3StringID.IDS_FORCEDONOFF_ON)) ? false : true;
                    // The device name comes from the grid cell, not the combo, so the combo text
                    // does not affect the toggle.
                    RegistDeviceAtONOFFCellClick(strTargetTmp, bOnOffMode);
                }
            }
        }

        /// <summary>
        /// Registers forced ON/OFF from a cell double click
        /// </summary>
        private void RegistDeviceAtONOFFCellClick(string deviceName, bool onoffMode)
        {
            // Register forced ON/OFF
            if (m_ModValForcedONOFFControl.RegistDevice(deviceName, onoffMode))
            {
                // Refresh
                UpdateDeviceComboBox();
                // The same refresh order as the buttons. There is no title update and no
                // reselection on failure.
                UpdateRegStatusList();
            }
            this.Focus();
        }

        /// <summary>
        /// Key handling
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModValForcedONOFF_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape
            if (Keys.Escape == e.KeyCode && null != this.CancelButton)
            {
                e.Handled = true;
                Close();
                return;
            }
            // Tab
            else if (Keys.Tab == e.KeyCode)
            {
                e.Handled = true;
                // Tab is handled here because the combo's KeyPress swallows the tab character.
                // Shift+Tab moves backward, and the last true lets the focus wrap around.
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
                return;
            }
            // Ctrl+X
            else if ((Keys.Control | Keys.X) == e.KeyData)
            {
                e.Handled = true;
                // Puts the grid's current selection on the clipboard. The grid cells are not
                // changed.
                System.Windows.Forms.Clipboard.SetDataObject(m_RegStatusDGV.GetClipboardContent());
                return;
            }
            // Delete
            else if (Keys.Delete == e.KeyCode)
            {
                // Delete pressed in the grid
                if (m_RegStatusDGV.ContainsFocus)
                {
                    e.Handled = true;
                    // Only runs while focus is inside the grid, so the current cell is the one the
                    // user selected.
                    int nColumnIndex = m_RegStatusDGV.CurrentCell.ColumnIndex;
                    int nRowIndex = m_RegStatusDGV.CurrentCell.RowIndex;
                    // Only device cells inside the list
                    if (LEFT_NO_COL_NO > nRowIndex || (REGSTATUSLIST_MAX >> 1) - 1 < nRowIndex ||
                        LEFT_DEVICE_COL_NO != nColumnIndex && RIGHT_DEVICE_COL_NO != nColumnIndex)
                    {
                        return;
                    }

                    // The device text shown in the cell is passed to ReleaseDevice as it stands,
                    // the same as a name typed in the combo.
                    string strTarget = m_RegStatusDGV.CurrentCell.Value.ToString();

                    if (String.Empty != strTarget)
                    {
                        // On success the same combo-then-grid refresh runs as for the release
                        // button.
                        bool bRegist = m_ModValForcedONOFFControl.ReleaseDevice(strTarget);
                        if (true == bRegist)
                        {
                            // Refresh
                            UpdateDeviceComboBox();
                            UpdateRegStatusList();
                        }
                    }
                    return;
                }
            }
            // Enter
            else if (Keys.Return == e.KeyCode)
            {
                // Enter clicks whichever of these buttons has focus. With no button focused, the
                // key passes on unhandled.
                if (m_ForcedOnBtn.Focused)
                {
                    e.Handled = true;
                    m_ForcedOnBtn.PerformClick();
                    return;
                }
                else if (m_ForcedOffBtn.Focused)
                {
                    e.Handled = true;
                    m_ForcedOffBtn.PerformClick();
                    return;
                }
                else if (m_ReleaseBtn.Focused)
                {
                    e.Handled = true;
                    m_ReleaseBtn.PerformClick();
                    return;
                }
                else if (m_ReleaseAllBtn.Focused)
                {
                    e.Handled = true;
                    m_ReleaseAllBtn.PerformClick();
                    return;
                }
                else if (m_ReadOutBtn.Focused)
                {
                    e.Handled = true;
                    m_ReadOutBtn.PerformClick();
                    return;
                }
                else if (m_CloseBtn.Focused)
                {
                    e.Handled = true;
                    m_CloseBtn.PerformClick();
                    return;
                }
            }
            // Alt access keys
            else if (!m_DeviceCombo.Focused && e.Alt)
            {
                // Skipped while the combo has focus, so Alt keys typed there reach the combo. The
                // letters match the & mnemonics in the designer texts: D, O, F, C, U, A and S.
                if (Keys.D == e.KeyCode)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    m_DeviceCombo.Focus();
                }

                // Alt+O focuses the button and then clicks it. SuppressKeyPress keeps the
                // character from reaching the focused control.
                if (Keys.O == e.KeyCode)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    m_ForcedOnBtn.Focus();
                    m_ForcedOnBtn.PerformClick();
                }

                if (Keys.F == e.KeyCode)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    m_ForcedOffBtn.Focus();
                    m_ForcedOffBtn.PerformClick();
                }

                if (Keys.C == e.KeyCode)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    m_ReleaseBtn.Focus();
                    m_ReleaseBtn.PerformClick();
                }

                if (Keys.U == e.KeyCode)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    m_ReadOutBtn.Focus();
                    m_ReadOutBtn.PerformClick();
                }

                if (Keys.A == e.KeyCode)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    m_ReleaseAllBtn.Focus();
                    m_ReleaseAllBtn.PerformClick();
                }

                if (Keys.S == e.KeyCode)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    m_CloseBtn.Focus();
                    m_CloseBtn.PerformClick();
                }
            }
        }

        /// <summary>
        /// Device combo box key press
        /// </summary>
        private void DeviceCombo_KeyPress(object sender, KeyPressEventArgs e)
        {        
            // Swallow Tab
            if ('\t' == e.KeyChar)
            {
                // Swallows the tab character so the combo never receives it. Focus movement is
                // done by the form's KeyDown handler instead.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Window procedure
        /// Ignores mouse activation while the main frame is disabled
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Only these five mouse and activation messages are checked. All other messages go
            // straight to base.WndProc.
            switch (m.Msg)
            {
                case WM_MOUSEACTIVATE:
                case WM_NCMOUSEMOVE:
                case WM_NCLBUTTONDOWN:
                case WM_LBUTTONDOWN:
                case WM_LBUTTONUP:
                {
                    // Ask whether the main frame is currently enabled
                    bool bMainEnable = true;
                    // A fresh ServiceProvider is asked for the system monitor controller on each
                    // of these messages. If none is returned, bMainEnable stays true and the
                    // message is processed normally.
                    ISystemMonitorController iSystemMonitorController;
                    (new ServiceProvider()).ProvideService(out iSystemMonitorController);
                    if (null != iSystemMonitorController)
                    {
                        bMainEnable = iSystemMonitorController.GetEnableMainframe();
                    }
                    if (!bMainEnable)
                    {
                        // Returning here skips base.WndProc, so the click or activation is dropped
                        // while the main frame is disabled.
                        m.Result = new System.IntPtr(MA_NOACTIVATEANDEAT);
                        return;
                    }
                    break;
                }
            }

            // Reached for every message that was not dropped above.
            base.WndProc(ref m);
        }

    }
}
