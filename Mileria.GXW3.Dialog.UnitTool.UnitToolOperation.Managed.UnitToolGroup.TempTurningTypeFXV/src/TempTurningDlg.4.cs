/*
 * Styles the monitor and control-order grids row by row, writes an edited grid cell back to the
 * unit through m_handller, and switches measurement on and off. It also records the basic trace
 * settings for saving, and opens the CSV open and save dialogs. CellStyleSetting applies combo
 * lists, read-only masks and monitor colours, then hands over to DisableNotUseCell to darken empty
 * cells. WriteUnitDevice finds the GRID_DATA entry at the edited cell and turns its display text
 * back into a device value. Both branches of ProtChange finish with GetTraceBasicInfo, which
 * rebuilds m_BasicInfo.traceInfoList from fresh server reads. StartMonRegist pauses all timers
 * while the registration dialog edits m_stMonParamGridDataList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;



namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
    public partial class TempTurningDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// グリッドのセルを設定する
        /// </summary>
        /// <param name="Gridkind"></param>
        /// <param name="GridDataList"></param>
        private void CellStyleSetting(ENUM_TARGET_GRID_KIND Gridkind, ref List<GRID_DATA> GridDataList)
        {
            C1.Win.C1FlexGrid.C1FlexGrid c1Grid;
            // The two grids differ only in where masking starts: the monitor grid masks from
            // column 0 and the control-order grid from column 1. Both begin empty-cell masking at
            // row 2, so the first two rows are never darkened.
            int iMaskStartColIndex = 0;
            int iMaskStartRowIndex = 0;
            // グリッドの判定
            if (ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR == Gridkind)
            {
                // The mask spans column 0 of the monitor grid, so a read-only monitor row gets its
                // name cell re-coloured further down.
                c1Grid = m_c1FlexGrid_MonStatus;
                iMaskStartColIndex = 0;
                iMaskStartRowIndex = 2;
            }
        else
            {
                // On the control-order grid, masks start at column 1, so column 0 keeps its own
                // style.
                c1Grid = m_c1FlexGrid_ControlOrder;
                iMaskStartColIndex = 1;
                iMaskStartRowIndex = 2;
            }

            // 制御指令の状態に応じてセル属性の設定を行う
            for (int i = 0; i < GridDataList.Count; i++)
            {
                int RowIndex = GridDataList[i].ParamData.iRowIndex;
                // Merging only happens on the control-order grid, and covers column 1 to the last
                // column of the row when the parameter is shared by all channels.
                if (m_c1FlexGrid_ControlOrder == c1Grid
                    && COMMON_DATA_FLG.TRUE == GridDataList[i].ParamData.CHCommflg)
                {
                    // CHの共通フラグがTrueならCHのセルをマージ
                    C1.Win.C1FlexGrid.CellRange range =
                        c1Grid.GetCellRange(GridDataList[i].ParamData.iRowIndex, 1, GridDataList[i].ParamData.iRowIndex,
                                            c1Grid.Cols.Count - 1);
                    c1Grid.MergedRanges.Add(range);
                }

                // A row with a dictionary becomes a combo row: each key is the device value and
                // each value is the text shown to the user.
                if (GridDataList[i].ParamData.Dictionary_ComboVal != null)
                {
                    string szItemList = "";
                    bool bitemset = false;
                    // スタイルの定義
                    foreach (KeyValuePair<int, string> values in GridDataList[i].ParamData.Dictionary_ComboVal)
                    {
                        // The separator goes only between items, so {0:"OFF", 1:"ON"} gives the
                        // pipe-separated list "OFF|ON".
                        if (!string.IsNullOrEmpty(szItemList))
                        {
                            szItemList += "|";
                        }

                        szItemList += values.Value;
                        // 現在値
                        if (!bitemset && values.Key ==
                            System.Convert.ToInt32(c1Grid[GridDataList[i].ParamData.iRowIndex,
                                                          GridDataList[i].ParamData.iColIndex]))
                        {
                            // The raw numeric value in the cell is replaced by its display text,
                            // e.g. 1 becomes "ON".
                            c1Grid.SetData(GridDataList[i].ParamData.iRowIndex, GridDataList[i].ParamData.iColIndex,
                                values.Value);
                            bitemset = true;
                        }
                    }

                    // Style names carry the row index, so each row gets its own style object and
                    // rows do not share one.
                    c1Grid.Styles.Add("Combo" + RowIndex.ToString());
                    c1Grid.Styles["Combo" + RowIndex.ToString()].ComboList = szItemList;
                    // The style is set on the whole row, so every cell in that row offers the same
                    // combo list.
                    c1Grid.Rows[RowIndex].Style = c1Grid.Styles["Combo" + RowIndex.ToString()];
                }
                // セルのマスク
                if (GridDataList[i].ParamData.Data_Access == ACCESS.READ)
                {
                    // Read-only rows get a ControlDark background from the mask start column to
                    // the last column, and editing is turned off for the entire row.
                    c1Grid.Styles.Add("MaskStyle" + RowIndex.ToString()).BackColor = SystemColors.ControlDark;
                    C1.Win.C1FlexGrid.CellRange ad =
                        c1Grid.GetCellRange(GridDataList[i].ParamData.iRowIndex, iMaskStartColIndex,
                                            GridDataList[i].ParamData.iRowIndex, c1Grid.Cols.Count - 1);
                    c1Grid.Rows[GridDataList[i].ParamData.iRowIndex].AllowEditing = false;
                    ad.Style = c1Grid.Styles["MaskStyle" + RowIndex.ToString()];

                    // On the monitor grid, the name cell goes back to Window. Column 1 gets a
                    // Window background with the parameter's trace colour as text colour, so a
                    // masked monitor value stays readable in its chart colour.
                    if (ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR == Gridkind)
                    {
                        //監視状態では監視項目のセルの色を変更
                        c1Grid.Styles.Add("ParamNameMaskStyle" + RowIndex.ToString()).BackColor = SystemColors.Window;
                        C1.Win.C1FlexGrid.CellRange ae =
                            c1Grid.GetCellRange(GridDataList[i].ParamData.iRowIndex, 0,
                                                GridDataList[i].ParamData.iRowIndex, 0);
                        ae.Style = c1Grid.Styles["ParamNameMaskStyle" + RowIndex.ToString()];

                        C1.Win.C1FlexGrid.CellStyle monColorMaskStyle =
                            c1Grid.Styles.Add("MonColorMaskStyle" + RowIndex.ToString());
                        monColorMaskStyle.BackColor = SystemColors.Window;
                        monColorMaskStyle.ForeColor = GridDataList[i].ParamData.monitorColor;
                        C1.Win.C1FlexGrid.CellRange af =
                            c1Grid.GetCellRange(GridDataList[i].ParamData.iRowIndex, 1,
                                                GridDataList[i].ParamData.iRowIndex, 1);
                        af.Style = c1Grid.Styles["MonColorMaskStyle" + RowIndex.ToString()];
                    }
                }
        else
                {
                    // Writable rows get a Window background and editing turned back on, which
                    // undoes a mask applied to the same row by an earlier call.
                    c1Grid.Styles.Add("NonMaskStyle" + RowIndex.ToString()).BackColor = SystemColors.Window;
                    C1.Win.C1FlexGrid.CellRange ag =
                        c1Grid.GetCellRange(GridDataList[i].ParamData.iRowIndex, iMaskStartColIndex,
                                            GridDataList[i].ParamData.iRowIndex, c1Grid.Cols.Count - 1);
                    c1Grid.Rows[GridDataList[i].ParamData.iRowIndex].AllowEditing = true;
                    ag.Style = c1Grid.Styles["NonMaskStyle" + RowIndex.ToString()];

                    // Editable monitor rows also show column 1 in the parameter's trace colour.
                    if (ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR == Gridkind)
                    {
                        //監視状態では監視項目のセルの色を変更
                        C1.Win.C1FlexGrid.CellStyle monColorMaskStyle =
                            c1Grid.Styles.Add("MonColorNonMaskStyle" + RowIndex.ToString());
                        monColorMaskStyle.BackColor = SystemColors.Window;
                        monColorMaskStyle.ForeColor = GridDataList[i].ParamData.monitorColor;
                        C1.Win.C1FlexGrid.CellRange af =
                            c1Grid.GetCellRange(GridDataList[i].ParamData.iRowIndex, 1,
                                                GridDataList[i].ParamData.iRowIndex, 1);
                        af.Style = c1Grid.Styles["MonColorNonMaskStyle" + RowIndex.ToString()];
                    }
                }
            }

            //表示されていないセルをマスク
            DisableNotUseCell(c1Grid, iMaskStartColIndex, iMaskStartRowIndex);
        }


        /// <summary>
        /// 使用されていないセルをマスク
        /// </summary>
        /// <param name="c1FlexGrid"></param>
        /// <param name="iMaskStartColIndex"></param>
        /// <param name="iMaskStartRowIndex"></param>
        private void DisableNotUseCell(C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid, int iMaskStartColIndex,
                                       int iMaskStartRowIndex)
        {
            // One shared style is used for every unused cell in the grid.
            string szMaskStyleNotUse = "MaskStyleNotUse";
            C1.Win.C1FlexGrid.CellStyle CSMaskStyleNotUse =
                c1FlexGrid.Styles.Add(szMaskStyleNotUse);
            CSMaskStyleNotUse.BackColor = SystemColors.ControlDarkDark;


            // Every cell from the start row and column to the grid's end is checked, including
            // those already styled by CellStyleSetting.
            for (int i = iMaskStartRowIndex; i < c1FlexGrid.Rows.Count; i++)
            {
                for (int j = iMaskStartColIndex; j < c1FlexGrid.Cols.Count; j++)
                {
                    C1.Win.C1FlexGrid.CellRange range =
                        c1FlexGrid.GetCellRange(i, j);

                    // DataDisplay is the formatted text of the cell. Any empty cell gets
                    // ControlDarkDark, which replaces the row style set earlier because this runs
                    // last. Cells with text keep their style.
                    if (string.IsNullOrEmpty(range.DataDisplay))
                    {
                        range.Style = c1FlexGrid.Styles[szMaskStyleNotUse];
                    }
                }
            }
        }

        /// <summary>
        /// ユニット書き込み
        /// </summary>
        /// <param name="Gridkind"></param>
        /// <param name="GridDataList"></param>
        /// <param name="iSelectRowIndex"></param>
        /// <param name="iSelectColIndex"></param>
        private void WriteUnitDevice(ENUM_TARGET_GRID_KIND Gridkind, ref List<GRID_DATA> GridDataList,
                                     int iSelectRowIndex, int iSelectColIndex)
        {
            C1.Win.C1FlexGrid.C1FlexGrid c1Grid;
            // グリッドの判定
            if (ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR == Gridkind)
            {
                c1Grid = m_c1FlexGrid_MonStatus;
            }
        else
            {
                c1Grid = m_c1FlexGrid_ControlOrder;
            }

            // Only the first entry whose row and column equal the selected cell is used, and every
            // branch returns right after it. If no entry matches, nothing is written.
            foreach (GRID_DATA value in GridDataList)
            {
                if (value.ParamData.iRowIndex == iSelectRowIndex && value.ParamData.iColIndex == iSelectColIndex)
                {
                    // デバイス種別の判定
                    if (DEVICE_TYPE.DEVICE_Y == value.ParamData.DeviceType)
                    {
                        // For Y devices, the address is offset by 16 before the cast to
                        // OPERATION_TYPE; e.g. iAddress 2 becomes enum value 18.
                        OPERATION_TYPE Address =
                            (OPERATION_TYPE) (value.ParamData.iAddress + 16);

                        ON_OFF value1;

                        if (value.ParamData.Dictionary_ComboVal == null)
                        {
                            // Without a dictionary, the cell object is unboxed straight to ON_OFF,
                            // so the cell must hold a value of that enum's type.
                            value1 = (ON_OFF) c1Grid[iSelectRowIndex, iSelectColIndex];
                        }
                    else
                        {
                            string szSerch = (string) c1Grid[iSelectRowIndex, iSelectColIndex];
                            // The display text is looked up to find its key. If no text matches,
                            // FirstOrDefault returns the default pair, so key 0 is written.
                            value1 = (ON_OFF) value.ParamData.Dictionary_ComboVal.FirstOrDefault(x => x.Value == szSerch).Key;
                        }
                        m_handller.WritePcOneDeviceData(Address, value1);
                        return;
                    }
                if (DEVICE_TYPE.DEVICE_U == value.ParamData.DeviceType)
                {
                    // The U-device branch writes buffer memory at iAddress, choosing the write
                    // call by Data_Type below.
                    uint Address = (uint) value.ParamData.iAddress;


                    int word_data;
                    int word_u_data;

                    if (value.ParamData.Dictionary_ComboVal == null)
                    {
                        string szUnit = "";
                        string szSetval = "";
                        // グリッドの入力値単位と書き込み値のごとに変換を実装
                        switch (value.ParamData.Data_EngUnit)
                        {
                            case ENG_UNIT.TEMP_C:
                                szUnit = m_stringTable.GetString(GXW3StringID._2000039 /* "℃" */);
                                break;
                            case ENG_UNIT.TEMP_F:
                                szUnit = m_stringTable.GetString(GXW3StringID._2000040 /* "℉" */);
                                break;
                            case ENG_UNIT.TIMES:
                                szUnit = m_stringTable.GetString(GXW3StringID._2000043 /* "回/hr" */);
                                break;
                            case ENG_UNIT.SECOND:
                                szUnit = "s";
                                break;
                            case ENG_UNIT.PERCENT:
                                szUnit = "%";
                                break;
                            case ENG_UNIT.MINUTES:
                                szUnit = "min";
                                break;
                        }

                        // グリッドから値の取得と単位を取り除く
                        szSetval = (string) c1Grid[iSelectRowIndex, iSelectColIndex];
                        // STRING units are never stripped, and an empty suffix is skipped because
                        // Replace would throw on an empty search string.
                        if (value.ParamData.Data_EngUnit != ENG_UNIT.STRING && !string.IsNullOrEmpty(szUnit))
                        {
                            szSetval = szSetval.Replace(szUnit, "");
                        }

                        // 精度を取得し、書き込み値を計算
                        double dSetval = 0;
                        // The TryParse result is not checked, so text that fails to parse leaves
                        // dSetval at 0 and 0 is written.
                        double.TryParse(szSetval,
                                        System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands,
                                        Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo,
                                        out dSetval);
                        // The value is scaled by 10^Data_MinInc and rounded to 6 decimals before
                        // truncating to int. E.g. "25.3℃" with Data_MinInc 1 gives 25.3 × 10 =
                        // 252.99999… which rounds to 253.0 and casts to 253.
                        word_data = (int) Math.Round(dSetval * Math.Pow(10, (int) value.ParamData.Data_MinInc), 6);
                        // word_u_data is computed the same way; only the separate-bit write below
                        // uses it.
                        word_u_data = (int) Math.Round(dSetval * Math.Pow(10, (int) value.ParamData.Data_MinInc), 6);
                    }
                else
                    {
                        string szSerch = (string) c1Grid[iSelectRowIndex, iSelectColIndex];
                        // Combo rows write the key of the selected text, with 0 when the text is
                        // not found.
                        word_data =
                            value.ParamData.Dictionary_ComboVal.FirstOrDefault(x => x.Value == szSerch).Key;

                        word_u_data =
                            value.ParamData.Dictionary_ComboVal.FirstOrDefault(x => x.Value == szSerch).Key;
                    }

                    if (DATATYPE.WORD_SEPALATE_BIT == value.ParamData.Data_Type)
                    {
                        // Separate-bit writes take the address as a double and the word_u_data
                        // value.
                        double adress = (int) value.ParamData.iAddress;
                        m_handller.WriteBufferMemoryData_Sepalate(adress, word_u_data);
                        return;
                    }


                    if (DATATYPE.WORD_SELECT_BIT == value.ParamData.Data_Type)
                    {
                        // Select-bit writes pass the bit position from iBitPos along with the word
                        // address.
                        uint bitAddress = (uint) value.ParamData.iBitPos;
                        m_handller.WriteBufferMemoryData(Address, bitAddress, word_data);
                        return;
                    }

                    // Any other data type is written as a whole word at the address.
                    m_handller.WriteBufferMemoryData(Address, word_data);
                    return;
                }
                    // An entry at the selected cell whose device type is neither Y nor U is left
                    // unwritten.
                    return;
                }
            }
        }


        /// <summary>
        /// 測定開始・計測停止
        /// </summary>
        private void ProtChange()
        {
            // The wait cursor is reset on both the early exit and the normal end. Both branches
            // fall through to GetTraceBasicInfo, so trace info is re-read on start and on stop.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // 監視項目が
            if (m_stMonParamGridDataList.Count == 0)
            {
                // Measurement cannot start or stop with no monitored items; an information message
                // is shown instead.
                ShowInfoMessage(GXW3StringID._3000017);
                this.Cursor = System.Windows.Forms.Cursors.Default;
                return;
            }

            // A false plot status means measurement is starting. The controls that change the item
            // list, the colours, the chart cursor, scrolling or files are disabled until it stops.
            if (!m_handller.GetProtStatus())
            {
                MenuItem_ProtStart.CheckState = CheckState.Checked;
                MenuItem_ProtStop.CheckState = CheckState.Unchecked;

                m_button_TraceClear.Enabled = false;
                m_hScrollBar_ForChart.Enabled = false;
                m_button_ProtStatus.Text =
                    m_stringTable.GetString(GXW3StringID._2000006 /* "測定停止" */);
                m_label_ProtStatus.Text =
                    m_stringTable.GetString(GXW3StringID._2000027 /*計測中*/);

                MenuItem_MonRegist.Enabled = false;
                m_ContextMenuItem_MonRegist.Enabled = false;

                m_chart_BufferMemory.ChartAreas[0].CursorX.IsUserEnabled = false;

                MenuItem_Sensor.Enabled = false;
                m_ContextMenuItem_Delete.Enabled = false;
                m_ContextMenuItem_ColorChange.Enabled = false;

                MenuItem_Open.Enabled = false;
                MenuItem_Save.Enabled = false;

                m_bIs_First_Prot = true;

                // Series from the previous run are removed and both charts re-initialised before
                // new series are added, so old and new traces never mix.
                m_chart_BufferMemory.Series.Clear();
                m_chart_IOSignal.Series.Clear();
                InitChart(this.m_chart_BufferMemory, ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR, true);
                InitChart(this.m_chart_IOSignal, ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_CONTROL_ORDER, true);

                // データ領域の設定
                SetChartSeriesData(m_stMonParamGridDataList, false);
                // Append-info items are added after the monitored items, with names prefixed by
                // "*".
                SetChartSeriesData(m_stAppendInfoDataList, true);

                // 監視開始
                if (!m_handller.GetMonitorStatus())
                {
                    // Starting a plot also starts monitoring if it is not running; stopping the
                    // plot leaves monitoring as it is.
                    MonStatusChange();
                }

                TraceOn();

                // The plot status is set before the plot timer starts with m_dProtInterval.
                m_handller.SetProtStatus(true);
                StartTimer(ENUM_ID_TIMER_KIND.ID_TIMER_PROT_USER, m_dProtInterval);
            }
        else
            {
                // The stop branch re-enables the controls locked on start, flips the menu checks,
                // clears the plot status and stops only the plot timer.
                MenuItem_ProtStart.CheckState = CheckState.Unchecked;
                MenuItem_ProtStop.CheckState = CheckState.Checked;

                m_button_TraceClear.Enabled = true;

                MenuItem_MonRegist.Enabled = true;
                m_ContextMenuItem_MonRegist.Enabled = true;

                MenuItem_Sensor.Enabled = true;
                m_ContextMenuItem_Delete.Enabled = true;
                m_ContextMenuItem_ColorChange.Enabled = true;

                m_chart_BufferMemory.ChartAreas[0].CursorX.IsUserEnabled = true;
                m_hScrollBar_ForChart.Enabled = true;

                m_button_ProtStatus.Text =
                    m_stringTable.GetString(GXW3StringID._2000005 /* "測定開始" */);
                m_label_ProtStatus.Text = m_stringTable.GetString(GXW3StringID._2000028 /*計測停止*/);

                MenuItem_Open.Enabled = true;
                MenuItem_Save.Enabled = true;

                m_handller.SetProtStatus(false);
                StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_PROT_USER);
            }

            //基本情報を記録
            GetTraceBasicInfo();

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// チャート表示の軸を設定する。
        /// </summary>
        /// <param name="stParamGridDataList"></param>
        private void SetChartSeriesData(List<GRID_DATA> stParamGridDataList, bool AppendInfoFlg)
        {
            // Each item adds one series, or two for span-type plot kinds. If GetProtKind fails for
            // one item, a message is shown and the loop ends: series already added stay, and later
            // items get none.
            foreach (GRID_DATA param in stParamGridDataList)
            {
                PROTKIND ProtKind = PROTKIND._NotSupport;
                int iAddZone = 1;


                if (!GetProtKind(param, ref ProtKind, false))
                {
                    System.Windows.Forms.MessageBox.Show(
                        m_stringTable.GetString(GXW3StringID._2000035 /* "サーバから値を取得できませんでした。" */));

                    return;
                }

                // スパン型だと項目が二つ増えるため
                if (IsZoneAddFlg(ProtKind))
                {
                    // IsZoneAddFlg decides whether the item gets two series.
                    iAddZone = 2;
                }

                for (int i = 0; i < iAddZone; i++)
                {
                    System.Windows.Forms.DataVisualization.Charting.Series Series =
                        new System.Windows.Forms.DataVisualization.Charting.Series();

                    // 単位の判定に合わせて、Y軸の目盛をDT型かPF型に変更
                    if (ENG_UNIT.PERCENT == param.ParamData.Data_EngUnit)
                    {
                        Series.YAxisType =
                            System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;
                        if (PROTKIND.BAND_SetValPercent == ProtKind)
                        {
                            Series.YAxisType =
                                System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
                        }
                    }
        else
                    {
                        Series.YAxisType =
                            System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
                    }

                    Series.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
                    // 凡例への表示をオフ
                    Series.IsVisibleInLegend = false;
                    // Series names join channel and parameter name, e.g. "CH1PV". Span kinds add
                    // the loop index, giving "CH1PV0" and "CH1PV1". Append info adds a leading
                    // "*", giving "*CH1PV".
                    Series.Name = "CH" + param.iCH.ToString() + param.ParamData.szParamName +
                                  (IsZoneAddFlg(ProtKind) ? i.ToString() : "");
                    // 補助情報を選択した時
                    if (AppendInfoFlg)
                    {
                        Series.Name = "*" + Series.Name;
                    }

                    Series.Color = param.ParamData.monitorColor;
                    // I/O信号の判定
                    if (CHART_TYPE.IOSIGNAL == param.ParamData.chart_Type)
                    {
                        // I/O signals are drawn as step lines on the I/O chart. All other items go
                        // to the buffer-memory chart as lines with square markers of size 3.
                        Series.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;
                        // IO信号を階段状に表示
                        Series.ChartType =
                            System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
                        m_chart_IOSignal.Series.Add(Series);
                    }
        else
                    {
                        Series.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                        Series.MarkerStyle =
                            System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
                        Series.MarkerColor = param.ParamData.monitorColor;
                        Series.MarkerSize = 3;
                        m_chart_BufferMemory.Series.Add(Series);
                    }
                }
            }
        }

        /// <summary>
        /// 保存するためのトレース情報を取得
        /// </summary>
        private void GetTraceBasicInfo()
        {
            // ユニット名
            m_BasicInfo.UnitName = m_szUnitName;

            // TraceInfoリストの初期化
            m_BasicInfo.traceInfoList = new List<ST_TRACE_INFO>();

            // 入力レンジ
            short[] CHInputRange = new short[4];
            // Each failed server read shows a message and returns. traceInfoList then holds only
            // the entries added before the failure, since it was recreated at the start.
            if (!m_handller.GetCHInputRange(ref CHInputRange))
            {
                System.Windows.Forms.MessageBox.Show(
                    m_stringTable.GetString(GXW3StringID._2000035 /* "サーバから値を取得できませんでした。" */));
                return;
            }

            // Short readings are widened to doubles, because ST_TRACE_INFO takes a List<double>.
            List<double> lCHInputRange = new List<double>(4);
            foreach (short value in CHInputRange)
            {
                lCHInputRange.Add(value);
            }

            ST_TRACE_INFO stCHInputRange =
                new ST_TRACE_INFO(m_stringTable.GetString(GXW3StringID._2040011 /* "入力レンジ" */), lCHInputRange);
            m_BasicInfo.traceInfoList.Add(stCHInputRange);

            // 動作モード
            List<double> lControlMode = new List<double>(4);
            // Each channel in the first group and then the second group adds its group's control
            // mode, so the list follows channel-group order.
            foreach (int iCH in ConstValuesCH.CHList_GR1)
            {
                lControlMode.Add(m_controlMode_GR1);
            }

            foreach (int iCH in ConstValuesCH.CHList_GR2)
            {
                lControlMode.Add(m_controlMode_GR2);
            }

            ST_TRACE_INFO stControlMode =
            new ST_TRACE_INFO(m_stringTable.GetString(GXW3StringID._2040012 /* "動作モード" */), lControlMode);
            m_BasicInfo.traceInfoList.Add(stControlMode);

            // 制御周期
            short[] ControlCycle = new short[4];
            if (!m_handller.GetControlCycle(ref ControlCycle))
            {
                System.Windows.Forms.MessageBox.Show(
                    m_stringTable.GetString(GXW3StringID._2000035 /* "サーバから値を取得できませんでした。" */));
                return;
            }

            List<double> lControlCycle = new List<double>(4);
            foreach (short value in ControlCycle)
            {
                lControlCycle.Add(value);
            }

            ST_TRACE_INFO stControlCycle =
            new ST_TRACE_INFO(m_stringTable.GetString(GXW3StringID._2040013 /* "制御周期" */), lControlCycle);
            m_BasicInfo.traceInfoList.Add(stControlCycle);

            // 警報モード
            short Default = 1;
            List<double> lAlarmMode_Def = new List<double>(4);

            // The default row is four entries of 1, added ahead of the four alarm rows.
            for (int i = 0; i < 4; i++)
            {
                lAlarmMode_Def.Add(Default);
            }

            ST_TRACE_INFO stAlarmMode_Def =
                new ST_TRACE_INFO(m_stringTable.GetString(GXW3StringID._2040014 /* "デフォルト" */), lAlarmMode_Def);
            m_BasicInfo.traceInfoList.Add(stAlarmMode_Def);

            short[,] AlarmMode = new short[4, 4];

            // For each of alarms 1–4, channels 1–4 are read in turn (both 1-based in the call),
            // making one row per alarm. When all reads succeed, the list holds 8 entries: range,
            // mode, cycle, default, then alarms 1 to 4.
            for (short alarmNo = 0; alarmNo < 4; alarmNo++)
            {
                List<double> AlarmModeList = new List<double>();
                for (int chNo = 0; chNo < 4; chNo++)
                {
                    if (!m_handller.GetAlarmMode(chNo + 1, (short) (alarmNo + 1),
                                                 ref AlarmMode[alarmNo, chNo]))
                    {
                        System.Windows.Forms.MessageBox.Show(
                            m_stringTable.GetString(GXW3StringID._2000035 /* "サーバから値を取得できませんでした。" */));
                        return;
                    }

                    AlarmModeList.Add(AlarmMode[alarmNo, chNo]);
                }

                ST_TRACE_INFO CtrlMode =
                    new ST_TRACE_INFO(
                        string.Format(m_stringTable.GetString(GXW3StringID._2040015 /* "{0}警報" */), alarmNo + 1),
                        AlarmModeList);

                m_BasicInfo.traceInfoList.Add(CtrlMode);
            }
        }

        /// <summary>
        /// エラーによるクローズ。
        /// </summary>
        private void ErrorClose()
        {
            // The error flag is set and monitoring stopped before Close runs.
            m_bErrorFlg = true;
            m_handller.StopMonitor();
            Close();
        }

        /// <summary>
        /// int型をコード表記型に変換
        /// </summary>
        /// <param name="code"></param>
        string ConvertToCodeString(int code)
        {
            string codestring = "";
            // Code 0 maps to the normal-end text; any other code becomes "0x" followed by the code
            // formatted with CODE_FORMAT.
            if (code == 0)
            {
                codestring = m_stringTable.GetString(GXW3StringID._2000033 /* "正常終了" */);
            }
        else
            {
                codestring = "0x" + string.Format(CODE_FORMAT, code);
            }

            return codestring;
        }

        /// <summary>
        /// 監視項目登録を起動する
        /// </summary>
        private void StartMonRegist()
        {
            // 連続監視停止
            StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_ALL);

            // 監視項目登録ダイアログ表示
            MonRegistDlg monRegistDlg = new MonRegistDlg(ref m_handller, this);
            // The dialog gets a new list, but its entries are the same objects as in
            // m_stMonParamGridDataList, so edits made in the dialog are visible here.
            List<GRID_DATA> stMonParamGridDataList = new List<GRID_DATA>(m_stMonParamGridDataList);
            monRegistDlg.SetMonParamDataList(stMonParamGridDataList);
            DialogResult result = monRegistDlg.ShowDialog();

            if (DialogResult.OK == result)
            {
                //監視継続
                m_stMonParamGridDataList = monRegistDlg.GetMonParamDataList();
                // On OK, the dialog's list replaces the current one and m_bMonChangeFlg is raised.
                m_bMonChangeFlg = true;
            }
        else if (DialogResult.Cancel == result)
            {
                //編集前のデータに戻す
                for (int i = 0; i < m_stMonParamGridDataList.Count; i++)
                {
                    // On Cancel, row indices are reassigned 2, 3, 4… in list order, matching the
                    // grid's first data row of 2.
                    m_stMonParamGridDataList[i].ParamData.iRowIndex = 2 + i;
                }
            }
            // The monitor timer restarts at 500 whatever the dialog result was, after all timers
            // were stopped before the dialog opened.
            StartTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR, 500);
        }



        /// <summary>
        /// オープンダイアログを開く。
        /// </summary>
        /// <param name="csvPath"></param>
        public DialogResult ShowOpenDlg(ref string csvPath)
        {
            // Cancel is the default; csvPath is changed only when the user confirms.
            DialogResult OpenDelogResult = DialogResult.Cancel;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Title =
                m_stringTable.GetString(GXW3StringID._2000041 /* "CSVファイルを開く" */);
            openFileDialog1.InitialDirectory = DEFAULT_PATH_STRING;
            openFileDialog1.FileName = DEFAULT_FILE_STRING;
            openFileDialog1.Filter = FILTER_FILE_STRING;
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.ShowHelp = false;
            openFileDialog1.CheckPathExists = true;
            openFileDialog1.AddExtension = true;
            openFileDialog1.ValidateNames = true;

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                OpenDelogResult = DialogResult.OK;
                csvPath = openFileDialog1.FileName;
            }

            // The dialog is disposed on both paths before the result is returned.
            openFileDialog1.Dispose();

            return OpenDelogResult;
        }


        /// <summary>
        /// セーブダイアログを開く。
        /// </summary>
        /// <param name="csvPath"></param>
        ///
        /// <returns>処理結果</returns>
        public DialogResult SaveCsvData(ref string csvPath)
        {
            // Cancel is the default and csvPath is left unchanged unless the user confirms a file.
            DialogResult SaveDelogResult = DialogResult.Cancel;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Title =
                m_stringTable.GetString(GXW3StringID._2000042 /* "CSVファイルを保存する" */);
            saveFileDialog1.InitialDirectory = DEFAULT_PATH_STRING;
            saveFileDialog1.FileName = DEFAULT_FILE_STRING;
            saveFileDialog1.Filter = FILTER_FILE_STRING;
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.ShowHelp = false;
            saveFileDialog1.CreatePrompt = false;
            // An existing file triggers an overwrite prompt; a missing file is created without
            // asking.
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.CheckPathExists = true;
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.ValidateNames = true;

            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                SaveDelogResult = DialogResult.OK;

                csvPath = saveFileDialog1.FileName;
            }

            saveFileDialog1.Dispose();

            return SaveDelogResult;
        }
    }
}
