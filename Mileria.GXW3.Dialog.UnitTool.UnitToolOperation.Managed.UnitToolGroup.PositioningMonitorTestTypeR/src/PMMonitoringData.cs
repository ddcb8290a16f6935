/*
 * Drives a positioning monitor view: it turns address-map tables into lists of device addresses,
 * has a communication interface poll them, and writes the values, colours, error texts and
 * tooltips into C1FlexGrid controls. Addresses live in three slots: slot 0 feeds the
 * unit-information grid, slot 1 the main grid chosen by the monitoring mode, and slot 2 the extra
 * words used to convert displayed values. ChangeGridView lays out the main grid and fills slots 1
 * and 2, StartMonitor builds slot 0 and joins all three into one combined request, and each poll
 * reads that request and hands it back to the slots. Values are then taken from each slot through
 * per-type read cursors, so every read pass has to follow the same order in which the addresses
 * were registered. Axis count, IO address and monitoring mode must be set before the layout and
 * registration calls, because both depend on them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using StringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable;
using GXW3StringID = Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccess;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
    /// <summary>
    /// 各画面データを保持するクラス
    /// </summary>
    internal class PMMonitoringData
    {
        /// <summary>
        /// ビットランプ用の文字列
        /// </summary>
        private string bitLampString;

        /// <summary>Titleコラムの幅</summary>
        private const int TitleCollumnWidth = 60;

        /// <summary>BitLempコラムの幅</summary>
        private const int BitLampColumnWidth = 20;

        /// <summary>
        /// 表示時間
        /// </summary>
        private const int AutoPopDelayTime = 5000;

        /// <summary>
        /// 表示までの時間
        /// </summary>
        private const int InitialDelayTime = 500;

        /// <summary>
        /// 再表示までの時間
        /// </summary>
        private const int ReshowDelayTime = 100;

        #region メンバ変数

        /// <summary>
        /// Per-slot data buffers. Index 0 is read by GetUnitInfoData, index 1 by CombineData for
        /// the main grid, and index 2 by SetUnitRelationship for value conversion.
        /// </summary>
        protected ST_MONITOR_COM_DATA[] m_partsComData = new ST_MONITOR_COM_DATA[3];
        /// <summary>
        /// Address lists paired slot for slot with m_partsComData. Slot 0 stays null until
        /// StartMonitor is called with the right-pane type, and it is built only while it is still
        /// null.
        /// </summary>
        protected List<ST_DEVICE_ADDRESS>[] m_partsAddress = new List<ST_DEVICE_ADDRESS>[3];

        /// <summary>
        /// Interface used to start, stop and read monitoring. DisposeDzClient sets it to null,
        /// after which every method that uses it throws NullReferenceException.
        /// </summary>
        protected PositioningMonitorConfigCabIf m_CabIF = new PositioningMonitorConfigCabIf();
        /// <summary>
        /// Helper that joins and splits slot data, turns address lists into buffers, builds bit
        /// masks and converts displayed values.
        /// </summary>
        protected PMConvert m_Convert = new PMConvert();

        /// <summary>
        /// 監視アドレス
        /// </summary>
        protected List<ST_DEVICE_ADDRESS> m_monitorAddress = new List<ST_DEVICE_ADDRESS>();

        /// <summary>
        /// 監視データ
        /// </summary>
        protected ST_MONITOR_COM_DATA m_monitorComData = default(ST_MONITOR_COM_DATA);
        #endregion

        #region 監視制御変数
        /// <summary>
        /// 表示項目変更用フラグ
        /// </summary>
        private MonitoringMode m_MonitoringMode;

        /// <summary>
        /// 軸数
        /// </summary>
        private int m_AxisCount;

        /// <summary>
        /// IOアドレス
        /// </summary>
        protected ushort m_IOAddress;

        /// <summary>
        /// ユニットコード
        /// </summary>
        protected uint m_UnitCode;

        /// <summary>
        /// 仮想運転
        /// </summary>
        protected bool m_TestOffLine;

        /// <summary>
        /// エラーコード
        /// </summary>
        protected UInt16 m_ErrorCode;

        /// <summary>
        /// 警告コード
        /// </summary>
        protected UInt16 m_WarningCode;
        #endregion // 監視制御変数

        #region 定数
        #region 色
        /// <summary>ライトシアン</summary>
        private Color LightCyan = Color.LightCyan;
        /// <summary>ライトグレー</summary>
        private Color LightGray = Color.LightGray;
        /// <summary>ライトオレンジ</summary>
        private Color LightOrange = Color.PapayaWhip;
        /// <summary>ホワイト</summary>
        private Color White = Color.White;
        /// <summary>グレー</summary>
        private Color Gray = Color.Gray;
        /// <summary>ワーニング</summary>
        private Color Warning = Color.Yellow;
        /// <summary>エラー</summary>
        private Color Error = Color.Red;
        /// <summary>ビットON</summary>
        private Color BitON = Color.LightGreen;
        /// <summary>ビットOFF</summary>
        private Color BitOFF = Color.Gray;
        /// <summary>ステータスビットON</summary>
        private Color StatusBitON = Color.MediumSpringGreen;
        /// <summary>ステータスビットOFF</summary>
        private Color StatusBitOFF = Color.WhiteSmoke;
        /// <summary>エラー/ワーニングビットON</summary>
        private Color ErrWrnBitON = Color.Orange;
        /// <summary>エラー/ワーニングビットOFF</summary>
        private Color ErrWrnBitOFF = Color.WhiteSmoke;
        #endregion
        #endregion
        #region エラー・ワーニング情報リスト
        /// <summary>
        /// エラー情報リスト
        /// </summary>
        protected List<ST_ERROR_INFO> m_stErrorInfoList = new List<ST_ERROR_INFO>();

        /// <summary>
        /// ワーニング情報リスト
        /// </summary>
        protected List<ST_ALARM_INFO> m_stWrnInfoList = new List<ST_ALARM_INFO>();
        #endregion

        /// <summary>
        /// Created in the constructor; every title, label, lamp symbol and fallback error message
        /// shown on the grids is looked up through it.
        /// </summary>
        private StringTable m_stringTable;

        /// <summary>
        /// One tooltip shared by all cells; the cell-enter and cell-leave handlers only replace its
        /// text, and CreateUnitInfoArea sets its delays.
        /// </summary>
        ToolTip m_toolTip1 = new ToolTip();
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="szUnitName">ユニット名称</param>
        public PMMonitoringData(string szUnitName)
        {
            // メッセージ変換クラスの初期化
            m_stringTable = StringTable.CreateStringTable(this);

            // Error and warning texts load here, once per instance; if the profile cannot be read,
            // GetErrWrnString falls back to its fixed messages.
            this.GetProfileErrorList(szUnitName);
        }
        #region パブリック関数
        /// <summary>
        /// 監視モード指定
        /// </summary>
        /// <param name="mode">モードタイプ</param>
        public void SetMonitoringMode(MonitoringMode mode)
        {
            // Nearly every layout, registration, read and lookup method branches on this value.
            // Set it before ChangeGridView and keep it unchanged until GetMonitoringData has run
            // with the matching layout, or the tables used for reading differ from those used for
            // registration.
            m_MonitoringMode = mode;
        }

        /// <summary>
        /// 監視モード取得
        /// </summary>
        public MonitoringMode GetMonitorMode()
        {
            return m_MonitoringMode;
        }

        /// <summary>
        /// 軸数の設定
        /// </summary>
        /// <param name="count">軸数</param>
        public virtual void SetAxisCount(int count)
        {
            // The axis count sets the number of grid columns, how many addresses each entry
            // registers and how many values each entry reads. A count of zero makes
            // CreateUnitInfoArea divide by zero when it sizes the axis columns.
            m_AxisCount = count;
        }

        /// <summary>
        /// エラーの取得
        /// </summary>
        /// <returns>エラー情報</returns>
        public UInt16 GetErrorCode()
        {
            // Holds the first non-zero error code that ChangeCellColor saw; nothing in this class
            // sets it back to zero.
            return m_ErrorCode;
        }

        /// <summary>
        /// ワーニング情報の取得
        /// </summary>
        /// <returns>ワーニング情報</returns>
        public UInt16 GetWarningCode()
        {
            // Holds the first non-zero warning code that ChangeCellColor saw; like the error code,
            // it is never cleared here.
            return m_WarningCode;
        }

        /// <summary>
        /// ユニット情報の設定
        /// </summary>
        /// <param name="ioAddress">IOアドレス</param>
        /// <param name="properCode">ユニットコード</param>
        public virtual void SetUnitInfo(UInt16 ioAddress, uint properCode)
        {
            // SplitAddressData adds the IO address to plain device numbers and divides it by 16
            // for the bracketed unit prefix, so this must be set before any address registration.
            m_IOAddress = ioAddress;
            m_UnitCode = properCode;
        }

        /// <summary>
        /// テストオフラインの取得
        /// </summary>
        /// <returns>モード</returns>
        public bool GetTestOffLine()
        {
            return m_TestOffLine;
        }

        /// <summary>
        /// テストオフラインの設定
        /// </summary>
        /// <param name="mode">モード</param>
        public void SetTestOffLine(bool mode)
        {
            m_TestOffLine = mode;
        }

        /// <summary>
        /// 起動時の画面監視設定を実行する
        /// </summary>
        /// <returns></returns>
        /// <remarks>１）監視用コールバック関数を登録する
        ///          　　２）設定を開始する
        ///          　　３）エラー発生時は、共通ダイアログのエラー表示を行う
        /// </remarks>
        public bool StartMonitor(PANE_TYPE type)
        {
            // A right-pane request only builds slot 0 from the unit-information table and then
            // returns true, without starting the interface.
            if (PANE_TYPE.UPDATE_DATA_TYPE_RIGHT_PANE == type)
            {
                // 起動する為にインスタンス生成
                if (null == m_partsAddress[0])
                {
                    // Built once; later right-pane calls keep the existing slot 0 list and buffer.
                    CreateCavRegistDataForRightPane(ref m_partsAddress[0], ref m_partsComData[0]);
                }
            }
            else if (PANE_TYPE.ALL == type)
            {
                // The combined request is built from the slots as they stand, so whatever
                // ChangeGridView and an earlier right-pane call registered decides what gets
                // monitored.
                var addresses = new List<List<ST_DEVICE_ADDRESS>>
                                    {
                                        m_partsAddress[0],
                                        m_partsAddress[1],
                                        m_partsAddress[2]
                                    };
                // Buffers are listed in the same slot order as the address lists, so each list
                // stays paired with its buffer.
                var comDatas = new List<ST_MONITOR_COM_DATA>
                                    {
                                        m_partsComData[0],
                                        m_partsComData[1],
                                        m_partsComData[2]
                                    };

                // The joined address list and buffer land in m_monitorAddress and
                // m_monitorComData; GetMonitorData later reads into that buffer.
                m_Convert.ConvertDataCoupling(addresses,
                                              comDatas,
                                              ref m_monitorAddress,
                                              ref m_monitorComData);

                // 監視を開始する
                if (m_CabIF.StartMonitor(ref m_monitorComData, ReshowDelayTime) != 0)
                {
                    // ナビEAで発生した例外エラーをチェックし、エラーがあればダイアログ表示する
                    m_CabIF.ShowNaviErrorMessage();
                    // A non-zero start result shows the interface's error dialog and reports
                    // failure; the slot data built so far is kept for another attempt.
                    return false;
                }
            }
            else
            {
                // All three slots are combined here too, so GetMonitorDataRowCol can split the
                // result in the same slot order.
                var addresses = new List<List<ST_DEVICE_ADDRESS>>
                                    {
                                        m_partsAddress[0],
                                        m_partsAddress[1],
                                        m_partsAddress[2]
                                    };
                var comDatas = new List<ST_MONITOR_COM_DATA>
                                    {
                                        m_partsComData[0],
                                        m_partsComData[1],
                                        m_partsComData[2]
                                    };

                m_Convert.ConvertDataCoupling(addresses,
                                              comDatas,
                                              ref m_monitorAddress,
                                              ref m_monitorComData);

                // 監視を開始する
                if (m_CabIF.StartMonitor(ref m_monitorComData, ReshowDelayTime) != 0)
                {
                    // ナビEAで発生した例外エラーをチェックし、エラーがあればダイアログ表示する
                    m_CabIF.ShowNaviErrorMessage();
                    return false;
                }
            }
            // Reached after the right-pane branch and after a successful start in either combining
            // branch.
            return true;
        }

        /// <summary>
        /// 監視を停止する
        /// </summary>
        public void StopMonitor()
        {
            // 監視を停止する
            m_CabIF.StopMonitor();
        }

        /// <summary>
        /// システムモニタデータのチェック
        /// </summary>
        /// <param name="startIO">先頭IO番号</param>
        /// <param name="properCode">ユニットコード</param>
        /// <returns>チェック結果</returns>
        public bool CheckSysMonData(ushort startIO, uint properCode)
        {
            // Passes straight through to the interface; no field of this class changes.
            return m_CabIF.CheckSysMonData(startIO, properCode);
        }

        /// <summary>
        /// 収集時に参照するデータの切り出し
        /// </summary>
        /// <param name="grid">Grid</param>
        public void ChangeGridView(ref C1FlexGrid grid)
        {
            // Each mode runs three steps in the same order: build the grid layout, register the
            // slot 2 conversion addresses, then register the slot 1 display addresses. Each
            // registration step leaves its buffer zeroed. A mode not listed leaves the grid and
            // every slot untouched.
            switch (m_MonitoringMode)
            {
                case MonitoringMode.Operation: //基本情報
                    this.CreateGridTypeRowCol(PMMonitorAddressMap.OperationMonitorGridData, PMMonitorAddressMap.OperationMonitorAddressMap, ref grid);
                    // The convert address map paired with each display table must share the
                    // display address map's row and column shape, since SetMonitorDataGridRowCol
                    // indexes both with the same i and j.
                    this.CreateCabRegistDataforConvertUnit(PMMonitorConvertMap.OperationMonitorAddressMap, PMMonitorAddressMap.OperationMonitorGridData);
                    this.CreateCabRegistDataForLeftPane(PMMonitorAddressMap.OperationMonitorAddressMap, PMMonitorAddressMap.OperationMonitorGridData, ref m_partsAddress[1], ref m_partsComData[1]);
                    break;
                // リアルタイム監視ウィンドウくくりの要素を表示する
                case MonitoringMode.OperationAxisControl: //機能設定
                    this.CreateGridTypeRowCol(PMMonitorAddressMap.OperationMonitorAxisGridData, PMMonitorAddressMap.OperationMonitorAxisAddressMap, ref grid);
                    this.CreateCabRegistDataforConvertUnit(PMMonitorConvertMap.OperationMonitorAxisAddressMap, PMMonitorAddressMap.OperationMonitorAxisGridData);
                    this.CreateCabRegistDataForLeftPane(PMMonitorAddressMap.OperationMonitorAxisAddressMap, PMMonitorAddressMap.OperationMonitorAxisGridData, ref m_partsAddress[1], ref m_partsComData[1]);
                    break;
                case MonitoringMode.OperationSpeedPositionControl:
                    this.CreateGridTypeRowCol(PMMonitorAddressMap.OperationMonitorSpeedPositionControl, PMMonitorAddressMap.OperationMonitorSpeedPositionControlAddressMap, ref grid);
                    this.CreateCabRegistDataforConvertUnit(PMMonitorConvertMap.OperationMonitorSpeedPositionControlAddressMap, PMMonitorAddressMap.OperationMonitorSpeedPositionControl);
                    this.CreateCabRegistDataForLeftPane(PMMonitorAddressMap.OperationMonitorSpeedPositionControlAddressMap, PMMonitorAddressMap.OperationMonitorSpeedPositionControl, ref m_partsAddress[1], ref m_partsComData[1]);
                    break;
                case MonitoringMode.OperationPositionSpeedControl:
                    this.CreateGridTypeRowCol(PMMonitorAddressMap.OperationMonitorPositionSpeedControl, PMMonitorAddressMap.OperationMonitorPositionSpeedControlAddressMap, ref grid);
                    this.CreateCabRegistDataforConvertUnit(PMMonitorConvertMap.OperationMonitorPositionSpeedControlAddressMap, PMMonitorAddressMap.OperationMonitorPositionSpeedControl);
                    this.CreateCabRegistDataForLeftPane(PMMonitorAddressMap.OperationMonitorPositionSpeedControlAddressMap, PMMonitorAddressMap.OperationMonitorPositionSpeedControl, ref m_partsAddress[1], ref m_partsComData[1]);
                    break;
                case MonitoringMode.OperationHoming:
                    this.CreateGridTypeRowCol(PMMonitorAddressMap.OperationMonitorHoming, PMMonitorAddressMap.OperationMonitorHomingAddressMap, ref grid);
                    this.CreateCabRegistDataforConvertUnit(PMMonitorConvertMap.OperationMonitorHomingAddressMap, PMMonitorAddressMap.OperationMonitorHoming);
                    this.CreateCabRegistDataForLeftPane(PMMonitorAddressMap.OperationMonitorHomingAddressMap, PMMonitorAddressMap.OperationMonitorHoming, ref m_partsAddress[1], ref m_partsComData[1]);
                    break;
                case MonitoringMode.OperationJOG:
                    this.CreateGridTypeRowCol(PMMonitorAddressMap.OperationMonitorJOG, PMMonitorAddressMap.OperationMonitorJOGAddressMap, ref grid);
                    this.CreateCabRegistDataforConvertUnit(PMMonitorConvertMap.OperationMonitorJOGAddressMap, PMMonitorAddressMap.OperationMonitorJOG);
                    this.CreateCabRegistDataForLeftPane(PMMonitorAddressMap.OperationMonitorJOGAddressMap, PMMonitorAddressMap.OperationMonitorJOG, ref m_partsAddress[1], ref m_partsComData[1]);
                    break;
                // 履歴ウィンドウくくりの要素を表示する
                case MonitoringMode.StartUpHistory:
                    // History modes use the column-per-field layout, with one grid row per
                    // address-map row (one stored record) instead of one row per grid-map entry.
                    this.CreateGridTypeHistory(PMMonitorAddressMap.StartUpHistoryGridData, PMMonitorAddressMap.StartHistoryAddressMap, ref grid);
                    this.CreateCabRegistDataforConvertUnit(PMMonitorConvertMap.StartHistoryAddressMap, PMMonitorAddressMap.StartUpHistoryGridData);
                    this.CreateCabRegistDataForLeftPane(PMMonitorAddressMap.StartHistoryAddressMap, PMMonitorAddressMap.StartUpHistoryGridData, ref m_partsAddress[1], ref m_partsComData[1]);
                    break;
                case MonitoringMode.ErrorHistory:
                    this.CreateGridTypeHistory(PMMonitorAddressMap.ErrorHistoryGridData, PMMonitorAddressMap.ErrorHistoryAddressMap, ref grid);
                    this.CreateCabRegistDataforConvertUnit(PMMonitorConvertMap.ErrorHistoryAddressMap, PMMonitorAddressMap.ErrorHistoryGridData);
                    this.CreateCabRegistDataForLeftPane(PMMonitorAddressMap.ErrorHistoryAddressMap, PMMonitorAddressMap.ErrorHistoryGridData, ref m_partsAddress[1], ref m_partsComData[1]);
                    break;
                case MonitoringMode.WarningHistory:
                    this.CreateGridTypeHistory(PMMonitorAddressMap.WarningHistoryGridData, PMMonitorAddressMap.WarningHistoryAddressMap, ref grid);
                    this.CreateCabRegistDataforConvertUnit(PMMonitorConvertMap.WarningHistoryAddressMap, PMMonitorAddressMap.WarningHistoryGridData);
                    this.CreateCabRegistDataForLeftPane(PMMonitorAddressMap.WarningHistoryAddressMap, PMMonitorAddressMap.WarningHistoryGridData, ref m_partsAddress[1], ref m_partsComData[1]);
                    break;
                // Unknown modes do nothing here; GetMonitoringData then also reads nothing.
                default:
                    break;
            }
        }
        
        /// <summary>
        /// 画面情報の収集
        /// </summary>
        /// <returns>
        /// </returns>
        public ulong GetMonitoringData(ref C1FlexGrid grid)
        {
            // Zero means success; any other value is the code returned by the read, and in that
            // case the grid keeps its previous contents.
            ulong ret = 0;

            // Both groups take the same path; the mode only matters for which tables
            // GetSelectDataRowCol picks inside it.
            switch (m_MonitoringMode)
            {
                case MonitoringMode.Operation:
                case MonitoringMode.OperationAxisControl:
                case MonitoringMode.OperationSpeedPositionControl:
                case MonitoringMode.OperationPositionSpeedControl:
                case MonitoringMode.OperationHoming:
                case MonitoringMode.OperationJOG:
                    ret = GetMonitorDataRowCol(ref grid);
                    break;
                case MonitoringMode.StartUpHistory:
                case MonitoringMode.ErrorHistory:
                case MonitoringMode.WarningHistory:
                    ret = GetMonitorDataRowCol(ref grid);
                    break;
                // With no recognised mode no read is made and 0 is returned.
                default:
                    break;
            }

            return ret;
        }

        /// <summary>
        /// ユニット情報の表示
        /// </summary>
        /// <param name="grid"></param>
        public void CreateUnitInfoArea(ref C1FlexGrid grid)
        {
            // ビットランプ用文字列の取得
            this.bitLampString = m_stringTable.GetString(GXW3StringID.U_TOOL_OPERATION_SYMBOL_001);

            // Gridの幅を取得
            int width = grid.ClientSize.Width;

            //-----------------------------------------------
            // 行数に応じたGridの初期化
            //-----------------------------------------------
            CreateGrid(0, m_AxisCount + 2, ref grid);
            // Column 0 holds the bit lamp, column 1 the titles, and columns 2 onward one column
            // per axis, giving m_AxisCount + 2 columns; no rows exist yet because each table entry
            // adds its own.
            int colCount = grid.Cols.Count;
            // Custom merging lets only the ranges added to MergedRanges below span several cells.
            grid.AllowMerging = AllowMergingEnum.Custom;

            // ツールチップ用設定
            m_toolTip1.AutoPopDelay = AutoPopDelayTime;
            // ToolTip delays are in milliseconds: half a second before showing, five seconds
            // visible, and 100 ms before the text reappears on a neighbouring cell.
            m_toolTip1.InitialDelay = InitialDelayTime;
            m_toolTip1.ReshowDelay = ReshowDelayTime;
            m_toolTip1.ShowAlways = false;
            // Each call to this method subscribes both handlers once more.
            grid.MouseEnterCell +=new RowColEventHandler(grid_MouseEnterCell);
            grid.MouseLeaveCell += new RowColEventHandler(grid_MouseLeaveCell);

            // Title列幅を設定
            grid.Cols[0].Width = BitLampColumnWidth;
            // These two widths add up to the 80 pixels subtracted below before the rest is shared
            // among the axis columns.
            grid.Cols[1].Width = TitleCollumnWidth;

            // 軸列幅を設定
            int AxisWidth = ( width - 80 ) / m_AxisCount;
            // Each axis column gets (width - 80) / m_AxisCount pixels; for example a 480-pixel
            // client width with 4 axes gives (480 - 80) / 4 = 100, and integer division drops any
            // remainder.
            for( int i = 2; i < colCount; i++ )
            {
                grid.Cols[i].Width = AxisWidth;
            }

            // One pass per unit-information entry, adding rows as it goes, so the grid ends with
            // one row per entry plus the axis-number rows of each per-axis entry.
            foreach (ST_UNIT_INFO stInfo in PMMonitorAddressMap.UnitInfoGridData)
            {
                grid.Rows.Add();

                // rowIdx is the row count after the add, so the new row's index is rowIdx - 1, and
                // any rows added next start at index rowIdx.
                int rowIdx = grid.Rows.Count;

                // A title entry becomes a bold grey header spanning every column.
                if (INFO_TYPE.TITLE == stInfo.type)
                {
                    grid[rowIdx - 1, 0] = m_stringTable.GetString(stInfo.title);

                    // The merge runs from the lamp column to the last axis column, so the title
                    // text set in column 0 covers the whole row.
                    grid.MergedRanges.Add(grid.GetCellRange(rowIdx - 1, 0, rowIdx - 1, colCount - 1));
                    this.SetGridCellBackColor(grid.GetCellRange(rowIdx - 1, 0, rowIdx - 1, colCount - 1), LightGray, ref grid);

                    // スタイルを取得
                    Font baseFont = grid.GetCellRange(rowIdx - 1, 0).StyleNew.Font;

                    // サイズ情報を維持して太字を設定
                    float newSize = baseFont.Size;
                    string fName = baseFont.FontFamily.Name;
                    // A new Font is built from the family name and size so that only the style
                    // changes; it is applied to this one cell's style.
                    grid.GetCellRange(rowIdx - 1, 0).StyleNew.Font = new Font(fName, newSize, FontStyle.Bold);

                }
                else
                {
                    // Non-title entries put their name in column 1 and merge it across the axis
                    // columns, leaving the lamp column free.
                    grid[rowIdx - 1, 1] = m_stringTable.GetString(stInfo.title);
                    grid.MergedRanges.Add(grid.GetCellRange(rowIdx - 1, 1, rowIdx - 1, colCount - 1));

                    // 軸数表示エリアの背景色設定
                    this.SetGridBackColor(rowIdx, colCount, stInfo, ref grid);

                    // ビットランプ用文字列で表示
                    if( INFO_TYPE.BIOND == stInfo.type )
                    {
                        // Single-bit entries show the lamp symbol in column 0, drawn in the off
                        // colour until GetUnitInfoData reads a value for them.
                        grid[rowIdx - 1, 0] = bitLampString;
                        grid.GetCellRange(rowIdx - 1, 0).StyleNew.TextAlign = TextAlignEnum.CenterCenter;
                        grid.GetCellRange(rowIdx - 1, 0).StyleNew.ForeColor = BitOFF;
                    }
                    // 軸数個の表示
                    else
                    {
                        // Per-axis entries get extra rows holding axis numbers, at most four axes
                        // per row.
                        int cnt_row = 0;
                        int cnt_col = 0;

                        // 軸数によって行数と列数を計算
                        this.ConvertAxisRowCol(m_AxisCount, ref cnt_row, ref cnt_col);

                        // Both start at the index the first added row will get; WriteAxisNumber
                        // then moves end_row to one past the last row it added.
                        int st_row = rowIdx;
                        int end_row = rowIdx;

                        // 軸用の行数を作る
                        this.WriteAxisNumber(cnt_row, ref end_row, ref grid);

                        // The first axis-number row gets a label in the title column, and when
                        // more than one such row exists the label cell is merged down over all of
                        // them.
                        grid[st_row, 1] = m_stringTable.GetString(GXW3StringID.U_TOOL_OPERATION_LABEL_032);
                        this.SetGridCellBackColor(grid.GetCellRange(st_row, 1, st_row, 1), White, ref grid);
                        // With 4 axes one row is added, end_row - 1 equals st_row and no merge is
                        // made; with 6 axes two rows are added and column 1 is merged over both.
                        if (st_row != end_row - 1)
                        {
                            grid.MergedRanges.Add(grid.GetCellRange(st_row, 1, end_row - 1, 1));
                            this.SetGridCellBackColor(grid.GetCellRange(st_row, 1, end_row - 1, 1), White, ref grid);
                        }
                    }
                }
            }

            // Both grids built here are display-only.
            grid.AllowEditing = false;
        }

        /// <summary>
        /// ユニット情報の更新
        /// </summary>
        /// <param name="grid"></param>
        /// <remarks>
        /// ユニット情報の最上位で参照するアドレスはIOベースアドレスぶん補正が必要
        /// そのうえで切り出しを行う
        /// </remarks>
        public void GetUnitInfoData(ref C1FlexGrid grid)
        {
            // Number of entries in the unit-information table, visited in the same order
            // CreateCavRegistDataForRightPane registered them.
            int cnt = PMMonitorAddressMap.UnitInfoGridData.GetLength(0);
            // Rewinding the slot 0 cursors makes the reads below start at the first registered
            // address again on every refresh.
            this.SetInitReadPostion(ref m_partsComData[0]);

            int rowIdx = 0;
            // IOベースアドレス
            int dataCount = 0;
            for (int i = 0; i < cnt; i++)
            {
                // Title entries read nothing and do not move rowIdx.
                if (INFO_TYPE.TITLE != PMMonitorAddressMap.UnitInfoGridData[i].type)
                {
                    int r = 0;
                    int c = 0;
                    // r and c are passed by value, so r is still 0 when added after the call;
                    // rowIdx grows by one per entry here, plus one more inside PickUpData for
                    // variable entries.
                    this.PickUpData(PMMonitorAddressMap.UnitInfoGridData[i], dataCount, i, r, c, ref rowIdx, ref grid);
                    rowIdx++;
                    rowIdx += r;
                }
            }
        }
        /// <summary>
        /// エラーワーニングコード文字列取得
        /// </summary>
        /// <param name="ErrWrnCode"></param>
        /// <param name="errorid"></param>
        /// <returns></returns>
        public string GetErrWrnString(string ErrWrnCode, ERROR_INFO_ID errorid)
        {
            // An empty code returns an empty string without any lookup; a null code throws on the
            // Length access.
            if( 0 >= ErrWrnCode.Length )
            {
                return "";
            }
            // The text is read as hexadecimal, matching the "X" format BindCellValue writes codes
            // in; "1A2" becomes 418. Non-hex text throws FormatException and a value beyond uint
            // throws OverflowException.
            uint value = uint.Parse(ErrWrnCode, System.Globalization.NumberStyles.HexNumber);

            // The parsed number goes through the same lookup and fallbacks as a numeric code.
            string retstr = GetErrWrnString(value, errorid);

            return retstr;
        }
        /// <summary>
        /// エラーワーニングコード文字列取得
        /// </summary>
        /// <param name="ErrWrnCode"></param>
        /// <param name="errorid"></param>
        /// <returns></returns>
        public string GetErrWrnString(uint ErrWrnCode, ERROR_INFO_ID errorid)
        {
            // Errors are searched first and the first matching code ends that search; warnings are
            // searched only if no error entry set the flag, and there the last matching entry wins
            // because that loop does not break.
            string retstr = "";
            bool findflg = false;
            foreach (ST_ERROR_INFO stErrInfo in m_stErrorInfoList)
            {
                if (ErrWrnCode == stErrInfo.iErrorCode)
                {
                    switch (errorid)
                    {
                        case ERROR_INFO_ID.ID_DESCRIPTION:
                            retstr = stErrInfo.szCause;
                            findflg = true;
                            break;
                        case ERROR_INFO_ID.ID_SOLUTION:
                            retstr = stErrInfo.szSolution;
                            findflg = true;
                            break;
                    }
                    // Leaves the error loop on the first matching code even when errorid is
                    // neither kind; then findflg stays false and the warning list is searched too.
                    break;
                }
            }

            if (false == findflg)
            {
                foreach (ST_ALARM_INFO stErrInfo in m_stWrnInfoList)
                {
                    if (ErrWrnCode == stErrInfo.iAlarmCode)
                    {
                        switch (errorid)
                        {
                            case ERROR_INFO_ID.ID_DESCRIPTION:
                                retstr = stErrInfo.szCause;
                                break;
                            case ERROR_INFO_ID.ID_SOLUTION:
                                retstr = stErrInfo.szSolution;
                                break;
                        }
                    }
                }
            }

            // An entry found with an empty text is handled like a code with no entry.
            if (true == string.IsNullOrEmpty(retstr))
            {
                // Code 0 gets its own message whatever errorid is; other codes without text get a
                // description or solution fallback, and any other errorid leaves the empty string.
                if (0 == ErrWrnCode)
                {
                    retstr = m_stringTable.GetString(GXW3StringID.U_TOOL_OPERATION_ERRORINFO_002);
                }
                else
                {
                    switch (errorid)
                    {
                        case ERROR_INFO_ID.ID_DESCRIPTION:
                            retstr = m_stringTable.GetString(GXW3StringID.U_TOOL_OPERATION_ERRORINFO_003);
                            break;
                        case ERROR_INFO_ID.ID_SOLUTION:
                            retstr = m_stringTable.GetString(GXW3StringID.U_TOOL_OPERATION_ERRORINFO_004);
                            break;
                    }
                }
            }

            // The result comes from the profile lists or the string table, or is empty.
            return retstr;
        }
        /// <summary>
        /// エラー/ワーニングセルの判定
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        /// <remarks>
        /// エラーワーニングの表示フォーマットが
        /// 現在の表示モードにより異なるので、特殊な方法で表示位置を決めている
        /// </remarks>
        public bool CheckErrWrnCell(int row, int col)
        {
            bool ret = false;

            // History grids lay fields out in columns and the other modes in rows, so the same
            // position from GetClassTypePosition is compared with col in one case and row in the
            // other.
            if (MonitoringMode.StartUpHistory == m_MonitoringMode ||
                MonitoringMode.ErrorHistory == m_MonitoringMode ||
                MonitoringMode.WarningHistory == m_MonitoringMode )
            {
                if (col == GetClassTypePosition(CLASS_TYPE.ERRCODE) ||
                    col == GetClassTypePosition(CLASS_TYPE.WARNINGCODE))
                {
                    ret = true;
                }
            }
            else
            {
                if (row == GetClassTypePosition(CLASS_TYPE.ERRCODE) ||
                    row == GetClassTypePosition(CLASS_TYPE.WARNINGCODE))
                {
                    ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// クラスタイプと行数/列数の紐付け
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public int GetClassTypePosition(CLASS_TYPE type)
        {
            // Starts with the operation table, so a mode not listed below still scans that table.
            ST_GRID_TYPE[] gridData = PMMonitorAddressMap.OperationMonitorGridData;
            int i;

            switch (m_MonitoringMode)
            {
                case MonitoringMode.Operation:
                    gridData = PMMonitorAddressMap.OperationMonitorGridData;
                    break;
                case MonitoringMode.OperationAxisControl:
                    gridData = PMMonitorAddressMap.OperationMonitorAxisGridData;
                    break;
                case MonitoringMode.OperationHoming:
                    gridData = PMMonitorAddressMap.OperationMonitorHoming;
                    break;
                case MonitoringMode.OperationSpeedPositionControl:
                    gridData = PMMonitorAddressMap.OperationMonitorSpeedPositionControl;
                    break;
                case MonitoringMode.OperationPositionSpeedControl:
                    gridData = PMMonitorAddressMap.OperationMonitorPositionSpeedControl;
                    break;
                case MonitoringMode.OperationJOG:
                    gridData = PMMonitorAddressMap.OperationMonitorJOG;
                    break;
                case MonitoringMode.StartUpHistory:
                    gridData = PMMonitorAddressMap.StartUpHistoryGridData;
                    break;
                case MonitoringMode.ErrorHistory:
                    gridData = PMMonitorAddressMap.ErrorHistoryGridData;
                    break;
                case MonitoringMode.WarningHistory:
                    gridData = PMMonitorAddressMap.WarningHistoryGridData;
                    break;
                default:
                    break;
            }

            // The position counts grid-map entries that begin a cell (offset 0 or START);
            // continuation entries share the cell before them and add nothing. Row or column 0 is
            // the header, so counting from 1 gives the grid index directly.
            i = 0;
            for (int j = 0; j < gridData.Count(); j++ )
            {
                if (OFFSET_TYPE.START == gridData[j].offset || 0 == gridData[j].offset)
                {
                    i++;
                }
                // Example: entries A(START), B(continuation), ERRCODE(0) count 1, 1, 2, so ERRCODE
                // sits at row or column 2 and B shares position 1 with A. A type not in the table
                // returns -1.
                if (gridData[j].type == type)
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion // パブリック関数

        #region プライベート関数

        /// <summary>
        /// ユニット情報の背景色設定
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="stUnitInfo"></param>
        /// <param name="grid"></param>
        private void SetGridBackColor(int row, int col, ST_UNIT_INFO stUnitInfo, ref C1FlexGrid grid)
        {
            // row is the 1-based count from CreateUnitInfoArea, so row - 1 is the entry's own row;
            // columns 1 to col - 1 cover the title and axis columns and leave the lamp column
            // alone.
            if (BitStatus.ErrWrn == stUnitInfo.statusType)
            {
                SetGridCellBackColor(grid.GetCellRange(row - 1, 1, row - 1, col - 1), LightOrange, ref grid);
            }
            else
            {
                SetGridCellBackColor(grid.GetCellRange(row - 1, 1, row - 1, col - 1), LightGray, ref grid);
            }
        }

        /// <summary>
        /// Gridの属性設定
        /// </summary>
        /// <param name="gridMap">GridのRow数</param>
        /// <param name="addressMap">アドレスマップ</param>
        /// <param name="grid">C1FlexGridbの参照</param>
        protected void CreateGridTypeRowCol(
            ST_GRID_TYPE[] gridMap,                     // Grid属性の定義
            string[,] addressMap,                       // アドレスの定義
            ref C1FlexGrid grid)                          // Grid
        {
            // One grid row per grid-map entry below a header row, and one column per axis after
            // the title column.
            int r = gridMap.Count();
            int c = m_AxisCount;

            // CreateGrid rebuilds the grid from empty, so cells, merges and rows from a previous
            // mode do not remain.
            CreateGrid(r + 1, c + 1, ref grid);
            // Title列の幅を決定する
            grid.Cols[0].Width = gridMap[0].width;
            // Title列の列配置を中央寄せする
            grid.Cols[0].TextAlignFixed = TextAlignEnum.CenterCenter;

            for (int i = 0; i < r; i++)
            {
                // Only entries that begin a cell get a title; continuation entries keep an
                // untitled row.
                if (0 == gridMap[i].offset ||
                    OFFSET_TYPE.START == gridMap[i].offset)
                {
                    // タイトルが長すぎる時に省略する
                    grid.Rows[i + 1].StyleNew.Trimming = System.Drawing.StringTrimming.EllipsisCharacter; 

                    grid[i + 1, 0] = m_stringTable.GetString(gridMap[i].title);

                    // MCODE rows are hidden by height 0 but still take up a row, so row positions
                    // stay in step with GetClassTypePosition.
                    if( CLASS_TYPE.MCODE == gridMap[i].type )
                    {
                        grid.Rows[i + 1].Height = 0;
                    }
                }
            }

            for( int i = 0; i < m_AxisCount; i++ )
            {
                if( 0 == i )
                {
                    // The fixed row is set once, on the first axis, which makes row 0 the header
                    // holding the axis labels.
                    grid.Rows.Fixed = 1;
                    grid.Rows.Grid.AllowSorting = AllowSortingEnum.None;
                }
                grid.Cols[i + 1].TextAlign = TextAlignEnum.CenterCenter;                // 位置調整(中央揃え)
                grid.Cols[i + 1].TextAlignFixed = TextAlignEnum.CenterCenter;           // 同じく中央揃え(Title行)
                grid.Cols[i + 1].StyleNew.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;    // 文字列が長いときに省略
                // Header text is a label followed by the 1-based axis number, for example the
                // label plus "3" for the third axis.
                grid[0, i + 1] = m_stringTable.GetString(GXW3StringID.U_TOOL_OPERATION_LABEL_033) + (i + 1).ToString();

                //  総軸数が4軸ならば固定幅を軸数で等分する
                if (4 == m_AxisCount)
                {
                    // With exactly 4 axes each column gets 588 / 4 = 147 pixels; Math.Ceiling of a
                    // whole number changes nothing. Every other axis count uses 200 pixels per
                    // column.
                    grid.Cols[i + 1].Width = 588 / (int)Math.Ceiling((double)m_AxisCount);
                }
                else
                {
                    grid.Cols[i + 1].Width = 200;
                }
                grid.Cols[i + 1].AllowResizing = true;                             // 列幅の変更を許可
            }

            // Custom merging allows the ranges added in the loop below.
            grid.AllowMerging = AllowMergingEnum.Custom;

            // 定義テーブルの行数分繰り返す
            r = addressMap.GetLength(0);

            // Walks each address-map row to merge the row's trailing empty cells into the last
            // filled cell to their left; address-map row i is grid row i + 1.
            for (int i = 0; i < r; i++)
            {
                int beforeNotEmptyCols = 0;

                for (int j = 0; j < c; j++)
                {
                    // 未入力個所以外は、次の計算のため列位置を記憶しておく
                    if (addressMap[i, j].Length != 0)
                    {
                        beforeNotEmptyCols = j;
                    }
                    // 列数の後ろから１番目の処理
                    else if (c - 1 == j)
                    {
                        // Example with 4 axes: a row "A", "", "", "" keeps beforeNotEmptyCols at
                        // 0, and at j = 3 columns 1 to 4 of that row merge into one cell. A row
                        // whose last cell is filled gets no merge, and an all-empty row merges
                        // from column 1.
                        grid.MergedRanges.Add(grid.GetCellRange(i + 1, beforeNotEmptyCols + 1, i + 1, j + 1));
                    }
                }
            }
            // The operation grids are display-only.
            grid.AllowEditing = false;
        }

        /// <summary>
        /// 異常排除詳細データ用設定
        /// </summary>
        /// <param name="grid"></param>
        private void CreateGridTypeHistory(
            ST_GRID_TYPE[] gridMap,                     //!< Grid属性の定義
            string[,] adrMap,                           //!< アドレス定義
            ref C1FlexGrid grid)                          //!< Grid
        {
            // Each address-map row is one stored record, so the grid gets one row per record plus
            // the header row.
            int r = adrMap.GetLength(0);
            int cntCol = 0;
            int c;

            // Only entries that begin a cell get a column; continuation entries fold into the
            // column before them.
            for (int i = 0; i < gridMap.Count(); i++ )
            {
                if (0 == gridMap[i].offset || OFFSET_TYPE.START == gridMap[i].offset)
                {
                    cntCol++;
                }
            }
            CreateGrid(r + 1, cntCol + 1, ref grid);
            // 列番地欄の列幅指定
            grid.Cols[0].Width = BitLampColumnWidth; 

            c = 0;
            for( int i = 0; i < gridMap.Count(); i++ )
            {
                if( 0 == i )
                {
                    // The header row is fixed and set to trim long titles once, on the first
                    // entry.
                    grid.Rows.Fixed = 1;
                    // タイトルが長すぎる時に省略する
                    grid.Rows[i].StyleNew.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                }

                if (0 == gridMap[i].offset || OFFSET_TYPE.START == gridMap[i].offset)
                {
                    // c counts continuation entries seen so far, so ctrlPos is the display column;
                    // entries START, continuation, 0 map to columns 1, none, and 2. Column 0 keeps
                    // the record numbers written below.
                    int ctrlPos = i + 1 - c;
                    grid.Cols[ctrlPos].TextAlign = TextAlignEnum.LeftCenter;                 // 位置調整(左位置揃え)
                    // タイトルが長すぎる時に省略する
                    grid.Cols[ctrlPos].StyleNew.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                    grid[0, ctrlPos] = m_stringTable.GetString(gridMap[i].title);
                    grid.Cols[ctrlPos].Width = gridMap[i].width;
                }
                else
                {
                    c += 1;
                }
            }

            // 異常排除詳細情報を作る
            for (int i = 0; i < r; i++ )
            {
                // 列番地欄
                grid[i + 1, 0] = i + 1;
            }
        }

        /// <summary>
        /// 監視を行わないエリアに対するデータ作成
        /// </summary>
        /// <param name="addressList"></param>
        /// <param name="comData"></param>
        protected void CreateCavRegistDataForRightPane(ref List<ST_DEVICE_ADDRESS> addressList, ref ST_MONITOR_COM_DATA comData)
        {
            // 右エリアを起動させるために必要な情報を作成する
            // ユニット情報
            addressList = new List<ST_DEVICE_ADDRESS>();
            // Every table entry is visited, titles included: a single-bit entry registers one
            // address and any other entry one address per axis from addressArray, which therefore
            // needs at least m_AxisCount items.
            foreach (ST_UNIT_INFO stInfo in PMMonitorAddressMap.UnitInfoGridData)
            {
                int dataCount = 0;

                if (INFO_TYPE.BIOND == stInfo.type)
                {
                    dataCount = 1;
                }
                else
                {
                    dataCount = m_AxisCount;
                }

                for (int i = 0; i < dataCount; i++)
                {
                    string address = stInfo.addressArray[i];

                    // Empty address strings are skipped and register nothing.
                    if (0 < address.Length)
                    {
                        this.SplitAddressData(address, stInfo.dataType, ref addressList);
                    }
                }
            }
            // The list becomes the slot 0 buffer that StartMonitor later joins with the other
            // slots.
            m_Convert.ConvertAddressToStruct(addressList, ref comData);
        }

        /// <summary>
        /// 監視を行わないエリアに対するデータ作成
        /// </summary>
        /// <param name="addressMap"></param>
        /// <param name="gridMap"></param>
        /// <param name="addressList"></param>
        /// <param name="comData"></param>
        protected void CreateCabRegistDataForLeftPane(
            string[,] addressMap,                       //!< アドレス定義
            ST_GRID_TYPE[] gridMap,                     //!< Grid属性の定義
            ref List<ST_DEVICE_ADDRESS> addressList,
            ref ST_MONITOR_COM_DATA comData)
        {
            // 左エリアを起動させるために必要な情報を作成する
            addressList = new List<ST_DEVICE_ADDRESS>();
            // History address maps are used at full width; the other modes use only the first
            // m_AxisCount columns, so their maps need at least that many.
            int r = addressMap.GetLength(0);
            int c = addressMap.GetLength(1);

            if (MonitoringMode.StartUpHistory != m_MonitoringMode &&
                MonitoringMode.ErrorHistory != m_MonitoringMode &&
                MonitoringMode.WarningHistory != m_MonitoringMode)
            {
                c = m_AxisCount;
            }

            //  アドレスマップの行数分(ラベル分に対するもの)
            for (int i = 0; i < r; i++)
            {
                for (int j = 0; j < c; j++)
                {
                    if (0 < addressMap[i, j].Length)
                    {
                        // The grid-map entry is picked by row in operation modes and by column in
                        // history modes, and its type decides which typed buffer the address is
                        // read from later.
                        int gridMapPos = GetTypePos(i, j);
                        this.SplitAddressData(addressMap[i, j], gridMap[gridMapPos].type, ref addressList);
                    }
                }
            }
            // ClearComData below targets m_partsComData[1] directly; ChangeGridView always passes
            // that same slot, so it is the freshly built buffer that gets zeroed.
            m_Convert.ConvertAddressToStruct(addressList, ref comData);
            // 取得したアドレスへのデータの連続取得設定は、実データより前に行うので省く 
            ClearComData(ref m_partsComData[1]);
        }

        /// <summary>
        /// 選択メニュー名称と同じマップ情報を連想で取得
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="addressMap"></param>
        /// <param name="gridData"></param>
        /// <param name="convAdrMap"></param>
        /// <param name="convertMap"></param>
        private void GetSelectDataRowCol(
                    MonitoringMode mode,
            ref string[,] addressMap,
            ref ST_GRID_TYPE[] gridData,
            ref string[,] convAdrMap,
            ref PMMonitorConvertMap.ConvertType[,] convertMap)
        {
            // Picks the four tables for the current mode. They must be the tables ChangeGridView
            // used for layout and registration, or the read order will not match the registered
            // order. An unknown mode leaves all four as passed in.
            switch (m_MonitoringMode)
            {
                case MonitoringMode.Operation:
                    addressMap = PMMonitorAddressMap.OperationMonitorAddressMap;
                    gridData = PMMonitorAddressMap.OperationMonitorGridData;
                    convAdrMap = PMMonitorConvertMap.OperationMonitorAddressMap;
                    convertMap = PMMonitorConvertMap.OperationMonitorConvertMap;
                    break;
                case MonitoringMode.OperationAxisControl:
                    addressMap = PMMonitorAddressMap.OperationMonitorAxisAddressMap;
                    gridData = PMMonitorAddressMap.OperationMonitorAxisGridData;
                    convAdrMap = PMMonitorConvertMap.OperationMonitorAxisAddressMap;
                    convertMap = PMMonitorConvertMap.OperationMonitorAxisConvertMap;
                    break;
                case MonitoringMode.OperationHoming:
                    addressMap = PMMonitorAddressMap.OperationMonitorHomingAddressMap;
                    gridData = PMMonitorAddressMap.OperationMonitorHoming;
                    convAdrMap = PMMonitorConvertMap.OperationMonitorHomingAddressMap;
                    convertMap = PMMonitorConvertMap.OperationMonitorHomingConvertMap;
                    break;
                case MonitoringMode.OperationSpeedPositionControl:
                    addressMap = PMMonitorAddressMap.OperationMonitorSpeedPositionControlAddressMap;
                    gridData = PMMonitorAddressMap.OperationMonitorSpeedPositionControl;
                    convAdrMap = PMMonitorConvertMap.OperationMonitorSpeedPositionControlAddressMap;
                    convertMap = PMMonitorConvertMap.OperationMonitorSpeedPositionControlConvertMap;
                    break;
                case MonitoringMode.OperationPositionSpeedControl:
                    addressMap = PMMonitorAddressMap.OperationMonitorPositionSpeedControlAddressMap;
                    gridData = PMMonitorAddressMap.OperationMonitorPositionSpeedControl;
                    convAdrMap = PMMonitorConvertMap.OperationMonitorPositionSpeedControlAddressMap;
                    convertMap = PMMonitorConvertMap.OperationMonitorPositionSpeedControlConvertMap;
                    break;
                case MonitoringMode.OperationJOG:
                    addressMap = PMMonitorAddressMap.OperationMonitorJOGAddressMap;
                    gridData = PMMonitorAddressMap.OperationMonitorJOG;
                    convAdrMap = PMMonitorConvertMap.OperationMonitorJOGAddressMap;
                    convertMap = PMMonitorConvertMap.OperationMonitorJOGConvertMap;
                    break;
                case MonitoringMode.StartUpHistory:
                    addressMap = PMMonitorAddressMap.StartHistoryAddressMap;
                    gridData = PMMonitorAddressMap.StartUpHistoryGridData;
                    convAdrMap = PMMonitorConvertMap.StartHistoryAddressMap;
                    convertMap = PMMonitorConvertMap.StartHistoryConvertMap;
                    break;
                case MonitoringMode.ErrorHistory:
                    addressMap = PMMonitorAddressMap.ErrorHistoryAddressMap;
                    gridData = PMMonitorAddressMap.ErrorHistoryGridData;
                    convAdrMap = PMMonitorConvertMap.ErrorHistoryAddressMap;
                    convertMap = PMMonitorConvertMap.ErrorHistoryConvertMap;
                    break;
                case MonitoringMode.WarningHistory:
                    addressMap = PMMonitorAddressMap.WarningHistoryAddressMap;
                    gridData = PMMonitorAddressMap.WarningHistoryGridData;
                    convAdrMap = PMMonitorConvertMap.WarningHistoryAddressMap;
                    convertMap = PMMonitorConvertMap.WarningHistoryConvertMap;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 監視対象の収集
        /// </summary>
        private ulong GetMonitorDataRowCol(ref C1FlexGrid grid)
        {
            ulong ret = 0;

            // Start as null and stay null for an unknown mode, but GetMonitoringData does not call
            // here in that case.
            string[,] addressMap = null;
            ST_GRID_TYPE[] gridData = null;
            string[,] cnvAdrMap = null;
            PMMonitorConvertMap.ConvertType[,] convertMap = null;
            GetSelectDataRowCol(m_MonitoringMode,
                                        ref addressMap, ref gridData,
                                        ref cnvAdrMap, ref convertMap);

            // モニターデータの取得
            ret = GetMonitorData(true);

            // Errors are displayed for this read, so a failure has already stopped monitoring and
            // shown a dialog; the grid is left as it was.
            if (ret != 0)
            {
                return ret;
            }

            var addresses = new List<List<ST_DEVICE_ADDRESS>>
                                {
                                    m_partsAddress[0],
                                    m_partsAddress[1],
                                    m_partsAddress[2]
                                };
            var comDatas = new List<ST_MONITOR_COM_DATA>
                                {
                                    m_partsComData[0],
                                    m_partsComData[1],
                                    m_partsComData[2]
                                };

            // The freshly read combined buffer goes to ConvertDataSplit together with the slot
            // lists; the grid step after it reads slots 1 and 2.
            m_Convert.ConvertDataSplit(addresses,
                                       m_monitorComData,
                                       ref comDatas);

            // 画面情報作成
            this.SetMonitorDataGridRowCol(addressMap, gridData, cnvAdrMap, convertMap, ref grid);

            // 0 here, since a failed read returned earlier.
            return ret;
        }

        /// <summary>
        ///  変換用のアドレス情報を作成
        /// </summary>
        /// <param name="addressMap"></param>
        /// <param name="gridMap"></param>
        protected void CreateCabRegistDataforConvertUnit(
            string[,] addressMap,                       //!< アドレス定義
            ST_GRID_TYPE[] gridMap)                     //!< Grid属性の定義
        {
            int r = addressMap.GetLength(0);
            int c = addressMap.GetLength(1);

            if (MonitoringMode.StartUpHistory != m_MonitoringMode &&
                MonitoringMode.ErrorHistory != m_MonitoringMode &&
                MonitoringMode.WarningHistory != m_MonitoringMode)
            {
                c = m_AxisCount;
            }
            // Slot 2 is rebuilt from scratch each time the grid layout changes.
            m_partsAddress[2] = new List<ST_DEVICE_ADDRESS>();
            this.SetInitReadPostion(ref m_partsComData[2]);

            //  アドレスマップの行数分(ラベル分に対するもの)
            for (int i = 0; i < r; i++)
            {
                for (int j = 0; j < c; j++)
                {
                    if (0 < addressMap[i, j].Length)
                    {
                        int gridMapPos = GetTypePos(i, j);
                        // Every filled cell is registered as a short word whatever the grid type,
                        // which is why SetUnitRelationship reads slot 2 with CLASS_TYPE.SHORT.
                        this.SplitAddressData(addressMap[i, j], CLASS_TYPE.SHORT, ref m_partsAddress[2]);
                    }
                }
            }
            // The new address list becomes the slot 2 buffer, zeroed just below.
            m_Convert.ConvertAddressToStruct(m_partsAddress[2], ref m_partsComData[2]);
            // 取得したアドレスへのデータの連続取得設定は、実データより前に行うので省く 
            ClearComData(ref m_partsComData[2]);
        }
        /// <summary>
        /// 監視対象の読み込み
        /// </summary>
        /// <param name="errDispFlg">エラー表示フラグ</param>
        /// <returns>0:正常　エラーコード:異常</returns>
        /// <remarks>
        /// 起動シーケンスの場合には、とくに通信異常はエラーダイアログ表示しない
        /// 読み込み中に、切断等が発生した場合に、上記以外は通信異常を表示する
        /// </remarks>
        protected ulong GetMonitorData(bool errDispFlg = false)
        {
            ulong ret = 0;

            // The combined buffer is zeroed before each read so values from the previous poll are
            // not left in entries the read does not fill.
            ClearComData(ref m_monitorComData);

            // The interface fills m_monitorComData; a non-zero result is its failure code.
            ret = this.GetValue(ref m_monitorComData, errDispFlg);
            return ret;
        }

        /// <summary>
        /// 画面情報作成
        /// </summary>
        /// <param name="adrMap">アドレス定義</param>
        /// <param name="gridMap">Grid属性の定義</param>
        /// <param name="cnvAdrMap">変換情報アドレス</param>
        /// <param name="convertMap">変換情報の定義</param>
        protected void SetMonitorDataGridRowCol(
            string[,] addressMap,                       //!< アドレス定義
            ST_GRID_TYPE[] gridMap,                     //!< Grid属性の定義
            string[,] cnvAdrMap,                        //!< 変換情報アドレス
            PMMonitorConvertMap.ConvertType[,] convertMap, //!< 変換情報の定義
            ref C1FlexGrid grid)                          //!< Grid
        {
            // Loop bounds come from the convert map, while addressMap and cnvAdrMap are indexed
            // with the same i and j, so all three need at least that shape.
            int r = convertMap.GetLength(0);
            int c = convertMap.GetLength(1);

            if (MonitoringMode.StartUpHistory != m_MonitoringMode &&
                MonitoringMode.ErrorHistory != m_MonitoringMode &&
                MonitoringMode.WarningHistory != m_MonitoringMode)
            {
                c = m_AxisCount;
            }
            // Both cursors are rewound on every poll so the reads below start at the first
            // registered address of slots 1 and 2.
            this.SetInitReadPostion(ref m_partsComData[1]);
            this.SetInitReadPostion(ref m_partsComData[2]);

            //  アドレスマップの行数分(ラベル分に対するもの)
            int offset = 0;
            for (int i = 0; i < r; i++)
            {
                // offset counts continuation cells met so far in the current row and restarts at
                // zero on each row.
                offset = 0;
                for (int j = 0; j < c; j++)
                {
                    // Empty address cells read nothing, which keeps the read order identical to
                    // the order CreateCabRegistDataForLeftPane registered.
                    if (0 < addressMap[i, j].Length)
                    {
                        this.ProcessSideAddressMap(gridMap, addressMap, i, j, convertMap, cnvAdrMap, ref offset, ref grid);
                    }
                }
                // In history modes a record whose time cell shows the all-zero stamp ends the
                // records: its row is blanked and the loop stops, leaving later rows as they were.
                if (this.IsEmptyTimeCols(gridMap, i, grid))
                {
                    this.ClearGrodRow(i, ref grid);
                    break;
                }
            }
        }

        /// <summary>
        ///  サイドアドレスマップ処理を行う
        /// </summary>
        /// <param name="gridMap"></param>
        /// <param name="addressMap"></param>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <param name="convertMap"></param>
        /// <param name="cnvAdrMap"></param>
        /// <param name="offset"></param>
        /// <param name="grid"></param>
        private void ProcessSideAddressMap(ST_GRID_TYPE[] gridMap, string[,] addressMap, int i, int j, PMMonitorConvertMap.ConvertType[,] convertMap, string[,] cnvAdrMap, ref int offset, ref C1FlexGrid grid)
        {
            int cPos;
            // Four steps per address cell: read and combine the words, write or append the text,
            // apply the unit conversion, then add error text in history modes.
            int gridMapPos = GetTypePos(i, j);
            string tmp = "";
            // splitCnt equals the number of addresses SplitAddressData registered for this cell,
            // so exactly that many values are read.
            int splitCnt = GetSplitAddressCount(addressMap[i, j]);

            this.CombineData(gridMap, gridMapPos, i, j, offset, splitCnt, ref tmp, ref grid);

            // cPos is the display column, shifted left by the continuation cells met earlier in
            // this row.
            cPos = j + 1 - offset;

            // SetCellValue may raise offset for a continuation cell but gets cPos by value, so the
            // later steps still use the value computed above.
            this.SetCellValue(gridMap, cPos, gridMapPos, i, j, tmp, ref offset, ref grid);

            this.SetUnitRelationship(gridMap, cPos, gridMapPos, i, j, convertMap, cnvAdrMap, ref grid);

            this.SetContentTreatment(gridMap, cPos, gridMapPos, i, ref tmp, ref grid);
        }

        /// <summary>
        /// アドレスマップデータの合成
        /// </summary>
        /// <param name="gridMap"></param>
        /// <param name="gridMapPos"></param>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <param name="offset"></param>
        /// <param name="splitCnt"></param>
        /// <param name="tmp"></param>
        /// <param name="grid"></param>
        private void CombineData(ST_GRID_TYPE[] gridMap, int gridMapPos, int i, int j, int offset, int splitCnt, ref string tmp, ref C1FlexGrid grid)
        {
            for (int k = 0; k < splitCnt; k++)
            {

                // Each read advances the slot 1 cursor of the buffer that matches the entry's
                // type.
                ulong value = this.ReadMonitorComData(gridMap[gridMapPos].type, ref m_partsComData[1]);

                // The colour is checked after every word, so the last word read decides the cell
                // colour.
                this.ChangeCellColor(value, offset, gridMapPos, i, j, gridMap, ref grid);

                // tmp carries the partly built text from one word to the next.
                this.BindCellValue(value, k, gridMapPos, gridMap, ref tmp);
            }
        }

        /// <summary>
        /// セル位置および値を設定
        /// </summary>
        /// <param name="gridMap"></param>
        /// <param name="cPos"></param>
        /// <param name="gridMapPos"></param>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <param name="tmp"></param>
        /// <param name="offset"></param>
        /// <param name="grid"></param>
        private void SetCellValue(ST_GRID_TYPE[] gridMap, int cPos, int gridMapPos, int i, int j, string tmp, ref int offset, ref C1FlexGrid grid)
        {
            // A cell that begins a value overwrites the grid cell with the new text.
            if (0 == gridMap[gridMapPos].offset ||
                OFFSET_TYPE.START == gridMap[gridMapPos].offset)
            {
                grid[i + 1, cPos] = tmp;
            }
            else
            {
                // A continuation raises offset first, so its text lands in the column of the cell
                // before it, appended after that entry's conStr separator. Example: in a history
                // map START then continuation, the address at j = 1 gives cPos = 1 + 1 - 1 = 1 and
                // is appended to column 1.
                offset += 1;
                cPos = j + 1 - offset;
                var c = grid;
                var r = i + 1;
                var current_cPos = cPos;

                c[r, current_cPos] = c[r, current_cPos] +
                                     gridMap[gridMapPos].conStr + tmp;
            }
        }

        /// <summary>
        /// 変換対象データの取得
        /// </summary>
        /// <param name="gridMap"></param>
        /// <param name="gridMapPos"></param>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <param name="cPos"></param>
        /// <param name="convertMap"></param>
        /// <param name="cnvAdrMap"></param>
        /// <param name="grid"></param>
        private void SetUnitRelationship(ST_GRID_TYPE[] gridMap, int cPos, int gridMapPos, int i, int j, PMMonitorConvertMap.ConvertType[,] convertMap, string[,] cnvAdrMap, ref C1FlexGrid grid)
        {
            // Only offset 0 entries are converted; START entries and continuation entries keep
            // their raw text.
            if (0 == gridMap[gridMapPos].offset &&
                m_Convert.IsNecessaryConvert(cnvAdrMap[i, j].Length, convertMap[i, j]))
            {
                PMMonitorConvertMap.ConvertType cType = convertMap[i, j];
                ulong tmp2 = 0;
                // Conversions that work on the text alone read no word from slot 2; the others
                // take the next short from slot 2 as their second input.
                if (!m_Convert.IsValueToString(cType))
                {
                    tmp2 = this.ReadMonitorComData(CLASS_TYPE.SHORT, ref m_partsComData[2]);
                }
                // The cell was just written by SetCellValue, because offset 0 takes its first
                // branch, so it holds a string here.
                string str = grid[i + 1, cPos].ToString();

                // The cell is replaced only when the conversion reports success.
                if (m_Convert.ConvertValue(cType, (int)tmp2, ref str))
                {
                    grid[i + 1, cPos] = str;
                }
            }
        }

        /// <summary>
        /// 特殊な取扱内容を設定する
        /// </summary>
        /// <param name="gridMap"></param>
        /// <param name="gridMapPos"></param>
        /// <param name="i"></param>
        /// <param name="cPos"></param>
        /// <param name="tmp"></param>
        /// <param name="grid"></param>
        private void SetContentTreatment(ST_GRID_TYPE[] gridMap, int cPos, int gridMapPos, int i, ref string tmp, ref C1FlexGrid grid)
        {
            if (MonitoringMode.ErrorHistory == m_MonitoringMode ||
                MonitoringMode.WarningHistory == m_MonitoringMode)
            {
                if (CLASS_TYPE.ERRCODE == gridMap[gridMapPos].type ||
                    CLASS_TYPE.WARNINGCODE == gridMap[gridMapPos].type)
                {
                    // The description goes two columns right of the code cell, so history maps
                    // with a code need that column after it. tmp holds the code in hex from
                    // BindCellValue, which GetErrWrnString parses back.
                    grid[i + 1, (cPos + 2)] = this.GetErrWrnString(tmp, ERROR_INFO_ID.ID_DESCRIPTION);
                }
            }
        }
        /// <summary>
        /// 背景色の変更
        /// </summary>
        /// <param name="value"></param>
        /// <param name="offset"></param>
        /// <param name="gridMapPos"></param>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <param name="gridMap"></param>
        /// <param name="grid"></param>
        private void ChangeCellColor(ulong value, int offset, int gridMapPos, int i, int j, ST_GRID_TYPE[] gridMap, ref C1FlexGrid grid)
        {
            // Only error and warning code entries change colour; other types leave the cell colour
            // alone.
            if (gridMap[gridMapPos].type.Equals(CLASS_TYPE.ERRCODE))
            {
                if (value != 0)
                {
                    if (0 == m_ErrorCode)
                    {
                        // Only the first non-zero code is kept, cut to 16 bits by the cast; later
                        // codes colour their cells but do not replace it.
                        m_ErrorCode = (ushort)value;
                    }
                    // The column is the code cell's display column, shifted left by the
                    // continuation cells already met.
                    grid.GetCellRange(i + 1, (j + 1) - offset).StyleNew.BackColor = Error;
                }
                else
                {
                    SetBeforeColor(i, j, offset, ref grid);
                }
            }
            // Warnings follow the same rule as errors, with their own latch and colour.
            if (gridMap[gridMapPos].type.Equals(CLASS_TYPE.WARNINGCODE))
            {
                if (value != 0)
                {
                    if (0 == m_WarningCode)
                    {
                        m_WarningCode = (ushort)value;
                    }
                    grid.GetCellRange(i + 1, (j + 1) - offset).StyleNew.BackColor = Warning;
                }
                else
                {
                    SetBeforeColor(i, j, offset, ref grid);
                }
            }
        }

        /// <summary>
        /// 変更対象で通常時の背景色に戻す
        /// </summary>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <param name="offset"></param>
        /// <param name="grid"></param>
        private void SetBeforeColor(int i, int j, int offset, ref C1FlexGrid grid)
        {
            // Restores the stripe CreateGrid gives: even grid rows light cyan and odd rows white.
            // Example: i = 1 is grid row 2 and gets light cyan.
            if ((i + 1) % 2 == 0)
            {
                grid.GetCellRange(i + 1, (j + 1) - offset).StyleNew.BackColor = LightCyan;
            }
            else
            {
                grid.GetCellRange(i + 1, (j + 1) - offset).StyleNew.BackColor = White;
            }
        }

        /// <summary>
        /// セルへ値を格納する
        /// </summary>
        /// <param name="addValue"></param>
        /// <param name="cnt"></param>
        /// <param name="gridMapPos"></param>
        /// <param name="gridMap"></param>
        /// <param name="cellValStr"></param>
        private void BindCellValue(ulong addValue, int cnt, int gridMapPos, ST_GRID_TYPE[] gridMap, ref string cellValStr)
        {
            if (CLASS_TYPE.ERRCODE == gridMap[gridMapPos].type ||
                CLASS_TYPE.WARNINGCODE == gridMap[gridMapPos].type)
            {
                // Codes are shown in hex; if a cell has several words, only the last one remains.
                cellValStr = addValue.ToString("X");
            }
            else if (CLASS_TYPE.TIME != gridMap[gridMapPos].type)
            {
                // Other non-time types put word k into bits 16k and up and OR it into the number
                // already in the string. Example: words 0x0001 then 0x0002 give "1" and then
                // 0x20000 | 1 = 131073. The value is held as a signed 32-bit int, so a high word
                // of 0x8000 or more shows as negative.
                addValue <<= (cnt * 16);
                int winData = 0;
                // Empty or non-numeric text parses as 0, which starts a fresh value on the first
                // word.
                int.TryParse(cellValStr, out winData);
                int sData = (int)addValue;
                winData |= sData;
                cellValStr = winData.ToString("D");
            }
            else
            {
                // Time words are joined as two-digit hex, so 0x23 followed by 0x15 gives "2315"; a
                // word above 0xFF adds more digits.
                cellValStr = cellValStr + addValue.ToString("X2");
            }
        }
        /// <summary>
        /// 軸用データの作成
        /// </summary>
        /// <param name="r">行数</param>
        /// <param name="endRow">列数</param>
        protected void WriteAxisNumber(int r, ref int endRow, ref C1FlexGrid grid)
        {
            // Adds r rows and numbers the axes four per row in columns 2 to 5; with fewer than
            // four axes only that many columns are used.
            for (int i = 0; i < r; i++)
            {
                grid.Rows.Add();
                // endRow ends as the row count after the last add, one past the last added row.
                endRow = grid.Rows.Count;

                int cnt_cols = 4;
                if (4 > m_AxisCount)
                {
                    cnt_cols = m_AxisCount;
                }

                for (int j = 1; j <= cnt_cols; j++)
                {
                    // Example with 6 axes: row 0 gets 1 to 4, row 1 gets 5 and 6, and numbers
                    // above m_AxisCount are not written.
                    int axis = j + (4 * i);
                    if (axis <= m_AxisCount)
                    {
                        grid[endRow - 1, j + 1] = axis;
                        grid.GetCellRange(endRow - 1, j + 1).StyleNew.TextAlign = TextAlignEnum.CenterCenter;
                    }
                }
            }
        }

        /// <summary>
        /// ビットランプの状態を文字列に変換して設定
        /// </summary>
        /// <param name="tmp"></param>
        /// <param name="rowIdx"></param>
        private void SetGridSingleData(string tmp, ref int rowIdx, ref C1FlexGrid grid)
        {
            // Row rowIdx + 1 is the lamp row under the row count GetUnitInfoData keeps.
            grid[rowIdx + 1, 0] = bitLampString;
            grid.GetCellRange(rowIdx + 1, 0).StyleNew.TextAlign = TextAlignEnum.CenterCenter;
            // Any read value other than "0" lights the lamp.
            if ("0" != tmp)
            {
                grid.GetCellRange(rowIdx + 1, 0).StyleNew.ForeColor = BitON;
            }
            else
            {
                grid.GetCellRange(rowIdx + 1, 0).StyleNew.ForeColor = BitOFF;
            }
        }
        /// <summary>
        /// ユニット情報データの設定
        /// </summary>
        /// <param name="tmp"></param>
        /// <param name="rowIdx"></param>
        private void SetGridVariableData(int r, int i, int j, string tmp, ref int rowIdx, ref C1FlexGrid grid)
        {
            // Error and warning entries use orange for on and status entries green; both use white
            // smoke for off. Row rowIdx + r and column j + 1 follow the axis-number layout from
            // WriteAxisNumber.
            if (BitStatus.ErrWrn == PMMonitorAddressMap.UnitInfoGridData[i].statusType)
            {
                if ("0" != tmp)
                {
                    grid.GetCellRange(rowIdx + r, j + 1).StyleNew.BackColor = ErrWrnBitON;
                }
                else
                {
                    grid.GetCellRange(rowIdx + r, j + 1).StyleNew.BackColor = ErrWrnBitOFF;
                }
            }
            else
            {
                if ("0" != tmp)
                {
                    grid.GetCellRange(rowIdx + r, j + 1).StyleNew.BackColor = StatusBitON;
                }
                else
                {
                    grid.GetCellRange(rowIdx + r, j + 1).StyleNew.BackColor = StatusBitOFF;
                }
            }
        }

        /// <summary>
        /// ユニット情報毎に設定
        /// </summary>
        /// <param name="unitInfo"></param>
        private void PickUpData(ST_UNIT_INFO unitInfo, int dataCount, int i, int r, int c, ref int rowIdx, ref C1FlexGrid grid)
        {
            // A variable entry moves rowIdx down one before writing, past its title row.
            if (INFO_TYPE.VARIABLE == PMMonitorAddressMap.UnitInfoGridData[i].type)
            {
                rowIdx++;
            }
            if (INFO_TYPE.BIOND == PMMonitorAddressMap.UnitInfoGridData[i].type)
            {
                string tmp;

                // One value is read from slot 0 for each single-bit entry.
                tmp = this.ReadMonitorComData(unitInfo.dataType, ref m_partsComData[0]).ToString();

                this.SetGridSingleData(tmp, ref rowIdx, ref grid);
            }
            else
            {
                // r and c are local copies here: r becomes the number of axis rows and c the
                // number of axes in the last row, so c values are read and painted on row rowIdx +
                // r.
                this.ConvertAxisRowCol(m_AxisCount, ref r, ref c);
                for (int j = 1; j <= c; j++)
                {
                    string tmp;

                    tmp = this.ReadMonitorComData(unitInfo.dataType, ref m_partsComData[0]).ToString();

                    this.SetGridVariableData(r, i, j, tmp, ref rowIdx, ref grid);
                }
            }
        }
        /// <summary>
        /// プロファイルのエラーリスト初期化
        /// </summary>
        /// <param name="szUnitName">ユニット名称</param>
        public void GetProfileErrorList(string szUnitName)
        {
            // The using block disposes the accessor on every exit path.
            using (IProfileAccessor profAccess = new ProfileAccessor())
            {
                // If the profile cannot be opened both lists stay as they are, and GetErrWrnString
                // falls back to its fixed messages.
                if (profAccess.Initialize(szUnitName) == false)
                {
                    return;
                }
                // Lists are filled only while empty, so repeated calls do not add duplicates; a
                // failed error load returns before the warning list is tried.
                if( 0 == m_stErrorInfoList.Count )
                {
                    // エラー内容の取得
                    if (profAccess.GetErrorInfo(ref m_stErrorInfoList) == false)
                    {
                        return;
                    }
                }
                if( 0 == m_stWrnInfoList.Count )
                {
                    // ワーニング内容の取得
                    if (profAccess.GetAlarmInfo(ref m_stWrnInfoList) == false)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// マウスが重なった時に呼び出される
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_MouseEnterCell(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            C1FlexGrid grid = sender as C1FlexGrid;

            if (null != grid)
            {
                // The first row and first column show no tooltip.
                if (0 < e.Col && 0 < e.Row )
                {
                    string stryuTip = "";
                    // A null or empty cell clears the tooltip instead of keeping the previous
                    // cell's text.
                    if (null != grid[e.Row, e.Col] && "" != grid[e.Row, e.Col].ToString())
                    {
                        stryuTip = grid[e.Row, e.Col].ToString();
                    }

                    // ツールチップを表示する
                    m_toolTip1.SetToolTip(grid, stryuTip);
                }
                else
                {
                    m_toolTip1.SetToolTip(grid, "");
                }
            }
        }

        /// <summary>
        /// カーソルが離れた時に動く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_MouseLeaveCell(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            C1FlexGrid grid = sender as C1.Win.C1FlexGrid.C1FlexGrid;

            // Leaving a cell always empties the tooltip text.
            m_toolTip1.SetToolTip(grid, "");
        }

        /// <summary>
        /// アドレス取得データ解析
        /// </summary>
        /// <param name="baseAddress"></param>
        /// <param name="type"></param>
        /// <param name="addressList"></param>
        private void SplitAddressData(string baseAddress, CLASS_TYPE type, ref List<ST_DEVICE_ADDRESS> addressList)
        {
            // Every bit is monitored unless the range form narrows the mask below.
            uint bitMask = 0xFFFFFFFF;

            //  括弧がないため、全体ビットを見取りする
            if (baseAddress.IndexOf('(') == -1)
            {
                int molecularWic = 0;
                // Plain form: one device letter followed by a hex number, shifted by m_IOAddress.
                // Example: "X1A" with m_IOAddress 0x20 gives 0x1A + 0x20 = 0x3A and the id "X3A".
                // A number that does not parse becomes 0, leaving only the IO address.
                int.TryParse(baseAddress.Substring(1), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out molecularWic);
                string id = baseAddress.Substring(0, 1) +
                   (molecularWic + m_IOAddress).ToString("X");

                ST_DEVICE_ADDRESS address = new ST_DEVICE_ADDRESS(id, type, bitMask);

                addressList.Add(address);
            }
            else
            {
                string[] split1 = baseAddress.Split('(');
                // The text before '(' is not used in the id.
                string unitName = split1[0];            // ユニット分割の取得
                // Branch order matters: a comma wins over '-' and ':', and '-' is tested before
                // ':'.
                if (split1[1].IndexOf(',') != -1)
                {
                    // ユニット名を分離後、取得
                    string[] split2 = split1[1].Split(',');
                    foreach (string str in split2)
                    {
                        // Bracketed ids start with "U", the IO address divided by 16 in hex, and
                        // "\G". Example with m_IOAddress 0x20 and "(100,101)": "U2\G100" and
                        // "U2\G101", one address each.
                        string id = "U" + (m_IOAddress / 16).ToString("X") + "\\G" + str.Replace(")", "");
                        ST_DEVICE_ADDRESS address = new ST_DEVICE_ADDRESS(id, type, bitMask);
                        addressList.Add(address);
                    }
                }
                else if (split1[1].IndexOf('-') != -1)
                {
                    // ユニット名、取得を分離後、取得
                    string[] split2 = split1[1].Split(':');                  // ユニット名を分離後、取得
                    // Range form: "(100:4-7b)" splits into "100", "4" and "7b)", giving the id
                    // "U2\G100" and CreateBitMask(4, 7). This form needs the ':' as well, because
                    // split2[1] is read, and bit texts that uint.Parse rejects throw.
                    string[] split3 = split2[1].Split('-');
                    string id = "U" + (m_IOAddress / 16).ToString("X") + "\\G" + split2[0];
                    bitMask = m_Convert.CreateBitMask(uint.Parse(split3[0].Replace("b", "")), uint.Parse(split3[1].Replace("b)", "")));
                    ST_DEVICE_ADDRESS address = new ST_DEVICE_ADDRESS(id, type, bitMask);
                    addressList.Add(address);
                }
                else if (split1[1].IndexOf(':') != -1)
                {
                    // ユニット名を分離後、取得
                    string[] split2 = split1[1].Split(':');
                    split2[1] = split2[1].Replace("b)", "");

                    int cnv;
                    // Single-bit form: "(100:12b)" gives bit 12 read as decimal and written in hex
                    // after a dot, so the id is "U2\G100.C"; bit text that does not parse becomes
                    // 0.
                    int.TryParse(split2[1], out cnv);
                    split2[1] = cnv.ToString("X");
                    string id = "U" + (m_IOAddress / 16).ToString("X") + "\\G" + split2[0] + "." + split2[1];
                    ST_DEVICE_ADDRESS address = new ST_DEVICE_ADDRESS(id, type, bitMask);
                    addressList.Add(address);
                }
                else
                {
                    // ユニット名を分離後、取得
                    string split2 = split1[1].Replace(")", "");
                    // A bare bracketed number such as "(100)" gives "U2\G100".
                    string id = "U" + (m_IOAddress / 16).ToString("X") + "\\G" + split2.ToString();
                    ST_DEVICE_ADDRESS address = new ST_DEVICE_ADDRESS(id, type, bitMask);
                    addressList.Add(address);
                }
            }
        }

        /// <summary>
        /// 分割アドレス取得数計算
        /// </summary>
        /// <param name="baseAddress"></param>
        /// <returns></returns>
        private int GetSplitAddressCount(string baseAddress)
        {
            int cnt = 0;
            //  括弧がないため、全体ビットを見とりする
            if (baseAddress.IndexOf('(') == -1)
            {
                // Mirrors SplitAddressData: a plain address and every bracketed form without a
                // comma count as one, and a comma list counts its items, so "(100,101,102)" gives
                // 3.
                return 1;
            }

            string[] split1 = baseAddress.Split('(');
            if (split1[1].IndexOf(',') != -1)
            {
                // ユニット名を分離後、取得
                string[] split2 = split1[1].Split(',');
                cnt = split2.Count();
            }
            else
            {
                cnt = 1;
            }
            return cnt;
        }
        /// <summary>
        /// データを格納するポジションを計算
        /// </summary>
        /// <param name="r">行数</param>
        /// <param name="c">列数</param>
        /// <returns>格納ポジション位置</returns>
        private int GetTypePos(int r, int c)
        {
            int pos = 0;
            // Operation grids pick the grid-map entry by row and history grids by column; an
            // unknown mode returns 0.
            switch (m_MonitoringMode)
            {
                case MonitoringMode.Operation:
                case MonitoringMode.OperationAxisControl:
                case MonitoringMode.OperationHoming:
                case MonitoringMode.OperationSpeedPositionControl:
                case MonitoringMode.OperationPositionSpeedControl:
                case MonitoringMode.OperationJOG:
                    // 行
                    pos = r;
                    break;
                case MonitoringMode.StartUpHistory:
                case MonitoringMode.ErrorHistory:
                case MonitoringMode.WarningHistory:
                    // 列
                    pos = c;
                    break;
                default:
                    break;
            }
            return pos;
        }
        /// <summary>
        /// 軸数を行/列数に変換
        /// </summary>
        /// <param name="axis"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        protected void ConvertAxisRowCol(int axis, ref int row, ref int col)
        {
            int r = 0;
            // row becomes the number of four-axis rows, rounded up, and col how many axes fill the
            // last row. Examples: 4 gives row 1 and col 4; 6 gives row 2 and col 2; 8 gives row 2
            // and col 4; 0 gives row 1 and col 4.
            int c = Math.DivRem(axis, 4, out r);

            // The decrement is undone by the + 1 below, so an exact multiple of four does not add
            // an empty row.
            if (c >= 1 && r == 0)
            {
                c--;
            }

            row = c;
            if (r != 0)
            {
                row = row + 1;                  // 配列の余り算出で割り切れない列が存在する
                col = r;
            }
            else if (r == 0)
            {
                row = row + 1;                  // 配列の余り算出で割り切れない列が存在する
                col = 4;
            }
        }
        /// <summary>
        /// 指定した行フィールドの時間項目が空かどうか判定
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="gridMap"></param>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        private bool IsEmptyTimeCols(ST_GRID_TYPE[] gridMap, int rowIdx, C1FlexGrid grid)
        {
            int timeCols;
            if (MonitoringMode.StartUpHistory != m_MonitoringMode &&
                MonitoringMode.ErrorHistory != m_MonitoringMode &&
                MonitoringMode.WarningHistory != m_MonitoringMode )
            {
                return false;
            }

            // GetTimeCols counts every entry before the first TIME entry, continuation entries
            // included, and the + 1 skips the record-number column.
            timeCols = GetTimeCols(gridMap);
            string timeStr = grid[rowIdx + 1, timeCols + 1].ToString();

            // Only this exact text marks an empty record.
            if( 0 == timeStr.CompareTo("00/00/00 00:00:00" ))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 指定した行をクリア
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <param name="grid"></param>
        private void ClearGrodRow(int rowIdx, ref C1FlexGrid grid)
        {
            // Columns 1 and up are blanked; column 0, which holds the record number, is kept.
            int cntCols = grid.Cols.Count;

            // 画面情報作成
            for (int j = 1; j < cntCols; j++)
            {
                grid[rowIdx + 1, (j)] = "";
            }
        }
        /// <summary>
        /// 時間項目の数を取得
        /// </summary>
        /// <param name="gridMap"></param>
        /// <returns></returns>
        private int GetTimeCols(ST_GRID_TYPE[] gridMap)
        {
            // Returns the index of the first TIME entry, or the entry count when there is none.
            int ret = 0;
            foreach (ST_GRID_TYPE mapData in gridMap)
            {
                if( CLASS_TYPE.TIME == mapData.type )
                {
                    break;
                }
                ret++;
            }
            return ret;
        }
        /// <summary>
        /// Gridを初期化
        /// </summary>
        /// <param name="gride"></param>
        private void InitGrid(ref C1FlexGrid grid)
        {
            // Clear empties the cells, then columns and rows are removed one at a time from the
            // end until none remain, so CreateGrid starts from an empty grid.
            grid.Clear();
            int row = 0;
            row = grid.Cols.Count;

            for (; row > 0; )
            {
                grid.Cols.Remove(row - 1);
                row = grid.Cols.Count;
            }

            row = grid.Rows.Count;
            for (; row > 0; )
            {
                grid.Rows.Remove(row - 1);
                row = grid.Rows.Count;
            }
        }
        /// <summary>
        /// 行数列数に従ったGridの生成
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="grid"></param>
        private void CreateGrid(int row, int col, ref C1FlexGrid grid)
        {
            int i;
            // Starting from an empty grid also drops merges, fixed rows and styles of the previous
            // layout.
            InitGrid(ref grid);

            i = 0;
            for (; i < row; )
            {
                grid.Rows.Add();
                i++;
            }

            i = 0;
            for (; i < col; )
            {
                grid.Cols.Add();
                i++;
            }

            // Title列の色を変更する
            grid.Cols[0].StyleNew.BackColor = LightGray;

            // Row 0 is left out; even rows get light cyan and odd rows keep the default, which
            // SetBeforeColor restores as white.
            for (int j = 1; j < grid.Rows.Count; j++)
            {
                if (j % 2 == 0)
                {
                    grid.Rows[j].StyleNew.BackColor = LightCyan;
                }
            }
        }

        /// <summary>
        /// グリッドエリアの背景色の設定
        /// </summary>
        /// <param name="range"></param>
        /// <param name="color"></param>
        /// <param name="grid"></param>
        private void SetGridCellBackColor(CellRange range, Color color ,ref C1FlexGrid grid)
        {
            range.StyleNew.BackColor = color;
        }
        #region プロトコルで定義された関数
        /// <summary>
        /// CAB用　登録したデータの監視プロトコル
        /// </summary>
        /// <param name="comData">登録したアドレスの情報</param>
        /// <returns>読み込んだ値</returns>
        private ulong GetValue(ref ST_MONITOR_COM_DATA comData, bool errDispFlg = false)
        {
            ulong ret = 0;

            // The interface fills comData with the read values and returns 0 on success.
            ret = m_CabIF.ReadRandomDeviceData(ref comData);
            // With the flag set, a failed read stops monitoring before the error dialog, so
            // polling does not go on after a communication fault.
            if( (true == errDispFlg) && 
                (0 != ret))
            {
                // 通信を停止
                this.StopMonitor();
                // ナビEAで発生した例外エラーをチェックし、エラーがあればダイアログ表示する
                m_CabIF.ShowNaviErrorMessage();
            }
            return ret;
        }
        /// <summary>
        /// Rewinds all four typed read cursors of a buffer; ReadMonitorComData continues from these
        /// indices, so every read pass must begin with this call.
        /// </summary>
        protected void SetInitReadPostion(ref ST_MONITOR_COM_DATA comData)
        {
            comData.bitData.index = 0;
            comData.shortData.index = 0;
            comData.intData.index = 0;
            comData.longData.index = 0;
        }
        /// <summary>
        /// データの格納領域のクリア
        /// </summary>
        /// <param name="comData"></param>
        protected void ClearComData(ref ST_MONITOR_COM_DATA comData)
        {
            // Zeroes the first length entries of each typed array but leaves the read cursors
            // where they are.
            for (UInt64 i = 0; i < comData.bitData.length; i++)
            {
                comData.bitData.dataArr[i] = 0;
            }
            for (UInt64 i = 0; i < comData.shortData.length; i++)
            {
                comData.shortData.dataArr[i] = 0;
            }
            for (UInt64 i = 0; i < comData.intData.length; i++)
            {
                comData.intData.dataArr[i] = 0;
            }
            for (UInt64 i = 0; i < comData.longData.length; i++)
            {
                comData.longData.dataArr[i] = 0;
            }
        }
        /// <summary>
        /// 各Bank領域からのデータ取得用のindexアクセス
        /// </summary>
        /// <param name="type"></param>
        /// <param name="comData"></param>
        /// <returns></returns>
        protected ulong ReadMonitorComData(CLASS_TYPE type, ref ST_MONITOR_COM_DATA comData)
        {
            ulong add = 0;
            ulong idx = 0;
            // Each type maps to one of four typed arrays with its own cursor; a read returns the
            // entry at the cursor and advances it. Once the cursor reaches length the read returns
            // 0 and the cursor stays put, so reads past what was registered give 0.
            switch (type)
            {
                case CLASS_TYPE.BIT:
                case CLASS_TYPE.MCODE:
                    idx = comData.bitData.index;
                    if (idx != comData.bitData.length)
                    {
                        add = comData.bitData.dataArr[(int)idx];
                        comData.bitData.index++;
                    }
                    break;
                case CLASS_TYPE.SHORT:
                case CLASS_TYPE.STRING:
                case CLASS_TYPE.TIME:
                case CLASS_TYPE.ERRCODE:
                case CLASS_TYPE.WARNINGCODE:
                    idx = comData.shortData.index;
                    if (idx != comData.shortData.length)
                    {
                        add = comData.shortData.dataArr[(int)idx];
                        comData.shortData.index++;
                    }
                    break;
                case CLASS_TYPE.INT:
                    idx = comData.intData.index;
                    if (idx != comData.intData.length)
                    {
                        add = comData.intData.dataArr[(int)idx];
                        comData.intData.index++;
                    }
                    break;
                // NULL reads nothing and moves no cursor.
                case CLASS_TYPE.NULL:
                    break;
                // Any type not listed above uses the long buffer.
                default:
                    idx = comData.longData.index;
                    if (idx != comData.longData.length)
                    {
                        add = comData.longData.dataArr[(int)idx];
                        comData.longData.index++;
                    }
                    break;
            }
            return add;
        }
        /// <summary>
        /// 通信クライアントの破棄
        /// </summary>
        public void DisposeDzClient()
        {
            // After this m_CabIF is null, so starting, stopping or reading throws
            // NullReferenceException; a second call does nothing.
            if (m_CabIF != null)
            {
                m_CabIF.DisposeDzClient();
                m_CabIF = null;
            }
        }

        #endregion
        #endregion
    }
}
