/*
 * Drives the temperature-tuning dialog's monitor screen: it plots sampled values on two time-based
 * charts and builds the grids that list the monitored items and the control procedure.
 * InitMonParamGrid and InitControlOrderGrid pick a state object by m_controlMode and Q mode, read
 * its default lists, and turn each channel entry into a GRID_DATA with a device address,
 * engineering unit, minimum increment and grid position, filling m_stMonParamGridDataList,
 * m_stAppendInfoDataList and m_stCtrlOrderGridDataList. TraceOn walks the first two lists on each
 * call, scales the raw ParamValue of each entry, hands it to showChart and scrolls both charts
 * together. MonStatusChange starts or stops monitoring through m_handller and the monitor timer,
 * and ShowInfoMessage reports problems in a modal box.
 */
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    public partial class TempTurningDlg : Form
    {
        /// <summary>
        /// モニタ開始/中止処理(メニュー)経由で呼ばれる場合の処理
        /// 指定のDB値をモニタする
        /// </summary>
        private bool TraceOn()
        {
            // The clock is read once per call, so every point plotted in this pass shares the same
            // X value; NowTimeConv is that instant as an OLE Automation date, the same unit the
            // chart X axes use.
            DateTime NowTime = DateTime.Now;
            double NowTimeConv = NowTime.ToOADate();//Doubleに変換

            //1st送信の場合
            if (m_bIs_First_Prot)
            {
                //保護機能開始日時退避
                m_ProtStart_DateTime = NowTime;

                //時間軸初期値/最大値設定
                //バッファメモリ
                m_chart_BufferMemory.ChartAreas[0].AxisX.Minimum = m_ProtStart_DateTime.ToOADate();
                // Both charts get the same minimum, maximum and view start, so their time axes
                // stay aligned. The maximum is the start plus a fixed offset in day units
                // (OADate); once the clock passes it, TraceOn stops plotting. On the first call
                // the check below cannot trip, because the maximum was just set ahead of NowTime.
                m_chart_BufferMemory.ChartAreas[0].AxisX.Maximum = m_ProtStart_DateTime.ToOADate() + 0.1250000001;

                // The visible window opens at the protection start; later calls slide it forward
                // once elapsed time exceeds the view size.
                m_chart_BufferMemory.ChartAreas[0].AxisX.ScaleView.Position = m_ProtStart_DateTime.ToOADate();
                //IOシグナル
                m_chart_IOSignal.ChartAreas[0].AxisX.Minimum = m_ProtStart_DateTime.ToOADate();
                // The IO signal chart mirrors the buffer memory chart's limits; only the buffer
                // memory chart's Maximum is tested below, so the two must be set to the same
                // value.
                m_chart_IOSignal.ChartAreas[0].AxisX.Maximum = m_ProtStart_DateTime.ToOADate() + 0.1250000001;

                m_chart_IOSignal.ChartAreas[0].AxisX.ScaleView.Position = m_ProtStart_DateTime.ToOADate();
            }

            //X軸の描画限界に到達したか？
            if (NowTimeConv > m_chart_BufferMemory.ChartAreas[0].AxisX.Maximum)
            {
                //モニタ中の場合
                if (m_handller.GetProtStatus() == true)
                {
                    //保護機能終了
                    this.ProtChange();
                }
                // Protection is switched off first (only when GetProtStatus reports it running),
                // then the user is told the axis limit was reached. Returning false here leaves
                // m_bIs_First_Prot unchanged, so a flag still set from a first call stays set and
                // the next call resets the start time.
                ShowInfoMessage(GXW3StringID.IDS_X_AXIS_MAX);
                return false;
            }

            //モニタするタグ数分繰り返す
            foreach (GRID_DATA Param in m_stMonParamGridDataList)
            {
                // Entries whose chart_Type differs from PROT_TYPE_IOSIGNAL are sent to
                // m_chart_IOSignal with ParamValue converted to an integer and skip the scaled
                // path; only entries whose type equals PROT_TYPE_IOSIGNAL reach the scaled
                // buffer-memory plot below.
                double GetParamVal = 0.0;
                //描画タイプステップ以外の場合
                if (Param.ParamData.chart_Type != ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL)
                {
                    //値取得
                    if (false == showChart(m_chart_IOSignal, Param, NowTimeConv, Convert.ToInt32(Param.ParamData.ParamValue), false))
                    {
                        //モニタ中止
                        this.StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_ALL);
                        //オフラインにする
                        SetOfflineStatus();
                        // A failed plot stops every timer and puts the dialog offline before
                        // returning, so the remaining entries are not plotted in this pass and the
                        // first-call flag is not cleared.
                        return false;
                    }
                    // Without this continue the same entry would also be scaled and plotted on the
                    // buffer memory chart.
                    continue;
                }

                //値取得
                GetParamVal = (Convert.ToDouble(Param.ParamData.ParamValue) / Math.Pow(10, (int)Param.ParamData.Data_MinInc));
                // The value passed here is ParamValue divided by 10 to the power of Data_MinInc's
                // integer value; for example, if that value is 1, a raw 1234 is plotted as 123.4,
                // and if it is 0 the raw value is plotted unchanged.
                if (false == showChart(m_chart_BufferMemory, Param, NowTimeConv, GetParamVal, false))
                {
                    //モニタ中止
                    this.StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_ALL);
                    //オフラインにする
                    SetOfflineStatus();          
                    // Same failure handling as above: all timers stop, the dialog goes offline,
                    // and later entries in both lists are skipped for this pass.
                    return false;
                }
            }
            //付帯情報繰り返す
            foreach (GRID_DATA Info in m_stAppendInfoDataList)
            {
                // Append-info entries are scaled the same way and always go to the buffer memory
                // chart; the final true argument marks them as append info for showChart, unlike
                // the false used for monitored entries.
                double GetParamVal = (Convert.ToDouble(Info.ParamData.ParamValue) / Math.Pow(10, (int)Info.ParamData.Data_MinInc));
                if (false == showChart(m_chart_BufferMemory, Info, NowTimeConv, GetParamVal, true))
                {
                    //モニタ中止
                    this.StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_ALL);
                    //オフラインにする
                    SetOfflineStatus();
                    // Failure here also stops all timers and goes offline; monitored entries have
                    // already been plotted by this point.
                    return false;
                }
            }

            //現在のX軸表示範囲の開始位置まで移動処理
            TimeSpan ProtElapse = (NowTime - m_ProtStart_DateTime); //保護前の機能開始からの経過時間
            // ScaleView.Size is treated as a count of whole seconds and truncated by the int cast,
            // so a size of 60.7 gives a 60-second window.
            TimeSpan ViewElapse = new TimeSpan(0, 0, (int)(m_chart_IOSignal.ChartAreas[0].AxisX.ScaleView.Size));//表示開始と終了の差
            // This is the offset from the protection start at which the visible window must begin
            // so that its right edge lands on the current time; it is negative while elapsed time
            // is still shorter than the window.
            TimeSpan MovePosElapse = ProtElapse - ViewElapse;//表示開始位置
            if (m_chart_IOSignal.ChartAreas[0].AxisX.ScaleView.Size < ProtElapse.TotalSeconds)
            {
                // The offset in seconds is converted to day units with the seconds conversion
                // constant so it can be added to an OADate. Example: 100 s after start with a 60 s
                // view, MovePosElapse is 40 s, the branch is taken because 60 < 100, and both
                // views move to start plus 40 seconds.
                double ConvTime = MovePosElapse.TotalSeconds * TEMPTURNING_DATETIME_CONV_VALUE_SECOND;
                // Both charts are moved to the same position so their visible time ranges stay in
                // step.
                m_chart_BufferMemory.ChartAreas[0].AxisX.ScaleView.Position = m_ProtStart_DateTime.ToOADate() + ConvTime;//DateTime型時間
                m_chart_IOSignal.ChartAreas[0].AxisX.ScaleView.Position = m_ProtStart_DateTime.ToOADate() + ConvTime;//DateTime型時間

                //横スクロールバーの位置設定
                if (MovePosElapse.TotalSeconds <= m_hScrollBar_ForChart.Maximum)
                {
                    // The scroll bar tracks the window start in whole seconds (40 in the example
                    // above); if the offset exceeds the bar's Maximum the bar is left where it is
                    // while the charts still scroll.
                    m_hScrollBar_ForChart.Value = (int)(MovePosElapse.TotalSeconds);
                }
            }

            //モニタ中のみ
            if (m_handller.GetMonitorStatus() == true)
            {
                //サンプリング測定時刻ラベル
                m_label_DateTimeDisp.Text = DateTime.Now.ToString(DATE_TIME_FORMAT);
            }

            //1st送信フラグを変更
            if (m_bIs_First_Prot)
            {
                // Cleared only at the end of a fully successful pass; any earlier false return
                // keeps the flag, so the next call restarts the time axes from its own clock
                // reading.
                m_bIs_First_Prot = false;
            }

            // True tells the caller that every monitored and append-info entry was plotted without
            // the axis limit being hit.
            return true;
        }

        /// <summary>
        /// プロットした件数取得
        /// </summary>
        private int GetPresentProtCount()
        {
            // Counts every point across all series of both charts; the result is 0 when neither
            // chart has any series or points.
            int iBufferMemorycount, iIOSignalCount;
            iBufferMemorycount = 0;
            iIOSignalCount = 0;

            //バッファメモリチャートグラフ件数
            for (int i = 0; i < m_chart_BufferMemory.Series.Count; i++)
            {
                // Each series of the buffer memory chart contributes its full point count, whether
                // or not those points are in the visible view.
                iBufferMemorycount += m_chart_BufferMemory.Series[i].Points.Count;
            }
            //IOシグナルチャートグラフ件数
            for (int i = 0; i < m_chart_IOSignal.Series.Count; i++)
            {
                // The IO signal chart is counted the same way, and the two totals are added for
                // the return value.
                iIOSignalCount += m_chart_IOSignal.Series[i].Points.Count;
            }
            //プロットした件数返す
            return (iBufferMemorycount + iIOSignalCount);
        }

        /// <summary>
        /// 監視状態表示一覧アイテムのセル色を変える
        /// </summary>
        /// <param name="iRow">変更する行番号</param>
        /// <param name="iCol">変更する列番号</param>
        /// <param name="SelectColor">設定する色</param>
        private void ChangeCellFontColor(int iRow, int iCol, Color SelectColor)
        {
            // StyleNew gives the cell range a style of its own, so the colour applies to that cell
            // instead of the grid-wide style shared by other cells.
            m_c1FlexGrid_MonStatus.GetCellRange(iRow, iCol).StyleNew.ForeColor = SelectColor;
        }

        /// <summary>
        /// 【メニュー】モニタ開始/中止メニュー
        /// </summary>
        private bool MonStatusChange()
        {
            // Toggles monitoring: when m_handller reports it stopped, it is started; otherwise it
            // is stopped. The UI and the monitor timer follow the new state.
            if (m_handller.GetMonitorStatus() == false)
            {
                // If the handler cannot start, the method returns false before touching the title,
                // menu, buttons or timer, so the dialog stays in its stopped layout.
                if (m_handller.StartMonitor(this) == false)
                {
                    return false;
                }
                // While monitoring, the title is the tool name followed by the monitor label in
                // parentheses; the stop branch restores the plain name.
                this.Text = m_stringTable.GetString(GXW3StringID.IDS_TITLE_TempTurning) + "(" + m_stringTable.GetString(GXW3StringID.IDS_TITLE_MONITOR) + ")";
                MenuItem_Sensor.Enabled = true;
                m_button_ErrorClear.Enabled = true;
                m_button_ErrDetailDisp.Enabled = true;

                // The sensor menu and both error buttons are only usable while monitoring; the
                // monitor timer is started last, after the UI is ready. The 500 is passed to
                // StartTimer as the interval.
                this.StartTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR, 500);
            }
            else
            {
                // The result of StopMonitor is not checked; the UI is switched back to the stopped
                // layout regardless.
                m_handller.StopMonitor();
                this.Text = m_stringTable.GetString(GXW3StringID.IDS_TITLE_TempTurning);
                MenuItem_Sensor.Enabled = false;
                m_button_ErrorClear.Enabled = false;
                m_button_ErrDetailDisp.Enabled = false;

                // Only the monitor timer is stopped here, unlike TraceOn's failure path, which
                // stops all timers.
                this.StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR);
            }

            // Reaching here means the toggle completed in either direction.
            return true;
        }

        /// <summary>
        /// 監視状態表示一覧アイテムを初期化する
        /// </summary>
        private bool InitMonParamGrid()
        {
            // Registers the "Node" style on the grid before GridAddNodeItem adds node rows.
            m_c1FlexGrid_MonStatus.Styles.Add("Node");

            // WorkDataList receives the monitored items and RegistDataList the registered items;
            // each element is a dictionary keyed by zero-based channel number.
            List<Dictionary<int, State.Data>> WorkDataList = new List<Dictionary<int, State.Data>>(); //取得値リスト
            List<Dictionary<int, State.Data>> RegistDataList = new List<Dictionary<int, State.Data>>(); //登録値リスト

            //記録条件NODEの作成
            m_handller.GridAddNodeItem(m_c1FlexGrid_MonStatus, m_stringTable.GetString(GXW3StringID.IDS_NODE_Rec_Cond), 0);
                       
            
            // Q mode and non-Q mode use separate state classes with matching members; within each
            // branch the class is chosen by m_controlMode, and each class is built for m_iCH.
            if (m_handller.GetIsQMode() == false)
            {
                // Seven control types are recognised; each one fills both lists from the state
                // object's defaults.
                switch (m_controlMode)
                {
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_NORMAL:
                        NormalState NormalWorkState = new NormalState(m_iCH);
                        NormalWorkState.GetDefaultParamList(ref WorkDataList);

                        NormalWorkState.GetRegistDefaultDataList(ref RegistDataList);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_HEAT_COOL:
                        HeatCoolState HeatcoolWorkState = new HeatCoolState(m_iCH);
                        HeatcoolWorkState.GetDefaultParamList(ref WorkDataList);

                        HeatcoolWorkState.GetRegistDefaultDataList(ref RegistDataList);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_HEAT_COOL_EX:
                        HeatCoolExState HeatCoolExWorkState = new HeatCoolExState(m_iCH);
                        HeatCoolExWorkState.GetDefaultParamList(ref WorkDataList);

                        HeatCoolExWorkState.GetRegistDefaultDataList(ref RegistDataList);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_MIX:
                        MixtureState MixtureWorkState = new MixtureState(m_iCH);
                        MixtureWorkState.GetDefaultParamList(ref WorkDataList);

                        MixtureWorkState.GetRegistDefaultDataList(ref RegistDataList);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_MIX_EX:
                        MixtureExState MixtureExWorkState = new MixtureExState(m_iCH);
                        MixtureExWorkState.GetDefaultParamList(ref WorkDataList); 

                        MixtureExWorkState.GetRegistDefaultDataList(ref RegistDataList);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_POSITION:
                        PositionState PositionWorkState = new PositionState(m_iCH);
                        PositionWorkState.GetDefaultParamList(ref WorkDataList);

                        PositionWorkState.GetRegistDefaultDataList(ref RegistDataList);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_POSITION_EX:
                        PositionExState PositionExWorkState = new PositionExState(m_iCH);
                        PositionExWorkState.GetDefaultParamList(ref WorkDataList);

                        PositionExWorkState.GetRegistDefaultDataList(ref RegistDataList);
                        break;
                    default:
                        // An unrecognised control mode shows an initialisation error and returns
                        // false, leaving the grid with only the recording-condition node and the
                        // data lists empty.
                        ShowInfoMessage(GXW3StringID.IDS_WORKSTATE_INIT_ERR);
                        return false;
                }

            }
            else
            {
                // Q-mode counterparts of the same seven control types, filling the same two lists.
                switch (m_controlMode)
                {
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_NORMAL:
                        NormalState_Q NormalWorkState_q = new NormalState_Q(m_iCH);
                        NormalWorkState_q.GetDefaultParamList(ref WorkDataList);
                        NormalWorkState_q.GetRegistDefaultDataList(ref RegistDataList);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_HEAT_COOL:
                        HeatCoolState_Q HeatcoolWorkState_q = new HeatCoolState_Q(m_iCH);
                        HeatcoolWorkState_q.GetDefaultParamList(ref WorkDataList);
                        HeatcoolWorkState_q.GetRegistDefaultDataList(ref RegistDataList);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_HEAT_COOL_EX:
                        HeatCoolExState_Q HeatCoolExWorkState_q = new HeatCoolExState_Q(m_iCH);
                        HeatCoolExWorkState_q.GetDefaultParamList(ref WorkDataList);
                        HeatCoolExWorkState_q.GetRegistDefaultDataList(ref RegistDataList);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_MIX:
                        MixtureState_Q MixtureWorkState_q = new MixtureState_Q(m_iCH);
                        MixtureWorkState_q.GetDefaultParamList(ref WorkDataList);
                        MixtureWorkState_q.GetRegistDefaultDataList(ref RegistDataList);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_MIX_EX:
                        MixtureExState_Q MixtureExWorkState_q = new MixtureExState_Q(m_iCH);
                        MixtureExWorkState_q.GetDefaultParamList(ref WorkDataList);
                        MixtureExWorkState_q.GetRegistDefaultDataList(ref RegistDataList);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_POSITION:
                        PositionState_Q PositionWorkState_q = new PositionState_Q(m_iCH);
                        PositionWorkState_q.GetDefaultParamList(ref WorkDataList);
                        PositionWorkState_q.GetRegistDefaultDataList(ref RegistDataList);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_POSITION_EX:
                        PositionExState_Q PositionExWorkState_q = new PositionExState_Q(m_iCH);
                        PositionExWorkState_q.GetDefaultParamList(ref WorkDataList);
                        PositionExWorkState_q.GetRegistDefaultDataList(ref RegistDataList);
                        break;
                    // Same error handling as the non-Q branch for an unrecognised control mode.
                    default:
                        ShowInfoMessage(GXW3StringID.IDS_WORKSTATE_INIT_ERR);
                        return false;
                }
            }
            //AD指令開始済全レート、登録済全レート以外は対象外
            for (int iHierarchicalNo = 0; iHierarchicalNo < RegistDataList.Count; iHierarchicalNo++)
            {
                // The entry at the smallest key is used to judge the whole dictionary. Keys.Min
                // throws on an empty dictionary, so every element of RegistDataList needs at least
                // one entry.
                int iMaxCH = RegistDataList[iHierarchicalNo].Keys.Min();
                State.Data target = RegistDataList[iHierarchicalNo][iMaxCH];
                //AD指令開始済全レート、登録済全レートのどちらにも一致しない場合は、該当データを除く
                if ((target.szParamName != m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_ADstartcommandswipe)) 
                &&  (target.szParamName != m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_RegisteredWipe)))
                {
                    // A dictionary whose representative name matches neither of the two accepted
                    // item names is removed entirely, so only those two kinds of registered items
                    // reach the append-info list.
                    RegistDataList.RemoveAt(iHierarchicalNo);
                    // After RemoveAt the next element shifts into this index; stepping back makes
                    // the loop check it instead of skipping it.
                    iHierarchicalNo--;
                }
            }
            
            // モニタ対象機能ノードの作成と、選択パラメータ情報リストを作成
            SetMonStatusGridAndDataList(WorkDataList, false);

            // 付帯情報ノードの作成と、選択パラメータ情報リストを作成
            SetMonStatusGridAndDataList(RegistDataList, true);

            //データが無い行以外に属性列に■を表示する
            CellRange rg = m_c1FlexGrid_MonStatus.GetCellRange(2, 1, m_c1FlexGrid_MonStatus.Rows.Count - 1, 1);
            // Column 1 of every row from row 2 to the last is marked; rows 0 and 1 hold the header
            // and the recording-condition node.
            rg.Data = "■";

            // True means both lists were filled and the grid rows built.
            return true;
        }

        /// <summary>
        /// 監視状態表示一覧アイテム、選択パラメータ情報リストを作成
        /// </summary>
        /// <param name="TargetCHList">取得するパラメータリスト</param>
        /// <param name="AppendInfoFlg">付帯情報フラグ</param>
        private void SetMonStatusGridAndDataList(List<Dictionary<int, State.Data>> TargetCHList, bool AppendInfoFlg)
        {
            // Each dictionary is walked key by key, so one GRID_DATA is produced per channel
            // entry, in list order and then dictionary order.
            for (int i = 0; i < TargetCHList.Count; i++)
            {
                foreach (KeyValuePair<int, State.Data> Param in TargetCHList[i])
                {
                    GRID_DATA GridData;

                    // Only monitored items get a grid row labelled with the one-based channel and
                    // name; append-info items add no row and are kept only in
                    // m_stAppendInfoDataList.
                    if (AppendInfoFlg == false)
                    {
                        //プログラム種別行作成
                        m_handller.GridAddNodeItem(m_c1FlexGrid_MonStatus, "CH" + (Param.Key + 1).ToString() + Param.Value.szParamName, 1);
                    }

                    //取得リスト作成
                    GridData = new GRID_DATA();
                    // Dictionary keys are zero-based channel numbers; iCH stores the one-based
                    // form used in labels, while Param.Key is used below for address offsets and
                    // list lookups.
                    GridData.iCH = Param.Key + 1;
                    GridData.ParamData.CHCommflg = Param.Value.commflg; //CH共通or個別フラグ
                    GridData.ParamData.Param_Category = Param.Value.category; //tDB項目グループ分類
                    GridData.ParamData.szParamName = Param.Value.szParamName; //タグ名称
                    GridData.ParamData.Data_Type = Param.Value.data_Type; //タグ型コメント(編集不可)
                    GridData.ParamData.chart_Type = Param.Value.chart_Type; //グラフ描画タイプ
                    GridData.ParamData.DeviceType = Param.Value.deviceType;
                    GridData.ParamData.ProtWay = Param.Value.protWay;

                    //一覧表示しないチャートパラメータ名称
                    GridData.ParamData.Dispgraph = true;
                    // Dispgraph starts true and is cleared for the named command and status items
                    // and for every append-info entry. The Q-mode list also includes the two
                    // sampling-specification items, which the non-Q list does not.
                    if (m_handller.GetIsQMode() == true)
                    {
                        if ((Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_JobEnd)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_ADAssignment)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_DOAssignment)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_PIDChangingCommand)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_CommandReception20ID)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_ProcessCommand20ID)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_Initstart)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_Registered)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_AutoGainCalculationCommand)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_AutoGainCalculationCommandReception)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_AutoGainCorrectionCommand)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_AutoGainCorrectionCommandReception)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_AutoTuningCommand)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_AutoTuningCommandReception)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_FuzzyAutoSelectCommand)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_SamplingSpecificationChanging)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_SamplingSpecificationChangingReception)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_StabilityOfSwitchingFrequency)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_DataAnalysis)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_PreparationForNextProcessStant)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_SharenAreaCleanUpCommand)) ||
                            AppendInfoFlg == true)
                        {
                            // Q-mode items whose chart display is turned off; every append-info
                            // entry lands here as well.
                            GridData.ParamData.Dispgraph = false;
                        }
                    }
                    else
                    {
                        if ((Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_JobEnd)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_ADAssignment)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_DOAssignment)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_PIDChangingCommand)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_CommandReception20ID)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_ProcessCommand20ID)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_Initstart)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_Registered)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_AutoGainCalculationCommand)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_AutoGainCalculationCommandReception)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_AutoGainCorrectionCommand)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_AutoGainCorrectionCommandReception)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_AutoTuningCommand)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_AutoTuningCommandReception)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_FuzzyAutoSelectCommand)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_StabilityOfSwitchingFrequency)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_DataAnalysis)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_PreparationForNextProcessStant)) ||
                            (Param.Value.szParamName == m_stringTable.GetString(GXW3StringID.IDS_GRIDITEM_SharenAreaCleanUpCommand)) ||
                            AppendInfoFlg == true)
                        {
                            // Non-Q items whose chart display is turned off; append-info entries
                            // are cleared here too.
                            GridData.ParamData.Dispgraph = false;
                        }
                    }
                    

                    // Addresses are resolved per device type, with different rules for Q and non-Q
                    // mode; device types other than X, Y and U keep the dAddress value GRID_DATA
                    // was created with.
                    if (m_handller.GetIsQMode() == false)
                    {
                        /****************ここから下はハードの都合で全てにX,Y,Uがついていないため、人手で作成する******************/
                        switch (GridData.ParamData.DeviceType)
                        {
                            case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X:
                                // X and Y addresses step by one per channel: a base of 100 for
                                // channel key 2 becomes 102.
                                GridData.ParamData.dAddress = Param.Value.dAddress + Param.Key; //パラメータのCH番号によって、アドレス値が変わる
                                break;
                            case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y:
                                GridData.ParamData.dAddress = Param.Value.dAddress + Param.Key; //パラメータのCH番号によって、アドレス値が変わる
                                break;
                            case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U:
                                // U addresses step by 200 per channel: a base of 100 for channel
                                // key 2 becomes 500.
                                GridData.ParamData.dAddress = Param.Value.dAddress + (Param.Key * 200); //パラメータのCH番号によって、アドレス値が変わる
                                
                                // ビットデータの場合、毎チャンネルのU指定でドライバアクセス時つまづくことへの対応
                                if( Param.Value.data_Type == ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT )
                                {
                                    // For DATATYPE_WORD_SEPALATE_BIT items the per-channel offset
                                    // just applied is replaced by the base address, so every
                                    // channel uses the same address.
                                    GridData.ParamData.dAddress = Param.Value.dAddress; //ビットデータの場合、ｂデバイスは0からしかないのでアドレス値を足す必要ない
                                }
                                break;
                        }
                    }
                    else
                    {
                            // In Q mode X and Y follow the same one-per-channel rule, but U
                            // addresses come from the handler by variable name and channel instead
                            // of arithmetic.
                            switch (GridData.ParamData.DeviceType)
                            {
                                case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X:
                                    GridData.ParamData.dAddress = Param.Value.dAddress + Param.Key; //パラメータのCH番号によって、アドレス値が変わる
                                    break;
                                case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y:
                                    GridData.ParamData.dAddress = Param.Value.dAddress + Param.Key; //パラメータのCH番号によって、アドレス値が変わる
                                    break;
                                case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U:
                                    // GetParamAddressQ receives the zero-based key, matching the
                                    // offsets used for X and Y.
                                    GridData.ParamData.dAddress = m_handller.GetParamAddressQ(Param.Value.szVariableName, Param.Key);
                                    break;
                            }
                    }

                    //エンジニアリングユニットが、CH設定を使用するフラグが立っている場合
                    if (ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE == Param.Value.engUnit)
                    {
                        //リストに入力範囲レンジCHのエンジニアリングユニットを保存する
                        GridData.ParamData.Data_EngUnit = m_engUnit_CHList[Param.Key];
                    }
                    else
                    {
                        // Items not flagged to use the input range keep their own engineering
                        // unit; flagged items took the unit from m_engUnit_CHList at the
                        // zero-based channel index, so that list must have an entry for every
                        // channel that appears.
                        GridData.ParamData.Data_EngUnit = Param.Value.engUnit;
                    }

                    //最小単位が、CH設定を使用するフラグが立っている場合
                    if (ENUM_MIN_INC.MIN_INC_INPUTRANGE == Param.Value.minInc)
                    {
                        //リストに入力範囲レンジCHの最小単位を保存する
                        GridData.ParamData.Data_MinInc = m_minInc_CHList[Param.Key];
                    }
                    else
                    {
                        // The minimum increment follows the same rule through m_minInc_CHList;
                        // TraceOn later divides raw values by 10 to this increment's power.
                        GridData.ParamData.Data_MinInc = Param.Value.minInc;
                    }

                    GridData.ParamData.Data_Access = Param.Value.access; //指令出力有無
                    GridData.ParamData.Dictionary_ComboVal = Param.Value.Dictionary_ComboVal; //コンボボックス値取得
                    int iRowCount = 0;
                    // For a monitored item the row added above is already counted, so Rows.Count
                    // minus 2 is its position among parameter rows when the header and the
                    // recording-condition node are the first two rows. Append-info items add no
                    // row, so they get the count as it stands.
                    iRowCount = (m_c1FlexGrid_MonStatus.Rows.Count - 2);

                    //CH数により、色は変わる
                    switch (iRowCount)
                    {
                        // Positions 1 to 8 get fixed colours (1 gives Blue, 8 gives Purple); any
                        // other position leaves monitorColor at its initial value.
                        case 1:
                            GridData.ParamData.monitorColor = Color.Blue;
                            break;
                        case 2:
                            GridData.ParamData.monitorColor = Color.Red;
                            break;
                        case 3:
                            GridData.ParamData.monitorColor = Color.LightGreen;
                            break;
                        case 4:
                            GridData.ParamData.monitorColor = Color.Orange;
                            break;
                        case 5:
                            GridData.ParamData.monitorColor = Color.Yellow;
                            break;
                        case 6:
                            GridData.ParamData.monitorColor = Color.Pink;
                            break;
                        case 7:
                            GridData.ParamData.monitorColor = Color.LightBlue;
                            break;
                        case 8:
                            GridData.ParamData.monitorColor = Color.Purple;
                            break;
                    }
                    // The last row is the one just added for a monitored item; for append info it
                    // is whatever row was last added before it.
                    GridData.ParamData.iRowIndex = (m_c1FlexGrid_MonStatus.Rows.Count - 1);  //属性行のインデックス番号
                    // Column 2 is recorded as the attribute column for every entry built here.
                    GridData.ParamData.iColIndex = 2;   //属性列のインデックス番号

                    // The flag decides which of the two lists TraceOn later walks for this entry.
                    if (AppendInfoFlg == false)
                    {
                        m_stMonParamGridDataList.Add(GridData); //モニタ対象リスト追加
                    }
                    else
                    {
                        m_stAppendInfoDataList.Add(GridData); //付帯情報情報リスト追加
                    }
                }
            }
        }
        /// <summary>
        /// 監視状態情報一覧グリッド内アイテムを更新する
        /// </summary>
        private void UpdateMonGrid()
        {
            // Rebuilds the monitor grid from m_stMonParamGridDataList without re-reading the state
            // defaults: all rows after row 0 are removed, the recording-condition node is
            // re-added, then one level-1 node per stored entry.
            m_c1FlexGrid_MonStatus.Styles.Add("Node");
            List<Dictionary<int, State.Data>> WorkDataList = new List<Dictionary<int, State.Data>>(); //登録値リスト

            //監視状態情報一覧のグリッドリストでヘッダー行除く、データ行全部消す
            m_c1FlexGrid_MonStatus.Rows.RemoveRange(1, m_c1FlexGrid_MonStatus.Rows.Count - 1);

            //記録条件NODEの作成
            m_handller.GridAddNodeItem(m_c1FlexGrid_MonStatus, m_stringTable.GetString(GXW3StringID.IDS_NODE_Rec_Cond), 0);


            //モニタ対象機能ノードの作成
            for (int iIndex = 0; iIndex < m_stMonParamGridDataList.Count; iIndex++)
            {
                //CH個別の場合
                if(m_stMonParamGridDataList[iIndex].ParamData.CHCommflg == ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE)
                {
                    //プログラム種別行作成
                    m_handller.GridAddNodeItem(m_c1FlexGrid_MonStatus, m_stMonParamGridDataList[iIndex].ParamData.szParamName, 1);
                }
                else
                {
                    //プログラム種別行作成
                    m_handller.GridAddNodeItem(m_c1FlexGrid_MonStatus, "CH" + m_stMonParamGridDataList[iIndex].iCH.ToString()  + m_stMonParamGridDataList[iIndex].ParamData.szParamName, 1);          
                }
            }
            
            //データが無い行以外に属性列に■を表示する
            if (1 < ( m_c1FlexGrid_MonStatus.Rows.Count - 1 ))
            {
                // Marking runs only when Rows.Count is at least 3, that is, when at least one
                // parameter row follows the header and the node; with no entries nothing is
                // marked.
                CellRange rg = m_c1FlexGrid_MonStatus.GetCellRange(2, 1, m_c1FlexGrid_MonStatus.Rows.Count - 1, 1);
                rg.Data = "■";                
            }
            
        }

        /// <summary>
        /// 制御手順一覧アイテムを初期化する
        /// </summary>
        private bool InitControlOrderGrid()
        {
            // Builds the control-procedure grid and m_stCtrlOrderGridDataList from the state
            // object's default control-order list, using the same mode and Q-mode selection as the
            // monitor grid.
            m_c1FlexGrid_ControlOrder.Styles.Add("Node");

            List<Dictionary<int, State.Data>> WorkDataList = new List<Dictionary<int, State.Data>>(); //取得値リスト
            // Holds the previous entry's name so that consecutive entries with the same name share
            // one grid row instead of each adding a node.
            string sztmp = ""; //先に登録している通信種別名保持用

            //【制御手順】ノード作成
            // 100-0001	簡易グラフ上部：制御手順
            m_handller.GridAddNodeItem(m_c1FlexGrid_ControlOrder, m_stringTable.GetString(GXW3StringID.IDS_NODE_ControlProcedure), 0);


            // Seven control types per mode, as in InitMonParamGrid; only the control-order list is
            // read here.
            if (m_handller.GetIsQMode() == false)
            {
                switch (m_controlMode)
                {
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_NORMAL:
                        NormalState NormalWorkState = new NormalState(m_iCH);
                        NormalWorkState.GetDefaultControlOrderList(ref WorkDataList);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_HEAT_COOL:
                        HeatCoolState HeatcoolWorkState = new HeatCoolState(m_iCH);
                        HeatcoolWorkState.GetDefaultControlOrderList(ref WorkDataList);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_HEAT_COOL_EX:
                        HeatCoolExState HeatCoolExWorkState = new HeatCoolExState(m_iCH);
                        HeatCoolExWorkState.GetDefaultControlOrderList(ref WorkDataList);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_MIX:
                        MixtureState MixtureWorkState = new MixtureState(m_iCH);
                        MixtureWorkState.GetDefaultControlOrderList(ref WorkDataList);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_MIX_EX:
                        MixtureExState MixtureExWorkState = new MixtureExState(m_iCH);
                        MixtureExWorkState.GetDefaultControlOrderList(ref WorkDataList);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_POSITION:
                        PositionState PositionWorkState = new PositionState(m_iCH);
                        PositionWorkState.GetDefaultControlOrderList(ref WorkDataList);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_POSITION_EX:
                        PositionExState PositionExWorkState = new PositionExState(m_iCH);
                        PositionExWorkState.GetDefaultControlOrderList(ref WorkDataList);
                        break;
                    default:
                        ShowInfoMessage(GXW3StringID.IDS_WORKSTATE_INIT_ERR);
                        return false;
                }
            }

            else
            {
                // The Q-mode branch accepts the same seven types; an unknown mode shows the error
                // and returns false before any rows beyond the top node are built.
                switch (m_controlMode)
                {
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_NORMAL:
                        NormalState_Q NormalWorkState_q = new NormalState_Q(m_iCH);
                        NormalWorkState_q.GetDefaultControlOrderList(ref WorkDataList);
                        break;
                    // Q機種でもHeatCoolモードを選択可能
                     case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_HEAT_COOL:
                        HeatCoolState_Q HeatcoolWorkState_q = new HeatCoolState_Q(m_iCH);
                        HeatcoolWorkState_q.GetDefaultControlOrderList(ref WorkDataList);
                        break;
                     case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_HEAT_COOL_EX:
                        HeatCoolExState_Q HeatCoolExWorkState_q = new HeatCoolExState_Q(m_iCH);
                        HeatCoolExWorkState_q.GetDefaultControlOrderList(ref WorkDataList);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_MIX:
                        MixtureState_Q MixtureWorkState_q = new MixtureState_Q(m_iCH);
                        MixtureWorkState_q.GetDefaultControlOrderList(ref WorkDataList);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_MIX_EX:
                        MixtureExState_Q MixtureExWorkState_q = new MixtureExState_Q(m_iCH);
                        MixtureExWorkState_q.GetDefaultControlOrderList(ref WorkDataList);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_POSITION:
                        PositionState_Q PositionWorkState_q = new PositionState_Q(m_iCH);
                        PositionWorkState_q.GetDefaultControlOrderList(ref WorkDataList);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_POSITION_EX:
                        PositionExState_Q PositionExWorkState_q = new PositionExState_Q(m_iCH);
                        PositionExWorkState_q.GetDefaultControlOrderList(ref WorkDataList);
                        break;
                    default:
                        ShowInfoMessage(GXW3StringID.IDS_WORKSTATE_INIT_ERR);
                        return false;
                }
            }

            // The name comparison carries across dictionary boundaries, so a name repeated at the
            // end of one dictionary and the start of the next still adds only one row.
            for (int i = 0; i < WorkDataList.Count; i++)
            {
                // Each channel entry becomes its own GRID_DATA even when it shares a row with the
                // previous entry; the entries are told apart by column.
                foreach (KeyValuePair<int, State.Data> Param in WorkDataList[i])
                {
                    //グループ項目が違えば、新規作成
                    if (sztmp != Param.Value.szParamName)
                    {
                        //プログラム種別行作成
                        m_handller.GridAddNodeItem(m_c1FlexGrid_ControlOrder, Param.Value.szParamName, 1);

                        //保存する
                        sztmp = Param.Value.szParamName;
                    }

                    //取得リスト作成
                    GRID_DATA GridData = new GRID_DATA();
                    // One-based channel number, reused below as the column index.
                    GridData.iCH = Param.Key + 1;
                    GridData.ParamData.CHCommflg = Param.Value.commflg; //CH共通or個別フラグ
                    GridData.ParamData.Param_Category = Param.Value.category;
                    GridData.ParamData.szParamName = Param.Value.szParamName;
                    GridData.ParamData.Data_Type = Param.Value.data_Type;
                    GridData.ParamData.chart_Type = Param.Value.chart_Type; //グラフ描画タイプ
                    GridData.ParamData.DeviceType = Param.Value.deviceType;
                    GridData.ParamData.ProtWay = Param.Value.protWay; //保護方法

                    /****************ここから下はハードの都合で全てにX,Y,Uがついていないため、人手で作成する******************/
                    if (m_handller.GetIsQMode() == false)
                    {
                        
                        switch (GridData.ParamData.DeviceType)
                        {
                            case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X:
                                GridData.ParamData.dAddress = Param.Value.dAddress + Param.Key; //パラメータのCH番号によって、アドレス値が変わる
                                break;
                            case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y:
                                GridData.ParamData.dAddress = Param.Value.dAddress + Param.Key; //パラメータのCH番号によって、アドレス値が変わる
                                break;
                            case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U:
                                // U addresses here always step by 200 per channel; there is no
                                // bit-data exception as in SetMonStatusGridAndDataList.
                                GridData.ParamData.dAddress = Param.Value.dAddress + (Param.Key * 200); //パラメータのCH番号によって、アドレス値が変わる
                                break;
                        }
                    }
                    else
                    {
                        switch (GridData.ParamData.DeviceType)
                        {
                            case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X:
                                GridData.ParamData.dAddress = Param.Value.dAddress + Param.Key; //パラメータのCH番号によって、アドレス値が変わる
                                break;
                            case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y:
                                GridData.ParamData.dAddress = Param.Value.dAddress + Param.Key; //パラメータのCH番号によって、アドレス値が変わる
                                break;
                            case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U:
                                // U制御ワーク専用のメソッド使う
                                GridData.ParamData.dAddress = m_handller.GetParamAddressQ(Param.Value.szVariableName, Param.Key);
                                // In Q mode U addresses come from GetParamAddressQ by variable
                                // name and zero-based channel, as in the monitor grid.
                                break;
                        }


                    }
                    //エンジニアリングユニットが、CH設定を使用するフラグが立っている場合
                    //リストに入力範囲レンジCHのエンジニアリングユニットを保存する
                    if (ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE == Param.Value.engUnit)
                    {
                        // Unlike SetMonStatusGridAndDataList, the unit resolved from
                        // m_engUnit_CHList is written back onto Param.Value before being copied,
                        // so the state data object itself no longer carries the input-range flag.
                        Param.Value.engUnit = m_engUnit_CHList[Param.Key];
                    }
                    GridData.ParamData.Data_EngUnit = Param.Value.engUnit;

                    //最小単位が、CH設定を使用するフラグが立っている場合
                    //リストに入力範囲レンジCHの最小単位を保存する
                    if (ENUM_MIN_INC.MIN_INC_INPUTRANGE == Param.Value.minInc)
                    {
                        // The minimum increment is resolved and written back in the same way, from
                        // m_minInc_CHList at the zero-based channel index.
                        Param.Value.minInc = m_minInc_CHList[Param.Key];
                    }
                    GridData.ParamData.Data_MinInc = Param.Value.minInc;



                    GridData.ParamData.Data_Access = Param.Value.access; //指令出力有無
                    GridData.ParamData.Dictionary_ComboVal = Param.Value.Dictionary_ComboVal; //コンボボックス値取得
                    // Points at the last row, which is the row of the current name group, whether
                    // it was added for this entry or for an earlier one with the same name.
                    GridData.ParamData.iRowIndex = (m_c1FlexGrid_ControlOrder.Rows.Count - 1);  //属性行のインデックス番号
                    // The one-based channel number is the column offset from the attribute-name
                    // column, so channel 1 sits in column 1 and channel 2 in column 2.
                    GridData.ParamData.iColIndex = GridData.iCH;   //CH(属性名列から数えて)

                    // Every entry is appended in build order; there is no separate append-info
                    // list for the control procedure.
                    m_stCtrlOrderGridDataList.Add(GridData); //制御手順対象リスト追加

                }
            }

            // True means the control-procedure grid and its data list were built for a recognised
            // control mode.
            return true;
        }

        //-------------------------------------
        // 情報メッセージボックスを表示する
        //-------------------------------------
        public void ShowInfoMessage(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID stringId)
        {
            // 文字列の取得
            string sTitle = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);

            //情報メッセージボックスを表示する
            MessageBox.Show(m_stringTable.GetString(stringId), sTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
