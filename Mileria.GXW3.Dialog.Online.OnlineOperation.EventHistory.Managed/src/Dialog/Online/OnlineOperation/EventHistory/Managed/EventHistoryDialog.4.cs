/*
 * Handles window messages and user actions for the event-history dialog, whose history grid and
 * detail grid share one controller object. Mouse activation and non-client mouse input are
 * swallowed while the system monitor service reports the main frame disabled. A session-end query
 * is refused and a private message is posted back, so a logoff error box appears after the query
 * has been answered. When a grid gains or loses focus, its current row's selection colours are
 * swapped between saved colours and the default cell colours. The current history row's device
 * name selects how many detail columns are shown. Radio buttons pick which log the controller
 * reads and then trigger the update button.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using System.Drawing;



using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.ServiceBus.Managed;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.EventHistory.Managed
{
    /// <summary>
    /// 故障履歴ダイアログ
    /// </summary>
    public partial class EventHistoryDialog : Form
    {
        /// <summary>
        /// ウィンドウメッセージ処理
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Each case either sets m.Result and returns, skipping base.WndProc, or falls through
            // to the default handling at the end.
            switch (m.Msg)
            {
                case 0x0021:    // WM_MOUSEACTIVATE
                case 0x00A0:    // WM_NCMOUSEMOVE
                case 0x00A1:    // WM_NCLBUTTONDOWN
                {
                    // This defaults to true, so when no ISystemMonitorController is provided the
                    // message gets normal processing.
                    bool bEnableMainframe = true;

                    // 空のサービスプロバイダインスタンスを作成する
                    ServiceProvider svcProvider = new ServiceProvider();

                    ISystemMonitorController svcSysCtrl = null;

                    // A new, empty ServiceProvider is created on every message, so the controller
                    // is looked up afresh each time and no reference is kept between messages.
                    svcProvider.ProvideService<ISystemMonitorController>(out svcSysCtrl);

                    if (null != svcSysCtrl)
                    {
                        bEnableMainframe = svcSysCtrl.GetEnableMainframe();
                    }

                    if (false == bEnableMainframe)
                    {
                        // Returning here skips the default handling, so the click or hover has no
                        // effect on this window while the main frame is disabled.
                        m.Result = (IntPtr)4;
                        return;
                    }
                }
                break;
                // Returning zero from WM_QUERYENDSESSION refuses the end of the session. The
                // message box is deferred through a posted message so that this query is answered
                // first.
                case 0x0011:    // WM_QUERYENDSESSION
                {
                    PostMessage(this.Handle, 6024, (IntPtr)0, 0);

                    m.Result = (IntPtr)0;
                    return;
                }
                // This is the private message posted by the WM_QUERYENDSESSION case. It only shows
                // the logoff error text, with the application name as the caption.
                case 6024:
                {
                    string strMessage = m_cEventHistoryCtl.GetString((GXW3StringID)StringID.IDS_COMMON_WIN_LOGOFF);

                    string strCaption = m_cEventHistoryCtl.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
                    MessageBox.Show(strMessage,
                                    strCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return;
                }
            }
            base.WndProc(ref m);
        }
        #region イベントハンドリング

        /// <summary>
        /// 選択色を変更する（選択された）・故障履歴
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewHistory_Enter(object sender, EventArgs e)
        {
            // Without a current cell there is no row to recolour. This happens, for example, on an
            // empty grid.
            if (dataGridViewHistory.CurrentCell == null)
            {
                return;
            }
            // 現在セルの行位置
            int iRow = dataGridViewHistory.CurrentCell.RowIndex;

            Color cChangeColor = m_BackupSelectionBackColor;

            // 列数
            int iColumnCount = dataGridViewHistory.ColumnCount;

            // 列分ループ
            for (int i = 0; i < iColumnCount; i++)
            {
                // This restores the saved selection colours on every cell of the current row,
                // undoing the default-colour styling applied by the Leave handler.
                dataGridViewHistory[i, iRow].Style.SelectionBackColor = m_BackupSelectionBackColor;
                dataGridViewHistory[i, iRow].Style.SelectionForeColor = m_BackupSelectionForeColor;
            }
            dataGridViewHistory.Refresh();
        }

        /// <summary>
        /// 選択色を変更する（フォーカスが離れた）・故障履歴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewHistory_Leave(object sender, EventArgs e)
        {
            if (dataGridViewHistory.CurrentCell == null)
            {
                return;
            }
            // 現在セルの行位置
            int iRow = dataGridViewHistory.CurrentCell.RowIndex;

            // 列数
            int iColumnCount = dataGridViewHistory.ColumnCount;

            // 列分ループ
            for (int i = 0; i < iColumnCount; i++)
            {
                // Setting the selection colours to the default back and fore colours makes the
                // selected row look unselected while the grid lacks focus.
                dataGridViewHistory[i, iRow].Style.SelectionBackColor = dataGridViewHistory.DefaultCellStyle.BackColor;
                dataGridViewHistory[i, iRow].Style.SelectionForeColor = dataGridViewHistory.DefaultCellStyle.ForeColor;
            }
            dataGridViewHistory.Refresh();
        }

        /// <summary>
        /// 選択色を変更する（選択された）・詳細情報
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDetail_Enter(object sender, EventArgs e)
        {
            if (dataGridViewDetail.CurrentCell == null)
            {
                return;
            }
            // 現在セルの行位置
            int iRow = dataGridViewDetail.CurrentCell.RowIndex;

            Color cChangeColor = m_BackupSelectionBackColor;

            // 列数
            int iColumnCount = dataGridViewDetail.ColumnCount;

            // 列分ループ
            for (int i = 0; i < iColumnCount; i++)
            {
                // This mirrors the history grid's Enter handler but without a Refresh call, so the
                // new colours appear at the grid's next repaint.
                dataGridViewDetail[i, iRow].Style.SelectionBackColor = m_BackupSelectionBackColor;
                dataGridViewDetail[i, iRow].Style.SelectionForeColor = m_BackupSelectionForeColor;
            }
        }

        /// <summary>
        /// 選択色を変更する（フォーカス離れた）・詳細情報
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDetail_Leave(object sender, EventArgs e)
        {
            if (dataGridViewDetail.CurrentCell == null)
            {
                return;
            }

            // 現在セルの行位置
            int iRow = dataGridViewDetail.CurrentCell.RowIndex;

            // 列数
            int iColumnCount = dataGridViewDetail.ColumnCount;

            // 列分ループ
            for (int i = 0; i < iColumnCount; i++)
            {
                dataGridViewDetail[i, iRow].Style.SelectionBackColor = dataGridViewDetail.DefaultCellStyle.BackColor;
                dataGridViewDetail[i, iRow].Style.SelectionForeColor = dataGridViewDetail.DefaultCellStyle.ForeColor;
            }
            // Unlike the history grid, the detail grid also drops its selection on leaving, so the
            // saved colours restored on re-entry apply to whichever cell is current then.
            dataGridViewDetail.ClearSelection();
            dataGridViewDetail.Refresh();
        }

        /// <summary>
        /// ソートを行う
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewHistory_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the column header row, so only a click on the header of column 1
            // toggles the sort.
            if ((-1 == e.RowIndex) && (1 == e.ColumnIndex))
            {
                // The sort is applied to the DataView of the bound DataTable. The string below is
                // used both as the DataTable column name in the sort expression and as the grid
                // column name for the glyph.
                DataView dv = ((DataTable)dataGridViewHistory.DataSource).DefaultView;
                string sreEventNo = m_cEventHistoryCtl.GetString((GXW3StringID)StringID.IDS_EVENTHISTORY_CSV_COL_ALM_HIS_RESPONSE);
                // Any sort not containing "ASC", including the initial empty sort, becomes
                // ascending. For example, "" goes to ASC, "X ASC" goes to DESC, and "X DESC" goes
                // back to ASC.
                if (dv.Sort.Contains("ASC"))
                {
                    dv.Sort = m_cEventHistoryCtl.GetString((GXW3StringID)StringID.IDS_EVENTHISTORY_CSV_COL_ALM_HIS_RESPONSE) + " DESC";
                    dataGridViewHistory.Columns[sreEventNo].HeaderCell.SortGlyphDirection = SortOrder.Descending;

                }
                else
                {
                    dv.Sort = m_cEventHistoryCtl.GetString((GXW3StringID)StringID.IDS_EVENTHISTORY_CSV_COL_ALM_HIS_RESPONSE) + " ASC";
                    dataGridViewHistory.Columns[sreEventNo].HeaderCell.SortGlyphDirection = SortOrder.Ascending;

                }
            }
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// filter用の項目名をエスケープする.
        /// </summary>
        /// <param name="targetName">対象項目名</param>
        /// <returns></returns>
        private string EscapeFilterTargetColmnName(string targetName)
        {
            // Square brackets let a DataView filter or sort expression treat a name with spaces or
            // special characters as a column name. For example, "Event No" becomes "[Event No]".
            return "[" + targetName + "]";
        }

        /// <summary>
        /// CPIユニットのタイトル文字列を生成する。
        /// </summary>
        /// <param name="mainTitle">CPUユニット０件目の記載文字列</param>
        /// <param name="cpuNo">CPUNo</param>
        /// <param name="ioAddr">先頭入出力No</param>
        /// <returns>CPUユニットのタイトル文字列</returns>
        private string MakeCpuTitleString(string mainTitle, int cpuNo, uint ioAddr)
        {
            // FB予備高信頼CPUでの接続時は情報を設定
            EventHistoryModel.DuplexCpuConnectionSystem connectionSys;
            EventHistoryModel.DuplexCpuModeType mode;
            EventHistoryModel.DuplexCpuRedundantType redundant;
            // When duplex connection info is available, each of the three values is mapped to
            // display text through its dictionary. A value with no dictionary entry falls back to
            // a generic resource string.
            if (m_cEventHistoryCtl.GetDuplexCpuConnectionSystem(out connectionSys, out mode, out redundant))
            {
                string strRedundant = "";
                string strConnection = "";
                string strMode = "";

                if (false == m_dicConnectionString.ContainsKey(connectionSys))
                {
                    strConnection = m_cEventHistoryCtl.GetString((GXW3StringID)StringID.IDS_EVENTHISTORY_MULTICPU);
                }
                else
                {
                    strConnection = m_dicConnectionString[connectionSys];
                }
                if (false == m_dicRedundantTypeString.ContainsKey(redundant))
                {
                    strRedundant = m_cEventHistoryCtl.GetString((GXW3StringID)StringID.IDS_EVENTHISTORY_FBCPU_UNRECOGNITION);
                }
                else
                {
                    strRedundant = m_dicRedundantTypeString[redundant];
                }
                if (false == m_dicModeTyepString.ContainsKey(mode))
                {
                    strMode = m_cEventHistoryCtl.GetString((GXW3StringID)StringID.IDS_EVENTHISTORY_FBCPU_MODETYPE_NONE);
                }
                else
                {
                    strMode = m_dicModeTyepString[mode];
                }
                mainTitle += m_cEventHistoryCtl.GetString((GXW3StringID)StringID.IDS_EVENTHISTORY_MCP_TITLE_FB);
                // mainTitle is concatenated before formatting, so it becomes part of the format
                // string. The arguments fill {0} to {3} in the order redundant, connection, mode,
                // I/O address.
                mainTitle = string.Format(mainTitle, strRedundant, strConnection, strMode, ioAddr);

                // 情報は現在のハードウェア情報から取得しているので記録しておく
                m_cEventHistoryCtl.SaveDuplexStatus();
            }
            else
            {
                // Without duplex info, LH series projects get a title formatted with only the I/O
                // address. Other projects get the CPU number as {0} and the I/O address as {1}.
                if (m_cEventHistoryCtl.IsLHSeriesProject())
                {
                    mainTitle += m_cEventHistoryCtl.GetString((GXW3StringID)StringID.IDS_EVENTHISTORY_MCP_TITLE_LH_C);
                    mainTitle = string.Format(mainTitle, ioAddr);
                }
                else
                {
                    mainTitle += m_cEventHistoryCtl.GetString((GXW3StringID)StringID.IDS_EVENTHISTORY_MCP_TITLE);
                    mainTitle = string.Format(mainTitle, cpuNo, ioAddr);
                }
            }
            return mainTitle;
        }


        /// <summary>
        /// 詳細情報の表示列数について
        /// </summary>
        /// <param name="iDispClmNum">乗せ替えるべき列数</param>
        public void SetDetailCulumnSetting(UInt16 iDispClmNum)
        {
            // The value is shifted by one before matching, so 4 shows detailInfo4 and 5 shows both
            // extra columns. Any other value, including the 0 returned for "no columns", hides
            // both. UInt16 + 1 is computed as int, so 65535 becomes 65536 and also hits default.
            switch (iDispClmNum + 1)
            {
                case 5:
                    dataGridViewDetail.Columns["detailInfo4"].Visible = true;
                    dataGridViewDetail.Columns["detailInfo5"].Visible = false;
                    break;
                case 6:
                    dataGridViewDetail.Columns["detailInfo4"].Visible = true;
                    dataGridViewDetail.Columns["detailInfo5"].Visible = true;
                    break;
                case 4:
                default:
                    dataGridViewDetail.Columns["detailInfo4"].Visible = false;
                    dataGridViewDetail.Columns["detailInfo5"].Visible = false;
                    break;
            }
        }
        #endregion

        #region パブリック変数

        /// <summary>
        /// 選択中の故障履歴に対する詳細情報の表示列数を取得する.
        /// </summary>
        /// <returns>詳細情報の表示列数</returns>
        private int GetDetailInfoDispColumnNumber()
        {
            // デフォルト列数は4
            int iCnt = 4;

            // This stays 0 when the device cell value is not a string, and that 0 is then passed
            // to the controller checks below.
            UInt64 numberValue = 0;

            // With no current row, the result is 0. SetDetailCulumnSetting then hides both
            // optional columns and CheckDetailInfoCellIsSelected finds nothing selected.
            if (null == dataGridViewHistory.CurrentRow)
            {
                iCnt = 0;   // 列無しにすることで元に戻す
                return iCnt;
            }
            // デバイス名を取得して先頭の文字'H'文字を削除する
            if (dataGridViewHistory.CurrentRow.Cells[m_cEventHistoryCtl.GetString((GXW3StringID)StringID.IDS_EVENTHISTORY_DEVICE)].Value is string)
            {
                string strDevName = (string)dataGridViewHistory.CurrentRow.Cells[m_cEventHistoryCtl.GetString((GXW3StringID)StringID.IDS_EVENTHISTORY_DEVICE)].Value;

                // 表示なしパターンは、本関数を離れる.
                if (strDevName == m_cEventHistoryCtl.GetString((GXW3StringID)StringID.IDS_EVENTHISTORY_ERRCLEAR))
                {
                    // The error-clear row skips hex parsing and the controller checks and uses the
                    // default of four columns.
                    iCnt = 4;  // 4列; デフォルトで表示
                    return iCnt;
                }

                // Replace removes every "H", not only a leading one, before the hex parse. For
                // example, "H1A2" becomes "1A2", which parses as 418.
                strDevName = strDevName.Replace("H", "");

                // 値の変化があるか判定する.

                CultureInfo culture = new CultureInfo("en-US");
                // AllowHexSpecifier accepts only hex digits, with no "0x" prefix or sign. Any
                // other text yields 0 columns.
                if (false == UInt64.TryParse(strDevName, System.Globalization.NumberStyles.AllowHexSpecifier, culture, out numberValue))
                {
                    iCnt = 0;   // 列無しにすることで元に戻す
                    return iCnt;
                }
            }

            // Only a device the controller reports as having a label value change gets the
            // controller's column count. Others keep the default of 4.
            if (m_cEventHistoryCtl.IsDeviceLabelValueChg(numberValue))
            {
                iCnt = m_cEventHistoryCtl.GetDetailInfoColumnNumber(numberValue);
            }
            return iCnt;
        }

        /// <summary>
        /// 選択セルが、詳細情報項目の列から始まっているかどうか
        /// </summary>
        /// <param name="iRowIndex">選択されている行番号</param>
        /// <returns></returns>
        private bool CheckDetailInfoCellIsSelected(int iRowIndex)
        {
            // This stays false when the column count is 0 or 1, because the loop below then never
            // runs.
            bool bSelected = false;
            // The count is recomputed from the current history row on each call, so it follows
            // whichever history row is current.
            int iCnt = GetDetailInfoDispColumnNumber();    // 列数

            // Column 0 is skipped. With a count of 4, only columns 1 to 3 of the given row are
            // checked, and the first selected cell found ends the search.
            for (int i = 1; i < iCnt; ++i)
            {
                if (dataGridViewDetail[i, iRowIndex].Selected)
                {
                    bSelected = true;
                    break;
                }
            }
            return bSelected;
        }
        #endregion

        #region ラジオボタンイベント
        /// <summary>
        /// コントローラ情報を読み出す
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_Controller_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button being cleared and for the one being set.
            // This test means only the newly checked button switches the target and starts one
            // read.
            if (radioButton_Controller.Checked == true)
            {
                // The read target is stored in the model before the update click, so the read
                // started by that click uses the controller event log.
                m_cEventHistoryCtl.GetEventHistoryModel().SetReadTarget(EventHistoryModel.EventHistoryTarget.M2G_EVENT_LOG);

                // PerformClick raises the update button's Click event, so the same handler as a
                // manual click runs.
                buttonUpdate.PerformClick();
            }
        }

        /// <summary>
        /// モーション情報を読み出す
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_Motion_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Motion.Checked == true)
            {
                // As with the controller button, the target is set before the click so that the
                // triggered read uses the built-in motion event log.
                m_cEventHistoryCtl.GetEventHistoryModel().SetReadTarget(EventHistoryModel.EventHistoryTarget.M2G_BUILTINMOTION_EVENT_LOG);

                buttonUpdate.PerformClick();
            }
        }
        #endregion
        #region IDisposable メンバー
        /// <summary>
        /// Dispose処理
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and is disposed only on an explicit
            // Dispose, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing && saveCSVFileDialog != null)
            {
                saveCSVFileDialog.Dispose();
                // Clearing the field after disposal makes a repeated Dispose call skip this block.
                saveCSVFileDialog = null;
            }

            // 親クラスのDispose処理
            base.Dispose(disposing);
        }

        #endregion

    }
}
