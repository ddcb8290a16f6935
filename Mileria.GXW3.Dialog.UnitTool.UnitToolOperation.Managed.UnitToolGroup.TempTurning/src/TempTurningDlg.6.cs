/*
 * Exports the dialog's data to a UTF-8 text file, and handles the File menu and form closing.
 * WriteCsvData writes fixed sections in order: the title, the file's creation time, and basic info
 * with the unit name. It then writes a channel header and one row per trace parameter, followed by
 * the names, ARGB colours and Enabled flags of both charts' exported series. Last comes one
 * timestamped row per point of buffer-memory series 2, with the three quoting helpers applied to
 * most fields. Open clears and rebuilds both charts before reading a file, and Save refuses to run
 * unless buffer series 2 exists and has points.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using System.Text;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    public partial class TempTurningDlg : Form
    {
        /// <summary>
        /// CSV出力
        /// </summary>
        public void WriteCsvData(string csvPath)
        {
            // sData is reused as the buffer for every field just before it is written.
            string sData = "";

            // Any exception while opening or writing the file, including an index out of range
            // when the charts hold fewer series than expected, ends up in the catch below.
            try
            {
                // Passing false for append overwrites an existing file, and Encoding.UTF8 makes
                // the writer emit a byte order mark at the start.
                using (StreamWriter sw = new StreamWriter(csvPath, false, Encoding.UTF8))
                { 
                    // 【タイトル】
                    sData = CSV_FILE_TITLE;
                    sData = EncloseDoubleQuotesIfNeed(sData);
                    sw.Write(sData);
                    sw.Write("\r\n");
                    // 作成日付
                    sData = System.IO.File.GetCreationTime(csvPath).ToString();
                    sData = EncloseDoubleQuotesIfNeed(sData);
                    sw.Write(sData);
                    sw.Write("\r\n");
                    // 基本情報
                    sData = m_stringTable.GetString(GXW3StringID.ID_UNITTOOL_LABEL_385);    // "[BasicInfo]"
                    sData = EncloseDoubleQuotesIfNeed(sData);
                    sw.Write(sData);
                    sw.Write("\r\n");
                    // "Unit Name:" OR "ユニット名:"
                    sData = m_stringTable.GetString(GXW3StringID.ID_UNITTOOL_LABEL_389); 
                    sData = EncloseDoubleQuotesIfNeed(sData);
                    sw.Write(sData); 
                    // Despite the CSV naming, fields are separated by tabs and rows end with CRLF.
                    sw.Write("\t");
                    sData = m_BasicInfo.UnitName;
                    sData = EncloseDoubleQuotesIfNeed(sData);
                    sw.Write(sData);
                    sw.Write("\r\n");
                    //CHヘッダ
                    for (int col = 0; col <= 4; col++)
                    {
                        // Writes the five header cells CH, CH1, CH2, CH3 and CH4, however many
                        // traces there are.
                        sData = "CH";
                        if(col != 0)
                        {
                            sData += col.ToString();
                        }
                       
                        sw.Write(sData);
                        // The tab goes only between cells, so no separator trails the last one.
                        if (4 > col)
                        {
                            sw.Write("\t");
                        }
                    }
                    sw.Write("\r\n");
                    //CHデータ
                    for (int col = 0; col < m_BasicInfo.traceInfoList.Count; col++)
                    {
                        // The parameter name is written as is, without the quoting helper.
                        sData = m_BasicInfo.traceInfoList[col].ParamName;
                        sw.Write(sData);
                        sw.Write("\t");
                        for (int row = 0; row < m_BasicInfo.traceInfoList[col].Values.Count; row++)
                        {
                            sData = m_BasicInfo.traceInfoList[col].Values[row].ToString(NumberFormat.DefaultInfo);
                            sw.Write(sData);
                            // Each row's width follows that trace's own Values.Count, so rows can
                            // differ in length and need not match the five header cells.
                            if (m_BasicInfo.traceInfoList[col].Values.Count - 1 > row)
                            {
                                sw.Write("\t");
                            }
                        }
                        sw.Write("\r\n");
                    }
                    // 【性能偏差調整】
                    sData = m_stringTable.GetString(GXW3StringID.ID_UNITTOOL_LABEL_384);    // "[Temp Turning]"
                    sData = EncloseDoubleQuotesIfNeed(sData);
                    sw.Write(sData);
                    sw.Write("\r\n");
                    // "代表性系列:"
                    sData = m_stringTable.GetString(GXW3StringID.ID_UNITTOOL_LABEL_386);    
                    sData = EncloseDoubleQuotesIfNeed(sData);
                    sw.Write(sData);
                    sw.Write("\t");
                    // Colours and Enabled flags are collected in the same order the names are
                    // written, so the colour and visibility lines below line up column by column
                    // with the names line.
                    List<Color> sourceSeriesColorList = new List<Color>();
                    List<bool> sourceSeriesVisibleList = new List<bool>();
                    // Buffer-memory series are exported from index 2 and I/O signal series from
                    // index 1; the lower indices are left out of every section.
                    for (int col = 2; col < m_chart_BufferMemory.Series.Count; ++col)
                    {
                        string seriesName = m_chart_BufferMemory.Series[col].Name;
                        sourceSeriesColorList.Add(m_chart_BufferMemory.Series[col].Color);
                        sourceSeriesVisibleList.Add(m_chart_BufferMemory.Series[col].Enabled);
                        sData = seriesName;
                        sw.Write(sData);
                        if (m_chart_BufferMemory.Series.Count - 1 > col )
                        {
                            sw.Write("\t");
                        }
                    }
                    // A tab separates the two charts' groups only when the I/O chart has at least
                    // one exported series.
                    if (1 < m_chart_IOSignal.Series.Count)
                    {
                        sw.Write("\t");
                    }
                    for (int col = 1; col < m_chart_IOSignal.Series.Count; ++col)
                    {
                        string seriesName = m_chart_IOSignal.Series[col].Name;
                        sourceSeriesColorList.Add(m_chart_IOSignal.Series[col].Color);
                        sourceSeriesVisibleList.Add(m_chart_IOSignal.Series[col].Enabled);
                        sData = seriesName;
                        sw.Write(sData);
                        if (m_chart_IOSignal.Series.Count - 1 > col)
                        {
                            sw.Write("\t");
                        }
                    }
                    sw.Write("\r\n");
                    // "代表性系列色:" 
                    sData = m_stringTable.GetString(GXW3StringID.ID_UNITTOOL_LABEL_387); 
                    
                    sData = EncloseDoubleQuotesIfNeed(sData);
                    sw.Write(sData);
                    sw.Write("\t");
                    for (int col = 0; col < sourceSeriesColorList.Count; ++col)
                    {
                        // ToArgb packs alpha, red, green and blue into a signed 32-bit value;
                        // opaque red, for example, becomes 0xFFFF0000 and is written as -65536.
                        sData = sourceSeriesColorList[col].ToArgb().ToString();
                        sw.Write(sData);
                        if (sourceSeriesColorList.Count - 1 > col)
                        {
                            sw.Write("\t");
                        }
                    }
                    sw.Write("\r\n");
                    // "代表性系列カーブ表示:"
                    sData = m_stringTable.GetString(GXW3StringID.ID_UNITTOOL_LABEL_388); 
                    sData = EncloseDoubleQuotesIfNeed(sData);
                    sw.Write(sData);
                    sw.Write("\t");
                    for (int col = 0; col < sourceSeriesVisibleList.Count; ++col)
                    {
                        // bool.ToString writes True or False.
                        sData = sourceSeriesVisibleList[col].ToString();
                        sw.Write(sData);
                        if (sourceSeriesVisibleList.Count - 1 > col)
                        {
                            sw.Write("\t");
                        }
                    }
                    sw.Write("\r\n");
                    //CSVのみ出力
                    for (int row = 0; row < m_chart_BufferMemory.Series[2].Points.Count; row++)
                    {
                        // The timestamp is written once per row, taken from the first exported
                        // series.
                        bool bWriteXValue = true;
                        for (int col = 2; col < m_chart_BufferMemory.Series.Count; col++)
                        {
                            string crtData;
                            if (bWriteXValue)
                            {
                                // XValue is read as an OLE Automation date and formatted with
                                // DateTime.ToString in the current culture.
                                string data = DateTime.FromOADate(m_chart_BufferMemory.Series[col].Points[row].XValue).ToString();
                                data = EncloseDoubleQuotesIfNeed(data);
                                sw.Write(data);
                                sw.Write("\t");
                                bWriteXValue = false;
                            }

                            // Default written when this series has no point at this row.
                            crtData = "0";
                            if(row < m_chart_BufferMemory.Series[col].Points.Count )
                            {
                                crtData = m_chart_BufferMemory.Series[col].Points[row].YValues[0].ToString(NumberFormat.DefaultInfo);
                            }
                            crtData = EncloseDoubleQuotesIfNeed(crtData);
                            sw.Write(crtData);
                            if (m_chart_BufferMemory.Series.Count - 1 > col)
                            {
                                sw.Write("\t");
                            }
                        }
                        // Same group separator as in the names line, so data columns stay under
                        // their series names.
                        if(1 < m_chart_IOSignal.Series.Count)
                        {
                            sw.Write("\t");
                        }
                        for (int col = 1; col < m_chart_IOSignal.Series.Count; col++)
                        {
                            string crtData;
                            if (bWriteXValue)
                            {
                                string data = DateTime.FromOADate(m_chart_IOSignal.Series[col].Points[row].XValue).ToString();
                                data = EncloseDoubleQuotesIfNeed(data);
                                sw.Write(data);
                                sw.Write("\t");
                                bWriteXValue = true;
                            }
                            crtData = "0";
                            // Padding with 0 works as in the buffer-memory loop above.
                            if (row < m_chart_IOSignal.Series[col].Points.Count)
                            {
                                crtData = m_chart_IOSignal.Series[col].Points[row].YValues[0].ToString(NumberFormat.DefaultInfo);
                            }
                            crtData = EncloseDoubleQuotesIfNeed(crtData);
                            sw.Write(crtData);
                            if (m_chart_IOSignal.Series.Count - 1 > col)
                            {
                                sw.Write("\t");
                            }
                        }
                        sw.Write("\r\n");
                    }
                }
            }
            catch (System.Exception)
            {
                // Every failure produces only this message and nothing is rethrown, so
                // MenuItem_Save_Click cannot tell whether the export succeeded.
                ShowInfoMessage(GXW3StringID.ID_UNITTOOL_MESSAGE_165);  // CSV出力失敗
            }
        }

        /// <summary>
        /// Returns the field unchanged unless NeedEncloseDoubleQuotes asks for quoting.
        /// </summary>
        private string EncloseDoubleQuotesIfNeed(string field)
        {
            if (NeedEncloseDoubleQuotes(field))
                return EncloseDoubleQuotes(field);
            return field;
        }

        /// <summary>
        /// Doubles each embedded quote and wraps the whole field, so a"b becomes "a""b" with quotes
        /// at both ends.
        /// </summary>
        private string EncloseDoubleQuotes(string field)
        {
            if (field.IndexOf('"') > -1)
                field = field.Replace("\"", "\"\"");
            return "\"" + field + "\"";
        }

        /// <summary>
        /// Quoting is triggered by a double quote, comma, CR or LF anywhere, or by a space or tab
        /// at either end of the field.
        /// </summary>
        private bool NeedEncloseDoubleQuotes(string field)
        {
            return field.IndexOf('"') > -1 ||
                field.IndexOf(',') > -1 ||
                field.IndexOf('\r') > -1 ||
                field.IndexOf('\n') > -1 ||
                field.StartsWith(" ") ||
                field.StartsWith("\t") ||
                field.EndsWith(" ") ||
                field.EndsWith("\t");
        }

        /// <summary>
        /// Sets the closing flag, stops the handler's monitoring if a handler exists, stops the
        /// monitor timer and then calls Form_Close, in that order.
        /// </summary>
        private void TempTurningDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_FormCloseFg = true;
            if (m_handller != null)
            {
                m_handller.StopMonitor();
            }
            // ステージ監視用タイマを止める
            StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR);
            Form_Close();
        }

        private void MenuItem_Open_Click(object sender, EventArgs e)
        {
            string filePath = "";
            DialogResult result = DialogResult.Yes;

            // The confirmation appears only while monitoring is not offline; offline, result stays
            // Yes and the file dialog opens directly.
            if (false == m_bMonitorOffLineFg)
            {
                result = ShowExclamationMessage(GXW3StringID.ID_UNITTOOL_MESSAGE_163);
            }
            if (DialogResult.Yes == result)
            {
                // ShowOpenDlg fills filePath through the ref parameter, and nothing is loaded
                // unless it returns OK.
                if (DialogResult.OK == ShowOpenDlg(ref filePath))
                {
                    // 再初期化
                    m_chart_BufferMemory.Series.Clear();
                    // Both charts are cleared before InitChart rebuilds them, so series from the
                    // previous session or file are not left next to those ReadCsvData adds.
                    m_chart_IOSignal.Series.Clear();
                   
                    InitChart(m_chart_BufferMemory, TempTurningDlg.ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR, true);
                    InitChart(m_chart_IOSignal, TempTurningDlg.ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_CONTROL_ORDER, true);
                    //csv展開
                    ReadCsvData(filePath);

                    // The dialog switches to offline status only after a file has been loaded;
                    // cancelling the open dialog leaves the status unchanged.
                    SetOfflineStatus();
                }
                // フォーカスが外れているとグラフをクリックした際にクラッシュするので
                Application.DoEvents();
                this.Activate();
            }
        }

        private void MenuItem_Save_Click(object sender, EventArgs e)
        {
            string filePath = "";
            // Short-circuit evaluation checks that series 2 exists before reading its points,
            // which is the same series WriteCsvData uses for its row count.
            if(2 >= m_chart_BufferMemory.Series.Count
               || 0 == m_chart_BufferMemory.Series[2].Points.Count)
            {
                ShowInfoMessage(GXW3StringID.ID_UNITTOOL_MESSAGE_159);
                return;
            }
            // SaveCsvData supplies the path through ref, and the export runs only on OK.
            if (DialogResult.OK == SaveCsvData(ref filePath))
            {
                //CSV出力
                WriteCsvData(filePath);
            }
        }

        private void MenuItem_Close_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so TempTurningDlg_FormClosing runs its shutdown steps here
            // as well.
            Close();
        }
    }
}
