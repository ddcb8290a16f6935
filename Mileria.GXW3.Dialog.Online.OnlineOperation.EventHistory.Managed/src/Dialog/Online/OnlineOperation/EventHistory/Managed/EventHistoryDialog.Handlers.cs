/*
 * Handles the event history dialog's buttons, keys, focus timer and grids, all through the
 * EventHistoryControl passed to the constructor. Clearing the error re-reads the history through
 * the control and then repaints. The narrowing conditions set m_bFilterFlag, and that flag is
 * passed to GetDispEventInfo when a grid row is mapped to an event for a jump. Closing the form
 * stops the focus timer and disposes the control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.EventHistory.Managed
{
    /// <summary>
    /// The dialog's start and the handlers its designer file wires up (the file that held them is
    /// not in the first commit).
    /// </summary>
    public partial class EventHistoryDialog : Form
    {
        /// <summary>Opens the dialog over a controller that has read the event history.</summary>
        public EventHistoryDialog(EventHistoryControl cEventHistoryCtl) : this()
        {
            m_cEventHistoryCtl = cEventHistoryCtl;
            // The selection colours are saved before UpdateDisplay runs, so they hold the grid's
            // default style.
            m_BackupSelectionBackColor = dataGridViewHistory.DefaultCellStyle.SelectionBackColor;
            m_BackupSelectionForeColor = dataGridViewHistory.DefaultCellStyle.SelectionForeColor;
            Text = m_cEventHistoryCtl.GetString(GXW3StringID.EventHistory_ID_WindowTitle);
            EventHistoryMessage.Instance.SetFont(this);
            // The first display passes true; the repaint after clearing an error passes false.
            UpdateDisplay(true);
        }

        private void CSVBtn_Click(object sender, EventArgs e)
        {
            // If the save dialog is cancelled, no file is written.
            if (DialogResult.OK != saveCSVFileDialog.ShowDialog(this))
            {
                return;
            }
            m_cEventHistoryCtl.GetEventHistoryModel().CreateCSVFile(saveCSVFileDialog.FileName);
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>Clears the controller's error, then reads the history again.</summary>
        private void DeleteErrorBtn_Click(object sender, EventArgs e)
        {
            // The history is re-read and repainted only when the clear succeeds. On failure the
            // grid keeps its old rows.
            if (m_cEventHistoryCtl.GetEventHistoryModel().ErrorClear())
            {
                m_cEventHistoryCtl.UpdateEventHistoryDisp();
                UpdateDisplay(false);
            }
        }

        /// <summary>Jumps to the program or parameter the selected event points at.</summary>
        private void ErrorJumpBtn_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the current row is bound to a DataRowView, for example when
            // the grid is empty.
            DataRowView view = (null == dataGridViewHistory.CurrentRow) ? null : dataGridViewHistory.CurrentRow.DataBoundItem as DataRowView;
            if (null == view)
            {
                return;
            }
            List<stDispEventData> cDispList = new List<stDispEventData>();
            m_cEventHistoryCtl.GetDispEventInfo(ref cDispList, m_bFilterFlag);
            // The index is the row's position in the underlying table, not in the filtered view,
            // and it is used as the position in cDispList.
            int iIndex = m_EventHistoryTable.Rows.IndexOf(view.Row);
            // An out-of-range index ends the handler without a jump. For example, row 5 with only
            // 5 entries (0 to 4) is rejected.
            if ((iIndex < 0) || (cDispList.Count <= iIndex))
            {
                return;
            }
            ST_ERROR_INFO stErrorInfo = new ST_ERROR_INFO();
            // Passing true asks GetErrorInfo for jump data. The jump, carrying the event's status,
            // happens only when that call succeeds.
            if (m_cEventHistoryCtl.GetErrorInfo(cDispList[iIndex].usEventCode, cDispList[iIndex], ref stErrorInfo, true))
            {
                m_cEventHistoryCtl.GetEventHistoryModel().Jump(stErrorInfo.stJumpInfo, cDispList[iIndex].usEventStatus);
            }
        }

        private void EventHistoryDialog_DeActivated(object sender, EventArgs e)
        {
            GridViewFocusDisplay();
        }

        private void EventHistoryDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The focus timer is stopped before the control is disposed. The null check covers a
            // dialog built without a control.
            FocusUpdateTimer.Stop();
            if (null != m_cEventHistoryCtl)
            {
                m_cEventHistoryCtl.Dispose();
            }
        }

        private void EventHistoryDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Escape == e.KeyCode)
            {
                Close();
            }
        }

        private void EventHistoryDialog_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (Keys.Escape == e.KeyCode)
            {
                // Marking Escape as an input key lets it reach KeyDown, which then closes the
                // dialog.
                e.IsInputKey = true;
            }
        }

        private void FocusUpdateTimer_Tick(object sender, EventArgs e)
        {
            GridViewFocusDisplay();
        }

        /// <summary>Shows the history grid's selection only while the grid has the focus.</summary>
        private void GridViewFocusDisplay()
        {
            // The Enter and Leave handlers are reused here by calling them directly, with the grid
            // as sender and empty event args.
            if (dataGridViewHistory.Focused)
            {
                dataGridViewHistory_Enter(dataGridViewHistory, EventArgs.Empty);
            }
            else
            {
                dataGridViewHistory_Leave(dataGridViewHistory, EventArgs.Empty);
            }
        }

        /// <summary>Shows or hides the narrowing conditions ("絞り込み表示").</summary>
        private void TreeBtn_Click(object sender, EventArgs e)
        {
            groupBoxNarrowCondition.Visible = !groupBoxNarrowCondition.Visible;
            // Image 0 is shown while the conditions are visible, image 1 while they are hidden.
            TreeBtn.ImageIndex = groupBoxNarrowCondition.Visible ? 0 : 1;
        }

        /// <summary>Drops the narrowing: every event is shown again.</summary>
        private void button_MatchDelete_Click(object sender, EventArgs e)
        {
            // Index -1 clears each condition combo's selection.
            comboBoxTargetCondition1.SelectedIndex = -1;
            comboBoxTargetCondition2.SelectedIndex = -1;
            comboBoxTargetCondition3.SelectedIndex = -1;
            // The flag, the remembered filter and the view's RowFilter are all reset together.
            // GetDispEventInfo is then asked for the unfiltered list, which matches the grid
            // again.
            m_bFilterFlag = false;
            m_szOldTargetFilter = string.Empty;
            m_EventHistoryTable.DefaultView.RowFilter = string.Empty;
        }

        private void comboBoxTargetCondition1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowConditionInput(comboBoxTargetCondition1, comboBoxTargetData1, dateTimePicker_Condition1);
        }

        private void comboBoxTargetCondition2_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowConditionInput(comboBoxTargetCondition2, comboBoxTargetData2, dateTimePicker_Condition2);
        }

        private void comboBoxTargetCondition3_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowConditionInput(comboBoxTargetCondition3, comboBoxTargetData3, dateTimePicker_Condition3);
        }

        /// <summary>The occurrence condition takes a date, every other condition a text.</summary>
        private void ShowConditionInput(ComboBox condition, ComboBox data, DateTimePicker date)
        {
            // A cleared combo (-1) shows the text input, unless m_iTargetConditionOccur is itself
            // -1.
            bool bOccur = (m_iTargetConditionOccur == condition.SelectedIndex);
            date.Visible = bOccur;
            data.Visible = !bOccur;
        }

        /// <summary>Offers the values of the first condition's column in the shown events.</summary>
        private void comboBoxTargetData1_DropDown(object sender, EventArgs e)
        {
            // The condition combo's text is used as the column name. Because Items is cleared
            // first, an empty or unknown name leaves the list empty.
            string column = comboBoxTargetCondition1.Text;
            comboBoxTargetData1.Items.Clear();
            if (string.IsNullOrEmpty(column) || !m_EventHistoryTable.Columns.Contains(column))
            {
                return;
            }
            // Values come from every table row, not only filtered ones, and duplicates are dropped
            // in first-seen order. DBNull becomes an empty string through Convert.ToString.
            foreach (DataRow row in m_EventHistoryTable.Rows)
            {
                string value = Convert.ToString(row[column]);
                if (!comboBoxTargetData1.Items.Contains(value))
                {
                    comboBoxTargetData1.Items.Add(value);
                }
            }
        }

        private void dataGridViewDetail_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        private void dataGridViewDetail_CellStateChanged(object sender, DataGridViewCellStateChangedEventArgs e)
        {
        }

        private void dataGridViewDetail_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>Remembers the newly selected history row; the details follow it on the next display.</summary>
        private void dataGridViewHistory_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // This event fires for every state change of every row. Only a row that has just
            // become selected updates m_iPoint, so a deselection keeps the last index.
            if ((DataGridViewElementStates.Selected == e.StateChanged) && e.Row.Selected)
            {
                m_iPoint = e.Row.Index;
            }
        }
    }
}
