/*
 * Builds the dialog's monitor-item grid and control-order grid from the State chosen by each
 * group's control mode. It records one GRID_DATA per channel entry, holding the device address,
 * data type, unit, minimum increment and target cell. MakeDeviceList turns the control-order,
 * monitor and appended-info lists into per-size device address lists in that order.
 * SetMonitorSettings reads the device values back, and GetDeviceData hands them out in the same
 * order, so the two must stay in step. Monitor values are scaled by their minimum increment, given
 * a unit suffix and written to their cells; control-order values are written raw. The Load handler
 * starts monitoring, fills the grids once, sets cell styles and starts the monitor timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;

// for grid
using C1.Win.C1FlexGrid;

// for ChartControl
using System.Windows.Forms.DataVisualization.Charting;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV {
    /// <summary>
    /// 一時対ターン
    /// </summary>
    public partial class TempTurningDlg : Form {

        /// <summary>
        /// 監視項目グリッド初期化処理
        /// </summary>
        private void InitMonParamGrid()
        {
            this.m_c1FlexGrid_MonStatus.Styles.Add("Node");

            CellRange rg;
            List<Dictionary<int, State.Data>> mergedCHlist;
            // TargetCHlist gets one list of channel dictionaries per group whose State was found,
            // and TargetCHlist_Reg does the same for the registered default data; MergeTargetList
            // later folds each into a single list.
            List<List<Dictionary<int, State.Data>>> TargetCHlist = new List<List<Dictionary<int, State.Data>>>();

            List<Dictionary<int, State.Data>> mergedCHlist_Reg;
            List<List<Dictionary<int, State.Data>>> TargetCHlist_Reg = new List<List<Dictionary<int, State.Data>>>();

            //グリッドにノードを追加
            //●監視項目ノード
            m_handller.GridAddNodeItem(m_c1FlexGrid_MonStatus, m_stringTable.GetString(GXW3StringID.O2002000_CCDDialogTentBasic_megMonParamName), 0);

            // Groups are handled in ConstValuesCH.GRList order, and only GR1 and GR2 map to a
            // control mode field.
            for (int group = 0; group < ConstValuesCH.GRList.Length; group++)
            {
                short controlMode = 0;

                switch (ConstValuesCH.GRList[group])
                {
                    case ENUM_GR.GR1:
                        controlMode = m_controlMode_GR1;
                        break;
                    case ENUM_GR.GR2:
                        controlMode = m_controlMode_GR2;
                        break;
                    // Any other group value returns from the whole method, so neither merge runs
                    // and the grid keeps only the root node added above.
                    default:
                        return;
                }

                //制御モードからメンバを取得する
                State data;
                // When GetControlState yields null for a mode, that group adds nothing to either
                // target list and the merge works with the remaining groups.
                GetControlState(controlMode, out data);
                if (data != null)
                {

                    //各グループの監視項目を取得する
                    List<Dictionary<int, State.Data>> eachGRDataListCH = new List<Dictionary<int, State.Data>>();
                    List<Dictionary<int, State.Data>> eachGRDataListCH_Reg = new List<Dictionary<int, State.Data>>();

                    data.GetDefaultParamList(ConstValuesCH.GRList[group], ref eachGRDataListCH);
                    data.GetRegistDefaultDataList(ConstValuesCH.GRList[group], ref eachGRDataListCH_Reg);

                    TargetCHlist.Add(eachGRDataListCH);
                    TargetCHlist_Reg.Add(eachGRDataListCH_Reg);
                }
            }
            // Both merges run only after the loop, so they see the lists of every group handled.
            State.MergeTargetList(TargetCHlist, out mergedCHlist);
            State.MergeTargetList(TargetCHlist_Reg, out mergedCHlist_Reg);

            // The loop keeps a registered entry only when the parameter name of its lowest-keyed
            // Data matches one of two string-table names. RemoveAt shifts the next entry into slot
            // i, and i-- makes the loop examine that entry instead of skipping it. Keys.Min throws
            // on an empty dictionary, so each entry must hold at least one pair.
            for (int i = 0; i < mergedCHlist_Reg.Count; i++)
            {
                int key = mergedCHlist_Reg[i].Keys.Min();
                State.Data data = mergedCHlist_Reg[i][key];
                //一時対ターン開始からの経過時間24bit(MSB側)型
                if ((data.m_szParamName != m_stringTable.GetString(GXW3StringID.O2002002_CCDDialogTentBasic_megParam02))
                //一時対ターン開始からの経過時間8bit(LSB側)型
                &&  (data.m_szParamName != m_stringTable.GetString(GXW3StringID.O2002003_CCDDialogTentBasic_megParam03)))
                {
                    mergedCHlist_Reg.RemoveAt(i);
                    i--;
                }
            }

            // Plain monitor items go first and add grid rows; the filtered registered items follow
            // with AppendInfoFlg true, which adds no rows and stores them in
            // m_stAppendInfoDataList.
            SetMonStatusGridAndDataList(mergedCHlist, false);
            SetMonStatusGridAndDataList(mergedCHlist_Reg, true);
            // CH1の一番右下のセルまでRange指定する
            rg = this.m_c1FlexGrid_MonStatus.GetCellRange(2, 1, this.m_c1FlexGrid_MonStatus.Rows.Count - 1, 1);
            // Column 1 is filled with "■" from row 2 down to the grid's last row.
            rg.Data = "■";
        }

        /// <summary>
        /// 監視項目グリッドとデータ格納テーブルのセット
        /// </summary>
        /// <param name="TargetCHList">対象の監視項目リスト</param>
        /// <param name="AppendInfoFlg">FXV 一時対ターン拡張情報追加監視項目フラグ</param>
        private void SetMonStatusGridAndDataList(List<Dictionary<int, State.Data>> TargetCHList, bool AppendInfoFlg)
        {
            //監視項目リストを各監視項目リスト、各行ノードへ登録
            for (int chCnt = 0; chCnt < TargetCHList.Count; chCnt++)
            {
                // Each key/value pair becomes one GRID_DATA. The key is a zero-based channel
                // index, shown and stored as key + 1, and it is also the offset used for addresses
                // and per-channel lookups below.
                foreach (KeyValuePair<int, State.Data> pair in TargetCHList[chCnt])
                {
                    // Only non-appended items get a row, labelled with "CH", the channel number
                    // and the parameter name; key 0 with name "A" gives "CH1A".
                    if (!AppendInfoFlg)
                    {
                        //監視項目グリッドノードに追加
                        m_handller.GridAddNodeItem(m_c1FlexGrid_MonStatus, "CH"
                                                             + ((int)(pair.Key + 1)).ToString() + pair.Value.m_szParamName, 1);
                    }

                    //監視項目リスト
                    GRID_DATA stMonParamData = new GRID_DATA();

                    stMonParamData.iCH = (int)(pair.Key + 1);
                    stMonParamData.ParamData.CHCommflg = pair.Value.m_commflg;
                    stMonParamData.ParamData.Param_Category = pair.Value.m_category;
                    stMonParamData.ParamData.szParamName = pair.Value.m_szParamName;
                    stMonParamData.ParamData.Data_Type = pair.Value.m_data_Type;
                    stMonParamData.ParamData.chart_Type = pair.Value.m_chart_Type;
                    stMonParamData.ParamData.DeviceType = pair.Value.m_deviceType;
                    stMonParamData.ParamData.ProtWay = pair.Value.m_protWay;

                    //サポート対象の項目をグラフ表示対象とする
                    stMonParamData.ParamData.Dispgraph = stMonParamData.ParamData.IsSupportItem();

                    // The address depends on the device type; any type other than X, Y and U
                    // leaves iAddress at its default.
                    switch (stMonParamData.ParamData.DeviceType)
                    {
                        // X and Y addresses advance by one per channel, so base 100 with key 3
                        // gives 103.
                        case DEVICE_TYPE.DEVICE_X:
                            stMonParamData.ParamData.iAddress = pair.Value.m_iAddress + (int)pair.Key;
                            break;
                        case DEVICE_TYPE.DEVICE_Y:
                            stMonParamData.ParamData.iAddress = pair.Value.m_iAddress + (int)pair.Key;
                            break;
                        // For U, both bit-packed word types keep the base address, so channels
                        // read their bits from one shared word; common data also keep it, and
                        // other data step by 200 per key, so base 10 with key 2 gives 410.
                        case DEVICE_TYPE.DEVICE_U:
                            if (DATATYPE.WORD_SEPALATE_BIT == pair.Value.m_data_Type)
                            {
                                // ビット判定するため、共通する場合は、先頭アドレス
                                stMonParamData.ParamData.iAddress = pair.Value.m_iAddress;
                            }
                            else if (DATATYPE.WORD_SELECT_BIT == pair.Value.m_data_Type)
                            {
                                // ビット判定するため、共通する場合は、先頭アドレス
                                stMonParamData.ParamData.iAddress = pair.Value.m_iAddress;

                                // With the common flag set, the stored bit position is used
                                // unchanged; otherwise it is offset by the key, so position 4 with
                                // key 2 gives bit 6.
                                if (COMMON_DATA_FLG.TRUE == stMonParamData.ParamData.CHCommflg)
                                {
                                    // 前後区別
                                    stMonParamData.ParamData.iBitPos = pair.Value.m_iBitPos;
                                }
                                else
                                {
                                    // Engine CH
                                    stMonParamData.ParamData.iBitPos = pair.Value.m_iBitPos + (int)pair.Key;
                                }
                            }
                            else if (COMMON_DATA_FLG.TRUE == stMonParamData.ParamData.CHCommflg)
                            {
                                // 共通データ
                                stMonParamData.ParamData.iAddress = pair.Value.m_iAddress;
                            }
                            else
                            {
                                // ユニット参照
                                stMonParamData.ParamData.iAddress = pair.Value.m_iAddress + ((int)pair.Key * 200);
                            }

                            break;
                    }

                    //共通を除く場合 かつ CommonValue.ENG_UNITがINPUTRANGEの場合
                    if (ENG_UNIT.INPUTRANGE == pair.Value.m_engUnit)
                    {
                        //EngUnitを各CH毎の値に設定する
                        stMonParamData.ParamData.Data_EngUnit = this.m_engUnit_CHList[pair.Key];
                    }
                    else
                    {
                        //共通・共通を除く場合 かつ CommonValue.ENG_UNITが0~6の場合はそのまま
                        stMonParamData.ParamData.Data_EngUnit = pair.Value.m_engUnit;
                    }

                    //共通を除く場合 かつ CommonValue.MIN_INCがINPUTRANGEの場合
                    if (MIN_INC.INPUTRANGE == pair.Value.m_minInc)
                    {
                        //m_minIncを各CH毎の値に設定する
                        stMonParamData.ParamData.Data_MinInc = this.m_minInc_CHList[pair.Key];
                    }
                    else
                    {
                        //共通・共通を除く場合 かつ CommonValue.MIN_INCが0~6の場合はそのまま
                        stMonParamData.ParamData.Data_MinInc = pair.Value.m_minInc;
                    }

                    // By this point Data_EngUnit and Data_MinInc hold either the entry's own value
                    // or, for INPUTRANGE, the lookup by key in m_engUnit_CHList or
                    // m_minInc_CHList. Those lists need an entry for every key used.
                    stMonParamData.ParamData.Data_Access = pair.Value.m_access;
                    stMonParamData.ParamData.Dictionary_ComboVal = pair.Value.m_Dictionary_ComboVal;


                    //選択カラーの処理
                    //監視項目リストの行数：最大８行
                    switch (this.m_c1FlexGrid_MonStatus.Rows.Count - 2)
                    {
                        // The value Rows.Count - 2 picks one of eight colours, and any value
                        // outside 1 to 8 leaves monitorColor at its default. Appended items add no
                        // row, so they all get the colour that matches the current row count.
                        case 1:
                            stMonParamData.ParamData.monitorColor = Color.Blue;
                            break;
                        case 2:
                            stMonParamData.ParamData.monitorColor = Color.Red;
                            break;
                        case 3:
                            stMonParamData.ParamData.monitorColor = Color.LightGreen;
                            break;
                        case 4:
                            stMonParamData.ParamData.monitorColor = Color.Orange;
                            break;
                        case 5:
                            stMonParamData.ParamData.monitorColor = Color.Yellow;
                            break;
                        case 6:
                            stMonParamData.ParamData.monitorColor = Color.Pink;
                            break;
                        case 7:
                            stMonParamData.ParamData.monitorColor = Color.LightBlue;
                            break;
                        case 8:
                            stMonParamData.ParamData.monitorColor = Color.Purple;
                            break;
                    }

                    // The cell is recorded as the grid's last row and column 2. For a normal item
                    // that is the row just added; an appended item points at whatever row is last
                    // at that moment.
                    stMonParamData.ParamData.iRowIndex = this.m_c1FlexGrid_MonStatus.Rows.Count - 1;
                    stMonParamData.ParamData.iColIndex = 2;
                    // The flag decides which list receives the entry; MakeDeviceList and
                    // SetMonitorSettings then read the monitor list before the appended-info list.
                    if (!AppendInfoFlg)
                    {
                        this.m_stMonParamGridDataList.Add(stMonParamData);
                    }
                    else
                    {
                        this.m_stAppendInfoDataList.Add(stMonParamData);
                    }
                }
            }
        }

        /// <summary>
        /// 監視項目ステータスグリッド更新処理
        /// </summary>
        private void UpdateMonGrid()
        {
            // All rows from index 1 down are removed next, keeping row 0, and then the root node
            // is added again.
            this.m_c1FlexGrid_MonStatus.Styles.Add("Node");

            //監視項目ステータスグリッドの初期化
            this.m_c1FlexGrid_MonStatus.Rows.RemoveRange(1, (this.m_c1FlexGrid_MonStatus.Rows.Count - 1));

            //●監視項目ノード
            m_handller.GridAddNodeItem(m_c1FlexGrid_MonStatus, m_stringTable.GetString(GXW3StringID.O2002000_CCDDialogTentBasic_megMonParamName), 0);

            // Rows are rebuilt from m_stMonParamGridDataList only, so appended-info entries get no
            // row here. Common entries are labelled with the bare parameter name and the others
            // with "CH", the channel and the name; iCH 2 with name "B" gives "CH2B".
            for (int i = 0; i < m_stMonParamGridDataList.Count; i++)
            {
                if (COMMON_DATA_FLG.TRUE == m_stMonParamGridDataList[i].ParamData.CHCommflg)
                {
                    m_handller.GridAddNodeItem(m_c1FlexGrid_MonStatus, m_stMonParamGridDataList[i].ParamData.szParamName, 1);
                }
                else
                {
                    m_handller.GridAddNodeItem(m_c1FlexGrid_MonStatus, "CH" + (m_stMonParamGridDataList[i].iCH).ToString() + m_stMonParamGridDataList[i].ParamData.szParamName, 1);
                }
            }

            // CH1の一番右下のセルまでRange指定する
            if (1 < this.m_c1FlexGrid_MonStatus.Rows.Count - 1)
            {
                // The range is only taken when the grid has at least three rows, that is, at least
                // one row below row 1 to mark.
                CellRange rg = this.m_c1FlexGrid_MonStatus.GetCellRange(2, 1, this.m_c1FlexGrid_MonStatus.Rows.Count - 1, 1);
                rg.Data = "■";
            }
        }

        /// <summary>
        /// 制御指令グリッド初期化処理
        /// </summary>
        private void InitControlOrderGrid()
        {
            this.m_c1FlexGrid_ControlOrder.Styles.Add("Node");

            List<Dictionary<int, State.Data>> mergedCHlist;
            string beforeDataNoStr = "";

            List<List<Dictionary<int, State.Data>>> TargetCHlist = new List<List<Dictionary<int, State.Data>>>();

            //グリッドにノードを追加
            //●制御ノード
            m_handller.GridAddNodeItem(m_c1FlexGrid_ControlOrder, m_stringTable.GetString(GXW3StringID.O2003000_CCDDialogTentBasic_megOrderName), 0);

            // Group handling works as in InitMonParamGrid. GR1 and GR2 pick their control mode
            // fields, any other group returns before merging, and a null State skips that group.
            for (int group = 0; group < ConstValuesCH.GRList.Length; group++)
            {
                short controlMode = 0;

                switch (ConstValuesCH.GRList[group])
                {
                    case ENUM_GR.GR1:
                        controlMode = m_controlMode_GR1;
                        break;
                    case ENUM_GR.GR2:
                        controlMode = m_controlMode_GR2;
                        break;
                    default:
                        return;
                }

                //制御モードからメンバを取得する
                State data_Tmp;
                GetControlState(controlMode, out data_Tmp);

                if (null != data_Tmp)
                {
                    //各グループの制御指令を取得する
                    List<Dictionary<int, State.Data>> eachGRDataListCH = new List<Dictionary<int, State.Data>>();

                    data_Tmp.GetDefaultControlOrderList(ConstValuesCH.GRList[group], ref eachGRDataListCH);

                    TargetCHlist.Add(eachGRDataListCH);
                }
            }
            State.MergeTargetList(TargetCHlist, out mergedCHlist);

            // beforeDataNoStr holds the last name that received a row, so consecutive entries with
            // the same name share one row and differ only by column. A name that reappears after a
            // different one gets a new row, because only the previous name is compared.
            for (int mergeCntCH = 0; mergeCntCH < mergedCHlist.Count; mergeCntCH++)
            {
                foreach (KeyValuePair<int, State.Data> pair in mergedCHlist[mergeCntCH])
                {
                    if (beforeDataNoStr != pair.Value.m_szParamName)
                    {
                        //グリッドにノードを追加
                        //●制御指令
                        m_handller.GridAddNodeItem(m_c1FlexGrid_ControlOrder, pair.Value.m_szParamName, 1);
                        beforeDataNoStr = pair.Value.m_szParamName;
                    }

                    GRID_DATA stMonParamData = new GRID_DATA();
                    // iCH is key + 1 and also becomes the column index below, so key 0 lands in
                    // column 1 and key 1 in column 2.
                    stMonParamData.iCH = pair.Key + 1;

                    stMonParamData.ParamData.CHCommflg = pair.Value.m_commflg;
                    stMonParamData.ParamData.Param_Category = pair.Value.m_category;
                    stMonParamData.ParamData.szParamName = pair.Value.m_szParamName;

                    stMonParamData.ParamData.Data_Type = pair.Value.m_data_Type;
                    stMonParamData.ParamData.chart_Type = pair.Value.m_chart_Type;
                    stMonParamData.ParamData.DeviceType = pair.Value.m_deviceType;
                    stMonParamData.ParamData.ProtWay = pair.Value.m_protWay;

                    //Deviceアドレス設定
                    switch (stMonParamData.ParamData.DeviceType)
                    {
                        // Addressing matches SetMonStatusGridAndDataList, except that a
                        // WORD_SELECT_BIT entry always adds the key to its bit position, whatever
                        // its common flag.
                        case DEVICE_TYPE.DEVICE_X:
                            stMonParamData.ParamData.iAddress = pair.Value.m_iAddress + (int)pair.Key;
                            break;
                        case DEVICE_TYPE.DEVICE_Y:
                            stMonParamData.ParamData.iAddress = pair.Value.m_iAddress + (int)pair.Key;
                            break;
                        case DEVICE_TYPE.DEVICE_U:
                            if (DATATYPE.WORD_SEPALATE_BIT == pair.Value.m_data_Type)
                            {
                                // ビット判定するため、共通する場合は、先頭アドレス
                                stMonParamData.ParamData.iAddress = pair.Value.m_iAddress;
                            }
                            else if (DATATYPE.WORD_SELECT_BIT == pair.Value.m_data_Type)
                            {
                                // ビット判定するため、共通する場合は、先頭アドレス
                                stMonParamData.ParamData.iAddress = pair.Value.m_iAddress;

                                // Engine CH
                                stMonParamData.ParamData.iBitPos = pair.Value.m_iBitPos + (int)pair.Key;
                            }
                            else if (COMMON_DATA_FLG.TRUE == stMonParamData.ParamData.CHCommflg)
                            {
                                // 共通データ
                                stMonParamData.ParamData.iAddress = pair.Value.m_iAddress;
                            }
                            else
                            {
                                // ユニット参照
                                stMonParamData.ParamData.iAddress = pair.Value.m_iAddress + ((int)pair.Key * 200);
                            }
                            break;
                    }

                    //共通を除く場合 かつ CommonValue.ENG_UNITがINPUTRANGEの場合
                    if (ENG_UNIT.INPUTRANGE == pair.Value.m_engUnit)
                    {
                        //EngUnitを各CH毎の値に設定する
                        pair.Value.m_engUnit = this.m_engUnit_CHList[pair.Key];
                    }
                    // For INPUTRANGE the branch above writes the per-channel unit back into the
                    // State.Data entry itself, so the merged list keeps the resolved unit after
                    // this method. Data_EngUnit copies whatever the entry now holds.
                    stMonParamData.ParamData.Data_EngUnit = pair.Value.m_engUnit;

                    //共通を除く場合 かつ CommonValue.MIN_INCがINPUTRANGEの場合
                    if (MIN_INC.INPUTRANGE == pair.Value.m_minInc)
                    {
                        //m_minIncを各CH毎の値に設定する
                        pair.Value.m_minInc = this.m_minInc_CHList[pair.Key];
                    }
                    // The minimum increment follows the same rule: an INPUTRANGE value is replaced
                    // inside the State.Data entry by m_minInc_CHList[key] and then copied.
                    stMonParamData.ParamData.Data_MinInc = pair.Value.m_minInc;

                    stMonParamData.ParamData.Data_Access = pair.Value.m_access;
                    stMonParamData.ParamData.Dictionary_ComboVal = pair.Value.m_Dictionary_ComboVal;

                    // The row is the control grid's last row, which is the node added for this
                    // name or for the earlier entry with the same name.
                    stMonParamData.ParamData.iRowIndex = this.m_c1FlexGrid_ControlOrder.Rows.Count - 1;
                    stMonParamData.ParamData.iColIndex = stMonParamData.iCH;

                    this.m_stCtrlOrderGridDataList.Add(stMonParamData);
                }
            }
        }

        /// <summary>
        /// メッセージ(情報)の表示
        /// </summary>
        /// <param name="stringId">文言ID</param>
        public void ShowInfoMessage(GXW3StringID stringId)
        {
            // The title is the application-name string, and the message box offers a single OK
            // button.
            string Title = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);

            MessageBox.Show(m_stringTable.GetString((GXW3StringID)stringId), Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// メッセージ(注意)の表示
        /// </summary>
        /// <param name="stringId">文言ID</param>
        private DialogResult ShowExclamationMessage(GXW3StringID stringId)
        {
            string Title = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);

            // The box offers Yes and No and returns the user's choice to the caller.
            return MessageBox.Show(m_stringTable.GetString((GXW3StringID)stringId), Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// フォームクローズ
        /// </summary>
        private void Form_Close()
        {
            // Only the two timers are disposed here; m_handller is released in Dispose.
            m_timer_Monitor.Dispose();
            m_timer_Prot.Dispose();
        }

        /// <summary>
        /// Dispose処理
        /// </summary>
        public void Dispose()
        {
            // m_handller is set to null after disposal, so a second call skips it, while
            // base.Dispose runs either way.
            if (null != m_handller)
            {
                m_handller.Dispose();
                m_handller = null;
            }

            base.Dispose();
        }

        /// <summary>
        /// デバイスアドレス リスト作成処理
        /// </summary>
        /// <param name="BitaddrList">Bitアドレスリスト</param>
        /// <param name="WordaddrList">Wordアドレスリスト</param>
        /// <param name="DwordaddrList">Dwordアドレスリスト</param>
        /// <param name="QwordaddrList">Qwordアドレスリスト</param>
        public void MakeDeviceList(
            ref List<string> BitaddrList,
            ref List<string> WordaddrList,
            ref List<string> DwordaddrList,
            ref List<string> QwordaddrList)
        {
            //アドレス取得用にユニット番号を取得する
            m_handller.GetUnitNo();
            string address = "";

            // 各データレングス初期化
            m_handller.m_ulBitLength = 0;
            // The four length counters on m_handller are reset here and then grow by one per
            // address added. The lists passed in are appended to, not cleared, so the counters
            // equal the list sizes only when the lists start empty.
            m_handller.m_ulWordLength = 0;
            m_handller.m_ulDwordLength = 0;
            m_handller.m_ulQwordLength = 0;

            //制御指令リストからリスト作成
            foreach (GRID_DATA Data in this.m_stCtrlOrderGridDataList)
            {
                // Each entry yields one address from its device type and iAddress. A bit-packed
                // word type adds a word address per entry even when several channels share one
                // word, which matches GetDeviceData advancing its word index per entry.
                address = m_handller.GetDeviceAddr(Data.ParamData.DeviceType, Data.ParamData.iAddress);

                // A data type outside this switch adds no address and no count.
                switch (Data.ParamData.Data_Type)
                {
                    case DATATYPE.BIT:
                        BitaddrList.Add(address);
                        m_handller.m_ulBitLength += 1;
                        break;
                    case DATATYPE.SIGNED_WORD:
                        WordaddrList.Add(address);
                        m_handller.m_ulWordLength += 1;
                        break;
                    case DATATYPE.UNSIGNED_WORD:
                        WordaddrList.Add(address);
                        m_handller.m_ulWordLength += 1;
                        break;
                    case DATATYPE.WORD_SEPALATE_BIT:
                        WordaddrList.Add(address);
                        m_handller.m_ulWordLength += 1;
                        break;
                    case DATATYPE.WORD_SELECT_BIT:
                        WordaddrList.Add(address);
                        m_handller.m_ulWordLength += 1;
                        break;
                    case DATATYPE.SIGNED_DWORD:
                        DwordaddrList.Add(address);
                        m_handller.m_ulDwordLength += 1;
                        break;
                    case DATATYPE.UNSIGNED_DWORD:
                        DwordaddrList.Add(address);
                        m_handller.m_ulDwordLength += 1;
                        break;
                    case DATATYPE.SIGNED_QWORD:
                        QwordaddrList.Add(address);
                        m_handller.m_ulQwordLength += 1;
                        break;
                    case DATATYPE.UNSIGNED_QWORD:
                        QwordaddrList.Add(address);
                        m_handller.m_ulQwordLength += 1;
                        break;
                }
            }

            //監視項目と拡張情報の結合リストから読み込み監視対象リスト作成
            List<GRID_DATA> deviceRWList = new List<GRID_DATA>();
            // Monitor items follow all control orders, and appended info comes last.
            // SetMonitorSettings hands values back in this same sequence, so any change of order
            // here must be made there as well.
            deviceRWList.AddRange(m_stMonParamGridDataList);
            deviceRWList.AddRange(m_stAppendInfoDataList);

            foreach (GRID_DATA Data in deviceRWList)
            {
                address = m_handller.GetDeviceAddr(Data.ParamData.DeviceType, Data.ParamData.iAddress);

                switch (Data.ParamData.Data_Type)
                {
                    case DATATYPE.BIT:
                        BitaddrList.Add(address);
                        m_handller.m_ulBitLength += 1;
                        break;
                    case DATATYPE.SIGNED_WORD:
                        WordaddrList.Add(address);
                        m_handller.m_ulWordLength += 1;
                        break;
                    case DATATYPE.UNSIGNED_WORD:
                        WordaddrList.Add(address);
                        m_handller.m_ulWordLength += 1;
                        break;
                    case DATATYPE.WORD_SEPALATE_BIT:
                        WordaddrList.Add(address);
                        m_handller.m_ulWordLength += 1;
                        break;
                    case DATATYPE.WORD_SELECT_BIT:
                        WordaddrList.Add(address);
                        m_handller.m_ulWordLength += 1;
                        break;
                    case DATATYPE.SIGNED_DWORD:
                        DwordaddrList.Add(address);
                        m_handller.m_ulDwordLength += 1;
                        break;
                    case DATATYPE.UNSIGNED_DWORD:
                        DwordaddrList.Add(address);
                        m_handller.m_ulDwordLength += 1;
                        break;
                    case DATATYPE.SIGNED_QWORD:
                        QwordaddrList.Add(address);
                        m_handller.m_ulQwordLength += 1;
                        break;
                    case DATATYPE.UNSIGNED_QWORD:
                        QwordaddrList.Add(address);
                        m_handller.m_ulQwordLength += 1;
                        break;
                }
            }
        }

        /// <summary>
        /// モニタ設定値取得処理
        /// </summary>
        private bool SetMonitorSettings()
        {
            List<ushort> usBitValList = new List<ushort>();
            List<ushort> usWordValList = new List<ushort>();
            List<ulong> usDwordValList = new List<ulong>();
            List<ulong> usQwordValList = new List<ulong>();

            //デバイスデータを読み込む
            if (false == m_handller.ReadRandomDeviceData(ref usBitValList, ref usWordValList, ref usDwordValList, ref usQwordValList))
            {
                // A failed read returns false before any list or grid is changed.
                return false;
            }

            // The four indexes are shared by the three GetDeviceData calls, so each call continues
            // in each value list where the previous call stopped.
            int iBitIndexCount = 0;
            int iWordIndexCount = 0;
            int iDwordIndexCount = 0;
            int iQwordIndexCount = 0;

            // The call order of control orders, monitor items and then appended info matches the
            // order in which MakeDeviceList added their addresses.
            GetDeviceData(usBitValList, usWordValList, usDwordValList, usQwordValList,
                          ref iBitIndexCount, ref iWordIndexCount, ref iDwordIndexCount, ref iQwordIndexCount,
                          ref this.m_stCtrlOrderGridDataList);
            GetDeviceData(usBitValList, usWordValList, usDwordValList, usQwordValList,
                          ref iBitIndexCount, ref iWordIndexCount, ref iDwordIndexCount, ref iQwordIndexCount,
                          ref this.m_stMonParamGridDataList);
            GetDeviceData(usBitValList, usWordValList, usDwordValList, usQwordValList,
                          ref iBitIndexCount, ref iWordIndexCount, ref iDwordIndexCount, ref iQwordIndexCount,
                          ref this.m_stAppendInfoDataList);

            //取得値を反映-制御指令
            foreach (GRID_DATA Data in this.m_stCtrlOrderGridDataList)
            {
                // Control-order values go into their recorded cells unscaled and without a unit.
                this.m_c1FlexGrid_ControlOrder.SetData(Data.ParamData.iRowIndex, Data.ParamData.iColIndex, Data.ParamData.ParamValue);
            }

            //取得値を反映-監視項目
            foreach (GRID_DATA Data in this.m_stMonParamGridDataList)
            {
                object dispValue;

                //有効桁数の処理
                string Eng_UintStr = "";
                // Each unit maps to a suffix; NONE and any unit not listed leave the suffix empty.
                switch (Data.ParamData.Data_EngUnit)
                {
                    case ENG_UNIT.MINUTES:
                        Eng_UintStr = "min";
                        break;
                    case ENG_UNIT.PERCENT:
                        Eng_UintStr = "%";
                        break;
                    case ENG_UNIT.SECOND:
                        Eng_UintStr = "s";
                        break;
                    case ENG_UNIT.TEMP_C:
                        Eng_UintStr = m_stringTable.GetString(GXW3StringID.O2000039_CCDDialog_megComboBoxTemperature);
                        break;
                    case ENG_UNIT.TEMP_F:
                        Eng_UintStr = m_stringTable.GetString(GXW3StringID.O2000040_CCDDialog_megComboBoxTemperature);
                        break;
                    case ENG_UNIT.TIMES:
                        Eng_UintStr = m_stringTable.GetString(GXW3StringID.O2000043_CCDDialog_megComboBoxTime);
                        break;
                    case ENG_UNIT.NONE:
                        //単位なし
                        break;
                    default:
                        break;
                }
                // The integer value n of Data_MinInc is appended to "F", and the raw value is
                // divided by 10 to the power n. With n = 0 default formatting is used, so 25 with
                // "%" shows "25%"; with n = 2, 1234 becomes 12.34, formatted "F2" as "12.34".
                string Format = "F";

                // ▲監視項目(TH1_WTEMP) 0.1°C 単位
                // ▲監視項目(LTL2_WTEMP) 0.1°C 単位
                // ▲監視項目(SLIT3_WTEMPD) 0.1°C 単位
                if (m_stringTable.GetString(GXW3StringID.O2002030_CalculateOpTimeDlg_megXAxis_WaterTempTH1) == Data.ParamData.szParamName
                    || m_stringTable.GetString(GXW3StringID.O2002069_CalculateOpTimeDlg_megXAxis_WaterTempLTL2) == Data.ParamData.szParamName
                    || m_stringTable.GetString(GXW3StringID.O2002070_CalculateOpTimeDlg_megXAxis_WaterTempSlit3) == Data.ParamData.szParamName)
                {
                    // For three named water-temperature parameters the stored Data_MinInc is
                    // overwritten with FIRST_PLACE on every refresh, whatever value it was given
                    // when the grid was built.
                    Data.ParamData.Data_MinInc = MIN_INC.FIRST_PLACE;
                }

                //CommonValue.MIN_INCが0の時の処理
                if (0 == (int)Data.ParamData.Data_MinInc)
                {
                    //単位の値をマージした値を格納する
                    //データパラメータの値を最小増分よりpowで割り算出された値 + 単位
                    dispValue = (Convert.ToDouble(Data.ParamData.ParamValue, NumberFormat.DefaultInfo) / Math.Pow(10, Convert.ToDouble((int)Data.ParamData.Data_MinInc, NumberFormat.DefaultInfo))).ToString(NumberFormat.DefaultInfo)
                                                + Eng_UintStr;
                }
                //1,2,3,4の時は指定桁数で表示する
                else
                {
                    //指定フォーマット文字列
                    Format = Format + ((int)Data.ParamData.Data_MinInc).ToString();

                    //単位の値をマージした値を格納する
                    //データパラメータの値を最小増分よりpowで割り算出された値 + 単位
                    dispValue = (Convert.ToDouble(Data.ParamData.ParamValue, NumberFormat.DefaultInfo) / Math.Pow(10, Convert.ToDouble((int)Data.ParamData.Data_MinInc, NumberFormat.DefaultInfo))).ToString(Format, NumberFormat.DefaultInfo)
                                                        + Eng_UintStr;
                }


                // The text goes to the cell recorded at build time. m_stAppendInfoDataList
                // receives values above, but nothing from it is shown here.
                this.m_c1FlexGrid_MonStatus.SetData(Data.ParamData.iRowIndex, Data.ParamData.iColIndex, dispValue);
            }

            return true;
        }

        /// <summary>
        /// デバイスデータ取得処理
        /// </summary>
        /// <param name="usBitValList">Bitデバイスリスト</param>
        /// <param name="usWordValList">Wordデバイスリスト</param>
        /// <param name="usDwordValList">Dwordデバイスリスト</param>
        /// <param name="usQwordValList">Qwordデバイスリスト</param>
        /// <param name="iBitIndexCount">Bitデバイスリストインデックスポインタ</param>
        /// <param name="iWordIndexCount">Wordデバイスリストインデックスポインタ</param>
        /// <param name="iDwordIndexCount">Dwordデバイスリストインデックスポインタ</param>
        /// <param name="iQwordIndexCount">Qwordデバイスリストインデックスポインタ</param>
        /// <param name="GridDataList">対象のグリッドリスト</param>
        private void GetDeviceData(
            List<ushort> usBitValList,
            List<ushort> usWordValList,
            List<ulong> usDwordValList,
            List<ulong> usQwordValList,
            ref int iBitIndexCount,
            ref int iWordIndexCount,
            ref int iDwordIndexCount,
            ref int iQwordIndexCount,
            ref List<GRID_DATA> GridDataList)
        {
            // Bit

            int iusWordValList_Index = 0;
            // iusWordValList_Index and Beforename remember the word read by the first entry of a
            // WORD_SEPALATE_BIT name. Both start fresh on every call, so a run of one name never
            // carries from one list to the next.
            string Beforename = "";

            // Each pass handles one value size across the whole list. Entries of each size keep
            // their list order, so the reads line up with the addresses MakeDeviceList added in
            // that same order.
            foreach (GRID_DATA Data in GridDataList)
            {
                switch (Data.ParamData.Data_Type)
                {
                    case DATATYPE.BIT:
                        Data.ParamData.ParamValue = usBitValList[iBitIndexCount];
                        iBitIndexCount++;
                        break;
                }
            }

            // Word
            foreach (GRID_DATA Data in GridDataList)
            {
                if (DATATYPE.SIGNED_WORD == Data.ParamData.Data_Type)
                {
                    // The cast to short keeps the bit pattern, so a word of 0xFFFF reads as -1.
                    Data.ParamData.ParamValue = (short)usWordValList[iWordIndexCount];
                    iWordIndexCount++;
                }
                else if (DATATYPE.UNSIGNED_WORD == Data.ParamData.Data_Type)
                {
                    Data.ParamData.ParamValue = usWordValList[iWordIndexCount];
                    iWordIndexCount++;
                }
                else if (DATATYPE.WORD_SEPALATE_BIT == Data.ParamData.Data_Type)
                {
                    // The first entry of a name reads its own word and remembers its index; later
                    // entries with that name reuse the remembered word. Bit iCH - 1 is extracted,
                    // so word 6 (binary 110) gives 0 for CH1 and 1 for CH2 and CH3.
                    if (Data.ParamData.szParamName != Beforename)
                    {
                        ushort BitIndex = (ushort)(1 << (Data.iCH - 1));
                        Data.ParamData.ParamValue = (usWordValList[iWordIndexCount] & BitIndex) >> (Data.iCH - 1);

                        iusWordValList_Index = iWordIndexCount;
                        Beforename = Data.ParamData.szParamName;
                    }
                    else
                    {
                        ushort BitIndex = (ushort)(1 << (Data.iCH - 1));
                        Data.ParamData.ParamValue = (usWordValList[iusWordValList_Index] & BitIndex) >> (Data.iCH - 1);
                    }

                    // The index still advances for every entry, because MakeDeviceList added one
                    // word per entry.
                    iWordIndexCount++;
                }
                else if (DATATYPE.WORD_SELECT_BIT == Data.ParamData.Data_Type)
                {
                    // Bit iBitPos of the current word is extracted: position 3 gives 1 for word 8
                    // and 0 for word 7.
                    ushort iBitPos = (ushort)Data.ParamData.iBitPos;
                    ushort BitIndex = (ushort)(1 << iBitPos);
                    Data.ParamData.ParamValue = (usWordValList[iWordIndexCount] & BitIndex) >> iBitPos;

                    iWordIndexCount++;
                }
            }

            // Dword
            foreach (GRID_DATA Data in GridDataList)
            {
                if (DATATYPE.SIGNED_DWORD == Data.ParamData.Data_Type)
                {
                    // The int cast keeps the low 32 bits, so 0xFFFFFFFF reads as -1.
                    Data.ParamData.ParamValue = (int)usDwordValList[iDwordIndexCount];
                    iDwordIndexCount++;
                }
                else if (DATATYPE.UNSIGNED_DWORD == Data.ParamData.Data_Type)
                {
                    Data.ParamData.ParamValue = usDwordValList[iDwordIndexCount];
                    iDwordIndexCount++;
                }
            }

            // Qword
            foreach (GRID_DATA Data in GridDataList)
            {
                if (DATATYPE.SIGNED_QWORD == Data.ParamData.Data_Type)
                {
                    // The long cast keeps the 64-bit pattern, so ulong.MaxValue reads as -1.
                    Data.ParamData.ParamValue = (long)usQwordValList[iQwordIndexCount];
                    iQwordIndexCount++;
                }
                else if (DATATYPE.UNSIGNED_QWORD == Data.ParamData.Data_Type)
                {
                    Data.ParamData.ParamValue = usQwordValList[iQwordIndexCount];
                    iQwordIndexCount++;
                }
            }
        }
        #region イベント処理

        /// <summary>
        /// フォーム起動完了直後のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TempTurningDlg_Load(object sender, EventArgs e)
        {
            // If monitoring cannot start, an information message is shown and the dialog closes
            // before any grid value is read.
            if (!m_handller.StartMonitor(this))
            {
                ShowInfoMessage(GXW3StringID.O3000001_GRID_UNEXPECT);
                ErrorClose();
                return;
            }

            //プロトコル解析メニューの初期状態(停止)
            MenuItem_ProtStart.CheckState = CheckState.Unchecked;
            MenuItem_ProtStop.CheckState = CheckState.Checked;

            //監視項目設定
            if (!this.SetMonitorSettings())
            {
                // A failed first read stops the monitor timer and closes the dialog, so the style
                // setup and timer start below are skipped.
                this.StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR);
                ErrorClose();
                return;
            }

            // セルのReadOnly背景色を決める為CellStyle設定
            CellStyleSetting(ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR, ref this.m_stMonParamGridDataList);
            // Styles are set only after the first values are in place, and only for the monitor
            // and control-order lists; appended-info entries get no style.
            CellStyleSetting(ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_CONTROL_ORDER, ref this.m_stCtrlOrderGridDataList);

            //タイマ開始
            StartTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR, 500);
        }
        #endregion
    }
}
