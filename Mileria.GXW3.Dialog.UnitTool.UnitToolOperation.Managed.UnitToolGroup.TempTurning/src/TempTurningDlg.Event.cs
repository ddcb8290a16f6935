/*
 * Drives the dialog's chart plotting and its two polling timers. The monitor tick reads error and
 * alarm codes and monitor settings from m_handller, updates the code labels and grid cell styles,
 * and re-arms itself every 500 ms. The plot tick enforces the plot-count limit, calls TraceOn and
 * re-arms at m_dProtInterval. Both ticks stop their own timer first and restart it only at the
 * end, so a new tick cannot start while the previous one is still running or inside
 * Application.DoEvents. showChart adds one point per call to each chart series whose name matches
 * a grid row's channel and parameter, turning device target values into offsets or upper and lower
 * bands as the row's plot method requires.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Windows.Forms.DataVisualization.Charting;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    public partial class TempTurningDlg
    {
        /// <summary>
        /// Chartにデータを描画する関数
        /// </summary>
        /// <param name="Chart">目標Chart</param>
        /// <param name="GridData">対象パラメーター</param>
        /// <param name="XValue">時間</param>
        /// <param name="YValue">CHの指令値</param>
        /// <param name="AppendInfoFlg">付加情報の系列を対象とするか</param>
        private bool showChart(Chart Chart, GRID_DATA GridData, double XValue, double YValue, bool AppendInfoFlg)
        {
            // Carries across loop iterations. Once a tolerance-type point has been added, the next
            // series that passes the name filters is skipped once and the flag is cleared. The
            // banded cases fill series i+1 themselves, so this keeps that series from getting a
            // second point.
            bool bTolerance = false;
            // Converts the 1-based channel number into an index for the four-element per-channel
            // arrays and m_minInc_CHList. An iCH of 0 or less clamps to index 0, and an iCH above
            // 4 would index past the arrays allocated below.
            int CH = GridData.iCH - 1;
            if (0 > CH)
            {
                CH = 0;
            }

            for(int i = 0; Chart.Series.Count > i; i++)
            { 
                // A leading asterisk marks a series as appended information. The test below keeps
                // only series whose marker matches AppendInfoFlg, so a single call handles either
                // the plain series or the starred ones, never both.
                bool AppendInfo = Chart.Series[i].Name.StartsWith("*");
                if( ((AppendInfoFlg == false) && (AppendInfo == false)) ||
                    ((AppendInfoFlg == true) && (AppendInfo == true)) )
                {
                    // Builds the channel prefix: for example, iCH 2 gives CH2, or *CH2 for
                    // appended series. The series name must contain this prefix immediately
                    // followed by the row's parameter name.
                    string szCHParamName = "CH" + GridData.iCH.ToString();
                    if (AppendInfoFlg == true)
                    {
                        szCHParamName = "*" + szCHParamName;
                    }
                    // Contains is used instead of equality, so any series whose name includes the
                    // prefix and parameter name matches, not only an exact one.
                    if (Chart.Series[i].Name.Contains(szCHParamName + GridData.ParamData.szParamName))
                    {
                        //2014/1/14 gxw3対応 -> ここから
                        if( (Chart.Series[i].Name != szCHParamName + m_stringTable.GetString(GXW3StringID.LABEL_CTRLR_OUTPUT)) &&
                            (Chart.Series[i].Name != szCHParamName + m_stringTable.GetString(GXW3StringID.LABEL_CTRLR_INPUT)) ||
                            (GridData.ParamData.szParamName != m_stringTable.GetString(GXW3StringID.LABEL_CH))              )
                        //2014/1/14 gxw3対応 <- ここまで
                        {
                            // The enclosing test lets a series through unless the parameter name
                            // equals the channel label and the series name is exactly the prefix
                            // plus the controller output or input label. Because && binds tighter
                            // than ||, it passes when the name differs from both of those, or when
                            // the parameter is not the channel label.
                            if(!bTolerance)
                            {
                                // Dispgraph sets visibility first; the input-label checks that
                                // follow can still turn the series off.
                                if (GridData.ParamData.Dispgraph == true)
                                {
                                    Chart.Series[i].Enabled = true;
                                }
                                else
                                {
                                    Chart.Series[i].Enabled = false;
                                }
                                //Input↓
                                if (m_handller.GetIsQMode())
                                {
                                    // Disables any series whose name contains CH directly followed
                                    // by one of these input-related labels, overriding Dispgraph.
                                    // Points are still added below, so data keeps accumulating in
                                    // a hidden series.
                                    if (( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_PULSE_INTEGRAL))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_PULSE_DIFFERENTIAL))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_PULSE_CLIPPING))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_ADJUST_SENSITIVITY))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_NOISE_FILTER_CUT_OFF_POINT))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_NOISE_FILTER_MUTE_FREQ))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_INPUT_3))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_INPUT_2))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_INPUT_4))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_INPUT))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_PUL_PHASE_COMP_SHIFT))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_AVAIL_PUL_INPUT1))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_AVAIL_PUL_INPUT2))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_AVAIL_PUL_INPUT3))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_AVAIL_PUL_INPUT4))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_AVAIL_PUL_INPUT5))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_AVAIL_PUL_INPUT6))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_DEMAND_LIMIT_VALUE1))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_DEMAND_LIMIT_VALUE2))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_CTRLR_INPUT))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_PULSE_SET_ABNORMAL))) )
                                    {
                                        Chart.Series[i].Enabled = false;
                                    }
                                }
                                else
                                {
                                    // Outside Q mode the same label list is checked, with the same
                                    // effect on visibility.
                                    if (( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_PULSE_INTEGRAL))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_PULSE_DIFFERENTIAL))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_PULSE_CLIPPING))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_ADJUST_SENSITIVITY))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_NOISE_FILTER_CUT_OFF_POINT))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_NOISE_FILTER_MUTE_FREQ))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_INPUT_3))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_INPUT_2))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_INPUT_4))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_INPUT))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_PUL_PHASE_COMP_SHIFT))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_AVAIL_PUL_INPUT1))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_AVAIL_PUL_INPUT2))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_AVAIL_PUL_INPUT3))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_AVAIL_PUL_INPUT4))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_AVAIL_PUL_INPUT5))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_AVAIL_PUL_INPUT6))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_DEMAND_LIMIT_VALUE1))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_DEMAND_LIMIT_VALUE2))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_CTRLR_INPUT))) ||
                                        ( Chart.Series[i].Name.Contains("CH" + m_stringTable.GetString(GXW3StringID.LABEL_PULSE_SET_ABNORMAL))) )
                                    {
                                        Chart.Series[i].Enabled = false;
                                    }

                                }
                                //Input↑
                                switch (GridData.ParamData.ProtWay)
                                {
                                    // For plain plotting, the commanded value is added unchanged
                                    // at the given time.
                                    case ENUM_PROT_WAY.PROT_WAY_NORMAL:
                                    case ENUM_PROT_WAY.PROT_WAY_ALARM_DEADZONE:
                                        Chart.Series[i].Points.Add(new DataPoint(XValue, YValue));
                                        break;
                                    case ENUM_PROT_WAY.PROT_WAY_ALARM:
                                        // Processes pending window messages before the device
                                        // reads so the dialog keeps responding. Other event
                                        // handlers can run inside this call.
                                        Application.DoEvents();

                                        short sAlarmCode = 0;
                                        short sAlarmMode = 0;

                                        // The alarm code is the parameter name with the alarm
                                        // label removed: the label followed by 12 parses to 12.
                                        // Any remainder that is not a 16-bit integer makes
                                        // short.Parse throw.
                                        sAlarmCode = short.Parse(GridData.ParamData.szParamName.Replace(m_stringTable.GetString( GXW3StringID.LABEL_ALARM ), ""));
                                        // Any failed handler read makes the whole call return
                                        // false. Points already added to earlier series in this
                                        // loop stay in place.
                                        if (!m_handller.GetAlarmMode(GridData.iCH, sAlarmCode, ref sAlarmMode))
                                        {
                                            return false;
                                        }

                                        switch(sAlarmMode)
                                        {
                                            // These alarm modes plot the commanded value directly,
                                            // with no target lookup.
                                            case 1:
                                            case 2:
                                            case 7:
                                            case 8:
                                                Chart.Series[i].Points.Add(new DataPoint(XValue, YValue));
                                                break;
                                            case 3:
                                            case 4:
                                            case 9:
                                            case 10:
                                            case 12:
                                            case 13:
                                                // The channel's monitored target is scaled down by
                                                // 10 to the power of the channel's minimum
                                                // increment, then YValue is added. For example, a
                                                // raw value of 1234 with increment 1 gives 123.4,
                                                // and a YValue of 5 plots 128.4.
                                                short[] targetMax = new short[4];
                                                Application.DoEvents();
                                                if (!m_handller.GetCHTargetValMonitor(ref targetMax))
                                                {
                                                    return false;
                                                }
                                                double targetMaxVal = (double)((double)targetMax[CH] / Math.Pow(10, (int)m_minInc_CHList[CH])) + YValue;
                                                Chart.Series[i].Points.Add(new DataPoint(XValue, targetMaxVal));
                                                bTolerance = true;

                                                Application.DoEvents();
                                                break;
                                            case 5:
                                            case 6:
                                            case 11:
                                            case 14:
                                                // Band around the monitored target: target plus
                                                // YValue goes to series i, and target minus YValue
                                                // goes to series i+1, which must exist right after
                                                // it. For example, a target of 123.4 and a YValue of
                                                // 5 plot 128.4 and 118.4. Series i+1 copies the
                                                // visibility of series i.
                                                short[] targetAbs = new short[4];
                                                Application.DoEvents();
                                                if (!m_handller.GetCHTargetValMonitor(ref targetAbs))
                                                {
                                                    return false;
                                                }
                                                double targetAbsVal = (double)((double)targetAbs[CH] / Math.Pow(10, (int)m_minInc_CHList[CH]));
                                                double targetAbsValPls = targetAbsVal + YValue;
                                                double targetAbsValMns = targetAbsVal - YValue;
                                                Chart.Series[i].Points.Add(new DataPoint(XValue, targetAbsValPls));
                                                Chart.Series[i + 1].Points.Add(new DataPoint(XValue, targetAbsValMns));
                                                Chart.Series[i + 1].Enabled = Chart.Series[i].Enabled;
                                                bTolerance = true;
                                                Application.DoEvents();
                                                break;
                                            case 15:
                                            case 16:
                                            case 19:
                                            case 20:
                                            case 22:
                                            case 23:
                                                // Same offset as modes 3, 4, 9, 10, 12 and 13, but
                                                // based on the set target from GetCHTargetValSet
                                                // instead of the monitored one.
                                                short[] target = new short[4];
                                                Application.DoEvents();
                                                if (!m_handller.GetCHTargetValSet(ref target))
                                                {
                                                    return false;
                                                }
                                                double targetVal = (double)((double)target[CH] / Math.Pow(10, (int)m_minInc_CHList[CH])) + YValue;
                                                Chart.Series[i].Points.Add(new DataPoint(XValue, targetVal));
                                                bTolerance = true;

                                                Application.DoEvents();
                                                break;
                                            case 17:
                                            case 18:
                                            case 21:
                                            case 24:
                                                // Band around the set target, written to series i
                                                // and i+1 in the same way as modes 5, 6, 11 and 14.
                                                short[] targetAbsSet = new short[4];
                                                Application.DoEvents();
                                                if (!m_handller.GetCHTargetValSet(ref targetAbsSet))
                                                {
                                                    return false;
                                                }
                                                double targetAbsValSet = (double)((double)targetAbsSet[CH] / Math.Pow(10, (int)m_minInc_CHList[CH]));
                                                double targetAbsValSetPls = targetAbsValSet + YValue;
                                                double targetAbsValSetMns = targetAbsValSet - YValue;
                                                Chart.Series[i].Points.Add(new DataPoint(XValue, targetAbsValSetPls));
                                                Chart.Series[i + 1].Points.Add(new DataPoint(XValue, targetAbsValSetMns));
                                                Chart.Series[i + 1].Enabled = Chart.Series[i].Enabled;
                                                bTolerance = true;

                                                Application.DoEvents();
                                                break;
                                            default:
                                                // An unknown alarm mode shows the graph-creation
                                                // message and stops plotting for this call.
                                                ShowInfoMessage(GXW3StringID.MSG_TEMP_TURNING_GRAPH_CREATE_NG);
                                                return false;
                                        }
                                        break;
                                    case ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY:
                                        // The band is centred on the channel's set target, scaled
                                        // the same way as the alarm cases.
                                        short[] targetSensitivity = new short[4];
                                        Application.DoEvents();
                                        if (!m_handller.GetCHTargetValSet(ref targetSensitivity))
                                        {
                                            return false;
                                        }
                                        double targetSensitivityVal = (double)((double)targetSensitivity[CH] / Math.Pow(10, (int)m_minInc_CHList[CH]));
                                        double targetSensitivityValPls;
                                        double targetSensitivityValMns;
                                        if (m_handller.GetIsQMode())
                                        {
                                            // In Q mode, YValue is read as a percentage of the
                                            // channel's input span. The span comes from the range
                                            // info for the channel's current input range.
                                            short[] q_InputRange = new short[4];
                                            if (!m_handller.GetCHInputRange(ref q_InputRange))
                                            { return false; }

                                            int[] QModeMax = new int[2];
                                            if (!m_handller.GetRangeInfo(CH, q_InputRange[CH], m_handller.m_rangeInfoMax, ref QModeMax))
                                            {
                                                return false; 
                                            }

                                            int[] QModeMin = new int[2];
                                            if (!m_handller.GetRangeInfo(CH, q_InputRange[CH], m_handller.m_rangeInfoMin, ref QModeMin))
                                            {
                                                return false; 
                                            }
                                            // The span is |min[0]| + max[1], added as ints and
                                            // then scaled. For example, min -2000, max 12000 and
                                            // increment 1 give 1400; a YValue of 10 makes 140, so
                                            // the band is the target ±70.
                                            double sensitivity = ((Math.Abs(QModeMin[0]) + QModeMax[1]) / Math.Pow(10, (int)m_minInc_CHList[CH]) *(YValue/100));

                                            targetSensitivityValPls = targetSensitivityVal + sensitivity/2;
                                            targetSensitivityValMns = targetSensitivityVal - sensitivity/2;
                                        }
                                        else
                                        {
                                            // Outside Q mode, YValue is used directly as the full
                                            // band width: a YValue of 10 gives the target ±5.
                                            targetSensitivityValPls = targetSensitivityVal + YValue/2;
                                            targetSensitivityValMns = targetSensitivityVal - YValue/2;
                                        }
                                        // The upper and lower bounds go to two adjacent series, so
                                        // the series after i must exist.
                                        Chart.Series[i].Points.Add(new DataPoint(XValue, targetSensitivityValPls));
                                        Chart.Series[i + 1].Points.Add(new DataPoint(XValue, targetSensitivityValMns));
                                        Chart.Series[i + 1].Enabled = Chart.Series[i].Enabled;
                                        bTolerance = true;
                                        Application.DoEvents();
                                        break;
                                    case ENUM_PROT_WAY.PROT_WAY_ROOP_DISCONNECT_DEAD_BAND:
                                        // Dead band around the set target. Unlike the sensitivity
                                        // case, each side is offset by the full computed value,
                                        // not half of it.
                                        short[] targetRoop = new short[4];
                                        Application.DoEvents();
                                        if (!m_handller.GetCHTargetValSet(ref targetRoop))
                                        {
                                            return false;
                                        }
                                        double targetValRoop = (double)((double)targetRoop[CH] / Math.Pow(10, (int)m_minInc_CHList[CH]));
                                        double targetValRoopPls;
                                        double targetValRoopMns;
                                        if (m_handller.GetIsQMode())
                                        {
                                            short[] q_InputRange = new short[4];
                                            if (!m_handller.GetCHInputRange(ref q_InputRange))
                                            { return false; }

                                            int[] QModeMax = new int[2];
                                            if (!m_handller.GetRangeInfo(CH, q_InputRange[CH], m_handller.m_rangeInfoMax, ref QModeMax))
                                            {
                                                return false; 
                                            }

                                            int[] QModeMin = new int[2];
                                            if (!m_handller.GetRangeInfo(CH, q_InputRange[CH], m_handller.m_rangeInfoMin, ref QModeMin))
                                            {
                                                return false; 
                                            }
                                            // Uses the same span percentage as the sensitivity
                                            // case: a span of 1400 and a YValue of 10 give the
                                            // target ±140.
                                            double deadband = ((Math.Abs(QModeMin[0]) + QModeMax[1]) / Math.Pow(10, (int)m_minInc_CHList[CH]) * (YValue / 100));

                                            targetValRoopPls = targetValRoop + deadband;
                                            targetValRoopMns = targetValRoop - deadband;
                                        }
                                        else
                                        {
                                            // Outside Q mode, YValue is the offset on each side.
                                            targetValRoopPls = targetValRoop + YValue;
                                            targetValRoopMns = targetValRoop - YValue;
                                        }
                                        Chart.Series[i].Points.Add(new DataPoint(XValue, targetValRoopPls));
                                        Chart.Series[i + 1].Points.Add(new DataPoint(XValue, targetValRoopMns));
                                        Chart.Series[i + 1].Enabled = Chart.Series[i].Enabled;
                                        bTolerance = true;

                                        Application.DoEvents();
                                        break;
                                    case ENUM_PROT_WAY.PROT_WAY_NOISE_JUDGE_POSITION:
                                        // Plots a single series at the set target plus YValue.
                                        // bTolerance is left unchanged here, so the following
                                        // matching series is not skipped.
                                        short[] targetNJP = new short[4];
                                        Application.DoEvents();
                                        if (!m_handller.GetCHTargetValSet(ref targetNJP))
                                        {
                                            return false; 
                                        }
                                        double targetValNJP = (double)((double)targetNJP[CH] / Math.Pow(10, (int)m_minInc_CHList[CH])) + YValue;

                                        Chart.Series[i].Points.Add(new DataPoint(XValue, targetValNJP));
                                        Application.DoEvents();
                                        break;
                                }
                            }
                            else
                            {
                                // This is the series right after a tolerance point, which receives
                                // nothing. Clearing the flag lets later matches plot normally.
                                bTolerance = false;
                            }
                        }
                    }
                }
            }            
            // Reached after every series has been visited. ProtWay values without a case add no
            // point and still count as success.
            return true;
        }

        public void KillButtonEnable()
        {
        }

        /// <summary>
        /// Arms one of the two timers, with the interval truncated to an int: 500.9 becomes 500.
        /// Only the monitor timer also marks the handler's monitor status as running, which the
        /// monitor tick checks before re-arming. ID_TIMER_ALL and other kinds start nothing.
        /// </summary>
        protected void StartTimer(ENUM_ID_TIMER_KIND TIMER_KIND, double interval)
        {
            switch (TIMER_KIND)
            {
                case ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR:
                    m_timer_Monitor.Interval = (int)interval;
                    m_timer_Monitor.Start();
                    m_handller.SetMonitorStatus(true);
                    break;
                case ENUM_ID_TIMER_KIND.ID_TIMER_PROT_USER:
                    m_timer_Prot.Interval = (int)interval;
                    m_timer_Prot.Start();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Stopping leaves the handler's monitor status unchanged. The ticks use StopTimer to pause
        /// themselves and re-arm later only while that status still holds.
        /// </summary>
        protected void StopTimer(ENUM_ID_TIMER_KIND TIMER_KIND)
        {
            switch (TIMER_KIND)
            {
                case ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR:
                    m_timer_Monitor.Stop();
                    break;
                case ENUM_ID_TIMER_KIND.ID_TIMER_PROT_USER:
                    m_timer_Prot.Stop();
                    break;
                case ENUM_ID_TIMER_KIND.ID_TIMER_ALL:
                    m_timer_Monitor.Stop();
                    m_timer_Prot.Stop();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// モニタTimer関数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_timer_Monitor_Tick(object sender, EventArgs e)
        {

            // Pumps pending messages first, so the close flag checked next may have been set by an
            // event handled here.
            Application.DoEvents();
            if (m_FormCloseFg == true)
            {
                StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR);
                return;
            }

            short sErrCode = 0;
            short sAlmCode = 0;

            // The timer stays stopped for the length of the tick, so a slow read or a DoEvents
            // call cannot let another tick start. It is restarted only at the end.
            StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR);

            // While the handler is locked, the tick ends without re-arming, so monitoring stays
            // paused until StartTimer is called again.
            if (m_handller.GetLockStatus() == true)
            {
                return;
            }

            // A failed code read sends the dialog offline and leaves the timer stopped.
            if (!m_handller.GetErrAlmCode(ref sErrCode, ref sAlmCode))
            {
                StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR);
                SetOfflineStatus();
                return;
            }
            m_label_ErrorCode.Text = ConvertToCodeString(sErrCode);
            m_label_AlarmCode.Text = ConvertToCodeString(sAlmCode);

            // Error clear is enabled only when at least one of the two labels shows something
            // other than the no-error text.
            if ((m_stringTable.GetString(GXW3StringID.MSG_OCCUR_ERR_ALLARM_NONE) == m_label_ErrorCode.Text) &&
                (m_stringTable.GetString(GXW3StringID.MSG_OCCUR_ERR_ALLARM_NONE) == m_label_AlarmCode.Text))
            {
                m_button_ErrorClear.Enabled = false;
            }
            else
            {
                m_button_ErrorClear.Enabled = true;
            }
            
            // モニタ更新ページが切り替わった場合//
            if (m_bMonChangeFlg == true) 
            {
                // After a monitor page change, the monitor is restarted for this dialog and the
                // grid is rebuilt once. Clearing the flag makes later ticks skip this step.
                m_handller.StartMonitor(this);
                UpdateMonGrid();
                m_bMonChangeFlg = false;
            }            
            
            // グラフ表示、モニタの値を更新する CH固定パラメータのモニタ値を取得。//
            // テープレコーダをスタートしていない場合は取得不能//
            if (SetMonitorSettings() == false)
            {
                // Stops the plot timer as well as the monitor timer before going offline.
                StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_ALL);
                SetOfflineStatus();
                return;
            }

            //判定更新//
            //グラフの色が不正に判定がでないように、カウント値を更新する前に色を更新//
            CellStyleSetting(ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR, ref m_stMonParamGridDataList);
            CellStyleSetting(ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_CONTROL_ORDER, ref m_stCtrlOrderGridDataList);

            Application.DoEvents();

            // Re-arms at a fixed 500 ms only if the handler still reports monitoring active;
            // otherwise the timer stays stopped.
            if (m_handller.GetMonitorStatus())
            {
                StartTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR, 500);
            }
        }

        /// <summary>
        /// 波形表示タイマー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_timer_Prot_Tick(object sender, EventArgs e)
        {

            // テープレコーダが終了していなければ波形をグラフに表示する//
            Application.DoEvents();
            // Follows the same pattern as the monitor tick: check the close flag, stop the timer,
            // and end without re-arming while the handler is locked.
            if (m_FormCloseFg == true)
            {
                StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_PROT_USER);
                return;
            }

            StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_PROT_USER);
            if (m_handller.GetLockStatus() == true) 
            {
                return; 
            }

            // At the plot-count limit, the message is shown. If plotting is active, ProtChange is
            // called and the timer is not re-armed; if it is not active, the tick continues to
            // TraceOn.
            if(GetPresentProtCount() >= MAX_PROT_COUNT)
            {
                ShowInfoMessage(GXW3StringID.MSG_TEMP_TURNING_UPPER_LIMIT_OF_SHOWAROUND);
                if( m_handller.GetProtStatus() == true )
                {
                    ProtChange();
                    return;
                }
            }
            // A false result from TraceOn ends the tick with the timer stopped.
            if (!TraceOn())
            {
                return;
            }
            Application.DoEvents();
            // Re-arms at the user-set interval only while the handler still reports plotting
            // active.
            if (m_handller.GetProtStatus())
            {
                StartTimer(ENUM_ID_TIMER_KIND.ID_TIMER_PROT_USER, m_dProtInterval);
            }
        }
    }
}
