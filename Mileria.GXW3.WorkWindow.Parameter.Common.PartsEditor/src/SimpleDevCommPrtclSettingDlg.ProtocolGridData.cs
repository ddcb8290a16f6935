/*
 * Converts the protocol grid into a list of ST_PARAM_SIM_DEV_COMM_PROTOCOL structures, counts its
 * rows, and builds, copies, pastes and deletes the rows that make up one protocol. Each protocol
 * is a run of rows whose first row has text in column 0. A row whose column 15 object has bFlg set
 * starts a send or receive packet, and the rows after it add elements to the latest packet.
 * CreateGridView must set up the sixteen columns and bind the DataTable first, because every other
 * method casts the grid's DataSource to a DataTable and reads columns by index. Hidden columns 13
 * to 15 hold ConnectionSetting, ExternalDeviceCommPacketElement and ExternalDeviceCommPacketType
 * objects. Copy and paste pass through m_CopyData.CopyRows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

using C1.Win.C1FlexGrid;

using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.SimpleDevComm;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class SimpleDevCommPrtclSettingDlg : Form
    {
        /// <summary>
        /// パラメータ構造体生成  プロトコル情報
        /// </summary>
        /// <param name="stParamExProtocolListNew"></param>
        private void CreateProtocolParameter(ref List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> stParamExProtocolListNew)
        {
            // Select() with no filter returns the table's current rows in table order and leaves
            // out rows marked deleted. The output list is cleared first, so it ends up holding
            // only what the grid holds now.
            DataRow[] drArray = ((DataTable)dataGridViewProtocol.DataSource).Select();
            stParamExProtocolListNew.Clear();

            // An empty table leaves the output list empty instead of adding one default protocol
            // at the end.
            if (drArray.Count() == 0)
            {
                return;
            }

            // stParamProtocol collects the protocol now being read, and wProtocolNo 0 means none
            // has started yet. flg picks where continuation rows go: true sends them to the send
            // packet, false to the last receive packet.
            ST_PARAM_SIM_DEV_COMM_PROTOCOL stParamProtocol = new ST_PARAM_SIM_DEV_COMM_PROTOCOL();
            stParamProtocol.wProtocolNo = 0;
            bool flg = true;
            for (int index = 0; index < drArray.Length; index++)
            {
                // Column 0 has text only on a protocol's first row. The rows after it leave it
                // empty and add only packets or elements to the same protocol.
                string s = (string)drArray[index][0];
                ushort value = 0;
                if (s != "")
                {
                    // A new header row closes the previous protocol, which is added before a fresh
                    // struct starts. For example, with rows "1", "", "", "2", the struct built
                    // from rows 0 to 2 is added when row 3 is read.
                    if (stParamProtocol.wProtocolNo != 0)
                    {
                        stParamExProtocolListNew.Add(stParamProtocol);

                        stParamProtocol = new ST_PARAM_SIM_DEV_COMM_PROTOCOL();

                        // Each new protocol starts in send mode, so its continuation rows go to
                        // the send packet until a receive packet begins.
                        flg = true;
                    }

                    // プロトコルＮＯ
                    if (ushort.TryParse(s, out value) == false)
                    {
                        value = 0;
                    }

                    stParamProtocol.wProtocolNo = value;

                    //プロトコル名
                    stParamProtocol.szProtocolName = (string)drArray[index][1];

                    //トリガ						
                    s = (string)drArray[index][2];
                    value = 0;
                    if (ushort.TryParse(s, out value) == false)
                    {
                        value = 0;
                    }
                    // The cast keeps only the low byte, so "300" would become 44. The trigger
                    // combo box supplies the codes "0" and "1".
                    stParamProtocol.byteTrigger = (byte)value;

                    //送信間隔
                    value = 0;
                    // The interval in column 3 is read only when the trigger is 1. Any other
                    // trigger stores 0, whatever the cell holds.
                    if (1 == stParamProtocol.byteTrigger)
                    {
                        //送信間隔
                        s = (string)drArray[index][3];
                        if (ushort.TryParse(s, out value) == false)
                        {
                            value = 0;
                        }
                    }
                    stParamProtocol.wInterval = value;


                    //通信方式
                    s = (string)drArray[index][4];
                    value = 0;
                    if (ushort.TryParse(s, out value) == false)
                    {
                        value = 0;
                    }
                    // This uses the same parse and byte cast as the trigger. The communication
                    // type combo box offers the codes "0" and "2".
                    stParamProtocol.byteCommunicationType = (byte)value;


                    //通信方式設定を設定する
                    //受信データ有無判定デバイス
                    stParamProtocol.stReceiveComparisonResult.dwDevNo = 0;	//PLC関連Noを指定 
                    // All four device fields are zeroed first. An empty column 5, or a string that
                    // SetDeviceString rejects, therefore leaves the whole device as zeros.
                    stParamProtocol.stReceiveComparisonResult.dwExtNo = 0;      //自システム
                    stParamProtocol.stReceiveComparisonResult.ucDevCode = 0;
                    stParamProtocol.stReceiveComparisonResult.ucExtCode = 0;

                    s = (string)drArray[index][5];
                    if (s != "")
                    {
                        STDEVICECODE_SB dev = new STDEVICECODE_SB();
                        // The parsed device fields are copied into the protocol only when
                        // SetDeviceString returns true.
                        if (m_Function.SetDeviceString(s, ref dev) == true)
                        {
                            stParamProtocol.stReceiveComparisonResult.dwDevNo = dev.dwDevNo;
                            stParamProtocol.stReceiveComparisonResult.dwExtNo = dev.dwExtNo;
                            stParamProtocol.stReceiveComparisonResult.ucDevCode = dev.ucDevCode;
                            stParamProtocol.stReceiveComparisonResult.ucExtCode = dev.ucExtCode;
                        }
                    }

                    //communicate set
                    ConnectionSetting connectionSetting = (ConnectionSetting)drArray[index][13];

                    // The timeouts, retries and buffer setting come from the ConnectionSetting
                    // object in hidden column 13 of the protocol's header row.
                    stParamProtocol.wTimeout = connectionSetting.m_wTimeout;
                    stParamProtocol.wRetryTimes = connectionSetting.m_wRetryTimes;
                    // As with the interval, the monitoring time at error is kept only for trigger
                    // 1 and is stored as 0 for any other trigger.
                    if (1 == stParamProtocol.byteTrigger)
                    {
                        stParamProtocol.wMonitoringTimeAtError = connectionSetting.m_wMonitoringTimeAtError;
                    }
                    else
                    {
                        stParamProtocol.wMonitoringTimeAtError = 0;
                    }
                    stParamProtocol.bClearReceiveBuffer = connectionSetting.m_bClearReceiveBuffer;
                    stParamProtocol.wSendRetryInterval = connectionSetting.m_wSendRetryInterval;
                    stParamProtocol.wSendWaitTime = connectionSetting.m_wSendWaitTime;
                    stParamProtocol.wSendTimeout = connectionSetting.m_wSendTimeout;
                }

                // Column 15 is read on every row, header or not. bFlg true marks the start of a
                // packet; bytePacketType 0 is the send packet and any other value is a receive
                // packet.
                ExternalDeviceCommPacketType commPacketType = (ExternalDeviceCommPacketType)drArray[index][15];
                if (true == commPacketType.bFlg)
                {
                    if (commPacketType.bytePacketType == 0)
                    {
                        flg = true;

                        // A protocol holds a single send packet, so this assignment replaces any
                        // send packet set earlier for the same protocol.
                        stParamProtocol.stSendPacket = new ST_PARAM_SIM_DEV_COMM_PACKET();

                        stParamProtocol.stSendPacket.bytePacketType = commPacketType.bytePacketType;
                        //パケット名
                        stParamProtocol.stSendPacket.szPacketName = (string)drArray[index][8];

                        stParamProtocol.stSendPacket.stElementArray = new List<ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT>();

                        // The row that starts a packet also supplies that packet's first element.
                        ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT selement = BuildParamExProtocolListElement(drArray[index]);
                        stParamProtocol.stSendPacket.stElementArray.Add(selement);

                    }
                    else
                    {
                        // Setting flg to false sends the following continuation rows to this
                        // receive packet rather than to the send packet.
                        flg = false;
                        // The receive packet list is created on the protocol's first receive
                        // packet.
                        if (stParamProtocol.stReceivePacketArray == null)
                        {
                            stParamProtocol.stReceivePacketArray = new List<ST_PARAM_SIM_DEV_COMM_PACKET>();
                        }
                        ST_PARAM_SIM_DEV_COMM_PACKET stReceivePacket = new ST_PARAM_SIM_DEV_COMM_PACKET();
                        stReceivePacket.bytePacketType = commPacketType.bytePacketType;
                        //パケット名
                        stReceivePacket.szPacketName = (string)drArray[index][8];
                        stReceivePacket.stElementArray = new List<ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT>();

                        ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT selement
                            = BuildParamExProtocolListElement(drArray[index]);
                        stReceivePacket.stElementArray.Add(selement);
                        stParamProtocol.stReceivePacketArray.Add(stReceivePacket);
                    }
                }
                else
                {

                    // A row with bFlg false continues the current packet. Example: rows typed
                    // send, none, receive, none put rows 0 and 1 in the send packet and rows 2 and
                    // 3 in one receive packet.
                    if (flg == true)
                    {
                        ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT selement = BuildParamExProtocolListElement(drArray[index]);

                        // The element list is created here if the send packet does not have one
                        // yet.
                        if (stParamProtocol.stSendPacket.stElementArray == null)
                        {
                            stParamProtocol.stSendPacket.stElementArray = new List<ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT>();
                        }
                        stParamProtocol.stSendPacket.stElementArray.Add(selement);
                    }
                    else
                    {
                        ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT selement
                            = BuildParamExProtocolListElement(drArray[index]);

                        // In receive mode the element goes to the last receive packet in the list.
                        // If there is no receive packet, the element is not stored anywhere.
                        if (stParamProtocol.stReceivePacketArray != null)
                        {
                            int count = stParamProtocol.stReceivePacketArray.Count();
                            if (count > 0)
                            {
                                stParamProtocol.stReceivePacketArray[count - 1].stElementArray.Add(selement);
                            }
                        }
                    }
                }
            }
            // The last protocol has no later header row to trigger its add, so it is added after
            // the loop.
            stParamExProtocolListNew.Add(stParamProtocol);

        }

        /// <summary>
        /// パラメータ構造体生成  行情報
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT BuildParamExProtocolListElement(DataRow dr)
        {
            // The element name comes from column 11. The frame type and data bytes come from the
            // packet-element object in hidden column 14.
            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT selement
                = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT();
            //データ名称
            selement.szElementName = (string)dr[11];

            ExternalDeviceCommPacketElement epe = (ExternalDeviceCommPacketElement)dr[14];

            // A null column 14 object leaves the frame type and data list at the defaults of a new
            // element.
            if (epe != null)
            {

                selement.byteFrameType = (byte)epe.byteFrameType;

                if (epe.byteDataArray != null)
                {
                    // The bytes are copied into a new List, so the structure does not share its
                    // list object with the grid row.
                    selement.byteDataArray = new List<byte>(epe.byteDataArray);
                }
                else
                {
                    // A null source array gives an empty list, not null, so later readers of
                    // byteDataArray do not meet a null list.
                    selement.byteDataArray = new List<byte>();
                    selement.byteDataArray.Clear();
                }
            }
            return selement;
        }

        /// <summary>
        /// 行数を取得
        /// </summary>
        /// <param name="iProtocolCount">プロトコル数</param>
        /// <param name="iPacketCount">パケット数</param>
        /// <param name="iByteDataCount">バイトデータ数</param>
        /// <returns></returns>
        private bool GetProtocolDataForGrid(ref int iProtocolCount, ref int iPacketCount, ref int iByteDataCount)
        {
            //プロトコル／パケット／バイトデータの行数を取得する
            bool bRet = true;
            // All three counts cover the whole grid. Protocols are rows with text in column 0,
            // packets are rows with text in column 7, and bytes are the total of the column 14
            // arrays.
            int iRowCount = dataGridViewProtocol.RowCount;

            //プロトコル行数を取得
            iProtocolCount = GetRowLinesWithString(0, 0, iRowCount);

            //パケット行数を取得
            iPacketCount = GetRowLinesWithString(0, 7, iRowCount);

            //バイトデータ数を取得
            iByteDataCount = GetByteDataSize(0, iRowCount);

            // The method returns true in every case; the results are passed back through the ref
            // parameters.
            return bRet;
        }

        /// <summary>
        /// 指定行数から文字列がある行数を取得
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="iCol"></param>
        /// <param name="iCount">参照する行数</param>
        /// <returns></returns>
        private int GetRowLinesWithString(int iRow, int iCol, int iCount)
        {
            DataTable dt = (DataTable)dataGridViewProtocol.DataSource;

            int iRowLines = 0;

            // The count stops at the end of the table or after iCount rows, whichever comes first,
            // and an iCount of 0 or less counts nothing. Example: iRow 0, iCol 7, iCount 5 over
            // column 7 values "1", "", "2", "", "" gives 2.
            for (int i = 0; iRow + i < dt.Rows.Count; i++)
            {
                //取得する行数に満たしていること
                if (i > (iCount - 1))
                {
                    break;
                }

                // ToString turns a DBNull cell into "", so a cell with no value counts as empty.
                string s = dt.Rows[iRow + i][iCol].ToString();
                if ("" != s)
                {
                    iRowLines++;
                }
            }

            return iRowLines;
        }

        /// <summary>
        /// 指定行数から送受信列の行数を取得
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="iCount">参照する行数</param>
        /// <returns></returns>
        private int GetByteDataSize(int iRow, int iCount)
        {
            int iByteDataSize = 0;
            DataRow[] drArray = ((DataTable)dataGridViewProtocol.DataSource).Select();

            // This uses the same window rule as GetRowLinesWithString: at most iCount rows from
            // iRow, never past the last current row.
            for (int i = 0; iRow + i < drArray.Length; i++)
            {
                //取得する行数に満たしていること
                if (i > (iCount - 1))
                {
                    break;
                }

                ExternalDeviceCommPacketElement box = (ExternalDeviceCommPacketElement)drArray[i + iRow][14];

                // A null array adds nothing. Three rows holding 2 bytes, null and 5 bytes give a
                // total of 7.
                if (box.byteDataArray != null)
                {
                    iByteDataSize += box.byteDataArray.Count();
                }
            }

            return iByteDataSize;
        }

        /// <summary>
        /// プロトコルの行数を取得
        /// </summary>
        /// <param name="iProtocolRow"></param>
        /// <param name="iProtocolCount"></param>
        /// <param name="iPacketCount"></param>
        /// <param name="iByteDataCount"></param>
        /// <returns></returns>
        private bool GetProtocolDataForProtocol(int iProtocolRow, ref int iProtocolCount, ref int iPacketCount, ref int iByteDataCount)
        {
            //プロトコルの行数を取得する
            bool bRet = true;

            //プロトコルの行数を取得
            int iRowLines = GetRowLines(iProtocolRow, 0);

            //プロトコル行数は１とする
            iProtocolCount = 1;

            //パケットの行数を取得
            iPacketCount = GetRowLinesWithString(iProtocolRow, 7, iRowLines);

            //送受信列の行数を取得
            iByteDataCount = GetByteDataSize(iProtocolRow, iRowLines);

            // Returns true in every case. The packet and byte counts cover only the iRowLines rows
            // that GetRowLines reports from iProtocolRow, so the result describes one protocol
            // when iProtocolRow is its first row.
            return bRet;
        }

        /// <summary>
        /// プロトコルのスタート行数を取得
        /// </summary>
        /// <param name="iRow"></param>
        /// <returns></returns>
        private int GetProtocolNoRowIndex(int iRow)
        {
            DataTable dt = (DataTable)dataGridViewProtocol.DataSource;

            // The loop walks up from iRow toward row 0 and stops at the first row with text in
            // column 0. For column 0 values "1", "", "" and iRow 2, it stops at i = 2 and returns
            // 0. If no row has text, the loop ends with i = iRow + 1 and the method returns -1.
            int i = 0;
            for (i = 0; 0 <= iRow - i; i++)
            {
                // ToString makes a DBNull cell compare equal to "", so such a row counts as a
                // continuation row.
                string s = dt.Rows[iRow - i][0].ToString();
                if ("" != s)
                {
                    //データがあった時点でのカウント
                    break;
                }
            }
            return iRow - i;
        }

        /// <summary>
        /// プロトコル行貼付
        /// </summary>
        /// <param name="iTargetRow"></param>
        /// <param name="iProtocolNo"></param>
        private void PasteRowsForProtocol(int iTargetRow, int iProtocolNo)
        {
            //コピーデータが存在しない場合
            if (null == m_CopyData.CopyRows)
            {
                // If nothing has been copied yet, pasting leaves the grid unchanged.
                return;
            }

            DataTable dt = (DataTable)dataGridViewProtocol.DataSource;
            DataRow[] drArray = dt.Select();

            //コピー元の配列数分作成
            DataRow[] dr = new DataRow[m_CopyData.CopyRows.Count()];

            for (int i = 0; i < m_CopyData.CopyRows.Count(); i++)
            {
                // NewRow gives a row with the table's schema that is not part of the table until
                // InsertAt below.
                dr[i] = dt.NewRow();

                //取得列数分、値を取得
                for (int iCol = 0; iCol < 16; iCol++)
                {
                    // The three object columns get new instances built with the copy constructors.
                    // Each pasted row therefore holds its own object references, and pasting the
                    // same buffer twice gives rows that do not share them.
                    if (13 == iCol)
                    {
                        ConnectionSetting connectionSetting
                            = new ConnectionSetting((ConnectionSetting)m_CopyData.CopyRows[i][13]);

                        dr[i][13] = connectionSetting;
                        continue;
                    }
                    if (14 == iCol)
                    {
                        ExternalDeviceCommPacketElement epe
                            = new ExternalDeviceCommPacketElement((ExternalDeviceCommPacketElement)m_CopyData.CopyRows[i][14]);

                        dr[i][14] = epe;
                        continue;
                    }
                    if (15 == iCol)
                    {
                        ExternalDeviceCommPacketType epe
                            = new ExternalDeviceCommPacketType((ExternalDeviceCommPacketType)m_CopyData.CopyRows[i][15]);

                        dr[i][15] = epe;
                        continue;
                    }

                    // The other columns hold plain values and are assigned directly.
                    dr[i][iCol] = m_CopyData.CopyRows[i][iCol];
                }
            }

            //プロトコルNo更新
            dr[0][0] = iProtocolNo;

            //行挿入する
            for (int i = 0; i < dr.Count(); i++)
            {
                // Inserting at iTargetRow + i keeps the copied order and pushes the existing rows
                // down. Pasting 3 rows at 5 fills rows 5 to 7 and moves the old row 5 to row 8.
                dt.Rows.InsertAt(dr[i], iTargetRow + i);
            }

            //挿入した直後は完全結合判定を行う
            SetCellOptionForProtocol(iTargetRow, false, 0);

            //挿入行のフォーカスを挿入トップの位置に移動する
            dataGridViewProtocol.CurrentCell = dataGridViewProtocol[0, iTargetRow];
        }

        /// <summary>
        /// プロトコル行をコピー
        /// </summary>
        /// <param name="iTargetRow"></param>
        private void CopyRowsForProtocol(int iTargetRow)
        {
            DataTable dt = (DataTable)dataGridViewProtocol.DataSource;

            //コピー対象行数
            int iStartRowIndex = GetProtocolNoRowIndex(iTargetRow);
            // The start row is found by walking upward, so the copy can start from any row of a
            // protocol. The row count comes from GetRowLines for that start row.
            int iCount = GetRowLines(iStartRowIndex, 0);

            //コピー構造体初期化
            m_CopyData.CopyRows = new DataRow[iCount];

            // The rows come from NewRow but are never added to the table. They serve as a detached
            // buffer with the table's column layout for PasteRowsForProtocol.
            for (int i = 0; i < iCount; i++)
            {
                DataRow dr = dt.Rows[iStartRowIndex + i];
                m_CopyData.CopyRows[i] = dt.NewRow();

                for (int iCol = 0; iCol < 16; iCol++)
                {
                    // As in paste, the object columns are rebuilt with copy constructors, so the
                    // buffer holds its own instances and not the references in the grid rows.
                    if (13 == iCol)
                    {
                        ConnectionSetting connectionSetting
                            = new ConnectionSetting((ConnectionSetting)dr[13]);

                        m_CopyData.CopyRows[i][13] = connectionSetting;

                        continue;
                    }

                    if (14 == iCol)
                    {
                        ExternalDeviceCommPacketElement epe
                            = new ExternalDeviceCommPacketElement((ExternalDeviceCommPacketElement)dr[14]);

                        m_CopyData.CopyRows[i][14] = epe;

                        continue;
                    }

                    if (15 == iCol)
                    {
                        ExternalDeviceCommPacketType epe
                            = new ExternalDeviceCommPacketType((ExternalDeviceCommPacketType)dr[15]);

                        m_CopyData.CopyRows[i][15] = epe;

                        continue;
                    }

                    // The value columns are copied straight across.
                    m_CopyData.CopyRows[i][iCol] = dr[iCol];
                }
            }
        }

        /// <summary>
        /// 行削除
        /// </summary>
        /// <param name="iRowIndex"></param>
        private void DeleteRowsForProtocol(int iRowIndex)
        {
            DataTable dt = (DataTable)dataGridViewProtocol.DataSource;

            //削除対象行数の取得
            int iCount = GetRowLines(iRowIndex, 0);

            //削除
            for (int i = (iCount - 1); i >= 0; i--)
            {
                // Deleting from the last row down keeps the indexes of the rows still to be
                // deleted valid, even when Delete removes an added row from the collection at
                // once.
                dt.Rows[iRowIndex + i].Delete();
            }
        }

        /// <summary>
        /// グリッドビューの生成
        /// </summary>
        private void CreateGridView()
        {
            //DataSource = null を実行しないと正しくテーブルがクリアされない
            dataGridViewProtocol.DataSource = null;

            // すべての行とカラムをクリアする
            dataGridViewProtocol.Rows.Clear();
            dataGridViewProtocol.Columns.Clear();

            // プロトコルトリガ
            ST_DATA_TABLE_ITEM[] astDataTableTrigger = new ST_DATA_TABLE_ITEM[]
            {
                              new ST_DATA_TABLE_ITEM {szCode = "0",
                                  szString = StringResource.Instance.GetString(GXW3StringID.ID_85000),},
                                  
                              new ST_DATA_TABLE_ITEM {szCode = "1",
                                  szString = StringResource.Instance.GetString(GXW3StringID.ID_85001),},
            };

            // This two-column lookup table feeds the trigger combo box. The code column gives the
            // stored value and the setting column gives the shown text.
            DataTable dtTrigger = new DataTable();
            dtTrigger.Columns.Add(STRING_CODE);
            dtTrigger.Columns.Add(STRING_SETTING);
            for (int iIndex = 0; iIndex < astDataTableTrigger.Count(); iIndex++)
            {
                DataRow drCOMMAND = dtTrigger.NewRow();
                drCOMMAND[STRING_CODE] = astDataTableTrigger[iIndex].szCode;
                drCOMMAND[STRING_SETTING] = astDataTableTrigger[iIndex].szString;

                dtTrigger.Rows.Add(drCOMMAND);
            }

            DataGridViewComboBoxColumn dataGridBox1 = new DataGridViewComboBoxColumn();
            // The drop-down button appears only on the current cell, so other cells in the column
            // look like plain text.
            dataGridBox1.DisplayStyleForCurrentCellOnly = true;
            dataGridBox1.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
            // This DataPropertyName is later overwritten by the index binding, because the combo
            // box becomes grid column 2.
            dataGridBox1.DataPropertyName = "TRIGGER";
            dataGridBox1.DataSource = dtTrigger;
            dataGridBox1.ValueMember = STRING_CODE;
            dataGridBox1.DisplayMember = STRING_SETTING;

            dataGridBox1.Name = StringResource.Instance.GetString(GXW3StringID.ID_85002);

            // 通信方式設定
            ST_DATA_TABLE_ITEM[] astDataTableItem2 = new ST_DATA_TABLE_ITEM[]
            {
                new ST_DATA_TABLE_ITEM {szCode = "0",
                    szString = StringResource.Instance.GetString(GXW3StringID.ID_85003),},

                new ST_DATA_TABLE_ITEM {szCode = "2",
                    szString = StringResource.Instance.GetString(GXW3StringID.ID_85005),},
                       
            }
            ;

            // This lookup table holds the communication type items, with the codes "0" and "2" and
            // their display strings.
            DataTable dt2 = new DataTable();
            dt2.Columns.Add(STRING_CODE);
            dt2.Columns.Add(STRING_SETTING);

            for (int iIndex = 0; iIndex < astDataTableItem2.Count(); iIndex++)
            {
                DataRow dr = dt2.NewRow();
                dr[STRING_CODE] = astDataTableItem2[iIndex].szCode;
                dr[STRING_SETTING] = astDataTableItem2[iIndex].szString;

                dt2.Rows.Add(dr);
            }

            DataGridViewComboBoxColumn dataGridBox2 = new DataGridViewComboBoxColumn();
            dataGridBox2.DisplayStyleForCurrentCellOnly = true;
            dataGridBox2.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
            // The later index binding replaces this name as well, because this combo box becomes
            // grid column 4.
            dataGridBox2.DataPropertyName = "DropDownButton";
            dataGridBox2.DataSource = dt2;
            dataGridBox2.ValueMember = STRING_CODE;
            dataGridBox2.DisplayMember = STRING_SETTING;

            dataGridBox2.Name = StringResource.Instance.GetString(GXW3StringID.ID_85006);

            // The link column becomes grid column 6, the settings column. Its bound property is
            // also replaced by the index binding.
            DataGridViewLinkColumn dataGridLink = new DataGridViewLinkColumn();

            dataGridLink.DataPropertyName = "Link";
            dataGridLink.Name = StringResource.Instance.GetString(GXW3StringID.ID_85007);

            // テーブルを作成
            DataTable dt = CreateDataTable();

            // With AutoGenerateColumns off, assigning DataSource adds no columns, so the grid
            // keeps exactly the sixteen columns added below.
            dataGridViewProtocol.AutoGenerateColumns = false;

            // 列を追加
            dataGridViewProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.ID_85008), StringResource.Instance.GetString(GXW3StringID.ID_85008));
            // The order of the Add calls fixes the column indexes 0 to 15 that the binding and
            // every method in this class depend on. The two combo boxes sit at 2 and 4, the link
            // at 6, and the object columns at 13 to 15.
            dataGridViewProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.ID_85009), StringResource.Instance.GetString(GXW3StringID.ID_85009));

            dataGridViewProtocol.Columns.Add(dataGridBox1);

            dataGridViewProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.ID_85010), StringResource.Instance.GetString(GXW3StringID.ID_85010));

            dataGridViewProtocol.Columns.Add(dataGridBox2);

            dataGridViewProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.ID_85011), StringResource.Instance.GetString(GXW3StringID.ID_85011));
            dataGridViewProtocol.Columns.Add(dataGridLink);
            dataGridViewProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.ID_85012), StringResource.Instance.GetString(GXW3StringID.ID_85012));
            dataGridViewProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.ID_85013), StringResource.Instance.GetString(GXW3StringID.ID_85013));
            dataGridViewProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.ID_85014), StringResource.Instance.GetString(GXW3StringID.ID_85014));
            dataGridViewProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.ID_85015), StringResource.Instance.GetString(GXW3StringID.ID_85015));
            dataGridViewProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.ID_85016), StringResource.Instance.GetString(GXW3StringID.ID_85016));
            dataGridViewProtocol.Columns.Add(StringResource.Instance.GetString(GXW3StringID.ID_85017), StringResource.Instance.GetString(GXW3StringID.ID_85017));
            dataGridViewProtocol.Columns.Add("COMMUNICATION_SET_INSTANCE", "COMMUNICATION_SET_INSTANCE");
            dataGridViewProtocol.Columns.Add("PACKET_ELEMENT_INSTANCE", "PACKET_ELEMENT_INSTANCE");
            dataGridViewProtocol.Columns.Add("PACKET_TYPE_INSTANCE", "PACKET_TYPE_INSTANCE");

            //列のバインド
            dataGridViewProtocol.Columns[0].DataPropertyName = dt.Columns[0].ColumnName;
            // Binding is by position: grid column n shows DataTable column n, so the column order
            // from CreateDataTable must match the order the columns are added here.
            dataGridViewProtocol.Columns[1].DataPropertyName = dt.Columns[1].ColumnName;
            dataGridViewProtocol.Columns[2].DataPropertyName = dt.Columns[2].ColumnName;
            dataGridViewProtocol.Columns[3].DataPropertyName = dt.Columns[3].ColumnName;
            dataGridViewProtocol.Columns[4].DataPropertyName = dt.Columns[4].ColumnName;
            dataGridViewProtocol.Columns[5].DataPropertyName = dt.Columns[5].ColumnName;
            dataGridViewProtocol.Columns[6].DataPropertyName = dt.Columns[6].ColumnName;
            dataGridViewProtocol.Columns[7].DataPropertyName = dt.Columns[7].ColumnName;
            dataGridViewProtocol.Columns[8].DataPropertyName = dt.Columns[8].ColumnName;
            dataGridViewProtocol.Columns[9].DataPropertyName = dt.Columns[9].ColumnName;
            dataGridViewProtocol.Columns[10].DataPropertyName = dt.Columns[10].ColumnName;
            dataGridViewProtocol.Columns[11].DataPropertyName = dt.Columns[11].ColumnName;
            dataGridViewProtocol.Columns[12].DataPropertyName = dt.Columns[12].ColumnName;
            dataGridViewProtocol.Columns[13].DataPropertyName = dt.Columns[13].ColumnName;
            dataGridViewProtocol.Columns[14].DataPropertyName = dt.Columns[14].ColumnName;
            dataGridViewProtocol.Columns[15].DataPropertyName = dt.Columns[15].ColumnName;

            // DataSource is assigned only after every column has its DataPropertyName, so the grid
            // binds to the prepared columns.
            dataGridViewProtocol.DataSource = dt;

            // The hidden columns hold objects, not text, and are read only from code.
            dataGridViewProtocol.Columns[13].Visible = false;
            dataGridViewProtocol.Columns[14].Visible = false;
            dataGridViewProtocol.Columns[15].Visible = false;

            // カラムのプロパティを設定
            // プロトコルNo
            dataGridViewProtocol.Columns[0].ReadOnly = true;
            // The protocol number column is read-only and gray; paste sets it from code.
            dataGridViewProtocol.Columns[0].DefaultCellStyle.BackColor = Color.Gray;

            // Columns.Add(name, header) creates a DataGridViewTextBoxColumn, so this check passes
            // and the input limit of 3 applies. The combo box and link columns would fail the
            // check.
            if (dataGridViewProtocol.Columns[0] is DataGridViewTextBoxColumn)
            {
                (dataGridViewProtocol.Columns[0] as DataGridViewTextBoxColumn).MaxInputLength = 3;
            }

            // プロトコルトリガ
            dataGridViewProtocol.Columns[3].ReadOnly = true;
            dataGridViewProtocol.Columns[3].DefaultCellStyle.BackColor = Color.Gray;

            if (dataGridViewProtocol.Columns[3] is DataGridViewTextBoxColumn)
            {
                (dataGridViewProtocol.Columns[3] as DataGridViewTextBoxColumn).MaxInputLength = 5;
            }

            // 受信データ有無判定デバイス
            dataGridViewProtocol.Columns[5].ReadOnly = true;
            dataGridViewProtocol.Columns[5].DefaultCellStyle.BackColor = Color.Gray;

            if (dataGridViewProtocol.Columns[5] is DataGridViewTextBoxColumn)
            {
                (dataGridViewProtocol.Columns[5] as DataGridViewTextBoxColumn).MaxInputLength = 10;
            }

            // 設定
            dataGridViewProtocol.Columns[6].ReadOnly = true;
            dataGridViewProtocol.Columns[6].DefaultCellStyle.BackColor = Color.Gray;

            // パケット番号
            dataGridViewProtocol.Columns[7].ReadOnly = true;
            dataGridViewProtocol.Columns[7].DefaultCellStyle.BackColor = Color.Gray;

            // パケット名
            dataGridViewProtocol.Columns[8].ReadOnly = true;
            dataGridViewProtocol.Columns[8].DefaultCellStyle.BackColor = Color.Gray;

            if (dataGridViewProtocol.Columns[8] is DataGridViewTextBoxColumn)
            {
                (dataGridViewProtocol.Columns[8] as DataGridViewTextBoxColumn).MaxInputLength = 48;
            }

            // 送受信列の設定
            dataGridViewProtocol.Columns[12].ReadOnly = true;
            dataGridViewProtocol.Columns[12].DefaultCellStyle.BackColor = Color.Gray;

            // プロトコル名
            dataGridViewProtocol.Columns[1].ReadOnly = true;
            dataGridViewProtocol.Columns[1].DefaultCellStyle.BackColor = Color.Gray;

            // トリガ
            dataGridViewProtocol.Columns[2].ReadOnly = true;
            dataGridViewProtocol.Columns[2].DefaultCellStyle.BackColor = Color.Gray;

            // 通信方式
            dataGridViewProtocol.Columns[4].ReadOnly = true;
            dataGridViewProtocol.Columns[4].DefaultCellStyle.BackColor = Color.Gray;

            // バイト数	  
            dataGridViewProtocol.Columns[9].ReadOnly = true;
            // Columns 9 to 11 use m_ReceiveColor instead of the gray used for the other read-only
            // columns.
            dataGridViewProtocol.Columns[9].DefaultCellStyle.BackColor = m_ReceiveColor;

            if (dataGridViewProtocol.Columns[9] is DataGridViewTextBoxColumn)
            {
                (dataGridViewProtocol.Columns[9] as DataGridViewTextBoxColumn).MaxInputLength = 3;
            }


            // データ形式
            dataGridViewProtocol.Columns[10].ReadOnly = true;
            dataGridViewProtocol.Columns[10].DefaultCellStyle.BackColor = m_ReceiveColor;

            // データ名称
            dataGridViewProtocol.Columns[11].ReadOnly = true;
            dataGridViewProtocol.Columns[11].DefaultCellStyle.BackColor = m_ReceiveColor;

            // カラムのスタイリング
            for (int iCol = 0; iCol < 16; iCol++)
            {
                dataGridViewProtocol.Columns[iCol].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Columns 0, 2, 4, 6, 7 and 9 are centered; all other columns are left-aligned.
                if (0 == iCol || 2 == iCol || 4 == iCol || 6 == iCol || 7 == iCol || 9 == iCol)
                {
                    //センタリング
                    dataGridViewProtocol.Columns[iCol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    //左寄せ
                    dataGridViewProtocol.Columns[iCol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
            }

            // 各カラムのサイズを指定する
            dataGridViewProtocol.Columns[0].Width = 60;
            dataGridViewProtocol.Columns[1].Width = 100;
            dataGridViewProtocol.Columns[2].Width = 100;
            dataGridViewProtocol.Columns[3].Width = 80;
            dataGridViewProtocol.Columns[4].Width = 100;
            dataGridViewProtocol.Columns[5].Width = 100;
            dataGridViewProtocol.Columns[6].Width = 100;
            dataGridViewProtocol.Columns[7].Width = 60;
            dataGridViewProtocol.Columns[8].Width = 100;
            dataGridViewProtocol.Columns[9].Width = 60;
            dataGridViewProtocol.Columns[10].Width = 100;
            dataGridViewProtocol.Columns[11].Width = 100;
            // Columns 13 to 15 get no width because they are hidden.
            dataGridViewProtocol.Columns[12].Width = 220;

            //結合の生成
            DataRow[] drArray = dt.Select();

            //行の結合状態を設定
            SetCellOptionForProtocol(0, true, drArray.Count());

            //ソート禁止にする
            for (int iCol = 0; iCol < 16; iCol++)
            {
                                
                //ソート表示マーク表示を解除
                dataGridViewProtocol.Columns[iCol].SortMode = DataGridViewColumnSortMode.NotSortable;
                // ReadOnlyColumns is applied to each of the sixteen columns as the sort mode is
                // turned off.
                ReadOnlyColumns(iCol); 
            }
        }


        /// <summary>
        /// Marks columns 10, 11 and 12 read-only and leaves any other index unchanged.
        /// CreateGridView calls it once for each column.
        /// </summary>
        private void ReadOnlyColumns(int iCol)
        {
            //送受信列の項目が編集できないように
            if (11 == iCol ||
                12 == iCol ||
                10 == iCol
                )
            {
                dataGridViewProtocol.Columns[iCol].ReadOnly = true;
            }
        }

        /// <summary>
        /// editingControl_KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void editingControl_KeyDown(object sender, KeyEventArgs e)
        {
            //マウスで選択していた判定をオフにする
            //文字列削除・改行の抑制判定で（マウスで選択して文字列削除・改行の場合を）除外する、のが m_bProtocolNameMouseFlg の意味
            m_bProtocolNameMouseFlg = false;
        }
    }
}
