/*
 * Handles the dialog's actions for writing one grid cell to the device, starting and stopping the
 * chart plot, building chart series, collecting trace header data, registering monitor targets and
 * picking CSV file paths. A cell edit goes through WriteUnitDevice, which turns the cell text into
 * an ON/OFF value or a scaled integer and hands it to m_handller. ProtChange toggles plotting: it
 * rebuilds both charts through SetChartSeriesData, starts monitoring, tracing and the plot timer,
 * and in both directions refreshes m_BasicInfo through GetTraceBasicInfo. The monitor list
 * m_stMonParamGridDataList is shared state: ProtChange needs it non-empty, SetChartSeriesData
 * turns each entry into chart series, and StartMonRegist replaces it when the registration dialog
 * returns OK. All device access, and the monitor and plot status flags, go through m_handller.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms.DataVisualization.Charting;
using Mileria.GXW3.Resource.Common;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    public partial class TempTurningDlg : Form
    {
        #region  Method
        // セルのライト
        private void WriteUnitDevice( ENUM_TARGET_GRID_KIND Gridkind, ref List<GRID_DATA> GridDataList, int iSelectRowIndex, int iSelectColIndex )
        {
            // Picks the grid by kind: monitor cells come from m_c1FlexGrid_MonStatus, and any
            // other kind is treated as the control-order grid.
            C1.Win.C1FlexGrid.C1FlexGrid                                        c1FlexGrid;
            if( ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR == Gridkind )
            {
                c1FlexGrid                                                      = m_c1FlexGrid_MonStatus;
            }
            else        // ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_CONTROL_ORDER
            {
                c1FlexGrid                                                      = m_c1FlexGrid_ControlOrder;
            }


            // Only the first entry whose row and column match the selected cell is written,
            // because the break after the switch ends the loop. If nothing matches, nothing is
            // written.
            foreach( GRID_DATA Data in GridDataList )
            {
                if( Data.ParamData.iRowIndex == iSelectRowIndex && Data.ParamData.iColIndex == iSelectColIndex )
                {
                    OPERATION_TYPE                                              address;
                    uint                                                        address_U;
                    ON_OFF                                                      writedata_Y;
                    int                                                         writedata;
                    double                                                      wAdr = 0;
                    int                                                         iMask;

                    // Device types other than Y and U fall through the switch and write nothing.
                    switch( Data.ParamData.DeviceType )
                    {
                        case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y:
                            // Adds 16 to the stored address before casting it to OPERATION_TYPE,
                            // so a dAddress of 3 becomes 19.
                            address     = (OPERATION_TYPE)(int)(Data.ParamData.dAddress + 16F);                                        // YAddress + YBAse
                            // コンボボックス
                            if( Data.ParamData.Dictionary_ComboVal == null )
                            {
                                // Without a combo dictionary, the cell value itself is cast to
                                // ON_OFF. The cell must therefore hold a value of that type, not
                                // text.
                                writedata_Y = (ON_OFF)c1FlexGrid[iSelectRowIndex, iSelectColIndex];       // ON/OFF
                            }
                            else
                            {
                                // With a combo dictionary, the cell holds the display text, and
                                // the key whose text matches is written. If no text matches,
                                // FirstOrDefault yields a default pair, so the default key value
                                // is written.
                                string szSerch = (string)c1FlexGrid[iSelectRowIndex, iSelectColIndex];
                                // Enableby Dictionary
                                writedata_Y = (ON_OFF)Data.ParamData.Dictionary_ComboVal.FirstOrDefault( x => x.Value == szSerch ).Key;
                            }

                            m_handller.WritePcOneDeviceData( address, writedata_Y );
                            break;

                        case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U:
                            // Word and bit data are written by buffer memory address, taken from
                            // dAddress with its fraction dropped.
                            address_U   = (uint)Data.ParamData.dAddress;                     // D/Wの現在アドレス
                            // コンボボックス
                            if( Data.ParamData.Dictionary_ComboVal == null )
                            {
                                // The cell shows the number followed by its engineering unit. The
                                // unit text is found here so that it can be stripped before
                                // parsing.
                                string  szUnit   = "";
                                string  szTemp   ="";

                                switch( Data.ParamData.Data_EngUnit )
                                {
                                    case ENUM_ENG_UNIT.ENG_UNIT_TEMP_C:
                                        szUnit = m_stringTable.GetString( (GXW3StringID)2000039 );
                                        break;
                                    case ENUM_ENG_UNIT.ENG_UNIT_TEMP_F:
                                        szUnit = m_stringTable.GetString( (GXW3StringID)2000040 );
                                        break;
                                    case ENUM_ENG_UNIT.ENG_UNIT_TIMES:
                                        szUnit = m_stringTable.GetString( (GXW3StringID)2000043 );
                                        break;
                                    case ENUM_ENG_UNIT.ENG_UNIT_SECOND:
                                        szUnit = "s";
                                        break;
                                    case ENUM_ENG_UNIT.ENG_UNIT_PERCENT:
                                        szUnit = "%";
                                        break;
                                    case ENUM_ENG_UNIT.ENG_UNIT_MINUTES:
                                        szUnit = "min";
                                        break;
                                    default:
                                        break;
                                }

                                // Example: "25.5s" with the seconds unit becomes "25.5" after the
                                // unit is removed. Unit-less cells are parsed as they stand.
                                szTemp = (string)c1FlexGrid[iSelectRowIndex, iSelectColIndex];
                                if( ENUM_ENG_UNIT.ENG_UNIT_NONE != Data.ParamData.Data_EngUnit && !string.IsNullOrEmpty( szUnit ) )
                                {
                                    szTemp = szTemp.Replace( szUnit, "" );
                                }

                                double _value = 0;

                                // If the text is not a number, the method returns without writing
                                // anything, and no message is shown.
                                if( !double.TryParse( szTemp, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowExponent, NumberFormat.DefaultInfo, out _value ) )
                                {
                                    return;
                                }
                                else
                                {
                                    // Scales the value by 10 to the power of Data_MinInc to get
                                    // the device integer. For example, 25.5 with Data_MinInc 1
                                    // gives 255. The rounding to 6 decimals only clears floating
                                    // error, and the int cast then truncates, so 1.23 with
                                    // Data_MinInc 1 gives 12.
                                    writedata = (int)Math.Round(_value * Math.Pow(10, (int)Data.ParamData.Data_MinInc), 6 );
                                    iMask     = (int)Math.Round(_value * Math.Pow(10, (int)Data.ParamData.Data_MinInc), 6 );
                                    // 最大最小チェック
                                    if( CheckLimitMaxMinForDataWriter( Data.ParamData.Data_Type, writedata) )
                                    {
                                        // A value outside the range of its data type is dropped
                                        // silently, so the device keeps its old value.
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // For combo cells the dictionary key is used both as the word
                                // value and as the bit mask.
                                string mSerch = (string)c1FlexGrid[iSelectRowIndex, iSelectColIndex];
                                writedata = Data.ParamData.Dictionary_ComboVal.FirstOrDefault( x => x.Value == mSerch ).Key;
                                // Byte
                                iMask = Data.ParamData.Dictionary_ComboVal.FirstOrDefault( x => x.Value == mSerch ).Key;
                            }

                            // SepalateBitの場合はアドレス取り直し
                            if( ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT == Data.ParamData.Data_Type )
                            {
                                // Separate-bit data goes through the fractional dAddress with the
                                // mask value. Every other data type writes the whole word at the
                                // integer address.
                                wAdr = Data.ParamData.dAddress;
                                m_handller.WriteBufferMemoryData_Sepalate( wAdr, iMask );
                            }
                            else
                            {
                                m_handller.WriteBufferMemoryData( address_U, writedata );
                            }
                            break;
                    }
                    // Stops after the first matching cell so that a duplicate entry cannot write
                    // twice.
                    break;
                }
            }
        }

        // 先行設定でしていする場合のエラーチェック
        private bool CheckLimitMaxMinForDataWriter( ENUM_PARAM_DATATYPE Data_Type, int iVal )
        {
            // Returns true when the value is out of range and must not be written. Only signed and
            // unsigned words are checked; every other data type always passes.
            bool                    bRealtime       = false;

            switch ( Data_Type )
            {
                case ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED:
                    // Signed word range is -32768 to 32767, so -32769 or 32768 is rejected.
                    if( ( -32768 > iVal ) ||
                        (  32767 < iVal ) )
                    {
                        bRealtime  = true;
                    }
                    break;

                case ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED:
                    // Unsigned word range is 0 to 65535, so -1 or 70000 is rejected.
                    if( (     0 > iVal ) ||
                        ( 65535 < iVal ) )
                    {
                        bRealtime  = true;
                    }
                    break;

                case ENUM_PARAM_DATATYPE.DATATYPE_BIT:
                    break;

                case ENUM_PARAM_DATATYPE.DATATYPE_DWORD_UNSIGNED:
                    break;

                case ENUM_PARAM_DATATYPE.DATATYPE_QWORD_UNSIGNED:
                    break;

                case ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT:
                    break;

                case ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT:
                    break;

                default:
                    break;
            }

            // False means the value may be written.
            return bRealtime;
        }

        // プロットボタン
        private void ProtChange()
        {
            // Toggles plotting according to m_handller.GetProtStatus(): it starts the plot when
            // none is running and stops it otherwise. The wait cursor is reset on every exit path.
            Cursor                                  = Cursors.WaitCursor;

            // モニタ対象が未選択の場合は、エラー
            if( 0 == m_stMonParamGridDataList.Count )
            {
                // Plotting with an empty monitor list is refused with an information message.
                ShowInfoMessage( (GXW3StringID)3000017 );
                Cursor                              = Cursors.Default;
                return;
            }

            // 開始or停止
            if( !m_handller.GetProtStatus() )
            {
                // Starting a plot locks the controls that would change the monitor list, the chart
                // cursor, trace clearing or file open and save while data is arriving.
                MenuItem_ProtStart.CheckState       = CheckState.Checked;
                MenuItem_ProtStop.CheckState        = CheckState.Unchecked;

                // 開始
                m_button_TraceClear.Enabled         = false;
                m_hScrollBar_ForChart.Enabled       = false;
                m_button_ProtStatus.Text            = m_stringTable.GetString( (GXW3StringID)2000006 );
                m_label_ProtStatus.Text             = m_stringTable.GetString( (GXW3StringID)2000027 );

                MenuItem_MonRegist.Enabled          = false;
                m_ContextMenuItem_MonRegist.Enabled = false;

                m_chart_BufferMemory.ChartAreas[0].CursorX.IsUserEnabled = false;

                m_ContextMenuItem_Delete.Enabled    = false;
                m_ContextMenuItem_ColorChange.Enabled = false;

                MenuItem_Open.Enabled               = false;
                MenuItem_Save.Enabled               = false;

                // Marks the first timer tick of a new plot.
                m_bIs_First_Prot                    = true;     // プロット初回開始フラグ

                // Both charts lose their old series before InitChart and SetChartSeriesData
                // rebuild them.
                m_chart_BufferMemory.Series.Clear();
                m_chart_IOSignal.Series.Clear();

                InitChart( m_chart_BufferMemory, ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR, true );
                InitChart( m_chart_IOSignal,     ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_CONTROL_ORDER, true );

                // Monitor entries are added before append-info entries, and append-info series
                // names get a "*" prefix. If either call fails, the dialog is put offline and
                // plotting does not start.
                if( !SetChartSeriesData( m_stMonParamGridDataList, false ) ||
                    !SetChartSeriesData( m_stAppendInfoDataList, true ) )
                {
                    Cursor                          = Cursors.Default;
                    SetOfflineStatus();
                    return;
                }

                // モニタ動作中でない場合はモニタ開始
                if( !m_handller.GetMonitorStatus() )
                {
                    // Plotting needs live monitor data, so monitoring is started first if it is
                    // not running.
                    MonStatusChange();
                }

                // センサー状態を外す

                MenuItem_Sensor.Enabled             = false;

                // グラフトレース設定
                if( !TraceOn() )
                {
                    // If TraceOn fails, the method returns before the plot status is set and
                    // before the timer is started.
                    Cursor                          = Cursors.Default;
                    return;
                }

                // The plot status is set only after every setup step has succeeded, and the timer
                // then starts with the m_dProtInterval period.
                m_handller.SetProtStatus( true );

                // プロットタイマスタート
                StartTimer( ENUM_ID_TIMER_KIND.ID_TIMER_PROT_USER, m_dProtInterval );
            }
            else
            {
                // Stopping re-enables the controls that starting disabled, restores the button and
                // label texts, clears the plot status and stops the plot timer. Monitoring itself
                // is left running.
                MenuItem_ProtStart.CheckState       = CheckState.Unchecked;
                MenuItem_ProtStop.CheckState        = CheckState.Checked;

                // 停止
                m_button_TraceClear.Enabled         = true;

                MenuItem_MonRegist.Enabled          = true;
                m_ContextMenuItem_MonRegist.Enabled = true;

                // センサー状態が外されていた場合は、もとに戻す
                MenuItem_Sensor.Enabled             = true;

                m_ContextMenuItem_Delete.Enabled    = true;
                m_ContextMenuItem_ColorChange.Enabled = true;

                m_chart_BufferMemory.ChartAreas[0].CursorX.IsUserEnabled = true;

                m_hScrollBar_ForChart.Enabled       = true;
                m_button_ProtStatus.Text            = m_stringTable.GetString( (GXW3StringID)2000005 );
                m_label_ProtStatus.Text             = m_stringTable.GetString( (GXW3StringID)2000028 );
                MenuItem_Open.Enabled               = true;
                MenuItem_Save.Enabled               = true;

                m_handller.SetProtStatus( false );

                // プロットタイマーストップ
                StopTimer( ENUM_ID_TIMER_KIND.ID_TIMER_PROT_USER );
            }

            // CSV出力用基本データ取得
            GetTraceBasicInfo();

            // GetTraceBasicInfo runs after both a start and a stop, but not on the early returns
            // above.
            Cursor                                  = Cursors.Default;
        }

        /// <summary>
        /// Returns false, after showing a message, when an alarm entry's mode cannot be read or is
        /// unknown. Series added before that point stay in the charts.
        /// </summary>
        private bool SetChartSeriesData( List<GRID_DATA> stParamGridDataList, bool AppendInfoFlg  )
        {
            // グラフ系列を登録する
            foreach( GRID_DATA monParamData in stParamGridDataList )
            {
                // iWordCount is the number of series this entry produces: 2 for velocity, position
                // and the two-word alarm modes, and 1 otherwise.
                int iWordCount = 1; // アラーム設定をしているCH分グラフ系列を登録する
                switch ( monParamData.ParamData.ProtWay )
                {
                    case ENUM_PROT_WAY.PROT_WAY_ALARM:
                        // The alarm number is the parameter name with the string-table text
                        // removed. For example, a name of that text plus "3" gives 3. short.Parse
                        // throws if the remainder is not a number.
                        string szNo = monParamData.ParamData.szParamName.Replace( m_stringTable.GetString( (GXW3StringID)2000034 ) /*IDS_TEMP_TUNING_DIALOG_GRID_COLUMN_ALARMNAME*/, "");
                        short iAlarm_No = short.Parse( szNo );
                        short iAlarm_Mode = 0;

                        // モニタしているアラームNoから、設定アラーム番号とCHのアラーム設定を取得
                        if( !m_handller.GetAlarmMode(monParamData.iCH, iAlarm_No, ref iAlarm_Mode ))
                        {
                            string szMsg = m_stringTable.GetString( (GXW3StringID)2000035 /* IDS_UNIT_TOOL_CANNOT_GET_DATA */ ); ;
                            string szCaption = m_stringTable.GetString( GXW3StringID.IDS_COMMON_APPNAME );
                            MessageBox.Show( szMsg, szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );

                            return false;
                        }

                        // Modes 5, 6, 11, 14, 17, 18, 21 and 24 take two series. Modes 1 to 24
                        // otherwise take one, and any other mode stops series creation with a
                        // message.
                        switch( iAlarm_Mode )
                        {
                            case 1:
                            case 2:
                            case 7:
                            case 8:
                               iWordCount = 1;
                                                        break;

                            case 3:
                            case 4:
                            case 9:
                            case 10:
                            case 12:
                            case 13:
                                iWordCount = 1;
                                                        break;

                            case 5:
                            case 6:
                            case 11:
                            case 14:
                                iWordCount = 2;
                                                        break;

                            case 15:
                            case 16:
                            case 19:
                            case 20:
                            case 22:
                            case 23:
                                iWordCount = 1;
                                                        break;

                            case 17:
                            case 18:
                            case 21:
                            case 24:
                                iWordCount = 2;
                                                        break;

                            default:
                                ShowInfoMessage( (GXW3StringID)3000022 );
                                return false;
                        }
                        break;

                    case ENUM_PROT_WAY.PROT_WAY_VELOCITY:
                    case ENUM_PROT_WAY.PROT_WAY_POSTION:
                        iWordCount = 2;
                        break;

                    default:
                        iWordCount = 1;
                        break;
                }
                // Creates one series per word. Each series is configured, named, and then added to
                // one of the two charts.
                for( int ii = 0; ii< iWordCount; ii++ )
                {
                    // WORDの数分、グラフ系列を登録する
                    Series series           = new Series();

                    // チャートのY軸（プライマリ／セカンダリ）を設定。ENGUNIT を%の時、2つ目の字引き%だった場合のみプライマリにする
                    if( ENUM_ENG_UNIT.ENG_UNIT_PERCENT == monParamData.ParamData.Data_EngUnit )
                    {
                        // A percent-unit entry goes on the primary Y axis unless its name equals
                        // the string-table text, in which case it goes on the secondary axis.
                        // Entries in any other unit go on the secondary axis.
                        series.YAxisType    = AxisType.Primary;
                        if( m_stringTable.GetString( (GXW3StringID)2002006 ) == monParamData.ParamData.szParamName )
                        {
                            series.YAxisType    = AxisType.Secondary;
                        }
                    }
                    else
                    {
                        series.YAxisType        = AxisType.Secondary;
                    }
                    
                    // Ｘ軸のタイプを日付のタイプに設定
                    series.XValueType           = ChartValueType.DateTime;

                    // Serie一覧コンボの表示をしない
                    series.IsVisibleInLegend    = false;

                    // Serie名をモニタ登録の順に付ける  CH1ヒータ１温度  CH2ヒータ１温度
                    series.Name                 = "CH" + monParamData.iCH.ToString() + monParamData.ParamData.szParamName;

                    // アラームタイプのONOFF判定用の文字もSerieに保持（アラームタイプ判定用）
                    // 指令値はそのままの名前を使用する
                    switch(monParamData.ParamData.ProtWay)
                    {
                        case ENUM_PROT_WAY.PROT_WAY_ALARM:
                            // The alarm mode is read again for each series, using the same name
                            // parsing and failure handling as above.
                            short MonAlarmNo = short.Parse( monParamData.ParamData.szParamName.Replace(m_stringTable.GetString( (GXW3StringID)2000034 ) /*IDS_TEMP_TUNING_DIALOG_GRID_COLUMN_ALARMNAME*/, "") );
                            short setAlarmNo = 0;

                            // モニタしているアラームNoから、設定アラーム番号とCHのアラーム設定を取得
                            if( !m_handller.GetAlarmMode(monParamData.iCH, MonAlarmNo, ref setAlarmNo ))
                            {
                                string szMsg = m_stringTable.GetString( (GXW3StringID)2000035 /* IDS_UNIT_TOOL_CANNOT_GET_DATA */ ); ;
                                string szCaption = m_stringTable.GetString( GXW3StringID.IDS_COMMON_APPNAME);
                                MessageBox.Show( szMsg, szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );

                                return false;
                            }

                            switch( setAlarmNo )
                            {
                                case 1:
                                case 2:
                                case 7:
                                case 8:
                                    series.Name         = "CH" + monParamData.iCH.ToString() + monParamData.ParamData.szParamName;
                                                                            break;

                                case 3:
                                case 4:
                                case 9:
                                case 10:
                                case 12:
                                case 13:
                                    series.Name         = "CH" + monParamData.iCH.ToString() + monParamData.ParamData.szParamName;
                                                                                        break;

                                case 5:
                                case 6:
                                case 11:
                                case 14:
                                    // Two-word alarm modes append the word index, so the two
                                    // series become "CH1X0" and "CH1X1".
                                    series.Name         = "CH" + monParamData.iCH.ToString() + monParamData.ParamData.szParamName + ii.ToString();
                                                                                                break;

                                case 15:
                                case 16:
                                case 19:
                                case 20:
                                case 22:
                                case 23:
                                    series.Name         = "CH" + monParamData.iCH.ToString() + monParamData.ParamData.szParamName;
                                                                                                break;

                                case 17:
                                case 18:
                                case 21:
                                case 24:
                                    series.Name         = "CH" + monParamData.iCH.ToString() + monParamData.ParamData.szParamName + ii.ToString();
                                                                                                break;

                                default:
                                    ShowInfoMessage( (GXW3StringID)3000022 );
                                    return false;
                            }
                            break;

                        case ENUM_PROT_WAY.PROT_WAY_DEVIATION:
                        case ENUM_PROT_WAY.PROT_WAY_DEVIATION_DIFFERENTIAL: /* 偏差の微分 */
                            // Deviation types always append the index. With a single word, the
                            // series is named, for example, "CH1X0".
                            series.Name = "CH" + monParamData.iCH.ToString() + monParamData.ParamData.szParamName + ii.ToString();
                            break;

                        default:
                            series.Name         = "CH" + monParamData.iCH.ToString() + monParamData.ParamData.szParamName;
                            break;

                    }

                    if( AppendInfoFlg )
                    {
                        // The "*" prefix separates append-info series from monitor series that
                        // have the same CH and name.
                        series.Name     = "*" + series.Name;
                    }

                    // チャートのグラフの色
                    series.Color            = monParamData.ParamData.monitorColor;

                    // ＯＮＯＦＦ信号とデータレジスタでグラフを出し分ける
                    if( (int)ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR         != (int)monParamData.ParamData.chart_Type )
                    {
                        // Entries whose chart_Type is not the monitor kind are drawn as step lines
                        // on the primary axis of the I/O signal chart. This overrides the axis
                        // chosen above.
                        series.YAxisType            = AxisType.Primary;
                        series.ChartType            = SeriesChartType.StepLine;
                        // Add order..... Relation True/False chart
                        m_chart_IOSignal.Series.Add( series );
                    }
                    else
                    {
                        // チャートのグラフの種類
                        series.ChartType            = SeriesChartType.Line;

                        // チャートのグラフのマーク
                        series.MarkerStyle          = MarkerStyle.Square;

                        // チャートのグラフのマークの色
                        series.MarkerColor          = monParamData.ParamData.monitorColor;

                        // チャートのグラフのマークの大きさ（ピクセル）
                        series.MarkerSize           = 3;

                        // Monitor entries are drawn as lines with 3-pixel square markers in the
                        // monitor's color on the buffer memory chart.
                        m_chart_BufferMemory.Series.Add( series );
                    }
                }
            }

            // True only when every entry produced its series.
            return true;
        }
        // グラフトレース情報取得
        private void GetTraceBasicInfo()
        {
            // ユニット名
            m_BasicInfo.UnitName = m_szUnitName;

            // 各レイヤー
            m_BasicInfo.traceInfoList = new List<ST_TRACE_INFO>();

            // CH入力値原点
            short[] hCHInputRange = new short[4];
            // Each block reads one setting from the device and stores it as a labelled row of four
            // values in m_BasicInfo.traceInfoList. If a read fails, a message is shown and the
            // method returns, so the list keeps only the rows added before the failure.
            if( !m_handller.GetCHInputRange( ref hCHInputRange ) )
            {
                String szMsg = m_stringTable.GetString( (GXW3StringID)2000035 /* IDS_UNIT_TOOL_CANNOT_GET_DATA */ ); ;
                String szCaption = m_stringTable.GetString( GXW3StringID.IDS_COMMON_APPNAME );
                MessageBox.Show( szMsg, szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                return;
            }
            List<double> CHInputRangeList = new List<double>();
            CHInputRangeList.Add( hCHInputRange[0] );
            CHInputRangeList.Add( hCHInputRange[1] );
            CHInputRangeList.Add( hCHInputRange[2] );
            CHInputRangeList.Add( hCHInputRange[3] );

            ST_TRACE_INFO Chrange = new ST_TRACE_INFO( m_stringTable.GetString( (GXW3StringID)2040011 ) /*IDS_UNIT_TOOL_TRACE_CHINPUTRANGE*/,CHInputRangeList );
            m_BasicInfo.traceInfoList.Add( Chrange );


            // 制御モード
            List<double> ControlModeList = new List<double>();
            // The single control mode value is repeated four times so that this row has four
            // values like the per-CH rows.
            ControlModeList.Add( m_controlMode );
            ControlModeList.Add( m_controlMode );
            ControlModeList.Add( m_controlMode );
            ControlModeList.Add( m_controlMode );

            ST_TRACE_INFO ControlMode = new ST_TRACE_INFO( m_stringTable.GetString( (GXW3StringID)2040012 ) /*IDS_UNIT_TOOL_TRACE_CONTROLMODE*/,ControlModeList );
            m_BasicInfo.traceInfoList.Add( ControlMode );


            // 制御周期
            short[] hControlCycle = new short[4];
            if( !m_handller.GetControlCycle( ref hControlCycle ) )
            {
                String szMsg = m_stringTable.GetString( (GXW3StringID)2000035 /* IDS_UNIT_TOOL_CANNOT_GET_DATA */ ); ;
                String szCaption = m_stringTable.GetString( GXW3StringID.IDS_COMMON_APPNAME );
                MessageBox.Show( szMsg, szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                return;
            }
            List<double> ControlCycleList = new List<double>();
            ControlCycleList.Add( hControlCycle[0] );
            ControlCycleList.Add( hControlCycle[1] );
            ControlCycleList.Add( hControlCycle[2] );
            ControlCycleList.Add( hControlCycle[3] );

            ST_TRACE_INFO ControlCycle = new ST_TRACE_INFO( m_stringTable.GetString( (GXW3StringID)2040013 ) /*IDS_UNIT_TOOL_TRACE_CONTROLCYCLE*/,ControlCycleList );
            m_BasicInfo.traceInfoList.Add( ControlCycle );


            // setup情報 制御出力間隔
            short  hIntervalMode = 0;
            if( !m_handller.GetIntervalMode( ref hIntervalMode ) )
            {
                String szMsg = m_stringTable.GetString( (GXW3StringID)2000035 /* IDS_UNIT_TOOL_CANNOT_GET_DATA */ ); ;
                String szCaption = m_stringTable.GetString( GXW3StringID.IDS_COMMON_APPNAME );
                MessageBox.Show( szMsg, szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                return;
            }

            // In Q mode the interval value is shifted right by 2 bits before it is stored. For
            // example, 8 becomes 2.
            if( m_handller.GetIsQMode() )
            {
                hIntervalMode = (short)(hIntervalMode >> 2);
            }

            // The single interval value is also repeated four times.
            List<double> IntervalModeList = new List<double>();
            IntervalModeList.Add( hIntervalMode );
            IntervalModeList.Add( hIntervalMode );
            IntervalModeList.Add( hIntervalMode );
            IntervalModeList.Add( hIntervalMode );

            ST_TRACE_INFO IntervalMode = new ST_TRACE_INFO( m_stringTable.GetString( (GXW3StringID)2040014 ) /*IDS_UNIT_TOOL_TRACE_INTERVAL*/,IntervalModeList );
            m_BasicInfo.traceInfoList.Add( IntervalMode );


            // アラーム1～ 4出力モード
            short[,] halarmMode = new short[4,4];
            // Builds four alarm rows. Row ii holds the mode of alarm ii+1 for CH 1 to 4, read as
            // GetAlarmMode(CH jj+1, alarm ii+1).
            for( short ii = 0; ii < 4; ii++ )
            {
                List<double> AlarmMode = new List<double>();
                for( int jj =0; jj< 4; jj++ )
                {
                    if( !m_handller.GetAlarmMode( jj + 1, (short)(ii + 1), ref halarmMode[ii,jj]) )
                    {
                        String szMsg = m_stringTable.GetString( (GXW3StringID)2000035 /* IDS_UNIT_TOOL_CANNOT_GET_DATA */ ); ;
                        String szCaption = m_stringTable.GetString( GXW3StringID.IDS_COMMON_APPNAME );
                        MessageBox.Show( szMsg, szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                        return;
                    }

                    AlarmMode.Add( halarmMode[ii,jj] );
                }

                // The row label comes from formatting the string-table text with the alarm number
                // 1 to 4.
                ST_TRACE_INFO Alarm = new ST_TRACE_INFO( string.Format( m_stringTable.GetString( (GXW3StringID)2040015 ) /*IDS_UNIT_TOOL_TRACE_ALARM*/,ii + 1 ),AlarmMode );
                m_BasicInfo.traceInfoList.Add( Alarm );
            }
        }

        private void ErrorClose()
        {
            // Sets m_bErrorFlg and stops monitoring before Close, so the close path can see that
            // the dialog ended on an error.
            m_bErrorFlg = true;
            m_handller.StopMonitor();
            Close();
        }

        // モニタ対象 IDコード該当箇所をStringTableよりとってきた文言に変換する
        private string ConvertToCodeString( int code )
        {
            // A code of 0 shows the string-table text. Any other code shows as "0x" followed by
            // the code in CODE_FORMAT.
            string strId = "";

            //暫定対応
            if( m_bMonitorOffLineFg )
            {
                // While the monitor is offline, every code is shown as if it were 0.
                code = 0;
            }

            if( code == 0 )
            {
                strId = m_stringTable.GetString( (GXW3StringID)2000033 /* IDS_NOTHING */ );
            }
            else
            {
                strId = "0x" + string.Format( CODE_FORMAT, code );
            }
            return strId;
        }

        private void StartMonRegist()
        {
            // All timers are stopped so that no tick touches the monitor list while the
            // registration dialog is open.
            StopTimer( ENUM_ID_TIMER_KIND.ID_TIMER_ALL );

            using( MonRegistDlg dlg = new MonRegistDlg( ref m_handller , this ) )
            {
                // The dialog gets a new list object, so its adds and removes reach
                // m_stMonParamGridDataList only when OK replaces the field.
                List<GRID_DATA>                     newMonParamData = new List<GRID_DATA>(m_stMonParamGridDataList);
                dlg.SetMonParamDataList( newMonParamData );
                DialogResult Res = dlg.ShowDialog();

                if( DialogResult.OK == Res )
                {
                    // On OK the field is replaced by the dialog's list, and the change flag is
                    // raised.
                    m_stMonParamGridDataList        = dlg.GetMonParamDataList();

                    // モニタ対象増減フラグを上げる
                    m_bMonChangeFlg                 = true;
                }
                else if( DialogResult.Cancel == Res )
                {
                    // On Cancel the entries are renumbered in list order from row 2, so the first
                    // entry maps to grid row 2.
                    for( int ii = 0; ii < m_stMonParamGridDataList.Count; ii++ )
                    {
                        m_stMonParamGridDataList[ii].ParamData.iRowIndex = ii + 2;
                    }
                }
            }

            // If monitoring is running, the monitor timer is restarted with 500 ms, and the method
            // returns before the cell styles below are applied.
            if( m_handller.GetMonitorStatus() )
            {
                // 500ms待ってから落とす
                StartTimer( ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR, 500 );
                return;
            }
            else
            {
                // If monitoring is not running, it is started briefly so that the grid and the
                // monitor settings can be refreshed, and then it is stopped again. If StartMonitor
                // fails, the method returns without refreshing.
                if( !m_handller.StartMonitor( this ) )
                {
                    return;
                }
                UpdateMonGrid();
                if( !SetMonitorSettings() )
                {
                    // A failure in SetMonitorSettings closes the whole dialog through ErrorClose.
                    ErrorClose();
                    return;
                }

                m_handller.StopMonitor();
            }

            // Styles and masks for both grids are reapplied so that they match the new monitor
            // list.
            CellStyleSetting( ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR,       ref m_stMonParamGridDataList );
            CellStyleSetting( ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_CONTROL_ORDER, ref m_stCtrlOrderGridDataList );
            CellStyleSettingMonParamGridMask( false );
            CellStyleSettingCtrlOrderGridMask();
        }

        public DialogResult ShowOpenDlg(ref string csvPath)
        {
            // Returns OK and sets csvPath only when the user confirms a file. On Cancel, csvPath
            // is left unchanged.
            DialogResult ret = DialogResult.Cancel;

            using( OpenFileDialog ofdlg = new OpenFileDialog() )
            {
                ofdlg.Title             = m_stringTable.GetString( (GXW3StringID)2000041 /* IDS_TEMP_TUNING_DIALOG_LOAD_FILE */ );
                ofdlg.FileName          = DEFAULT_FILE_STRING;
                ofdlg.Filter            = FILTER_FILE_STRING;
                ofdlg.FilterIndex       = 1;
                ofdlg.RestoreDirectory  = true;
                ofdlg.ShowHelp          = false;
                ofdlg.CheckPathExists   = true;
                ofdlg.AddExtension      = true;
                ofdlg.ValidateNames     = true;

                if( ofdlg.ShowDialog() == DialogResult.OK )
                {
                    ret                 = DialogResult.OK;
                    csvPath             = ofdlg.FileName;
                }
            }
            return ret;
        }

        /// <summary>
        /// Only asks for a save path; this method writes no data. It returns OK and sets csvPath
        /// only when the user confirms.
        /// </summary>
        public DialogResult SaveCsvData(ref string csvPath)
        {
            DialogResult ret = DialogResult.Cancel;

            using( SaveFileDialog sfdlg = new SaveFileDialog() )
            {
                sfdlg.Title                     = m_stringTable.GetString( (GXW3StringID)2000042 /* IDS_TEMP_TUNING_DIALOG_SAVE_FILE */ );
                sfdlg.FileName                  = DEFAULT_FILE_STRING;
                sfdlg.Filter                    = FILTER_FILE_STRING;
                sfdlg.FilterIndex               = 1;
                sfdlg.RestoreDirectory          = true;
                sfdlg.ShowHelp                  = false;
                sfdlg.CreatePrompt              = false;
                // Asks before an existing file is overwritten, and does not ask before a new file
                // is created.
                sfdlg.OverwritePrompt           = true;
                sfdlg.CheckPathExists           = true;
                sfdlg.AddExtension              = true;
                sfdlg.ValidateNames             = true;

                if( sfdlg.ShowDialog() == DialogResult.OK )
                {
                    ret = DialogResult.OK;
                    csvPath = sfdlg.FileName;
                }
            }
            return ret;
        }
        #endregion
    }
}
