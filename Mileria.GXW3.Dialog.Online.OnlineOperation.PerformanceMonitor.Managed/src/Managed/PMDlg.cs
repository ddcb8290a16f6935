/*
 * Runs a performance-monitor dialog that shows per-core time ratios as a 100% stacked column chart
 * and a grid, plus a per-program grid and an END-processing grid, all filled from the
 * PerformanceMonitorControl passed to Initialize, which has to be called before the dialog is
 * used. Monitoring runs as a cycle: MonitorInterval starts a background thread that calls
 * UpdateBinaryData, MonitorUpdateInterval polls a status value shared under m_syncMonitorStateObj,
 * and on success the UI thread redraws every view. The status values are 0 idle, 1 reading, 2 read
 * succeeded and UInt16.MaxValue read failed. The start, stop, close and error paths each bring the
 * monitoring flag, the timers, that status and the control's open performance information back
 * into step. The target-core combo box filters program rows and END columns by comparing display
 * text that every view builds with the same core naming.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor.Managed
{
    #region CPerformanceMonitorDlgClass
    /// <summary>
    /// パフォーマンスモニタダイアログ
    /// </summary>
    public partial class PMDlg : Form
    {

        #region member variable

        /// <summary>
        /// Source of every string, count and row of data; set by Initialize and used by every
        /// handler afterwards, including FormClosed, which calls Terminate on it.
        /// </summary>
        private PerformanceMonitorControl m_PerformanceMonitorCtrl;
        /// <summary>
        /// True only while monitoring runs; it gates the timer ticks, the radio-button rebuild and
        /// the max-clear request, and on the start/stop path its value sets the Enabled state of
        /// the clear button and the three display-time radios.
        /// </summary>
        private bool m_bMonitorStatus;
        /// <summary>
        /// Read and written under m_syncMonitorStateObj by the UI thread and the worker thread: 0
        /// idle, 1 set by MonitorInterval_Tick just before the worker starts, then 2 or
        /// UInt16.MaxValue (65535) written by the worker when UpdateBinaryData returns true or
        /// false. Each stop path resets it to 0, which makes a still-running worker drop its
        /// result.
        /// </summary>
        private int m_iMonitorUpdateStatus;

        /// <summary>
        /// Eight chart series names; indexes 0 to 7 are the stacking order, and each name is also
        /// the key for Series lookups, so the eight strings must differ from one another.
        /// </summary>
        private string[] szScanTimeChartItems;
        /// <summary>
        /// Nine row labels for the per-core grid; each row index is also the index passed to
        /// CreateRowsScanTimeList.
        /// </summary>
        private string[] szScanTimeListItems;
        /// <summary>
        /// Seventeen END-processing row labels; each row index is also the index passed to
        /// CreateRowsENDProcessList.
        /// </summary>
        private string[] szENDProcessItems;

        /// <summary>
        /// Combo-box index last applied as the core filter; it starts at 0, the all-cores entry, so
        /// selecting index 0 during Initialize changes nothing.
        /// </summary>
        private int m_iSelectedTargetCore;
        /// <summary>
        /// Saved current cell of the program-detail grid as (column index, row index), carried
        /// across the row rebuild of each refresh and reset to (0, 0) on a core or tab change.
        /// </summary>
        private Tuple<int, int> m_SelectedCellProgramDetail = new Tuple<int, int>(0, 0);
        /// <summary>
        /// Column the user sorted by, captured before the rows are cleared so SetDisplayStateTab
        /// can sort again; null means there is no sort to restore.
        /// </summary>
        private DataGridViewColumn m_SortedColumnProgramDetail;
        private ListSortDirection m_SortDirectionProgramDetail;
        /// <summary>
        /// Saved (HorizontalScrollingOffset, FirstDisplayedScrollingRowIndex) of the program-detail
        /// grid; SetDisplayStateTab skips restoring when either part is -1.
        /// </summary>
        private Tuple<int, int> m_ScrollPositionProgramDetail = new Tuple<int, int>(0, 0);
        /// <summary>
        /// Same (column, row) and scroll pairs for the END-processing grid, whose rows are not
        /// rebuilt on refresh but only hidden or shown.
        /// </summary>
        private Tuple<int, int> m_SelectedCellENDProcess = new Tuple<int, int>(0, 0);
        private Tuple<int, int> m_ScrollPositionENDProcess = new Tuple<int, int>(0, 0);
        #endregion

        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <returns>なし</returns>
        public PMDlg()
        {
            InitializeComponent();

            // The tab-change handler and the two closing handlers are wired here;
            // InitializeComponent wires the handlers of the other controls.
            m_PerformanceMonitorTabCtrl.SelectedIndexChanged += new EventHandler(this.PerformanceMonitorTabCtrl_SelectedIndexChanged);
            this.FormClosed += new FormClosedEventHandler(this.PMDlg_FormClosed);
            this.FormClosing += new FormClosingEventHandler(this.PMDlg_FormClosing);

            return;
        }

        #endregion

        #region public method.

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <returns>なし</returns>
        public bool Initialize(PerformanceMonitorControl performanceMonitorCtrl)
        {
            // A null control leaves the dialog untouched and reports failure to the caller.
            if (null == performanceMonitorCtrl)
            {
                return false;
            }

            // Reading Handle creates the window handle if it does not exist yet, so the control
            // receives a valid handle even before the form is shown.
            performanceMonitorCtrl.SetHandle(this.Handle);

            //フリッカ防止設定
            this.FlickerPreventionGridView(this.m_ScanTimeItemsDataGridView);
            this.FlickerPreventionGridView(this.m_ProgramDetailDataGridView);
            this.FlickerPreventionGridView(this.m_ENDProcessDataGridView);

            // Both counts stay 0 when there is no connection, so the views are then built with no
            // core columns and no program rows.
            int iCoreCount = 0;
            int iProgramDetailCount = 0;
            bool ret = true;
            m_PerformanceMonitorCtrl = performanceMonitorCtrl;
            // The connection state decides the rest: connected with a successful first read starts
            // monitoring at once, any other outcome builds the views in the stopped state.
            bool bConnectStatus = m_PerformanceMonitorCtrl.CheckConnect();
            // Every caption comes from the control's string table and replaces the fixed text set
            // in InitializeComponent.
            this.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_PERFORMANCE_MONITOR);
            m_ProgramDetailTabPage.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_PROGRAM_DETAIL);
            m_ENDProcessTabPage.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_END_PROCESS);
            m_SwitchDispTimeGroup.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_SWITCH_DISPLAY_TIME);
            m_CurrentTimeRadioBtn.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_CURRENT_TIME);
            m_MaxTimeRadioBtn.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_MAX_PROGRAM_ENDPROCESSTIME);
            m_MaxScanTimeRadioBtn.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_MAX_SCANTIME);
            m_ScanTimeItemsLabel.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_EACH_CORE_TIME);
            m_CloseBtn.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_CLOSE);
            m_MonitorSwitchBtn.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_MONITOR_STOP);
            m_MonitorStateLabel.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_MONITORING);
            m_MaxScanTimeClearBtn.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_MAX_CLEAR);
            m_TargetCoreLabel.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_TARGET_CORE);

            // Entry 0 is the all-cores entry and entry 1 the first core;
            // ExtractTabInformationWithTargetCore relies on index 0 meaning all cores and on the
            // other entries' text matching the grid labels.
            m_TargetCoreCmbBox.Items.Add(m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_ALL_CORE));
            m_TargetCoreCmbBox.Items.Add(m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_CORE1));

            if (bConnectStatus)
            {
                // A failure to open is the only connected case that returns false; a failed
                // GetBinaryData is handled later by the not-monitoring branch.
                bool bOpenStatus = m_PerformanceMonitorCtrl.OpenPerformanceMonitorInfo();
                if (false == bOpenStatus)
                {
                    return false;
                }

                ret = m_PerformanceMonitorCtrl.GetBinaryData();
                iCoreCount = m_PerformanceMonitorCtrl.GetCoreCount();

                // Cores after the first are named with the second-core string plus a number from
                // 1; with a core count of 3 the entries are all cores, the first-core text, the
                // second-core text followed by 1, then followed by 2. The chart labels and both
                // grids' headers use the same scheme, which is what lets the filter compare text.
                for (int i = 1; i < iCoreCount; i++)
                {
                    m_TargetCoreCmbBox.Items.Add(m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_CORE2) + i.ToString());
                }

            }

            // The combo box starts at -1, so this raises SelectedIndexChanged, but the handler
            // finds the stored index already 0 and does nothing, before any grid has rows.
            m_TargetCoreCmbBox.SelectedIndex = 0;
            // Checked must be set before CreateProgramDetailTab, which reads it to choose the last
            // column's header; setting Checked in code does not raise Click, so
            // SwitchDispTimeRadioBtn_Click does not run here.
            m_CurrentTimeRadioBtn.Checked = true;

            // Stacking order of the chart series; UpdateScanTimeChart fills index 0 with the
            // constant-wait ratio and index 7 with the initial-scan ratio.
            szScanTimeChartItems = new string[]
            {
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_WAIT_CYCLE_TIME),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_END_PROCESSING_TIME),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_WAITING_TIME),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_PROGRAM_WAIT_TIME),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_PROGRAM_INTERRUPT),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_FIXED_CYCLE_TIME),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_SCAN_TIME),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_INITIAL_SCAN_TIME)
            };

            // The first eight grid rows run in the reverse order of the chart's eight series, and
            // SetScanTimeItemCellsBackColor gives row k the color of chart series 7 - k; the
            // ninth, wait-sync row has neither a chart series nor a swatch.
            szScanTimeListItems = new string[]
            {
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_INITIAL_SCAN_TIME),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_SCAN_TIME),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_FIXED_CYCLE_TIME),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_PROGRAM_INTERRUPT),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_PROGRAM_WAIT_TIME),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_WAITING_TIME),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_END_PROCESSING_TIME),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_WAIT_CYCLE_TIME),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_WAIT_SYNC)
            };

            // One row per END-processing item, each queried from the control by its index.
            szENDProcessItems = new string[]
            {
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_FILE_REGISTER_BACKUP),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_EVENT_RELATED),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_OUTPUT_REFRESH),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_PROGRAM_SWITCH),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_MEM_BACKUP),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_TRACE_SAMPLING),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_SFC_END),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_RAS_CHECK),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_CHECK_TIME_MEASUREMENT),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_RUNNING_SFC_PROG_INITEXEC),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_END_PROCESSING_FUNC),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_TEST_SIGNAL_SETTING_CHECK),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_SECURITY_KEY_CHECK),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_ONLINE),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_INTERFACE_MODULE_MAINTE),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_CPU_UNIT_MAINTE),
                m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_OTHER)
            };

            // The chart area is added once; later rebuilds clear only the series, so this area
            // stays for the life of the dialog.
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.m_ScanTimeItemsChart.ChartAreas.Add(chartArea1);

            if (bConnectStatus)
            {
                // True only when GetBinaryData succeeded, which is also the only case in which
                // Initialize starts monitoring.
                if (ret)
                {
                    // The program count is read only after a successful read; the branch below
                    // keeps it at 0, so the program grid then gets no rows.
                    iProgramDetailCount = m_PerformanceMonitorCtrl.GetProgramDetailCount();

                    //各コアの時間タブ内の初期化処理
                    this.CreateScanTimeChart(iCoreCount);
                    this.CreateScanTimeDataGridView(iCoreCount);

                    //プログラム詳細タブ
                    this.CreateProgramDetailTab(iProgramDetailCount);

                    //END処理タブ
                    this.CreateENDProcessTab(iCoreCount);

                    // Monitoring state: green label, button offering stop, flag set, and
                    // MonitorInterval started so its ticks begin the read cycle.
                    m_MonitorStateLabel.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_MONITORING);
                    m_MonitorStateLabel.BackColor = Color.LawnGreen;
                    m_MonitorSwitchBtn.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_MONITOR_STOP);
                    m_bMonitorStatus = true;

                    this.MonitorInterval.Start();
                }
            }

            // Runs when not connected or when the first read failed; the views are built from
            // whatever counts are known and the dialog is left stopped, with the clear button and
            // display-time radios disabled until monitoring is started. True is returned either
            // way, so the dialog opens even after a failed read.
            if (false == bConnectStatus || (bConnectStatus && false == ret))
            {
                //各コアの時間タブ内の初期化処理
                this.CreateScanTimeChart(iCoreCount);
                this.CreateScanTimeDataGridView(iCoreCount);

                //プログラム詳細タブ
                this.CreateProgramDetailTab(iProgramDetailCount);

                //END処理タブ
                this.CreateENDProcessTab(iCoreCount);

                m_MonitorStateLabel.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_NO_MONITORING);
                m_MonitorStateLabel.BackColor = SystemColors.Control;
                m_MonitorSwitchBtn.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_MONITOR_START);
                m_bMonitorStatus = false;
                m_MaxScanTimeClearBtn.Enabled = false;
                m_CurrentTimeRadioBtn.Enabled = false;
                m_MaxTimeRadioBtn.Enabled = false;
                m_MaxScanTimeRadioBtn.Enabled = false;
            }

            return true;
        }

        /// <summary>
        /// フリッカ防止メソッド
        /// </summary>
        /// <param name="Grid">フリッカ防止を適用するグリッド</param>
        /// <returns>なし</returns>
        private void FlickerPreventionGridView(DataGridView Grid)
        {
            // DataGridView.DoubleBuffered is protected, so it is located through reflection with
            // the Instance and NonPublic flags and set to true on the given grid; drawing off
            // screen cuts flicker from the frequent value updates.
            typeof(DataGridView).GetProperty("DoubleBuffered",
            BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Grid, true, null);

            return;
        }
        #endregion

        #region private method.

        /// <summary>
        /// 各コアの時間の初期化処理
        /// </summary>
        /// <param name="iCoreCount">コア数</param>
        /// <returns>なし</returns>
        private void CreateScanTimeChart(int iCoreCount)
        {
            /*各コアの時間/グラフ　生成処理*/
            this.m_ScanTimeItemsChart.Series.Clear();

            // Each series is a 100% stacked column, so every core's column is scaled to full
            // height and the ratios only need to be relative; legends are hidden, and the grid's
            // swatch column carries the same colors.
            foreach (string str in szScanTimeChartItems)
            {
                this.m_ScanTimeItemsChart.Series.Add(str);
                this.m_ScanTimeItemsChart.Series[str].ChartType = SeriesChartType.StackedColumn100;
                this.m_ScanTimeItemsChart.Series[str].IsVisibleInLegend = false;
            }

            // The series were just cleared, so the points added by the update never pile up across
            // refreshes.
            this.UpdateScanTimeChart(iCoreCount);

            return;
        }

        /// <summary>
        /// 各コアの時間のグラフの更新処理
        /// </summary>
        /// <param name="iCoreCount">コア数</param>
        /// <returns>なし</returns>
        private void UpdateScanTimeChart(int iCoreCount)
        {
            string strCoreItem = null;
            List<string> lstcs_CoreItems = new List<string>();
            List<ScanTimeRatioItemData> lstScanTimeRatioItemData = new List<ScanTimeRatioItemData>();

            // Builds the X labels per core: index 0 gets the first-core text, index k the
            // second-core text plus k, matching the combo box and grid headers.
            for (int idxCore = 0; idxCore < iCoreCount; idxCore++)
            {
                if (idxCore == 0)
                {
                    strCoreItem = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_CORE1);
                    lstcs_CoreItems.Add(strCoreItem);
                }
                else
                {
                    strCoreItem = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_CORE2) + idxCore.ToString();
                    lstcs_CoreItems.Add(strCoreItem);
                }
            }

            //CPUユニット側から情報を取得してグラフに表示
            m_PerformanceMonitorCtrl.CreateScanTimeChartList(ref lstScanTimeRatioItemData);

            // An empty list, as when there is no connection, gets eight transparent placeholder
            // points instead, so the chart keeps its axes without visible bars.
            if (0 == lstScanTimeRatioItemData.Count)
            {
                this.DispDummyScanTimeChart();//ダミーのグラフ表示
                return;
            }

            // Item n is drawn at core label n, so the control must not return more items than
            // iCoreCount; each item adds one point to each of the eight series, giving one stacked
            // column per core.
            for (int idxListCount = 0; idxListCount < lstScanTimeRatioItemData.Count; idxListCount++)
            {
                DataPoint WaitCycleTime = new DataPoint();
                DataPoint EndProcessingTime = new DataPoint();
                DataPoint WaitSync = new DataPoint();
                DataPoint ProgramWaitTime = new DataPoint();
                DataPoint ProgramInterrupt = new DataPoint();
                DataPoint FixedCycleTime = new DataPoint();
                DataPoint ScanTime = new DataPoint();
                DataPoint InitScanTime = new DataPoint();

                // 待機時間設定
                WaitCycleTime.SetValueXY(lstcs_CoreItems[idxListCount], new object[] { lstScanTimeRatioItemData[idxListCount].ConstantWaitRatio });
                this.m_ScanTimeItemsChart.Series[szScanTimeChartItems[0]].Points.Add(WaitCycleTime);
                // The series color is set again on every pass with the same value, and it equals
                // the swatch of grid row 7, the same quantity in list order.
                this.m_ScanTimeItemsChart.Series[szScanTimeChartItems[0]].Color = Color.FromArgb(0x12, 0x9C, 0xDD);
                // END処理3時間設定
                EndProcessingTime.SetValueXY(lstcs_CoreItems[idxListCount], new object[] { lstScanTimeRatioItemData[idxListCount].ENDProcessRatio });
                this.m_ScanTimeItemsChart.Series[szScanTimeChartItems[1]].Points.Add(EndProcessingTime);
                this.m_ScanTimeItemsChart.Series[szScanTimeChartItems[1]].Color = Color.FromArgb(0xFF, 0xE3, 0x82);
                // 待機設定
                WaitSync.SetValueXY(lstcs_CoreItems[idxListCount], new object[] { lstScanTimeRatioItemData[idxListCount].WaitSyncRatio });
                // This series is named by the waiting-time string and takes WaitSyncRatio; the
                // separate wait-sync grid row has no chart series of its own.
                this.m_ScanTimeItemsChart.Series[szScanTimeChartItems[2]].Points.Add(WaitSync);
                this.m_ScanTimeItemsChart.Series[szScanTimeChartItems[2]].Color = Color.FromArgb(0x1A, 0x3B, 0x69);
                // プログラム待ち時間設定
                ProgramWaitTime.SetValueXY(lstcs_CoreItems[idxListCount], new object[] { lstScanTimeRatioItemData[idxListCount].PrgWaitRatio });
                this.m_ScanTimeItemsChart.Series[szScanTimeChartItems[3]].Points.Add(ProgramWaitTime);
                this.m_ScanTimeItemsChart.Series[szScanTimeChartItems[3]].Color = Color.FromArgb(0xBF, 0xBF, 0x0B);
                // プログラム割り込み設定
                ProgramInterrupt.SetValueXY(lstcs_CoreItems[idxListCount], new object[] { lstScanTimeRatioItemData[idxListCount].PrgEventRatio });
                this.m_ScanTimeItemsChart.Series[szScanTimeChartItems[4]].Points.Add(ProgramInterrupt);
                this.m_ScanTimeItemsChart.Series[szScanTimeChartItems[4]].Color = Color.FromArgb(0x05, 0x64, 0x92);
                // 固定周期設定
                FixedCycleTime.SetValueXY(lstcs_CoreItems[idxListCount], new object[] { lstScanTimeRatioItemData[idxListCount].PrgFixedScanRatio });
                this.m_ScanTimeItemsChart.Series[szScanTimeChartItems[5]].Points.Add(FixedCycleTime);
                this.m_ScanTimeItemsChart.Series[szScanTimeChartItems[5]].Color = Color.FromArgb(0xE0, 0x40, 0x0A);
                // スキャン時間設定
                ScanTime.SetValueXY(lstcs_CoreItems[idxListCount], new object[] { lstScanTimeRatioItemData[idxListCount].PrgScanRatio });
                this.m_ScanTimeItemsChart.Series[szScanTimeChartItems[6]].Points.Add(ScanTime);
                this.m_ScanTimeItemsChart.Series[szScanTimeChartItems[6]].Color = Color.FromArgb(0xFC, 0xB4, 0x41);
                // 初期化時間設定
                InitScanTime.SetValueXY(lstcs_CoreItems[idxListCount], new object[] { lstScanTimeRatioItemData[idxListCount].PrgInitRatio });
                this.m_ScanTimeItemsChart.Series[szScanTimeChartItems[7]].Points.Add(InitScanTime);
                this.m_ScanTimeItemsChart.Series[szScanTimeChartItems[7]].Color = Color.FromArgb(0x41, 0x8C, 0xF0);
            }

            // Show only makes sure the chart is visible; the new points appear when it next
            // repaints.
            this.m_ScanTimeItemsChart.Show();
            return;
        }

        /// <summary>
        /// 各コアの時間のデータグリッドビューの初期化処理
        /// </summary>
        /// <param name="iCoreCount">コア数</param>
        /// <returns>なし</returns>
        private void CreateScanTimeDataGridView(int iCoreCount)
        {
            // Suffix counter for cores after the first; it starts at 1 because the first core
            // column uses its own string.
            int iCoreNum = 1;

            /*各コアの時間/データグリッドビュー　生成処理*/
            this.m_ScanTimeItemsDataGridView.Rows.Clear();
            // Two fixed columns come before one column per core: column 0 is the color swatch,
            // column 1 the frozen item label. With two cores the columns are swatch, item,
            // first-core text, and second-core text plus 1.
            this.m_ScanTimeItemsDataGridView.ColumnCount = iCoreCount + 2;
            this.m_ScanTimeItemsDataGridView.Columns[0].HeaderText = "";
            this.m_ScanTimeItemsDataGridView.Columns[0].Width = 30;
            this.m_ScanTimeItemsDataGridView.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_ScanTimeItemsDataGridView.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_ScanTimeItemsDataGridView.Columns[1].HeaderText = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_ITEM);
            this.m_ScanTimeItemsDataGridView.Columns[1].Width = 240;
            this.m_ScanTimeItemsDataGridView.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_ScanTimeItemsDataGridView.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_ScanTimeItemsDataGridView.Columns[1].Frozen = true;

            for (int i = 2; i < this.m_ScanTimeItemsDataGridView.ColumnCount; i++)
            {
                if (2 == i)
                {
                    this.m_ScanTimeItemsDataGridView.Columns[i].HeaderText = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_CORE1);
                }
                else
                {
                    this.m_ScanTimeItemsDataGridView.Columns[i].HeaderText = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_CORE2) + iCoreNum.ToString();
                    iCoreNum++;
                }
                this.m_ScanTimeItemsDataGridView.Columns[i].Width = 68;
                this.m_ScanTimeItemsDataGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.m_ScanTimeItemsDataGridView.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            int iRowCount = this.szScanTimeListItems.Length;
            for (int idxRowCount = 0; idxRowCount < iRowCount; idxRowCount++)
            {
                // Every value cell starts as "-" so a row the control returns no data for still
                // shows a placeholder.
                this.m_ScanTimeItemsDataGridView.Rows.Add();
                this.m_ScanTimeItemsDataGridView.Rows[idxRowCount].Cells[0].Value = "";
                this.m_ScanTimeItemsDataGridView.Rows[idxRowCount].Cells[1].Value = this.szScanTimeListItems[idxRowCount];

                //ダミーデータ挿入
                for (int idxCore = 2; idxCore < this.m_ScanTimeItemsDataGridView.ColumnCount; idxCore++)
                {
                    this.m_ScanTimeItemsDataGridView.Rows[idxRowCount].Cells[idxCore].Value = "-";
                }
            }

            // Swatches need the rows to exist, and values are filled after the placeholders so any
            // row without data keeps "-".
            this.SetScanTimeItemCellsBackColor();
            this.UpdateScanTimeDataGridView();

            //sortingはオフに設定
            foreach (DataGridViewColumn dependent in m_ScanTimeItemsDataGridView.Columns)
            {
                // Sorting is off because row positions are the indexes used for the data queries
                // and the swatch colors; a sorted grid would receive values in the wrong rows.
                dependent.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            return;
        }

        /// <summary>
        /// 各コアの時間のデータグリッドビューの更新処理
        /// </summary>
        /// <returns>なし</returns>
        private void UpdateScanTimeDataGridView()
        {
            List<string> lstScanTimeList = new List<string>();

            // The row index doubles as the query index for CreateRowsScanTimeList; values fill
            // columns from 2 on, so value n lands in the column of core n.
            for (int iRowIndex = 0; iRowIndex < this.szScanTimeListItems.Length; iRowIndex++)
            {
                int iColumnIndex = 0;

                //グリッドに表示する行のデータ取得
                this.m_PerformanceMonitorCtrl.CreateRowsScanTimeList(iRowIndex, ref lstScanTimeList);

                // An empty answer leaves the row's current values in place rather than clearing
                // them.
                if (0 == lstScanTimeList.Count)
                {
                    lstScanTimeList.Clear();
                    continue;
                }
                else
                {
                    for (iColumnIndex = 0; iColumnIndex < lstScanTimeList.Count; iColumnIndex++)
                    {
                        // Offset 2 skips the swatch and item columns; the list must not hold more
                        // values than there are core columns.
                        int iCount = iColumnIndex + 2;
                        this.m_ScanTimeItemsDataGridView.Rows[iRowIndex].Cells[iCount].Value = lstScanTimeList[iColumnIndex];
                    }

                    lstScanTimeList.Clear();
                }
            }

            return;
        }

        /// <summary>
        /// プログラム詳細タブの初期化処理
        /// </summary>
        /// <param name="iPrgDetailCount">プログラム詳細データの数</param>
        /// <returns>なし</returns>
        private void CreateProgramDetailTab(int iPrgDetailCount)
        {
            /*プログラム詳細データグリッドビュー　生成処理*/
            this.m_ProgramDetailDataGridView.ColumnHeadersHeight = 40;
            // Six fixed columns; marking column 1 frozen freezes columns 0 and 1 together, since a
            // frozen column also freezes those to its left. Sorting is left at the default, which
            // is why sort state is saved and restored.
            this.m_ProgramDetailDataGridView.ColumnCount = 6;
            this.m_ProgramDetailDataGridView.Columns[0].HeaderText = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_CPU_NO);
            this.m_ProgramDetailDataGridView.Columns[0].Width = 50;
            this.m_ProgramDetailDataGridView.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_ProgramDetailDataGridView.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_ProgramDetailDataGridView.Columns[1].HeaderText = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_PROGRAM_PRIORITY_LEVEL);
            this.m_ProgramDetailDataGridView.Columns[1].Width = 100;
            this.m_ProgramDetailDataGridView.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_ProgramDetailDataGridView.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_ProgramDetailDataGridView.Columns[1].Frozen = true;
            this.m_ProgramDetailDataGridView.Columns[2].HeaderText = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_LDP);
            this.m_ProgramDetailDataGridView.Columns[2].Width = 80;
            this.m_ProgramDetailDataGridView.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_ProgramDetailDataGridView.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_ProgramDetailDataGridView.Columns[3].HeaderText = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_PROGRAM_NAME);
            this.m_ProgramDetailDataGridView.Columns[3].Width = 125;
            this.m_ProgramDetailDataGridView.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_ProgramDetailDataGridView.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_ProgramDetailDataGridView.Columns[4].HeaderText = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_PROGRAM_MAX_SIZE);
            this.m_ProgramDetailDataGridView.Columns[4].Width = 135;
            this.m_ProgramDetailDataGridView.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_ProgramDetailDataGridView.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Only the current-time choice has its own header; both maximum choices share the
            // max-time header.
            if (true == m_CurrentTimeRadioBtn.Checked)
            {
                this.m_ProgramDetailDataGridView.Columns[5].HeaderText = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_PROGRAM_CURRENT_TIME);
            }
            else
            {
                this.m_ProgramDetailDataGridView.Columns[5].HeaderText = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_MAX_TIME);
            }
            this.m_ProgramDetailDataGridView.Columns[5].Width = 165;
            this.m_ProgramDetailDataGridView.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_ProgramDetailDataGridView.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.UpdateProgramDetailTab(iPrgDetailCount);

            return;
        }

        /// <summary>
        /// プログラム詳細タブの更新処理
        /// </summary>
        /// <param name="iPrgDetailCount">プログラム詳細データの数</param>
        /// <returns>なし</returns>
        private void UpdateProgramDetailTab(int iPrgDetailCount)
        {
            // Each program row takes exactly six values, so every non-empty list from the control
            // must hold at least six.
            int iCoreItems = 6;
            List<string> lstPrgDetailList = new List<string>();

            // State is saved before Rows.Clear, which resets the current cell and scrolling, and
            // the rows re-added below arrive in the control's order, so the saved state is what
            // SetDisplayStateTab restores.
            this.GetDisplayStateProgramDetail();
            /*プログラム詳細データグリッドビュー　データ取得、挿入処理*/
            this.m_ProgramDetailDataGridView.Rows.Clear();
            // Rows are added only for non-empty answers, so grid row numbers fall behind data
            // indexes whenever some answers are empty.
            for (int idxRowIndex = 0; idxRowIndex < iPrgDetailCount; idxRowIndex++)
            {
                int iColumnIndex = 0;

                //iRowIndex行目の行のデータをlstPrgDetailListに入れる。
                this.m_PerformanceMonitorCtrl.CreateRowsProgramDetailList(idxRowIndex, ref lstPrgDetailList);

                if (0 == lstPrgDetailList.Count)
                {
                    lstPrgDetailList.Clear();
                    continue;
                }
                else
                {
                    int iNewRowIndex = this.m_ProgramDetailDataGridView.Rows.Add();
                    for (int i = 0; i < iCoreItems; i++)
                    {
                        // The last column is stored as a long so that sorting by it compares
                        // numbers rather than text; a value that is not a whole number makes
                        // Convert.ToInt64 throw.
                        if (5 == i)
                        {
                            long iCurrentTime = System.Convert.ToInt64(lstPrgDetailList[iColumnIndex]);
                            this.m_ProgramDetailDataGridView.Rows[iNewRowIndex].Cells[i].Value = iCurrentTime;
                        }
                        else
                        {
                            this.m_ProgramDetailDataGridView.Rows[iNewRowIndex].Cells[i].Value = lstPrgDetailList[iColumnIndex];
                        }

                        iColumnIndex++;
                    }

                    lstPrgDetailList.Clear();
                }
            }

            return;
        }

        /// <summary>
        /// END処理タブの初期化処理
        /// </summary>
        /// <param name="iCoreCount">コア数</param>
        /// <returns>なし</returns>
        private void CreateENDProcessTab(int iCoreCount)
        {
            // Suffix counter for END headers, following the same naming as the per-core grid.
            int iCoreName = 1;

            /*END処理時間一覧データグリッドビュー　生成処理*/
            this.m_ENDProcessDataGridView.Rows.Clear();
            this.m_ENDProcessDataGridView.ColumnHeadersHeight = 40;
            // Column 0 holds the item name, then one column per core. With no cores only column 0
            // exists and it is hidden, leaving an empty-looking grid.
            this.m_ENDProcessDataGridView.ColumnCount = iCoreCount + 1;
            this.m_ENDProcessDataGridView.Columns[0].HeaderText = "";
            this.m_ENDProcessDataGridView.Columns[0].Width = 200;
            this.m_ENDProcessDataGridView.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_ENDProcessDataGridView.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_ENDProcessDataGridView.Columns[0].Resizable = DataGridViewTriState.True;
            if (0 == iCoreCount)
            {
                this.m_ENDProcessDataGridView.Columns[0].Visible = false;
            }
            else
            {
                this.m_ENDProcessDataGridView.Columns[0].Visible = true;
            }

            for (int i = 1; i < this.m_ENDProcessDataGridView.ColumnCount; i++)
            {
                if (1 == i)
                {
                    this.m_ENDProcessDataGridView.Columns[i].HeaderText = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_CORE1);
                }
                else
                {
                    this.m_ENDProcessDataGridView.Columns[i].HeaderText = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_CORE2) + iCoreName.ToString();
                    iCoreName++;
                }
                this.m_ENDProcessDataGridView.Columns[i].Width = 83;
                this.m_ENDProcessDataGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.m_ENDProcessDataGridView.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            for (int idxRowCount = 0; idxRowCount < this.szENDProcessItems.Length; idxRowCount++)
            {
                // The "-" placeholders stay in any cell the control returns no value for.
                this.m_ENDProcessDataGridView.Rows.Add();
                this.m_ENDProcessDataGridView.Rows[idxRowCount].Cells[0].Value = this.szENDProcessItems[idxRowCount];
                //ダミーデータ挿入
                for (int idxColumnCount = 1; idxColumnCount < this.m_ENDProcessDataGridView.ColumnCount; idxColumnCount++)
                {
                    this.m_ENDProcessDataGridView.Rows[idxRowCount].Cells[idxColumnCount].Value = "-";
                }
            }

            // Whether each row is shown is decided in UpdateENDProcessTab from whether the control
            // has data for it.
            this.UpdateENDProcessTab();

            //sortingはオフに設定
            foreach (DataGridViewColumn dependent in m_ENDProcessDataGridView.Columns)
            {
                // Sorting is off for the same reason as in the per-core grid: the row index is the
                // query index used by UpdateENDProcessTab.
                dependent.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            return;
        }

        /// <summary>
        /// END処理タブの更新処理
        /// </summary>
        /// <returns>なし</returns>
        private void UpdateENDProcessTab()
        {
            List<string> lstENDListItems = new List<string>();
            // Only the current cell and scroll position are saved; this grid is never sorted and
            // its rows are not rebuilt.
            this.GetDisplayStateENDProcess();
            for (int idxRowIndex = 0; idxRowIndex < this.szENDProcessItems.Length; idxRowIndex++)
            {
                int iColumnIndex = 0;

                //グリッドに表示する行のデータ取得
                this.m_PerformanceMonitorCtrl.CreateRowsENDProcessList(idxRowIndex, ref lstENDListItems);
                // Rows without data are hidden rather than removed, so row indexes keep matching
                // query indexes. ExtractTabInformationWithTargetCore changes only this grid's
                // columns, so these rows stay hidden under the all-cores filter too.
                if (0 == lstENDListItems.Count)
                {
                    this.m_ENDProcessDataGridView.Rows[idxRowIndex].Visible = false;
                    lstENDListItems.Clear();
                    continue;
                }
                else
                {
                    this.m_ENDProcessDataGridView.Rows[idxRowIndex].Visible = true;
                    for (iColumnIndex = 0; iColumnIndex < lstENDListItems.Count; iColumnIndex++)
                    {
                        // Offset 1 skips the item-name column.
                        int iCount = iColumnIndex + 1;
                        this.m_ENDProcessDataGridView.Rows[idxRowIndex].Cells[iCount].Value = lstENDListItems[iColumnIndex];
                    }

                    lstENDListItems.Clear();
                }
            }

            return;
        }

        /// <summary>
        /// 更新データの画面表示を行う。
        /// </summary>
        /// <returns>成功時true</returns>
        private bool UpdateDisplayData()
        {
            // ret is never changed, so the method returns true every time.
            bool ret = true;

            // Layout is suspended across all four updates so the views do not lay out again after
            // each step.
            this.m_ScanTimeItemsChart.SuspendLayout();
            this.m_ScanTimeItemsDataGridView.SuspendLayout();
            this.m_ProgramDetailDataGridView.SuspendLayout();
            this.m_ENDProcessDataGridView.SuspendLayout();

            // Counts are read again after each read; only the chart is rebuilt from them, while
            // the grids keep the columns of their last Create call and receive new values.
            int iCoreCount = m_PerformanceMonitorCtrl.GetCoreCount();
            int iProgramDetailCount = m_PerformanceMonitorCtrl.GetProgramDetailCount();

            this.CreateScanTimeChart(iCoreCount);
            this.UpdateScanTimeDataGridView();
            this.UpdateProgramDetailTab(iProgramDetailCount);
            this.UpdateENDProcessTab();

            this.m_ScanTimeItemsChart.ResumeLayout();
            this.m_ScanTimeItemsDataGridView.ResumeLayout();
            this.m_ProgramDetailDataGridView.ResumeLayout();
            this.m_ENDProcessDataGridView.ResumeLayout();

            return ret;
        }

        /// <summary>
        /// 各塗りつぶしのDataGridViewRowのCellsの初期化処理
        /// </summary>
        /// <returns>なし</returns>
        private void SetScanTimeItemCellsBackColor()
        {
            // The row count of 9 matches szScanTimeListItems; rows 0 to 7 get swatches equal to
            // chart series 7 down to 0, and row 8 falls to the default case with no color.
            for (int iRowCount = 9, idxRowIndex = 0; idxRowIndex < iRowCount; idxRowIndex++)
            {
                switch (idxRowIndex)
                {
                    case 0:
                        this.m_ScanTimeItemsDataGridView.Rows[idxRowIndex].Cells[0].Style.BackColor = Color.FromArgb(0x41, 0x8C, 0xF0);
                        break;
                    case 1:
                        this.m_ScanTimeItemsDataGridView.Rows[idxRowIndex].Cells[0].Style.BackColor = Color.FromArgb(0xFC, 0xB4, 0x41);
                        break;
                    case 2:
                        this.m_ScanTimeItemsDataGridView.Rows[idxRowIndex].Cells[0].Style.BackColor = Color.FromArgb(0xE0, 0x40, 0x0A);
                        break;
                    case 3:
                        this.m_ScanTimeItemsDataGridView.Rows[idxRowIndex].Cells[0].Style.BackColor = Color.FromArgb(0x05, 0x64, 0x92);
                        break;
                    case 4:
                        this.m_ScanTimeItemsDataGridView.Rows[idxRowIndex].Cells[0].Style.BackColor = Color.FromArgb(0xBF, 0xBF, 0x0B);
                        break;
                    case 5:
                        this.m_ScanTimeItemsDataGridView.Rows[idxRowIndex].Cells[0].Style.BackColor = Color.FromArgb(0x1A, 0x3B, 0x69);
                        break;
                    case 6:
                        this.m_ScanTimeItemsDataGridView.Rows[idxRowIndex].Cells[0].Style.BackColor = Color.FromArgb(0xFF, 0xE3, 0x82);
                        break;
                    case 7:
                        this.m_ScanTimeItemsDataGridView.Rows[idxRowIndex].Cells[0].Style.BackColor = Color.FromArgb(0x12, 0x9C, 0xDD);
                        break;
                    default:
                        break;
                }
            }

            return;
        }

        /// <summary>
        /// ダミーのグラフ表示(通信不通時用)
        /// </summary>
        /// <returns>なし</returns>
        private void DispDummyScanTimeChart()
        {
            string strCoreName = this.m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_CORE1);
            // Eight equal values of 10 in a 100% stacked column give each series 10 of 80, or
            // 12.5%, of a single column at the first-core label; every series is made transparent,
            // so nothing visible is drawn until a real update sets the colors again.
            int iDummyNum = 10;
            DataPoint dpDummyCycleTime = new DataPoint();
            DataPoint dpDummyEnd = new DataPoint();
            DataPoint dpDummyWait = new DataPoint();
            DataPoint dpDummyPrgWait = new DataPoint();
            DataPoint dpDummyEvent = new DataPoint();
            DataPoint dpDummyFixed = new DataPoint();
            DataPoint dpDummyScan = new DataPoint();
            DataPoint dpDummyInit = new DataPoint();

            dpDummyCycleTime.SetValueXY(strCoreName, new object[] { iDummyNum });
            this.m_ScanTimeItemsChart.Series[this.szScanTimeChartItems[0]].Points.Add(dpDummyCycleTime);
            this.m_ScanTimeItemsChart.Series[this.szScanTimeChartItems[0]].Color = Color.Transparent;
            dpDummyEnd.SetValueXY(strCoreName, new object[] { iDummyNum });
            this.m_ScanTimeItemsChart.Series[this.szScanTimeChartItems[1]].Points.Add(dpDummyEnd);
            this.m_ScanTimeItemsChart.Series[this.szScanTimeChartItems[1]].Color = Color.Transparent;
            dpDummyWait.SetValueXY(strCoreName, new object[] { iDummyNum });
            this.m_ScanTimeItemsChart.Series[this.szScanTimeChartItems[2]].Points.Add(dpDummyWait);
            this.m_ScanTimeItemsChart.Series[this.szScanTimeChartItems[2]].Color = Color.Transparent;
            dpDummyPrgWait.SetValueXY(strCoreName, new object[] { iDummyNum });
            this.m_ScanTimeItemsChart.Series[this.szScanTimeChartItems[3]].Points.Add(dpDummyPrgWait);
            this.m_ScanTimeItemsChart.Series[this.szScanTimeChartItems[3]].Color = Color.Transparent;
            dpDummyEvent.SetValueXY(strCoreName, new object[] { iDummyNum });
            this.m_ScanTimeItemsChart.Series[this.szScanTimeChartItems[4]].Points.Add(dpDummyEvent);
            this.m_ScanTimeItemsChart.Series[this.szScanTimeChartItems[4]].Color = Color.Transparent;
            dpDummyFixed.SetValueXY(strCoreName, new object[] { iDummyNum });
            this.m_ScanTimeItemsChart.Series[this.szScanTimeChartItems[5]].Points.Add(dpDummyFixed);
            this.m_ScanTimeItemsChart.Series[this.szScanTimeChartItems[5]].Color = Color.Transparent;
            dpDummyScan.SetValueXY(strCoreName, new object[] { iDummyNum });
            this.m_ScanTimeItemsChart.Series[this.szScanTimeChartItems[6]].Points.Add(dpDummyScan);
            this.m_ScanTimeItemsChart.Series[this.szScanTimeChartItems[6]].Color = Color.Transparent;
            dpDummyInit.SetValueXY(strCoreName, new object[] { iDummyNum });
            this.m_ScanTimeItemsChart.Series[this.szScanTimeChartItems[7]].Points.Add(dpDummyInit);
            this.m_ScanTimeItemsChart.Series[this.szScanTimeChartItems[7]].Color = Color.Transparent;

            this.m_ScanTimeItemsChart.Show();

            return;
        }

        /// <summary>
        /// 各タブの列選択位置を再設定する。
        /// </summary>
        private void SetTabCurrentCell()
        {
            // プログラム詳細タブの列選択位置を設定
            if (0 < this.m_ProgramDetailDataGridView.RowCount
                && null != this.m_ProgramDetailDataGridView.CurrentCell)
            {
                // Acts only when the grid has rows and a current cell; the target is the saved
                // (column, row) pair, which callers reset to (0, 0) and which
                // ExtractTabInformationWithTargetCore may move to a row of the chosen core.
                this.m_ProgramDetailDataGridView.CurrentCell = this.m_ProgramDetailDataGridView[this.m_SelectedCellProgramDetail.Item1, this.m_SelectedCellProgramDetail.Item2];
            }

            // END処理タブの列選択位置を設定
            if (0 < this.m_ENDProcessDataGridView.RowCount
                && null != this.m_ENDProcessDataGridView.CurrentCell)
            {
                this.m_ENDProcessDataGridView.CurrentCell = this.m_ENDProcessDataGridView[this.m_SelectedCellENDProcess.Item1, this.m_SelectedCellENDProcess.Item2];
            }
        }

        /// <summary>
        /// プログラム詳細タブの表示状態を取得する。
        /// </summary>
        /// <returns>なし</returns>
        private void GetDisplayStateProgramDetail()
        {
            // Nothing is captured from an empty grid, so the previously saved values stay in
            // place.
            if (0 < this.m_ProgramDetailDataGridView.RowCount)
            {
                // プログラム詳細タブのソート状態を取得
                this.m_SortedColumnProgramDetail = this.m_ProgramDetailDataGridView.SortedColumn;
                if (null != this.m_SortedColumnProgramDetail)
                {
                    // The grid's SortOrder is mapped to ListSortDirection, the type
                    // DataGridView.Sort takes.
                    if (SortOrder.Ascending == this.m_ProgramDetailDataGridView.SortOrder)
                    {
                        this.m_SortDirectionProgramDetail = ListSortDirection.Ascending;
                    }
                    else
                    {
                        this.m_SortDirectionProgramDetail = ListSortDirection.Descending;
                    }
                }

                // 列選択位置を取得
                if (null != this.m_ProgramDetailDataGridView.CurrentCell)
                {
                    // Stored as (ColumnIndex, RowIndex), the argument order of the grid indexer
                    // used when the cell is set back.
                    this.m_SelectedCellProgramDetail = new Tuple<int, int>(this.m_ProgramDetailDataGridView.CurrentCell.ColumnIndex, this.m_ProgramDetailDataGridView.CurrentCell.RowIndex);
                }

                // タブ内のスクロール位置を取得
                this.m_ScrollPositionProgramDetail = new Tuple<int, int>(this.m_ProgramDetailDataGridView.HorizontalScrollingOffset, this.m_ProgramDetailDataGridView.FirstDisplayedScrollingRowIndex);
            }
        }

        /// <summary>
        /// END処理タブの表示状態を取得する。
        /// </summary>
        /// <returns>なし</returns>
        private void GetDisplayStateENDProcess()
        {
            if (0 < this.m_ENDProcessDataGridView.RowCount)
            {
                // 列選択位置を取得
                if (null != this.m_ENDProcessDataGridView.CurrentCell)
                {
                    this.m_SelectedCellENDProcess = new Tuple<int, int>(this.m_ENDProcessDataGridView.CurrentCell.ColumnIndex, this.m_ENDProcessDataGridView.CurrentCell.RowIndex);
                }

                // タブ内のスクロール位置を取得
                this.m_ScrollPositionENDProcess = new Tuple<int, int>(this.m_ENDProcessDataGridView.HorizontalScrollingOffset, this.m_ENDProcessDataGridView.FirstDisplayedScrollingRowIndex);
            }
        }

        /// <summary>
        /// 各タブの情報を表示する。
        /// </summary>
        /// <returns>なし</returns>
        private void SetDisplayStateTab()
        {
            // Restore order matters: sort first so the saved cell and scroll refer to the sorted
            // positions they were captured from, then the cell, then the scroll.
            if (0 < this.m_ProgramDetailDataGridView.RowCount)
            {
                // プログラム詳細タブの情報を表示する。
                // ソート状態を表示
                if (null != this.m_SortedColumnProgramDetail)
                {
                    // The refresh path clears only rows, so the column object saved before the
                    // clear still belongs to this grid.
                    this.m_ProgramDetailDataGridView.Sort(this.m_SortedColumnProgramDetail, this.m_SortDirectionProgramDetail);
                }

                // 列選択位置を表示
                if (null != this.m_ProgramDetailDataGridView.CurrentCell)
                {
                    this.m_ProgramDetailDataGridView.CurrentCell = this.m_ProgramDetailDataGridView[this.m_SelectedCellProgramDetail.Item1, this.m_SelectedCellProgramDetail.Item2];
                }

                // 表示スクロール位置を表示
                if (-1 != this.m_ProgramDetailDataGridView.FirstDisplayedScrollingRowIndex
                    && -1 != this.m_ScrollPositionProgramDetail.Item1
                    && -1 != this.m_ScrollPositionProgramDetail.Item2)
                {
                    // FirstDisplayedScrollingRowIndex is -1 when no row is displayed, as when the
                    // filter hides every row; restoring is skipped then and when either saved part
                    // is -1.
                    this.m_ProgramDetailDataGridView.HorizontalScrollingOffset = this.m_ScrollPositionProgramDetail.Item1;
                    this.m_ProgramDetailDataGridView.FirstDisplayedScrollingRowIndex = this.m_ScrollPositionProgramDetail.Item2;
                }
            }

            if (0 < this.m_ENDProcessDataGridView.RowCount)
            {
                // END処理タブの情報を表示する。
                // 列選択位置を表示
                if (null != this.m_ENDProcessDataGridView.CurrentCell)
                {
                    this.m_ENDProcessDataGridView.CurrentCell = this.m_ENDProcessDataGridView[this.m_SelectedCellENDProcess.Item1, this.m_SelectedCellENDProcess.Item2];
                }

                // 表示スクロール位置を表示
                if (-1 != this.m_ENDProcessDataGridView.FirstDisplayedScrollingRowIndex)
                {
                    // Only the grid's own -1 is checked here; the saved END scroll pair is applied
                    // as captured.
                    this.m_ENDProcessDataGridView.HorizontalScrollingOffset = this.m_ScrollPositionENDProcess.Item1;
                    this.m_ENDProcessDataGridView.FirstDisplayedScrollingRowIndex = this.m_ScrollPositionENDProcess.Item2;
                }
            }
        }
        #endregion

        #region private method for event handle.

        /// <summary>
        /// チェックされているラジオボタンを調べてその番号を戻すメソッド
        /// </summary>
        /// <returns>
        /// 0: 現在時がチェックされている。
        /// 1: 各プログラム最大時/END処理最大時がチェックされている。
        /// 2: スキャンタイム最大時がチェックされている。
        /// </returns>
        public int GetCheckedRadioButton()
        {
            // The values 0, 1 and 2 follow the radio buttons from top to bottom; any state that is
            // neither current time nor max time returns 2, including none checked.
            int iState = 0;

            if (m_CurrentTimeRadioBtn.Checked == true)
            {
                iState = 0;
            }
            else if (m_MaxTimeRadioBtn.Checked == true)
            {
                iState = 1;
            }
            else
            {
                iState = 2;
            }

            return iState;
        }

        /// <summary>
        /// 閉じるボタンが押下
        /// </summary>
        /// <param name="sender">OnClick対象のウィンドウ</param>
        /// <param name="e">イベント</param>
        /// <returns>なし</returns>
        private void CloseBtn_Click(object sender, EventArgs e)
        {
            // Stopping through MonitorOperationBtn_Click frees and closes the performance
            // information and clears m_bMonitorStatus, so FormClosing then finds nothing to stop.
            if (m_bMonitorStatus == true)
            {
                this.MonitorOperationBtn_Click(null, new EventArgs());
            }
            this.Close();

            return;
        }

        /// <summary>
        /// ウィンドウ（クローズ後）
        /// </summary>
        /// <param name="sender">対象のウィンドウ</param>
        /// <param name="e">イベント</param>
        /// <returns>なし</returns>
        private void PMDlg_FormClosed(object sender, EventArgs e)
        {
            // The form is disposed before Terminate is called; disposing does not clear the
            // m_PerformanceMonitorCtrl field, so the control can still be reached.
            this.Dispose(true);
            m_PerformanceMonitorCtrl.Terminate();
            return;
        }

        /// <summary>
        /// モニタ開始・停止ボタンが押下
        /// </summary>
        /// <param name="sender">OnClick対象のウィンドウ</param>
        /// <param name="e">イベント</param>
        /// <returns>なし</returns>
        private void MonitorOperationBtn_Click(object sender, EventArgs e)
        {
            // Stop path: label and button change first, then the UI thread spins until the worker
            // leaves state 1, so UpdateBinaryData has returned before the information is freed and
            // closed.
            if (m_bMonitorStatus == true)
            {
                m_MonitorStateLabel.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_NO_MONITORING);
                m_MonitorStateLabel.BackColor = SystemColors.Control;
                m_MonitorSwitchBtn.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_MONITOR_START);

                //モニタ更新中は待機する
                int iStatus = 0;
                lock (m_syncMonitorStateObj)
                {
                    iStatus = m_iMonitorUpdateStatus;
                }
                // The lock is taken on each pass so the worker can write its result between reads;
                // the loop ends once the status is 2, UInt16.MaxValue or 0.
                while (iStatus == (1))
                {
                    lock (m_syncMonitorStateObj)
                    {
                        iStatus = m_iMonitorUpdateStatus;
                    }
                }

                //モニタ更新停止
                MonitorUpdateInterval.Stop();
                // Resetting to 0 also discards a finished result that the poll timer has not yet
                // shown.
                lock (m_syncMonitorStateObj)
                {
                    m_iMonitorUpdateStatus = 0;
                }

                m_bMonitorStatus = false;
                MonitorInterval.Stop();
                // Free is called before Close, the same order FormClosing uses.
                m_PerformanceMonitorCtrl.FreePerformanceMonitorInfo();
                m_PerformanceMonitorCtrl.ClosePerformanceMonitorInfo(); //パフォーマンス情報を閉じる
            }
            else
            {
                // Start path: any failed step returns early with the stopped UI unchanged and
                // skips the Enabled updates at the end.
                bool bConnect = m_PerformanceMonitorCtrl.CheckConnect();
                if (false == bConnect)
                {
                    return;
                }

                bool bOpenStatus = m_PerformanceMonitorCtrl.OpenPerformanceMonitorInfo();
                if (false == bOpenStatus)
                {
                    return;
                }

                bool ret = m_PerformanceMonitorCtrl.GetBinaryData();
                if (false == ret)
                {
                    return;
                }

                m_MonitorStateLabel.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_MONITORING);
                m_MonitorStateLabel.BackColor = Color.LawnGreen;
                m_MonitorSwitchBtn.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_MONITOR_STOP);

                int iCoreCount = m_PerformanceMonitorCtrl.GetCoreCount();
                int iProgramDetailCount = m_PerformanceMonitorCtrl.GetProgramDetailCount();

                // The views are rebuilt in full, since core and program counts may differ from the
                // last read.
                this.CreateScanTimeChart(iCoreCount);
                this.CreateScanTimeDataGridView(iCoreCount);
                //プログラム詳細タブ
                this.CreateProgramDetailTab(iProgramDetailCount);
                //END処理タブ
                this.CreateENDProcessTab(iCoreCount);
                
                m_bMonitorStatus = true;
                // MonitorInterval drives the cycle from here: its next tick, after 2000 ms, starts
                // the first background read.
                this.MonitorInterval.Start();
            }

            // The clear button and the three display-time radios follow the monitoring flag on
            // both paths that reach this point.
            m_MaxScanTimeClearBtn.Enabled = this.m_bMonitorStatus;
            m_CurrentTimeRadioBtn.Enabled = this.m_bMonitorStatus;
            m_MaxTimeRadioBtn.Enabled = this.m_bMonitorStatus;
            m_MaxScanTimeRadioBtn.Enabled = this.m_bMonitorStatus;

            return;
        }

        /// <summary>
        /// 最大値クリアボタンが押下
        /// </summary>
        /// <param name="sender">OnClick対象のウィンドウ</param>
        /// <param name="e">イベント</param>
        /// <returns>なし</returns>
        private void MaxScanTimeClearBtn_Click(object sender, EventArgs e)
        {
            uint uiRet = 0;
            GXW3StringID strMessageID = GXW3StringID.SID_ASK_SCANTIMEMAX_CLEAR;
            MessageBoxButtons buttonType = MessageBoxButtons.YesNo;//ボタンタイプ
            MessageBoxDefaultButton eninDefButton = MessageBoxDefaultButton.Button1;//タイプ

            // Confirmation comes first; the monitoring check after it makes a Yes while stopped do
            // nothing.
            DialogResult dr = PerformanceMonitorMsg.Instance.ShowSelectDialog(strMessageID, buttonType, eninDefButton);

            //「はい」が選択された時は、最大値クリアを実施
            if (DialogResult.Yes == dr)
            {
                if (true != m_bMonitorStatus)
                {
                    return;
                }

                uiRet = m_PerformanceMonitorCtrl.MaxScanTimeClear();
                // A non-zero result is taken as failure and stops monitoring at once without
                // waiting for a running worker; setting the status to 0 makes that worker drop its
                // result.
                if (uiRet != 0)
                {
                    m_MonitorStateLabel.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_NO_MONITORING);
                    m_MonitorStateLabel.BackColor = SystemColors.Control;
                    m_MonitorSwitchBtn.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_MONITOR_START);

                    m_MaxScanTimeClearBtn.Enabled = false;
                    m_CurrentTimeRadioBtn.Enabled = false;
                    m_MaxTimeRadioBtn.Enabled = false;
                    m_MaxScanTimeRadioBtn.Enabled = false;

                    //モニタ更新中は、モニタ更新停止（待機しない）
                    MonitorUpdateInterval.Stop();
                    lock (m_syncMonitorStateObj)
                    {
                        m_iMonitorUpdateStatus = 0;
                    }

                    m_bMonitorStatus = false;
                    MonitorInterval.Stop();
                }
            }

            return;
        }

        /// <summary>
        /// 表示時間切替ラジオボタン　押下
        /// </summary>
        /// <param name="sender">OnClick対象のウィンドウ</param>
        /// <param name="e">イベント</param>
        /// <returns>なし</returns>
        private void SwitchDispTimeRadioBtn_Click(object sender, EventArgs e)
        {
            // Runs only while monitoring; every view is rebuilt from the last read so the program
            // grid's last column header follows the new radio choice.
            if (true == m_bMonitorStatus)
            {
                int iCoreCount = m_PerformanceMonitorCtrl.GetCoreCount();
                int iProgramDetailCount = m_PerformanceMonitorCtrl.GetProgramDetailCount();

                this.CreateScanTimeChart(iCoreCount);

                this.CreateScanTimeDataGridView(iCoreCount);
                //プログラム詳細タブ
                this.CreateProgramDetailTab(iProgramDetailCount);
                //END処理タブ
                this.CreateENDProcessTab(iCoreCount);
            }

            return;
        }

        /// <summary>
        /// 対象コア　コンボボックス選択イベント
        /// </summary>
        /// <param name="sender">OnClick対象のウィンドウ</param>
        /// <param name="e">イベント</param>
        /// <returns>なし</returns>
        private void TargetCoreCmbBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 表示されているコアから変更された場合、
            if (m_iSelectedTargetCore != m_TargetCoreCmbBox.SelectedIndex)
            {
                // 各タブの列選択位置を一番上の行に変更する。
                this.m_SelectedCellProgramDetail = new Tuple<int, int>(0, 0);
                // Both saved cells go back to (0, 0); ExtractTabInformationWithTargetCore may then
                // move the program-detail one to a row of the chosen core before SetTabCurrentCell
                // applies them.
                this.m_SelectedCellENDProcess = new Tuple<int, int>(0, 0);

                ExtractTabInformationWithTargetCore();
                this.SetTabCurrentCell();
                // The index is stored last, so choosing the same entry again is ignored.
                m_iSelectedTargetCore = m_TargetCoreCmbBox.SelectedIndex;
            }

            return;
        }

        /// <summary>
        /// 対象コアの情報とプログラム詳細タブ、END処理タブの情報を対応させるメソッド
        /// </summary>
        /// <returns>なし</returns>
        private void ExtractTabInformationWithTargetCore()
        {
            // Index 0 is the all-cores entry and shows every program row and END column; any other
            // entry is matched by its display text.
            if (0 == m_TargetCoreCmbBox.SelectedIndex)
            {
                //全コア→プログラム詳細タブ
                for (int i = 0; i < this.m_ProgramDetailDataGridView.RowCount; i++)
                {
                    m_ProgramDetailDataGridView.Rows[i].Visible = true;
                }

                //全コア→END処理タブ
                for (int i = 0; i < this.m_ENDProcessDataGridView.ColumnCount; i++)
                {
                    m_ENDProcessDataGridView.Columns[i].Visible = true;
                }
            }
            else
            {
                // The entry text compared below is built with the same core naming as the program
                // grid's first column and the END grid's headers.
                var sCoreText = this.m_TargetCoreCmbBox.SelectedItem.ToString();

                //プログラム詳細タブ
                for (int i = 0; i < this.m_ProgramDetailDataGridView.RowCount; i++)
                {
                    // The first cell's value is cast to string; rows whose first cell differs from
                    // the entry text are hidden.
                    if ((string)m_ProgramDetailDataGridView.Rows[i].Cells[0].Value == sCoreText)
                    {
                        m_ProgramDetailDataGridView.Rows[i].Visible = true;

                        // While the saved cell is still (0, 0), a matching row's index is written
                        // into it, so SetTabCurrentCell points at a row of this core.
                        if (new Tuple<int, int>(0, 0).Equals(m_SelectedCellProgramDetail))
                        {
                            this.m_SelectedCellProgramDetail = new Tuple<int, int>(0, i);
                        }

                    }
                    else
                    {
                        m_ProgramDetailDataGridView.Rows[i].Visible = false;
                    }
                }

                //END処理タブ
                for (int i = 0; i < this.m_ENDProcessDataGridView.ColumnCount; i++)
                {
                    string s = m_ENDProcessDataGridView.Columns[i].HeaderText;
                    // An empty header marks the item-name column, which stays visible beside the
                    // chosen core's column; with a core count of 3 and the second-core-plus-1
                    // entry chosen, only columns 0 and 2 stay visible.
                    if ("" == s || sCoreText == s)
                    {
                        m_ENDProcessDataGridView.Columns[i].Visible = true;
                    }
                    else
                    {
                        m_ENDProcessDataGridView.Columns[i].Visible = false;
                    }
                }
            }

            return;
        }

        /// <summary>
        /// タブ切り替えイベントハンドラー
        /// </summary>
        /// <param name="sender">OnClick対象のウィンドウ</param>
        /// <param name="e">イベント</param>
        /// <returns>なし</returns>
        private void PerformanceMonitorTabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A tab switch resets both saved cells and reapplies the filter, the same steps as a
            // core change but without the index check.
            this.m_SelectedCellProgramDetail = new Tuple<int, int>(0, 0);
            this.m_SelectedCellENDProcess = new Tuple<int, int>(0, 0);
            ExtractTabInformationWithTargetCore();
            this.SetTabCurrentCell();
            return;
        }

        /// <summary>
        /// ウィンドウ（クローズ中）
        /// </summary>
        /// <param name="sender">対象のウィンドウ</param>
        /// <param name="e">イベント</param>
        /// <returns>なし</returns>
        private void PMDlg_FormClosing(object sender, EventArgs e)
        {
            // Same shutdown as the stop button without the label and button changes; it runs for
            // ESC or any other close while monitoring, and is skipped after the close button has
            // already stopped.
            if (m_bMonitorStatus == true)
            {
                //モニタ更新中は待機する
                int iStatus = 0;
                lock (m_syncMonitorStateObj)
                {
                    iStatus = m_iMonitorUpdateStatus;
                }
                // Waits on the UI thread until a running read finishes, for the same reason as the
                // stop button.
                while (iStatus == (1))
                {
                    lock (m_syncMonitorStateObj)
                    {
                        iStatus = m_iMonitorUpdateStatus;
                    }
                }

                //モニタ更新停止
                MonitorUpdateInterval.Stop();
                lock (m_syncMonitorStateObj)
                {
                    m_iMonitorUpdateStatus = 0;
                }

                m_bMonitorStatus = false;
                MonitorInterval.Stop();
                m_PerformanceMonitorCtrl.FreePerformanceMonitorInfo();
                m_PerformanceMonitorCtrl.ClosePerformanceMonitorInfo(); //パフォーマンス情報を閉じる
            }
            return;
        }

        /// <summary>
        /// 定周期処理
        /// </summary>
        /// <param name="sender">OnClick対象のウィンドウ</param>
        /// <param name="e">イベント</param>
        /// <returns>なし</returns>
        private void MonitorInterval_Tick(object sender, EventArgs e)
        {
            // Both timers are stopped so no second read starts and no poll runs while this tick
            // sets up the thread.
            this.MonitorInterval.Stop();
            this.MonitorUpdateInterval.Stop();

            try
            {
                if (true == m_bMonitorStatus)
                {
                    // A background thread does not keep the process alive if the dialog ends
                    // during a read; it gets STA apartment state and is named after the timer's
                    // type.
                    Thread oMonitorUpdateThread = new Thread(new ThreadStart(this.MonitorUpdateThreadFunc));
                    oMonitorUpdateThread.Name = this.MonitorInterval.GetType().ToString();
                    oMonitorUpdateThread.IsBackground = true;
                    oMonitorUpdateThread.SetApartmentState(ApartmentState.STA);
                    // The status is set to 1 before Start because the worker acts only when it
                    // sees 1.
                    lock (m_syncMonitorStateObj)
                    {
                        m_iMonitorUpdateStatus = 1;
                    }
                    oMonitorUpdateThread.Start();
                }
            }
            catch
            {
            }

            // The empty catch swallows any failure to create or start the thread, and the poll
            // timer restarts either way; its 1000 ms interval sets how soon a finished read is
            // noticed.
            this.MonitorUpdateInterval.Start();

            return;
        }

        /// <summary>
        /// モニタ状態チェック用
        /// </summary>
        private static Object m_syncMonitorStateObj = new Object();

        /// <summary>
        /// モニタ更新処理（モニタ間隔タイマインスタンスのメインスレッド処理）
        /// </summary>
        /// <param name="sender">OnClick対象のウィンドウ</param>
        /// <param name="e">イベント</param>
        /// <returns>なし</returns>
        private void MonitorUpdate_Tick_Main(object sender, EventArgs e)
        {
            int iStatus = 0;
            // The poll timer stops itself first and is restarted only while a read is still
            // running.
            this.MonitorUpdateInterval.Stop();

            lock (m_syncMonitorStateObj)
            {
                iStatus = m_iMonitorUpdateStatus;
            }

            if (true == m_bMonitorStatus)
            {
                //モニタ更新成功時
                if (2 == iStatus)
                {
                    // Worked timing: a tick at T starts a read, the poll at T+1 s finds 2 and
                    // redraws, and MonitorInterval restarts, so the next read begins near T+3 s; a
                    // read taking 1.5 s is seen at T+2 s and the next one starts near T+4 s.
                    UpdateDisplayAfterCommunication();
                }
                else if (1 == iStatus)
                {
                    // Read still running: check again after another 1000 ms.
                    this.MonitorUpdateInterval.Start();
                }
                //モニタ更新失敗時
                else if (UInt16.MaxValue == iStatus)
                {
                    // UInt16.MaxValue, 65535, is what the worker writes when UpdateBinaryData
                    // fails; monitoring stops and the status returns to 0. With any other status
                    // nothing is restarted here.
                    ErorrStopMonitor();
                    lock (m_syncMonitorStateObj)
                    {
                        m_iMonitorUpdateStatus = 0;
                    }
                }
            }

            return;
        }

        /// <summary>
        /// 通信後の画面表示処理
        /// </summary>
        private void UpdateDisplayAfterCommunication()
        {
            //更新情報をウィンドウに反映
            if (this.UpdateDisplayData())
            {
                // UpdateDisplayData rebuilt the program rows and lost their visibility, so the
                // core filter is applied again before the saved sort, cell and scroll are
                // restored.
                ExtractTabInformationWithTargetCore();
                this.SetDisplayStateTab();

                //画面再描写
                this.m_ScanTimeItemsChart.Refresh();
                this.m_ScanTimeItemsDataGridView.Refresh();
                // Refreshing the program-detail tab page also repaints the grid inside it.
                this.m_ProgramDetailTabPage.Refresh();
                this.m_ENDProcessDataGridView.Refresh();
            }

            // MonitorInterval was stopped by its own tick, so it is started again to schedule the
            // next read 2000 ms later.
            if (!this.MonitorInterval.Enabled)
            {
                this.MonitorInterval.Start();
            }
            
            // The status returns to 0 only after the redraw, marking the cycle finished so the
            // next tick can set 1 again.
            lock (m_syncMonitorStateObj)
            {
                m_iMonitorUpdateStatus = 0;
            }
        }

        /// <summary>
        /// モニタ更新処理
        /// </summary>
        public void MonitorUpdateThreadFunc()
        {
            bool ret = true;

            // The status is read under the lock before the call and read again after it.
            int Status = 0;
            lock (m_syncMonitorStateObj)
            {
                Status = m_iMonitorUpdateStatus;
            }

            if (1 == Status)
            {
                // The read runs outside the lock so the UI thread can keep polling or waiting
                // while it takes however long it needs.
                ret = m_PerformanceMonitorCtrl.UpdateBinaryData();
                lock (m_syncMonitorStateObj)
                {
                    Status = m_iMonitorUpdateStatus;

                    // The result is written only if the status is still 1; a stop path that set 0
                    // in the meantime wins and the result is dropped.
                    if (1 == Status)
                    {
                        if (true == ret)
                        {
                            m_iMonitorUpdateStatus = 2;
                        }
                        else
                        {
                            m_iMonitorUpdateStatus = UInt16.MaxValue;
                        }
                    }
                }
            }

            return;
        }

        /// <summary>
        /// モニタ更新処理（エラー発生時）
        /// </summary>
        private void ErorrStopMonitor()
        {
            // Acts only while monitoring; it makes the same UI and timer changes as the
            // clear-button failure path and also closes the performance information.
            if (m_bMonitorStatus == true)
            {
                m_MonitorStateLabel.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_NO_MONITORING);
                m_MonitorStateLabel.BackColor = SystemColors.Control;
                m_MonitorSwitchBtn.Text = m_PerformanceMonitorCtrl.GetString(GXW3StringID.SID_MONITOR_START);
                m_MaxScanTimeClearBtn.Enabled = false;
                m_CurrentTimeRadioBtn.Enabled = false;
                m_MaxTimeRadioBtn.Enabled = false;
                m_MaxScanTimeRadioBtn.Enabled = false;

                //モニタ更新中は、モニタ更新停止（待機しない）
                MonitorUpdateInterval.Stop();
                lock (m_syncMonitorStateObj)
                {
                    m_iMonitorUpdateStatus = 0;
                }

                m_bMonitorStatus = false;
                MonitorInterval.Stop();
                m_PerformanceMonitorCtrl.ClosePerformanceMonitorInfo(); //パフォーマンス情報を閉じる
            }
            return;
        }

        /// <summary>
        /// ESCキー押下(ウィンドウを閉じる)
        /// </summary>
        /// <param name="sender">対象のウィンドウ</param>
        /// <param name="e">キーイベント</param>
        private void PerformanceMonitor_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so ESC reaches here even when a child control has
            // focus; Handled stops further processing, and Close runs FormClosing, which stops
            // monitoring if it is running.
            if (Keys.Escape == e.KeyCode)
            {
                e.Handled = true;
                this.Close();
            }
        }

        #endregion
    }
    #endregion
}
