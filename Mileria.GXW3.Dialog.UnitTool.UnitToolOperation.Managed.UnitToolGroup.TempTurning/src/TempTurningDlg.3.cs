/// <summary>
/// FFU温度調整　ダイアログ
/// </summary>
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using Mileria.GXW3.Standard.Managed.Globalization;
    using C1.Win.C1FlexGrid;
    using Mileria.GXW3.Resource.StringTable.Managed;

    /// <summary>
    /// FFU温度調整　ダイアログ
    /// </summary>
    public partial class TempTurningDlg : Form
    {
        #region プライベートメソッド
        /// <summary>
        /// BL_MessageBox.ShowExclamationMessage()のStringIDバージョン
        /// </summary>
        /// <param name="stringId">StringID</param>
        /// <returns>DialogResult</returns>
        private DialogResult ShowExclamationMessage(GXW3StringID stringId)
        {
            string title = m_stringTable.GetString(GXW3StringID.IDS_COMMON_APPNAME);
            return MessageBox.Show(m_stringTable.GetString(stringId), title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// フォームクローズ時に行う処理
        /// </summary>
        private void Form_Close()
        {
            // Both timers are disposed here, so this method must run only once the monitor and
            // plot timers are no longer needed; anything that touches them afterwards would be
            // using disposed objects.
            m_timer_Monitor.Dispose();
            m_timer_Prot.Dispose();
        }

        /// <summary>
        /// デバイスアドレスリスト生成
        /// </summary>
        /// <param name="BitaddrList">Bitアドレスリスト</param>
        /// <param name="WordaddrList">Wordアドレスリスト</param>
        /// <param name="DwordaddrList">Dwordアドレスリスト</param>
        /// <param name="QwordaddrList">Qwordアドレスリスト</param>
        public void MakeDeviceList(ref List<string> BitaddrList, ref List<string> WordaddrList, ref List<string> DwordaddrList, ref List<string> QwordaddrList)
        {
            // I/Oスタート番号取得
            m_handller.GetStartIO();

            // デバイスアドレスリスト生成
            string szWriteField = "";
            // The four per-type counters are reset, but the caller's lists are only appended to
            // and never cleared. The counters therefore equal the number of addresses added by
            // this call, and match the list counts only when the caller passes empty lists.
            m_handller.m_ulBitLength = 0;
            m_handller.m_ulWordLength = 0;
            m_handller.m_ulDwordLength = 0;
            m_handller.m_ulQwordLength = 0;
            // 制御コマンド
            // リスト順に
            foreach (GRID_DATA stData in m_stCtrlOrderGridDataList)
            {
                // Each row becomes one device address built from its device type and the integer
                // part of dAddress. A fractional part such as the .3 in 100.3 is dropped here, and
                // GetDeviceData uses it later as a bit number.
                szWriteField = m_handller.GetDeviceAddr(stData.ParamData.DeviceType, (int)stData.ParamData.dAddress);
                // 現在の読み込み位置に応じてリストを分ける
                switch (stData.ParamData.Data_Type)
                {
                    // Rows are sorted into buckets by data width. All four word kinds (signed,
                    // unsigned, separate-bit and select-bit) share the word bucket, so each such
                    // row costs exactly one word address, even when several rows name the same
                    // word.
                    case ENUM_PARAM_DATATYPE.DATATYPE_BIT:
                        BitaddrList.Add(szWriteField);
                        m_handller.m_ulBitLength++;
                        break;
                    case ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED:
                        WordaddrList.Add(szWriteField);
                        m_handller.m_ulWordLength++;
                        break;
                    case ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED:
                        WordaddrList.Add(szWriteField);
                        m_handller.m_ulWordLength++;
                        break;
                    case ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT:
                        WordaddrList.Add(szWriteField);
                        m_handller.m_ulWordLength++;
                        break;
                    case ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT:
                        WordaddrList.Add(szWriteField);
                        m_handller.m_ulWordLength++;
                        break;
                    case ENUM_PARAM_DATATYPE.DATATYPE_DWORD_SIGNED:
                        DwordaddrList.Add(szWriteField);
                        m_handller.m_ulDwordLength++;
                        break;
                    case ENUM_PARAM_DATATYPE.DATATYPE_DWORD_UNSIGNED:
                        DwordaddrList.Add(szWriteField);
                        m_handller.m_ulDwordLength++;
                        break;
                    case ENUM_PARAM_DATATYPE.DATATYPE_QWORD_SIGNED:
                        QwordaddrList.Add(szWriteField);
                        m_handller.m_ulQwordLength++;
                        break;
                    case ENUM_PARAM_DATATYPE.DATATYPE_QWORD_UNSIGNED:
                        QwordaddrList.Add(szWriteField);
                        m_handller.m_ulQwordLength++;
                        break;
                }
            }

            // 監視中パラメータ
            // 追加情報
            List<GRID_DATA> stTempList = new List<GRID_DATA>();
            // Monitor rows and then additional-info rows are handled after the control-order rows.
            // GetDeviceData consumes values in this same order (control order, monitor, additional
            // info) with shared per-type indexes, so the order here must not change.
            stTempList.AddRange(m_stMonParamGridDataList);
            stTempList.AddRange(m_stAppendInfoDataList);
            foreach (GRID_DATA stData in stTempList)
            {
                szWriteField = m_handller.GetDeviceAddr(stData.ParamData.DeviceType, (int)stData.ParamData.dAddress);

                // 現在の読み込み位置に応じてリストを分ける
                switch (stData.ParamData.Data_Type)
                {
                    case ENUM_PARAM_DATATYPE.DATATYPE_BIT:
                        BitaddrList.Add(szWriteField);
                        m_handller.m_ulBitLength++;
                        break;
                    case ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED:
                        WordaddrList.Add(szWriteField);
                        m_handller.m_ulWordLength++;
                        break;
                    case ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED:
                        WordaddrList.Add(szWriteField);
                        m_handller.m_ulWordLength++;
                        break;
                    case ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT:
                        WordaddrList.Add(szWriteField);
                        m_handller.m_ulWordLength++;
                        break;
                    case ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT:
                        WordaddrList.Add(szWriteField);
                        m_handller.m_ulWordLength++;
                        break;
                    case ENUM_PARAM_DATATYPE.DATATYPE_DWORD_SIGNED:
                        DwordaddrList.Add(szWriteField);
                        m_handller.m_ulDwordLength++;
                        break;
                    case ENUM_PARAM_DATATYPE.DATATYPE_DWORD_UNSIGNED:
                        DwordaddrList.Add(szWriteField);
                        m_handller.m_ulDwordLength++;
                        break;
                    case ENUM_PARAM_DATATYPE.DATATYPE_QWORD_SIGNED:
                        QwordaddrList.Add(szWriteField);
                        m_handller.m_ulQwordLength++;
                        break;
                    case ENUM_PARAM_DATATYPE.DATATYPE_QWORD_UNSIGNED:
                        QwordaddrList.Add(szWriteField);
                        m_handller.m_ulQwordLength++;
                        break;
                }
            }

        }

        /// <summary>
        /// 監視設定（ランダムリード使用）
        /// </summary>
        /// <returns></returns>
        private bool SetMonitorSettings()
        {
            // The four lists are filled by the random read. Within each list the values are
            // expected in the order that MakeDeviceList produced the addresses for that type.
            List<ushort> usBitValList = new List<ushort>();
            List<ushort> usWordValList = new List<ushort>();
            List<ulong> usDwordValList = new List<ulong>();
            List<ulong> usQwordValList = new List<ulong>();
            // If the read fails, false is returned before any grid cell is touched, so the screen
            // keeps its previous values.
            if (!m_handller.ReadRandomDeviceData(ref usBitValList, ref usWordValList, ref usDwordValList, ref usQwordValList))
            {
                return false;
            }

            // Index
            int iBitIndex = 0;
            // These indexes are passed by ref through all three GetDeviceData calls. Each call
            // starts where the previous one stopped in every per-type list.
            int iWordIndex = 0;
            int iDwordIndex = 0;
            int iQwordIndex = 0;

            // The call order must match the order used by MakeDeviceList: control order, then
            // monitor, then additional info. Swapping two calls would give one group's values to
            // another group's rows.
            GetDeviceData(usBitValList, usWordValList, usDwordValList, usQwordValList, ref iBitIndex, ref iWordIndex, ref iDwordIndex, ref iQwordIndex, ref m_stCtrlOrderGridDataList);    // 制御オーダパラメータ
            GetDeviceData(usBitValList, usWordValList, usDwordValList, usQwordValList, ref iBitIndex, ref iWordIndex, ref iDwordIndex, ref iQwordIndex, ref m_stMonParamGridDataList);       // モニタ監視用
            GetDeviceData(usBitValList, usWordValList, usDwordValList, usQwordValList, ref iBitIndex, ref iWordIndex, ref iDwordIndex, ref iQwordIndex, ref m_stAppendInfoDataList);          // 追加情報

            #region 制御オーダパラメータ
            // 画面に値をセット 
            // 制御オーダ
            foreach (GRID_DATA stDataList in m_stCtrlOrderGridDataList)
            {
                // Control-order cells receive the raw ParamValue with no scaling or unit.
                // CellStyleSetting later compares this raw number against combo dictionary keys.
                m_c1FlexGrid_ControlOrder.SetData(stDataList.ParamData.iRowIndex, stDataList.ParamData.iColIndex, stDataList.ParamData.ParamValue);
            }
            #endregion

            #region モニター監視用
            // 画面に値をセット
            foreach (GRID_DATA stDataList in m_stMonParamGridDataList)
            {
                // 単位を設定
                string EngUnit = "";
                // Minutes, percent and seconds use fixed text. The temperature and count units
                // come from the string table, so their text depends on the loaded language.
                // ENG_UNIT_NONE leaves the suffix empty.
                switch (stDataList.ParamData.Data_EngUnit)
                {
                    case ENUM_ENG_UNIT.ENG_UNIT_MINUTES:
                        EngUnit = "min";
                        break;
                    case ENUM_ENG_UNIT.ENG_UNIT_PERCENT:
                        EngUnit = "%";
                        break;
                    case ENUM_ENG_UNIT.ENG_UNIT_SECOND:
                        EngUnit = "s";
                        break;
                    case ENUM_ENG_UNIT.ENG_UNIT_TEMP_C:
                        EngUnit = m_stringTable.GetString(StringID.IDS_TEMPTURNING_TEMP_ENG_UNIT_C);
                        break;
                    case ENUM_ENG_UNIT.ENG_UNIT_TEMP_F:
                        EngUnit = m_stringTable.GetString(StringID.IDS_TEMPTURNING_TEMP_ENG_UNIT_F);
                        break;
                    case ENUM_ENG_UNIT.ENG_UNIT_TIMES:
                        EngUnit = m_stringTable.GetString(GXW3StringID.O2000043_CCDDialog_megComboBoxTime);
                        break;
                    case ENUM_ENG_UNIT.ENG_UNIT_NONE:
                        break;
                }

                // 小数点以下
                string EngPoint = "F";

                // 設定表示間隔、推奨表示間隔にデータがあった場合は間隔によって表示桁数を切り替える
                if (m_stringTable.GetString(StringID.IDS_TEMP_PANEL_TEMP_COLON) == stDataList.ParamData.szParamName ||
                    m_stringTable.GetString(StringID.IDS_TEMP_PANEL_RECOMMEND_COLON) == stDataList.ParamData.szParamName ||
                    m_stringTable.GetString(StringID.IDS_TEMP_PANEL_INTERVAL_SET_COLON) == stDataList.ParamData.szParamName)
                {
                    // This runs only for the three rows whose displayed name equals one of the
                    // three string-table labels. The match is by localized text, so a label that
                    // differs from the string table skips this block.
                    short sInterval = 0;
                    if (!m_handller.GetIntervalMode(ref sInterval))
                    {
                        return false;
                    }
                    // The interval mode decides how many decimals those rows show. Mode 0 maps to
                    // MIN_INC_ZERO and mode 1 to MIN_INC_FIRST_PLACE. Data_MinInc is overwritten
                    // on every refresh, so the current mode always wins. Any other mode shows a
                    // message and returns false.
                    switch (sInterval)
                    {
                        case 0:
                            stDataList.ParamData.Data_MinInc = ENUM_MIN_INC.MIN_INC_ZERO;
                            break;
                        case 1:
                            stDataList.ParamData.Data_MinInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                            break;
                        default:
                            ShowInfoMessage(StringID.IDS_IG_PARAM_RANGE);
                            return false;
                    }
                }

                // 数値をかけた配列の作成
                object ValData;
                // The numeric value of Data_MinInc is both the power of ten divided out and the
                // number of decimals shown. For MIN_INC_ZERO the divisor is 10^0 = 1 and the
                // default number format is used. For example, 253 shows as "253" plus the unit.
                if ((int)stDataList.ParamData.Data_MinInc == (int)ENUM_MIN_INC.MIN_INC_ZERO)
                {
                    ValData = (Convert.ToDouble(stDataList.ParamData.ParamValue, NumberFormat.DefaultInfo) / Math.Pow(10, Convert.ToDouble(stDataList.ParamData.Data_MinInc, NumberFormat.DefaultInfo))).ToString(NumberFormat.DefaultInfo) + EngUnit;
                }
                else
                {
                    // Otherwise the format becomes "F" plus the decimal count. For example,
                    // ParamValue 253 with a Data_MinInc value of 1 gives 253 / 10 = 25.3,
                    // formatted with "F1" as "25.3", and then the unit is appended.
                    EngPoint += ((int)stDataList.ParamData.Data_MinInc).ToString();
                    ValData = (Convert.ToDouble(stDataList.ParamData.ParamValue, NumberFormat.DefaultInfo) / Math.Pow(10, Convert.ToDouble(stDataList.ParamData.Data_MinInc, NumberFormat.DefaultInfo))).ToString(EngPoint, NumberFormat.DefaultInfo) + EngUnit;
                }

                // The cell receives a display string, not a number. A false return partway through
                // this loop leaves earlier monitor rows and the whole control-order grid already
                // updated.
                m_c1FlexGrid_MonStatus.SetData(stDataList.ParamData.iRowIndex, stDataList.ParamData.iColIndex, ValData);
            }
            #endregion

            // True means all three groups were read and every monitor row was formatted without an
            // interval-mode error.
            return true;
        }

        /// <summary>
        /// データ取得処理
        /// </summary>
        /// <param name="usBitValList"></param>
        /// <param name="usWordValList"></param>
        /// <param name="usDwordValList"></param>
        /// <param name="usQwordValList"></param>
        /// <param name="iBitIndexCount"></param>
        /// <param name="iWordIndexCount"></param>
        /// <param name="iDwordIndexCount"></param>
        /// <param name="iQwordIndexCount"></param>
        /// <param name="GridDataList"></param>
        private void GetDeviceData(List<ushort> usBitValList, List<ushort> usWordValList, List<ulong> usDwordValList, List<ulong> usQwordValList, ref int iBitIndexCount, ref int iWordIndexCount, ref int iDwordIndexCount, ref int iQwordIndexCount, ref List<GRID_DATA> GridDataList)
        {
            // iWordSepIndex and refszParamName track a run of consecutive separate-bit rows with
            // the same parameter name. Rows after the first in a run reuse the word read for the
            // first row.
            int iWordSepIndex = 0;
            String refszParamName = "";
            // Bitデータ型
            foreach (GRID_DATA stDataList in GridDataList)
            {
                if (ENUM_PARAM_DATATYPE.DATATYPE_BIT == stDataList.ParamData.Data_Type)
                {
                    // Each pass over GridDataList consumes one type's values in row order. The
                    // caller's index therefore advances by the number of rows of that type in this
                    // list, in the same order MakeDeviceList added them.
                    stDataList.ParamData.ParamValue = usBitValList[iBitIndexCount];
                    iBitIndexCount++;
                }
            }

            // Wordデータ型
            foreach (GRID_DATA stDataList in GridDataList)
            {
                if (ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED == stDataList.ParamData.Data_Type)
                {
                    // The 16-bit value is reinterpreted as signed. For example, 0xFFFF becomes -1,
                    // while the unsigned branch below keeps 65535.
                    stDataList.ParamData.ParamValue = (short)usWordValList[iWordIndexCount];
                    iWordIndexCount++;
                }
                else if (ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED == stDataList.ParamData.Data_Type)
                {
                    stDataList.ParamData.ParamValue = usWordValList[iWordIndexCount];
                    iWordIndexCount++;
                }
                else if (ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT == stDataList.ParamData.Data_Type)
                {
                    // A new parameter name starts a run, and its own word is used. Later rows with
                    // the same name read the run's first word through iWordSepIndex.
                    // iWordIndexCount still advances once per row either way, because
                    // MakeDeviceList added one word address for every row.
                    if (stDataList.ParamData.szParamName != refszParamName)
                    {
                        // iCH is treated as 1-based and selects bit iCH-1, giving 0 or 1. For
                        // example, iCH 3 gives mask 0x0004, and a word of 0x0006 yields (0x0006 &
                        // 0x0004) >> 2 = 1.
                        ushort data = (ushort)(1 << (stDataList.iCH - 1));
                        stDataList.ParamData.ParamValue = (int)(usWordValList[iWordIndexCount] & data) >> (stDataList.iCH - 1);
                        // タンクが西突Qモードの場合の特殊対応
                        if (m_handller.GetIsQMode() && stDataList.ParamData.szParamName == m_stringTable.GetString(StringID.IDS_TEMP_TURNING_PANEL_NORENEDJI_COLON))
                        {
                            // In Q mode, the row whose name matches this string-table label uses
                            // every fourth bit instead, at bit (iCH-1)*4. For example, iCH 2 gives
                            // mask 0x0010 and a shift of 4.
                            data = (ushort)(1 << ((stDataList.iCH - 1) * 4));
                            stDataList.ParamData.ParamValue = (int)(usWordValList[iWordIndexCount] & data) >> ((stDataList.iCH - 1) * 4);
                        }
                        iWordSepIndex = iWordIndexCount;
                        refszParamName = stDataList.ParamData.szParamName;
                    }
                    else
                    {
                        // Same bit extraction as above, but from the run's first word. For
                        // example, three rows with one name and iCH 1, 2 and 3 read bits 0, 1 and
                        // 2 of the same word.
                        ushort data = (ushort)(1 << (stDataList.iCH - 1));
                        stDataList.ParamData.ParamValue = (int)(usWordValList[iWordSepIndex] & data) >> (stDataList.iCH - 1);
                        // タンクが西突Qモードの場合の特殊対応
                        if (m_handller.GetIsQMode() && stDataList.ParamData.szParamName == m_stringTable.GetString(StringID.IDS_TEMP_TURNING_PANEL_NORENEDJI_COLON))
                        {
                            data = (ushort)(1 << ((stDataList.iCH - 1) * 4));
                            // This branch reads from usWordValList[iWordSepIndex], as the
                            // non-Q path above does.
                            stDataList.ParamData.ParamValue = (int)(usWordValList[iWordSepIndex] & data) >> ((stDataList.iCH - 1) * 4);
                        }
                    }
                    // The index advances for repeated rows too, keeping later word-bucket rows
                    // aligned with their own values.
                    iWordIndexCount++;
                }
                else if (ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT == stDataList.ParamData.Data_Type)
                {
                    // The bit number comes from the fractional part of dAddress. For 100.3, the
                    // fraction is about 0.2999…, times 100 is about 29.99…, Ceiling gives 30, and
                    // dividing by 10 and truncating gives bit 3. Ceiling absorbs the
                    // floating-point shortfall that would otherwise give bit 2.
                    ushort dSelOffset = (ushort)(Math.Ceiling((stDataList.ParamData.dAddress - Math.Floor(stDataList.ParamData.dAddress)) * 100) / 10);
                    ushort data = (ushort)(1 << dSelOffset);
                    stDataList.ParamData.ParamValue = (int)(usWordValList[iWordIndexCount] & data) >> dSelOffset;
                    iWordIndexCount++;
                }
            }

            // Dwordデータ型
            foreach (GRID_DATA stDataList in GridDataList)
            {
                if (ENUM_PARAM_DATATYPE.DATATYPE_DWORD_SIGNED == stDataList.ParamData.Data_Type)
                {
                    // The 64-bit list value is narrowed to int, so only the low 32 bits are kept.
                    // In an unchecked context, 0xFFFFFFFF becomes -1, while the unsigned branch
                    // stores the ulong as read.
                    stDataList.ParamData.ParamValue = (int)usDwordValList[iDwordIndexCount];
                    iDwordIndexCount++;
                }
                else if (ENUM_PARAM_DATATYPE.DATATYPE_DWORD_UNSIGNED == stDataList.ParamData.Data_Type)
                {
                    stDataList.ParamData.ParamValue = usDwordValList[iDwordIndexCount];
                    iDwordIndexCount++;
                }
            }

            // Qwordデータ型
            foreach (GRID_DATA stDataList in GridDataList)
            {
                if (ENUM_PARAM_DATATYPE.DATATYPE_QWORD_SIGNED == stDataList.ParamData.Data_Type)
                {
                    // The 64 bits are reinterpreted as signed, so 0xFFFFFFFFFFFFFFFF becomes -1.
                    // The unsigned branch keeps the ulong value.
                    stDataList.ParamData.ParamValue = (long)usQwordValList[iQwordIndexCount];
                    iQwordIndexCount++;
                }
                else if (ENUM_PARAM_DATATYPE.DATATYPE_QWORD_UNSIGNED == stDataList.ParamData.Data_Type)
                {
                    stDataList.ParamData.ParamValue = (ulong)usQwordValList[iQwordIndexCount];
                    iQwordIndexCount++;
                }
            }

        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// Formの初期化
        /// </summary>
        /// <param name="sender">親画面</param>
        /// <param name="e">event</param>
        private void TempTurningDlg_Load(object sender, EventArgs e)
        {
            // Monitoring must start before anything is read. If it fails, an error message is
            // shown and the dialog closes through ErrorClose, with no timer started.
            if (!m_handller.StartMonitor(this))
            {
                ShowInfoMessage (StringID.IDS_GET_ERR_GENERAL);
                ErrorClose();
                return;
            }

            // 初期状態を設定（運転停止）
            this.MenuItem_ProtStart.CheckState = CheckState.Unchecked;
            // The menu starts in the stopped state: the stop item is checked and the start item
            // unchecked.
            this.MenuItem_ProtStop.CheckState = CheckState.Checked;

            // 監視表示部に値をセットする
            if (!SetMonitorSettings())
            {
                // If the first read fails, the monitor timer is stopped before closing, so no
                // timer tick runs against a dialog that is closing.
                StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR);
                ErrorClose();
                return;
            }

            // モニタ・制御オーダパラメータ表示部にスタイルを適用
            // 監視状況
            CellStyleSetting(ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR, ref m_stMonParamGridDataList);

            // 制御オーダパラメータ
            CellStyleSetting(ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_CONTROL_ORDER, ref m_stCtrlOrderGridDataList);

            // 運転切替を完了するとタイマを始動させる
            StartTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR, 500);
        }

        // Modelによる差異を吸収するためにパラメータを個別に処理する
        /// <summary>
        /// グリッド用スタイル設定
        /// </summary>
        /// <param name="Gridkind">対象GRID</param>
        /// <param name="GridDataList">対象GRIDのデータリスト</param>
        private void CellStyleSetting(ENUM_TARGET_GRID_KIND Gridkind, ref List<GRID_DATA> GridDataList)
        {
            // The local variable only selects which of the two grids to style. The monitor grid
            // masks from column 0, and the control-order grid masks from column 1.
            C1FlexGrid m_c1FlexGrid_Control;
            int iStartColIndex = 0;

            // Gridの切り替え
            if (ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR == Gridkind)
            {
                m_c1FlexGrid_Control = m_c1FlexGrid_MonStatus;
            }
            else
            {
                m_c1FlexGrid_Control = m_c1FlexGrid_ControlOrder;
                iStartColIndex = 1;
            }

            // 値設定対象
            for (int i = 0; i < GridDataList.Count; i++)
            {
                // Style names below are built from the row index, so each row gets its own named
                // styles. Two list entries on the same row would share those names.
                int iRowIndex = GridDataList[i].ParamData.iRowIndex;

                // 制御オーダパラメータの場合、第一セルの結合
                if ((object)m_c1FlexGrid_Control == (object)m_c1FlexGrid_ControlOrder && (int)GridDataList[i].ParamData.CHCommflg == 0)
                {
                    // When a control-order row's CHCommflg is 0, columns 1 through the last column
                    // are merged into one cell, so that row shows a single value across all
                    // channel columns.
                    CellRange cellRange = m_c1FlexGrid_Control.GetCellRange(GridDataList[i].ParamData.iRowIndex, 1, GridDataList[i].ParamData.iRowIndex, m_c1FlexGrid_Control.Cols.Count - 1);
                    m_c1FlexGrid_Control.MergedRanges.Add(cellRange);
                }

                // コンボボックス処理
                if (GridDataList[i].ParamData.Dictionary_ComboVal != null)
                {
                    string strItems = "";

                    // 辞書型で持たせたパラメータから、コンボリストを作成する
                    bool bIsChanged = false;
                    // The dictionary values are joined with "|", the separator C1FlexGrid uses for
                    // ComboList. For example, {0:"Off",1:"On"} gives "Off|On".
                    foreach (KeyValuePair<int, string> kvp in GridDataList[i].ParamData.Dictionary_ComboVal)
                    {
                        if (!(string.IsNullOrEmpty(strItems)))
                        {
                            strItems += "|";
                        }
                        strItems += (string)kvp.Value;
                        // The cell still holds the raw number written by SetMonitorSettings, which
                        // is why this styling runs after the first read. The first key equal to
                        // that number replaces the cell with its text. For example, a value of 1
                        // with {0:"Off",1:"On"} shows "On".
                        if (!bIsChanged && kvp.Key == Convert.ToInt32(m_c1FlexGrid_Control[GridDataList[i].ParamData.iRowIndex, GridDataList[i].ParamData.iColIndex]))
                        {
                            m_c1FlexGrid_Control.SetData(GridDataList[i].ParamData.iRowIndex, GridDataList[i].ParamData.iColIndex, kvp.Value);
                            bIsChanged = true;
                        }
                    }

                    // コンボボックスのスタイル作成
                    m_c1FlexGrid_Control.Styles.Add("Combo" + iRowIndex.ToString());
                    // The combo list is attached through a style on the whole row, so every
                    // editable column in that row offers the same choices.
                    m_c1FlexGrid_Control.Styles["Combo" + iRowIndex.ToString()].ComboList = strItems;
                    m_c1FlexGrid_Control.Rows[iRowIndex].Style = m_c1FlexGrid_Control.Styles["Combo" + iRowIndex.ToString()];
                }

                // Read-only rows get a ControlDark background from the start column to the last
                // column, and editing is turned off for the entire row.
                if (GridDataList[i].ParamData.Data_Access == ENUM_DATA_ACCESS.DATA_ACCESS_R)
                {
                    //編集不可
                    m_c1FlexGrid_Control.Styles.Add("MaskStyle" + iRowIndex.ToString()).BackColor = SystemColors.ControlDark;
                    CellRange MaskRange = m_c1FlexGrid_Control.GetCellRange(GridDataList[i].ParamData.iRowIndex, iStartColIndex, GridDataList[i].ParamData.iRowIndex, m_c1FlexGrid_Control.Cols.Count - 1);
                    m_c1FlexGrid_Control.Rows[GridDataList[i].ParamData.iRowIndex].AllowEditing = false;
                    MaskRange.Style = m_c1FlexGrid_Control.Styles["MaskStyle" + iRowIndex.ToString()];

                    // モニター監視用グリッドの場合、パラメータ名の背景色とモニター監視用の色はマスク状態に関係なく常時使えるようにする
                    if (ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR == Gridkind)
                    {
                        // On the monitor grid, column 0 (the name) and column 1 get a Window
                        // background again after masking. Column 1 also takes the row's
                        // monitorColor as its text colour, so both stay readable on read-only
                        // rows.
                        m_c1FlexGrid_Control.Styles.Add("ParamNameMaskStyle" + iRowIndex.ToString()).BackColor = SystemColors.Window;
                        CellRange ParamNameMaskRange = m_c1FlexGrid_Control.GetCellRange(GridDataList[i].ParamData.iRowIndex, 0, GridDataList[i].ParamData.iRowIndex, 0);
                        ParamNameMaskRange.Style = m_c1FlexGrid_Control.Styles["ParamNameMaskStyle" + iRowIndex.ToString()];

                        CellStyle mskstyle = m_c1FlexGrid_Control.Styles.Add("MonColorMaskStyle" + iRowIndex.ToString());
                        mskstyle.BackColor = SystemColors.Window;
                        mskstyle.ForeColor = GridDataList[i].ParamData.monitorColor;
                        CellRange MonColorMaskRange = m_c1FlexGrid_Control.GetCellRange(GridDataList[i].ParamData.iRowIndex, 1, GridDataList[i].ParamData.iRowIndex, 1);
                        MonColorMaskRange.Style = m_c1FlexGrid_Control.Styles["MonColorMaskStyle" + iRowIndex.ToString()];
                    }

                }
                else
                {
                    // Writable rows get a Window background over the same column range, and row
                    // editing is turned on. On the monitor grid, column 1 still receives
                    // monitorColor below.
                    m_c1FlexGrid_Control.Styles.Add("NonMaskStyle" + iRowIndex.ToString()).BackColor = SystemColors.Window;
                    CellRange MaskRange = m_c1FlexGrid_Control.GetCellRange(GridDataList[i].ParamData.iRowIndex, iStartColIndex, GridDataList[i].ParamData.iRowIndex, m_c1FlexGrid_Control.Cols.Count - 1);
                    m_c1FlexGrid_Control.Rows[GridDataList[i].ParamData.iRowIndex].AllowEditing = true;
                    MaskRange.Style = m_c1FlexGrid_Control.Styles["NonMaskStyle" + iRowIndex.ToString()];

                    // モニター監視用グリッドの場合、パラメータ名の背景色とモニター監視用の色はマスク状態に関係なく常時使えるようにする
                    if (ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR == Gridkind)
                    {
                        CellStyle nomskstyle = m_c1FlexGrid_Control.Styles.Add("MonColorNonMaskStyle" + iRowIndex.ToString());
                        nomskstyle.BackColor = SystemColors.Window;
                        nomskstyle.ForeColor = GridDataList[i].ParamData.monitorColor;
                        CellRange MonColorNonMaskRange = m_c1FlexGrid_Control.GetCellRange(GridDataList[i].ParamData.iRowIndex, 1, GridDataList[i].ParamData.iRowIndex, 1);
                        MonColorNonMaskRange.Style = m_c1FlexGrid_Control.Styles["MonColorNonMaskStyle" + iRowIndex.ToString()];
                    }
                }
            }
        }

        /// <summary>
        /// モニター監視用グリッドにスタイル設定
        /// </summary>
        /// <param name="bAllStatesUpdate">全状態に適用する場合true,運転中・停止中のみに適用する場合false</param>
        private void CellStyleSettingMonParamGridMask(bool bAllStatesUpdate = false)
        {
            // モニター監視用グリッド
            for (int i = 0; i < m_stMonParamGridDataList.Count; i++)
            {
                // Only the last column of each monitor row is darkened, and editing is turned off
                // for the whole row. Rows are taken from m_stMonParamGridDataList, so grid rows
                // not in that list are left unchanged.
                int iRowIndex = m_stMonParamGridDataList[i].ParamData.iRowIndex;
                m_c1FlexGrid_MonStatus.Styles.Add("MaskStyle" + iRowIndex.ToString()).BackColor = SystemColors.ControlDark;
                CellRange MaskRange = m_c1FlexGrid_MonStatus.GetCellRange(iRowIndex, m_c1FlexGrid_MonStatus.Cols.Count - 1, iRowIndex, m_c1FlexGrid_MonStatus.Cols.Count - 1);
                m_c1FlexGrid_MonStatus.Rows[iRowIndex].AllowEditing = false;
                MaskRange.Style = m_c1FlexGrid_MonStatus.Styles["MaskStyle" + iRowIndex.ToString()];

                // 引数がtrueの場合、パラメータ名の背景色とモニター監視用の色もマスクをかける
                if (true == bAllStatesUpdate)
                {
                    // When bAllStatesUpdate is true, columns 0 and 1 are also restyled, with a
                    // Window background and the row's monitorColor on column 1. This matches what
                    // CellStyleSetting does for read-only monitor rows.
                    m_c1FlexGrid_MonStatus.Styles.Add("ParamNameMaskStyle" + iRowIndex.ToString()).BackColor = SystemColors.Window;
                    CellRange ParamNameMaskRange = m_c1FlexGrid_MonStatus.GetCellRange(iRowIndex, 0, iRowIndex, 0);
                    ParamNameMaskRange.Style = m_c1FlexGrid_MonStatus.Styles["ParamNameMaskStyle" + iRowIndex.ToString()];

                    CellStyle mskstyle = m_c1FlexGrid_MonStatus.Styles.Add("MonColorMaskStyle" + iRowIndex.ToString());
                    mskstyle.BackColor = SystemColors.Window;
                    mskstyle.ForeColor = m_stMonParamGridDataList[i].ParamData.monitorColor;
                    CellRange MonColorMaskRange = m_c1FlexGrid_MonStatus.GetCellRange(iRowIndex, 1, iRowIndex, 1);
                    MonColorMaskRange.Style = m_c1FlexGrid_MonStatus.Styles["MonColorMaskStyle" + iRowIndex.ToString()];
                }
            }
        }

        /// <summary>
        /// 制御オーダパラメータ　グリッドにスタイル設定
        /// </summary>
        private void CellStyleSettingCtrlOrderGridMask()
        {
            // 制御オーダパラメータグリッド
            for (int i = 0; i < m_stCtrlOrderGridDataList.Count; i++)
            {
                // Unlike CellStyleSetting, this does not check Data_Access. Every control-order
                // row in the list is darkened from column 1 to the last column and made
                // non-editable.
                int iRowIndex = m_stCtrlOrderGridDataList[i].ParamData.iRowIndex;
                m_c1FlexGrid_ControlOrder.Styles.Add("MaskStyle" + iRowIndex.ToString()).BackColor = SystemColors.ControlDark;
                CellRange MaskRange = m_c1FlexGrid_ControlOrder.GetCellRange(iRowIndex, 1, iRowIndex, m_c1FlexGrid_ControlOrder.Cols.Count - 1);
                m_c1FlexGrid_ControlOrder.Rows[iRowIndex].AllowEditing = false;
                MaskRange.Style = m_c1FlexGrid_ControlOrder.Styles["MaskStyle" + iRowIndex.ToString()];
            }
        }
        #endregion

    }
}
