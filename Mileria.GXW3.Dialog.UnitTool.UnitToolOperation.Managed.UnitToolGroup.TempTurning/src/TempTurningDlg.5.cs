/*
 * Loads a saved temperature-control trace from a tab-separated UTF-8 text file into the dialog,
 * replacing the trace info, monitor grid entries and chart series. Fixed lines come first, and the
 * fourth carries the unit model name. Trace-info lines follow up to a localized marker, then a
 * column header row, a color row, a visibility row and timestamped data rows. Each header column
 * is decoded into a channel number and parameter name and matched against the default parameter
 * tables of the current control mode, using a separate class set when the handler reports Q mode.
 * A match yields a grid entry, a ST_COLUMN_INFO record and a series on either the I/O signal chart
 * or the buffer memory chart. The later rows are applied by column position through
 * columnInfoList, then both charts' views and the cursor are positioned, while an exception or
 * early end of file stops the load with whatever was already applied.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning;

using System.IO;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    public partial class TempTurningDlg : Form
    {
        #region メソッド
        /// <summary>
        /// csvデータ読み込み
        /// </summary>
        /// <param name="csvPath"></param>
        public void ReadCsvData(string csvPath)
        {
            List<CsvData> csvDataList = new List<CsvData>();
            try
            {
                string data;
                // The using block closes the reader on every exit, including the early returns
                // below and exceptions handled by the catch at the end of the method.
                using (System.IO.StreamReader streamReader = new System.IO.StreamReader(csvPath, System.Text.Encoding.UTF8))
                {
                    #region csvファイル読み込み
                    // 発行日付
                    if ((data = streamReader.ReadLine()) == null)
                    {
                        // The first three lines are read only to move past them, and their content
                        // is not used. A file that ends within the first four lines returns before
                        // any dialog state has been touched.
                        return;
                    }

                    // 使用言語
                    if ((data = streamReader.ReadLine()) == null)
                    {
                        return;
                    }

                    // ユーザ名
                    if ((data = streamReader.ReadLine()) == null)
                    {
                        return;
                    }

                    // 装置型式名
                    if ((data = streamReader.ReadLine()) == null)
                    {
                        return;
                    }
                    // Only the second tab-separated field is used as the unit name. If the line
                    // has no tab, the name, the label and the handler's unit model are left as
                    // they were and reading continues.
                    string[] values = data.Split('\t');
                    if (1 < values.Length)
                    {
                        m_BasicInfo.UnitName = values[1];
                        m_label_UnitName.Text = m_BasicInfo.UnitName.ToString();

                        //装置型式取得
                        m_handller.SetUnitModelFromCSV(m_BasicInfo.UnitName);
                    }

                    // トレースデータNo.
                    if ((data = streamReader.ReadLine()) == null)
                    {
                        // This line is skipped as well. A file that stops here keeps the unit name
                        // already applied above.
                        return;
                    }

                    #region トレース情報
                    // The trace info list is replaced on each load, so entries from a previously
                    // read file do not remain.
                    m_BasicInfo.traceInfoList = new List<ST_TRACE_INFO>();
                    string[] stringData;
                    // Lines are taken as trace info until one equals the localized trace-data
                    // marker exactly. If the marker never appears, the loop runs to end of file
                    // and the header read below returns.
                    while ((data = streamReader.ReadLine()) != null)
                    {
                        if (data == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_CSV_TRACE_DATA))
                        {
                            break;
                        }
                        string[] valuesTraceInfo = data.Split('\t');
                        // Field 0 is the parameter name and fields 1 onward are its values, so a
                        // line without tabs gives an empty value list.
                        string ParamName = valuesTraceInfo[0];
                        List<double> dataList = new List<double>();
                        for (int n = 1; n < valuesTraceInfo.Length; n++)
                        {
                            double trData = 0;
                            // A field that fails to parse is stored as 0, because TryParse sets
                            // its out value to 0 on failure. This keeps list positions aligned
                            // with the fields.
                            double.TryParse(valuesTraceInfo[n], System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo, out trData);
                            dataList.Add(trData);
                        }

                        ST_TRACE_INFO traceInfo = new ST_TRACE_INFO(ParamName, dataList);
                        m_BasicInfo.traceInfoList.Add(traceInfo);

                        // 制御モード
                        if (ParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_CONTROLMODE))
                        {
                            // The control mode is the first value of this line, truncated by the
                            // cast, so 3.0 gives 3. If that line has no values, dataList[0] throws
                            // and the catch ends the load. A later line with the same name
                            // overrides an earlier one.
                            m_controlMode = (short)dataList[0];
                        }
                    }
                    #endregion

                    // ヘッダー部
                    if ((data = streamReader.ReadLine()) == null)
                    {
                        // Field 0 of the header row is not a series. Columns from 1 onward each
                        // describe one trace column, and these positions are reused for the color,
                        // visibility and data rows.
                        return;
                    }
                    #region ヘッダー部、データ作成
                    // columnInfoList receives one ST_COLUMN_INFO per match, in header order, and
                    // later rows index it by column position minus one. MaxDate ends up holding
                    // the timestamp of the last data row.
                    List<ST_COLUMN_INFO> columnInfoList = new List<ST_COLUMN_INFO>();
                    double MaxDate = 0.0;
                    stringData = data.Split('\t');
                    // Both grid data lists are emptied before the header is parsed. An abort after
                    // this point leaves them holding only what was added so far.
                    m_stMonParamGridDataList.Clear();
                    m_stAppendInfoDataList.Clear();

                    // Grid削除
                    m_c1FlexGrid_MonStatus.Rows.RemoveRange(1, m_c1FlexGrid_MonStatus.Rows.Count - 1);
                    // The RemoveRange above keeps row 0 and removes every row after it. The "Node"
                    // style and the analog monitor node row at level 0 are then added before any
                    // parameter rows are registered.
                    m_c1FlexGrid_MonStatus.Styles.Add("Node");              // 第一階層
                    m_handller.GridAddNodeItem(m_c1FlexGrid_MonStatus, m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_GRID_ROW_MON_ANALOG), 0);

                    for (int colNum = 1; colNum < stringData.Length; colNum++)
                    {
                        // stateDataList and the series are created anew for each column. The
                        // series is named with the full header text and is only added to a chart
                        // if a table entry matches.
                        List<Dictionary<int, State.Data>> stateDataList = new List<Dictionary<int, State.Data>>();
                        System.Windows.Forms.DataVisualization.Charting.Series chartSeries = new System.Windows.Forms.DataVisualization.Charting.Series();
                        chartSeries.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
                        chartSeries.IsVisibleInLegend = false;
                        chartSeries.Name = stringData[colNum];

                        // The name is decoded around the first "CH": the character two places
                        // after its start is the channel digit, and the parameter name starts one
                        // place later. For "CH1 PV", indexCH is 0, iCH becomes 1 and paramName is
                        // "PV". For "*CH2 Alarm1", indexCH is 1, iCH becomes 2 and paramName is
                        // "Alarm1". Only a single-digit channel can be read, and a non-digit there
                        // makes int.Parse throw and ends the load.
                        int indexCH = chartSeries.Name.IndexOf("CH");
                        string paramName = chartSeries.Name.Substring(indexCH + 3);
                        // A header starting with "*" marks an appended-information column. Its
                        // grid entry goes to m_stAppendInfoDataList instead of the monitor list.
                        bool append = false;
                        if (chartSeries.Name.StartsWith("*"))
                        {
                            append = true;
                        }
                        // paramName2 keeps the full name, while paramName loses one trailing digit
                        // and paramNum keeps that digit. "Alarm1" gives paramName "Alarm",
                        // paramName2 "Alarm1" and paramNum 1. A name without a trailing digit
                        // leaves both names equal and paramNum at 0.
                        string paramName2 = paramName;
                        int paramNum = 0;
                        if (int.TryParse(paramName.Substring(paramName.Length - 1), out paramNum))
                        {
                            paramName = paramName.Substring(0, paramName.Length - 1);
                        }

                        int iCH = int.Parse(chartSeries.Name.Substring(indexCH + 2, 1));
                        // Each control mode has its own default parameter table class, with a
                        // separate _Q class for Q mode. Each class fills stateDataList for the
                        // channel passed as iCH.
                        if (!m_handller.GetIsQMode())
                        {
                            switch (m_controlMode)
                            {
                                case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_NORMAL:// 通常制御
                                    NormalState state0 = new NormalState(iCH);
                                    state0.GetRegistDefaultDataList(ref stateDataList);
                                    break;
                                case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_HEAT_COOL:// 加熱冷却制御
                                    HeatCoolState state1 = new HeatCoolState(iCH);
                                    state1.GetRegistDefaultDataList(ref stateDataList);
                                    break;
                                case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_HEAT_COOL_EX:// 加熱冷却制御拡張
                                    HeatCoolExState state2 = new HeatCoolExState(iCH);
                                    state2.GetRegistDefaultDataList(ref stateDataList);
                                    break;
                                case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_MIX:// 混合制御
                                    MixtureState state3 = new MixtureState(iCH);
                                    state3.GetRegistDefaultDataList(ref stateDataList);
                                    break;
                                case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_MIX_EX:// 混合制御拡張
                                    MixtureExState state4 = new MixtureExState(iCH);
                                    state4.GetRegistDefaultDataList(ref stateDataList);
                                    break;
                                case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_POSITION:// 位置制御
                                    PositionState state5 = new PositionState(iCH);
                                    state5.GetRegistDefaultDataList(ref stateDataList);
                                    break;
                                case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_POSITION_EX:// 位置制御拡張
                                    PositionExState state6 = new PositionExState(iCH);
                                    state6.GetRegistDefaultDataList(ref stateDataList);
                                    break;
                                default:
                                    // Outside Q mode, an unknown control mode reports an error and
                                    // returns. The grid stays cleared, and series already added
                                    // for earlier columns stay in place.
                                    ShowInfoMessage(GXW3StringID.STR_TEMP_TURN_CONTROLMODE_E);
                                    return;
                            }
                        }
                        else
                        {
                            // In Q mode, an unknown control mode has no default case.
                            // stateDataList stays empty, so this column registers no grid entry,
                            // column info or series.
                            switch (m_controlMode)
                            {
                                case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_NORMAL:// 通常制御
                                    NormalState_Q stateQ0 = new NormalState_Q(iCH);
                                    stateQ0.GetRegistDefaultDataList(ref stateDataList);
                                    break;
                                case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_HEAT_COOL:// 加熱冷却制御
                                    HeatCoolState_Q stateQ1 = new HeatCoolState_Q(iCH);
                                    stateQ1.GetRegistDefaultDataList(ref stateDataList);
                                    break;
                                case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_HEAT_COOL_EX:// 加熱冷却制御拡張
                                    HeatCoolExState_Q stateQ2 = new HeatCoolExState_Q(iCH);
                                    stateQ2.GetRegistDefaultDataList(ref stateDataList);
                                    break;
                                case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_MIX:// 混合制御
                                    MixtureState_Q stateQ3 = new MixtureState_Q(iCH);
                                    stateQ3.GetRegistDefaultDataList(ref stateDataList);
                                    break;
                                case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_MIX_EX:// 混合制御拡張
                                    MixtureExState_Q stateQ4 = new MixtureExState_Q(iCH);
                                    stateQ4.GetRegistDefaultDataList(ref stateDataList);
                                    break;
                                case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_POSITION:// 位置制御
                                    PositionState_Q stateQ5 = new PositionState_Q(iCH);
                                    stateQ5.GetRegistDefaultDataList(ref stateDataList);
                                    break;
                                case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_POSITION_EX:// 位置制御拡張
                                    PositionExState_Q stateQ6 = new PositionExState_Q(iCH);
                                    stateQ6.GetRegistDefaultDataList(ref stateDataList);
                                    break;
                            }
                        }

                        // Each dictionary maps a zero-based channel index to a parameter entry.
                        for (int j = 0; j < stateDataList.Count; j++)
                        {
                            // After a match, the break below ends only the scan of the current
                            // dictionary; any later dictionary in stateDataList is still scanned.
                            foreach (KeyValuePair<int, State.Data> stateData in stateDataList[j])
                            {
                                // The key is compared with iCH - 1, so CH1 matches key 0, and iCH
                                // 0 accepts entries of every key.
                                if (iCH == 0 || iCH - 1 == stateData.Key)
                                {
                                    // An entry matches on either the digit-stripped name or the
                                    // full name, so "Alarm1" can match a table entry named "Alarm"
                                    // or one named "Alarm1".
                                    if (stateData.Value.szParamName == paramName || stateData.Value.szParamName == paramName2)
                                    {
                                        // ParamはCHごとに一意の変数名になるようデータの並び順を制御してあるため、コネクタの名称ごとにチャートは一意となる。
                                        // 他の信号で同じ信号の名前がつかわれないことの保証はされていない
                                        #region パラメータ格納
                                        Boolean bProtWayAlarm = false;      // 『チャタリング設定』もしくは『アラーム設定』にて、さらに変数名を絞り込み
                                        // bProtWayAlarm decides whether the digit stripping is
                                        // kept. It is kept for an alarm entry matched on the
                                        // stripped name, and always kept for sensitivity-adjust
                                        // and loop-disconnect dead-band entries.
                                        if(ENUM_PROT_WAY.PROT_WAY_ALARM == stateData.Value.protWay)
                                        {
                                            // 『アラーム設定』のみ、変数名の後尾に数字が入らない
                                            if (stateData.Value.szParamName == paramName)
                                            {
                                                bProtWayAlarm = true;
                                            }
                                        }
                                        else if(
                                            (ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY == stateData.Value.protWay) ||
                                            (ENUM_PROT_WAY.PROT_WAY_ROOP_DISCONNECT_DEAD_BAND == stateData.Value.protWay))
                                        {
                                            bProtWayAlarm = true;
                                        }
                                        // Otherwise the full name is restored and paramNum is
                                        // reset to 0. The column info then uses the full name and
                                        // the entry can enter the monitor list below, and later
                                        // comparisons for this column also use the full name.
                                        if (bProtWayAlarm == false)
                                        {
                                            paramNum = 0;
                                            paramName = paramName2;
                                        }
                                        // Percent values go on the primary Y axis and all others
                                        // on the secondary. For non-monitor chart types this is
                                        // overwritten with primary further down.
                                        if (ENUM_ENG_UNIT.ENG_UNIT_PERCENT == stateData.Value.engUnit)
                                        {
                                            chartSeries.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;
                                        }
                                        else
                                        {
                                            chartSeries.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
                                        }

                                        GRID_DATA gridData = new GRID_DATA();
                                        gridData.iCH = iCH;
                                        gridData.ParamData.CHCommflg = stateData.Value.commflg;
                                        gridData.ParamData.Param_Category = stateData.Value.category;
                                        gridData.ParamData.szParamName = stateData.Value.szParamName;
                                        gridData.ParamData.Data_Type = stateData.Value.data_Type;
                                        gridData.ParamData.DeviceType = stateData.Value.deviceType;
                                        gridData.ParamData.ProtWay = stateData.Value.protWay;
                                        // Graph display starts enabled. The name lists below can
                                        // turn it off, and the visibility row read later
                                        // overwrites it for monitor entries that match a column.
                                        gridData.ParamData.Dispgraph = true;

                                        // Parameters named in these lists are registered in the
                                        // grid but not shown on the graph. The Q-mode list also
                                        // contains the neural learning-result name.
                                        if (m_handller.GetIsQMode() == true)
                                        {
                                            if (stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_FUZZY_EFFVAL_1) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_FUZZY_EFFVAL_2) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_FUZZY_EFFVAL_3) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_ADAPTIVECONTROL_STARTCH) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_ADAPT_STARTCH) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_FUZZY_LEARN0_UE) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_FUZZY_LEARN1_UE) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_FUZZY_LEARN2_UE) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_FUZZY_LEARN0_UPPER) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_FUZZY_LEARN1_UPPER) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_FUZZY_LEARN2_UPPER) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_NEURAL_EFFVAL_1) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_NEURAL_EFFVAL_2) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_NEURAL_EFFVAL_3) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_NEURALSELECT) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_NEURAL_LRNSTS) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_NoLoadPulseProtection) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_NEURAL_LOERN_FTIME) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_NEURAL_LRNRESULT) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_NEURAL_LOWTMPOUT) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_ADAPTSETVAL_ATHRESHO) )
                                            {
                                                gridData.ParamData.Dispgraph = false;
                                            }
                                        }
                                        else
                                        {
                                            // Outside Q mode the same names are hidden except the
                                            // neural learning result, which keeps graph display
                                            // enabled.
                                            if (stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_FUZZY_EFFVAL_1) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_FUZZY_EFFVAL_2) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_FUZZY_EFFVAL_3) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_ADAPTIVECONTROL_STARTCH) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_ADAPT_STARTCH) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_FUZZY_LEARN0_UE) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_FUZZY_LEARN1_UE) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_FUZZY_LEARN2_UE) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_FUZZY_LEARN0_UPPER) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_FUZZY_LEARN1_UPPER) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_FUZZY_LEARN2_UPPER) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_NEURAL_EFFVAL_1) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_NEURAL_EFFVAL_2) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_NEURAL_EFFVAL_3) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_NEURALSELECT) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_NEURAL_LRNSTS) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_NoLoadPulseProtection) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_NEURAL_LOWTMPOUT) ||
                                                stateData.Value.szParamName == m_stringTable.GetString(GXW3StringID.STR_TEMPTURN_PARAM_ADAPTSETVAL_ATHRESHO) )
                                            {
                                                gridData.ParamData.Dispgraph = false;
                                            }
                                        }

                                        // The device address is the table's base address offset by
                                        // the channel key. X and Y use one device per channel, so
                                        // base 16 with key 2 gives 18. U uses 200 per channel
                                        // outside Q mode, so base 100 with key 2 gives 500. Other
                                        // device types are not assigned an address here.
                                        if (m_handller.GetIsQMode() == false)
                                        {
                                            switch (gridData.ParamData.DeviceType)
                                            {
                                                case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X:
                                                    gridData.ParamData.dAddress = stateData.Value.dAddress + stateData.Key;
                                                    break;
                                                case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y:
                                                    gridData.ParamData.dAddress = stateData.Value.dAddress + stateData.Key;
                                                    break;
                                                case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U:
                                                    gridData.ParamData.dAddress = stateData.Value.dAddress + stateData.Key * 200;
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            switch (gridData.ParamData.DeviceType)
                                            {
                                                case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X:
                                                    gridData.ParamData.dAddress = stateData.Value.dAddress + stateData.Key;
                                                    break;
                                                case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y:
                                                    gridData.ParamData.dAddress = stateData.Value.dAddress + stateData.Key;
                                                    break;
                                                case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U:
                                                    // In Q mode, the handler looks up a U-device address
                                                    // from the variable name and channel key instead of
                                                    // computing it.
                                                    gridData.ParamData.dAddress = m_handller.GetParamAddressQ(stateData.Value.szVariableName, stateData.Key);
                                                    break;
                                            }
                                        }

                                        // When the unit depends on the input range, the
                                        // per-channel value comes from m_engUnit_CHList, indexed
                                        // by the channel key. Otherwise the table's fixed unit is
                                        // used.
                                        if (ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE == stateData.Value.engUnit)
                                        {
                                            gridData.ParamData.Data_EngUnit = m_engUnit_CHList[stateData.Key];
                                        }
                                        else
                                        {
                                            gridData.ParamData.Data_EngUnit = stateData.Value.engUnit;
                                        }

                                        // The minimum increment follows the same rule, using
                                        // m_minInc_CHList indexed by the channel key.
                                        if (ENUM_MIN_INC.MIN_INC_INPUTRANGE == stateData.Value.minInc)
                                        {
                                            gridData.ParamData.Data_MinInc = m_minInc_CHList[stateData.Key];
                                        }
                                        else
                                        {
                                            gridData.ParamData.Data_MinInc = stateData.Value.minInc;
                                        }
                                        gridData.ParamData.Data_Access = stateData.Value.access;
                                        gridData.ParamData.Dictionary_ComboVal = stateData.Value.Dictionary_ComboVal;
                                        // The row index follows the monitor list count, so the
                                        // first monitor entry gets row 2. Append entries do not
                                        // advance it, so an append entry gets the same row index
                                        // as the next monitor entry.
                                        gridData.ParamData.iRowIndex = m_stMonParamGridDataList.Count + 2;
                                        gridData.ParamData.iColIndex = 2;
                                        if (append)
                                        {
                                            m_stAppendInfoDataList.Add(gridData);
                                        }
                                        else
                                        {
                                            // A non-append entry enters the monitor grid only when
                                            // paramNum is 0. A kept stripped digit, such as the 1
                                            // of "Alarm1", leaves it out of the grid, while its
                                            // column info and series are still registered.
                                            if (paramNum == 0)
                                            {
                                                m_stMonParamGridDataList.Add(gridData);
                                            }
                                        }

                                        // A column info is added for each match, whether or not
                                        // the entry entered a grid list. The color, visibility and
                                        // data loops below rely on exactly one per header column.
                                        ST_COLUMN_INFO columnInfo = new ST_COLUMN_INFO(iCH, paramName, stateData.Value.category, stateData.Value.chart_Type, append);
                                        columnInfoList.Add(columnInfo);

                                        // Non-monitor chart types go to the I/O signal chart as
                                        // step lines on the primary axis. Monitor types go to the
                                        // buffer memory chart as lines with size-3 square markers.
                                        if (ENUM_CHART_TYPE.PROT_TYPE_MONITOR != stateData.Value.chart_Type)
                                        {
                                            chartSeries.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;
                                            chartSeries.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
                                            m_chart_IOSignal.Series.Add(chartSeries);
                                        }
                                        else
                                        {
                                            chartSeries.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                                            chartSeries.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
                                            chartSeries.MarkerSize = 3;
                                            m_chart_BufferMemory.Series.Add(chartSeries);
                                        }
                                        // 1つのグリッド登録したら、以下のループを抜ける--バグ対応
                                        break;
                                        #endregion
                                    }
                                }
                            }
                        }
                    }

                    // 作成したグリッドデータを反映
                    UpdateMonGrid();

                    // 系列色情報
                    if ((data = streamReader.ReadLine()) == null)
                    {
                        return;
                    }
                    // UpdateMonGrid has already run before this point. The color row gives one
                    // ARGB integer per column, stored at index column minus one. An unparsable
                    // field becomes 0, which Color.FromArgb turns into fully transparent black,
                    // and more fields than column infos make the index throw and end the load.
                    values = data.Split('\t');
                    for (int colorNum = 1; colorNum < values.Length; colorNum++)
                    {
                        int iColor = 0;
                        int.TryParse(values[colorNum], out iColor);
                        columnInfoList[colorNum - 1].iColorArgb = iColor;
                    }

                    // チャート表示情報
                    if ((data = streamReader.ReadLine()) == null)
                    {
                        return;
                    }
                    values = data.Split('\t');
                    for (int visibleNum = 1; visibleNum < values.Length; visibleNum++)
                    {
                        bool bVisible = false;
                        // Only the exact text "True" makes a column visible. Any other value,
                        // including "true", hides it.
                        if ("True" == values[visibleNum])
                        {
                            bVisible = true;
                        }
                        columnInfoList[visibleNum - 1].bVisible = bVisible;
                    }

                    // Color and visibility are copied into the first monitor grid entry with the
                    // same channel and the same stored name. Append columns and columns without
                    // such an entry keep them only on the column info, which still drives the
                    // series below.
                    for (int infoCol = 0; infoCol < columnInfoList.Count; infoCol++)
                    {
                        if (columnInfoList[infoCol].bAppendInfo == false)
                        {
                            for (int dataCol = 0; dataCol < m_stMonParamGridDataList.Count; dataCol++)
                            {
                                if (m_stMonParamGridDataList[dataCol].iCH == columnInfoList[infoCol].iCH &&
                                    m_stMonParamGridDataList[dataCol].ParamData.szParamName == columnInfoList[infoCol].ParamName)
                                {
                                    // The int goes straight to Color.FromArgb, so its top byte is
                                    // the alpha channel.
                                    int rgb = columnInfoList[infoCol].iColorArgb;        // 0xAARRGGBB形式
                                    bool dispcheck = columnInfoList[infoCol].bVisible;

                                    m_stMonParamGridDataList[dataCol].ParamData.monitorColor = Color.FromArgb(rgb);
                                    m_stMonParamGridDataList[dataCol].ParamData.Dispgraph = dispcheck;

                                    break;
                                }
                            }
                        }
                    }
                    #endregion

                    #region チャート部
                    // The first data row's timestamp becomes the X-axis minimum of the buffer
                    // memory chart. The I/O chart's minimum is not set here.
                    bool bSetOminimum = false;
                    while ((data = streamReader.ReadLine()) != null)
                    {
                        CsvData csvData = new CsvData();

                        string[] values2 = data.Split('\t');
                        // DateTime.Parse uses the current culture and throws on text it cannot
                        // read, which ends the load through the catch.
                        csvData.TraceDateTime = DateTime.Parse(values2[0]);

                        if (bSetOminimum == false)
                        {
                            #region 最小の日付を保持
                            m_chart_BufferMemory.ChartAreas[0].AxisX.Minimum = csvData.TraceDateTime.ToOADate();
                            bSetOminimum = true;
                            #endregion
                        }

                        // Series indexes start after the series each chart already holds: index 1
                        // on the I/O chart and index 2 on the buffer memory chart get the first
                        // column of each kind. Each column then advances its chart's index, which
                        // matches only if every header column added exactly one series, in header
                        // order.
                        int iBufPoint = 2;// X軸の値
                        int iIOPoint = 1;// X軸の値

                        // Each data row needs at least as many fields as the header, since a short
                        // row makes values2[colNum] throw.
                        for (int colNum = 1; colNum < stringData.Length; colNum++)
                        {
                            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint = new System.Windows.Forms.DataVisualization.Charting.DataPoint();
                            // The timestamp is the X value, and the field text is handed over as
                            // the Y value.
                            dataPoint.SetValueXY(csvData.TraceDateTime, values2[colNum]);

                            ENUM_PARAM_GROUP category = columnInfoList[colNum - 1].category;
                            ENUM_CHART_TYPE chartType = columnInfoList[colNum - 1].chartType;
                            int iColor = columnInfoList[colNum - 1].iColorArgb;
                            bool bVisible = columnInfoList[colNum - 1].bVisible;

                            // Color and enabled state are reapplied on every row from the column
                            // info. They therefore always reflect the color and visibility rows
                            // read above.
                            if (ENUM_CHART_TYPE.PROT_TYPE_MONITOR != chartType)
                            {
                                m_chart_IOSignal.Series[iIOPoint].Points.Add(dataPoint);
                                m_chart_IOSignal.Series[iIOPoint].Color = Color.FromArgb(iColor);
                                m_chart_IOSignal.Series[iIOPoint].Enabled = bVisible;
                                ++iIOPoint;
                            }
                            else
                            {
                                m_chart_BufferMemory.Series[iBufPoint].Points.Add(dataPoint);
                                m_chart_BufferMemory.Series[iBufPoint].Color = Color.FromArgb(iColor);
                                m_chart_BufferMemory.Series[iBufPoint].Enabled = bVisible;
                                ++iBufPoint;
                            }

                            // MaxDate is overwritten for every column, so after the loop it holds
                            // the last row's timestamp as an OLE Automation date. It stays 0 when
                            // there are no data rows.
                            MaxDate = csvData.TraceDateTime.ToOADate();

                        }
                    }
                    #endregion

                                        // 画面更新
                    double minDatetime = m_chart_BufferMemory.ChartAreas[0].AxisX.Minimum;
                    //最大時間と最大表示時間が同じである場合スクロールバーの位置がずれているため最小表示時間を基準として右側に広がるように設定
                    m_chart_BufferMemory.ChartAreas[0].AxisX.ScaleView.Position = minDatetime + TEMPTURNING_DATETIME_CONV_VALUE_SECOND * (double)m_hScrollBar_ForChart.Value;
                    // Both charts' views start at the axis minimum plus the scroll bar value
                    // scaled by TEMPTURNING_DATETIME_CONV_VALUE_SECOND, so the two charts stay
                    // scrolled together.
                    m_chart_IOSignal.ChartAreas[0].AxisX.ScaleView.Position = minDatetime + TEMPTURNING_DATETIME_CONV_VALUE_SECOND * (double)m_hScrollBar_ForChart.Value;
                    // Cell styles are applied after the monitor entries have received their colors
                    // and visibility from the file.
                    CellStyleSetting(ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR, ref m_stMonParamGridDataList);

                    #region 左カーソル表示
                    // The cursor is placed at the last trace time, and GetMovePositionValue is
                    // called with that same value.
                    m_chart_BufferMemory.ChartAreas[0].CursorX.Position = MaxDate;
                    GetMovePositionValue(MaxDate);

                    // X軸に値がなければエラー回避
                    if (m_chart_BufferMemory.ChartAreas[0].CursorX.Position > 0)
                    {
                        // With no data rows MaxDate is 0, which fails the positive-position check,
                        // so the date label keeps its previous text.
                        m_label_DateTimeDisp.Text = DateTime.FromOADate(m_chart_BufferMemory.ChartAreas[0].CursorX.Position).ToString(DATE_TIME_FORMAT);
                    }
                    #endregion
                    #endregion
                }
            }
            catch (System.Exception exception)
            {
                // The raw exception text is shown first, then the localized read-error message.
                // Dialog state changed before the failure is kept.
                MessageBox.Show(exception.ToString());
                ShowInfoMessage(GXW3StringID.STR_TEMPTURN_READ_DATA_ERROR);
            }
        }
        #endregion
    }
}
