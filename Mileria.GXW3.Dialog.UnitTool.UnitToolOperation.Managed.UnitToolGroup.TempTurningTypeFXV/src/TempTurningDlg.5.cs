/*
 * Loads and saves a tab-separated trace log in Shift_JIS, and rebuilds the dialog's two charts and
 * its monitor grid from it. ReadCsvData reads the file in the order WriteCsvData writes it: title,
 * creation time, settings label, unit name, a CH header, parameter rows ending at a column-name
 * marker, then column names, colours, visibility flags and timestamped value rows. Each column
 * name is matched against the parameter definitions of the GR1 and GR2 control modes read from the
 * parameter block. That match picks the chart, axis, address and grid row for the column, and
 * tmpColInfo then carries colour and visibility by position to the grid rows and to the series
 * that receive points. WriteCsvData reverses this from the charts, taking register series from
 * index 2 and I/O series from index 1. The menu handlers stop monitoring and logging and reset
 * both charts before a load, check for data before a save, and the closing handler stops the
 * monitor and its timer before releasing resources.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.IO;
using Mileria.GXW3.Standard.Managed.Globalization;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
    public partial class TempTurningDlg : Form
    {
        #region 構造体
        #endregion
        #region 読み込み・書き出し
        /// <summary>
        /// CSVデータを読み込む
        /// </summary>
        /// <param name="csvPath"></param>
        public void ReadCsvData(string csvPath)
        {
            // The using block disposes the reader, including on every early return below. An early
            // return leaves in place whatever was already set, so a file cut short after the
            // parameter block has already replaced traceInfoList and the control modes.
            using (StreamReader sr = new StreamReader(csvPath, Encoding.GetEncoding("Shift_JIS")))
            {
                //              1行読み込む(ファイルの先頭行)
                string line;
                // The title, creation-time and settings-file lines are read only to move past
                // them. Their text is not checked, so any three lines are accepted here.
                if ((line = sr.ReadLine()) == null)
                    return;
                //              1行読み込む(ファイル作成日時)
                if ((line = sr.ReadLine()) == null)
                    return;
                //              1行読み込む(ベーシック設定ファイル)
                if ((line = sr.ReadLine()) == null)
                    return;
                //              1行読み込む(ユニット名)
                if ((line = sr.ReadLine()) == null)
                    return;
                // The unit-name line is a label, a tab and then the name. Without a tab there is
                // only one field, and UnitName keeps its earlier value.
                string[] items = line.Split('\t');
                if (1 < items.Length)
                    m_BasicInfo.UnitName = items[1];
                //              1行読み込む(パラメータ行)
                if ((line = sr.ReadLine()) == null)
                    return;
                // 保持データをクリア
                m_BasicInfo.traceInfoList = new List<ST_TRACE_INFO>();
                // The line read just before this loop is the CH header row, and it is discarded.
                // Each following line becomes one ST_TRACE_INFO until the marker line. If the
                // marker never appears, the loop runs to end of file and the next ReadLine returns
                // null, so the method leaves with the parameter data loaded and no chart or grid
                // change made.
                while ((line = sr.ReadLine()) != null)
                {
                    // The column-header line written by WriteCsvData ends the parameter block.
                    // Unparsable values stay 0, because TryParse leaves 0 on failure.
                    if (line == m_stringTable.GetString(GXW3StringID.STRID_TMPTURN_BSC_COL_NM))
                        break;

                    // Field 0 is the parameter name and every later field is a value, so a line
                    // without tabs gives a name with an empty value list.
                    string[] items_param = line.Split('\t');

                    string param = items_param[0];

                    List<double> values = new List<double>();

                    // Every field after the name adds one value, including empty ones, so a
                    // trailing tab adds a 0 at the end of the list.
                    for (int iIdx = 1; iIdx < items_param.Length; iIdx++)
                    {
                        double number = 0;
                        double.TryParse(items_param[iIdx],
                                NumberStyles.AllowLeadingWhite |
                                NumberStyles.AllowTrailingWhite |
                                NumberStyles.AllowLeadingSign |
                                NumberStyles.AllowDecimalPoint |
                                NumberStyles.AllowThousands |
                                NumberStyles.AllowExponent,
                            NumberFormat.DefaultInfo,
                            out number);
                        values.Add(number);
                    }

                    // Values are stored in file order, and WriteCsvData writes them back the same
                    // way, tab-separated after the name.
                    ST_TRACE_INFO info = new ST_TRACE_INFO(param, values);
                    m_BasicInfo.traceInfoList.Add(info);

                    // If no row carries this name, m_controlMode_GR1 and m_controlMode_GR2 keep
                    // the values they had before the file was read. The cast to short drops any
                    // fraction, so 2.9 gives mode 2.
                    if (param == m_stringTable.GetString(GXW3StringID.STRID_TMPTURN_BSC_GR1_NM))
                    {
                        // The control mode for GR1 and GR2 is read from values 0 and 2 of this
                        // row. The row must carry at least three values, or the indexer throws.
                        m_controlMode_GR1 = (short)values[0];       // 制御モード
                        m_controlMode_GR2 = (short)values[2];       // 制御モード
                    }
                }
                //              1行読み込む(列情報ファイル)
                if ((line = sr.ReadLine()) == null)
                    return;
                // One entry is added for each column that finds a matching definition, in column
                // order. The colour, visibility and data loops below index it with the field
                // position minus one.
                List<ST_COLUMN_INFO> tmpColInfo = new List<ST_COLUMN_INFO>();

                // X軸最大値の計算用
                double dMax = 0;

                // Field 0 holds the row label, so column names start at field 1. Data rows use the
                // same numbering.
                string[] columns = line.Split('\t');
                
                // 表示用データの作成
                State stateData = null;
                // Both lists are emptied so that entries from a previously loaded file or a live
                // session do not carry over into the rebuilt grid and append-info list.
                m_stMonParamGridDataList.Clear();
                m_stAppendInfoDataList.Clear();

                // The row count is taken before the node row is added again.
                int iRow = m_c1FlexGrid_MonStatus.Rows.Count;
                // Row 0 is the fixed header and is kept. Every data row is removed before the node
                // row is re-added.
                m_c1FlexGrid_MonStatus.Rows.RemoveRange(1, iRow - 1);
                m_c1FlexGrid_MonStatus.Styles.Add("Node");
                m_handller.GridAddNodeItem(m_c1FlexGrid_MonStatus, m_stringTable.GetString(GXW3StringID.STRID_TMPTURN_MON_KANSHI), 0);

                // 0は"ParameterName"のため確認不要
                for (int iCol = 1; iCol < columns.Length; iCol++)
                {
                    // Collects the definition dictionaries for this column from every group whose
                    // state is known. Each dictionary is keyed by channel index starting at 0.
                    List<Dictionary<int, State.Data>> stateDataList = new List<Dictionary<int, State.Data>>();

                    // 列情報のCH/ParameterNameを作成する
                    System.Windows.Forms.DataVisualization.Charting.Series series = new System.Windows.Forms.DataVisualization.Charting.Series();
                    // X values are plotted as dates, which matches the DateTime that each data row
                    // passes to SetValueXY.
                    series.XValueType = ChartValueType.DateTime;
                    series.IsVisibleInLegend = false;

                    // The full header text becomes the series name. WriteCsvData writes
                    // Series.Name back as the column header, so a saved file reproduces the same
                    // headers.
                    series.Name = columns[iCol];
                    
                    // Chチェック
                    int iCHIdx = series.Name.IndexOf("CH");
                    // The CH number is the single character right after "CH"; the target name
                    // starts one character further on, so a header like "CH1 PV" yields "PV". A
                    // header without "CH" gives IndexOf -1, so the number is read from position 1
                    // and the name from position 2.
                    string szTargetName = series.Name.Substring(iCHIdx + 3);

                    // 追加情報かどうか判定
                    bool bAppendInfo = false;
                    // A leading "*" marks an append-info column. It is charted like any other
                    // column, but its grid data goes to m_stAppendInfoDataList, and it is skipped
                    // when colours are copied to grid rows.
                    if (series.Name.StartsWith("*"))
                    {
                        bAppendInfo = true;
                    }

                    string szTargetNameNoNumber = szTargetName;

                    // iNo receives the trailing digit when there is one. The header must have at
                    // least one character after the CH digit, because Substring with a start of -1
                    // throws on an empty name.
                    int iNo = 0;
                    // A trailing digit is treated as an index suffix and stripped, so "ALM1" is
                    // also tried as "ALM". The unstripped name is kept in szTargetNameNoNumber for
                    // parameters whose real name ends in a digit.
                    if ((Int32.TryParse(szTargetName.Substring(szTargetName.Length - 1), out iNo)))
                        szTargetName = szTargetName.Substring(0, szTargetName.Length - 1);

                    // Int32.Parse throws if the character after "CH" is not a digit. CH0 means the
                    // parameter is common to all channels; CHn matches the dictionary key n-1.
                    int iCh = Int32.Parse(series.Name.Substring(iCHIdx + 2, 1));
                    // For the header CH2ALM1, IndexOf gives 0 and szTargetName is "ALM1". Its last
                    // character parses, so iNo becomes 1 and szTargetName becomes "ALM", while
                    // szTargetNameNoNumber stays "ALM1". iCh is 2, so only dictionary key 1 is
                    // searched. A group for which GetControlState gives null adds no definitions.
                    for (int iGr = 0; iGr < ConstValuesCH.GRList.Length; iGr++)
                    {
                        switch (ConstValuesCH.GRList[iGr])
                        {
                            case ENUM_GR.GR1:
                                GetControlState(m_controlMode_GR1, out stateData);
                                break;
                            case ENUM_GR.GR2:
                                GetControlState(m_controlMode_GR2, out stateData);
                                break;
                            default:
                                // An unexpected group leaves the method straight away, skipping
                                // the grid update and all later rows.
                                return;
                        }
                        if (stateData != null)
                        {
                            // Definitions are appended through ref, so GR1's dictionaries come
                            // before GR2's in the search below.
                            stateData.GetRegistDefaultDataList(ConstValuesCH.GRList[iGr], ref stateDataList);
                        }
                    }

                    for (int idx = 0; idx < stateDataList.Count; idx++)
                    {
                        // Within one dictionary, the break at the end of a match ends this
                        // foreach. The outer loop then goes on to the next dictionary, with iNo
                        // and szTargetName as that match left them.
                        foreach (KeyValuePair<int, State.Data> item in stateDataList[idx])
                        {
                            // CH3 accepts only key 2. CH0 accepts every key, so a CH0 column takes
                            // the first definition with a matching name in any channel.
                            if (iCh == 0 || iCh-1 == item.Key)
                            {
                                // Matching either form lets a definition named "ALM" match CH1ALM1
                                // through the stripped name, and a definition named "ALM1" match
                                // it through the full name.
                                if (item.Value.m_szParamName == szTargetName || item.Value.m_szParamName == szTargetNameNoNumber)
                                {
                                    bool bNoNumberFg = false;

                                    // Alarm items keep the suffix only when the stripped name
                                    // matched. Sensitivity, loop-disconnect dead band and alarm
                                    // dead zone items always keep it. Every other match resets iNo
                                    // to 0 and uses the unstripped name.
                                    if (PROT_WAY.ALARM == item.Value.m_protWay)
                                    {
                                        if (item.Value.m_szParamName == szTargetName)
                                        {
                                            bNoNumberFg = true;
                                        }
                                    }
                                    else if (PROT_WAY.ADJUST_SENSITIVITY == item.Value.m_protWay ||
                                        PROT_WAY.ROOP_DISCONNECT_DEAD_BAND == item.Value.m_protWay ||
                                        PROT_WAY.ALARM_DEADZONE == item.Value.m_protWay)
                                    {
                                        bNoNumberFg = true;
                                    }

                                    // Take CH1ALM1. If an ALARM definition named "ALM" matched the
                                    // stripped name, iNo stays 1, the column info gets "ALM" and
                                    // no grid row is added. If a definition named "ALM1" matched
                                    // instead, iNo becomes 0 and "ALM1" is used, so a grid row is
                                    // added.
                                    if (!bNoNumberFg)
                                    {
                                        iNo = 0;
                                        szTargetName = szTargetNameNoNumber;
                                    }

                                    // 左右の軸選択
                                    series.YAxisType = GetYAxisType(item.Value);

                                    // マウスタッチデータ設定
                                    GRID_DATA gridDataParam = new GRID_DATA();
                                    // The grid entry copies the definition's fields. Dispgraph
                                    // starts from IsSupportItem here. The colour pass later
                                    // replaces it with the file's visibility flag for the rows it
                                    // matches.
                                    gridDataParam.iCH = iCh;
                                    gridDataParam.ParamData.CHCommflg = item.Value.m_commflg;
                                    gridDataParam.ParamData.Param_Category = item.Value.m_category;
                                    gridDataParam.ParamData.szParamName = item.Value.m_szParamName;
                                    gridDataParam.ParamData.Data_Type = item.Value.m_data_Type;
                                    gridDataParam.ParamData.DeviceType = item.Value.m_deviceType;
                                    gridDataParam.ParamData.ProtWay = item.Value.m_protWay;
                                    gridDataParam.ParamData.Dispgraph = gridDataParam.ParamData.IsSupportItem();
                                    gridDataParam.ParamData.item = item.Value.m_index;

                                    // X and Y devices add the channel key to the base address, so
                                    // base 40 on key 3 gives 43. U-device bit parameters keep the
                                    // base address, and the multi-bit ones shift the bit position
                                    // by the key unless the item is common to all channels. Device
                                    // types not listed here leave iAddress as the new GRID_DATA
                                    // holds it.
                                    switch (gridDataParam.ParamData.DeviceType)
                                    {
                                        case DEVICE_TYPE.DEVICE_X:
                                            gridDataParam.ParamData.iAddress = item.Value.m_iAddress + item.Key;
                                            break;
                                        case DEVICE_TYPE.DEVICE_Y:
                                            gridDataParam.ParamData.iAddress = item.Value.m_iAddress + item.Key;
                                            break;
                                        case DEVICE_TYPE.DEVICE_U:
                                            if (item.Value.m_data_Type == DATATYPE.WORD_SEPALATE_BIT) //  32ビット分離パラメータ
                                            {
                                                gridDataParam.ParamData.iAddress = item.Value.m_iAddress;
                                            }
                                            else if (item.Value.m_data_Type == DATATYPE.WORD_SELECT_BIT) //  ビット複数使用パラメータ
                                            {
                                                gridDataParam.ParamData.iAddress = item.Value.m_iAddress;
                                                if (gridDataParam.ParamData.CHCommflg == COMMON_DATA_FLG.TRUE)
                                                {
                                                    gridDataParam.ParamData.iBitPos = item.Value.m_iBitPos;
                                                }
                                                else
                                                {
                                                    gridDataParam.ParamData.iBitPos = item.Value.m_iBitPos + item.Key;
                                                }
                                            }
                                            else if (gridDataParam.ParamData.CHCommflg == COMMON_DATA_FLG.TRUE)
                                            {
                                                gridDataParam.ParamData.iAddress = item.Value.m_iAddress;
                                            }
                                            else
                                            {
                                                // Per-channel U-device parameters are spaced 200
                                                // addresses apart, so channel key 2 of a base
                                                // address 100 maps to 500.
                                                gridDataParam.ParamData.iAddress = item.Value.m_iAddress + item.Key * 200;
                                            }
                                            break;
                                    }

                                    // CHごとに単位が違うケースの処理
                                    if (item.Value.m_engUnit == ENG_UNIT.INPUTRANGE)
                                    {
                                        // INPUTRANGE means the unit follows the channel's input
                                        // range, so it is looked up by channel key in
                                        // m_engUnit_CHList. The key must be a valid index into
                                        // that list.
                                        gridDataParam.ParamData.Data_EngUnit = m_engUnit_CHList[item.Key];
                                    }
                                    else
                                    {
                                        gridDataParam.ParamData.Data_EngUnit = item.Value.m_engUnit;
                                    }
                                    
                                    // CHごとに最小単位が違うケースの処理
                                    if (item.Value.m_minInc == MIN_INC.INPUTRANGE)
                                    {
                                        // As with the unit, the channel key selects this channel's
                                        // entry in m_minInc_CHList, so the key must be in range
                                        // there too.
                                        gridDataParam.ParamData.Data_MinInc = m_minInc_CHList[item.Key];
                                    }
                                    else
                                    {
                                        gridDataParam.ParamData.Data_MinInc = item.Value.m_minInc;
                                    }
                                    
                                    gridDataParam.ParamData.Data_Access = item.Value.m_access;
                                    // 複数選択項目のコンボボタン選択肢用
                                    gridDataParam.ParamData.Dictionary_ComboVal = item.Value.m_Dictionary_ComboVal;

                                    // マウスタッチデータ設定
                                    gridDataParam.ParamData.iRowIndex = m_stMonParamGridDataList.Count + 2;
                                    gridDataParam.ParamData.iColIndex = 2;
                                    if (bAppendInfo)
                                    {
                                        m_stAppendInfoDataList.Add(gridDataParam);
                                    }
                                    else
                                    {
                                        // Only suffix-free rows go into the monitor grid, so
                                        // numbered variants of one parameter produce one grid row
                                        // but still get their own chart series and column info
                                        // entry.
                                        if (iNo == 0)
                                        {
                                            m_stMonParamGridDataList.Add(gridDataParam);
                                        }
                                    }

                                    // 列情報用クラスの作成(表示名はCsv行目のデータ)
                                    ST_COLUMN_INFO Columns = new ST_COLUMN_INFO(iCh, szTargetName, item.Value.m_category, item.Value.m_chart_Type, bAppendInfo);
                                    tmpColInfo.Add(Columns);

                                    // I/O signal columns go to the I/O chart as step lines on the
                                    // primary axis, which overrides the axis chosen above. Other
                                    // columns go to the register chart as lines with small square
                                    // markers. Each chart receives its series in column order, and
                                    // the data loop depends on that order.
                                    if (item.Value.m_chart_Type == CHART_TYPE.IOSIGNAL)
                                    {
                                        series.YAxisType = AxisType.Primary;
                                        series.ChartType = SeriesChartType.StepLine;
                                        m_chart_IOSignal.Series.Add(series);
                                    }
                                    else
                                    {
                                        series.ChartType = SeriesChartType.Line;
                                        series.MarkerStyle = MarkerStyle.Square;
                                        series.MarkerSize = 3;
                                        m_chart_BufferMemory.Series.Add(series);
                                    }
                                    // Only the first matching definition is used for a column. A
                                    // column that matches nothing adds no series and no tmpColInfo
                                    // entry, which shifts every later index in the colour,
                                    // visibility and data rows.
                                    break;
                                }
                            }
                        }
                    }
                }
                // Called once, after every column has been matched, so the grid is rebuilt from
                // the complete monitor list. The colours and visibility below are written into
                // those entries afterwards.
                UpdateMonGrid();

                //              1行読み込む(グラフの色情報)
                if ((line = sr.ReadLine()) == null)
                    return;
                // Field 0 is the label. Each value is the integer written by Color.ToArgb. A field
                // that does not parse leaves 0, which Color.FromArgb turns into a fully
                // transparent colour.
                string[] colorstr = line.Split('\t');
                for (int i = 1; i < colorstr.Length; i++)
                {
                    int color = 0;
                    int.TryParse(colorstr[i], out color);
                    // Colour and visibility entries are matched to columns by position, so i-1
                    // maps field i to the i-th column info. A row longer than the matched column
                    // count throws.
                    tmpColInfo[i - 1].iColorArgb = color;
                }

                //              1行読み込む(Chartの表示情報)
                if ((line = sr.ReadLine()) == null)
                    return;
                // Same layout as the colour row: the label, then one flag per matched column in
                // the same order.
                string[] Visiblestr = line.Split('\t');
                for (int i = 1; i < Visiblestr.Length; i++)
                {
                    bool visible = false;
                    // Only the exact text "True", as written by bool.ToString, counts as visible.
                    // Any other text hides the series.
                    if ("True" == Visiblestr[i])
                        visible = true;
                    tmpColInfo[i - 1].bVisible = visible;
                }

                // Copies each non-append column's colour and visibility onto the first grid entry
                // with the same channel and name. When several columns map to one grid entry, the
                // last of them in column order sets the values. A column with no such entry
                // changes nothing in the grid.
                for (int iTmp = 0; iTmp < tmpColInfo.Count; iTmp++)
                {
                    if (tmpColInfo[iTmp].bAppendInfo)
                        continue;

                    // グリッド情報リストと比較する
                    for (int iGrid = 0; iGrid < m_stMonParamGridDataList.Count; iGrid++)
                    {
                        if (m_stMonParamGridDataList[iGrid].iCH == tmpColInfo[iTmp].iCH &&
                            m_stMonParamGridDataList[iGrid].ParamData.szParamName == tmpColInfo[iTmp].ParamName)
                        {
                            int iColorArgb      = tmpColInfo[iTmp].iColorArgb;
                            bool bVisible       = tmpColInfo[iTmp].bVisible;

                            m_stMonParamGridDataList[iGrid].ParamData.monitorColor      = Color.FromArgb(iColorArgb);
                            m_stMonParamGridDataList[iGrid].ParamData.Dispgraph         = bVisible;
                            break;
                        }
                    }
                }

                //              途中データ
                bool bStopCharX = false;

                // Each remaining line is one sample: the time, then one value per column.
                // DateTime.Parse reads the time with the current culture, which is how
                // DateTime.ToString wrote it in WriteCsvData. A row whose time does not parse
                // throws out of the method.
                while ((line = sr.ReadLine()) != null)
                {
                    CsvData data = new CsvData();
                    string[] items_num = line.Split('\t');
                    data.TraceDateTime = DateTime.Parse(items_num[0]);
                    // X軸最小値設定
                    if (bStopCharX == false)
                    {
                        // The X-axis minimum is taken from the first data row only. Rows are
                        // assumed to be in time order, so dMax ends up being the last row's time.
                        m_chart_BufferMemory.ChartAreas[0].AxisX.Minimum = data.TraceDateTime.ToOADate();
                        bStopCharX = true;
                    }

                    // The register chart's first two series and the I/O chart's first series are
                    // created by InitChart, so logged series start at index 2 and 1. Columns are
                    // handed out to the two charts in file order, matching the Add order above.
                    int iSerBuffer = 2;
                    int iSerSignal = 1;
                    for (int postion = 1; postion < columns.Length; postion++)
                    {

                        DataPoint newPoint = new DataPoint();
                        // The Y value is passed as the raw text. Each row must have a field for
                        // every header column.
                        newPoint.SetValueXY(data.TraceDateTime, items_num[postion]);

                        // Field position p belongs to tmpColInfo[p-1], so there must be one column
                        // info for each header column.
                        CHART_TYPE chartType = tmpColInfo[postion - 1].chartType;

                        int iColorArgb = tmpColInfo[postion - 1].iColorArgb;
                        bool bVisible = tmpColInfo[postion - 1].bVisible;
                        
                        if (chartType == CHART_TYPE.IOSIGNAL)
                        {
                            // Colour and Enabled are set again on every row with the same values.
                            // The series index advances once per column of its type, so the n-th
                            // I/O column feeds Series[n], counting from 1.
                            m_chart_IOSignal.Series[iSerSignal].Points.Add(newPoint);

                            m_chart_IOSignal.Series[iSerSignal].Color   = Color.FromArgb(iColorArgb);
                            m_chart_IOSignal.Series[iSerSignal].Enabled = bVisible;
                            iSerSignal += 1;
                        }
                        else
                        {
                            m_chart_BufferMemory.Series[iSerBuffer].Points.Add(newPoint);

                            m_chart_BufferMemory.Series[iSerBuffer].Color   = Color.FromArgb(iColorArgb);
                            m_chart_BufferMemory.Series[iSerBuffer].Enabled = bVisible;
                            iSerBuffer += 1;
                        }

                        // X軸最大値
                        dMax = data.TraceDateTime.ToOADate();
                    }
                }

                // With no data rows, Minimum is not changed here and dMax stays 0. A scrollbar
                // value of 0 puts both views at the first sample's time.
                double dXAxisMin = m_chart_BufferMemory.ChartAreas[0].AxisX.Minimum;
                // Both charts scroll to the same position, so their time axes stay aligned with
                // the scrollbar offset.
                m_chart_BufferMemory.ChartAreas[0].AxisX.ScaleView.Position = dXAxisMin + TEMPTURNING_DATETIME_CONV_VALUE_SECOND * m_hScrollBar_ForChart.Value;
                m_chart_IOSignal.ChartAreas[0].AxisX.ScaleView.Position     = dXAxisMin + TEMPTURNING_DATETIME_CONV_VALUE_SECOND * m_hScrollBar_ForChart.Value;

                // Runs after colours and visibility have been copied into
                // m_stMonParamGridDataList, so it sees the loaded values.
                CellStyleSetting(ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR, ref m_stMonParamGridDataList);

                // The cursor is put on the last sample time, and GetMovePositionValue reads the
                // values there, so after loading the display shows the end of the log.
                m_chart_BufferMemory.ChartAreas[0].CursorX.Position = dMax;

                // マウス位置の値取得
                GetMovePositionValue(dMax);
            }
        }

        // 左右軸を選択
        private AxisType GetYAxisType(State.Data item)
        {
            // Percent values use the left axis and everything else uses the right. The listed
            // indexes are forced to the right axis whatever their unit.
            AxisType type = AxisType.Primary;

            if (ENG_UNIT.PERCENT != item.m_engUnit)
                type = AxisType.Secondary;

            // The index check runs after the unit check, so an item in this list is Secondary even
            // when its unit is percent.
            if (INDEX.CP_P == item.m_index ||
                INDEX.CP_Ph == item.m_index ||
                INDEX.CP_Pc == item.m_index ||
                INDEX.CP_AdjustSensitivity == item.m_index ||
                INDEX.L_SettingChgRate == item.m_index ||
                INDEX.AS_DeadBand == item.m_index)
                type = AxisType.Secondary;
            
            return type;
        }

        /// <summary>
        /// CSV出力
        /// </summary>
        /// <param name="csvPath"></param>
        public void WriteCsvData(string csvPath)
        {
            string field = "";

            // ReadCsvData uses the same encoding, so Japanese labels from the string table survive
            // a save and load.
            Encoding enc = Encoding.GetEncoding("Shift_JIS");

            // Passing false overwrites an existing file instead of appending to it.
            StreamWriter sw = new StreamWriter(csvPath, false, enc);

            //      ファイルの先頭行
            field = CSV_FILE_TITLE;
            field = EncloseDoubleQuotesIfNeed(field);
            sw.Write(field);
            sw.Write("\r\n");
            //      ファイル作成日時行
            field = File.GetCreationTime(csvPath).ToString();
            // The writer above has already opened the file, so this is the creation time the file
            // system reports for it. ReadCsvData skips this line.
            field = EncloseDoubleQuotesIfNeed(field);
            sw.Write(field);
            sw.Write("\r\n");
            //      ベーシック設定ファイル行
            field = m_stringTable.GetString(GXW3StringID.STRID_TMPTURN_BSC_FILENM);
            field = EncloseDoubleQuotesIfNeed(field);
            sw.Write(field);
            sw.Write("\r\n");
            //      ユニット名行
            field = m_stringTable.GetString(GXW3StringID.STRID_TMPTURN_BSC_UNITNM);
            field = EncloseDoubleQuotesIfNeed(field);
            sw.Write(field);
            sw.Write("\t");
            field = m_BasicInfo.UnitName;
            field = EncloseDoubleQuotesIfNeed(field);
            sw.Write(field);
            sw.Write("\r\n");
            //      パラメータ行
            for (int i = 0; i <= 4; i++)
            {

                // Writes CH, CH1, CH2, CH3 and CH4 separated by tabs, with no trailing tab.
                // ReadCsvData reads this row and discards it.
                field = "CH";
                if (i != 0)
                    field += i.ToString();
                sw.Write(field);
                if (4 > i)
                    sw.Write("\t");
            }
            sw.Write("\r\n");

            // Writes one unquoted row per trace info: the name, then the values. The reader's
            // parameter loop reads them back. Values use NumberFormat.DefaultInfo, the same format
            // the reader parses with.
            for (int i = 0; i < m_BasicInfo.traceInfoList.Count; i++)
            {
                field = m_BasicInfo.traceInfoList[i].ParamName;
                sw.Write(field);
                sw.Write("\t");
                for (int j = 0; j < m_BasicInfo.traceInfoList[i].Values.Count; j++)
                {
                    field = m_BasicInfo.traceInfoList[i].Values[j].ToString(NumberFormat.DefaultInfo);
                    sw.Write(field);
                    if (m_BasicInfo.traceInfoList[i].Values.Count - 1 > j)
                    {
                        sw.Write("\t");
                    }
                }
                sw.Write("\r\n");
            }

            field = m_stringTable.GetString(GXW3StringID.STRID_TMPTURN_BSC_COL_NM);
            // The reader compares the whole line to the plain string. The marker therefore ends
            // the parameter block there only as long as the string needs no quoting.
            field = EncloseDoubleQuotesIfNeed(field);
            sw.Write(field);
            sw.Write("\r\n");

            //              列情報ファイル行
            field = m_stringTable.GetString(GXW3StringID.STRID_TMPTURN_BSC_PARAMNM);
            // Column-name row: a label, then the series names. The reader ignores field 0.
            field = EncloseDoubleQuotesIfNeed(field);
            sw.Write(field);
            sw.Write("\t");

            // Both lists are filled in the same order as the names, so the colour and visibility
            // rows line up field by field with the column row.
            List<Color> colorlist = new List<Color>();
            List<bool> visiblelist = new List<bool>();

            // Register series come first and I/O series second, which matches the column order
            // ReadCsvData rebuilds. Colours and visibility are collected in the same order.
            for (int postion = 2; postion < this.m_chart_BufferMemory.Series.Count; postion++)
            {
                // Series.Name holds the header text the series was created with, and it is written
                // back unchanged.
                string colTitle = m_chart_BufferMemory.Series[postion].Name;
                colorlist.Add(m_chart_BufferMemory.Series[postion].Color);
                visiblelist.Add(m_chart_BufferMemory.Series[postion].Enabled);
                sw.Write(colTitle);
                if (m_chart_BufferMemory.Series.Count - 1 > postion)
                {
                    sw.Write("\t");
                }
            }

            // A tab is written between the two groups only when the I/O chart has logged series.
            if (1 < this.m_chart_IOSignal.Series.Count)
            {
                sw.Write("\t");
            }

            for (int postion = 1; postion < this.m_chart_IOSignal.Series.Count; postion++)
            {
                string colTitle = m_chart_IOSignal.Series[postion].Name;
                colorlist.Add(m_chart_IOSignal.Series[postion].Color);
                visiblelist.Add(m_chart_IOSignal.Series[postion].Enabled);
                sw.Write(colTitle);
                if (m_chart_IOSignal.Series.Count - 1 > postion)
                {
                    sw.Write("\t");
                }
            }

            sw.Write("\r\n");

            //              グラフの色情報行
            field = m_stringTable.GetString(GXW3StringID.STRID_TMPTURN_BSC_COLOR);
            field = EncloseDoubleQuotesIfNeed(field);
            sw.Write(field);
            sw.Write("\t");
            for (int i = 0; i < colorlist.Count; i++)
            {
                // ToArgb gives a signed integer, which ReadCsvData parses back with int.TryParse.
                field = colorlist[i].ToArgb().ToString();
                sw.Write(field);
                if (colorlist.Count - 1 > i)
                {
                    sw.Write("\t");
                }
            }
            sw.Write("\r\n");

            //              Chartの表示情報行
            field = m_stringTable.GetString(GXW3StringID.STRID_TMPTURN_BSC_VISIBLE);
            field = EncloseDoubleQuotesIfNeed(field);
            sw.Write(field);
            sw.Write("\t");

            for (int postion = 0; postion < visiblelist.Count; postion++)
            {
                // bool.ToString produces "True" or "False", the exact text the reader tests for.
                field = visiblelist[postion].ToString();
                sw.Write(field);
                if (visiblelist.Count - 1 > postion)
                {
                    sw.Write("\t");
                }
            }

            sw.Write("\r\n");

            //              途中行
            for (int No = 0; No < this.m_chart_BufferMemory.Series[2].Points.Count; No++)
            {
                // boolTime makes the time appear once per row. It is taken from the X value of the
                // first register series' point, and the number of rows is the point count of
                // Series[2].
                bool boolTime = true;

                for (int postion = 2; postion < m_chart_BufferMemory.Series.Count; postion++)
                {
                    if (boolTime)
                    {
                        field = DateTime.FromOADate(m_chart_BufferMemory.Series[postion].Points[No].XValue).ToString();
                        field = EncloseDoubleQuotesIfNeed(field);
                        sw.Write(field);
                        sw.Write("\t");
                        boolTime = false;
                    }

                    // A series with fewer points than Series[2] writes 0 for the missing rows.
                    // Points beyond Series[2]'s count are not written.
                    field = "0";

                    if (No < m_chart_BufferMemory.Series[postion].Points.Count)
                    {
                        field = m_chart_BufferMemory.Series[postion].Points[No].YValues[0].ToString(NumberFormat.DefaultInfo);
                    }
                    field = EncloseDoubleQuotesIfNeed(field);
                    sw.Write(field);
                    if (m_chart_BufferMemory.Series.Count - 1 > postion)
                    {
                        sw.Write("\t");
                    }
                }

                // With register series at 2 and 3 and one I/O series at 1, each row holds the time
                // and three values: four fields separated by three tabs, matching the four fields
                // of the column row.
                if (1 < this.m_chart_IOSignal.Series.Count)
                {
                    sw.Write("\t");
                }

                for (int postion = 1; postion < m_chart_IOSignal.Series.Count; postion++)
                {
                    if (boolTime)
                    {
                        field = DateTime.FromOADate(m_chart_IOSignal.Series[postion].Points[No].XValue).ToString();
                        field = EncloseDoubleQuotesIfNeed(field);
                        sw.Write(field);
                        sw.Write("\t");
                        // boolTime is already false here after the register loop, so the time is
                        // not written again.
                        boolTime = true;
                    }

                    field = "0";

                    if (No < m_chart_IOSignal.Series[postion].Points.Count)
                    {
                        field = m_chart_IOSignal.Series[postion].Points[No].YValues[0].ToString(NumberFormat.DefaultInfo);
                    }
                    field = EncloseDoubleQuotesIfNeed(field);
                    sw.Write(field);
                    if (m_chart_IOSignal.Series.Count - 1 > postion)
                    {
                        sw.Write("\t");
                    }
                }
                sw.Write("\r\n");
            }
            // Close flushes the buffered text and releases the file.
            sw.Close();
        }

        private string EncloseDoubleQuotesIfNeed(string field)
        {
            // A field is quoted only when NeedEncloseDoubleQuotes finds a reason, so plain values
            // such as 1.5 are written as they are.
            if (NeedEncloseDoubleQuotes(field))
            {
                return EncloseDoubleQuotes(field);
            }

            return field;
        }
        
        private string EncloseDoubleQuotes(string field)
        {
            // Embedded quotes are doubled, following CSV quoting rules. A field with a comma, a
            // line break or edge white space is quoted.
            if (field.IndexOf('"') > -1)
                field = field.Replace("\"", "\"\"");

            // For example, a"b becomes "a""b".
            return "\"" + field + "\"";
        }

        private bool NeedEncloseDoubleQuotes(string field)
        {
            // A tab is checked only at the start or end of a field, not inside it. " x" is quoted
            // because of its leading space.
            return field.IndexOf('"') > -1 ||
                field.IndexOf(',') > -1 ||
                field.IndexOf('\r') > -1 ||
                field.IndexOf('\n') > -1 ||
                field.StartsWith(" ") ||
                field.StartsWith("\t") ||
                field.EndsWith(" ") ||
                field.EndsWith("\t");
        }
        #endregion
        #region フォームイベント

        // Windowsアプリケーション画面クローズイベント
        private void TempTurningDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close flag is set before monitoring stops, so handlers running during shutdown
            // can see the form is closing.
            m_FormCloseFg = true;

            // When m_handller is null, the monitor stop is skipped, but the timer is still
            // stopped.
            if (m_handller != null)
            {
                m_handller.StopMonitor();         // モニタ停止要求
            }

            // The monitor timer is stopped before Form_Close so that no tick runs while resources
            // are released.
            StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR);

            //メモリ解放
            Form_Close();
        }

        #endregion

        #region コントロールイベント
        /// <summary>
        /// ファイルオープンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Open_Click(object sender, EventArgs e)
        {
            string files = "";

            // Nothing changes unless the user answers Yes.
            DialogResult result =  ShowExclamationMessage(GXW3StringID.STRID_TMPTURN_BSC_TXT01);
            if (DialogResult.Yes == result)
            {
                // These controls are disabled before the file dialog opens, and they are not
                // re-enabled here if the dialog is cancelled.
                this.m_button_ProtStatus.Enabled = false;
                this.m_button_TraceClear.Enabled = false;
                this.m_button_ErrorClear.Enabled = false;
                this.m_button_ErrDetailDisp.Enabled = false;
                MenuItem_ProtStart.Enabled = false;
                MenuItem_ProtStop.Enabled = false;
                MenuItem_Sensor.Enabled = false;
                // ShowOpenDlg fills files through ref, and only OK leads to loading.
                result = ShowOpenDlg(ref files);
                if (DialogResult.OK == result)
                {
                    // Live monitoring and logging are stopped before the charts are replaced with
                    // file data.
                    if (m_handller.GetMonitorStatus())
                    {
                        MonStatusChange();
                    }

                    if (m_handller.GetProtStatus())
                    {
                        ProtChange();
                    }

                    // The MonRegist menu item stays disabled while file data is shown.
                    MenuItem_MonRegist.Enabled = false;
                    // Lets the user move the X cursor over the loaded data.
                    m_chart_BufferMemory.ChartAreas[0].CursorX.IsUserEnabled = true;
                    // 当該系列はクリアする
                    m_chart_BufferMemory.Series.Clear();
                    // Clearing removes every series, including the fixed ones. InitChart is then
                    // called on both charts so that the fixed series exist again at the indexes
                    // ReadCsvData and WriteCsvData skip.
                    m_chart_IOSignal.Series.Clear();
                    InitChart(m_chart_BufferMemory, ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR, true);
                    InitChart(m_chart_IOSignal, ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_CONTROL_ORDER, true);

                    // Loading runs only after monitoring and logging are off and both charts are
                    // back to their initial series.
                    ReadCsvData(files);
                }
            }
        }

        /// <summary>
        /// ファイルセーブクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Save_Click(object sender, EventArgs e)
        {
            string files = "";

            // Saving needs at least one logged register series that has points, because
            // WriteCsvData reads Series[2].
            if ((this.m_chart_BufferMemory.Series.Count <= 2) || (0 == this.m_chart_BufferMemory.Series[2].Points.Count))
            {
                // When there is no logged data, the user is informed and nothing is written.
                ShowInfoMessage(GXW3StringID.STRID_TMPTURN_INFO_TXT01);
                return;
            }
            // SaveCsvData fills files through ref, and the file is written only on OK.
            DialogResult result = SaveCsvData(ref files);
            if (DialogResult.OK == result)
            {
                WriteCsvData(files);
            }
        }

        private void MenuItem_Close_Click(object sender, EventArgs e)
        {
            // Close raises the FormClosing event before the form closes.
            Close();
        }


        #endregion

    }
}
