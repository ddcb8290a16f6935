/*
 * Lets the user choose which system-monitor items are displayed, in what order, and whether error
 * codes are shown in decimal or hexadecimal. Initialize must run first: it binds the dialog to a
 * SystemMonitorControl and copies that control's local item list into DisplaySettingList, and
 * every later handler reads that list. The Load handler fills the checked list box from
 * DisplaySettingList. Up, Down, Show and Hide then edit the list box, and SettingDisplayItemList
 * writes the list box rows back into DisplaySettingList. OK sends the list and the chosen format
 * to the control. m_bEdit tracks unsaved changes so that closing by any other path first asks the
 * user to confirm.
 */
#region Namespace Declaration

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

#endregion Namespace Declaration

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    /// <summary>
    /// Class that handles the DisplayConfigDlg
    /// </summary>
    [CLSCompliant(false)]
    public class DisplayConfigDlg : BaseDlg
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public DisplayConfigDlg()
        {
            // Creates the controls and wires every event handler; m_systemMonitorCtl stays null
            // until Initialize is called, so Initialize has to run before the dialog is shown.
            InitializeComponent();
        }

        #endregion Constructor

        #region Public Method

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="systemMonitorCtl">SystemMonitorControl</param>
        public void Initialize(SystemMonitorControl systemMonitorCtl)
        {
            // All later strings, support checks and settings go through this control.
            m_systemMonitorCtl = systemMonitorCtl;

            // Captions come from the string table at run time, which is why the designer leaves
            // them blank or as placeholders.
            this.Text = m_systemMonitorCtl.GetString(GXW3StringID.ID_Dialog_SystemMonitor_TitleDisplayConfigDlg);
            btnUp.Text = m_systemMonitorCtl.GetString(GXW3StringID.ID_Dialog_SystemMonitor_ButtonUp);
            btnDown.Text = m_systemMonitorCtl.GetString(GXW3StringID.ID_Dialog_SystemMonitor_ButtonDown);
            btnOK.Text = m_systemMonitorCtl.GetString(GXW3StringID.ID_Dialog_SystemMonitor_ButtonOK);
            btnCancel.Text = m_systemMonitorCtl.GetString(GXW3StringID.ID_Dialog_SystemMonitor_ButtonCancel);
            btnDefault.Text = m_systemMonitorCtl.GetString(GXW3StringID.ID_Dialog_SystemMonitor_ButtonDefault);
            btnShow.Text = m_systemMonitorCtl.GetString(GXW3StringID.ID_Dialog_SystemMonitor_ButtonShow);
            btnHide.Text = m_systemMonitorCtl.GetString(GXW3StringID.ID_Dialog_SystemMonitor_ButtonHide);
            groupBox_Detail.Text = m_systemMonitorCtl.GetString(GXW3StringID.ID_Dialog_SystemMonitor_TextDisplayDetails);
            label_Explanation.Text = m_systemMonitorCtl.GetString(GXW3StringID.ID_Dialog_SystemMonitor_TextViewItemDragDrop);
            groupBox_DisplayFormat.Text = m_systemMonitorCtl.GetString(GXW3StringID.ID_Mainframe_SystemMonitor_TextDisplayFormat);
            radioButton_Decimal.Text = m_systemMonitorCtl.GetString(GXW3StringID.ID_Mainframe_SystemMonitor_TextDisplayFormat_d);
            radioButton_Hex.Text = m_systemMonitorCtl.GetString(GXW3StringID.ID_Mainframe_SystemMonitor_TextDisplayFormat_h);

            // The dialog works on the list returned here. OK hands DisplaySettingList back through
            // SetDisplayConfigData, and Default replaces it with the default list.
            this.DisplaySettingList = m_systemMonitorCtl.GetLocalDisplaySettingList();
            DisplayErrCodeFormat();

            // The edit flag is cleared only after DisplayErrCodeFormat, because setting the radio
            // buttons raises CheckedChanged, and any flag that raises must not mark a freshly
            // opened dialog as modified.
            this.m_bEdit = false;
            this.m_bInit = true;

            // The font is applied last, after every caption has been set.
            m_systemMonitorCtl.SetFont(this);
        }

        public void FinalizeSystemMonitor()
        {
            // Releases the dialog's reference to the item list; any handler that later walks
            // DisplaySettingList would then fail.
            this.DisplaySettingList = null;
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Display List
        /// </summary>
        private void DisplayList()
        {
            // The support value picks the series filter used below: for 2 only items that pass
            // IsLHSeriesDispItem are listed, for 3 only items that pass IsM2GSeriesDispItem, and
            // for any other value no filter applies.
            int iSupportInfo = m_systemMonitorCtl.GetSupportInfo(1, 0x6bef);
            checkedDispListBox.Items.Clear();
            int iRow = 0;
            // Only items with SettingEnable set become rows; items without it stay in the list but
            // are never shown to the user.
            foreach (DisplayItemData item in this.DisplaySettingList)
            {
                if (item.SettingEnable)
                {
                    // Example: with iSupportInfo 3, an item that IsM2GSeriesDispItem rejects is
                    // skipped even though SettingEnable is set, so it takes no row.
                    if ((2 == iSupportInfo && !m_systemMonitorCtl.IsLHSeriesDispItem(item.Kind,1)) || (3 == iSupportInfo && !m_systemMonitorCtl.IsM2GSeriesDispItem(item.Kind,1)))
                    {
                        continue;
                    }
                    // Rows hold the display string of the item kind. GetShowItemData later maps
                    // that string back to a kind, so the kind-to-string mapping must go both ways.
                    checkedDispListBox.Items.Add(m_systemMonitorCtl.GetItemDataKindString(item.Kind));
                    if (item.Visble)
                    {
                        checkedDispListBox.SetItemChecked(iRow, true);
                    }
                    else
                    {
                        checkedDispListBox.SetItemChecked(iRow, false);
                    }
                    // iRow counts only the rows actually added, so SetItemChecked always addresses
                    // the row just added even when items were skipped.
                    iRow++;
                }
            }

            // 日本語OSで表示が欠ける対策
            checkedDispListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Setting display item list
        /// </summary>
        private void SettingDisplayItemList()
        {
            // Rebuilds DisplaySettingList in a fixed layout: first the entries the user cannot
            // arrange, then one entry per list box row in row order. The row order is how the new
            // item order gets stored.
            int iSupportInfo = m_systemMonitorCtl.GetSupportInfo(1, 0x6bef);
            List<DisplayItemData> lstDisplayItemData = new List<DisplayItemData>();
            // Entries are taken from the default list, not the current one, so every item without
            // SettingEnable, and every item the series filter hides, keeps its default settings.
            foreach (DisplayItemData item in m_systemMonitorCtl.GetDefaultDisplaySettingList())
            {
                if (!item.SettingEnable)
                {
                    lstDisplayItemData.Add(item);
                }
                else
                {
                    // An item the filter hides has no row, so it is copied here. Without this step
                    // it would drop out of the saved list. At most one of the two tests can match,
                    // because iSupportInfo holds a single value.
                    if ((2 == iSupportInfo && !m_systemMonitorCtl.IsLHSeriesDispItem(item.Kind,1)))
                    {
                        lstDisplayItemData.Add(item);
                    }
                    if ((3 == iSupportInfo && !m_systemMonitorCtl.IsM2GSeriesDispItem(item.Kind,1)))
                    {
                        lstDisplayItemData.Add(item);
                    }
                }
            }

            // These three kinds are always added as fixed, hidden entries, whatever the default
            // list contains.
            DisplayItemData backupCFStoRamTiming = new DisplayItemData();
            backupCFStoRamTiming.Kind = DisplayItemKind.BackUpCFtoRAMTimingText;
            backupCFStoRamTiming.SettingEnable = false;
            backupCFStoRamTiming.Visble = false;
            lstDisplayItemData.Add(backupCFStoRamTiming);

            DisplayItemData backupRAMtoCFTiming = new DisplayItemData();
            backupRAMtoCFTiming.Kind = DisplayItemKind.BackUpRAMtoCFTimingText;
            backupRAMtoCFTiming.SettingEnable = false;
            backupRAMtoCFTiming.Visble = false;
            lstDisplayItemData.Add(backupRAMtoCFTiming);

            DisplayItemData GXD2TrackDatalogrecordingstatus = new DisplayItemData();
            GXD2TrackDatalogrecordingstatus.Kind = DisplayItemKind.GXD2TrackDataLogRecordingStatus;
            GXD2TrackDatalogrecordingstatus.SettingEnable = false;
            GXD2TrackDatalogrecordingstatus.Visble = false;
            lstDisplayItemData.Add(GXD2TrackDatalogrecordingstatus);

            // The backup progress and backup number entries are added for every support value
            // except 3.
            if (3 != iSupportInfo)
            {
                DisplayItemData backupProgress = new DisplayItemData();
                backupProgress.Kind = DisplayItemKind.BackupProgress;
                backupProgress.SettingEnable = false;
                backupProgress.Visble = false;
                lstDisplayItemData.Add(backupProgress);

                DisplayItemData backupNumber = new DisplayItemData();
                backupNumber.Kind = DisplayItemKind.BackupNumber;
                backupNumber.SettingEnable = false;
                backupNumber.Visble = false;
                lstDisplayItemData.Add(backupNumber);
            }

            // Set up
            for (int iRow = 0; iRow < checkedDispListBox.Items.Count; iRow++)
            {
                // Each row adds one entry in its current position, with Visble taken from the
                // row's check box, so the order and check state shown on screen are what OK saves.
                lstDisplayItemData.Add(GetShowItemData(iRow, checkedDispListBox.GetItemChecked(iRow)));
            }

            // The rebuilt list replaces the old one outright; the entries already in it are not
            // merged in.
            this.DisplaySettingList = lstDisplayItemData;
        }

        /// <summary>
        /// Get display item data.
        /// </summary>
        /// <param name="iRowNo">Line No.</param>
        /// <param name="bCheck">Check item information</param>
        /// <returns>Display item data</returns>
        private DisplayItemData GetShowItemData(int iRowNo, bool bCheck)
        {
            DisplayItemData displayItemData = new DisplayItemData();
            // An out-of-range row returns a new DisplayItemData with only its default field
            // values, rather than reading the list box.
            if ((0 > iRowNo) || (iRowNo > checkedDispListBox.Items.Count))
            {
                return displayItemData;
            }

            string strValue = checkedDispListBox.Items[iRowNo].ToString();
            // The kind is recovered by reverse-looking-up the row's visible text, because the list
            // box stores only strings.
            displayItemData.Kind = m_systemMonitorCtl.GetItemDataStringKind(strValue);
            displayItemData.Visble = bCheck;
            // These five kinds are marked as not user-arrangeable; every other kind found in a row
            // is treated as arrangeable.
            if (DisplayItemKind.ControllerInfo == displayItemData.Kind
                || DisplayItemKind.ControllerStatus == displayItemData.Kind
                || DisplayItemKind.TimeOut == displayItemData.Kind
                || DisplayItemKind.KeyInfo == displayItemData.Kind
                || DisplayItemKind.PCStatus == displayItemData.Kind)
            {
                displayItemData.SettingEnable = false;
            }
            else
            {
                displayItemData.SettingEnable = true;
            }

            return displayItemData;
        }

        /// <summary>
        /// Display error code format
        /// </summary>
        private void DisplayErrCodeFormat()
        {
            // 0 checks Decimal and 1 checks Hex. Any other value leaves the radio buttons as they
            // are, which at first is the designer's Hex default.
            int iDispFormat = m_systemMonitorCtl.GetLocalErrCodeDispFormat();
            if (0 == iDispFormat)
            {
                this.radioButton_Decimal.Checked = true;
                this.radioButton_Hex.Checked = false;
            }
            else if (1 == iDispFormat)
            {
                this.radioButton_Decimal.Checked = false;
                this.radioButton_Hex.Checked = true;
            }
        }

        #endregion

        #region Internal Event

        /// <summary>
        /// When the Load event of the DisplayConfig control is called.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameter</param>
        [CLSCompliant(false)]
        private void DisplayConfig_Load(object sender, EventArgs e)
        {
            try
            {
                // While m_bInit is true, the ItemCheck events raised by DisplayList's
                // SetItemChecked calls are not counted as user edits.
                m_bInit = true;
                DisplayList();

                // 表示形式設定の初期化
                DisplayErrCodeFormat();

                // From this point on, check box changes mark the dialog as edited.
                m_bInit = false;
            }
            catch (System.Exception exception)
            {
                SystemMonitorMessage.Instance.ShowMessage(exception);
            }
        }

        /// <summary>
        /// List box up button click event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameter</param>
        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when nothing is selected; MoveItem's range check then
                // returns without doing anything.
                int iSelected = checkedDispListBox.SelectedIndex;
                // Moving up swaps the selected row with the one above it. Example: selected row 2
                // gives MoveItem(2, 1).
                MoveItem(iSelected, iSelected - 1);
                this.m_bEdit = true;
            }
            catch (System.Exception exception)
            {
                SystemMonitorMessage.Instance.ShowMessage(exception);
            }
        }

        /// <summary>
        /// List box down button click event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameter</param>
        private void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                // At the last row the target index equals Count, which fails MoveItem's range
                // check, so nothing moves.
                int iSelected = checkedDispListBox.SelectedIndex;
                MoveItem(iSelected, iSelected + 1);
                this.m_bEdit = true;
            }
            catch (System.Exception exception)
            {
                SystemMonitorMessage.Instance.ShowMessage(exception);
            }
        }

        /// <summary>
        /// Move item
        /// </summary>
        /// <param name="iCurrentRow">Current row</param>
        /// <param name="iMoveRow">Move to line</param>
        private void MoveItem(int iCurrentRow, int iMoveRow)
        {
            int iSupportInfo = m_systemMonitorCtl.GetSupportInfo(1, 0x6bef);

            // Both indexes must be valid rows (0 to Count-1); otherwise the list and the list box
            // are left untouched.
            if (0 > iCurrentRow || checkedDispListBox.Items.Count - 1 < iCurrentRow)
            {
                return;
            }
            // This check is what stops Up at the first row and Down at the last row.
            if (0 > iMoveRow || checkedDispListBox.Items.Count - 1 < iMoveRow)
            {
                return;
            }

            // DisplaySettingList is first synced from the list box, so the loop below rebuilds
            // rows from the current order and check states.
            SettingDisplayItemList();

            // Both rows are read before the list box is cleared, since clearing would lose their
            // text and check state.
            DisplayItemData dispItemData = GetShowItemData(iCurrentRow, checkedDispListBox.GetItemChecked(iCurrentRow));
            DisplayItemData dispItemDataMove = GetShowItemData(iMoveRow, checkedDispListBox.GetItemChecked(iMoveRow));

            // Clearing and re-adding every row, instead of swapping two items in place, keeps the
            // row indexes in step with the arrangeable entries of DisplaySettingList.
            checkedDispListBox.Items.Clear();
            int iRow = 0;
            foreach (DisplayItemData item in DisplaySettingList)
            {
                // This is the same series filter as in DisplayList, so hidden items take no row
                // index here either.
                if ((2 == iSupportInfo && !m_systemMonitorCtl.IsLHSeriesDispItem(item.Kind,1)))
                {
                    continue;
                }
                if ((3 == iSupportInfo && !m_systemMonitorCtl.IsM2GSeriesDispItem(item.Kind,1)))
                {
                    continue;
                }

                // Only arrangeable entries produce rows; SettingDisplayItemList put the others
                // first, so iRow lines up with the old row numbers.
                if (item.SettingEnable)
                {
                    DisplayItemData itemSetting = item;
                    // This is the swap itself. Example: rows A,B,C, moving row 1 up to row 0 puts
                    // B (dispItemData) at row 0 and A (dispItemDataMove) at row 1, and leaves C at
                    // row 2.
                    if (iRow == iMoveRow)
                    {
                        itemSetting = dispItemData;
                    }
                    else if (iRow == iCurrentRow)
                    {
                        itemSetting = dispItemDataMove;
                    }
                    else
                    {
                        itemSetting = item;
                    }

                    checkedDispListBox.Items.Add(m_systemMonitorCtl.GetItemDataKindString(itemSetting.Kind));
                    if (itemSetting.Visble)
                    {
                        checkedDispListBox.SetItemChecked(iRow, true);
                    }
                    else
                    {
                        checkedDispListBox.SetItemChecked(iRow, false);
                    }
                    iRow++;
                    continue;
                }
            }

            // Syncs the list a second time so DisplaySettingList records the swapped order.
            SettingDisplayItemList();
            // The selection follows the moved item; this raises SelectedIndexChanged, which
            // re-enables Up and Down for the new position.
            checkedDispListBox.SelectedIndex = iMoveRow;
        }

        /// <summary>
        /// OK button click event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameter</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Captures the list box state before anything is saved, so changes since the last
                // move are included.
                SettingDisplayItemList();
                // DialogResult is set before Close so the caller receives OK.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;

                // 表示形式変更の設定
                SetSelectedDispFormat();

                // Both the error-code format and the item list are passed to the control only on
                // OK; Cancel never calls these setters.
                m_systemMonitorCtl.SetDisplayConfigData(this.DisplaySettingList);
                // Clearing the flag before Close stops FormClosing from asking the user to confirm
                // discarding changes.
                this.m_bEdit = false;
                Close();
            }
            catch (System.Exception exception)
            {
                SystemMonitorMessage.Instance.ShowMessage(exception);
            }
        }

        /// <summary>
        /// Error code display format changing design
        /// </summary>
        private void SetSelectedDispFormat()
        {
            // Hex (1) is the fallback. Decimal (0) is written only when Decimal alone is checked;
            // every other combination saves 1.
            int iFormatS = 1;
            if (radioButton_Hex.Checked && !radioButton_Decimal.Checked)
            {
                iFormatS = 1;
            }
            else if (!radioButton_Hex.Checked && radioButton_Decimal.Checked)
            {
                iFormatS = 0;
            }

            m_systemMonitorCtl.SetErrCodeDispSetting(iFormatS);
        }

        /// <summary>
        /// When the CheckedChanged event of the DispFormat controls is called.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameter</param>
        private void radBtnDispFormat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int iDispFormat = 1;
                // The stored format is compared with the radio state, so the dialog counts as
                // edited only when the choice differs from what is saved, not on every toggle.
                iDispFormat = m_systemMonitorCtl.GetLocalErrCodeDispFormat();

                // Example: stored format 0 with Hex now checked, or stored format 1 with Hex
                // unchecked, sets m_bEdit. Selecting the stored choice again does not clear it.
                if ((radioButton_Hex.Checked && (0 == iDispFormat)) || (!radioButton_Hex.Checked && (1 == iDispFormat)))
                {
                    this.m_bEdit = true;
                }

            }
            catch (System.Exception err)
            {
                SystemMonitorMessage.Instance.ShowMessage(err);

            }
        }

        /// <summary>
        /// Cancel button click event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameter</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Close triggers FormClosing, which asks for confirmation when m_bEdit is set and
                // can keep the dialog open.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
            catch (System.Exception exception)
            {
                SystemMonitorMessage.Instance.ShowMessage(exception);
            }
        }

        /// <summary>
        /// Show button click event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameter</param>
        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                // -1 means no row is selected, and then nothing changes.
                int iSelectedIndex = checkedDispListBox.SelectedIndex;
                if (-1 < iSelectedIndex)
                {
                    // This raises ItemCheck, which swaps the Show and Hide button states.
                    checkedDispListBox.SetItemChecked(iSelectedIndex, true);
                    this.m_bEdit = true;
                }
            }
            catch (System.Exception exception)
            {
                SystemMonitorMessage.Instance.ShowMessage(exception);
            }
        }

        /// <summary>
        /// Hide button click event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameter</param>
        private void btnHide_Click(object sender, EventArgs e)
        {
            try
            {
                int iSelectedIndex = checkedDispListBox.SelectedIndex;
                if (-1 < iSelectedIndex)
                {
                    checkedDispListBox.SetItemChecked(iSelectedIndex, false);
                    this.m_bEdit = true;
                }
            }
            catch (System.Exception exception)
            {
                SystemMonitorMessage.Instance.ShowMessage(exception);
            }
        }

        /// <summary>
        /// Default button click event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameter</param>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            try
            {
                // The default list replaces the working list entirely, so order and visibility
                // changes made so far are lost from the list box.
                this.DisplaySettingList = m_systemMonitorCtl.GetDefaultDisplaySettingList();
                DisplayList();

                // デフォルト時には、16進数に戻す
                m_systemMonitorCtl.SetLocalErrCodeDispFormat(1);
                // The format is written to the control's local setting first and then read back to
                // update the radio buttons; the control's stored format therefore changes even if
                // the dialog is later cancelled.
                DisplayErrCodeFormat();
                this.m_bEdit = true;
            }
            catch (System.Exception exception)
            {
                SystemMonitorMessage.Instance.ShowMessage(exception);
            }
        }

        /// <summary>
        /// When the DisplayConfig control is closed.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameter</param>
        [CLSCompliant(false)]
        private void DisplayConfigDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Runs after every close path, OK or cancel, so the control is always told the
                // dialog has closed.
                m_systemMonitorCtl.DisplayConfigDlgClose();
            }
            catch (System.Exception exception)
            {
                SystemMonitorMessage.Instance.ShowMessage(exception);
            }
        }

        /// <summary>
        /// When the Closing event of the DisplayConfig control is called.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameter</param>
        [CLSCompliant(false)]
        private void DisplayConfigDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only unsaved edits prompt the user. OK clears the flag first, so only closing by
                // another path reaches the prompt.
                if (this.m_bEdit)
                {
                    DialogResult bResult = SystemMonitorMessage.Instance.ShowOKCancelDialog(GXW3StringID.ID_Dialog_SystemMonitor_MessageCloseQuestion, MessageBoxIcon.Exclamation);
                    if (System.Windows.Forms.DialogResult.Cancel == bResult)
                    {
                        // Cancelling the prompt aborts the close and keeps the dialog open with
                        // its edits.
                        e.Cancel = true;
                    }
                }
            }
            catch (System.Exception exception)
            {

                SystemMonitorMessage.Instance.ShowMessage(exception);
            }
        }

        /// <summary>
        /// Selected index change event
        /// </summary>
        /// <param name="sender">Send</param>
        /// <param name="e">Event parameter</param>
        private void checkedDispListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int iSelectedIndex = checkedDispListBox.SelectedIndex;
                // The event also fires with -1 when the selection is cleared; that case returns
                // here and leaves the buttons as they were.
                if (0 > iSelectedIndex
                    || iSelectedIndex >= checkedDispListBox.Items.Count)
                {
                    return;
                }

                // The first row cannot move up and the last cannot move down. Index 0 is tested
                // first, so it takes priority over the last-row test.
                if (0 == iSelectedIndex)
                {
                    btnUp.Enabled = false;
                    btnDown.Enabled = true;
                }
                else if (checkedDispListBox.Items.Count - 1 == iSelectedIndex)
                {
                    btnUp.Enabled = true;
                    btnDown.Enabled = false;
                }
                else
                {
                    btnUp.Enabled = true;
                    btnDown.Enabled = true;
                }
                // Show is enabled only for unchecked rows and Hide only for checked rows.
                if (checkedDispListBox.GetItemChecked(iSelectedIndex))
                {
                    btnShow.Enabled = false;
                    btnHide.Enabled = true;
                }
                else
                {
                    btnShow.Enabled = true;
                    btnHide.Enabled = false;
                }
            }
            catch (System.Exception exception)
            {
                SystemMonitorMessage.Instance.ShowMessage(exception);
            }
        }

        /// <summary>
        /// When the ItemCheck event of the checkedDispListBox control is called.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameter</param>
        [CLSCompliant(false)]
        private void checkedDispListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // Changes made by code while m_bInit is set, such as filling the list on load, are
                // not counted as edits.
                if (!m_bInit)
                {
                    this.m_bEdit = true;
                }

                // ItemCheck fires before the check state changes, so NewValue, not GetItemChecked,
                // gives the state being applied.
                if (CheckState.Checked == e.NewValue)
                {
                    btnShow.Enabled = false;
                    btnHide.Enabled = true;
                }
                else
                {
                    btnShow.Enabled = true;
                    btnHide.Enabled = false;
                }
            }
            catch (System.Exception exception)
            {
                SystemMonitorMessage.Instance.ShowMessage(exception);
            }
        }

        /// <summary>
        /// When the KeyDown event of the DispalyConfig control is called.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameter</param>
        private void DispalyConfig_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so the form sees keys before the focused control. Escape is
            // routed to the Cancel button, and with it the confirmation prompt.
            if (Keys.Escape == e.KeyCode && null != this.CancelButton)
            {
                e.Handled = true;
                this.CancelButton.PerformClick();
            }
            else if (Keys.Tab == e.KeyCode)
            {
                // Tab is handled here. SelectNextControl moves forward unless Shift is held,
                // follows tab stops into nested controls, and wraps around at the end.
                e.Handled = true;
                // Move focus of forms.
                Control actControl = this.ActiveControl;
                // Tabbing forward away from the Cancel button then sends focus to whichever format
                // radio button is checked.
                this.SelectNextControl(actControl, !e.Shift, true, true, true);
                // When focus of the form is at the last control.
                if (actControl == this.CancelButton && (!e.Shift))
                {
                    if (this.radioButton_Decimal.Checked == true)
                    {
                        this.radioButton_Decimal.Focus();
                    }
                    else
                    {
                        this.radioButton_Hex.Focus();
                    }
                }
            }
            else if (Keys.Left == e.KeyCode)
            {
                e.Handled = true;
                // Left and Right only move focus between the two format radio buttons; the key is
                // marked handled whatever control has focus.
                if (this.ActiveControl == radioButton_Hex)
                {
                    radioButton_Decimal.Focus();
                }
            }
            else if (Keys.Right == e.KeyCode)
            {
                e.Handled = true;
                if (this.ActiveControl == radioButton_Decimal)
                {
                    radioButton_Hex.Focus();
                }
            }
            else if (e.Alt) // Alt按下時はメニューアクセスキーとして操作
            {
                // Alt combined with a key that none of the branches above took is passed to the
                // access-key mapping.
                SetAccessKey(e); 
            }
        }

        /// <summary>
        /// Set access key.
        /// </summary>
        /// <param name="e">Key event argument</param>
        private void SetAccessKey(KeyEventArgs e)
        {
            // Each mapped key focuses its button and then clicks it: Alt+U Up, Alt+O Down, Alt+S
            // Show, Alt+H Hide, Alt+D Default. Any other key is left unhandled.
            switch (e.KeyCode)
            {
                case Keys.U: // Up button
                    e.Handled = true;
                    btnUp.Focus();
                    btnUp.PerformClick();
                    break;
                case Keys.O: // Down button
                    e.Handled = true;
                    btnDown.Focus();
                    btnDown.PerformClick();
                    break;
                case Keys.S: // Show button
                    e.Handled = true;
                    btnShow.Focus();
                    btnShow.PerformClick();
                    break;
                case Keys.H: // Hide button
                    e.Handled = true;
                    btnHide.Focus();
                    btnHide.PerformClick();
                    break;
                case Keys.D: // Default button
                    e.Handled = true;
                    btnDefault.Focus();
                    btnDefault.PerformClick();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// When the MouseClick event of the checkedDispListBox control is called.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameter</param>
        private void checkedDispListBox_MouseClick(object sender, MouseEventArgs e)
        {
            // A left click, or double click since both events are wired here, on empty space below
            // the rows clears the selection and disables all four row buttons until a row is
            // selected again.
            if ((MouseButtons.Left == e.Button) && (-1 == checkedDispListBox.IndexFromPoint(e.X, e.Y)))
            {
                checkedDispListBox.ClearSelected();
                btnUp.Enabled = false;
                btnDown.Enabled = false;
                btnShow.Enabled = false;
                btnHide.Enabled = false;
            }
        }

        #endregion

        #region ComponentDesigner - Windows Form
        /// <summary>
        /// コンポーネント生成
        /// </summary>
        private System.ComponentModel.IContainer components=null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            // Managed components are disposed only when disposing is true, not during
            // finalization.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnUp = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.btnDown = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.btnOK = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.btnCancel = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.btnDefault = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.btnShow = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.btnHide = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.checkedDispListBox = new System.Windows.Forms.CheckedListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_Explanation = new System.Windows.Forms.Label();
            this.radioButton_Decimal = new System.Windows.Forms.RadioButton();
            this.radioButton_Hex = new System.Windows.Forms.RadioButton();
            this.groupBox_DisplayFormat = new System.Windows.Forms.GroupBox();
            this.groupBox_Detail = new System.Windows.Forms.GroupBox();
            this.groupBox_DisplayFormat.SuspendLayout();
            this.groupBox_Detail.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(257, 23);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(90, 25);
            this.btnUp.TabIndex = 1;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.TextAlign = ContentAlignment.MiddleCenter;
            this.btnUp.Click += new System.EventHandler(btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(257, 51);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(90, 25);
            this.btnDown.TabIndex = 2;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.TextAlign = ContentAlignment.MiddleCenter;
            this.btnDown.Click += new System.EventHandler(btnDown_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(164, 305);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 25);
            this.btnOK.TabIndex = 0;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.TextAlign = ContentAlignment.MiddleCenter;
            this.btnOK.Click += new System.EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(260, 305);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.TextAlign = ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(14, 305);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(112, 25);
            this.btnDefault.TabIndex = 6;
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.TextAlign = ContentAlignment.MiddleCenter;
            this.btnDefault.Click += new System.EventHandler(btnDefault_Click);
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(257, 82);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(90, 25);
            this.btnShow.TabIndex = 3;
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.TextAlign = ContentAlignment.MiddleCenter;
            this.btnShow.Click += new System.EventHandler(btnShow_Click);
            // 
            // btnHide
            // 
            this.btnHide.Location = new System.Drawing.Point(257, 113);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(90, 25);
            this.btnHide.TabIndex = 4;
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.TextAlign = ContentAlignment.MiddleCenter;
            this.btnHide.Click += new System.EventHandler(btnHide_Click);
            // 
            // checkedDispListBox
            // 
            this.checkedDispListBox.FormattingEnabled = true;
            this.checkedDispListBox.Location = new System.Drawing.Point(9, 23);
            this.checkedDispListBox.Name = "checkedDispListBox";
            this.checkedDispListBox.Size = new System.Drawing.Size(232, 116);
            this.checkedDispListBox.TabIndex = 0;
            this.checkedDispListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(checkedDispListBox_ItemCheck);
            this.checkedDispListBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkedDispListBox_MouseClick);
            this.checkedDispListBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.checkedDispListBox_MouseClick);
            this.checkedDispListBox.SelectedIndexChanged += new System.EventHandler(checkedDispListBox_SelectedIndexChanged);
            //   
            // groupBox1
            //    
            this.groupBox1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.groupBox1.Location = new System.Drawing.Point(14, 296);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(334, 1);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            //   
            // label_Explanation
            //    
            this.label_Explanation.AutoSize = true;
            this.label_Explanation.Location = new System.Drawing.Point(12, 9);
            this.label_Explanation.Name = "label_Explanation";
            this.label_Explanation.Size = new System.Drawing.Size(35, 12);
            this.label_Explanation.TabIndex = 2;
            this.label_Explanation.Text = "label1";
            //   
            // groupBox_DisplayFormat
            //   
            this.groupBox_DisplayFormat.Controls.Add(this.radioButton_Hex);
            this.groupBox_DisplayFormat.Controls.Add(this.radioButton_Decimal);
            this.groupBox_DisplayFormat.Location = new System.Drawing.Point(6, 35);
            this.groupBox_DisplayFormat.Name = "groupBox_DisplayFormat";
            this.groupBox_DisplayFormat.Size = new System.Drawing.Size(357, 68);
            this.groupBox_DisplayFormat.TabIndex = 3;
            // 
            // radioButton_Decimal
            // 
            this.radioButton_Decimal.AutoSize = true;
            this.radioButton_Decimal.Location = new System.Drawing.Point(24, 29);
            this.radioButton_Decimal.Name = "radioButton_Decimal";
            this.radioButton_Decimal.Size = new System.Drawing.Size(14, 13);
            this.radioButton_Decimal.TabIndex = 0;
            this.radioButton_Decimal.TabStop = true;
            this.radioButton_Decimal.TextAlign = ContentAlignment.MiddleCenter;
            this.radioButton_Decimal.CheckedChanged += new System.EventHandler(this.radBtnDispFormat_CheckedChanged);
            // 
            // radioButton_Hex
            // 
            this.radioButton_Hex.AutoSize = true;
            this.radioButton_Hex.Checked = true;
            this.radioButton_Hex.Location = new System.Drawing.Point(150, 29);
            this.radioButton_Hex.Name = "radioButton_Hex";
            this.radioButton_Hex.Size = new System.Drawing.Size(14, 13);
            this.radioButton_Hex.TabIndex = 1;
            this.radioButton_Hex.TabStop = true;
            this.radioButton_Hex.TextAlign = ContentAlignment.MiddleCenter;
            this.radioButton_Hex.CheckedChanged += new System.EventHandler(this.radBtnDispFormat_CheckedChanged);
            // 
            // groupBox_Detail
            //   
            this.groupBox_Detail.Controls.Add(this.checkedDispListBox);
            this.groupBox_Detail.Controls.Add(this.btnHide);
            this.groupBox_Detail.Controls.Add(this.btnShow);
            this.groupBox_Detail.Controls.Add(this.btnDown);
            this.groupBox_Detail.Controls.Add(this.btnUp);
            this.groupBox_Detail.Location = new System.Drawing.Point(6, 118);
            this.groupBox_Detail.Name = "groupBox_Detail";
            this.groupBox_Detail.Size = new System.Drawing.Size(357, 159);
            this.groupBox_Detail.TabIndex = 4;
            this.groupBox_Detail.TabStop = false;
            this.groupBox_Detail.Text = "groupBox_Detail";
            // 
            // DisplayConfigDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(370, 351);
            this.Controls.Add(this.groupBox_Detail);
            this.Controls.Add(this.groupBox_DisplayFormat);
            this.Controls.Add(this.label_Explanation);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DisplayConfigDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new FormClosingEventHandler(this.DisplayConfigDlg_FormClosing);            
            this.FormClosed += new FormClosedEventHandler(this.DisplayConfigDlg_FormClosed);
            this.Load += new System.EventHandler(this.DisplayConfig_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DispalyConfig_KeyDown);
            this.groupBox_DisplayFormat.ResumeLayout(false);
            this.groupBox_DisplayFormat.PerformLayout();
            this.groupBox_Detail.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region private member

        /// <summary>
        /// SystemMonitorControl
        /// </summary>
        private SystemMonitorControl m_systemMonitorCtl = null;

        /// <summary>
        /// whether is updated
        /// </summary>
        private bool m_bEdit = false;

        /// <summary>
        /// whether is initialized
        /// </summary>
        private bool m_bInit = false;

        /// <summary>
        /// 表示項目リスト
        /// </summary>
        private List<DisplayItemData> DisplaySettingList { get; set; }

        /// <summary>
        /// 移動ボタン
        /// </summary>
        private ButtonEx btnUp;
        /// <summary>
        /// 移動ボタン
        /// </summary>
        private ButtonEx btnDown;
        /// <summary>
        /// OKボタン
        /// </summary>
        private ButtonEx btnOK;
        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private ButtonEx btnCancel;
        /// <summary>
        /// デフォルトボタン
        /// </summary>
        private ButtonEx btnDefault;
        /// <summary>
        /// 表示ボタン
        /// </summary>
        private ButtonEx btnShow;
        /// <summary>
        /// 非表示ボタン
        /// </summary>
        private ButtonEx btnHide;
        /// <summary>
        /// 表示項目
        /// </summary>
        private System.Windows.Forms.CheckedListBox checkedDispListBox;
        /// <summary>
        /// セパレート線
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// 表示項目説明ラベル
        /// </summary>
        private System.Windows.Forms.Label label_Explanation;
        /// <summary>
        /// 10進表示形式
        /// </summary>
        private RadioButton radioButton_Decimal;
        /// <summary>
        /// 16進表示形式
        /// </summary>
        private RadioButton radioButton_Hex;
        /// <summary>
        /// 表示形式設定
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_DisplayFormat;
        /// <summary>
        /// 表示項目詳細設定
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_Detail;

        #endregion
    }
}
