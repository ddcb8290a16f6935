/*
 * Handles the menu, context-menu and button events of the monitor dialog. The monitor-settings
 * handler copies axis ranges, unit labels and the plot interval into a settings dialog, and writes
 * the accepted values back to both charts, the history scrollbar and the plot timer. The
 * context-menu handlers find entries of m_stMonParamGridDataList by comparing each entry's label
 * with column 0 of the grid's current row, then delete them or change their color or chart
 * visibility. Handlers that change the grid or show a modal dialog stop the monitor timer first
 * and restart it at 500 afterwards; start, stop, registration and monitor switching go to helper
 * methods and m_handller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using C1.Win.C1FlexGrid;
using System.Text;
using System.Windows.Forms.DataVisualization.Charting;
using System.Media;

using Mileria.GXW3.Resource.StringTable.Managed;

using ProfileAccessType = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccessTypeFXV;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
    public partial class TempTurningDlg : System.Windows.Forms.Form
    {
        #region 事件处理

        /// <summary>
        /// 监视画面设定Menu
        /// </summary>
        private void MenuItem_MonDlgSetting_Click(object sender, EventArgs e)
        {
            // Unit text for the left Y axis comes from m_engUnit_Left; NONE and any value the
            // switch does not list leave it empty.
            string strUnit= "";  
            string strUnit2 = "";
            MonSettingDlg monSetDlg = new MonSettingDlg();


            // Celsius, Fahrenheit and the TIMES unit come from the string table, while percent
            // (full-width sign) and seconds are fixed literals.
            switch (m_engUnit_Left)
            {
                case ENG_UNIT.NONE:
                    strUnit = "";
                    break;

                case ENG_UNIT.TEMP_C:
                    strUnit = m_stringTable.GetString(GXW3StringID.NID_00009_DeviceType_Celsius);
                    break;

                case ENG_UNIT.TEMP_F:
                    strUnit = m_stringTable.GetString(GXW3StringID.NID_00010_DeviceType_Farenheit);
                    break;

                case ENG_UNIT.PERCENT:
                    strUnit = "％";
                    break;

                case ENG_UNIT.SECOND:
                    strUnit = "s";
                    break;

                case ENG_UNIT.TIMES:
                    strUnit = m_stringTable.GetString(GXW3StringID.NID_00013_DeviceType_Power);
                    break;

                default:
                    break;
            }

            // Same mapping for the right axis; a new ENG_UNIT value has to be added to both
            // switches to get a label on both sides.
            switch (m_engUnit_Right)
            {
                case ENG_UNIT.NONE:
                    strUnit2 = "";
                    break;

                case ENG_UNIT.TEMP_C:
                    strUnit2 = m_stringTable.GetString(GXW3StringID.NID_00009_DeviceType_Celsius);
                    break;

                case ENG_UNIT.TEMP_F:
                    strUnit2 = m_stringTable.GetString(GXW3StringID.NID_00010_DeviceType_Farenheit);
                    break;

                case ENG_UNIT.PERCENT:
                    strUnit2 = "％";
                    break;

                case ENG_UNIT.SECOND:
                    strUnit2 = "s";
                    break;

                case ENG_UNIT.TIMES:
                    strUnit2 = m_stringTable.GetString(GXW3StringID.NID_00013_DeviceType_Power);
                    break;

                default:
                    break;
            }

            monSetDlg.SetChartVal(m_chart_BufferMemory.ChartAreas[0].AxisX.MinorGrid.Interval,
                                    m_chart_BufferMemory.ChartAreas[0].AxisY.Minimum,
                                    m_chart_BufferMemory.ChartAreas[0].AxisY.Maximum,
                                    m_chart_BufferMemory.ChartAreas[0].AxisY2.Minimum,
                                    m_chart_BufferMemory.ChartAreas[0].AxisY2.Maximum,
                                    strUnit,
                                    strUnit2,
                                    m_dProtInterval / 1000
                                );

            DialogResult ret = monSetDlg.ShowDialog();
            // Settings are applied only on OK with the dialog's error flag clear; otherwise both
            // charts, the scrollbar and the timer keep their current values.
            if (ret == DialogResult.OK && monSetDlg.m_Errflg == false)
            {
                m_chart_BufferMemory.ChartAreas[0].AxisY.Maximum = monSetDlg.m_MaxVal_Left;
                m_chart_BufferMemory.ChartAreas[0].AxisY.Minimum = monSetDlg.m_MinVal_Left;
                m_chart_BufferMemory.ChartAreas[0].AxisY2.Maximum = monSetDlg.m_MaxVal_Right;
                m_chart_BufferMemory.ChartAreas[0].AxisY2.Minimum = monSetDlg.m_MinVal_Right;

                // With a negative minimum the span is |min| + max, the same as max - min in that
                // case; for -50..150 the span is 200, so labels and major ticks fall every 20, the
                // major grid every 10 and minor ticks every 2.
                if(0 > m_chart_BufferMemory.ChartAreas[0].AxisY.Minimum)
                {
                    m_chart_BufferMemory.ChartAreas[0].AxisY.LabelStyle.Interval 
                        = (Math.Abs(m_chart_BufferMemory.ChartAreas[0].AxisY.Minimum) + m_chart_BufferMemory.ChartAreas[0].AxisY.Maximum) / 10;
                    m_chart_BufferMemory.ChartAreas[0].AxisY.MajorTickMark.Interval 
                        = (Math.Abs(m_chart_BufferMemory.ChartAreas[0].AxisY.Minimum) + m_chart_BufferMemory.ChartAreas[0].AxisY.Maximum) / 10;
                    m_chart_BufferMemory.ChartAreas[0].AxisY.MajorGrid.Interval 
                        = (Math.Abs(m_chart_BufferMemory.ChartAreas[0].AxisY.Minimum) + m_chart_BufferMemory.ChartAreas[0].AxisY.Maximum) / 20;
                    m_chart_BufferMemory.ChartAreas[0].AxisY.MinorTickMark.Interval 
                        = (Math.Abs(m_chart_BufferMemory.ChartAreas[0].AxisY.Minimum) + m_chart_BufferMemory.ChartAreas[0].AxisY.Maximum) / 100;
                }
                else
                {
                    // With a minimum of zero or more the span is max - min; for 0..100 labels and
                    // major ticks fall every 10, the grid every 5 and minor ticks every 1. Equal
                    // min and max give zero intervals.
                    m_chart_BufferMemory.ChartAreas[0].AxisY.LabelStyle.Interval 
                        = (m_chart_BufferMemory.ChartAreas[0].AxisY.Maximum - m_chart_BufferMemory.ChartAreas[0].AxisY.Minimum) / 10;
                    m_chart_BufferMemory.ChartAreas[0].AxisY.MajorTickMark.Interval 
                        = (m_chart_BufferMemory.ChartAreas[0].AxisY.Maximum - m_chart_BufferMemory.ChartAreas[0].AxisY.Minimum) / 10;
                    m_chart_BufferMemory.ChartAreas[0].AxisY.MajorGrid.Interval 
                        = (m_chart_BufferMemory.ChartAreas[0].AxisY.Maximum - m_chart_BufferMemory.ChartAreas[0].AxisY.Minimum) / 20;
                    m_chart_BufferMemory.ChartAreas[0].AxisY.MinorTickMark.Interval 
                        = (m_chart_BufferMemory.ChartAreas[0].AxisY.Maximum - m_chart_BufferMemory.ChartAreas[0].AxisY.Minimum) / 100;
                }

                // The right axis (AxisY2) uses the same divisors of 10, 20 and 100 on its own
                // range.
                if (0 > m_chart_BufferMemory.ChartAreas[0].AxisY2.Minimum)
                {
                    m_chart_BufferMemory.ChartAreas[0].AxisY2.LabelStyle.Interval
                        = (Math.Abs(m_chart_BufferMemory.ChartAreas[0].AxisY2.Minimum) + m_chart_BufferMemory.ChartAreas[0].AxisY2.Maximum) / 10;
                    m_chart_BufferMemory.ChartAreas[0].AxisY2.MajorTickMark.Interval
                        = (Math.Abs(m_chart_BufferMemory.ChartAreas[0].AxisY2.Minimum) + m_chart_BufferMemory.ChartAreas[0].AxisY2.Maximum) / 10;
                    m_chart_BufferMemory.ChartAreas[0].AxisY2.MajorGrid.Interval
                        = (Math.Abs(m_chart_BufferMemory.ChartAreas[0].AxisY2.Minimum) + m_chart_BufferMemory.ChartAreas[0].AxisY2.Maximum) / 20;
                    m_chart_BufferMemory.ChartAreas[0].AxisY2.MinorTickMark.Interval
                        = (Math.Abs(m_chart_BufferMemory.ChartAreas[0].AxisY2.Minimum) + m_chart_BufferMemory.ChartAreas[0].AxisY2.Maximum) / 100;
                }
                else
                {
                    m_chart_BufferMemory.ChartAreas[0].AxisY2.LabelStyle.Interval
                        = (m_chart_BufferMemory.ChartAreas[0].AxisY2.Maximum - m_chart_BufferMemory.ChartAreas[0].AxisY2.Minimum) / 10;
                    m_chart_BufferMemory.ChartAreas[0].AxisY2.MajorTickMark.Interval
                        = (m_chart_BufferMemory.ChartAreas[0].AxisY2.Maximum - m_chart_BufferMemory.ChartAreas[0].AxisY2.Minimum) / 10;
                    m_chart_BufferMemory.ChartAreas[0].AxisY2.MajorGrid.Interval
                        = (m_chart_BufferMemory.ChartAreas[0].AxisY2.Maximum - m_chart_BufferMemory.ChartAreas[0].AxisY2.Minimum) / 20;
                    m_chart_BufferMemory.ChartAreas[0].AxisY2.MinorTickMark.Interval
                        = (m_chart_BufferMemory.ChartAreas[0].AxisY2.Maximum - m_chart_BufferMemory.ChartAreas[0].AxisY2.Minimum) / 100;
                }

                // The label format starts as an integer pattern "0" and becomes "0.0" when the
                // dialog's left-side flag asks for one decimal; the dialog's unit text is then
                // appended to the format, so it appears in every axis label.
                String strFormat = "0";

                if (monSetDlg.m_bminInc_Left == true)
                {
                    strFormat = strFormat + ".0";
                }

                m_chart_BufferMemory.ChartAreas[0].AxisY.LabelStyle.Format = strFormat + monSetDlg.m_engUnit_Left;

                // Reset to the integer pattern so the left axis's decimal choice does not carry
                // over to the right axis.
                strFormat = "0";

                if (monSetDlg.m_bminInc_Right == true)
                {
                    strFormat = strFormat + ".0";
                }

                m_chart_BufferMemory.ChartAreas[0].AxisY2.LabelStyle.Format = strFormat + monSetDlg.m_engUnit_Right;

                // 横轴
                m_chart_BufferMemory.ChartAreas[0].AxisX.MinorGrid.Interval = monSetDlg.m_XAxis_Interval;
                // Minor ticks match the minor grid set just above. Major grid, major ticks and
                // labels use four intervals, scrolling steps four intervals, and the visible view
                // spans 24; with an interval of 5 that gives steps of 20 and a view width of 120.
                m_chart_BufferMemory.ChartAreas[0].AxisX.MinorTickMark.Interval = monSetDlg.m_XAxis_Interval;
                m_chart_BufferMemory.ChartAreas[0].AxisX.MajorGrid.Interval = monSetDlg.m_XAxis_Interval * 4;
                m_chart_BufferMemory.ChartAreas[0].AxisX.MajorTickMark.Interval = monSetDlg.m_XAxis_Interval * 4;
                m_chart_BufferMemory.ChartAreas[0].AxisX.ScaleView.MinSize = monSetDlg.m_XAxis_Interval;
                m_chart_BufferMemory.ChartAreas[0].AxisX.ScaleView.SmallScrollMinSize = monSetDlg.m_XAxis_Interval;
                m_chart_BufferMemory.ChartAreas[0].AxisX.ScaleView.SmallScrollSize = monSetDlg.m_XAxis_Interval * 4;
                m_chart_BufferMemory.ChartAreas[0].AxisX.ScaleView.Size = monSetDlg.m_XAxis_Interval * 24;
                m_chart_BufferMemory.ChartAreas[0].AxisX.LabelStyle.Interval = monSetDlg.m_XAxis_Interval * 4;

                // The I/O signal chart gets the same X settings so the two charts keep the same
                // time scale.
                m_chart_IOSignal.ChartAreas[0].AxisX.MinorGrid.Interval = monSetDlg.m_XAxis_Interval;
                m_chart_IOSignal.ChartAreas[0].AxisX.MinorTickMark.Interval = monSetDlg.m_XAxis_Interval;
                m_chart_IOSignal.ChartAreas[0].AxisX.MajorGrid.Interval = monSetDlg.m_XAxis_Interval * 4;
                m_chart_IOSignal.ChartAreas[0].AxisX.MajorTickMark.Interval = monSetDlg.m_XAxis_Interval * 4;
                m_chart_IOSignal.ChartAreas[0].AxisX.ScaleView.MinSize = monSetDlg.m_XAxis_Interval;
                m_chart_IOSignal.ChartAreas[0].AxisX.ScaleView.SmallScrollMinSize = monSetDlg.m_XAxis_Interval;
                m_chart_IOSignal.ChartAreas[0].AxisX.ScaleView.SmallScrollSize = monSetDlg.m_XAxis_Interval * 4;
                m_chart_IOSignal.ChartAreas[0].AxisX.ScaleView.Size = monSetDlg.m_XAxis_Interval * 24;
                m_chart_IOSignal.ChartAreas[0].AxisX.LabelStyle.Interval = monSetDlg.m_XAxis_Interval * 4;

                // Scrollbar range shrinks by 36 intervals from MAX_HISTORY; the int cast drops any
                // fraction, so an interval of 2.5 subtracts 36 * 2 = 72.
                m_hScrollBar_ForChart.Maximum = MAX_HISTORY - (36 * ((int)monSetDlg.m_XAxis_Interval));

                // The interval comes back from the dialog in the unit it was shown in and is
                // multiplied by 1000 again; the timer gets the product truncated to int.
                m_dProtInterval = monSetDlg.m_ProtInterval * 1000;
                m_timer_Prot.Interval = (int)(monSetDlg.m_ProtInterval * 1000);
            }

        }


        /// <summary>
        /// 监视画面参数登录Menu
        /// </summary>
        private void MenuItem_MonRegist_Click(object sender, EventArgs e)
        {
            // Same routine as the grid's context-menu registration item.
            StartMonRegist();
        }

        /// <summary>
        /// 参数定时设定画面Menu
        /// </summary>
        private void MenuItem_ProtStart_Click(object sender, EventArgs e)
        {
            // The Start and Stop menu items and the plot button all call ProtChange, so the choice
            // between starting and stopping is made inside it.
            ProtChange();
        }

        /// <summary>
        /// 参数定时设定画面Menu
        /// </summary>
        private void MenuItem_ProtStop_Click(object sender, EventArgs e)
        {
            ProtChange();
        }

        /// <summary>
        /// 参数设定没定Menu
        /// </summary>
        private void MenuItem_Sensor_Click(object sender, EventArgs e)
        {
            // Calls MonStatusChange while monitoring reports as running before the sensor dialog
            // opens; after the dialog closes it is called again only if the status reads stopped.
            if (m_handller.GetMonitorStatus() == true)
            {
                MonStatusChange();
            }

            // OpenSensorComp returns a raw value that is cast to the result enum; success, failure
            // and cancel all take the same branch.
            switch ((SENSORCOMP_DIALOG_RESULT)m_handller.OpenSensorComp())
            {
                case SENSORCOMP_DIALOG_RESULT.SENSORCOMP_DIALOG_RESULT_SUCCESS:
                    if (m_handller.GetMonitorStatus() == false)
                    {
                        MonStatusChange();
                    }
                    break;

                case SENSORCOMP_DIALOG_RESULT.SENSORCOMP_DIALOG_RESULT_FAIL:
                    if (m_handller.GetMonitorStatus() == false)
                    {
                        MonStatusChange();
                    }
                    break;

                case SENSORCOMP_DIALOG_RESULT.SENSORCOMP_DIALOG_RESULT_CANCELL:
                    if (m_handller.GetMonitorStatus() == false)
                    {
                        MonStatusChange();
                    }
                    break;

                // A result outside the three listed values skips the check, so monitoring is not
                // switched back on here.
                default:
                    break;

            }

        }


        /// <summary>
        /// 标题右键菜单 （参数登录）
        /// </summary>
        private void m_ContextMenuItem_MonRegist_Click(object sender, EventArgs e)
        {
            StartMonRegist();
        }

        /// <summary>
        /// 标题右键菜单 （参数删除）
        /// </summary>
        private void m_ContextMenuItem_Delete_Click(object sender, EventArgs e)
        {
            string strItem = "";

            // The monitor timer is paused so the list and grid are not read by the periodic update
            // while rows are removed.
            StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR);

            CellRange cell = m_c1FlexGrid_MonStatus.GetCellRange(m_c1FlexGrid_MonStatus.Row, 1, m_c1FlexGrid_MonStatus.Row, 1);

            bool bRowIndexChangeFlg = false;

            // Every list entry is compared against the label in column 0 of the selected grid row;
            // list position i corresponds to grid row i + 2.
            for (int i = 0; i < m_stMonParamGridDataList.Count; i++)
            {

                // Once an entry has been removed, every later entry's stored row index is
                // renumbered to its new list position plus 2.
                if (bRowIndexChangeFlg == true)
                {
                    m_stMonParamGridDataList[i].ParamData.iRowIndex = i + 2;
                }

                // A label containing "CH" is a channel row; only the single character after "CH"
                // is parsed, so "CH2Temp" gives iPos 0, Substring(2, 1) "2" and channel 2.
                int iPos = m_c1FlexGrid_MonStatus[m_c1FlexGrid_MonStatus.Row,0].ToString().IndexOf("CH");
                int iCH = 0;

                // Labels without "CH" count as channel 0.
                if (-1 == iPos)
                {
                    iCH = 0;          
                }
                else
                {
                    iCH = Int32.Parse(m_c1FlexGrid_MonStatus[m_c1FlexGrid_MonStatus.Row,0].ToString().Substring(iPos + 2, 1));
                }

                if (iCH == 0)
                {
                    // Channel-0 entries match on the bare parameter name and a stored channel of
                    // 0.
                    if ((m_stMonParamGridDataList[i].ParamData.szParamName == (String)m_c1FlexGrid_MonStatus[m_c1FlexGrid_MonStatus.Row,0])
                        && (m_stMonParamGridDataList[i].iCH == iCH))
                    {
                        // Removing from the list shifts the next entry into index i. If the
                        // removed row was not the grid's last row, that shifted entry is
                        // renumbered to i + 2 here, because the loop moves on without re-examining
                        // it. With 2 fixed rows and 3 entries the grid has 5 rows; removing row 4
                        // leaves a count of 4, equal to iDelIndex, so nothing is renumbered.
                        int iDelIndex = m_stMonParamGridDataList[i].ParamData.iRowIndex;

                        m_stMonParamGridDataList.Remove(m_stMonParamGridDataList[i]);

                        m_c1FlexGrid_MonStatus.RemoveItem(m_c1FlexGrid_MonStatus.Row);

                        if (iDelIndex != m_c1FlexGrid_MonStatus.Rows.Count)
                        {
                            m_stMonParamGridDataList[i].ParamData.iRowIndex = i + 2;
                        }

                        bRowIndexChangeFlg = true;
                    }
                }
                else
                {
                    // Channel entries are matched by rebuilding the grid label as "CH", the
                    // channel number and the parameter name, which must match how the grid text is
                    // written.
                    strItem = "CH" + m_stMonParamGridDataList[i].iCH.ToString() + m_stMonParamGridDataList[i].ParamData.szParamName;

                    if ((strItem == (String)m_c1FlexGrid_MonStatus[m_c1FlexGrid_MonStatus.Row, 0])
                        && (m_stMonParamGridDataList[i].iCH == iCH))
                    {
                        // Same removal and renumbering as the channel-0 branch.
                        int iDelIndex = m_stMonParamGridDataList[i].ParamData.iRowIndex;

                        m_stMonParamGridDataList.Remove(m_stMonParamGridDataList[i]);

                        m_c1FlexGrid_MonStatus.RemoveItem(m_c1FlexGrid_MonStatus.Row);

                        if (iDelIndex != m_c1FlexGrid_MonStatus.Rows.Count)
                        {
                            m_stMonParamGridDataList[i].ParamData.iRowIndex = i + 2;
                        }


                        bRowIndexChangeFlg = true;
                    }
                }

            }

            // Marks the monitor parameter list as changed after the removal.
            m_bMonChangeFlg = true;

            // Monitoring resumes with the fixed 500 interval used by the other handlers.
            StartTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR, 500);

        }

        /// <summary>
        /// 标题右键菜单 （颜色变更）
        /// </summary>
        private void m_ContextMenuItem_ColorChange_Click(object sender, EventArgs e)
        {
            // Cancelling the color dialog leaves all entries unchanged.
            ColorDialog dlg = new ColorDialog();

            string strItem = "";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Color userColor = dlg.Color;

                // The label is rebuilt the same way as in the delete handler; every entry whose
                // label matches the selected row takes the chosen color.
                foreach(GRID_DATA item in m_stMonParamGridDataList)
                {
                    strItem = "";

                    if (item.iCH != 0)
                    {
                        strItem = "CH" + item.iCH.ToString() + item.ParamData.szParamName;
                    }
                    else
                    {
                        strItem = item.ParamData.szParamName;
                    }

                    if (strItem == (String)m_c1FlexGrid_MonStatus.GetData(m_c1FlexGrid_MonStatus.Row, 0))
                    {
                        item.ParamData.monitorColor = userColor;
                    }
                }
            }

        }

        /// <summary>
        /// 标题右键菜单 （图表显示）
        /// </summary>
        private void m_ContextMenuItem_OnView_Click(object sender, EventArgs e)
        {
            string strItem = "";

            // Only the Dispgraph flag of matching entries is set here; the chart itself is not
            // touched in this handler.
            foreach (GRID_DATA item in m_stMonParamGridDataList)
            {
                strItem = "";

                if (item.iCH != 0)
                {
                    strItem = "CH" + item.iCH.ToString() + item.ParamData.szParamName;
                }
                else
                {
                    strItem = item.ParamData.szParamName;
                }


                if (strItem == (String)m_c1FlexGrid_MonStatus.GetData(m_c1FlexGrid_MonStatus.Row, 0))
                {
                    item.ParamData.Dispgraph = true;
                }
            }
        }

        /// <summary>
        /// 标题右键菜单 （图表隐藏）
        /// </summary>
        private void m_ContextMenuItem_OffView_Click(object sender, EventArgs e)
        {
           string strItem = "";
           // Mirror of the show handler: matching entries get Dispgraph cleared.
           foreach (GRID_DATA item in m_stMonParamGridDataList)
            {
                strItem = "";

                if (item.iCH != 0)
                {
                    strItem = "CH" + item.iCH.ToString() + item.ParamData.szParamName;
                }
                else
                {
                    strItem = item.ParamData.szParamName;
                }

                if (strItem == (String)m_c1FlexGrid_MonStatus.GetData(m_c1FlexGrid_MonStatus.Row, 0))
                {
                    item.ParamData.Dispgraph = false;
                }
            }
        }


        /// <summary>
        /// 协议开始终了共通函数
        /// </summary>
        private void m_button_Prot_Click(object sender, EventArgs e)
        {
            ProtChange();          
        }

        /// <summary>
        /// 跟踪清除
        /// </summary>
        private void m_button_TraceClear_Click(object sender, EventArgs e)
        {
            // All series are removed from both charts before InitChart rebuilds them for the
            // monitor and control-order grids.
            m_chart_BufferMemory.Series.Clear();
            m_chart_IOSignal.Series.Clear();

            InitChart(m_chart_BufferMemory, ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR, true);
            InitChart(m_chart_IOSignal, ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_CONTROL_ORDER, true);

            // If monitoring is off after the clear, MonStatusChange is called to switch it on.
            if (m_handller.GetMonitorStatus() == false)
            {
                MonStatusChange();
            }

            //光标的初始化设定
            m_chart_BufferMemory.ChartAreas[0].CursorX.Position = 0;

        }

        /// <summary>
        /// 错误详细表示共通函数
        /// </summary>
        private void m_button_ErrDetailDisp_Click(object sender, EventArgs e)
        {
            // The timer stays stopped while the modal error dialog is open; the dialog is disposed
            // when the using block ends.
            StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR);

            using (ErrDetailDlg errDlg = new ErrDetailDlg())
            {
                int iErrCode = 0;
                // A label still showing the placeholder string yields code 0; any other text is
                // read as hexadecimal, so "1A" gives 26, and text that is not hex makes
                // Convert.ToInt32 throw.
                if (m_stringTable.GetString(GXW3StringID.NID_00019_StringLabel_000013) != m_label_ErrorCode.Text)
                {
                    iErrCode = Convert.ToInt32(m_label_ErrorCode.Text, 16);
                }

                ProfileAccessType.ST_ERROR_INFO stErrorInfo = new ProfileAccessType.ST_ERROR_INFO();

                // The error section is filled only when the handler finds information for the
                // code; otherwise it is left empty.
                if (m_handller.GetErrorInfo(iErrCode, ref stErrorInfo))
                {
                    errDlg.SetShowErrorDetail(stErrorInfo.iErrorCode, stErrorInfo.szCause, stErrorInfo.szSolution);
                }
                int iAlarmCode = 0;
                // The alarm code label is read the same way, with the placeholder string giving 0.
                if (m_stringTable.GetString(GXW3StringID.NID_00019_StringLabel_000013) != m_label_AlarmCode.Text)
                {
                    iAlarmCode = Convert.ToInt32(m_label_AlarmCode.Text, 16);
                }

                ProfileAccessType.ST_ALARM_INFO stAlarmInfo = new ProfileAccessType.ST_ALARM_INFO();

                // The alarm section is likewise filled only on a successful lookup.
                if (m_handller.GetAlarmInfo(iAlarmCode, ref stAlarmInfo))
                {
                    errDlg.SetShowAlarmDetail(stAlarmInfo.iAlarmCode, stAlarmInfo.szCause, stAlarmInfo.szSolution);
                }

                errDlg.ShowDialog(this);
                // Runs after the modal dialog closes, so monitoring resumes only once the user
                // dismisses it.
                StartTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR, 500);

            }
        }


        /// <summary>
        /// 错误クリア
        /// </summary>
        private void m_button_ErrorClear_Click(object sender, EventArgs e)
        {
            StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR);

            // Asks for confirmation first; any answer other than Yes skips clearing and goes
            // straight to restarting the timer.
            DialogResult result = ShowExclamationMessage(GXW3StringID.NID_00032_Message_000232);

            if (result == DialogResult.Yes)
            {
                // A failed clear calls ErrorClose and returns without restarting the monitor
                // timer.
                if (m_handller.ClearError() == false)
                {
                    ErrorClose();
                    return;
                }
                else
                {
                    // A successful clear shows an information message, then falls through to
                    // restart monitoring.
                    ShowInfoMessage(GXW3StringID.NID_00033_Message_000233);
                }
            }


            StartTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR, 500);
            
        }

        #endregion

    }

}
