/*
 * Handles this form's menu, context-menu and button events. A chart settings dialog is filled from
 * the buffer-memory chart, and on OK its values are written back to both charts, the scroll bar
 * and the plot timer. Plot start and stop go through ProtChange, guarded by the handler's plot
 * status. The sensor dialog pauses monitoring and then resumes it. Context actions delete,
 * recolor, show or hide the parameter on the selected grid row, found by matching the row's column
 * 0 text against m_stMonParamGridDataList entries written as "CH"+channel+name, or as the bare
 * name when the channel is 0.
 */
using MonSettingDlg = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV.MonSettingDlg;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using Mileria.GXW3.Resource.StringTable.Managed;
using System.Linq;


using Mileria.GXW3.Standard.Managed.Globalization;

using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning {
#pragma warning disable 1591

    public partial class TempTurningDlg : Form {

        #region 履歴最新イベント

        /// <summary>
        /// Fills the settings dialog with the current axis ranges, unit labels, X minor-grid
        /// interval and plot interval. On OK with no error flag, it copies the edited values back
        /// and turns the returned unit labels into enum values again.
        /// </summary>
        private void MenuItem_MonDlgSetting_Click(object sender, System.EventArgs e) {

            // These stay empty when the unit enum hits no case, which gives the same label as
            // ENG_UNIT_NONE.
            string engUnit_Left = "";
            string engUnit_Right = "";
            using (MonSettingDlg MonSettingDlg = new MonSettingDlg()) {

                // Turns the left-axis unit enum into its label. The Celsius, Fahrenheit and times
                // labels come from the string table, while percent and "s" are fixed text. Each
                // label must equal its key in dicType below, or the reverse lookup fails.
                switch (m_engUnit_Left) {
                case ENUM_ENG_UNIT.ENG_UNIT_NONE:
                    engUnit_Left = "";
                    break;
                case ENUM_ENG_UNIT.ENG_UNIT_TEMP_C:
                    engUnit_Left = m_stringTable.GetString(GXW3StringID.STR_COMMON_TEMP_UNIT_C);
                    break;
                case ENUM_ENG_UNIT.ENG_UNIT_TEMP_F:
                    engUnit_Left = m_stringTable.GetString(GXW3StringID.STR_COMMON_TEMP_UNIT_F);
                    break;
                case ENUM_ENG_UNIT.ENG_UNIT_PERCENT:
                    engUnit_Left = "％";
                    break;
                case ENUM_ENG_UNIT.ENG_UNIT_SECOND:
                    engUnit_Left = "s";
                    break;
                case ENUM_ENG_UNIT.ENG_UNIT_TIMES:
                    engUnit_Left = m_stringTable.GetString(GXW3StringID.STR_COMMON_TIMES);
                    break;
                default:
                    break;
                }

                // The same mapping for the right axis, AxisY2.
                switch (m_engUnit_Right) {
                case ENUM_ENG_UNIT.ENG_UNIT_NONE:
                    engUnit_Right = "";
                    break;
                case ENUM_ENG_UNIT.ENG_UNIT_TEMP_C:
                    engUnit_Right = m_stringTable.GetString(GXW3StringID.STR_COMMON_TEMP_UNIT_C);
                    break;
                case ENUM_ENG_UNIT.ENG_UNIT_TEMP_F:
                    engUnit_Right = m_stringTable.GetString(GXW3StringID.STR_COMMON_TEMP_UNIT_F);
                    break;
                case ENUM_ENG_UNIT.ENG_UNIT_PERCENT:
                    engUnit_Right = "％";
                    break;
                case ENUM_ENG_UNIT.ENG_UNIT_SECOND:
                    engUnit_Right = "s";
                    break;
                case ENUM_ENG_UNIT.ENG_UNIT_TIMES:
                    engUnit_Right = m_stringTable.GetString(GXW3StringID.STR_COMMON_TIMES);
                    break;
                default:
                    break;
                }

                MonSettingDlg.SetChartVal(
                                        this.m_chart_BufferMemory.ChartAreas[0].AxisX.MinorGrid.Interval,
                                        this.m_chart_BufferMemory.ChartAreas[0].AxisY.Minimum,
                                        this.m_chart_BufferMemory.ChartAreas[0].AxisY.Maximum,
                                        this.m_chart_BufferMemory.ChartAreas[0].AxisY2.Minimum,
                                        this.m_chart_BufferMemory.ChartAreas[0].AxisY2.Maximum,
                                        engUnit_Left,
                                        engUnit_Right,
                                        m_dProtInterval / 1000);

                DialogResult ret = MonSettingDlg.ShowDialog();

                if (DialogResult.OK == ret) {
                    // When the dialog sets its error flag, nothing is applied even though OK was
                    // returned; the using block still disposes the dialog.
                    if (MonSettingDlg.m_Errflg) { return; }

                    // The axis limits are assigned first because every interval computed below
                    // reads the Minimum and Maximum just set.
                    this.m_chart_BufferMemory.ChartAreas[0].AxisY.Maximum = MonSettingDlg.m_MaxVal_Left;
                    this.m_chart_BufferMemory.ChartAreas[0].AxisY.Minimum = MonSettingDlg.m_MinVal_Left;
                    this.m_chart_BufferMemory.ChartAreas[0].AxisY2.Maximum = MonSettingDlg.m_MaxVal_Right;
                    this.m_chart_BufferMemory.ChartAreas[0].AxisY2.Minimum = MonSettingDlg.m_MinVal_Right;


                    // Both branches compute the axis span, since for a negative minimum |min|+max
                    // equals max−min. Example: min −50 and max 150 give a span of 200, so labels
                    // and major ticks come every 20, the major grid every 10 and minor ticks every
                    // 2.
                    if (0 > this.m_chart_BufferMemory.ChartAreas[0].AxisY.Minimum) {

                        this.m_chart_BufferMemory.ChartAreas[0].AxisY.LabelStyle.Interval = (Math.Abs(this.m_chart_BufferMemory.ChartAreas[0].AxisY.Minimum) + this.m_chart_BufferMemory.ChartAreas[0].AxisY.Maximum) / 10;
                        this.m_chart_BufferMemory.ChartAreas[0].AxisY.MajorTickMark.Interval = (Math.Abs(this.m_chart_BufferMemory.ChartAreas[0].AxisY.Minimum) + this.m_chart_BufferMemory.ChartAreas[0].AxisY.Maximum) / 10;
                        this.m_chart_BufferMemory.ChartAreas[0].AxisY.MajorGrid.Interval = (Math.Abs(this.m_chart_BufferMemory.ChartAreas[0].AxisY.Minimum) + this.m_chart_BufferMemory.ChartAreas[0].AxisY.Maximum) / 20;
                        this.m_chart_BufferMemory.ChartAreas[0].AxisY.MinorTickMark.Interval = (Math.Abs(this.m_chart_BufferMemory.ChartAreas[0].AxisY.Minimum) + this.m_chart_BufferMemory.ChartAreas[0].AxisY.Maximum) / 100;
                    } else {
                        // The span is split into 10 label and major-tick steps, 20 grid steps and
                        // 100 minor ticks. Example: a 0 to 100 axis gives 10, 5 and 1.
                        this.m_chart_BufferMemory.ChartAreas[0].AxisY.LabelStyle.Interval = (this.m_chart_BufferMemory.ChartAreas[0].AxisY.Maximum - this.m_chart_BufferMemory.ChartAreas[0].AxisY.Minimum) / 10;
                        this.m_chart_BufferMemory.ChartAreas[0].AxisY.MajorTickMark.Interval = (this.m_chart_BufferMemory.ChartAreas[0].AxisY.Maximum - this.m_chart_BufferMemory.ChartAreas[0].AxisY.Minimum) / 10;
                        this.m_chart_BufferMemory.ChartAreas[0].AxisY.MajorGrid.Interval = (this.m_chart_BufferMemory.ChartAreas[0].AxisY.Maximum - this.m_chart_BufferMemory.ChartAreas[0].AxisY.Minimum) / 20;
                        this.m_chart_BufferMemory.ChartAreas[0].AxisY.MinorTickMark.Interval = (this.m_chart_BufferMemory.ChartAreas[0].AxisY.Maximum - this.m_chart_BufferMemory.ChartAreas[0].AxisY.Minimum) / 100;
                    }

                    // The right axis uses the same spacing rule as the left.
                    if (0 > this.m_chart_BufferMemory.ChartAreas[0].AxisY2.Minimum) {
                        this.m_chart_BufferMemory.ChartAreas[0].AxisY2.LabelStyle.Interval = (Math.Abs(this.m_chart_BufferMemory.ChartAreas[0].AxisY2.Minimum) + this.m_chart_BufferMemory.ChartAreas[0].AxisY2.Maximum) / 10;
                        this.m_chart_BufferMemory.ChartAreas[0].AxisY2.MajorTickMark.Interval = (Math.Abs(this.m_chart_BufferMemory.ChartAreas[0].AxisY2.Minimum) + this.m_chart_BufferMemory.ChartAreas[0].AxisY2.Maximum) / 10;
                        this.m_chart_BufferMemory.ChartAreas[0].AxisY2.MajorGrid.Interval = (Math.Abs(this.m_chart_BufferMemory.ChartAreas[0].AxisY2.Minimum) + this.m_chart_BufferMemory.ChartAreas[0].AxisY2.Maximum) / 20;
                        this.m_chart_BufferMemory.ChartAreas[0].AxisY2.MinorTickMark.Interval = (Math.Abs(this.m_chart_BufferMemory.ChartAreas[0].AxisY2.Minimum) + this.m_chart_BufferMemory.ChartAreas[0].AxisY2.Maximum) / 100;
                    } else {
                        this.m_chart_BufferMemory.ChartAreas[0].AxisY2.LabelStyle.Interval = (this.m_chart_BufferMemory.ChartAreas[0].AxisY2.Maximum - this.m_chart_BufferMemory.ChartAreas[0].AxisY2.Minimum) / 10;
                        this.m_chart_BufferMemory.ChartAreas[0].AxisY2.MajorTickMark.Interval = (this.m_chart_BufferMemory.ChartAreas[0].AxisY2.Maximum - this.m_chart_BufferMemory.ChartAreas[0].AxisY2.Minimum) / 10;
                        this.m_chart_BufferMemory.ChartAreas[0].AxisY2.MajorGrid.Interval = (this.m_chart_BufferMemory.ChartAreas[0].AxisY2.Maximum - this.m_chart_BufferMemory.ChartAreas[0].AxisY2.Minimum) / 20;
                        this.m_chart_BufferMemory.ChartAreas[0].AxisY2.MinorTickMark.Interval = (this.m_chart_BufferMemory.ChartAreas[0].AxisY2.Maximum - this.m_chart_BufferMemory.ChartAreas[0].AxisY2.Minimum) / 100;
                    }

                    // Builds the label format: "0" shows whole numbers, and "0.0" shows one
                    // decimal when the dialog's m_bminInc_Left is set. The unit label is then
                    // appended after the digits. Example: one decimal with the percent label gives
                    // "0.0％".
                    string sFormat = "0";
                    if (MonSettingDlg.m_bminInc_Left) {
                        sFormat += ".0";//小数点以下１桁表示
                    }
                    sFormat += MonSettingDlg.m_engUnit_Left;

                    this.m_chart_BufferMemory.ChartAreas[0].AxisY.LabelStyle.Format = sFormat;


                    // sFormat is reset to "0" so the left axis's decimal setting and unit do not
                    // carry over to the right axis.
                    sFormat = "0";
                    if (MonSettingDlg.m_bminInc_Right) {
                        sFormat += ".0";//小数点以下１桁表示
                    }
                    sFormat += MonSettingDlg.m_engUnit_Right;

                    this.m_chart_BufferMemory.ChartAreas[0].AxisY2.LabelStyle.Format = sFormat;

                    // Every X setting comes from one interval I. Minor grid, minor ticks, minimum
                    // zoom size and minimum small-scroll size equal I. Major grid, major ticks,
                    // labels and the small scroll step equal 4I. The visible view equals 24I.
                    // Example: I = 5 gives major marks every 20 and a view 120 wide.
                    this.m_chart_BufferMemory.ChartAreas[0].AxisX.MinorGrid.Interval = MonSettingDlg.m_XAxis_Interval;
                    this.m_chart_BufferMemory.ChartAreas[0].AxisX.MinorTickMark.Interval = MonSettingDlg.m_XAxis_Interval;
                    this.m_chart_BufferMemory.ChartAreas[0].AxisX.MajorGrid.Interval = MonSettingDlg.m_XAxis_Interval * 4;
                    this.m_chart_BufferMemory.ChartAreas[0].AxisX.MajorTickMark.Interval = MonSettingDlg.m_XAxis_Interval * 4;
                    this.m_chart_BufferMemory.ChartAreas[0].AxisX.ScaleView.MinSize = MonSettingDlg.m_XAxis_Interval;
                    this.m_chart_BufferMemory.ChartAreas[0].AxisX.ScaleView.SmallScrollMinSize = MonSettingDlg.m_XAxis_Interval;
                    this.m_chart_BufferMemory.ChartAreas[0].AxisX.ScaleView.SmallScrollSize = MonSettingDlg.m_XAxis_Interval * 4;
                    this.m_chart_BufferMemory.ChartAreas[0].AxisX.ScaleView.Size = MonSettingDlg.m_XAxis_Interval * 24;
                    this.m_chart_BufferMemory.ChartAreas[0].AxisX.LabelStyle.Interval = MonSettingDlg.m_XAxis_Interval * 4;


                    // The IO signal chart gets the same X settings, so both charts keep the same
                    // time scale and view width.
                    this.m_chart_IOSignal.ChartAreas[0].AxisX.MinorGrid.Interval = MonSettingDlg.m_XAxis_Interval;
                    this.m_chart_IOSignal.ChartAreas[0].AxisX.MinorTickMark.Interval = MonSettingDlg.m_XAxis_Interval;
                    this.m_chart_IOSignal.ChartAreas[0].AxisX.MajorGrid.Interval = MonSettingDlg.m_XAxis_Interval * 4;
                    this.m_chart_IOSignal.ChartAreas[0].AxisX.MajorTickMark.Interval = MonSettingDlg.m_XAxis_Interval * 4;
                    this.m_chart_IOSignal.ChartAreas[0].AxisX.ScaleView.MinSize = MonSettingDlg.m_XAxis_Interval;
                    this.m_chart_IOSignal.ChartAreas[0].AxisX.ScaleView.SmallScrollMinSize = MonSettingDlg.m_XAxis_Interval;
                    this.m_chart_IOSignal.ChartAreas[0].AxisX.ScaleView.SmallScrollSize = MonSettingDlg.m_XAxis_Interval * 4;
                    this.m_chart_IOSignal.ChartAreas[0].AxisX.ScaleView.Size = MonSettingDlg.m_XAxis_Interval * 24;
                    this.m_chart_IOSignal.ChartAreas[0].AxisX.LabelStyle.Interval = MonSettingDlg.m_XAxis_Interval * 4;


                    this.m_hScrollBar_ForChart.Maximum = MAX_HISTORY - 24 * (int)MonSettingDlg.m_XAxis_Interval;
                    this.m_hScrollBar_ForChart.Maximum += this.m_hScrollBar_ForChart.LargeChange - 1;

                    // The dialog's interval is multiplied by 1000 back into internal units. The
                    // timer receives the same figure truncated to int; for example, 0.5 becomes
                    // 500.
                    m_dProtInterval = MonSettingDlg.m_ProtInterval * 1000;
                    m_timer_Prot.Interval = (int)(MonSettingDlg.m_ProtInterval * 1000);

                    // Reverses the switches above, turning a label string back into its enum. A
                    // label the dialog returns that is not a key makes the indexer throw
                    // KeyNotFoundException. Two string-table labels that are equal would make the
                    // initializer throw on the duplicate key.
                    Dictionary<string, ENUM_ENG_UNIT> dicType = new Dictionary<string, ENUM_ENG_UNIT>() {
                        {"", ENUM_ENG_UNIT.ENG_UNIT_NONE},
                        {m_stringTable.GetString(GXW3StringID.STR_COMMON_TEMP_UNIT_C), ENUM_ENG_UNIT.ENG_UNIT_TEMP_C},
                        {m_stringTable.GetString(GXW3StringID.STR_COMMON_TEMP_UNIT_F), ENUM_ENG_UNIT.ENG_UNIT_TEMP_F},
                        {"％", ENUM_ENG_UNIT.ENG_UNIT_PERCENT},
                        {"s", ENUM_ENG_UNIT.ENG_UNIT_SECOND},
                        {m_stringTable.GetString(GXW3StringID.STR_COMMON_TIMES), ENUM_ENG_UNIT.ENG_UNIT_TIMES}
                    };
                    // The enums are stored so the next opening of the dialog starts from these
                    // units.
                    m_engUnit_Left = dicType[MonSettingDlg.m_engUnit_Left];
                    m_engUnit_Right = dicType[MonSettingDlg.m_engUnit_Right];
                }
            }

        }

        #endregion 履歴最新イベント


        #region 制御イベント

        /// <summary>
        /// 監視開始クリック時
        /// </summary>
        /// <param name = "sender">イベントの発生元</param>
        /// <param name = "e">イベント引数</param>
        private void MenuItem_MonRegist_Click(object sender, System.EventArgs e) {
            // The main-menu and context-menu monitor items both just call StartMonRegist.
            StartMonRegist();
        }

        /// <summary>
        /// プロット開始クリック時
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void MenuItem_ProtStart_Click(object sender, System.EventArgs e) {
            // Toggles only while plotting is off, so clicking Start during a plot changes nothing.
            // DoEvents then handles queued window messages, and Activate brings this form back to
            // the front.
            if (!m_handller.GetProtStatus()) {
                ProtChange();
            }

            Application.DoEvents();
            Activate();

        }

        /// <summary>
        /// プロット停止クリック時
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void MenuItem_ProtStop_Click(object sender, System.EventArgs e) {
            // The mirror of Start: ProtChange runs only while plotting is on.
            if (m_handller.GetProtStatus()) {
                ProtChange();
            }

            Application.DoEvents();
            Activate();
        }

        /// <summary>
        /// センサoff、温度ｵﾌﾏｯﾌﾟ利用動作クリック時
        /// </summary>
        /// <param name = "sender">イベントの発生元</param>
        /// <param name = "e">イベント引数</param>
        private void MenuItem_Sensor_Click(object sender, System.EventArgs e) {

            // Stops monitoring, if it is running, before the sensor dialog opens.
            if (m_handller.GetMonitorStatus()) {
                MonStatusChange();
            }

            // For each of the three listed results, monitoring is started again when it is off.
            // Any other returned value falls through the switch without a restart.
            SENSORCOMP_DIALOG_RESULT sensorResult = (SENSORCOMP_DIALOG_RESULT)m_handller.OpenSensorComp();
            switch (sensorResult) {
            case SENSORCOMP_DIALOG_RESULT.SENSORCOMP_DIALOG_RESULT_SUCCESS:
                if (!m_handller.GetMonitorStatus()) {
                    MonStatusChange();
                }
                break;
            case SENSORCOMP_DIALOG_RESULT.SENSORCOMP_DIALOG_RESULT_FAIL:
                if (!m_handller.GetMonitorStatus()) {
                    MonStatusChange();
                }
                break;
            case SENSORCOMP_DIALOG_RESULT.SENSORCOMP_DIALOG_RESULT_CANCELL:
                if (!m_handller.GetMonitorStatus()) {
                    MonStatusChange();
                }
                break;
            }

            // If monitoring is still off at this point, the form is switched to its offline state.
            if (!m_handller.GetMonitorStatus()) {
                SetOfflineStatus();
            }

        }

        /// <summary>
        /// 監視開始クリック時
        /// </summary>
        /// <param name = "sender">イベントの発生元</param>
        /// <param name = "e">イベント引数</param>
        private void m_ContextMenuItem_MonRegist_Click(object sender, System.EventArgs e) {
            // The context-menu entry point, with the same behavior as the menu item.
            StartMonRegist();
        }


        /// <summary>
        /// 監視コンテキストの削除クリック時
        /// </summary>
        /// <param name = "sender">イベントの発生元</param>
        /// <param name = "e">イベント引数</param>
        private void m_ContextMenuItem_Delete_Click(object sender, System.EventArgs e) {
            // The monitor timer stays stopped while the list and grid are edited, and it is
            // restarted at the end only if monitoring is on.
            StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR);

            CellRange curRow = m_c1FlexGrid_MonStatus.GetCellRange(m_c1FlexGrid_MonStatus.Row, 1, m_c1FlexGrid_MonStatus.Row, 1);
            bool bFlg = false;
            // Searches the list for the entry shown on the selected grid row. Once bFlg is set by
            // a removal, each later entry gets iRowIndex = i+2, so row indexes follow list
            // position with an offset of 2.
            for (int i = 0; i < m_stMonParamGridDataList.Count; i++) {
                
                if (bFlg) {
                    m_stMonParamGridDataList[i].ParamData.iRowIndex = i + 2;
                }
                
                //'15.03.26 1322_00691 削除対象パラメータが"CHnPress"の場合
                int n_CH = 0;
                // The channel is the single character after "CH" in the row text; for example,
                // "CH3Press" gives 3. Text without "CH" keeps n_CH at 0. A non-digit after "CH"
                // makes Int32.Parse throw FormatException.
                int n_CHIndex = m_c1FlexGrid_MonStatus[m_c1FlexGrid_MonStatus.Row, 0].ToString().IndexOf("CH");
                if (-1 != n_CHIndex) {
                    n_CH = Int32.Parse(m_c1FlexGrid_MonStatus[m_c1FlexGrid_MonStatus.Row, 0].ToString().Substring(n_CHIndex + 2, 1));
                }

                // For channel 0 the row text is compared with the bare parameter name, and the
                // entry's iCH must also be 0.
                if (n_CH == 0) {

                    if (m_stMonParamGridDataList[i].ParamData.szParamName == (string)m_c1FlexGrid_MonStatus[m_c1FlexGrid_MonStatus.Row, 0] &&
                        m_stMonParamGridDataList[i].iCH == n_CH) {
                        // The row index is read before removal. After Remove, index i holds the
                        // entry that came next, and it is renumbered to i+2 unless the removed
                        // index equals the grid's new row count.
                        int RemoveIndex = m_stMonParamGridDataList[i].ParamData.iRowIndex;
                        m_stMonParamGridDataList.Remove(m_stMonParamGridDataList[i]);
                        m_c1FlexGrid_MonStatus.RemoveItem(m_c1FlexGrid_MonStatus.Row);

                        if (RemoveIndex != m_c1FlexGrid_MonStatus.Rows.Count) {
                            m_stMonParamGridDataList[i].ParamData.iRowIndex = i + 2;
                        }
                        bFlg = true;
                    }
                } else {
                    // For a channel, the entry's name is rebuilt as "CH"+iCH+name, the same form
                    // the grid shows, and the channel must also match.
                    if ("CH" + m_stMonParamGridDataList[i].iCH.ToString() + m_stMonParamGridDataList[i].ParamData.szParamName == (string)m_c1FlexGrid_MonStatus[m_c1FlexGrid_MonStatus.Row, 0] &&
                        m_stMonParamGridDataList[i].iCH == n_CH) {
                        int RemoveIndex = m_stMonParamGridDataList[i].ParamData.iRowIndex;
                        m_stMonParamGridDataList.Remove(m_stMonParamGridDataList[i]);
                        m_c1FlexGrid_MonStatus.RemoveItem(m_c1FlexGrid_MonStatus.Row);

                        if (RemoveIndex != m_c1FlexGrid_MonStatus.Rows.Count) {
                            m_stMonParamGridDataList[i].ParamData.iRowIndex = i + 2;
                        }
                        bFlg = true;
                    }
                }
            }

			// 監視パラメータ変更フラグ On
			m_bMonChangeFlg = true;

            // 監視タイマー開始
            if (m_handller.GetMonitorStatus()) {
                // The timer restarts only when the handler reports monitoring on, so a delete made
                // while stopped leaves it off. m_bMonChangeFlg is set either way.
                StartTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR, 500);
            }
        }

        /// <summary>
        /// 監視コンテキストの色変更クリック時
        /// </summary>
        /// <param name = "sender">イベントの発生元</param>
        /// <param name = "e">イベント引数</param>
        private void m_ContextMenuItem_ColorChange_Click(object sender, System.EventArgs e) {
            // After OK, the chosen color goes to each list entry whose display name matches the
            // selected row. The grid style method runs only when monitoring is off.
            using (System.Windows.Forms.ColorDialog cDlg = new ColorDialog()) {
                DialogResult result = cDlg.ShowDialog();
                if (result == DialogResult.OK) {
                    Color iniColor = cDlg.Color;
                    // Display names are built the same way as in delete, "CH"+channel+name or the
                    // bare name for channel 0. Every matching entry is updated, not only the first
                    // one.
                    foreach (GRID_DATA MonParamGrid in m_stMonParamGridDataList) {
                        string sParamName = "";
                        if (MonParamGrid.iCH != 0) {
                            sParamName = "CH" + MonParamGrid.iCH.ToString() + MonParamGrid.ParamData.szParamName;
                        } else {
                            sParamName = MonParamGrid.ParamData.szParamName;
                        }
                        if (sParamName == (string)m_c1FlexGrid_MonStatus.GetData(m_c1FlexGrid_MonStatus.Row, 0)) {

                            MonParamGrid.ParamData.monitorColor = iniColor;
                        }
                    }
                    if (!m_handller.GetMonitorStatus()) {
                        CellStyleSettingMonParamGridMask(true);
                    }
                }

            }
        }

        /// <summary>
        /// 監視コンテキストのビュー表示クリック時
        /// </summary>
        /// <param name = "sender">イベントの発生元</param>
        /// <param name = "e">イベント引数</param>
        private void m_ContextMenuItem_OnView_Click(object sender, System.EventArgs e) {

            // Sets Dispgraph on each entry whose display name equals the selected row's column 0
            // text.
            foreach (GRID_DATA MonParamGrid in m_stMonParamGridDataList) {
                string sParamName = "";
                if (MonParamGrid.iCH != 0) {
                    sParamName = "CH" + MonParamGrid.iCH.ToString() + MonParamGrid.ParamData.szParamName;
                } else {
                    sParamName = MonParamGrid.ParamData.szParamName;
                }
                if (sParamName == (string)m_c1FlexGrid_MonStatus.GetData(m_c1FlexGrid_MonStatus.Row, 0)) {

                    MonParamGrid.ParamData.Dispgraph = true;
                }
            }
        }

        /// <summary>
        /// 監視コンテキストのビュー非表示クリック時
        /// </summary>
        /// <param name = "sender">イベントの発生元</param>
        /// <param name = "e">イベント引数</param>
        private void m_ContextMenuItem_OffView_Click(object sender, System.EventArgs e) {

            // Clears Dispgraph on each entry whose display name matches the selected row.
            foreach (GRID_DATA MonParamGrid in m_stMonParamGridDataList) {
                string sParamName = "";
                if (MonParamGrid.iCH != 0) {
                    sParamName = "CH" + MonParamGrid.iCH.ToString() + MonParamGrid.ParamData.szParamName;
                } else {
                    sParamName = MonParamGrid.ParamData.szParamName;
                }
                if (sParamName == (string)m_c1FlexGrid_MonStatus.GetData(m_c1FlexGrid_MonStatus.Row, 0)) {
                    MonParamGrid.ParamData.Dispgraph = false;
                }
            }
        }

        #region UI Events

        private void m_button_Prot_Click(object sender, System.EventArgs e) {
            // Unlike the menu items, this button toggles plotting without checking the current
            // plot status.
            ProtChange();
            Application.DoEvents();
            Activate();
        }

        private void m_button_TraceClear_Click(object sender, System.EventArgs e) {
            // Removes every series from both charts and rebuilds them through InitChart with each
            // chart's grid kind. Monitoring is started if it is off, and the X cursor is moved
            // back to 0.
            this.m_chart_BufferMemory.Series.Clear();
            this.m_chart_IOSignal.Series.Clear();
            InitChart(m_chart_BufferMemory, ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR, true);
            InitChart(m_chart_IOSignal, ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_CONTROL_ORDER, true);
            if (!m_handller.GetMonitorStatus()) {
                MonStatusChange();
            }

            this.m_chart_BufferMemory.ChartAreas[0].CursorX.Position = 0;
        }

        #endregion

        #endregion
    }

#pragma warning restore 1591
}
