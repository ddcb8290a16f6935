/*
 * Edits a protocol grid whose DataTable rows form nested blocks: a protocol row heads send and
 * receive packet blocks, and each packet block holds element rows. When an element number is
 * edited, the row contents are moved within their packet block and the block is renumbered. Packet
 * or element rows can be copied into the shared m_CopyData buffer, and packet rows can be deleted.
 * A row can be located from protocol, packet and element numbers, and each element gets a
 * bracketed summary string built from its raw byte data. All of these read dataGridViewProtocol's
 * DataTable through GetSendReceiveRowIndex and GetRowLines, so grid row indices must match
 * DataTable row indices. CommitElementNo also relies on m_szOldValue already holding the cell text
 * from before the edit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.HardwareInfo;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.SimpleDevComm;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// シンプル通信プロトコル作成ダイアログ
    /// </summary>
    public partial class SimpleDevCommPrtclSettingDlg : Form
    {
        /// <summary>
        /// 要素No修正時のソート
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void CommitElementNo(object sender, DataGridViewCellEventArgs e)
        {
            // The sender must be a grid bound directly to a DataTable, or this cast fails.
            DataGridView dgv = (DataGridView)sender;
            DataTable dt = (DataTable)dgv.DataSource;
            // The moving loop below reads element numbers through this array using the same
            // indices as dt.Rows; writes made later through dt.Rows land on the same DataRow
            // objects.
            var dataRows = dt.Select();

            // With no current cell there is no edited row to move, so nothing changes.
            if (dgv.CurrentCell == null)
            {
                return;
            }
            // The grid row index is used directly as a DataTable row index, which holds only while
            // the grid shows the table unsorted and unfiltered.
            int iCurrentRowIndex = dgv.CurrentCell.RowIndex;
            DataRow dataRow = dt.Rows[iCurrentRowIndex];

            // The packet head row and its element count bound the search and the move, so an
            // element can only move inside its own packet block.
            int iElementHeadRow = GetSendReceiveRowIndex(iCurrentRowIndex);
            int iElementCount = this.GetRowLines(iElementHeadRow, ProtocolDataGridViewConstants.COMMUNICATION_COMMUNICATION_NO_COLUMN);

            string szNewNo = dataRow[ProtocolDataGridViewConstants.ELEMENT_NO_COLUMN].ToString();
            // An unchanged value means no move and no renumbering; m_szOldValue must already hold
            // the pre-edit text for this check to work.
            if (szNewNo == m_szOldValue)
            {
                return;
            }

            int iNewNo = 0;
            // Non-numeric input leaves the row where it is, and the typed text is not renumbered
            // here.
            if (!int.TryParse(szNewNo, out iNewNo))
            {
                return;
            }

            // The target is the row whose position the edited element should take. Rows above the
            // current row match only on an equal number. Rows below match on the first number
            // greater than or equal to the new one. If nothing matches, the last row of the block
            // is used. Example: a block at rows 10–14 numbered 1–5, with row 11 changed to 4: row
            // 10 (1) is not equal to 4, row 11 is skipped, row 12 (3) is less than 4, and row 13
            // (4) is at least 4, so the target is 13.
            int iTargetRow = 0;
            {

                int iTempNo = 0;
                for (int i = 0; iElementCount > i; i++)
                {
                    // Rows whose number does not parse, such as empty cells, never match. They can
                    // still become the target through the last-row fallback below.
                    if (int.TryParse(dataRows[iElementHeadRow + i][ProtocolDataGridViewConstants.ELEMENT_NO_COLUMN].ToString(), out iTempNo)
                         && (iCurrentRowIndex != iElementHeadRow + i))
                    {
                        if (iCurrentRowIndex > iElementHeadRow + i)
                        {
                            // Moving up requires an exact match, so the element takes the place of
                            // the row that already carries the new number.
                            if (iTempNo == iNewNo)
                            {
                                iTargetRow = iElementHeadRow + i;
                                break;
                            }
                        }
                        else
                        {
                            // Moving down takes the first later row whose number is at least the
                            // new one, so the element lands just past every smaller number.
                            if (iTempNo >= iNewNo)
                            {
                                iTargetRow = iElementHeadRow + i;
                                break;
                            }
                        }
                    }
                    // This runs even for skipped or unparsable rows, so the last row of the block
                    // is always the fallback target when the loop reaches it.
                    if (iElementCount == (i + 1))
                    {
                        iTargetRow = iElementHeadRow + i;
                        break;
                    }
                }
                // If the fallback picks the edited row itself, as when the last element gets a
                // larger number, the method returns before renumbering.
                if (iTargetRow == iCurrentRowIndex)
                {
                    return;
                }
            }

            // The edited row's values are saved before the shift overwrites them. Only five of the
            // copied columns are written back below.
            DataRow tempDataRow = dt.NewRow();
            for (int i = 0; (int)ProtocolDataGridViewConstants .PROTOCOL_COL_NUM > i; i++)
            {
                tempDataRow[i] = dt.Rows[iCurrentRowIndex][i];
            }

            // Moving up shifts the rows in between down by one, walking from the current row
            // toward the target. Example: current 13, target 11 gives row 13 ← 12 and then row 12
            // ← 11, after which row 11 receives the saved content.
            if (iTargetRow < iCurrentRowIndex)
            {
                for (int i = 0; iTargetRow < iCurrentRowIndex - i; i++)
                {
                    // Only the element number, name, device, bit unit and data columns move. Every
                    // other column, including the send/receive type, stays with its row position.
                    dt.Rows[iCurrentRowIndex - i][ProtocolDataGridViewConstants.ELEMENT_NO_COLUMN] = dt.Rows[iCurrentRowIndex - i - 1][ProtocolDataGridViewConstants.ELEMENT_NO_COLUMN];
                    dt.Rows[iCurrentRowIndex - i][ProtocolDataGridViewConstants.COMMUNICATION_NAME_COLUMN] = dt.Rows[iCurrentRowIndex - i - 1][ProtocolDataGridViewConstants.COMMUNICATION_NAME_COLUMN];
                    dt.Rows[iCurrentRowIndex - i][ProtocolDataGridViewConstants.COMMUNICATION_DEVICE_COLUMN] = dt.Rows[iCurrentRowIndex - i - 1][ProtocolDataGridViewConstants.COMMUNICATION_DEVICE_COLUMN];
                    dt.Rows[iCurrentRowIndex - i][ProtocolDataGridViewConstants.COMMUNICATION_BIT_UNIT_COLUMN] = dt.Rows[iCurrentRowIndex - i - 1][ProtocolDataGridViewConstants.COMMUNICATION_BIT_UNIT_COLUMN];
                    dt.Rows[iCurrentRowIndex - i][ProtocolDataGridViewConstants.COMMUNICATION_DATA_OTHER_COLUMN] = dt.Rows[iCurrentRowIndex - i - 1][ProtocolDataGridViewConstants.COMMUNICATION_DATA_OTHER_COLUMN];

                    // Each row whose content changed gets a gray unit cell and a regular device
                    // font.
                    dataGridViewProtocol.Rows[iCurrentRowIndex - i].Cells[ProtocolDataGridViewConstants.UNIT_COLUMN].Style.BackColor = Color .Gray;
                    dataGridViewProtocol.Rows[iCurrentRowIndex - i].Cells[ProtocolDataGridViewConstants.COMMUNICATION_DEVICE_COLUMN].Style.Font = new Font(dataGridViewProtocol.DefaultCellStyle.Font, FontStyle.Regular);
                }
            }
            else
            {
                // Moving down shifts the rows in between up by one, walking from the current row
                // toward the target. Example: current 11, target 13 gives row 11 ← 12 and then row
                // 12 ← 13, after which row 13 receives the saved content.
                for (int i = 0; iTargetRow > iCurrentRowIndex + i; i++)
                {
                    dt.Rows[iCurrentRowIndex + i][ProtocolDataGridViewConstants.ELEMENT_NO_COLUMN] = dt.Rows[iCurrentRowIndex + i + 1][ProtocolDataGridViewConstants.ELEMENT_NO_COLUMN];
                    dt.Rows[iCurrentRowIndex + i][ProtocolDataGridViewConstants.COMMUNICATION_NAME_COLUMN] = dt.Rows[iCurrentRowIndex + i + 1][ProtocolDataGridViewConstants.COMMUNICATION_NAME_COLUMN];
                    dt.Rows[iCurrentRowIndex + i][ProtocolDataGridViewConstants.COMMUNICATION_DEVICE_COLUMN] = dt.Rows[iCurrentRowIndex + i + 1][ProtocolDataGridViewConstants.COMMUNICATION_DEVICE_COLUMN];
                    dt.Rows[iCurrentRowIndex + i][ProtocolDataGridViewConstants.COMMUNICATION_BIT_UNIT_COLUMN] = dt.Rows[iCurrentRowIndex + i + 1][ProtocolDataGridViewConstants.COMMUNICATION_BIT_UNIT_COLUMN];
                    dt.Rows[iCurrentRowIndex + i][ProtocolDataGridViewConstants.COMMUNICATION_DATA_OTHER_COLUMN] = dt.Rows[iCurrentRowIndex + i + 1][ProtocolDataGridViewConstants.COMMUNICATION_DATA_OTHER_COLUMN];

                    dataGridViewProtocol.Rows[iCurrentRowIndex + i].Cells[ProtocolDataGridViewConstants.UNIT_COLUMN].Style.BackColor = Color.Gray;
                    dataGridViewProtocol.Rows[iCurrentRowIndex + i].Cells[ProtocolDataGridViewConstants.COMMUNICATION_DEVICE_COLUMN].Style.Font = new Font(dataGridViewProtocol.DefaultCellStyle.Font, FontStyle.Regular);
                }
            }

            // The saved content, including the newly typed number, goes into the vacated target
            // row. The renumbering below then replaces that number with its position.
            dt.Rows[iTargetRow][ProtocolDataGridViewConstants.ELEMENT_NO_COLUMN] = tempDataRow[ProtocolDataGridViewConstants.ELEMENT_NO_COLUMN];
            dt.Rows[iTargetRow][ProtocolDataGridViewConstants.COMMUNICATION_NAME_COLUMN] = tempDataRow[ProtocolDataGridViewConstants.COMMUNICATION_NAME_COLUMN];
            dt.Rows[iTargetRow][ProtocolDataGridViewConstants.COMMUNICATION_DEVICE_COLUMN] = tempDataRow[ProtocolDataGridViewConstants.COMMUNICATION_DEVICE_COLUMN];
            dt.Rows[iTargetRow][ProtocolDataGridViewConstants.COMMUNICATION_BIT_UNIT_COLUMN] = tempDataRow[ProtocolDataGridViewConstants.COMMUNICATION_BIT_UNIT_COLUMN];
            dt.Rows[iTargetRow][ProtocolDataGridViewConstants.COMMUNICATION_DATA_OTHER_COLUMN] = tempDataRow[ProtocolDataGridViewConstants.COMMUNICATION_DATA_OTHER_COLUMN];

            dataGridViewProtocol.Rows[iTargetRow].Cells[ProtocolDataGridViewConstants.UNIT_COLUMN].Style.BackColor = Color.Gray;
            dataGridViewProtocol.Rows[iTargetRow].Cells[ProtocolDataGridViewConstants.COMMUNICATION_DEVICE_COLUMN].Style.Font = new Font(dataGridViewProtocol.DefaultCellStyle.Font, FontStyle.Regular);

            // プロトコル行を取得
            int iRow = GetProtocolNoRowIndex(iCurrentRowIndex);
            // Without a protocol row, the rows stay moved but are not renumbered, and the error
            // list is not updated.
            if (-1 == iRow)
            {
                return;
            }

            // Renumbering makes the element numbers consecutive again after the move, so the typed
            // number only decides the position.
            UpddateElementNo(iElementHeadRow, iElementCount);

            SetCellOptionForProtocol(iRow, false, 0);

            // NGの場合はSSのIndexに変更する
            int iSSIndex = 0;
            if (!int.TryParse(dataGridViewProtocol.Rows[iRow].Cells[0].Value.ToString(), out iSSIndex))
            {
                iSSIndex = (int)DefineStringManager_Common.NG;
            }

            // エラー一覧を編集後内容に更新する(SS枠単位)
            UpdateErrListAfterEdit(iSSIndex, iRow);
        }

        /// <summary>
        /// パケット列のコピー
        /// </summary>
        private void CopyRowsForPacket(int iTargetRow)
        {

            // Copies every row of the packet block that contains iTargetRow into m_CopyData,
            // replacing anything copied earlier.
            DataTable dt = (DataTable)dataGridViewProtocol.DataSource;

            // Any row inside the packet can be passed; the copy always starts at the packet's head
            // row.
            int iPacketHeadIndex = GetSendReceiveRowIndex(iTargetRow);
            int iPacketLineCount = GetRowLines(iPacketHeadIndex, (int)ProtocolDataGridViewConstants.COMMUNICATION_COMMUNICATION_NO_COLUMN);

            m_CopyData.CopyRows = new DataRow[iPacketLineCount];
            for (int iLineCount = 0; iLineCount < iPacketLineCount; iLineCount++)
            {

                DataRow dataRow = dt.Rows[iPacketHeadIndex + iLineCount];

                // NewRow gives a row with the table's schema that is not added to the table, so
                // the copy does not appear in the grid.
                m_CopyData.CopyRows[iLineCount] = dt.NewRow();
                for (int iColNo = 0; iColNo < (int)ProtocolDataGridViewConstants.PROTOCOL_COL_NUM; iColNo++)
                {
                    // Three object-typed columns are duplicated through their copy constructors,
                    // so later edits to the source row's objects do not reach the copy. All other
                    // columns are assigned as they are.
                    if (iColNo == (int)ProtocolDataGridViewConstants.CONNECTION_SETTING_COLUMN)
                    {
                        ConnectionSetting connectionSetting = new ConnectionSetting((ConnectionSetting)dataRow[iColNo]);
                        m_CopyData.CopyRows[iLineCount][iColNo] = connectionSetting;
                    }
                    else if (iColNo == (int)ProtocolDataGridViewConstants.COMMUNICATION_DATA_OTHER_COLUMN)
                    {
                        ExternalDeviceCommPacketElement deviceCommPacketElement = new ExternalDeviceCommPacketElement((ExternalDeviceCommPacketElement)dataRow[iColNo]);
                        m_CopyData.CopyRows[iLineCount][iColNo] = deviceCommPacketElement;
                    }
                    else if (iColNo == (int)ProtocolDataGridViewConstants.COMMUNICATION_SEND_RECEIVE_COLUMN)
                    {
                        ExternalDeviceCommPacketType deviceCommPacketType = new ExternalDeviceCommPacketType((ExternalDeviceCommPacketType)dataRow[iColNo]);
                        m_CopyData.CopyRows[iLineCount][iColNo] = deviceCommPacketType;
                    }
                    else
                    {
                        m_CopyData.CopyRows[iLineCount][iColNo] = dataRow[iColNo];
                    }
                }
            }


        }

        /// <summary>
        /// パケット列の削除
        /// </summary>
        private void DeleteRowsForPacket(int iRowIndex)
        {
            // Deletes the rows of one packet block. iRowIndex is taken as the block's first row,
            // because the count is read from that row.
            DataTable dt = (DataTable)dataGridViewProtocol.DataSource;

            int iLines = GetRowLines(iRowIndex, (int)ProtocolDataGridViewConstants.COMMUNICATION_COMMUNICATION_NO_COLUMN);
            // Deleting from the last row backward keeps the indices still to be deleted valid.
            // Delete removes rows in the Added state from the collection at once, which shifts the
            // rows after them.
            for (int iCnt = iLines - 1; 0 <= iCnt; iCnt--)
            {
                dt.Rows[iRowIndex + iCnt].Delete();
            }

        }

        /// <summary>
        /// 要素列のコピー
        /// </summary>
        private void CopyRowsForElement(int iTargetRow)
        {
            // Copies one element row into m_CopyData as a single-row buffer, replacing any earlier
            // copy.
            DataTable dt = (DataTable)dataGridViewProtocol.DataSource;
            m_CopyData.CopyRows = new DataRow[1];

            DataRow dataRow = dt.Rows[iTargetRow];

            m_CopyData.CopyRows[0] = dt.NewRow();
            for (int i = 0; (int)ProtocolDataGridViewConstants.PROTOCOL_COL_NUM > i; i++)
            {
                // As with the packet copy, the three object-typed columns get new instances and
                // the rest are assigned directly.
                if (i == (int)ProtocolDataGridViewConstants.CONNECTION_SETTING_COLUMN)
                {
                    ConnectionSetting connectionSetting = new ConnectionSetting((ConnectionSetting)dataRow[i]);
                    m_CopyData.CopyRows[0][i] = connectionSetting;
                }
                else if (i == (int)ProtocolDataGridViewConstants.COMMUNICATION_DATA_OTHER_COLUMN)
                {
                    ExternalDeviceCommPacketElement deviceCommPacketElement = new ExternalDeviceCommPacketElement((ExternalDeviceCommPacketElement)dataRow[i]);
                    m_CopyData.CopyRows[0][i] = deviceCommPacketElement;
                }
                else if (i == (int)ProtocolDataGridViewConstants.COMMUNICATION_SEND_RECEIVE_COLUMN)
                {
                    ExternalDeviceCommPacketType deviceCommPacketType = new ExternalDeviceCommPacketType((ExternalDeviceCommPacketType)dataRow[i]);
                    m_CopyData.CopyRows[0][i] = deviceCommPacketType;
                }
                else
                {
                    m_CopyData.CopyRows[0][i] = dataRow[i];
                }
            }

        }

        /// <summary>
        /// パケットNoの更新
        /// </summary>
        /// <param name="iProtocolRow">プロトコルの行番</param>
        private void UpdatePacketNo(int iProtocolRow)
        {
            // The line count spans every row under the protocol row, so all packets of that
            // protocol are scanned.
            int iProtocolLine = GetRowLines(iProtocolRow, (int)ProtocolDataGridViewConstants.PROTOCOL_NO_COLUMN);

            DataTable dt = (DataTable)dataGridViewProtocol.DataSource;


            // The counter starts at 1 and grows only when a label is written, so the labels run 1,
            // 2, 3 in row order.
            int iTxCount = 1;
            for (int i = 0; iProtocolLine > i; i++)
            {
                // 送受信の判定
                ExternalDeviceCommPacketType type = (ExternalDeviceCommPacketType)dt.Rows[iProtocolRow + i][(int)ProtocolDataGridViewConstants.COMMUNICATION_SEND_RECEIVE_COLUMN];

                // 受信
                if ((true == type.bFlg) && ((int)ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_RECEIVE == type.bytePacketType))
                {
                    // Only rows flagged as receive type whose communication-number cell is
                    // non-empty are relabelled. Send rows and empty cells are left untouched.
                    string szPacket = dt.Rows[iProtocolRow + i][(int)ProtocolDataGridViewConstants.COMMUNICATION_COMMUNICATION_NO_COLUMN].ToString();

                    if ("" != szPacket)
                    {
                        // The label is the first resource string, then the counter, then the
                        // second resource string. Example: the second such row in the protocol
                        // gets counter 2.
                        dt.Rows[iProtocolRow + i][(int)ProtocolDataGridViewConstants.COMMUNICATION_COMMUNICATION_NO_COLUMN] = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_COMMUNICATION_TX) + iTxCount.ToString() + StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_COMMUNICATION_LINE);
                        iTxCount++;
                    }
                }
            }


        }

        /// <summary>
        /// 要素列の要素Noの更新
        /// </summary>
        /// <param name="iElementHeadRow">要素頭の行番</param>
        /// <param name="iElementCount">要素カウント数</param>
        private void UpddateElementNo(int iElementHeadRow, int iElementCount)
        {
            // Non-empty element-number cells in the block are renumbered 1, 2, 3 … in row order.
            // Empty cells stay empty and are not counted. Example: "3", "", "1", "2" becomes "1",
            // "", "2", "3".
            DataTable dt = (DataTable)dataGridViewProtocol.DataSource;
            DataRow[] dataRows = dt.Select();
            int iElementNo = 1;
            for (int i = 0; iElementCount > i; i++)
            {

                string szElement = dataRows[iElementHeadRow + i][(int)ProtocolDataGridViewConstants.ELEMENT_NO_COLUMN].ToString();
                if ("" != szElement)
                {
                    dataRows[iElementHeadRow + i][(int)ProtocolDataGridViewConstants.ELEMENT_NO_COLUMN] = iElementNo.ToString();
                    iElementNo++;
                }
            }


        }

        /// <summary>
        /// 更新行番号の取得
        /// </summary>
        /// <param name="iProtocolNo">プロトコルNo</param>
        /// <param name="iSendReceive">送受信</param>
        /// <param name="iPacketNo">パケット</param>
        /// <param name="iElementNo">要素No</param>
        private int GetRowIndex(int iProtocolNo, int iSendReceive, int iPacketNo, int iElementNo)
        {
            // Narrows step by step: protocol, then send or receive packet, then element. An
            // INDEX_INVALID argument stops the search at the previous level and returns that
            // level's row.
            DataTable dt = (DataTable)dataGridViewProtocol.DataSource;

            int iResultRow = (int)DefineStringManager_Common.INDEX_INVALID;

            // プロトコルからの絞込み
            List<ST_PROTOCOL_NO_ROW_NO> iIndexList = GetProtocolNoList();

            int iProtocolRow = 0;

            // The early stop on a larger protocol number assumes GetProtocolNoList is ordered by
            // ascending protocol number. A number not in the list returns INDEX_INVALID.
            for (int i = 0; iIndexList.Count() > i; i++)
            {
                if (iProtocolNo == iIndexList[i].iProtocolNo)
                {
                    iProtocolRow = iIndexList[i].iRow;
                    iResultRow = iProtocolRow;
                    break;
                }
                else if (iProtocolNo < iIndexList[i].iProtocolNo)
                {
                    iResultRow = (int)DefineStringManager_Common.INDEX_INVALID;
                    break;
                }
            }
            // A missing protocol or an unspecified send/receive kind ends the search here.
            if (((int)DefineStringManager_Common.INDEX_INVALID == iResultRow) || ((int)DefineStringManager_Common.INDEX_INVALID == iSendReceive))
            {
                return iResultRow;
            }

            // 送受信からの絞込み
            int iRowLines = GetRowLines(iProtocolRow, (int)ProtocolDataGridViewConstants.PROTOCOL_NO_COLUMN);
            int iTxCount = 0;
            int iRxCount = 0;
            int iSendReceiveRow = 0;
            iResultRow = (int)DefineStringManager_Common.INDEX_INVALID;

            for (int i = 0; iRowLines > i; i++)
            {
                ExternalDeviceCommPacketType type = (ExternalDeviceCommPacketType)dt.Rows[iProtocolRow + i][(int)ProtocolDataGridViewConstants.COMMUNICATION_SEND_RECEIVE_COLUMN];

                if (true == type.bFlg)
                {
                    // 送信
                    if (type.bytePacketType == (int)ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_SEND)
                    {
                        iTxCount++;
                        // The iPacketNo-th send head is chosen, or the first send head when
                        // iPacketNo is INDEX_INVALID.
                        if (((int)ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_SEND == iSendReceive)
                                   && ((iTxCount == iPacketNo) || ((int)DefineStringManager_Common.INDEX_INVALID == iPacketNo)))
                        {
                            iSendReceiveRow = iProtocolRow + i;
                            iResultRow = iSendReceiveRow;
                            break;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    // 受信
                    else if (type.bytePacketType == (int)ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_RECEIVE)
                    {
                        iRxCount++;
                        // The receive side follows the same rule, counting only receive heads.
                        if ((int)ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_RECEIVE == iSendReceive)
                        {
                            if ((iRxCount == iPacketNo) || ((int)DefineStringManager_Common.INDEX_INVALID == iPacketNo))
                            {
                                iSendReceiveRow = iProtocolRow + i;
                                iResultRow = iSendReceiveRow;
                                break;
                            }
                        }
                    }
                }
            }

            // With no matching packet, or no element number requested, the packet head row or
            // INDEX_INVALID is returned.
            if (((int)DefineStringManager_Common.INDEX_INVALID == iResultRow) || ((int)DefineStringManager_Common.INDEX_INVALID == iElementNo))
            {
                return iResultRow;
            }


            // 要素No
            iResultRow = (int)DefineStringManager_Common.INDEX_INVALID;
            // The element must fit within the packet's row count. Example: head row 20 with 3
            // elements gives row 21 for element 2 and INDEX_INVALID for element 4.
            int iElementMaxRow = GetRowLines(iSendReceiveRow,  (int)ProtocolDataGridViewConstants.COMMUNICATION_COMMUNICATION_NO_COLUMN);
            if (iElementMaxRow >= iElementNo)
            {
                iResultRow = iSendReceiveRow + iElementNo - 1;
            }

            return iResultRow;
        }

        /// <summary>
        /// 要素を取得して、
        /// 表示文字列を組み立てる
        /// Summary文字列を返す
        /// </summary>

        private string CreateElementString(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElementData, ST_PARAM_SIM_DEV_COMM_PACKET_TYPE ePacketType)
        {
            // Builds the bracketed summary text for one element by decoding its byte data into the
            // structure for its frame type. Any frame type not listed here returns an empty
            // string.
            string szDisp = "";
            string szTemp = "";
            switch (stElementData.byteFrameType)
            {
                // フレーム挿入データ
                case (byte)FRAME_TYPE.FIXED_DATA_0x16:
                    // Each byte is cast straight to a char, code point 0–255, and shown in quotes
                    // after the byte count. Example: bytes 0x41 and 0x42 produce "AB" after a
                    // count of 2.
                    for (int j = 0; j < stElementData.byteDataArray.Count(); j++)
                    {
                        szDisp += ((char)stElementData.byteDataArray[j]).ToString();
                    }
                    szDisp = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_START + stElementData.byteDataArray.Count().ToString() + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_END + "\"" + szDisp + "\"";
                    break;

                // フレーム挿入コード
                case (byte)FRAME_TYPE.FIXED_DATA_0x18:
                    // BitConverter.ToString gives uppercase hex pairs joined by hyphens, and
                    // removing the hyphens leaves a bare hex string. Example: 01 0A FF becomes
                    // "010AFF".
                    szDisp = BitConverter.ToString(stElementData.byteDataArray.ToArray());
                    szDisp = szDisp.Replace("-", "");
                    szDisp = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_START + stElementData.byteDataArray.Count().ToString() + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_END + szDisp;

                    break;

                // チェックサム
                case (byte)FRAME_TYPE.LENGTH_0x20:
                    ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x20 checkSum = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x20();
                    checkSum.SetByteDataList(stElementData.byteDataArray.ToArray());

                    // The range start and range end go first, joined by the line string.
                    szDisp = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_START + checkSum.ucCalculationRangeStart.ToString();
                    szDisp = szDisp + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_LINE + checkSum.ucCalculationRangeEnd.ToString();
                    switch (checkSum.ucCodeType)
                    {
                        case (byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_CODE_TYPE.ASCII_HEX:
                            szTemp = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_ASCII_HEX;
                            break;
                        case (byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_CODE_TYPE.ASCII_DEC:
                            szTemp = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_ASCII_DEC;
                            break;
                        case (byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_CODE_TYPE.HEX:
                            szTemp = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_HEX;
                            break;
                        // An unknown code type shows the error text instead of failing.
                        default:
                            szTemp = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_ASCII_ERR;
                            break;
                    }
                    szDisp += szTemp;

                    // A data length of 1 shows the error-text string in place of any data-order
                    // text, so data order is not looked up for it.
                    if (1 == checkSum.ucDataLength)
                    {
                        szTemp = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_ASCII_ERR;
                    }
                    else
                    {
                        switch (checkSum.ucDataOrder)
                        {
                            case (byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_DATA_ORDER.DATA_ORDER_LOW_HIGH:
                                szTemp = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_ORDER;
                                break;
                            case (byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_DATA_ORDER.DATA_ORDER_HIGH_LOW:
                                szTemp = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_ORDER_INVERSE;
                                break;
                            case (byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_DATA_ORDER.DATA_ORDER_HIGH_LOW_BYTESWAPPING:
                                szTemp = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_ORDER_BYTE;
                                break;
                            default:
                                szTemp = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_ORDER_ERR;
                                break;
                        }
                    }
                    szDisp += szTemp;
                    // The byte count is followed by the byte data-unit text and the closing
                    // bracket.
                    szDisp = szDisp + checkSum.ucDataLength.ToString() + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE;
                    szDisp += m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_UNIT_BYTE;
                    szDisp += m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_END;
                    break;

                // デバイス・デバイス
                case (byte)FRAME_TYPE.NO_CONVERT_VARIABLE_0x41:
                case (byte)FRAME_TYPE.NO_CONVERT_VARIABLE_0x49:
                    // The device text comes first, outside the bracket.
                    string szDeviceDisp = CreateDeviceColString(stElementData);

                    ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49 stElement = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49();
                    stElement.SetByteDataList(stElementData.byteDataArray.ToArray());

                    // データ格納単位
                    string szDataStorage = "";
                    // Any storage unit other than word shows the second label, so unknown values
                    // are not reported separately.
                    if (stElement.ucDataStorageUnit == (byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_STORAGEUNIT.STORAGE_UNIT_WORD)
                    {
                        szDataStorage = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_SORT_UD;
                    }
                    else
                    {
                        szDataStorage = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_SORT_D;
                    }

                    // バイトスワップ
                    string szSwapping = "";
                    // An unknown byte-swap value adds nothing, because szSwapping stays empty.
                    switch (stElement.ucByteSwap)
                    {
                        case (byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_BYTESWAPPING.BYTESWAPPING_NONE:
                            szSwapping = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE_CHANGE_NOT;
                            break;
                        case (byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_BYTESWAPPING.BYTESWAPPING_Byte_Word:
                            szSwapping = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE_CHANGE;
                            break;
                        case (byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_BYTESWAPPING.BYTESWAPPING_2WORD:
                            szSwapping = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE_2WORDSWAPPING;
                            break;
                        case (byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_BYTESWAPPING.BYTESWAPPING_4BYTE:
                            szSwapping = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE_4BYTESWAPPING;
                            break;
                    }

                    szDisp = szDeviceDisp + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_START
                            + stElement.wDataLength.ToString() + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE
                            + szDataStorage + szSwapping + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_END;
                    break;

                // フレーム挿入コード可変長
                case (byte)FRAME_TYPE.RECEIVE_NO_MATCH_0x60:
                    ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x60 variable = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x60();
                    variable.SetByteDataList(stElementData.byteDataArray.ToArray());
                    // A data length of zero shows the variable-length text instead of a byte
                    // count.
                    if (variable.wDataLength == 0)
                    {
                        szDisp = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_START + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_VARIABLE + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_END;
                    }
                    else
                    {
                        szDisp = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_START + variable.wDataLength.ToString() + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_END;
                    }

                    break;

                // フレーム挿入計算
                case (byte)FRAME_TYPE.MISS_CHECK_CODE_0x30:
                case (byte)FRAME_TYPE.MISS_CHECK_CODE_0x31:
                    // The lookup tables are rebuilt on every call. A value missing from a table
                    // adds no text to the summary.
                    Dictionary<int, string> dicFrameType = new Dictionary<int, string>() { 
                    {(int)FRAME_TYPE.MISS_CHECK_CODE_0x30, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_FRAMETYPE_30},
                    {(int)FRAME_TYPE.MISS_CHECK_CODE_0x31, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_FRAMETYPE_31}
                    };

                    Dictionary<byte, string> dicCodeType = new Dictionary<byte, string>() { 
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_CODE_TYPE.ASCII_HEX, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_ASCII_HEX},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_CODE_TYPE.ASCII_DEC, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_ASCII_DEC},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_CODE_TYPE.HEX, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_HEX}
                    };

                    Dictionary<byte, string> dicComplement = new Dictionary<byte, string>() { 
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_COMPLEMENT.COMPLEMENT_NONE, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_COMPLEMENT_NONE},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_COMPLEMENT.COMPLEMENT_1, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_COMPLEMENT_1},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_COMPLEMENT.COMPLEMENT_2, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_COMPLEMENT_2}
                    };

                    Dictionary<byte, string> dicDataOrder = new Dictionary<byte, string>() { 
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_DATA_ORDER.DATA_ORDER_LOW_HIGH, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_ORDER},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_DATA_ORDER.DATA_ORDER_HIGH_LOW, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_ORDER_INVERSE},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_DATA_ORDER.DATA_ORDER_HIGH_LOW_BYTESWAPPING, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_ORDER_BYTE}
                    };

                    ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30_0x31 calc = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30_0x31();
                    calc.SetByteDataList(stElementData.byteDataArray.ToArray());

                    szDisp = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_START;
                    szDisp = szDisp + calc.ucCalculationRangeStart.ToString() + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_LINE + calc.ucCalculationRangeEnd.ToString();
                    // The frame-type byte widens implicitly to int for this int-keyed table.
                    if (true == dicFrameType.ContainsKey(stElementData.byteFrameType))
                    {
                        szDisp += dicFrameType[stElementData.byteFrameType];
                    }

                    if (true == dicCodeType.ContainsKey(calc.ucCodeType))
                    {
                        szDisp += dicCodeType[calc.ucCodeType];
                    }

                    if (true == dicComplement.ContainsKey(calc.ucComplement))
                    {
                        szDisp += dicComplement[calc.ucComplement];
                    }

                    // As in the checksum case, a data length of 1 shows the error-text string in
                    // place of the data-order text.
                    if (1 == calc.ucDataLength)
                    {
                        szDisp += m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_ASCII_ERR;
                    }
                    else
                    {
                        if (true == dicDataOrder.ContainsKey(calc.ucDataOrder))
                        {
                            szDisp += dicDataOrder[calc.ucDataOrder];
                        }
                    }

                    szDisp = szDisp + calc.ucDataLength.ToString() + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE;
                    szDisp += m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_END;
                    break;

                // フレーム挿入CRC
                case (byte)FRAME_TYPE.MISS_CHECK_CODE_0x34:
                    // Only the range and a fixed frame-type label are shown; no other field is
                    // read.
                    ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34 crc = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34();
                    crc.SetByteDataList(stElementData.byteDataArray.ToArray());
                    szDisp = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_START;
                    szDisp = szDisp + crc.ucCalculationRangeStart.ToString() + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_LINE + crc.ucCalculationRangeEnd.ToString();
                    szDisp += m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_FRAMETYPE_34;

                    szDisp += m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_END;
                    break;


                // 演算
                case (byte)FRAME_TYPE.LENGTH_0x21:
                    Dictionary<byte, string> dicCalcCodeType = new Dictionary<byte, string>() { 
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_CODE_TYPE.ASCII_HEX, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_ASCII_HEX},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_CODE_TYPE.ASCII_DEC, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_ASCII_DEC},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_CODE_TYPE.HEX, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_HEX}
                    };

                    Dictionary<byte, string> dicCalcDataOrder = new Dictionary<byte, string>() { 
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_DATA_ORDER.DATA_ORDER_LOW_HIGH, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_ORDER},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_DATA_ORDER.DATA_ORDER_HIGH_LOW, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_ORDER_INVERSE},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_DATA_ORDER.DATA_ORDER_HIGH_LOW_BYTESWAPPING, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_ORDER_BYTE}
                    };

                    Dictionary<byte, string> dicCalcDataUnit = new Dictionary<byte, string>() { 
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_DATA_UNIT.DATA_BIT, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_UNIT_BIT},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_DATA_UNIT.DATA_BYTE, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_UNIT_BYTE},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_DATA_UNIT.DATA_WORD, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_UNIT_WORD},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_DATA_UNIT.DATA_DWORD, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_UNIT_DWORD}
                    };

                    ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x21 normal = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x21();
                    normal.SetByteDataList(stElementData.byteDataArray.ToArray());

                    szDisp = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_START;
                    szDisp = szDisp + normal.ucCalculationRangeStart.ToString() + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_LINE + normal.ucCalculationRangeEnd.ToString();
                    if (true == dicCalcCodeType.ContainsKey(normal.ucCodeType))
                    {
                        szDisp += dicCalcCodeType[normal.ucCodeType];
                    }

                    if (1 == normal.ucDataLength)
                    {
                        szDisp += m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_ASCII_ERR;
                    }
                    else
                    {
                        if (true == dicCalcDataOrder.ContainsKey(normal.ucDataOrder))
                        {
                            szDisp += dicCalcDataOrder[normal.ucDataOrder];
                        }
                    }

                    szDisp = szDisp + normal.ucDataLength.ToString() + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE;
                    if (true == dicCalcDataUnit.ContainsKey(normal.ucDataUnit))
                    {
                        szDisp += dicCalcDataUnit[normal.ucDataUnit];
                    }
                    else
                    {
                        // A data unit missing from the table is shown through a format string with
                        // the raw number.
                        szDisp += string.Format(m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_UNIT_CUSTOM,normal.ucDataUnit);
                    }

                    szDisp += m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_END;
                    break;

                // 数値の文字列変換
                case (byte)FRAME_TYPE.CONVERT_VARIABLE_0x51:
                case (byte)FRAME_TYPE.CONVERT_VARIABLE_0x59:

                    // The template defaults to "{0}", so a packet type that is neither send nor
                    // receive shows the bare radix "10" or "16".
                    string szSendReceiveDispTemp = "{0}";
                    switch (ePacketType)
                    {
                        case ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_SEND:
                            szSendReceiveDispTemp = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVNOTA_TO;
                            break;
                        case ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_RECEIVE:
                            szSendReceiveDispTemp = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVNOTA_FROM;
                            break;
                    }

                    Dictionary<byte, string> dicConvNumberingType = new Dictionary<byte, string>() { 
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_NUMBERING.NUMBERING_DEC,  string.Format(szSendReceiveDispTemp, "10")},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_NUMBERING.NUMBERING_HEX,  string.Format(szSendReceiveDispTemp, "16")}
                    };

                    Dictionary<byte, string> dicConvDataType = new Dictionary<byte, string>() { 
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_CONVERSION_SIZE.CONVERSION_SIZE_WORD ,m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVDATATYPE_WORD},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_CONVERSION_SIZE.CONVERSION_SIZE_DWORD,m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVDATATYPE_DWORD},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_CONVERSION_SIZE.CONVERSION_SIZE_SINGLE,m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVDATATYPE_SINGLE},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_CONVERSION_SIZE.CONVERSION_SIZE_DOUBLE,m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVDATATYPE_DOUBLE}
                    };

                    Dictionary<byte, string> dicConvNumberOfDigits = new Dictionary<byte, string>() { 
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_DIGITS.DIGITS_VARIABLE, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_NUMDIGIT_VARIABLE}
                    };

                    Dictionary<byte, string> dicConvFillCharacter = new Dictionary<byte, string>() { 
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_FILL_CHARACTER.FILL_CHARACTER_ZERO, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CHARDIGIT_ZERO},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_FILL_CHARACTER.FILL_CHARACTER_SPACE, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CHARDIGIT_SPACE}
                    };

                    Dictionary<byte, string> dicConvSignCharacter = new Dictionary<byte, string>() { 
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_SIGN_CHARACTER.SIGN_CHARACTER_NONE, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_SIGNCHAR_NONE},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_SIGN_CHARACTER.SIGN_CHARACTER_SIGN, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_SIGNCHAR_SIGN},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_SIGN_CHARACTER.SIGN_CHARACTER_PLUS, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_SIGNCHAR_PLUS},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_SIGN_CHARACTER.SIGN_CHARACTER_ZERO, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_SIGNCHAR_ZERO},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_SIGN_CHARACTER.SIGN_CHARACTER_SPACE, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_SIGNCHAR_SPACE}
                    };

                    Dictionary<byte, string> dicConvDigitPosition = new Dictionary<byte, string>() { 
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_DIGITPOSITION.DIGITPOSITION_NONE, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DIGITPOS_NONE},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_DIGITPOSITION.DIGITPOSITION_VARIABLE, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DIGITPOS_VARIABLE}
                    };

                    Dictionary<byte, string> dicConvDelimiter = new Dictionary<byte, string>() { 
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_DELIMITER.DELIMITER_NONE, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DELIMITER_NONE},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_DELIMITER.DELIMITER_COMMA, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DELIMITER_COMMA},
                    {(byte)CommonDefinition.ST_PARAM_SIM_DEV_COMM_DELIMITER.DELIMITER_SPACE, m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DELIMITER_SPACE}
                    };

                    // The device text starts the summary, and the bracketed conversion details
                    // follow it.
                    szDisp = CreateDeviceColString(stElementData);
                    ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 convNumer = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59();
                    convNumer.SetByteDataList(stElementData.byteDataArray.ToArray());

                    szDisp += m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_START;
                    if (true == dicConvNumberingType.ContainsKey(convNumer.ucConversionContent))
                    {
                        szDisp += dicConvNumberingType[convNumer.ucConversionContent];
                    }

                    // The data count is always shown, through a format string.
                    szDisp += string.Format(m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATANUM, convNumer.wDataCount);

                    if (true == dicConvDataType.ContainsKey(convNumer.ucConversionSize))
                    {
                        szDisp += dicConvDataType[convNumer.ucConversionSize];
                    }

                    // 桁数
                    if (true == dicConvNumberOfDigits.ContainsKey(convNumer.ucNumberOfDigits))
                    {
                        // The variable-digits value uses fixed text; any other digit count is
                        // formatted as a number.
                        szDisp += dicConvNumberOfDigits[convNumer.ucNumberOfDigits];
                    }
                    else
                    {
                        szDisp += string.Format(m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_NUMDIGIT, convNumer.ucNumberOfDigits);
                    }

                    if (true == dicConvFillCharacter.ContainsKey(convNumer.ucFillCharacter))
                    {
                        szDisp += dicConvFillCharacter[convNumer.ucFillCharacter];
                    }

                    if (true == dicConvSignCharacter.ContainsKey(convNumer.ucCodeCharacter))
                    {
                        szDisp += dicConvSignCharacter[convNumer.ucCodeCharacter];
                    }

                    // 小数
                    if (true == dicConvDigitPosition.ContainsKey(convNumer.ucDecimalPointDigit))
                    {
                        szDisp += dicConvDigitPosition[convNumer.ucDecimalPointDigit];
                    }
                    else
                    {
                        // Decimal position works the same way: named values use fixed text and
                        // others are formatted as a number.
                        szDisp += string.Format(m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DIGITPOS, convNumer.ucDecimalPointDigit);
                    }

                    if (true == dicConvDelimiter.ContainsKey(convNumer.ucDelimiter))
                    {
                        szDisp += dicConvDelimiter[convNumer.ucDelimiter];
                    }

                    szDisp += m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_END;
                    break;

            }

            // Frame types with no case leave szDisp empty, so callers get "" for them.
            return szDisp;

        }
    }
}
