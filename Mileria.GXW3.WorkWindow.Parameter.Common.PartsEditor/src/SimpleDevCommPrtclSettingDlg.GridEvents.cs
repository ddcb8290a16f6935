/*
 * Handles user interaction in the protocol settings dialog. It builds a tree of protocols and
 * their send and receive packets from the DataTable behind dataGridViewProtocol, and reacts to
 * edits, keys, clicks and context menu openings on that grid. A cell edit passes through
 * OnCellBeginEdit, which saves the old value, then OnCellValidating and OnCellValidated, which set
 * shared flags, then OnCellEndEdit, which checks, normalizes and commits the value. On failure
 * OnCellEndEdit restores the saved value and stores the row in m_iEditRow, and
 * OnProtocolCellPainting later reselects that row. Combo box columns commit at once through
 * OnCurrentCellDirtyStateChanged and OnCellValueChangedProtocol, while m_bControlContextMenu and
 * m_bMouseDownRight control which menu items are enabled and where the menu opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using System.Diagnostics;



namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// シンプルデバイス通信プロトコル設定ダイアログ
    /// </summary>
    public partial class SimpleDevCommPrtclSettingDlg : Form
    {
        /// <summary>
        /// ツリービューの作成
        /// </summary>
        private void CreateTreeView()
        {
            //ツリービューを更新中は再描画を停止する
            treeView1.BeginUpdate();

            //ツリービューをクリア
            treeView1.Nodes.Clear();
            // Rebuilds the whole tree on each call. Each protocol row gets a root node, and each
            // row whose column-15 packet object has bFlg set gets a child node. Every node's Tag
            // is an int[4] holding protocol number, packet type, packet sequence number and
            // element number, with -1 in unused slots. OnTreeNodeAfterSelect reads the same layout
            // to find the grid row again. OnCellEndEdit calls this again after a data-name edit,
            // because child labels include column 8.
            DataTable protocolTbl = (DataTable)dataGridViewProtocol.DataSource;
            int iProtocolNo = 0;
            // iIndex holds the packet type of the most recently added child and is not reset
            // between protocols. iNum is the running sequence number within one packet type.
            int iIndex = 0;
            int iNum = 0;
            int iMinRowNo = 0;

            //プロトコル全体/送信パケット/受信パケットの区切りindex取得
            List<ST_PROTOCOL_NO_ROW_NO> RowInformation = GetProtocolNoList();

            //プロトコルNo分繰り返す
            for(int iNoMargin = 0; iNoMargin < RowInformation.Count; iNoMargin++)
            {
                // Each entry gives the first grid row of one protocol, in the order
                // GetProtocolNoList returns them.
                ST_PROTOCOL_NO_ROW_NO RowData = RowInformation[iNoMargin];

                //プロトコルNoの表示
                TreeNode nd = new TreeNode();
                // The root label joins columns 0 and 1 of the protocol's first row as
                // "number:name", for example "3:Read".
                nd.Text = protocolTbl.Rows[RowData.iRow][0].ToString() + ":" + protocolTbl.Rows[RowData.iRow][1].ToString();

                // A protocol number that is not an integer ends the whole loop before this node is
                // added. That protocol and every later one are then missing from the tree, but
                // EndUpdate and LinkageProtocolGridToTree still run.
                if(int.TryParse(protocolTbl.Rows[RowData.iRow][0].ToString(), out iProtocolNo) == false)
                {
                    break;
                }

                // Root nodes carry only the protocol number. OnTreeNodeAfterSelect sees iNum = -1
                // and selects the protocol name column.
                nd.Tag = new int[] { iProtocolNo, -1, -1, -1 };
                treeView1.Nodes.Add(nd);

                // Sequence numbering starts again at 1 for every protocol.
                iNum = 1;

                //受信パケットタイプのエリア/送信エリアの境目直前の行indexを取得
                if(RowInformation.Count > iNoMargin + 1)
                {
                    // A protocol's rows end just before the next protocol's first row, or at the
                    // grid's last row for the final protocol. Example: protocols starting at rows
                    // 0 and 5 with RowCount 9 cover rows 0–4 and 5–8.
                    iMinRowNo = RowInformation[iNoMargin + 1].iRow - 1;
                }
                else
                {
                    iMinRowNo = dataGridViewProtocol.RowCount - 1;
                }

                //行数分繰り返す
                for(int iMargin = RowData.iRow; iMargin <= iMinRowNo; iMargin++)
                {
                    //送信パケット/受信パケット/要素の情報を取得
                    ExternalDeviceCommPacketType Packet = (ExternalDeviceCommPacketType)protocolTbl.Rows[iMargin][15];

                    //送信分パケット/受信パケットがあれば
                    if(Packet != null && Packet.bFlg == true)
                    {
                        // Numbering restarts when the type changes from 0 to 1. Packets of types
                        // 0, 1, 1 get (type, number) pairs (0,1), (1,1), (1,2), because the first
                        // type-1 packet sees iIndex still 0 and resets iNum.
                        if(iIndex == 0 && 1 == Packet.bytePacketType)
                        {
                            iNum = 1;
                        }
                        iIndex = Packet.bytePacketType;

                        //送信/受信パケットの要素を作成
                        TreeNode PacketNode = new TreeNode();
                        // The child label joins columns 7 and 8 of the packet's own row, in the
                        // same "number:name" form as the root.
                        PacketNode.Text = protocolTbl.Rows[iMargin][7].ToString() + ":" + protocolTbl.Rows[iMargin][8].ToString();
                        PacketNode.Tag = new int[] { iProtocolNo, iIndex, iNum, -1 };

                        nd.Nodes.Add(PacketNode);
                        iNum++;
                    }
                }
            }

            //項目をすべて追加した後に再描画されるようにする
            treeView1.EndUpdate();
            // Runs after EndUpdate, once every node has been added.
            LinkageProtocolGridToTree();
        }

        #region データグリッドビュー(プロトコルリスト)の各イベント
        /// <summary>
        /// セル編集開始
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if(dataGridViewProtocol.CurrentCell == null)
            {
                return;
            }

            // Saves the text before editing. OnCellEndEdit restores it when a check fails, and
            // OnCellValueChangedProtocol compares against it to tell whether anything changed.
            // Columns 0, 3, 4, 5, 7, 8 and 9 all share m_szOldValue.
            if(0 == dataGridViewProtocol.CurrentCell.ColumnIndex ||
                3 == dataGridViewProtocol.CurrentCell.ColumnIndex ||
                5 == dataGridViewProtocol.CurrentCell.ColumnIndex ||
                8 == dataGridViewProtocol.CurrentCell.ColumnIndex ||
                9 == dataGridViewProtocol.CurrentCell.ColumnIndex ||
                4 == dataGridViewProtocol.CurrentCell.ColumnIndex ||
                7 == dataGridViewProtocol.CurrentCell.ColumnIndex)
            {
                //編集前の値を設定
                m_szOldValue = dataGridViewProtocol.CurrentCell.Value.ToString();
            }
            else if(1 == dataGridViewProtocol.CurrentCell.ColumnIndex)
            {
                //編集前のプロトコル名を設定
                m_szOldProtocolName = dataGridViewProtocol.CurrentCell.Value.ToString();
                // The name column fills two fields: m_szOldProtocolName for the unchanged-name
                // tests in validation and value-changed handling, and m_szOldValue for the restore
                // in OnCellEndEdit.
                m_szOldValue = m_szOldProtocolName;
            }
            else if(2 == dataGridViewProtocol.CurrentCell.ColumnIndex)
            {
                //編集前のトリガを設定
                m_szOldTrigger = dataGridViewProtocol.CurrentCell.Value.ToString();
            }
            else
            {
                // Any other column leaves the saved values from the previous edit in place.
                return;
            }

        }

        /// <summary>
        /// セル入力値検証
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            //コンボボックスのテキスト変更中以外の場合無視
            if(dataGridViewProtocol.EditingControl != null)
            {
                // Runs only while an editing control is active. Only the protocol name column (1)
                // is checked here.
                Trace.WriteLine("<イベント_60>OnCellValidating");

                DataGridView dgv = (DataGridView)sender;
                int iCol = dgv.CurrentCell.ColumnIndex;

                //入力した値が不正値かチェックする
                if(1 == iCol)
                {
                    // 編集中でない場合は処理しない
                    if(e.RowIndex == dgv.NewRowIndex || m_szOldProtocolName == e.FormattedValue.ToString())
                    {
                        // A name equal to the saved one, or a name on the new-row placeholder,
                        // leaves m_NeedCommitProtocolName and m_iProtocolNameCheckResult as they
                        // were.
                        return;
                    }

                    //プロトコル名のチェック
                    m_iProtocolNameCheckResult = CheckDataName(e.FormattedValue.ToString());
                    // The check result is stored whether or not it succeeds, and validation is
                    // never cancelled here. OnCellEndEdit reads the stored result for column 1 and
                    // reports a failure there instead.
                    if(ProtocolSettingErrCode.Success == m_iProtocolNameCheckResult)
                    {
                        //プロトコル名反映フラグにOnセット
                        m_NeedCommitProtocolName = true;

                        // Typed text that is not yet among the combo's items is appended before
                        // being assigned as the cell value, since a combo box cell's value must
                        // match one of its items.
                        DataGridViewComboBoxCell Cmb = (DataGridViewComboBoxCell)dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        int count = Cmb.Items.Count;
                        if(!Cmb.Items.Contains(e.FormattedValue))
                        {
                            //プルダウンに追加する
                            Cmb.Items.Add(e.FormattedValue);
                        }
                        dgv[e.ColumnIndex, e.RowIndex].Value = e.FormattedValue;
                        // If an item was appended and the list already held more entries than
                        // m_LibraryData, the entry at index m_LibraryData.Count() is removed, so
                        // the list keeps its earlier length. Example: 5 library entries and 7
                        // items; appending makes 8, then item 5 is removed, leaving 7.
                        if(count < Cmb.Items.Count && m_LibraryData.Count() < count)
                        {
                            //プルダウンから削除
                            Cmb.Items.RemoveAt(m_LibraryData.Count());
                        }
                        else
                        {

                            //プルダウンから該当する値を削除する
                            int iIndex = Cmb.Items.Add("");
                            // Otherwise an empty item is appended and removed straight away, which
                            // leaves the item list as it was after the steps above.
                            Cmb.Items.RemoveAt(iIndex);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// セル検証完了
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnCellValidated(object sender, DataGridViewCellEventArgs e)
        {
            //コンボボックスのテキスト変更中以外の場合無視
            if(dataGridViewProtocol.EditingControl != null)
            {
                // Marks that a validated edit is waiting. OnCellEndEdit does nothing more unless
                // this flag is set, and it clears the flag.
                m_bValidated = true;	//変更あり
            }
        }

        /// <summary>
        /// セル編集完了
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if(dataGridViewProtocol.CurrentCell == null)
            {
                return;
            }

            // The switch below uses the current cell's column rather than e.ColumnIndex.
            int iCol = dataGridViewProtocol.CurrentCell.ColumnIndex;

            //コンボボックスのときはコントロールのKeyDownを解除する。
            if(1 == iCol || 2 == iCol || 4 == iCol)
            {
                // Detaches the KeyDown handler that OnEditingControlShowing attached, so it is not
                // attached twice the next time that editing control is shown.
                if(m_ComboBoxEditingControl != null)
                {
                    m_ComboBoxEditingControl.KeyDown -= new KeyEventHandler(editingControl_KeyDown);
                }
            }

            //コンボボックスのテキスト変更中以外の場合無視
            if(m_bValidated == false)
            {
                // An edit that OnCellValidated never marked is neither checked nor committed.
                return;
            }
            // Cleared at once, so a later end-edit with no new validation does not run the checks
            // again.
            m_bValidated = false;

            ProtocolSettingErrCode iResult = ProtocolSettingErrCode.Success;
            string szValue = dataGridViewProtocol.CurrentCell.Value.ToString();

            switch(dataGridViewProtocol.CurrentCell.ColumnIndex)
            {
                // Protocol number column: checked against its own row, rewritten through
                // NormalizeUInt32, then committed by CommitProtocolNo.
                case 0:    //プロトコルNo列
                    //入力値にエラーがないかチェックする
                    iResult = CheckProtocolNo(szValue, dataGridViewProtocol.CurrentCell.RowIndex);
                    if(ProtocolSettingErrCode.Success == iResult)
                    {
                        //エラーがなければ正規化した値で設定する
                        dataGridViewProtocol.CurrentCell.Value = NormalizeUInt32(szValue);

                        //プロトコルNoの反映処理
                        CommitProtocolNo(sender, e);

                    }
                    break;
                // Timeout column: normalized, then the error list is refreshed for the protocol
                // number in column 0 of the same row. If column 0 does not parse as a ushort,
                // usProtocolNo stays 0.
                case 3:   //タイムアウト列
                    //入力値にエラーがないかチェックする
                    iResult = CheckInterval(szValue);
                    if(ProtocolSettingErrCode.Success == iResult)
                    {
                        //エラーがなければ正規化した値で設定する
                        dataGridViewProtocol.CurrentCell.Value = NormalizeUInt32(szValue);
                        ushort usProtocolNo = 0;
                        ushort.TryParse(dataGridViewProtocol[0, dataGridViewProtocol.CurrentCell.RowIndex].Value.ToString(), out usProtocolNo);
                        UpdateErrListAfterEdit(usProtocolNo, dataGridViewProtocol.CurrentCell.RowIndex);

                    }
                    break;
                // Receive result column: a non-empty normalized string from
                // CheckReceiveComparisonResult is used first. Otherwise the cell gets
                // NormalizeDevice of the typed text.
                case 5:    //受信結果列
                    //入力値にエラーがないかチェックする
                    string argsNormalizedStr = "";
                    iResult = CheckReceiveComparisonResult(szValue, ref argsNormalizedStr);
                    if(ProtocolSettingErrCode.Success == iResult)
                    {
                        //エラーがなければ正規化した値で設定する
                        if(!String.IsNullOrEmpty(argsNormalizedStr))
                        {
                            dataGridViewProtocol.CurrentCell.Value = argsNormalizedStr;
                        }
                        else
                        {
                            dataGridViewProtocol.CurrentCell.Value = NormalizeDevice(szValue);
                        }

                        ushort usProtocolNo = 0;
                        ushort.TryParse(dataGridViewProtocol[0, dataGridViewProtocol.CurrentCell.RowIndex].Value.ToString(), out usProtocolNo);
                        UpdateErrListAfterEdit(usProtocolNo, dataGridViewProtocol.CurrentCell.RowIndex);
                    }
                    break;
                // The name is committed only when validation succeeded and set
                // m_NeedCommitProtocolName. If OnCellValueChangedProtocol already committed it,
                // the flag is false and this branch does nothing.
                case 1:     //プロトコル名列
                    //クリック判定フラグが立っているかがいコントロールに違う値を入力している場合プロトコル名を反映させる
                    if(ProtocolSettingErrCode.Success == m_iProtocolNameCheckResult && m_NeedCommitProtocolName)
                    {
                        //プロトコル名の反映処理
                        CommitProtocolName(sender, e);
                        m_NeedCommitProtocolName = false;
                    }
                    else
                    {
                        //フォームから確定できなかった場合はエラー情報を反映させる
                        iResult = m_iProtocolNameCheckResult;	//プロトコル名チェック結果
                        // A failed check moves into iResult so the message is shown below. The
                        // stored result goes back to Success so the next name edit starts clean.
                        m_iProtocolNameCheckResult = ProtocolSettingErrCode.Success;
                    }
                    break;

                // Data names sit on packet rows, so GetProtocolNoRowIndex finds the owning
                // protocol row for the error list. A result of -1 skips both the error list and
                // the tree rebuild, which is needed otherwise because tree labels show column 8.
                case 8:	//データ名列
                    //入力値にエラーがないかチェックする
                    iResult = CheckDataName(szValue);
                    if(ProtocolSettingErrCode.Success == iResult)
                    {
                        ushort usProtocolNo = 0;
                        int iRowIndex = GetProtocolNoRowIndex(dataGridViewProtocol.CurrentCell.RowIndex);
                        if(-1 != iRowIndex)
                        {
                            ushort.TryParse(dataGridViewProtocol[0, iRowIndex].Value.ToString(), out usProtocolNo);
                            UpdateErrListAfterEdit(usProtocolNo, iRowIndex);
                            CreateTreeView();
                        }
                    }
                    break;

                // The packet number uses the same row-aware check as an element number, is
                // normalized, and is committed by CommitElementNo.
                case 9:	//パケット番号(ID)
                    //入力値にエラーがないかチェックする
                    iResult = CheckElementNo(szValue, dataGridViewProtocol.CurrentCell.RowIndex);	//要素番号と同じチェック
                    if(ProtocolSettingErrCode.Success == iResult)
                    {
                        //エラーがなければ正規化した値で設定する
                        dataGridViewProtocol.CurrentCell.Value = NormalizeUInt32(szValue);

                        //要素番号の反映処理
                        CommitElementNo(sender, e);
                    }
                    break;

                default:
                    break;
            }

            // On any failure the message is shown, the saved value is written back, and the row
            // goes into m_iEditRow. OnProtocolCellPainting then reselects that row and returns
            // focus to the grid.
            if(ProtocolSettingErrCode.Success != iResult)
            {
                //エラーがあった場合入力値を元に戻す
                ShowErrMessage(iResult);
                dataGridViewProtocol.CurrentCell.Value = m_szOldValue;
                m_iEditRow = dataGridViewProtocol.CurrentCell.RowIndex;
            }

            return;
        }

        #endregion

        #region データグリッドビュー(プロトコルリスト,要素リストの両方)のイベント
        /// <summary>
        /// キーダウン
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void DataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if(dataGridViewProtocol.CurrentCell == null)
            {
                return;
            }
            // flg becomes e.Handled at the end. It is set true for keys this handler takes over,
            // which stops the grid's own handling of them, such as moving down on Enter or to the
            // next cell on Tab.
            bool flg = false;

            //選択中セルがどこのセルか調べる
            bool bProtocolFlg = IsCurrentCellOnProtocol();	//選択中のプロトコル
            // These four flags sort the current cell into protocol, receive packet, send packet or
            // element rows. OnContextMenuOpening uses the same helpers, so shortcuts and menu
            // items follow the same rules.
            bool bReceivePacketFlg = IsCurrentCellOnReceivePacket();	//選択中の受信パケット
            bool bSendPacketFlg = IsCurrentCellOnSendPacket();	//選択中の送信パケット
            bool bElementFlg = IsCurrentCellOnElement();	//選択中の要素

            switch(e.KeyCode)
            {
                // Delete removes protocols, receive packets and elements, but not send packets.
                // The key counts as handled either way.
                case Keys.Delete:
                    if(bProtocolFlg || bReceivePacketFlg || bElementFlg)
                    {
                        //削除
                        OnDelete();
                    }
                    flg = true;
                    break;
                // Ctrl+C copies any of the four kinds. A plain C is left to the grid.
                case Keys.C:
                    if(e.Control)
                    {
                        if(bProtocolFlg || bReceivePacketFlg || bSendPacketFlg || bElementFlg)
                        {
                            //コピー
                            OnCopy();
                        }
                        flg = true;
                    }
                    break;
                case Keys.V:
                    if(e.Control)
                    {
                        // Overwrite paste needs the copied kind to match the selection. A protocol
                        // pastes onto a protocol and an element onto an element. A copied packet
                        // of type 1 pastes onto a receive packet, and type 0 onto a send packet.
                        int iPacketType = m_CopyData.GetPacketType();
                        //プロトコルのときだけ貼り付けができる
                        bool bCanPasteProtocolFlg = bProtocolFlg && (CopyDataType.PROTOCOL == m_CopyData.DataType);

                        //通知受信パケットのとき
                        bool bReceivePacketPasteFlg = false;
                        if(CopyDataType.PACKET == m_CopyData.DataType)
                        {
                            if(((bReceivePacketFlg && 1 == iPacketType))
                                || (bSendPacketFlg && 0 == iPacketType))
                            {
                                bReceivePacketPasteFlg = true;
                            }
                        }   //↑パケットではない場合はコピー時点でダイアログを開いているのでここには通らない↑
                        //要素のとき
                        bool bElementPasteFlg = (bElementFlg && (CopyDataType.ELEMENT == m_CopyData.DataType));

                        if(bCanPasteProtocolFlg || bReceivePacketPasteFlg || bElementPasteFlg)
                        {
                            OnOverWritePaste();
                        }
                        flg = true;
                    }
                    break;
                // Enter opens the communication settings from column 6 of a protocol row, the
                // element type dialog from column 10, or the element dialog from columns 11 and
                // 12.
                case Keys.Return:
                    //Enterキー押下

                    //プロトコルの場合
                    if(IsCurrentRowOnProtocol() && 6 == dataGridViewProtocol.CurrentCell.ColumnIndex)
                    {
                        EditCommunicationSetting();
                        flg = true;
                    }
                    else if(10 == dataGridViewProtocol.CurrentCell.ColumnIndex)
                    {
                        //要素設定ダイアログを開いて要素設定があったら
                        if(EditElementType())
                        {
                            // After a change in the element type dialog, packet sizes and the
                            // usage rate are recomputed. If GetProtocolDataForGrid fails, the
                            // method returns before e.Handled is set, so the Enter key stays
                            // unhandled.
                            int iSendPacketSize = 0;
                            int iReceivePacketSize = 0;
                            int iUseRate = 0;
                            if(false == GetProtocolDataForGrid(ref iSendPacketSize, ref iReceivePacketSize, ref iUseRate))
                            {
                                return;
                            }
                            UpdateTotalDataAreaUseRate(iUseRate);
                            ushort usProtocolNo = 0;
                            int iRowIndex = GetProtocolNoRowIndex(dataGridViewProtocol.CurrentCell.RowIndex);
                            if(-1 != iRowIndex)
                            {
                                ushort.TryParse(dataGridViewProtocol[0, iRowIndex].Value.ToString(), out usProtocolNo);
                                UpdateErrListAfterEdit(usProtocolNo, iRowIndex);
                            }
                        }
                        flg = true;
                    }
                    else if((11 == dataGridViewProtocol.CurrentCell.ColumnIndex) || (12 == dataGridViewProtocol.CurrentCell.ColumnIndex))
                    {
                        DataTable protocolTbl = (DataTable)dataGridViewProtocol.DataSource;
                        int iRowIndex = dataGridViewProtocol.CurrentCell.RowIndex;
                        // Column 14 holds the element object. A missing element or frame type 0
                        // opens nothing, and Enter is left to the grid.
                        ExternalDeviceCommPacketElement cell = (ExternalDeviceCommPacketElement)protocolTbl.Rows[iRowIndex][14];

                        if((cell != null) && (0 != cell.byteFrameType))
                        {
                            if(EditElement())
                            {
                                // Only frame types 22, 23 and 24 recompute packet sizes and the
                                // usage rate after an element edit. Every successful edit
                                // refreshes the error list for the owning protocol.
                                if((22 == cell.byteFrameType) ||
                                   (23 == cell.byteFrameType) ||
                                   (24 == cell.byteFrameType))
                                {
                                    int iSendPacketSize = 0;
                                    int iReceivePacketSize = 0;
                                    int iUseRate = 0;
                                    if(false == GetProtocolDataForGrid(ref iSendPacketSize, ref iReceivePacketSize, ref iUseRate))
                                    {
                                        return;
                                    }
                                    UpdateTotalDataAreaUseRate(iUseRate);
                                }
                                int iProtocolRowIndex = GetProtocolNoRowIndex(dataGridViewProtocol.CurrentCell.RowIndex);
                                if(-1 != iProtocolRowIndex)
                                {
                                    ushort usProtocolNo = 0;
                                    ushort.TryParse(dataGridViewProtocol[0, iProtocolRowIndex].Value.ToString(), out usProtocolNo);
                                    UpdateErrListAfterEdit(usProtocolNo, iProtocolRowIndex);
                                }
                            }
                            flg = true;
                        }
                    }
                    break;

                // Shift+Tab moves to the tree, or to the add-protocol button when the tree panel
                // is collapsed. Tab moves to the error list.
                case Keys.Tab:
                    //Tabキー押下
                    if(e.Shift)
                    {
                        if(SplitContainer2_Protocol.Panel1Collapsed)
                        {
                            button_AddProtocol.Focus();
                        }
                        else
                        {
                            treeView1.Focus();
                        }
                    }
                    else
                    {
                        dataGridViewErrorList.Focus();
                    }
                    flg = true;
                    break;

                // Apps and Shift+F10 only set m_bControlContextMenu and leave the key unhandled.
                // The menu still opens, and OnContextMenuOpening enables its items for the current
                // cell.
                case Keys.Apps:
                    //アプリケーションキー押下
                    m_bControlContextMenu = true;
                    break;

                case Keys.F10:
                    //Shift + F10押下
                    if(e.Shift)
                    {
                        m_bControlContextMenu = true;
                    }
                    break;
                default:
                    break;
            }

            e.Handled = flg;
        }

        /// <summary>
        /// マウスのボタンを押した
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            //マウスの右ボタンが押されたかどうかを記憶
            if(e.Button == MouseButtons.Right)
            {
                // OnContextMenuOpened reads and clears this flag to tell a menu opened by mouse
                // from one opened by keyboard.
                m_bMouseDownRight = true;
            }
        }

        /// <summary>
        /// セルのコンテキストメニューが必要になった
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnCellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // 編集中はコンテキストメニューを表示しない
            if(dataGridViewProtocol.EditingControl != null)
            {
                // No menu is offered during an edit. OnContextMenuOpening also cancels the opening
                // in that case.
                return;
            }

            //マウスの右クリックで表示されたときはCurrentCellを移動する
            if((0 <= e.RowIndex) && (0 <= e.ColumnIndex) && (12 >= e.ColumnIndex))
            {
                // A right-click on a cell in columns 0 to 12 makes that cell current first, so the
                // menu items refer to the clicked cell. Header clicks (index -1) leave the current
                // cell unchanged.
                dataGridViewProtocol.CurrentCell = dataGridViewProtocol[e.ColumnIndex, e.RowIndex];
            }
            // Lets the next OnContextMenuOpening enable items based on the current cell.
            m_bControlContextMenu = true;
        }

        /// <summary>
        /// コンテキストメニュー表示中
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnContextMenuOpening(object sender, CancelEventArgs e)
        {
            //コンテキストメニューを表示できるかどうか
            bool bControlContextMenu = m_bControlContextMenu;

            //コンテキストメニューを表示できるかどうかをリセットしておく
            m_bControlContextMenu = false;

            // 編集中はコンテキストメニュー表示をキャンセルする
            if(dataGridViewProtocol.EditingControl != null)
            {
                // The flag was already copied and cleared, so each opening needs a fresh set from
                // the key, cell or right-click handlers. An opening during an edit is cancelled
                // outright.
                e.Cancel = true;
                return;
            }

            //既にコンテキストメニューが表示されている場合も表示できない
            if(m_contextMenu.Visible)
            {
                // A menu that is already visible counts as allowed, so its items are recomputed
                // rather than all disabled.
                bControlContextMenu = true;
            }

            //コンテキストメニューを表示できない場合
            if(bControlContextMenu == false)
            {
                //コンテキストメニューが表示されないように設定する
                m_OpenCommunicationSettingMenuItem.Enabled = false;
                // Without the flag, every item is disabled except New Data Paste. That item stays
                // available whenever a protocol is on the copy buffer, matching the rule further
                // below that pasting a new protocol does not depend on the selection.
                m_DeleteMenuItem.Enabled = false;
                m_CopyMenuItem.Enabled = false;
                m_OverWritePasteMenuItem.Enabled = false;

                //プロトコルを選択中の場合貼り付け可能かどうかはコピーデータがプロトコルかどうかで判定する
                m_NewDataPasteMenuItem.Enabled = (CopyDataType.PROTOCOL == m_CopyData.DataType);

                m_AddReceivePacketMenuItem.Enabled = false;

                m_AddElementMenuItem.Enabled = false;

                return;
            }

            //選択中セルがどこのセルか調べる
            bool bProtocolFlg = IsCurrentCellOnProtocol();
            // Same row classification as in DataGridView_KeyDown.
            bool bReceivePacketFlg = IsCurrentCellOnReceivePacket();	//選択中の受信パケット
            bool bSendPacketFlg = IsCurrentCellOnSendPacket();	//選択中の送信パケット
            bool bElementFlg = IsCurrentCellOnElement();	//選択中の要素
            bool bProtocolOpenFlg = false;			//プロトコルが有効かどうか
            if(dataGridViewProtocol.CurrentCell != null)
            {
                int iIndex = GetProtocolNoRowIndex(dataGridViewProtocol.CurrentCell.RowIndex);
                if(-1 != iIndex)
                {
                    // A protocol counts as enabled when column 4 of its owning row is not "0".
                    // With no current cell or no owning row it stays false, which disables Add
                    // Receive Packet and new-paste of packets.
                    bProtocolOpenFlg = ("0" != (string)dataGridViewProtocol[4, iIndex].Value);
                }
            }
            // The copied packet's type drives both paste rules below: 1 matches receive packets
            // and 0 matches send packets.
            int iPacketType = m_CopyData.GetPacketType();

            //選択中要素に応じてコンテキストメニューを有効/無効にする

            //受信パケット追加：プロトコル、送信/受信パケット、要素選択中かつプロトコル有効
            m_AddReceivePacketMenuItem.Enabled = ((bProtocolFlg || bReceivePacketFlg || bSendPacketFlg || bElementFlg) && bProtocolOpenFlg);

            //要素追加：送信/受信パケット、要素選択中
            m_AddElementMenuItem.Enabled = (bReceivePacketFlg || bSendPacketFlg || bElementFlg);

            //通信設定編集：プロトコル選択中
            m_OpenCommunicationSettingMenuItem.Enabled = bProtocolFlg;

            //削除:プロトコル、受信パケット、要素選択中
            bool bDeleteProtocolFlg = bProtocolFlg;
            // Delete follows the Delete key: protocol, receive packet or element, never a send
            // packet.
            bool bDeletePacketFlg = bReceivePacketFlg;
            bool bDeleteElementFlg = bElementFlg;
            m_DeleteMenuItem.Enabled = (bDeleteProtocolFlg || bDeletePacketFlg || bDeleteElementFlg);

            //コピー：プロトコル、送信/受信パケット、要素選択中
            bool bCopyProtocolFlg = bProtocolFlg;
            // Copy is allowed on all four row kinds, the same as Ctrl+C.
            bool bCopyPacketFlg = (bReceivePacketFlg || bSendPacketFlg);
            bool bCopyElementFlg = bElementFlg;
            m_CopyMenuItem.Enabled = (bCopyProtocolFlg || bCopyPacketFlg || bCopyElementFlg);

            //上書き貼り付け：プロトコル、送信/受信パケット、要素選択中
            bool bPasteProtocolFlg = (bProtocolFlg && (CopyDataType.PROTOCOL == m_CopyData.DataType));
            // Overwrite paste uses the same matching rule as Ctrl+V.
            bool bPastePacketFlg = false;
            if(CopyDataType.PACKET == m_CopyData.DataType)
            {
                if(((bReceivePacketFlg && 1 == iPacketType))
                                || (bSendPacketFlg && 0 == iPacketType))
                {
                    bPastePacketFlg = true;
                }
            }   //↑パケットではない場合はダイアログを開いているのでここには通らない↑
            bool bPasteElementFlg = (bElementFlg && (CopyDataType.ELEMENT == m_CopyData.DataType));
            m_OverWritePasteMenuItem.Enabled = (bPasteProtocolFlg || bPastePacketFlg || bPasteElementFlg);

            //新規データを貼り付け:プロトコル選択中かつプロトコルコピー中、またはパケット選択中かつ受信パケットコピー中、または要素選択中かつ要素コピー中のいずれかのとき
            //プロトコル
            bool bNewPasteProtocolFlg = (CopyDataType.PROTOCOL == m_CopyData.DataType);
            //パケット
            bool bNewPastePacketFlg = false;
            // New paste: a copied protocol is allowed anywhere. A copied packet is allowed only if
            // it has type 1, some row is selected, and the protocol is enabled. A copied element
            // is allowed onto packet or element rows. A copied type-0 send packet therefore never
            // enables new paste.
            if((bProtocolFlg || bReceivePacketFlg || bSendPacketFlg || bElementFlg) && (CopyDataType.PACKET == m_CopyData.DataType))
            {
                bNewPastePacketFlg = ((1 == iPacketType) && bProtocolOpenFlg);
            }
            //要素
            bool bNewPasteElementFlg = ((bReceivePacketFlg || bSendPacketFlg || bElementFlg) && (CopyDataType.ELEMENT == m_CopyData.DataType));
            m_NewDataPasteMenuItem.Enabled = (bNewPasteProtocolFlg || bNewPastePacketFlg || bNewPasteElementFlg);
        }

        /// <summary>
        /// コンテキストメニュー表示完了
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnContextMenuOpened(object sender, EventArgs e)
        {
            // マウスの右ボタンが押されていない場合はコンテキストメニューの表示位置を調整する
            bool bMouseDownRight = m_bMouseDownRight;

            //マウスの右ボタンが押されたかどうかをリセットしておく
            m_bMouseDownRight = false;

            // For a menu opened by keyboard with the current cell on screen, the menu moves to the
            // cell's left edge just below it. Example: a cell at screen point (300, 200) with
            // height 22 puts the menu at (300, 222). A menu opened by mouse keeps its position at
            // the cursor.
            if(bMouseDownRight == false && dataGridViewProtocol.CurrentCell != null && dataGridViewProtocol.CurrentCell.Displayed)
            {
                //コンテキストメニューの表示位置が今選択しているセルの真下かCurrent行頭に来るように調整

                //現在選択中のセルの表示位置を取得
                Rectangle cellRect = dataGridViewProtocol.GetCellDisplayRectangle(
                    dataGridViewProtocol.CurrentCell.ColumnIndex,
                    dataGridViewProtocol.CurrentCell.RowIndex, false);

                //表示位置をスクリーン座標系に変換
                Point point = dataGridViewProtocol.PointToScreen(new Point(cellRect.Left, cellRect.Top));

                //コンテキストメニューの表示位置を調整する
                m_contextMenu.Top = point.Y + cellRect.Height;
                m_contextMenu.Left = point.X;
            }
        }

        /// <summary>
        /// セルクリック
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnProtocolCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only when the clicked cell is the current cell. A click on column 6 of a
            // protocol row then opens the communication settings, as Enter does.
            if(dataGridViewProtocol.CurrentCell == null)
            {
                return;
            }
            //現在のセルがクリックされたことを確認する
            if(dataGridViewProtocol.CurrentCell.RowIndex != e.RowIndex || dataGridViewProtocol.CurrentCell.ColumnIndex != e.ColumnIndex)
            {
                return;
            }

            //プロトコルの通信設定セルの場合
            if(6 == e.ColumnIndex && IsCurrentRowOnProtocol())
            {
                //通信設定を開く
                EditCommunicationSetting();
            }
        }

        /// <summary>
        /// セル値が変更された
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnCellValueChangedProtocol(object sender, DataGridViewCellEventArgs e)
        {
            // The first switch stops when the new value equals the saved value for that column, or
            // when the row is the new-row placeholder. The saved values come from OnCellBeginEdit.
            DataGridView dgv = (DataGridView)sender;

            if(dgv.CurrentCell == null)
            {
                return;
            }

            int iCol = dgv.CurrentCell.ColumnIndex;

            //クリックした列に応じて処理を分ける
            switch(iCol)
            {
                case 1:  //プロトコル名
                    if(e.RowIndex == dgv.NewRowIndex || m_szOldProtocolName == dataGridViewProtocol.CurrentCell.Value.ToString())
                    {
                        return;
                    }
                    break;

                case 2:	//トリガ
                    if(e.RowIndex == dgv.NewRowIndex || m_szOldTrigger == dataGridViewProtocol.CurrentCell.Value.ToString())
                    {
                        return;
                    }
                    break;
                default:
                    if(e.RowIndex == dgv.NewRowIndex || m_szOldValue == dataGridViewProtocol.CurrentCell.Value.ToString())
                    {
                        return;
                    }
                    break;
            }

            //改めて、クリックした列に応じて処理を分ける
            switch(iCol)
            {
                // The name is committed here, and the flag is cleared so OnCellEndEdit does not
                // commit it again.
                case 1:  //プロトコル名
                    //プロトコル名の反映処理
                    CommitProtocolName(sender, e);
                    m_NeedCommitProtocolName = false;
                    break;

                case 2:	//トリガ
                    //コンボボックスの場合
                    CommitTrigger(sender, e);
                    break;

                // Packet number column: committed as soon as the combo value changes.
                case 7:   //パケット番号
                    //パケット番号の反映処理
                    CommitPacketNo(sender, e);
                    break;

                // If the new column-4 value is "0" and the user does not answer Yes, the handler
                // is detached. The current cell then moves down one row and back, the value is set
                // to 2, and the handler is reattached, so these changes made by code do not
                // re-enter this method. Yes, or any other value, commits through
                // CommitCommunicationType.
                case 4:   //通信設定
                    //プロトコル無効からプロトコル有効に変更したとき、通信設定が未設定(プロトコル不正選択属性)の場合は警告
                    if(("0" == dgv[4, e.RowIndex].Value.ToString())
                        && (DialogResult.Yes != ShowMessageForChangeCommunicationType()))
                    {
                        dataGridViewProtocol.CellValueChanged -= new DataGridViewCellEventHandler(OnCellValueChangedProtocol);

                        dataGridViewProtocol.CurrentCell = dataGridViewProtocol[e.ColumnIndex, e.RowIndex + 1];
                        dataGridViewProtocol.CurrentCell = dataGridViewProtocol[e.ColumnIndex, e.RowIndex];

                        dgv[e.ColumnIndex, e.RowIndex].Value = 2;

                        dataGridViewProtocol.CellValueChanged += new DataGridViewCellEventHandler(OnCellValueChangedProtocol);

                        return;
                    }
                    CommitCommunicationType(sender, e);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ダーティ状態変更
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        //コンボボックスの変更対応のためコンボボックスのクリック判定とコミットをできるようにするメッソド
        private void OnCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            if(dgv.CurrentCell == null)
            {
                return;
            }

            int iCol = dgv.CurrentCell.ColumnIndex;

            // In combo columns 1, 2, 4 and 7, once OnEditingControlShowing has set
            // m_bProtocolNameMouseFlg, a dirty cell is committed immediately. A pick from the
            // drop-down then raises CellValueChanged without the user leaving the cell.
            if(1 == iCol || 7 == iCol ||
                4 == iCol || 2 == iCol)
            {

                //ドロップダウンフラグが立っていないとき、処理を行わない
                if(false == m_bProtocolNameMouseFlg)
                {
                    return;
                }

                //コンボボックス用の特殊な文をリセットするコード
                if(dgv.IsCurrentCellDirty)
                {
                    // This fires the cell value changed handler
                    dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

        /// <summary>
        /// セルダブルクリック時処理 
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnProtocolCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            if(dgv.CurrentCell == null)
            {
                return;
            }
            //現在のセルがクリックされたことを確認する
            if(dgv.CurrentCell.RowIndex != e.RowIndex || dgv.CurrentCell.ColumnIndex != e.ColumnIndex)
            {
                // Acts only on the current cell, like OnProtocolCellContentClick.
                return;
            }

            int iCol = dgv.CurrentCell.ColumnIndex;
            // Columns 11 and 12 open the element dialog only when column 14 holds an element with
            // a nonzero frame type. Unlike the Enter path, a successful edit recomputes packet
            // sizes and the usage rate for every frame type.
            if(11 == iCol || 12 == iCol)
            {
                //要素が定義されてなければ何もせずに終了
                DataTable protocolTbl = (DataTable)dataGridViewProtocol.DataSource;
                ExternalDeviceCommPacketElement cell = (ExternalDeviceCommPacketElement)protocolTbl.Rows[e.RowIndex][14];
                if(cell != null)
                {
                    if(0 == cell.byteFrameType)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
                if(EditElement())
                {
                    int iSendPacketSize = 0;
                    int iReceivePacketSize = 0;
                    int iUseRate = 0;
                    if(false == GetProtocolDataForGrid(ref iSendPacketSize, ref iReceivePacketSize, ref iUseRate))
                    {
                        // If the protocol data cannot be gathered, both the usage rate and the
                        // error list are left unchanged.
                        return;
                    }
                    UpdateTotalDataAreaUseRate(iUseRate);
                    int iProtocolRowIndex = GetProtocolNoRowIndex(dataGridViewProtocol.CurrentCell.RowIndex);
                    if(-1 != iProtocolRowIndex)
                    {
                        ushort usProtocolNo = 0;
                        ushort.TryParse(dataGridViewProtocol[0, iProtocolRowIndex].Value.ToString(), out usProtocolNo);
                        UpdateErrListAfterEdit(usProtocolNo, iProtocolRowIndex);
                    }
                }
            }
            else if(10 == iCol)
            {
                //要素タイプの場合
                if(EditElementType())
                {
                    // Column 10 follows the same steps as the Enter key on the element type
                    // column.
                    int iSendPacketSize = 0;
                    int iReceivePacketSize = 0;
                    int iUseRate = 0;
                    if(false == GetProtocolDataForGrid(ref iSendPacketSize, ref iReceivePacketSize, ref iUseRate))
                    {
                        return;
                    }
                    UpdateTotalDataAreaUseRate(iUseRate);
                    ushort usProtocolNo = 0;
                    int iRowIndex = GetProtocolNoRowIndex(dataGridViewProtocol.CurrentCell.RowIndex);
                    if(-1 != iRowIndex)
                    {
                        ushort.TryParse(dataGridViewProtocol[0, iRowIndex].Value.ToString(), out usProtocolNo);
                        UpdateErrListAfterEdit(usProtocolNo, iRowIndex);
                    }
                }
            }
        }

        #endregion


        #region 各コントロールイベント
        /// <summary>
        /// OKボタンを押された
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnOK(object sender, EventArgs e)
        {
            //エラーリストを更新する
            UpdateErrList();

            //エラーリストの件数が0件でないとき
            if(dataGridViewErrorList.RowCount != 0)
            {
                //エラー情報があります。
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_StandardMessages_85188), StringResource.Instance.GetString(GXW3StringID.ID_StandardMessages_10000), MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Any row in the error list keeps the dialog open and builds no parameters.
                return;
            }

            // Parameters are written into m_ParamProtocolList before DialogResult is set, because
            // setting it closes a modal dialog.
            CreateProtocolParameter(ref m_ParamProtocolList);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// デバイス一括設定ボタンを押された
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void DeviceBatchSettingButton_Click(object sender, EventArgs e)
        {
            OnDeviceBatchSetting();
        }

        /// <summary>
        /// Protocolボタンを押された
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void AddProtocolButton_Click(object sender, EventArgs e)
        {
            OnAddProtocol();
        }

        /// <summary>
        /// 編集用コントロール 表示中
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if(dataGridViewProtocol.CurrentCell == null)
            {
                return;
            }

            int iCol = dataGridViewProtocol.CurrentCell.ColumnIndex;

            //コントロールがコンボボックスの場合
            if(1 == iCol || 2 == iCol || 7 == iCol || 4 == iCol)
            {
                // These columns are expected to use combo box editing controls. The KeyDown
                // handler attached here is detached again in OnCellEndEdit.
                m_ComboBoxEditingControl = (DataGridViewComboBoxEditingControl)e.Control;

                // コンボボックスが出現したときにKeyDownが受け取れるようになるので、そのイベントをトラップ
                m_ComboBoxEditingControl.KeyDown += new KeyEventHandler(editingControl_KeyDown);
            }

            //ドロップダウンフラグを立てる
            m_bProtocolNameMouseFlg = true;

            // The flag set above applies to every column's editing control and turns on immediate
            // commits in OnCurrentCellDirtyStateChanged. The column whose name matches the
            // localized string gets DropDown style, so free text can be typed, capped at 48
            // characters.
            if(e.Control is DataGridViewComboBoxEditingControlEx &&
                ((DataGridView)sender).CurrentCell.OwningColumn.Name == StringResource.Instance.GetString(GXW3StringID.PS_ProtocolSimpleSetting06))
            {
                DataGridViewComboBoxEditingControlEx comboControl = (DataGridViewComboBoxEditingControlEx)e.Control;

                comboControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;

                comboControl.MaxLength = 48;
            }
        }

        #endregion

        #region プロトコル設定画面全体
        /// <summary>
        /// Runs on every cell paint. It skips when the grid has a current cell but no focus.
        /// Otherwise it flushes pending repaints with Update. If OnCellEndEdit stored a failed row
        /// in m_iEditRow, it makes the same column of that row current again, resets the field to
        /// -1, and gives the grid focus.
        /// </summary>
        private void OnProtocolCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if(((DataGridView)sender).CurrentCell != null)
            {
                if(!dataGridViewProtocol.Focused)
                {
                    return;
                }
            }
            //再描画
            this.Update();

            //編集終了行
            if(m_iEditRow != -1)
            {
                //CurrentCellを再度選択し直す
                dataGridViewProtocol.CurrentCell = dataGridViewProtocol[dataGridViewProtocol.CurrentCell.ColumnIndex, m_iEditRow];
                // 編集終了行をクリアする
                m_iEditRow = -1;

                //フォーカスを戻す
                dataGridViewProtocol.Select();
            }
        }

        /// <summary>
        /// サイズ変更
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnSizeChanged(object sender, EventArgs e)
        {
            Form form = (Form)sender;

            // Only this form's own resizes move controls.
            if(this != form)
            {
                return;
            }

            //初期化が完全に終わっていなかった場合は何もしない
            if(m_ControlSizeList == null)
            {
                // m_ControlSizeList stays null until setup has stored each control's base size and
                // position.
                return;
            }

            //サイズの差分を求める
            Size GaPsize = new Size(form.Width, form.Height);
            // The growth over MinimumSize is applied to every control. Example: minimum 800×600
            // and form 1000×700 give 200×100, so a stretching control stored at 400×300 becomes
            // 600×400.
            GaPsize -= this.MinimumSize;

            //サイズ情報分ループする
            for(int i = 0; i < m_ControlSizeList.Count(); i++)
            {
                // bSizeFlg chooses between stretching and moving. A fixed-size control stored at
                // (10, 500) would move to (210, 600) in the example above.
                if(m_ControlSizeList[i].bSizeFlg)
                {
                    //サイズが可変のものは差分を加える
                    m_ControlSizeList[i].myControl.Size = new Size(m_ControlSizeList[i].mySize.Width + GaPsize.Width, m_ControlSizeList[i].mySize.Height + GaPsize.Height);
                }
                else
                {
                    //サイズが固定のものは座標のみ差分を加える
                    m_ControlSizeList[i].myControl.Location = new System.Drawing.Point(m_ControlSizeList[i].myPoint.X + GaPsize.Width, m_ControlSizeList[i].myPoint.Y + GaPsize.Height); ;
                }
            }
        }

        #endregion
        #region メニュー関係
        /// <summary>
        /// チェックボタンを押された
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnCheck(object sender, EventArgs e)
        {
            //エラーリストを更新する
            UpdateErrList();

            //エラーリストの件数が0でないとき
            if(dataGridViewErrorList.RowCount != 0)
            {
                //エラー情報があります。
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_StandardMessages_85188), StringResource.Instance.GetString(GXW3StringID.ID_StandardMessages_10000),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Same check as OnOK, but it only reports the result and builds nothing.
                return;
            }

            //設定値に誤りはありません
            MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_StandardMessages_20000), StringResource.Instance.GetString(GXW3StringID.ID_StandardMessages_10000),
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion
        #region ツリー


        /// <summary>
        /// ツリービュー折りたたみボタンが押されたので、ツリービューを開けたり閉じたりする
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void TreeViewFoldingButton_Click(object sender, EventArgs e)
        {
            //ツリービューの開閉を判定
            SplitContainer2_Protocol.Panel1Collapsed = !(bool)(SplitContainer2_Protocol.Panel1Collapsed);

            //ボタン表記を変更
            if(SplitContainer2_Protocol.Panel1Collapsed)
            {
                //ボタン表記を「表形式 >>」にする
                button_TreeViewFolding.Text = StringResource.Instance.GetString(GXW3StringID.ID_StandardMessages_85150) + " >>";
            }
            else
            {
                //ボタン表記を「表形式 <<」ボタンにする
                button_TreeViewFolding.Text = StringResource.Instance.GetString(GXW3StringID.ID_StandardMessages_85150) + " <<";
            }
        }

        /// <summary>
        /// ツリービュー展開ボタンイベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void toolStripExpand_Click(object sender, EventArgs e)
        {
            // Expands every protocol node so all packet nodes show.
            treeView1.ExpandAll();
        }

        /// <summary>
        /// ツリービュー折りたたみボタンイベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void toolStripCollapse_Click(object sender, EventArgs e)
        {
            treeView1.CollapseAll();
        }

        /// <summary>
        /// ツリービューの項目を選択したときのイベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnTreeNodeAfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only tags in CreateTreeView's int[4] layout are used; anything else is ignored.
            int[] intTemp = (int[])e.Node.Tag;
            if(intTemp == null || intTemp.Count() != 4)
            {
                return;
            }
            int iIndex = intTemp[0];

            int iType = intTemp[1];
            int iNum = intTemp[2];
            int iElementNo = intTemp[3];

            // GetRowIndex maps the tag back to a grid row. A result of -1 means no matching row,
            // and the selection is left alone.
            int iRowIndex = GetRowIndex(iIndex, iType, iNum, iElementNo);

            if(-1 == iRowIndex)
            {
                return;
            }

            // Protocol nodes (iNum -1) select the name column 1, and packet nodes select the
            // data-name column 8.
            int iCol = 1;
            if(iNum != -1)
            {
                iCol = 8;
            }

            // OnProtocolCurrentCellChanged is detached while the current cell moves, so it does
            // not run for this move. The row becomes the top visible row and the column before the
            // selected one becomes the leftmost. Example: a packet node at row 12 shows row 12 at
            // the top and column 7 at the left.
            dataGridViewProtocol.CurrentCellChanged -= new EventHandler(OnProtocolCurrentCellChanged);
            dataGridViewProtocol.CurrentCell = dataGridViewProtocol[iCol, iRowIndex];
            dataGridViewProtocol.FirstDisplayedScrollingRowIndex = iRowIndex;
            dataGridViewProtocol.FirstDisplayedScrollingColumnIndex = iCol - 1;

            dataGridViewProtocol.CurrentCellChanged += new EventHandler(OnProtocolCurrentCellChanged);
        }
        #endregion
    }
}
