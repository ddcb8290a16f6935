/*
 * Edits a protocol grid bound to a DataTable, in which each protocol takes a block of consecutive
 * rows: the first row has the protocol number in column 0 and the following rows leave it empty.
 * Editing methods read the current row, build a parameter struct or copy, open a modal dialog, and
 * on OK write the results into objects kept in columns 13 (connection setting), 14 (packet
 * element) and 15 (packet type), then refresh the error list. CommitProtocolNo moves a renumbered
 * block so that protocol numbers stay ascending, and SetCellOptionForProtocol then resets combo
 * items, read-only flags and colours for that block. Batch setting and multiple delete build
 * protocol lists through helpers and apply the dialog result back to the rows. Shared fields
 * include m_szOldValue, m_iEditRow, m_llElementId and the cached m_ProtocolNameListForLibrary.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Linq;

using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;

using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class SimpleDevCommPrtclSettingDlg : Form
    {
        #region WinFormsメソッド

        #region プロトコルGrid関連

        #region プロトコル通信設定ボタンクリック時

        /// <summary>
        /// プロトコル通信設定ボタンクリック時
        /// </summary>
        private void EditCommunicationSetting()
        {
            // The grid's row index is used directly as an index into table.Rows, so grid rows and
            // table rows have to stay in the same order.
            DataTable table = (DataTable)this.dataGridViewProtocol.DataSource;

            // With no current cell there is no row to edit, so nothing happens.
            if( this.dataGridViewProtocol.CurrentCell == null )
            {
                return;
            }

            int rowIndex = this.dataGridViewProtocol.CurrentCell.RowIndex;

            DataRow row = table.Rows[rowIndex];

            // Column 2 holds the trigger as text. Text that cannot be parsed as an unsigned 16-bit
            // number is treated as trigger 0.
            string triger = (string)row[2];

            UInt16 uiTrigger = 0;
            
            if( UInt16.TryParse( triger, out uiTrigger ) ==  false )
            {
                uiTrigger = 0;
            }

            // Column 13 holds the row's ConnectionSetting. Its four communication values seed the
            // dialog, and they are assigned back to this same object after OK.
            ConnectionSetting connectionSetting = (ConnectionSetting)row[13];

            // Only the fields the communication dialog works with come from the row. Number, name,
            // communication type and packets are set to empty or zero values.
            ST_PARAM_SIM_DEV_COMM_PROTOCOL stParamSimDevCommProtocol = new ST_PARAM_SIM_DEV_COMM_PROTOCOL();

            stParamSimDevCommProtocol.wProtocolNo = 0;
            stParamSimDevCommProtocol.szProtocolName = "";
            stParamSimDevCommProtocol.byteTrigger = (byte)uiTrigger;

            // The interval in column 3 is read only when the trigger is 1. For example, trigger
            // "1" with interval "500" gives wInterval 500, while trigger "0" gives 0 whatever
            // column 3 holds. Unparsable interval text also gives 0.
            if( 1 == stParamSimDevCommProtocol.byteTrigger )
            {
                if (UInt16.TryParse(row[3].ToString(), out stParamSimDevCommProtocol.wInterval) == false)
                {
                    stParamSimDevCommProtocol.wInterval = 0;
                }
            }
            else
            {
                stParamSimDevCommProtocol.wInterval = 0;
            }

            stParamSimDevCommProtocol.byteCommunicationType = 0;
            stParamSimDevCommProtocol.stReceiveComparisonResult = new ST_PARAM_EDEVICE();

            stParamSimDevCommProtocol.wTimeout = connectionSetting.m_wTimeout;
            stParamSimDevCommProtocol.wRetryTimes = connectionSetting.m_wRetryTimes;
            stParamSimDevCommProtocol.wMonitoringTimeAtError = connectionSetting.m_wMonitoringTimeAtError;
            stParamSimDevCommProtocol.bClearReceiveBuffer = connectionSetting.m_bClearReceiveBuffer;
            // The send retry interval, send wait time and send timeout are not stored in the row,
            // so they always start at 0.
            stParamSimDevCommProtocol.wSendRetryInterval = 0;
            stParamSimDevCommProtocol.wSendWaitTime = 0;
            stParamSimDevCommProtocol.wSendTimeout = 0;

            stParamSimDevCommProtocol.stSendPacket = new ST_PARAM_SIM_DEV_COMM_PACKET();
            stParamSimDevCommProtocol.stReceivePacketArray = new List<ST_PARAM_SIM_DEV_COMM_PACKET>();


            // The using block disposes the modal dialog whether it closes with OK or Cancel.
            using( CommSettingDialog dlg = new CommSettingDialog() )
            {
                dlg.SetData( stParamSimDevCommProtocol );

                // On Cancel nothing is written back, and the error list is not refreshed.
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    dlg.GetData(ref stParamSimDevCommProtocol);

                    // Only these four values return to the row. Any trigger or interval the dialog
                    // returns is not copied anywhere.
                    connectionSetting.m_wTimeout = stParamSimDevCommProtocol.wTimeout;
                    connectionSetting.m_wRetryTimes = stParamSimDevCommProtocol.wRetryTimes;
                    connectionSetting.m_wMonitoringTimeAtError = stParamSimDevCommProtocol.wMonitoringTimeAtError;
                    connectionSetting.m_bClearReceiveBuffer = stParamSimDevCommProtocol.bClearReceiveBuffer;

                    // Column 0 is empty on continuation rows, so the number becomes -1 there. It
                    // is passed along with the row index to refresh the error list.
                    int iNo = 0;
                    if( int.TryParse(row[0].ToString(), out iNo) == false )
                    {
                        iNo = -1;
                    }

                    UpdateErrListAfterEdit(iNo, rowIndex);
                }
            }
        }

        #endregion

        #region 要素行に対して、 要素設定ボタンがクリックされた

        /// <summary>
        /// 要素行に対して、 要素設定ボタンがクリックされた
        /// </summary>
        private bool EditElement()
        {
            // Stays false unless an element dialog closes with OK. Every early exit below returns
            // false.
            bool bRet = false;

            DataTable table = (DataTable)dataGridViewProtocol.DataSource;

            if( this.dataGridViewProtocol.CurrentCell == null )
            {
                return bRet;
            }

            int rowIndex = this.dataGridViewProtocol.CurrentCell.RowIndex;

            DataRow row = table.Rows[rowIndex];
            
            // Column 14 holds the element object. Its frame type picks the dialog, and the dialog
            // edits this object in place.
            ExternalDeviceCommPacketElement myExternalDeviceCommPacketElement = (ExternalDeviceCommPacketElement)row[14];

            byte byteFrameType = myExternalDeviceCommPacketElement.byteFrameType;

            // Column 9 must parse as an integer. It is passed on as the element number that
            // ShowElementSettingDlg uses for row arithmetic, and non-numeric text aborts.
            string strSize = row[9].ToString();
            int iSize = 0;

            if (int.TryParse(strSize, out iSize) == false)
            {
                return bRet;
            }

            UInt16 ucData = 0;

            // A negative index means no owning send or receive row was found, and the edit is
            // aborted.
            int iIndex = GetSendReceiveRowIndex(rowIndex);
            
            if ( iIndex >= 0)
            {
                // The packet type comes from column 15 of the owning row. Its bFlg has to be set,
                // otherwise the edit is aborted.
                ExternalDeviceCommPacketType myExternalDeviceCommPacketType = (ExternalDeviceCommPacketType)table.Rows[iIndex][15];

                if (myExternalDeviceCommPacketType.bFlg)
                {
                    ucData = myExternalDeviceCommPacketType.bytePacketType;
                }
                else
                {
                    return bRet;
                }
            }
            else
            {
                return bRet;
            }

             // The element is passed by ref, and on OK its fields are overwritten with the
             // dialog's data.
             bRet = ShowElementSettingDlg(ref myExternalDeviceCommPacketElement, byteFrameType,  iSize, ucData);


            if (bRet)
            {
                // Reads the row index again from the current cell. The packet type byte is cast to
                // the packet type enum for UpdateElement.
                UpdateElement(dataGridViewProtocol.CurrentCell.RowIndex, myExternalDeviceCommPacketElement, (ST_PARAM_SIM_DEV_COMM_PACKET_TYPE)ucData);
            }

            return bRet;
        }

        #region ShowElementSettingDlg

        /// <summary>
        /// ShowElementSettingDlg
        /// </summary>
        private bool ShowElementSettingDlg(ref ExternalDeviceCommPacketElement myExternalDeviceCommPacketElement, byte byteFrameType, int iElenentNo, UInt16 ucData)
        {
            // Returns true only when a dialog was shown, closed with OK, and its data was copied
            // back into the element.
            bool bRet = false;

            // The dialog works on a separate copy, so a cancelled dialog leaves the caller's
            // element untouched.
            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT myElement = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT();

            myElement.byteFrameType = myExternalDeviceCommPacketElement.byteFrameType;
            myElement.szElementName = myExternalDeviceCommPacketElement.szElementName;
            // The copy ends up holding the same bytes in its own list. Clearing and refilling it
            // keeps that content, so the dialog never holds the element's original list.
            myElement.byteDataArray = new List<byte>(myExternalDeviceCommPacketElement.byteDataArray);
            myElement.byteDataArray.Clear();
            myElement.byteDataArray.AddRange(myExternalDeviceCommPacketElement.byteDataArray);

            // The owning packet row is found again from the current cell, as in EditElement.
            int iRowIndex = GetSendReceiveRowIndex(dataGridViewProtocol.CurrentCell.RowIndex);
            int iRow = 0;

            uint iPacketLength = 0;

            if (iRowIndex >= 0)
            {
                // Counts the packet's rows: the owning row plus the following rows whose column 7
                // is empty. For example, a packet starting at row 10 with the next column 7 value
                // at row 13 gives 3.
                iRow = GetRowLines(iRowIndex, 7);
                // The element's row is computed as the packet start plus the element number minus
                // 1, so packet row 10 and element 3 give row 12. When no owning row exists, the
                // length stays 0.
                iPacketLength = GetPacketDataLength(iRowIndex, iRow, iRowIndex + (iElenentNo -1));
            }

            // The frame type selects one of several dialog classes. A frame type not listed falls
            // to default, opens nothing and returns false.
            switch (byteFrameType)
            {
                case 22:
                case 23:
                case 24:
                    // Each case follows the same pattern: SetData with the copy, the packet
                    // length, the packet type and the element number; show the dialog; on OK,
                    // GetData and copy the frame type, name and bytes back.
                    using( ElementGeneralDialog dlg = new ElementGeneralDialog() )
                    {
                        dlg.SetData(myElement, iPacketLength, (byte)ucData, (ushort)iElenentNo, m_llElementId);

                        if (DialogResult.OK == dlg.ShowDialog())
                        {
                            dlg.GetData(ref myElement);

                            myExternalDeviceCommPacketElement.byteFrameType = myElement.byteFrameType;
                            myExternalDeviceCommPacketElement.szElementName = myElement.szElementName;
                            // The element's list is cleared and refilled rather than replaced, so
                            // any other holder of that list instance also sees the new bytes.
                            myExternalDeviceCommPacketElement.byteDataArray.Clear();
                            myExternalDeviceCommPacketElement.byteDataArray.AddRange(myElement.byteDataArray);

                            bRet = true;
                        }
                    }
                    break;
                case 32:
                case 33:
                    using( ElementLengthDialog dlg = new ElementLengthDialog() )
                    {
                        dlg.SetData(myElement, iPacketLength, (byte)ucData, (ushort)iElenentNo, m_llElementId);

                        if (DialogResult.OK == dlg.ShowDialog())
                        {
                            dlg.GetData(ref myElement);

                            myExternalDeviceCommPacketElement.byteFrameType = myElement.byteFrameType;
                            myExternalDeviceCommPacketElement.szElementName = myElement.szElementName;
                            myExternalDeviceCommPacketElement.byteDataArray.Clear();
                            myExternalDeviceCommPacketElement.byteDataArray.AddRange(myElement.byteDataArray);
                            bRet = true;
                        }
                    }
                    break;
                case 65:
                case 73:
                    using( ElementConvertNotDialog dlg = new ElementConvertNotDialog() )
                    {
                        dlg.SetData(myElement, iPacketLength, (byte)ucData, (ushort)iElenentNo, m_llElementId);

                        if (DialogResult.OK == dlg.ShowDialog())
                        {
                            dlg.GetData(ref myElement);

                            myExternalDeviceCommPacketElement.byteFrameType = myElement.byteFrameType;
                            myExternalDeviceCommPacketElement.szElementName = myElement.szElementName;
                            myExternalDeviceCommPacketElement.byteDataArray.Clear();
                            myExternalDeviceCommPacketElement.byteDataArray.AddRange(myElement.byteDataArray);
                            bRet = true;
                        }
                    }
                    break;
                case 81:
                case 89:
                    using( ElementConvertDialog dlg = new ElementConvertDialog() )
                    {
                        dlg.SetData(myElement, iPacketLength, (byte)ucData, (ushort)iElenentNo, m_llElementId);

                        if (DialogResult.OK == dlg.ShowDialog())
                        {
                            dlg.GetData(ref myElement);
                            myExternalDeviceCommPacketElement.byteFrameType = myElement.byteFrameType;
                            myExternalDeviceCommPacketElement.szElementName = myElement.szElementName;
                            myExternalDeviceCommPacketElement.byteDataArray.Clear();
                            myExternalDeviceCommPacketElement.byteDataArray.AddRange(myElement.byteDataArray);
                            bRet = true;
                        }
                    }
                    break;
                case 96:
                    using( ElementCollationNotDialog dlg = new ElementCollationNotDialog() )
                    {
                        dlg.SetData(myElement, iPacketLength, (byte)ucData, (ushort)iElenentNo, m_llElementId);

                        if (DialogResult.OK == dlg.ShowDialog())
                        {
                            dlg.GetData(ref myElement);
                            myExternalDeviceCommPacketElement.byteFrameType = myElement.byteFrameType;
                            myExternalDeviceCommPacketElement.szElementName = myElement.szElementName;
                            myExternalDeviceCommPacketElement.byteDataArray.Clear();
                            myExternalDeviceCommPacketElement.byteDataArray.AddRange(myElement.byteDataArray);
                            bRet = true;
                        }
                    }
                    break;
                case 48:
                case 49:
                case 52:
                    // For these frame types, the check receives the packet's first row, its last
                    // row (start plus row count minus 1) and this element's row. When it returns
                    // true, an error message is shown and no dialog opens. Without an owning row
                    // the check is skipped and the dialog opens.
                    if (iRowIndex >= 0 && GetPacketExistMissCheckCodeElement(iRowIndex, iRowIndex + iRow - 1 ,iRowIndex + (iElenentNo -1)))
                    {
                        ShowErrMessage(SimpleDevCommPrtclSettingDlg.ProtocolSettingErrCode.ExistMultiMissCheckCodeElement);
                        bRet = false;
                    }
                    else
                    {
                        using( ElementMissCheckCodeDialog dlg = new ElementMissCheckCodeDialog() )
                        {
                            dlg.SetData(myElement, iPacketLength, (byte)ucData, (ushort)iElenentNo, m_llElementId);

                            if (DialogResult.OK == dlg.ShowDialog())
                            {
                                dlg.GetData(ref myElement);
                                myExternalDeviceCommPacketElement.byteFrameType = myElement.byteFrameType;
                                myExternalDeviceCommPacketElement.szElementName = myElement.szElementName;
                                myExternalDeviceCommPacketElement.byteDataArray.Clear();
                                myExternalDeviceCommPacketElement.byteDataArray.AddRange(myElement.byteDataArray);
                                bRet = true;
                            }
                        }
                    }
                    break;

                default:
                    break;
            }

            return bRet;
        }
        #endregion

        #region プロトコル番号変更

        /// <summary>
        /// プロトコル番号変更
        /// </summary>
        private void CommitProtocolNo(object sender, DataGridViewCellEventArgs e)
        {
            // Runs after a protocol number cell is committed. It moves the protocol's row block so
            // that it sits before the first row with a larger number.
            DataGridView dgv = (DataGridView)sender;
            DataTable table = (DataTable)dgv.DataSource;

            // Select with no filter returns an array of all rows. The scan below indexes it the
            // same way as the grid rows.
            DataRow[] resRows = table.Select();

            if( dgv.CurrentCell == null )
            {
                return;
            }

            int iOldProtocolNo = 0;

            int nCurrentRow = dgv.CurrentCell.RowIndex;

            // The block size is the current row plus the following rows that have an empty column
            // 0.
            int iRowCount = GetRowLines(nCurrentRow, 0);

            int iProtocolNo = 0;

            // If the new number is not an integer, the method returns without reordering or
            // refreshing anything.
            if( int.TryParse(resRows[nCurrentRow][0].ToString(), out iProtocolNo) == false)
            {
                return;
            }

            int iEndRow = 0;

            int iTmp = 0;
            bool bEqual = false;

            // Finds the insertion row, the first row whose number is larger than the new one.
            // bEqual is true when the last row numbered no higher than the new one is the edited
            // row, which means the block is already in place. Example: numbers 1, 4, 5 at rows 0,
            // 3, 5, with row 3 just set to 4: bEqual becomes true at row 3, and row 5 is larger,
            // so the end row becomes 3 and nothing moves.
            for (int i = 0; resRows.Length > i; i++)
            {
                string szTmp = resRows[i][0].ToString();

                if (szTmp != "")
                {
                    if (int.TryParse(szTmp, out iTmp))
                    {
                        if (iTmp > iProtocolNo)
                        {
                            iEndRow = i;

                            if (bEqual)
                            {
                                iEndRow = nCurrentRow;
                            }

                            break;
                        }
                        else
                        {
                            if (nCurrentRow == i)
                            {
                                bEqual = true;
                            }
                            else
                            {
                                bEqual = false;
                            }
                        }
                    }
                }

                // If the last row is reached without finding a larger number, the insertion point
                // is the end of the table.
                if (resRows.Length == i + 1)
                {
                    iEndRow = i + 1;
                    break;
                }
            }

            // The block is already in order, so only the tree, the old number's error info and the
            // error list are refreshed.
            if (iEndRow == nCurrentRow || bEqual == true)
            {
                CreateTreeView();

                iOldProtocolNo = 0;
                if (int.TryParse(m_szOldValue, out iOldProtocolNo))
                {
                    ClearDeletedProtocolErrInfo(iOldProtocolNo);
                }

                UpdateErrListAfterEdit(iProtocolNo, nCurrentRow);
                return;
            }

            // Detached so that the row removals and insertions below do not raise
            // OnProtocolCurrentCellChanged. It is re-attached before the current cell is set, so
            // that assignment does raise it.
            dataGridViewProtocol.CurrentCellChanged -= new EventHandler(OnProtocolCurrentCellChanged);

            // Moving up: each block row is copied into a new row, removed at its own index and
            // inserted at insertion row plus i. Because the insertion happens above, the next
            // block row keeps its index nCurrentRow + i + 1.
            if (iEndRow < nCurrentRow)
            {
                for (int i = 0; iRowCount > i; i++)
                {
                    DataRow row = table.Rows[nCurrentRow + i];

                    DataRow rowNew = table.NewRow();

                    // Copies columns 0 through 15 into the new row. A column beyond index 15 would
                    // not be carried over.
                    for (int j = 0; 16 > j; j++)
                    {
                        rowNew[j] = row[j];
                    }

                    table.Rows.RemoveAt(nCurrentRow + i);
                    table.Rows.InsertAt(rowNew, iEndRow + i);
                }
            }
            else
            {
                // Moving down: each removal shifts the next block row into nCurrentRow, so the
                // same index is always read. The row is inserted at iEndRow - 1 because the
                // removal shifted the target up by one. Example: a 3-row block at row 0 with
                // iEndRow 5 ends up at rows 2 to 4.
                for (int i = 0; iRowCount > i; i++)
                {
                    DataRow row = table.Rows[nCurrentRow];

                    DataRow rowNew = table.NewRow();

                    for (int j = 0; 16 > j; j++)
                    {
                        rowNew[j] = row[j];
                    }

                    table.Rows.RemoveAt(nCurrentRow);
                    table.Rows.InsertAt(rowNew, iEndRow - 1);
                }
            }

            // The new top row of the block is the insertion row when moving up. When moving down
            // it is iEndRow minus the block size, which is 5 - 3 = 2 in the example above.
            int iFirstIndex = 0;

            if (iEndRow < nCurrentRow)
            {
                iFirstIndex = iEndRow;
            }
            else
            {
                iFirstIndex = iEndRow - iRowCount;
            }

            // Passing false makes SetCellOptionForProtocol count the block rows itself and lock
            // cells before re-enabling them.
            SetCellOptionForProtocol(iFirstIndex, false, 0);

            dataGridViewProtocol.CurrentCellChanged += new EventHandler(OnProtocolCurrentCellChanged);

            dataGridViewProtocol.CurrentCell = dataGridViewProtocol[0, iFirstIndex];

            CreateTreeView();

            iOldProtocolNo = 0;
            if (int.TryParse(m_szOldValue, out iOldProtocolNo))
            {
                ClearDeletedProtocolErrInfo(iOldProtocolNo);
            }

            UpdateErrListAfterEdit(iProtocolNo, iFirstIndex);

            // m_iEditRow is set to the block's new top row.
            m_iEditRow = iFirstIndex;
        }

        #endregion

        #region 行数取得

        /// <summary>
        /// 指定行から、指定列に次の値がある行までの行数を取得
        /// </summary>
        private int GetRowLines(int iRow, int iCol)
        {
            // Counts the rows from iRow up to, but not including, the next row with a non-empty
            // value in column iCol, or up to the end of the table. The result is at least 1.
            // Column 0 values "1", "", "", "2" from row 0 give 3.
            DataTable table = (DataTable)dataGridViewProtocol.DataSource;

            int iLines = 1;

            while (table.Rows.Count > iRow + iLines)
            {
                string szValue = table.Rows[iRow + iLines][iCol].ToString();

                if (szValue != "")
                {
                    break;
                }

                iLines++;
            }

            return iLines;
        }

        #endregion

        #region プロトコルのセル設定

        /// <summary>
        /// プロトコルの各行のセル表示・編集可否を設定
        /// </summary>
        private void SetCellOptionForProtocol(int iStartRow, bool bFirstFlg, int iFirstRowCount)
        {
            // Resource strings give the send packet label and the parts of the receive labels.
            // Receive labels 1 to 16 are built as head + number + tail.
            string szSendPacket = StringResource.Instance.GetString((GXW3StringID)85027);
            string szReceivePacketHead = StringResource.Instance.GetString((GXW3StringID)85028);
            string szReceivePacketTail = StringResource.Instance.GetString((GXW3StringID)85029);

            string[] szReceivePacketNames = new string[16];

            for (int i = 1; 16 >= i; i++)
            {
                szReceivePacketNames[i - 1] = szReceivePacketHead + i.ToString() + szReceivePacketTail;
            }

            DataRow[] resRows = ((DataTable)dataGridViewProtocol.DataSource).Select();

            // With bFirstFlg true, the caller's row count is used and the initial locking pass is
            // skipped. With false, the count comes from column 0 via GetRowLines.
            int iRowCount = iFirstRowCount;

            if (bFirstFlg == false)
            {
                iRowCount = GetRowLines(iStartRow, 0);
            }

            byte bytePacketType = 0;
            int iEndRow = iStartRow + iRowCount;

            int iElementCount = 0;
            int iPacketCount = 0;
            int iDataSize = 0;

            // Element count, packet count and data size are recomputed at every row that starts a
            // protocol. Only the packet count is used below.
            GetProtocolDataForProtocol(iStartRow, ref iElementCount, ref iPacketCount, ref iDataSize);

            bool bFirstPacket = true;

            for (int iRow = iStartRow; iEndRow > iRow; iRow++)
            {
                // Records which of columns 0 to 12 are empty on this row. These flags drive every
                // enable and disable decision below.
                bool[] bEmpty = new bool[13];

                for (int j = 0; 13 > j; j++)
                {
                    bEmpty[j] = (resRows[iRow][j].ToString() == "");
                }

                if (bFirstFlg == false)
                {
                    // Locks all of columns 0 to 12 except column 9. The column loop below unlocks
                    // only the columns it enables.
                    for (int j = 0; 12 >= j; j++)
                    {
                        if (9 != j)
                        {
                            dataGridViewProtocol[j, iRow].ReadOnly = true;
                        }
                    }
                }

                // A row that starts a protocol gets a fresh name combo holding its current name
                // followed by the library names. Its interval column is read-only while the
                // trigger is 0 or unparsable.
                if (bEmpty[0] == false)
                {
                    dataGridViewProtocol[1, iRow] = new DataGridViewComboBoxCellProtocolNameEx();

                    DataGridViewComboBoxCellProtocolNameEx nameCell = (DataGridViewComboBoxCellProtocolNameEx)dataGridViewProtocol[1, iRow];

                    nameCell.Items.Add(resRows[iRow][1]);

                    SetProtocolNameComboCell(ref nameCell);

                    nameCell.DisplayStyleForCurrentCellOnly = true;
                    nameCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;

                    string szTrigger = (string)resRows[iRow][2];

                    UInt16 uiTrigger = 0;

                    if (UInt16.TryParse(szTrigger, out uiTrigger) == false)
                    {
                        uiTrigger = 0;
                    }

                    if (uiTrigger == 0)
                    {
                        dataGridViewProtocol[3, iRow].ReadOnly = true;
                    }
                    else
                    {
                        dataGridViewProtocol[3, iRow].ReadOnly = false;
                    }

                    iElementCount = 0;
                    iPacketCount = 0;
                    iDataSize = 0;

                    GetProtocolDataForProtocol(iRow, ref iElementCount, ref iPacketCount, ref iDataSize);

                    bFirstPacket = true;
                }

                // The packet type is taken only when the column 15 object exists and has bFlg set.
                // Otherwise the value from an earlier row carries over.
                ExternalDeviceCommPacketType myPacketType = (ExternalDeviceCommPacketType)resRows[iRow][15];

                if (myPacketType != null && myPacketType.bFlg)
                {
                    bytePacketType = myPacketType.bytePacketType;
                }

                // Makes sure column 7 is a combo cell with no items before labels are added.
                DataGridViewComboBoxCell packetCell = dataGridViewProtocol[7, iRow] as DataGridViewComboBoxCell;

                if (packetCell == null)
                {
                    dataGridViewProtocol[7, iRow] = new DataGridViewComboBoxCell();
                }
                else
                {
                    packetCell.Items.Clear();
                }

                // In each protocol, the first row with a column 7 value is offered the send label.
                // Later such rows are offered every receive label 1 to packet count minus 1, so a
                // packet count of 3 gives two receive labels.
                if (resRows[iRow][7].ToString() != "" && 0 < iPacketCount)
                {
                    if (bFirstPacket)
                    {
                        ((DataGridViewComboBoxCell)dataGridViewProtocol[7, iRow]).Items.Add(szSendPacket);
                        bFirstPacket = false;
                    }
                    else if (1 < iPacketCount)
                    {
                        for (int k = 1; iPacketCount > k; k++)
                        {
                            ((DataGridViewComboBoxCell)dataGridViewProtocol[7, iRow]).Items.Add(szReceivePacketNames[k - 1]);
                        }
                    }
                }

                ((DataGridViewComboBoxCell)dataGridViewProtocol[7, iRow]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

                // Frame type 0 in the column 14 element disables columns 11 and 12 in the checks
                // below. The code does not check this object for null here.
                ExternalDeviceCommPacketElement myElement = (ExternalDeviceCommPacketElement)resRows[iRow][14];

                // On continuation rows, empty cells are disabled: column 8 only when column 7 is
                // also empty, column 11 when column 9 is empty or the frame type is 0, and column
                // 12 when the frame type is 0. A protocol row with an empty name disables
                // everything except columns 0 and 1. Column 5 is disabled when column 4 is "0".
                for (int iCol = 0; 12 >= iCol; iCol++)
                {
                    bool bDisable = false;

                    if (bEmpty[0] && bEmpty[iCol])
                    {
                        if (8 == iCol)
                        {
                            if (bEmpty[7])
                            {
                                bDisable = true;
                            }
                        }
                        else if (11 == iCol)
                        {
                            if (bEmpty[9] || myElement.byteFrameType == 0)
                            {
                                bDisable = true;
                            }
                        }
                        else if (12 == iCol)
                        {
                            if (myElement.byteFrameType == 0)
                            {
                                bDisable = true;
                            }
                        }
                        else
                        {
                            bDisable = true;
                        }
                    }
                    else if (bEmpty[0] == false && bEmpty[1] && iCol != 0 && iCol != 1)
                    {
                        bDisable = true;
                    }
                    else if (5 == iCol)
                    {
                        if (bEmpty[0] == false && bEmpty[1] == false && "0" == (string)resRows[iRow][4])
                        {
                            bDisable = true;
                        }
                    }
                    else if (11 == iCol && myElement.byteFrameType == 0)
                    {
                        bDisable = true;
                    }

                    if (bDisable)
                    {
                        // Disabled combo columns hide their drop-down button. Column 1 hides it
                        // only when it has no items.
                        if (iCol == 1 || iCol == 2 || iCol == 4 || iCol == 7)
                        {
                            DataGridViewComboBoxCell comboCell = dataGridViewProtocol[iCol, iRow] as DataGridViewComboBoxCell;

                            if (comboCell != null && (comboCell.Items.Count < 1 || iCol != 1))
                            {
                                comboCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                            }
                        }
                        else if (iCol == 9 || iCol == 10 || iCol == 5 || iCol == 11)
                        {
                            dataGridViewProtocol[iCol, iRow].ReadOnly = true;
                            dataGridViewProtocol[iCol, iRow].Style.BackColor = Color.Gray;
                        }
                    }
                    else if (6 >= iCol)
                    {
                        if (3 == iCol)
                        {
                            string szTrigger = (string)resRows[iRow][2];

                            UInt16 uiTrigger = 0;

                            if (UInt16.TryParse(szTrigger, out uiTrigger) == false)
                            {
                                uiTrigger = 0;
                            }

                            if (uiTrigger == 0)
                            {
                                dataGridViewProtocol[3, iRow].ReadOnly = true;
                                dataGridViewProtocol[3, iRow].Style.BackColor = Color.Gray;
                            }
                            else
                            {
                                dataGridViewProtocol[3, iRow].ReadOnly = false;
                                dataGridViewProtocol[3, iRow].Style.BackColor = m_ProtocolColor;
                            }
                        }
                        else
                        {
                            dataGridViewProtocol[iCol, iRow].Style.BackColor = m_ProtocolColor;
                            dataGridViewProtocol[iCol, iRow].ReadOnly = false;
                        }
                    }
                    else
                    {
                        // Column 12 is left untouched when the frame type is 0.
                        if (12 == iCol && myElement.byteFrameType == 0)
                        {
                            continue;
                        }

                        // A packet type of 0 gives every packet column the send colour. Any other
                        // type colours only columns 7, 8, 11 and 12, and only columns 7, 8 and 9
                        // are unlocked.
                        if (bytePacketType == 0)
                        {
                            dataGridViewProtocol[iCol, iRow].Style.BackColor = m_SendColor;
                        }
                        else if (iCol == 7 || iCol == 8 || iCol == 11 || iCol == 12)
                        {
                            dataGridViewProtocol[iCol, iRow].Style.BackColor = m_ReceiveColor;
                        }

                        if (iCol == 7 || iCol == 8 || iCol == 9)
                        {
                            dataGridViewProtocol[iCol, iRow].ReadOnly = false;
                        }
                    }
                }
            }
        }

        #endregion

        #region プロトコル名コンボボックスに値を設定する
        /// <summary>
        /// The library name list is built on first use and then reused from
        /// m_ProtocolNameListForLibrary. Names other than the cell's value are inserted in front,
        /// keeping their order, so the current name ends up last. With current "B" and library A,
        /// B, C the items become A, C, B.
        /// </summary>
        private void SetProtocolNameComboCell(ref DataGridViewComboBoxCellProtocolNameEx dgComboBoxCell)
        {
            if (m_ProtocolNameListForLibrary == null)
            {
                List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> stParamExProtocolList = GetLibraryData(true);
                m_ProtocolNameListForLibrary = GetProtocolNameList(stParamExProtocolList);
            }
           

            int j = 0;
            for (int i = 0; m_ProtocolNameListForLibrary.Count() > i; i++)
            {
                if (dgComboBoxCell.Value.ToString() != m_ProtocolNameListForLibrary[i])
                {
                    dgComboBoxCell.Items.Insert(j, m_ProtocolNameListForLibrary[i]);
                    j++;
                }
            }
        }

        #endregion

        /// <summary>
        /// プロトコル名リストを生成
        /// </summary>
        private List<string> GetProtocolNameList(List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> stParamExProtocolList)
        {
            // Drops empty names and duplicates through a HashSet. The resulting order follows
            // HashSet enumeration, which is not guaranteed to match the input order.
            List<string> rList = new List<string>();

            rList.Clear();

            int iCount = stParamExProtocolList.Count();
            string szTmp = "";

            HashSet<string> myHashList = new HashSet<string>();

            for (int i = 0; iCount > i; i++)
            {
                szTmp = stParamExProtocolList[i].szProtocolName;

                if (szTmp != "")
                {
                    myHashList.Add(szTmp);
                }
            }

            rList.AddRange(myHashList);

            return rList;
        }

        #endregion

        #region 一括設定ボタンクリック時

        /// <summary>
        /// 一括設定ボタンクリック時
        /// </summary>
        private void ExecuteDeviceBatchSetting()
        {
            // Builds the protocol list from the grid. The same list object is handed to the dialog
            // and then to UpdateAllDevice, so whatever it holds after the dialog closes is what
            // gets applied.
            List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> stParamExProtocolList = new List<ST_PARAM_SIM_DEV_COMM_PROTOCOL>();

            CreateProtocolParameter( ref stParamExProtocolList );


            using( DeviceBatchSettingDialog dlg = new DeviceBatchSettingDialog( m_llElementId ) )
            {
                dlg.ProtocolList = stParamExProtocolList;

                if( DialogResult.OK == dlg.ShowDialog() )
                {
                    UpdateAllDevice( stParamExProtocolList, true, (int)dlg.StartProtocolNo, (int)dlg.EndProtocolNo );
                }
            }
        }

        #endregion

        #region プロトコル複数削除

        /// <summary>
        /// プロトコル複数削除
        /// </summary>
        private void ExecuteProtocolMultipleDeletes()
        {

            // The protocol number and row pairs are kept for DeleteProtocols. Only the numbers are
            // given to the dialog.
            List<ST_PROTOCOL_NO_ROW_NO> stProtocolNoList = GetProtocolNoList();

            List<int> iProtocolNoList = new List<int>();

            foreach( ST_PROTOCOL_NO_ROW_NO stProtocolNoRowNo in stProtocolNoList )
            {
                iProtocolNoList.Add( stProtocolNoRowNo.iProtocolNo );
            }

            using( ProtocolMultipleDeletes dlg = new ProtocolMultipleDeletes( m_llElementId ) )
            {
                dlg.ProtocolNoList = iProtocolNoList;

                if( DialogResult.OK == dlg.ShowDialog() )
                {
                    DeleteProtocols( stProtocolNoList, dlg.GetStartEndProtocolNo().Item1, dlg.GetStartEndProtocolNo().Item2);

                    int iProtocolCount = 0;
                    int iPacketCount = 0;
                    int iDataPer = 0;
                    // If the totals cannot be computed, the method returns before the tree, the
                    // error info and the error list are updated.
                    if (GetProtocolDataForGrid(ref iProtocolCount, ref iPacketCount, ref iDataPer) == false)
                    {
                        return;
                    }

                    UpdateTotalProtocolNum(iProtocolCount);
                    UpdateTotalPacketNum(iPacketCount);
                    UpdateTotalDataAreaUseRate(iDataPer);
                    CreateTreeView();

                    int iStart = dlg.GetStartEndProtocolNo().Item1;
                    int iEnd = dlg.GetStartEndProtocolNo().Item2;

                    // Error info is cleared for every number in the inclusive range, for example
                    // 3, 4 and 5 for the range 3 to 5, even for numbers that had no protocol.
                    for( int i = iStart; iEnd >= i; i++ )
                    {
                        ClearDeletedProtocolErrInfo(i);
                    }

                    // Called with -1 and -1 because no single edited row remains after a deletion.
                    UpdateErrListAfterEdit(-1, -1);
                }
            }
        }

        #endregion

        #region 機器全体設定

        /// <summary>
        /// 機器全体設定
        /// </summary>
        private void UpdateAllDevice(List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> stParamExProtocolList, bool bRangeFlg, int iMin, int iMax)
        {
            // When a range is used and it is inverted, nothing is changed.
            if (bRangeFlg && iMin > iMax)
            {
                return;
            }

            DataTable table = (DataTable)dataGridViewProtocol.DataSource;

            // CreateRows rebuilds rows from the protocol list. They are matched to the grid rows
            // by index, so differing counts abort without changes.
            List<DataRow> stTmpParamExProtocolList = CreateRows(table, stParamExProtocolList, "");

            DataRow[] resRows = table.Select();

            if (resRows.Count() != stTmpParamExProtocolList.Count())
            {
                return;
            }

            bool bStart = false;

            // With a range, a numbered row inside it is applied and clears bStart. A row outside
            // it sets bStart, so its continuation rows are skipped too. For the range 2 to 3,
            // protocols 1 and 4 are skipped with all their rows. Without a range, every row is
            // applied.
            for (int i = 0; stTmpParamExProtocolList.Count() > i; i++)
            {
                if (bRangeFlg)
                {
                    int iNo = 0;

                    if( int.TryParse(resRows[i][0].ToString(), out iNo) )
                    {
                        bStart = false;
                        if (iMin <= iNo && iMax >= iNo)
                        {
                        }
                        else
                        {
                            bStart = true;
                            continue;
                        }
                    }
                    else
                    {
                        if (bStart)
                        {
                            continue;
                        }
                    }
                }

                // Column 5 is always copied. For frame types 65, 73, 81 and 89, the element's
                // bytes are also replaced in place and column 12 is copied.
                resRows[i][5] = stTmpParamExProtocolList[i][5];

                ExternalDeviceCommPacketElement row1 = (ExternalDeviceCommPacketElement)resRows[i][14];

                if (65 == row1.byteFrameType || 73 == row1.byteFrameType || 81 == row1.byteFrameType || 89 == row1.byteFrameType)
                {
                    ExternalDeviceCommPacketElement row2 = (ExternalDeviceCommPacketElement)stTmpParamExProtocolList[i][14];

                    row1.byteDataArray.Clear();
                    row1.byteDataArray.AddRange( row2.byteDataArray );

                    resRows[i][12] = stTmpParamExProtocolList[i][12];

                }
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
