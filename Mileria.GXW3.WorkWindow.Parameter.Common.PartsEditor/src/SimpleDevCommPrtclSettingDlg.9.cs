/*
 * Builds and edits the rows of the protocol grid in the simple device communication protocol
 * dialog. CreateRows turns each protocol's send and receive packet elements into DataTable rows,
 * one row per element. Only the first row of a protocol holds the protocol-level columns, and
 * hidden object columns 13–15 carry connection settings, element bytes and packet-type markers.
 * CreateDataTable uses it for the first load, CommitProtocolName uses it to swap a protocol's rows
 * for library data, and ExecuteAddProtocol inserts a default protocol at a free number. After each
 * edit, the handlers refresh cell options, the tree view, the error list and the totals, all
 * through the DataTable bound to dataGridViewProtocol.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Linq;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.SimpleDevComm;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 簡易通信プロトコル設定ダイアログ
    /// </summary>
    public partial class SimpleDevCommPrtclSettingDlg : Form
    {
        #region イベント
        #region DataGridView_EditingControlShowing

        #region DataGridView(プロトコル情報セット)

        #endregion
        #endregion

        #region CkeckBox_Clicked

        #region DataGridView(プロトコル情報セット)

        #endregion
        #endregion

        #region CellType

        #region ComboBox_ProtocolName

        #endregion
        #endregion

        #region CellValueChanged

        #region ProtocolName

        /// <summary>
        /// プロトコル名コンボボックスにて編集が完了された直後発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommitProtocolName(object sender, DataGridViewCellEventArgs e)
        {
            // The grid is bound to this table, so rows inserted or removed here show up in
            // dataGridViewProtocol directly.
            DataTable dtProtocol = (DataTable)dataGridViewProtocol.DataSource;
            List<DataRow> drEditedRowList = new List<DataRow>();
            drEditedRowList.Clear();


            // With no current cell there is no edited row to work from, so nothing is changed.
            if (dataGridViewProtocol.CurrentCell == null)
            {
                return;
            }

            // 編集した箇所
            int iEditedRow = dataGridViewProtocol.CurrentCell.RowIndex;
            // The column is kept so the same cell can be made current again after the rows are
            // rebuilt.
            int iEditedCol = dataGridViewProtocol.CurrentCell.ColumnIndex;

            // Select() with no filter returns the table's rows, and this method indexes them by
            // the grid row index. It relies on grid rows and table rows being in the same order.
            DataRow[] drtable = dtProtocol.Select();
            string szProtocolName = drtable[iEditedRow][1].ToString();
            // An empty protocol name means nothing was chosen, so the rows are left as they are.
            if ("" == szProtocolName)
            {
                return; 
            }

            // プロトコル名がライブラリに存在しない場合
            if (m_ProtocolNameListForLibrary.Find(delegate(string protocolData) { return protocolData == szProtocolName; }) == null)
            {
                // ツリービュー再作成
                CreateTreeView();

                // エラーリストの更新
                int iResult = 0;
                // The name is not a library protocol, so the rows stay as typed. Only the tree
                // view and the error list for this row's No. are refreshed; a No. that does not
                // parse as an int is passed as -1.
                if (!int.TryParse(dataGridViewProtocol[0, iEditedRow].Value.ToString(), out iResult))
                {
                    iResult = -1;
                }
                UpdateErrListAfterEdit(iResult, iEditedRow);
                return;
            }

            // ライブラリから編集したプロトコル情報を取得する。
            List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> stParamExProtocolList = GetLibraryData(true);

            // 編集したプロトコルの行を作成する
            drEditedRowList = CreateRows(dtProtocol, stParamExProtocolList, szProtocolName);

            // 編集前のIndex
            int iSearchOldIndex = GetRowLines(iEditedRow, 0);
            // The first generated row would carry the library's protocol number. It is overwritten
            // with the No. the edited row already had, so the protocol keeps its place in the
            // numbering.
            drEditedRowList[0][0] = drtable[iEditedRow][0];

            // データグリッド変更イベント削除
            dataGridViewProtocol.CurrentCellChanged -= new EventHandler(this.OnProtocolCurrentCellChanged);

            // 変更した行を挿入
            for (int iInsert = 0; drEditedRowList.Count() > iInsert; iInsert++)
            {
                // The new rows go in at the edited row's position, ahead of the old ones. For
                // example, if the old protocol used rows 5–7 and the library protocol gives 4
                // rows, the new rows take 5–8 and the old rows move to 9–11.
                dtProtocol.Rows.InsertAt(drEditedRowList[iInsert], iEditedRow + iInsert);
            }

            // 編集前の行を削除
            for (int iDel = 0; iSearchOldIndex > iDel; iDel++)
            {
                // Each removal takes the row just after the inserted block. Repeating this as many
                // times as the old protocol had rows (3 in the example) deletes rows 9–11 one
                // after another.
                dtProtocol.Rows.RemoveAt(iEditedRow + drEditedRowList.Count());
            }

            // セルオプション設定
            SetCellOptionForProtocol(iEditedRow, false, 0);

            // データグリッド変更イベント設定
            dataGridViewProtocol.CurrentCellChanged += new EventHandler(this.OnProtocolCurrentCellChanged);
            // The handler is attached again before this assignment, so making the cell current
            // here goes through OnProtocolCurrentCellChanged as usual.
            dataGridViewProtocol.CurrentCell = dataGridViewProtocol[iEditedCol, iEditedRow];

            // 編集完了後処理
            int iProtocolNum = 0;
            int iPacketNum = 0;
            int iDataAreaUseRate = 0;
            // If the grid totals cannot be read, the method returns before refreshing the tree
            // view, the error list and the totals.
            if (!GetProtocolDataForGrid(ref iProtocolNum, ref iPacketNum, ref iDataAreaUseRate))
            {
                return;
            }

            // データをツリービューに登録
            CreateTreeView();

            // エラーリストの更新
            int iNewRow = 0;
            if (!int.TryParse(dataGridViewProtocol[0, iEditedRow].Value.ToString(), out iNewRow))
            {
                iNewRow = -1;
            }
            UpdateErrListAfterEdit(iNewRow, iEditedRow);
            UpdateTotalPacketNum(iPacketNum);
            UpdateTotalDataAreaUseRate(iDataAreaUseRate);
        }

        /// <summary>
        /// 編集完了時プロトコル情報を作成する
        /// </summary>
        /// <param name="dtProtocolWork">編集データ用dtProtocol</param>
        /// <param name="stParamExProtocolList">ライブラリ情報</param>
        /// <param name="szProtocolName">プロトコル名</param>
        /// <returns>プロトコル情報</returns>
        private List<DataRow> CreateRows(DataTable dtProtocolWork, List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> stParamExProtocolList, string szProtocolName)
        {
            // Rows are created with NewRow on the caller's table but not added to it; the caller
            // decides where they are inserted.
            List<DataRow> listRow = new List<DataRow>();
            listRow.Clear();
            bool bFind = false;

            // An empty szProtocolName turns every protocol in the list into rows. A non-empty name
            // turns only the first protocol with that exact name into rows.
            for (int i = 0; stParamExProtocolList.Count > i; i++)
            {
                // プロトコル名が指定されていた時に
                // プロトコル名が編集した箇所同士ではないならスキップ  
                if ("" != szProtocolName)
                {
                    if (bFind)
                    {
                        // The protocol matched on the previous pass has already been turned into
                        // rows, so the loop stops and later protocols with the same name are
                        // ignored.
                        break;
                    }
                    else if (stParamExProtocolList[i].szProtocolName != szProtocolName)
                    {
                        continue;
                    }

                    // 見つかったらフラグを見つかったとする。
                    bFind = true;
                }

                // This row holds the protocol-level columns 0–6 and 13. It becomes the row of the
                // protocol's first element, send or receive, because it is only added to listRow
                // inside the element loops. A protocol with no elements at all produces no row.
                DataRow dataRow = dtProtocolWork.NewRow();
                dataRow[0] = stParamExProtocolList[i].wProtocolNo;             // No.
                dataRow[1] = stParamExProtocolList[i].szProtocolName;          // プロトコル名
                dataRow[2] = stParamExProtocolList[i].byteTrigger;             // トリガ
                // Only trigger value 1 keeps an interval. Any other trigger leaves column 3 empty,
                // which matches what CommitTrigger writes.
                if (1 == stParamExProtocolList[i].byteTrigger)
                {
                    // 周期要求
                    dataRow[3] = stParamExProtocolList[i].wInterval;
                }
                else
                {
                    // ネゴシエーション or 接続維持
                    dataRow[3] = "";
                }
                dataRow[4] = stParamExProtocolList[i].byteCommunicationType;   // 通信方式
                dataRow[5] = CreateReceiveComparisonResultColString(stParamExProtocolList[i].stReceiveComparisonResult); // 受信比較結果(列)
                dataRow[6] = StringResource.Instance.GetString(
                          GXW3StringID.STR_PRM_COM_SIM_DEV_COMM_PROTOCOL_POSITTION_BODY);  // 定義位置(本体)
                // ソースより追加項目に設定
                {
                    // The connection values from the protocol are kept as an object in hidden
                    // column 13 of the protocol's first row.
                    ConnectionSetting item = new ConnectionSetting();
                    item.m_bSettingFlg = true;
                    item.m_wTimeout = stParamExProtocolList[i].wTimeout;
                    item.m_wRetryTimes = stParamExProtocolList[i].wRetryTimes;
                    item.m_wMonitoringTimeAtError = stParamExProtocolList[i].wMonitoringTimeAtError;
                    item.m_bClearReceiveBuffer = stParamExProtocolList[i].bClearReceiveBuffer;
                    item.m_wSendRetryInterval = stParamExProtocolList[i].wSendRetryInterval;
                    item.m_wSendWaitTime = stParamExProtocolList[i].wSendWaitTime;
                    item.m_wSendTimeout = stParamExProtocolList[i].wSendTimeout;

                    dataRow[13] = item;
                }

                // 送信パケットを表示する
                if (stParamExProtocolList[i].stSendPacket.stElementArray != null)
                {
                    for (int j = 0; stParamExProtocolList[i].stSendPacket.stElementArray.Count > j; j++)
                    {
                        // After the first element, dataRow is null. Each later element gets a
                        // fresh row with columns 0–6 blank and a new ConnectionSetting, so only
                        // the first row of a protocol looks like a protocol header to
                        // GetProtocolNoList.
                        if (null == dataRow)
                        {
                            dataRow = dtProtocolWork.NewRow();
                            dataRow[0] = "";
                            dataRow[1] = "";
                            dataRow[2] = "";
                            dataRow[3] = "";
                            dataRow[4] = "";
                            dataRow[5] = "";
                            dataRow[6] = "";
                            dataRow[13] = new ConnectionSetting();
                        }

                        // 送信パケット
                        if (0 == j)
                        {
                            // The first element row of the send packet carries the category label,
                            // the packet name and a packet-type object flagged as send. Later
                            // element rows get blanks and an unflagged object.
                            dataRow[7] = StringResource.Instance.GetString(
                                GXW3StringID.STR_PRM_COM_SIM_DEV_COMM_PACKET_LIST_SEND_HEADER);    // 区分
                            dataRow[8] = stParamExProtocolList[i].stSendPacket.szPacketName;            // パケット名
                            ExternalDeviceCommPacketType item = new ExternalDeviceCommPacketType();
                            item.bFlg = true;
                            item.bytePacketType = (byte)ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_SEND;
                            dataRow[15] = item;
                        }
                        else
                        {
                            dataRow[7] = "";
                            dataRow[8] = "";
                            dataRow[15] = new ExternalDeviceCommPacketType();
                        }

                        // Element numbers count from 1 within the packet: the third element shows
                        // 3.
                        dataRow[9] = j + 1;                                    // No.
                        dataRow[10] = TableSearchName(stParamExProtocolList[i].stSendPacket.stElementArray[j].byteFrameType,
                                                        stParamExProtocolList[i].stSendPacket.stElementArray[j].byteDataArray);   // 種別
                        dataRow[11] = stParamExProtocolList[i].stSendPacket.stElementArray[j].szElementName;                                   // 要素名
                        // The value text in column 12 is built only when the element has at least
                        // one data byte; otherwise the cell is an empty string.
                        if (1 <= stParamExProtocolList[i].stSendPacket.stElementArray[j].byteDataArray.Count())
                        {
                            dataRow[12] = CreateElementString(stParamExProtocolList[i].stSendPacket.stElementArray[j], ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_SEND);
                        }
                        else
                        {
                            dataRow[12] = "";
                        }

                        // 送信パケット行情報設定
                        ExternalDeviceCommPacketElement item1 = new ExternalDeviceCommPacketElement();	// 送信要素情報クラス作成
                        // The element's bytes are added one by one to the list of a new
                        // ExternalDeviceCommPacketElement, which is stored in hidden column 14.
                        for (int x = 0; stParamExProtocolList[i].stSendPacket.stElementArray[j].byteDataArray.Count() > x; x++)
                        {
                            item1.byteDataArray.Add(stParamExProtocolList[i].stSendPacket.stElementArray[j].byteDataArray[x]);	// 要素情報追加
                        }
                        item1.byteFrameType = stParamExProtocolList[i].stSendPacket.stElementArray[j].byteFrameType;
                        item1.szElementName = stParamExProtocolList[i].stSendPacket.stElementArray[j].szElementName;

                        dataRow[14] = item1; // 送信要素設定

                        listRow.Add(dataRow);

                        // Clearing dataRow makes the next element, or the first receive element,
                        // start a continuation row.
                        dataRow = null;
                    }
                }

                // 受信パケットを表示する

                if (stParamExProtocolList[i].stReceivePacketArray != null)
                {
                    // Each receive packet gives one row per element. For example, a send packet
                    // with 2 elements and one receive packet with 3 elements produce 5 rows, and
                    // only the first has protocol columns.
                    for (int j = 0; stParamExProtocolList[i].stReceivePacketArray.Count > j; j++)
                    {
                        for (int k = 0; stParamExProtocolList[i].stReceivePacketArray[j].stElementArray.Count > k; k++)
                        {
                            if (null == dataRow)
                            {
                                dataRow = dtProtocolWork.NewRow();
                                dataRow[0] = "";
                                dataRow[1] = "";
                                dataRow[2] = "";
                                dataRow[3] = "";
                                dataRow[4] = "";
                                dataRow[5] = "";
                                dataRow[6] = "";
                                dataRow[13] = new ConnectionSetting();
                            }

                            // 受信パケット
                            if (0 == k)
                            {
                                // The category label combines a title string, the 1-based receive
                                // packet number and a unit string, so the second receive packet
                                // shows title + "2" + unit.
                                int intTmpi = j + 1;
                                dataRow[7] = StringResource.Instance.GetString(
                                    GXW3StringID.STR_PRM_COM_SIM_DEV_COMM_PROTOCOL_RECVPKT_TITLE)
                                    + intTmpi.ToString()
                                    + StringResource.Instance.GetString(GXW3StringID.STR_PRM_COM_SIM_DEV_COMM_PROTOCOL_RECVPKT_UNIT);	// 区分
                                dataRow[8] = stParamExProtocolList[i].stReceivePacketArray[j].szPacketName;   // パケット名
                                ExternalDeviceCommPacketType itemReceive = new ExternalDeviceCommPacketType();
                                itemReceive.bFlg = true;
                                itemReceive.bytePacketType = (byte)ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_RECEIVE;
                                // Only the first element row of each receive packet has the
                                // flagged receive packet-type object. Later rows get an unflagged
                                // object.
                                dataRow[15] = itemReceive;
                            }
                            else
                            {
                                dataRow[7] = "";
                                dataRow[8] = "";
                                dataRow[15] = new ExternalDeviceCommPacketType();
                            }

                            dataRow[9] = k + 1;                      // No.
                            dataRow[10] = TableSearchName(stParamExProtocolList[i].stReceivePacketArray[j].stElementArray[k].byteFrameType,
                                                    stParamExProtocolList[i].stReceivePacketArray[j].stElementArray[k].byteDataArray);   // 種別
                            dataRow[11] = stParamExProtocolList[i].stReceivePacketArray[j].stElementArray[k].szElementName;                        // 要素名
                            if (1 <= stParamExProtocolList[i].stReceivePacketArray[j].stElementArray[k].byteDataArray.Count())
                            {
                                dataRow[12] = CreateElementString(stParamExProtocolList[i].stReceivePacketArray[j].stElementArray[k], ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_RECEIVE);
                            }
                            else
                            {
                                dataRow[12] = "";
                            }

                            ExternalDeviceCommPacketElement item2 = new ExternalDeviceCommPacketElement();  // パケット格納用
                            for (int x = 0; stParamExProtocolList[i].stReceivePacketArray[j].stElementArray[k].byteDataArray.Count() > x; x++)
                            {
                                item2.byteDataArray.Add(stParamExProtocolList[i].stReceivePacketArray[j].stElementArray[k].byteDataArray[x]);
                            }
                            item2.byteFrameType = stParamExProtocolList[i].stReceivePacketArray[j].stElementArray[k].byteFrameType;
                            item2.szElementName = stParamExProtocolList[i].stReceivePacketArray[j].stElementArray[k].szElementName;

                            dataRow[14] = item2; // 受信要素設定

                            listRow.Add(dataRow);

                            // Reset so the next receive element, or the next packet's first
                            // element, starts a continuation row.
                            dataRow = null;
                        }
                    }
                }
            }

            return listRow;
        }

        /// <summary>
        /// テーブル検索
        /// </summary>
        /// <param name="ucCode">データ</param>
        /// <param name="byteDataArray"></param>
        /// <returns>文字列</returns>
        private string TableSearchName(byte ucCode, List<byte> byteDataArray)
        {
            // The element code is looked up in stdtTableSearch. The first entry with the same code
            // gives the base text, and a suffix may be added for some codes. A code with no entry
            // gives an empty string.
            for (int i = 0; i < stdtTableSearch.Count(); i++)
            {
                if (ucCode == stdtTableSearch[i].ucCode)
                {
                    string sReturn = "";

                    //種別：符号付き2byteWORD固定長部以外の場合
                    if (0x60 == ucCode)
                    {
                        // For code 0x60 the first two data bytes are read as a big-endian word.
                        // Bytes {0x01, 0x02} give 1*256+2 = 258, which is non-zero and selects the
                        // HENDOCHO string; {0x00, 0x00} gives 0 and selects TIKAKUTYOU. With fewer
                        // than two bytes no suffix is added.
                        if (2 <= byteDataArray.Count())
                        {
                            ushort wData = (ushort)byteDataArray[1];
                            ushort wData2 = (ushort)byteDataArray[0];
                            wData = (ushort)(wData2 * 256 + wData);

                            if (0 == wData)
                            {
                                sReturn = StringResource.Instance.GetString(GXW3StringID.
                                    STR_PRM_COM_SIM_DEV_SHIFT_RESULT_TIKAKUTYOU);
                            }
                            else
                            {
                                sReturn = StringResource.Instance.GetString(GXW3StringID.
                                    STR_PRM_COM_SIM_DEV_RESULT_HENDOCHO);
                            }
                        }
                    }
                    //種別：要素部固定長(文字数 or バイト数)
                    else if (0x51 == ucCode)
                    {
                        Mileria.GXW3.Utility.Managed.SimpleDevComm.
                            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 stParamWork
                            = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59();

                        // For code 0x51 the bytes are loaded into the 0x51/0x59 element structure.
                        // If loading fails, the base text is returned with no suffix. Otherwise
                        // IsElementFixedLength chooses between the HENDOCHO and TIKAKUTYOU
                        // strings.
                        if (stParamWork.SetByteDataList(byteDataArray.ToArray()))
                        {
                            if (true == stParamWork.IsElementFixedLength())
                            {
                                sReturn = StringResource.Instance.GetString(
                                    GXW3StringID.STR_PRM_COM_SIM_DEV_RESULT_HENDOCHO);
                            }
                            else
                            {
                                sReturn = StringResource.Instance.GetString(
                                    GXW3StringID.STR_PRM_COM_SIM_DEV_SHIFT_RESULT_TIKAKUTYOU);
                            }
                        }
                    }
                    // 種別：要素部固定長(文字数+バイト数)
                    else if (0x59 == ucCode)
                    {
                        // Code 0x59 always gets the TIKAKUTYOU suffix, whatever its data bytes
                        // are.
                        sReturn = StringResource.Instance.GetString(GXW3StringID.STR_PRM_COM_SIM_DEV_SHIFT_RESULT_TIKAKUTYOU);
                    }
                    // Codes other than 0x60, 0x51 and 0x59 return only the table text, because
                    // sReturn stays empty.
                    return stdtTableSearch[i].szString + sReturn;
                }
            }

            return "";
        }
        #endregion
        #region Trigger

        /// <summary>
        /// トリガコンボボックスにて編集が完了された直後発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommitTrigger(object sender, DataGridViewCellEventArgs e)
        {
            // The sender is cast to DataGridView and its bound table is read, so this handler only
            // works on a grid bound to a DataTable.
            DataGridView dgv = (DataGridView)sender;

            // 編集した箇所
            if (dgv.CurrentCell == null)
            {
                return;
            }
            int iEditedRow = dgv.CurrentCell.RowIndex;

            // 行データを取り直す
            DataTable dtProtocol = (DataTable)dgv.DataSource;
            DataRow[] drtable = dtProtocol.Select();
            // The trigger cell is read as a string. If it does not parse as a ushort, it is
            // treated as trigger 0.
            string szNum = (string)drtable[iEditedRow][2];

            ushort ucTrigger = 0;
            if (!ushort.TryParse(szNum, out ucTrigger))
            {
                ucTrigger = 0;
            }

            // Column 13 holds the row's ConnectionSetting. The null check below lets the interval
            // column be updated even when no setting object is found.
            ConnectionSetting testItem = (ConnectionSetting)drtable[iEditedRow][13];

            // 種別で間隔時間設定に初期値を入れるかどうか変えるガード
            if (0 == ucTrigger)
            {
                // トリガがネゴシエーションの場合、間隔を設定できなくする
                drtable[iEditedRow][3] = "";
                if (testItem != null)
                {
                    testItem.m_wMonitoringTimeAtError = 0;
                }
            }
            else
            {
                // トリガが周期要求に変更された場合に、間隔の初期値を設定する
                drtable[iEditedRow][3] = (1 == ucTrigger) ? (object)DATA_GRID_VIEW_PROTOCOL_COL_INTERVAL_DEFAULT : "";
                if (testItem != null)
                {
                    // Any non-zero trigger gets a monitoring time at error of 30, and only
                    // trigger 1 gets the default interval. This is the same 30 that ExecuteAddProtocol sets.
                    testItem.m_wMonitoringTimeAtError = 30;
                }
            }

            // セルオプション設定
            SetCellOptionForProtocol(iEditedRow, false, 0);

            // エラーリストの更新
            int iNewRow = 0;
            // The error list is refreshed for this row's protocol No. A blank or non-numeric No.
            // is passed as -1.
            if (!int.TryParse(drtable[iEditedRow][0].ToString(), out iNewRow))
            {
                iNewRow = -1;
            }
            UpdateErrListAfterEdit(iNewRow, iEditedRow);
        }

        #endregion
        #endregion

        #endregion


        #region プロトコル情報操作

        #region プロトコル情報生成

        /// <summary>
        /// プロトコル情報データテーブルを生成する
        /// </summary>
        /// <returns>プロトコル情報データテーブル</returns>
        private DataTable CreateDataTable()
        {
            // Columns 0–12 are text columns whose headers come from the string table. Their order
            // is the index order that CreateRows, the Commit handlers and ExecuteAddProtocol use.
            DataTable dtProtocol = new DataTable();
            dtProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.STR_PRM_COM_SIM_DEV_COMM_PROTOCOL_NUMBER));        // '0'
            dtProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.STR_PRM_COM_SIM_DEV_COMM_PROTOCOL_NAME));          // '1'
            dtProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.STR_PRM_COM_SIM_DEV_COMM_PROTOCOL_REQUEST));      // '2'
            dtProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.STR_PRM_COM_SIM_DEV_COMM_PROTOCOL_INterval));      // '3'
            dtProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.STR_PRM_COM_SIM_DEV_COMM_PROTOCOL_COMMUNTYPE));    // '4'
            dtProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.STR_PRM_COM_SIM_DEV_COMM_PROTOCOL_RESULT));        // '5'
            dtProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.STR_PRM_COM_SIM_DEV_COMM_PROTOCOL_POSITTION));    // '6'
            dtProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.STR_PRM_COM_SIM_DEV_COMM_PACKET_LIST_HEADER));    // '7'
            dtProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.STR_PRM_COM_SIM_DEV_COMM_PACKET_NAME));           // '8'
            dtProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.STR_PRM_COM_SIM_DEV_COMM_PACKET_ELEMNUM));        // '9'
            dtProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.STR_PRM_COM_SIM_DEV_COMM_PACKET_TYPE));            // '10'
            dtProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.STR_PRM_COM_SIM_DEV_COMM_PACKET_ELEMNAME));       // '11'
            dtProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.STR_PRM_COM_SIM_DEV_COMM_PACKET_ELEMVALUE));       // '12'

            // Columns 13–15 are typed object columns that hold the connection setting, the element
            // bytes and the packet-type marker for each row.
            dtProtocol.Columns.Add("ConnectionSetting", typeof(ConnectionSetting));                 // '13'
            dtProtocol.Columns.Add("ExternalDeviceCommPacketElement", typeof(ExternalDeviceCommPacketElement)); // '14'
            dtProtocol.Columns.Add("ExternalDeviceCommPacketType", typeof(ExternalDeviceCommPacketType));     // '15'

            List<DataRow> rowData;
            // Protocols already in m_ParamProtocolList are shown as they are, with their own
            // numbers.
            if (0 < m_ParamProtocolList.Count)
            {
                rowData = CreateRows(dtProtocol, m_ParamProtocolList, "");
            }
            else
            {
                // ライブラリからデータを取得!!
                List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> stParamExProtocolList = GetLibraryData(false);
                // When there are no protocols, the library protocols are loaded and renumbered
                // 1..n in list order: a list of three gets Nos. 1, 2 and 3.
                for (int j = 0; stParamExProtocolList.Count > j; j++)
                {
                    stParamExProtocolList[j].wProtocolNo = (ushort)(j + 1);
                }
                rowData = CreateRows(dtProtocol, stParamExProtocolList, "");
            }
            int iCount = rowData.Count(); 
            for (int i = 0; iCount > i; i++)
            {
                // Rows are added in the order CreateRows produced them, so each protocol's rows
                // stay together.
                dtProtocol.Rows.Add(rowData[i]);
            }
            
            return dtProtocol;
        }
        #endregion

        #region DataTable操作

        #region プロトコル情報
        #region 追加
        /// <summary>
        /// プロトコル情報を新規追加する
        /// </summary>
        /// <returns>追加に成功したか</returns>
        private bool ExecuteAddProtocol()
        {
            DataTable dtProtocol = (DataTable)dataGridViewProtocol.DataSource;
            DataRow dataRow = dtProtocol.NewRow();

            // 未使用プロトコル番号を取得し、表示位置を決定する
            int iProtocolNo = 0;
            int iRowIndex = -1;
            // The method stops without changing the table if the maximum protocol count is reached
            // or no position is found.
            if (!GetNewProtocolNoAndRowIndex(ref iProtocolNo, ref iRowIndex))
            {
                        return false;
            }

            dtProtocol.Select();

            // The default name is a string-table prefix followed by the new protocol number.
            string szProtocolName = StringResource.Instance.GetString(
                GXW3StringID.STR_PRM_COM_SIM_DEV_COMM_PROTOCOL_INPUT_PROTOCOL) + iProtocolNo.ToString();

            ConnectionSetting testItem;

            // 追加するプロトコル名が既にライブラリに登録されているプロトコル名と重複する場合
            // プロトコル名を空白にする
            if (m_ProtocolNameListForLibrary != null)
            {
                for (int i = 0; m_ProtocolNameListForLibrary.Count() > i; i++)
                {
                    if (szProtocolName == m_ProtocolNameListForLibrary[i])
                    {
                        // If the default name matches a library protocol name, it is replaced by a
                        // single space so the new row does not match that library entry.
                        szProtocolName = " ";
                        break;
                    }
                }
            }

            // データ設定
            dataRow[0] = iProtocolNo;   // No. 
            dataRow[1] = szProtocolName;// プロトコル名 
            // A new protocol starts with trigger 1 and interval 100. Under the check in CreateRows
            // and CommitTrigger, trigger 1 is the only trigger value that keeps an interval.
            dataRow[2] = 1;                                     // トリガ 
            dataRow[3] = 100;        // 間隔
            dataRow[4] = 2;			// 通信方式「トリガ・半二重通信」
            dataRow[5] = "";    // 受信比較結果
            dataRow[6] = StringResource.Instance.GetString(
                GXW3StringID.STR_PRM_COM_SIM_DEV_COMM_PROTOCOL_POSITTION_BODY);	// 定義位置(本体)
            dataRow[7] = StringResource.Instance.GetString(
                GXW3StringID.STR_PRM_COM_SIM_DEV_COMM_PACKET_LIST_SEND_HEADER);	// 区分
            dataRow[8] = StringResource.Instance.GetString(
                GXW3StringID.STR_PRM_COM_SIM_DEV_COMM_PROTOCOL_INPUT_PACKET);	// パケット名
            dataRow[9] = "1";   // No.
            dataRow[10] = StringResource.Instance.GetString(
                GXW3StringID.STR_PRM_COM_SIM_DEV_COMM_ELEMENT_TYPE_DEFAULT);	// 種別
            dataRow[11] = "";   // 要素名
            dataRow[12] = "";   // 要素値

            // ソースより追加項目に設定
            testItem = new ConnectionSetting();
            // These defaults give the new protocol its connection settings: timeout 1000, 3
            // retries, monitoring time at error 30, and the receive buffer cleared.
            testItem.m_bSettingFlg = true;
            testItem.m_wTimeout = 1000;
            testItem.m_wRetryTimes = 3;
            testItem.m_wMonitoringTimeAtError = 30;
            testItem.m_bClearReceiveBuffer = true;
            dataRow[13] = testItem;

            ExternalDeviceCommPacketElement item2 = new ExternalDeviceCommPacketElement();

            dataRow[14] = item2;

            ExternalDeviceCommPacketType item = new ExternalDeviceCommPacketType();
            item.bFlg = true;
            // The new row is both the protocol's first row and its send packet's first element
            // row, so its packet-type object is flagged as send.
            item.bytePacketType = (byte)ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_SEND;	// 送信
            dataRow[15] = item;
            // データ設定 終了 送信側
            dtProtocol.Rows.InsertAt(dataRow, iRowIndex);
            // The element value cell starts grayed, and the element name cell gets a regular font
            // based on the grid's default font.
            dataGridViewProtocol.Rows[iRowIndex].Cells[12].Style.BackColor = System.Drawing.Color.Gray;
            dataGridViewProtocol.Rows[iRowIndex].Cells[11].Style.Font =  new Font(this.dataGridViewProtocol.DefaultCellStyle.Font, FontStyle.Regular);

            // 受信パケットを追加する
            ExecuteAddReceivePacketRow(iRowIndex + 1, iRowIndex);

            // プロトコルNoを振りなおす
            UpdatePacketNo(iRowIndex);

            // パケット行からプロトコル部分を正しく描画する
            dataGridViewProtocol[1, iRowIndex] = new DataGridViewComboBoxCellProtocolNameEx();
            DataGridViewComboBoxCellProtocolNameEx protocolNameCell = (DataGridViewComboBoxCellProtocolNameEx)dataGridViewProtocol[1, iRowIndex];
            SetProtocolNameComboCell(ref protocolNameCell);

            // セルオプション設定
            SetCellOptionForProtocol(iRowIndex, false, 0);

            // 新規プロトコルの項目へフォーカスを移動する
            dataGridViewProtocol.CurrentCell = dataGridViewProtocol[0, iRowIndex];
            // The new protocol's No. cell becomes current and the grid takes focus, so the user
            // sees the inserted protocol.
            dataGridViewProtocol.Focus();

            int iProtocolNum = 0;
            int iPacketNum = 0;
            int iDataAreaUseRate = 0;
            // The totals come from the grid. If they cannot be read, false is returned after the
            // rows have already been inserted.
            if (!GetProtocolDataForGrid(ref iProtocolNum, ref iPacketNum, ref iDataAreaUseRate))
            {
                return false;
            }

            // 画面表示内容更新
            UpdateTotalProtocolNum(iProtocolNum);
            UpdateTotalPacketNum(iPacketNum);

            // ツリービューを更新する
            CreateTreeView();

            // エラーリスト更新処理
            UpdateErrListAfterEdit(iProtocolNo, iRowIndex);

            return true;
        }

        /// <summary>
        /// 新規プロトコル情報を追加する時のプロトコル番号と表示位置を求める
        /// </summary>
        /// <param name="iProtocolNo">追加プロトコル番号</param>
        /// <param name="iRowIndex">新規プロトコルの表示行Index</param>
        /// <returns>プロトコル情報作成が出来るか(false:最大数オーバー)</returns>
        private bool GetNewProtocolNoAndRowIndex(ref int iProtocolNo, ref int iRowIndex)
        {
            // 初期化
            iProtocolNo = 0;
            iRowIndex = -1;

            // The maximum depends on m_iResourceSetting. When the count of protocols already
            // present has reached it, no number is given out.
            int iMaxNum = m_Function.GetMaxProtocolNum(m_iResourceSetting);
            List<ST_PROTOCOL_NO_ROW_NO> protocolNoList = GetProtocolNoList();

            // 最大値を超えられないガード
            if (iMaxNum <= protocolNoList.Count())
            {
                return false;
            }

            if (0 == protocolNoList.Count())
            {
                // With an empty grid, the first protocol is No. 1 at row 0.
                iRowIndex = 0;
                iProtocolNo = 1;
            }
            else if (iMaxNum > protocolNoList[protocolNoList.Count() - 1].iProtocolNo)
            {
                // If the highest number (the last list entry, in row order) is below the maximum,
                // the new protocol goes after all rows with that number + 1. For example, Nos. 1,
                // 2, 4 with a maximum of 10 give No. 5 at the end of the table.
                DataTable dtProtocol = (DataTable)dataGridViewProtocol.DataSource;
                iRowIndex = dtProtocol.Rows.Count;
                iProtocolNo = protocolNoList[protocolNoList.Count() - 1].iProtocolNo + 1;
            }
            else
            {
                // 欠番の中で最小値を探す
                for (int i = 0; protocolNoList.Count() > i; i++)
                {
                    // When the last number has reached the maximum, the first gap is filled. With
                    // a maximum of 4 and Nos. 1, 2, 4, the check fails at i=0 and i=1 and passes
                    // at i=2 (3 < 4). That gives No. 3, inserted at the row where No. 4 starts,
                    // just before it.
                    if ((i + 1) < protocolNoList[i].iProtocolNo)
                    {
                        if (0 == i)
                        {
                            iRowIndex = 0;
                        }
                        else
                        {
                            iRowIndex = protocolNoList[i].iRow;
                        }
                        iProtocolNo = i + 1;
                        break;
                    }
                }
            }

            // なぜか見つからなかったら ERROR
            if (-1 == iRowIndex)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 現在のプロトコル番号を求める
        /// </summary>
        /// <returns>プロトコル番号と行番号のリスト</returns>
        private List<ST_PROTOCOL_NO_ROW_NO> GetProtocolNoList()
        {
            List<ST_PROTOCOL_NO_ROW_NO> protocolNoList = new List<ST_PROTOCOL_NO_ROW_NO>();

            DataTable dtProtocol = (DataTable)dataGridViewProtocol.DataSource;
            for (int i = 0; dtProtocol.Rows.Count > i; i++)
            {
                // Only a protocol's first row has a non-empty No. Continuation rows have "" in
                // column 0, so each protocol appears once, with the row index where it starts.
                string szProtocolNo = dtProtocol.Rows[i][0].ToString();
                if ("" != szProtocolNo)
                {
                    ST_PROTOCOL_NO_ROW_NO buf;
                    buf.iRow = i;
                    if (!int.TryParse(szProtocolNo, out buf.iProtocolNo))
                    {
                        // A No. that is not empty but does not parse as an int is counted as
                        // protocol 1.
                        buf.iProtocolNo = 1;
                    }

                    protocolNoList.Add(buf);
                }
            }

            return protocolNoList;
        }
        #endregion
        #endregion
        #endregion
        #endregion

    }
}
