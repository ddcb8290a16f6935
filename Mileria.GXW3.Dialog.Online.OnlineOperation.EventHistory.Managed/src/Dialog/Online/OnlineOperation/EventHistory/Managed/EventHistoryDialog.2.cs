/*
 * Lets the user narrow the event history grid with up to three search rows, and reload the history
 * from the controller. A search click checks each row's condition, match and text combo boxes. It
 * turns every complete row into a DataView filter expression, joins the expressions with AND or
 * OR, and sets the result on m_EventHistoryTable's default view. It then brings the history and
 * detail grids in line with what remains visible. The update click refreshes the history under a
 * progress form, retitles the window from the CPU number and redraws the display. Two helpers
 * measure grid text and keep the larger of two sizes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Action.Managed;

using Mileria.GXW3.Dialog.Online.OnlineOperation.EventHistory.View;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.EventHistory.Managed
{
    /// <summary>
    /// Event History Dialog class
    /// </summary>
    public partial class EventHistoryDialog : Form
    {
        /// <summary>
        /// SEARCH start button click event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event argument</param>
        private void button_MatchStart_Click(object sender, EventArgs e)
        {
            // The progress object is disposed when the using block ends. Layout of the detail grid
            // is suspended meanwhile, so removing detail rows one by one does not relayout the
            // grid each time.
            using (Mileria.GXW3.Standard.Managed.Progress progress = new Mileria.GXW3.Standard.Managed.Progress(default(Mileria.GXW3.Standard.Managed.EPROGRESSTYPE), m_cEventHistoryCtl.GetString(GXW3StringID.EventHistory_ID_HistoryFileUpdate)))
            {
                dataGridViewDetail.SuspendLayout();
                // Filled by CheckInputCondition: each flag tells whether search row 1, 2 or 3 is
                // complete enough to build a condition.
                bool bTarget1 = false;
                bool bTarget2 = false;
                bool bTarget3 = false;

                bool bResult = true;
                // The flag is raised before validation, so it stays set even when no filter ends
                // up being built.
                m_bFilterFlag = true;

                // Check Input
                bResult = CheckInputCondition(ref bTarget1, ref bTarget2, ref bTarget3);
                DataTable dt = (DataTable)dataGridViewHistory.DataSource;
                // Selection is cleared before the filter changes, so a row picked under the old
                // filter is not left selected; the code below reselects the first row when any
                // remain.
                dataGridViewHistory.ClearSelection();


                if (bResult)
                {
                    // MakeCondition returns false when none of the three rows is complete. In that
                    // case the previous RowFilter stays in place and the grid handling below is
                    // skipped.
                    bResult = MakeCondition(bTarget1, bTarget2, bTarget3);

                    // Text the user typed that is not an item of the list (SelectedIndex -1) is
                    // added as a new item so it can be chosen again later. Empty text is never
                    // added, and this runs whether or not MakeCondition built a filter.
                    if ("" != comboBoxTargetData1.Text && -1 == comboBoxTargetData1.SelectedIndex)
                    {
                        comboBoxTargetData1.Items.Add(comboBoxTargetData1.Text);
                    }
                    if ("" != comboBoxTargetData2.Text && -1 == comboBoxTargetData2.SelectedIndex)
                    {
                        comboBoxTargetData2.Items.Add(comboBoxTargetData2.Text);
                    }
                    if ("" != comboBoxTargetData3.Text && -1 == comboBoxTargetData3.SelectedIndex)
                    {
                        comboBoxTargetData3.Items.Add(comboBoxTargetData3.Text);
                    }
                }

                if (bResult)
                {
                    // With no history row left visible, every detail row is removed, walking from
                    // the last index down so each removal does not shift rows still to be visited.
                    if (0 == dataGridViewHistory.Rows.Count)
                    {
                        for (int i = dataGridViewDetail.Rows.Count - 1; i >= 0; i--)
                        {
                            dataGridViewDetail.Rows.RemoveAt(i);
                        }
                    }
                    else
                    {
                        // Otherwise the first visible history row is selected, so the top match is
                        // highlighted after each search.
                        dataGridViewHistory.Rows[0].Selected = true;
                    }

                }
                dataGridViewDetail.ResumeLayout();
            }
        }

        #region 履歴条件設定

        /// <summary>
        /// Check search condition values validity
        /// </summary>
        /// <param name="bTarget1">Input Flag Target1</param>
        /// <param name="bTarget2">Input Flag Target2</param>
        /// <param name="bTarget3">Input Flag Target3</param>
        /// <returns>Bool value</returns>
        private bool CheckInputCondition(ref bool bTarget1, ref bool bTarget2, ref bool bTarget3)
        {
            // Always returns true; the real output is the three flags. A row counts as complete
            // only when both its condition combo and its match combo have a selection. The text
            // box is not checked, so empty search text still yields a condition.
            bool bResult = true;

            // The flags are reset first so the result never depends on the values the caller
            // passed in.
            bTarget1 = false;
            bTarget2 = false;
            bTarget3 = false;
            if ((-1 != comboBoxTargetCondition1.SelectedIndex) && (-1 != comboBoxTargetMatch1.SelectedIndex))
            {
                bTarget1 = true;
            }
            if ((-1 != comboBoxTargetCondition2.SelectedIndex) && (-1 != comboBoxTargetMatch2.SelectedIndex))
            {
                bTarget2 = true;
            }
            if ((-1 != comboBoxTargetCondition3.SelectedIndex) && (-1 != comboBoxTargetMatch3.SelectedIndex))
            {
                bTarget3 = true;
            }

            return bResult;

        }

        /// <summary>
        /// Make filter condition
        /// </summary>
        /// <param name="bTarget1">Input Flag Target1</param>
        /// <param name="bTarget2">Input Flag Target2</param>
        /// <param name="bTarget3">Input Flag Target3</param>
        /// <returns>Bool value</returns>
        private bool MakeCondition(bool bTarget1, bool bTarget2, bool bTarget3)
        {
            bool bResult = true;
            string szAndOr = "";

            // And or
            if (true == radioButtonAll.Checked) szAndOr = " AND ";
            else szAndOr = " OR ";

            // The three search rows are gathered into parallel arrays indexed 0 to 2 so that one
            // loop can build all the conditions.
            bool[] bTarget = { bTarget1, bTarget2, bTarget3 };

            // An index of -1 means no selection; such rows are already excluded by their flags.
            int[] iCondition = { comboBoxTargetCondition1.SelectedIndex, comboBoxTargetCondition2.SelectedIndex, comboBoxTargetCondition3.SelectedIndex };
            int[] iMatch = { comboBoxTargetMatch1.SelectedIndex, comboBoxTargetMatch2.SelectedIndex, comboBoxTargetMatch3.SelectedIndex };
            string[] strDataset = { comboBoxTargetData1.Text, comboBoxTargetData2.Text, comboBoxTargetData3.Text };

            // Change Date & Time
            string szDateTime1 = "";
            // Each date picker's text is parsed and rewritten in the general "G" pattern of the
            // current culture, so the value compared against the history column has one consistent
            // form.
            if ("" != dateTimePicker_Condition1.Text)
            {
                DateTime datetime;
                DateTime.TryParse(dateTimePicker_Condition1.Text, out datetime);
                szDateTime1 = datetime.ToString("G");
            }

            string szDateTime2 = "";
            if ("" != dateTimePicker_Condition2.Text)
            {
                DateTime datetime;
                DateTime.TryParse(dateTimePicker_Condition2.Text, out datetime);
                szDateTime2 = datetime.ToString("G");
            }

            string szDateTime3 = "";
            if ("" != dateTimePicker_Condition3.Text)
            {
                DateTime datetime;
                DateTime.TryParse(dateTimePicker_Condition3.Text, out datetime);
                szDateTime3 = datetime.ToString("G");
            }

            string[] szDateTime = { szDateTime1, szDateTime2, szDateTime3 };


            int i;
            // An entry stays empty for rows that are incomplete or whose condition index is above
            // 8. Empty entries are skipped when the parts are joined.
            string[] szConditionFil = { "", "", "" };

            // Make Row Filter String
            for (i = 0; i < 3; i++)
            {
                if (bTarget[i])
                {
                    string szDS = strDataset[i];

                    // Detail search for string
                    szDS = Regex.Replace(szDS, @"(\*|\%|\[)", "[$1]");
                    szDS = szDS.Replace("'", "''");

                    // Is it CPU1?
                    if (0 == iCondition[i])
                    {
                        string szCh1 = this.EscapeFilterTargetColmnName(m_cEventHistoryCtl.GetString(GXW3StringID.EventHistory_ID_Commitstatus_ColumnName));
                        string szCh2 = this.EscapeFilterTargetColmnName(m_cEventHistoryCtl.GetString(GXW3StringID.EventHistory_ID_PortName_ColumnName));

                        // The match index sets the wildcards: 0 wraps the text in % on both sides,
                        // 1 is the negation of 0, 2 compares the whole value, 3 appends %, and 4
                        // prepends %. For example, match 3 with ERR produces a column name
                        // followed by like 'ERR%'.
                        if (0 == iMatch[i]) // which includes
                            szDS = szCh1 + string.Format(" like '{0}'", "%" + szDS + "%");
                        else if (1 == iMatch[i]) // which does not include
                            szDS = szCh1 + string.Format(" not like '{0}'", "%" + szDS + "%");
                        else if (2 == iMatch[i]) // is it format data set table
                            szDS = szCh1 + string.Format(" like '{0}'", szDS);
                        else if (3 == iMatch[i]) // which begins with
                            szDS = szCh2 + string.Format(" like '{0}'", szDS + "%");
                        else if (4 == iMatch[i]) // which ends with
                            szDS = szCh2 + string.Format(" like '{0}'", "%" + szDS);

                        // Each branch stores its finished expression in the slot for its own row,
                        // so the joined filter keeps the row order 1, 2, 3.
                        szConditionFil[i] = szDS;
                    }
                    else if (1 == iCondition[i]) // Is set data cpu2 
                    {

                        string szCh2 = this.EscapeFilterTargetColmnName(m_cEventHistoryCtl.GetString(GXW3StringID.EventHistory_ID_Commitstatus_ColumnName));

                        if (0 == iMatch[i]) // which includes
                            szDS = szCh2 + string.Format(" like '{0}'", "%" + szDS + "%");
                        else if (1 == iMatch[i]) // which deos not include
                            szDS = szCh2 + string.Format(" not like '{0}'", "%" + szDS + "%");
                        else if (2 == iMatch[i]) // is it format data set table
                            szDS = szCh2 + string.Format(" like '{0}'", szDS);
                        else if (3 == iMatch[i]) // which begins with
                            szDS = szCh2 + string.Format(" like '{0}'", szDS + "%");
                        else if (4 == iMatch[i]) // which ends with
                            szDS = szCh2 + string.Format(" like '{0}'", "%" + szDS);

                        szConditionFil[i] = szDS;
                    }
                    // Is set data date & time?
                    else if (2 == iCondition[i])
                    {
                        // Date conditions use the normalized picker text instead of the typed
                        // text, so the escaping above does not apply to them.
                        szDS = szDateTime[i];

                        string szCh3 = this.EscapeFilterTargetColmnName(m_cEventHistoryCtl.GetString(GXW3StringID.EventHistory_ID_History_ColumnName));

                        // For match 0, the date column is converted to a string, and rows whose
                        // text starts with the picker value are kept.
                        if (0 == iMatch[i]) // which includes
                            szDS = "CONVERT(" + szCh3 + ", System.String) LIKE '" + szDS + "%'";
                        else if (1 == iMatch[i]) // which does not include
                            szDS = szCh3 + string.Format(" <= '#{0}#'", szDS);
                        else if (2 == iMatch[i]) // is it format data set table
                            szDS = szCh3 + string.Format(" >= '#{0}#'", szDS);

                        szConditionFil[i] = szDS;
                    }
                    // Is set data Event type?
                    else if (3 == iCondition[i])
                    {
                        string szCh4 = this.EscapeFilterTargetColmnName(m_cEventHistoryCtl.GetString(GXW3StringID.EventHistory_ID_Event_ColumnName));

                        if (0 == iMatch[i]) // which includes
                            szDS = szCh4 + string.Format(" like '{0}'", "%" + szDS + "%");
                        else if (1 == iMatch[i]) // which does not include
                            szDS = szCh4 + string.Format(" not like '{0}'", "%" + szDS + "%");
                        else if (2 == iMatch[i]) // is it format data set table
                            szDS = szCh4 + string.Format(" like '{0}'", szDS);
                        else if (3 == iMatch[i]) // which begins with
                            szDS = szCh4 + string.Format(" like '{0}'", szDS + "%");
                        else if (4 == iMatch[i]) // which ends with
                            szDS = szCh4 + string.Format(" like '{0}'", "%" + szDS);

                        szConditionFil[i] = szDS;
                    }
                    // Is set data Line Type?
                    else if (4 == iCondition[i])
                    {
                        // Here the match combo selects one of five fixed line-type strings from
                        // the string table, and the typed text is replaced. The value is compared
                        // whole with like, with no wildcards added.
                        string szCh5 = this.EscapeFilterTargetColmnName(m_cEventHistoryCtl.GetString(GXW3StringID.EventHistory_ID_LineType_ColumnName));

                        // The selected item gives the fixed value to search for
                        if (0 == iMatch[i])
                            szDS = m_cEventHistoryCtl.GetString(GXW3StringID.EventHistory_ID_LineType_Item1);
                        else if (1 == iMatch[i])
                            szDS = m_cEventHistoryCtl.GetString(GXW3StringID.EventHistory_ID_LineType_Item2);
                        else if (2 == iMatch[i])
                            szDS = m_cEventHistoryCtl.GetString(GXW3StringID.EventHistory_ID_LineType_Item3);
                        else if (3 == iMatch[i])
                            szDS = m_cEventHistoryCtl.GetString(GXW3StringID.EventHistory_ID_LineType_Item4);
                        else if (4 == iMatch[i])
                            szDS = m_cEventHistoryCtl.GetString(GXW3StringID.EventHistory_ID_LineType_Item5);

                        szDS = szCh5 + string.Format(" like '{0}'", szDS);

                        szConditionFil[i] = szDS;
                    }
                    // Is set data port name?
                    else if (5 == iCondition[i])
                    {
                        string szCh9 = this.EscapeFilterTargetColmnName(m_cEventHistoryCtl.GetString(GXW3StringID.EventHistory_ID_PortName_ColumnName));

                        if (0 == iMatch[i]) // which includes
                            szDS = szCh9 + string.Format(" like '{0}'", "%" + szDS + "%");
                        else if (1 == iMatch[i]) // which does not include
                            szDS = szCh9 + string.Format(" not like '{0}'", "%" + szDS + "%");
                        else if (2 == iMatch[i]) // is it format data set table
                            szDS = szCh9 + string.Format(" like '{0}'", szDS);
                        else if (3 == iMatch[i]) // which begins with
                            szDS = szCh9 + string.Format(" like '{0}'", szDS + "%");
                        else if (4 == iMatch[i]) // which ends with
                            szDS = szCh9 + string.Format(" like '{0}'", "%" + szDS);

                        szConditionFil[i] = szDS;
                    }
                    // Is set data status?
                    else if (6 == iCondition[i])
                    {
                        string szCh6 = this.EscapeFilterTargetColmnName(m_cEventHistoryCtl.GetString(GXW3StringID.EventHistory_ID_State_ColumnName));

                        if (0 == iMatch[i]) // which includes
                            szDS = szCh6 + string.Format(" like '{0}'", "%" + szDS + "%");
                        else if (1 == iMatch[i]) // which does not include
                            szDS = szCh6 + string.Format(" not like '{0}'", "%" + szDS + "%");
                        else if (2 == iMatch[i]) // is it format data set table
                            szDS = szCh6 + string.Format(" like '{0}'", szDS);
                        else if (3 == iMatch[i]) // which begins with
                            szDS = szCh6 + string.Format(" like '{0}'", szDS + "%");
                        else if (4 == iMatch[i]) // which ends with
                            szDS = szCh6 + string.Format(" like '{0}'", "%" + szDS);

                        szConditionFil[i] = szDS;
                    }
                    // Is set data command status?
                    else if (7 == iCondition[i])
                    {
                        string szCh10 = this.EscapeFilterTargetColmnName(m_cEventHistoryCtl.GetString(GXW3StringID.EventHistory_ID_CommandState_ColumnName));

                        if (0 == iMatch[i]) // which includes
                            szDS = szCh10 + string.Format(" like '{0}'", "%" + szDS + "%");
                        else if (1 == iMatch[i]) // which does not include
                            szDS = szCh10 + string.Format(" not like '{0}'", "%" + szDS + "%");
                        else if (2 == iMatch[i]) // is it format data set table
                            szDS = szCh10 + string.Format(" like '{0}'", szDS);
                        else if (3 == iMatch[i]) // which begins with
                            szDS = szCh10 + string.Format(" like '{0}'", szDS + "%");
                        else if (4 == iMatch[i]) // which ends with
                            szDS = szCh10 + string.Format(" like '{0}'", "%" + szDS);

                        szConditionFil[i] = szDS;
                    }
                    // Is set data message type?
                    else if (8 == iCondition[i])
                    {
                        string szCh7 = this.EscapeFilterTargetColmnName(m_cEventHistoryCtl.GetString(GXW3StringID.EventHistory_ID_MessageType_ColumnName));

                        if (0 == iMatch[i]) // which includes
                            szDS = szCh7 + string.Format(" like '{0}'", "%" + szDS + "%");
                        else if (1 == iMatch[i]) // which does not include
                            szDS = szCh7 + string.Format(" not like '{0}'", "%" + szDS + "%");
                        else if (2 == iMatch[i]) // is it format data set table
                            szDS = szCh7 + string.Format(" like '{0}'", szDS);
                        else if (3 == iMatch[i]) // which begins with
                            szDS = szCh7 + string.Format(" like '{0}'", szDS + "%");
                        else if (4 == iMatch[i]) // which ends with
                            szDS = szCh7 + string.Format(" like '{0}'", "%" + szDS);

                        szConditionFil[i] = szDS;
                    }
                }
            }
            // Set Row Filter
            string szRowFilter = "";

            // Non-empty parts are joined with the connector only between them. For example, if
            // rows 1 and 3 are complete and AND is chosen, the result is "A AND C", with no
            // leading or trailing keyword.
            for (i = 0; i < 3; i++)
            {
                if ("" != szConditionFil[i])
                {
                    if (false == string.IsNullOrEmpty(szRowFilter))
                    {
                        szRowFilter += szAndOr;
                    }
                    szRowFilter += szConditionFil[i];
                }
            }

            // With nothing to filter, the method returns false before touching RowFilter, so the
            // earlier filter and m_szOldTargetFilter remain unchanged.
            if (string.IsNullOrEmpty(szRowFilter))
            {
                return false;
            }

            // Setting RowFilter makes the default view show only the matching rows. The expression
            // is parsed when assigned, so a malformed one throws from this line.
            m_EventHistoryTable.DefaultView.RowFilter = szRowFilter;
            // The applied expression is kept in m_szOldTargetFilter only after it was accepted by
            // the view.
            m_szOldTargetFilter = szRowFilter;
            return bResult;
        }

        #endregion

        #region 画面表示
        /// <summary>
        /// Update button click event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event argument</param>
        private void buttonUpdate_Click(object sender, EventArgs e)
        {

            try
            {
                // If InitializeDNavi(true) reports failure, the handler returns without showing
                // progress or changing the display.
                if (false == this.m_cEventHistoryCtl.InitializeDNavi(true))
                {
                    return;
                }

                // Create Progress Form
                Progres progress = new Progres();

                // History update
                int iSupportFPhistory = m_cEventHistoryCtl.GetSupportInfo(1, 27801);
                // The support query result selects the third progress text: 1 picks the FPHistory
                // string, and any other value picks the plain history string.
                if (1 == iSupportFPhistory)
                {
                    progress.Initialize(null, EventHistoryMessage.Instance.GetString(GXW3StringID.EventHistory_ID_Progres_Updata), EventHistoryMessage.Instance.GetString(GXW3StringID.EventHistory_ID_Progress_fhistory), EventHistoryMessage.Instance.GetString(GXW3StringID.EventHistory_ID_Progres_FPHistory));
                }
                else
                {
                    progress.Initialize(null, EventHistoryMessage.Instance.GetString(GXW3StringID.EventHistory_ID_Progres_Updata), EventHistoryMessage.Instance.GetString(GXW3StringID.EventHistory_ID_Progress_fhistory), EventHistoryMessage.Instance.GetString(GXW3StringID.EventHistory_ID_Progress_history));
                }

                if (null != progress)
                {
                    EventHistoryMessage.Instance.SetFont(progress);
                }
                // Show is non-modal, so Refresh forces the form to paint before the long-running
                // update calls below occupy the UI thread.
                progress.StartPosition = FormStartPosition.CenterScreen;
                progress.Show();
                progress.Refresh();


                // For a duplex project, the history target change is made before the update call,
                // so UpdateEventHistoryDisp runs after it.
                if (this.m_cEventHistoryCtl.IsDuplexProject())
                {
                    // UPDATE 履歴表示範囲
                    this.m_cEventHistoryCtl.ChangeEventHistoryTarget();
                }


                // UPDATE
                this.m_cEventHistoryCtl.UpdateEventHistoryDisp();


                // Set Window Title CPU MODULE NO

                string strModule = "";
                int iSlot = 0;
                string strIONo = "";
                string strTitle = this.m_cEventHistoryCtl.GetString(GXW3StringID.EventHistory_ID_WindowTitle);
                this.m_cEventHistoryCtl.GetEventHistoryModel().GetCpuNo(ref strModule, ref iSlot, ref strIONo);
                // The I/O number arrives as hexadecimal text and is stored in m_iIONo; for
                // example, "3E0" parses to 992. The CPU part is added to the title only when
                // support query 27800 does not return 1, and the slot is passed one higher than
                // GetCpuNo returned it.
                if (false == string.IsNullOrEmpty(strIONo))
                {
                    m_iIONo = System.Convert.ToInt32(strIONo, 16);

                    int iSINGLECPUPORTNAME = m_cEventHistoryCtl.GetSupportInfo(1, 27800);
                    if (1 != iSINGLECPUPORTNAME)                    
                    {
                        strTitle = MakeCpuTitleString(strTitle, iSlot + 1, (uint)m_iIONo);
                    }
                }

                // The title is set even when no I/O number came back, in which case it is the
                // plain window title from the string table.
                this.Text = strTitle;
                this.m_cEventHistoryCtl.ClearWorkDeviceNo99();
                // Update Display
                UpdateDisplay(false);

                // The progress form is closed only after the display has been refreshed. Activate
                // then brings this dialog back to the front.
                progress.Close();


                Activate();
            }
            catch (System.Exception ex)
            {
                // Any exception from the steps above is shown to the user through
                // EventHistoryMessage instead of leaving the click handler.
                EventHistoryMessage.Instance.ShowMessage(ex);
            }
        }


        /// <summary>
        /// Get string width and height
        /// </summary>
        /// <param name="tgString">String</param>
        /// <param name="cellSize">Ref Cell Size</param>
        private void GetStringWidthAndHeightInHistTableGrid(string tgString, ref Size cellSize)
        {
            // The text is measured on a single line with the row header font, using a Graphics
            // created for the history grid, and 12 pixels are added to the width. A string
            // measuring 80 by 15 yields 92 by 15. The Graphics is disposed at the end.
            Graphics g = dataGridViewHistory.CreateGraphics();
            Font fFont = dataGridViewHistory.RowHeadersDefaultCellStyle.Font;
            Size tmpsize = DataGridViewCell.MeasureTextSize(g, tgString, fFont, TextFormatFlags.SingleLine);
            cellSize.Width = tmpsize.Width + 12;
            cellSize.Height = tmpsize.Height;
            g.Dispose();
        }

        /// <summary>
        /// Get Max Size
        /// </summary>
        /// <param name="newSize">New Size</param>
        /// <param name="oldSize">Old Size</param>
        private void GetMaxSize(Size newSize, ref Size oldSize)
        {
            // Width and height grow independently to the larger value, so repeated calls collect a
            // maximum size; an old size of 100x20 with a new size of 90x25 becomes 100x25.
            if (oldSize.Width < newSize.Width)
                oldSize.Width = newSize.Width;
            if (oldSize.Height < newSize.Height)
                oldSize.Height = newSize.Height;
        }
        #endregion
    }
}
