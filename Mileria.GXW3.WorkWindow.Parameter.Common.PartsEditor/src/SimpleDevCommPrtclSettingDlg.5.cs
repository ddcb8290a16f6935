/*
 * Builds the right-click menu for the protocol grid and runs the checks behind each menu command.
 * The grid's rows hold protocols, send and receive packets, and elements, and each command works
 * on the grid's current cell. Most commands call a CheckBefore method that returns a
 * ProtocolSettingErrCode. On failure ShowErrMessage shows the error and the grid is left alone; on
 * Success the matching Execute or Paste method runs. Several checks share state: m_CopyData, which
 * holds copied rows and their type, and the own/else totals, which are compared with limits from
 * m_Function for m_iResourceSetting. The UpdateTotal methods store new totals and recolour the
 * usage labels, and the CheckTotal methods test the same fields against the hard limits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Controller.Parameter.Managed.SDCL;
using System.Data;
using System.Linq.Expressions;
using System.Runtime.Serialization.Formatters.Binary;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.SimpleDevComm;

using Object = System.Object;
using GXW3IDMD = Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID;
using GXW3ID = Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel;
using Mileria.GXW3.Standard.Managed;

using Mileria.GXW3.ServiceBus;


namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 無手順通信プロトコル設定ダイアログ
    /// <remarks>汎用デバイス通信パーツエディタ　専用</remarks>
    /// </summary>
    public partial class SimpleDevCommPrtclSettingDlg : Form
    {
        #region << 初期化関連 >>
        /// <summary>
        /// コンテキストメニューの初期化処理
        /// <remarks>
        /// 各メニューのイベント処理の登録
        /// </remarks>
        /// </summary>
        private void InitializeContextMenu()
        {
            // コンテキストメニューインスタンスを生成してコンテキストメニュープロパティに設定する
            m_contextMenu = new ContextMenuStrip();
            m_contextMenu.Name = "m_contextMenu";
            // Attaching the strip to dataGridViewProtocol makes it the grid's right-click menu, so
            // every command below reads dataGridViewProtocol.CurrentCell to decide what it acts
            // on.
            this.dataGridViewProtocol.ContextMenuStrip = m_contextMenu;

            // Opening uses a CancelEventHandler, so OnContextMenuOpening can stop the menu from
            // appearing; Opened fires only after the menu is on screen.
            m_contextMenu.Opening += new System.ComponentModel.CancelEventHandler(OnContextMenuOpening);
            m_contextMenu.Opened += new EventHandler(OnContextMenuOpened);

            #region プロトコル設定
            // プロトコルを追加
            m_AddProtocolMenuItem = new ToolStripMenuItem();
            // 通信設定を開く
            m_OpenCommunicationSettingMenuItem = new ToolStripMenuItem();
            // Separator
            m_toolStripSeparator1 = new ToolStripSeparator();
            // 削除
            m_DeleteMenuItem = new ToolStripMenuItem();
            // コピー
            m_CopyMenuItem = new ToolStripMenuItem();
            // 上書き貼り付け
            m_OverWritePasteMenuItem = new ToolStripMenuItem();
            // 新規データ貼り付け
            m_NewDataPasteMenuItem = new ToolStripMenuItem();
            // プロトコル一括削除
            m_ProtocolMultipleDeletesMenuItem = new ToolStripMenuItem();
            // Separator
            m_toolStripSeparator2 = new ToolStripSeparator();
            // デバイス一括設定
            m_AllDeviceSettingMenuItem = new ToolStripMenuItem();
            // 受信パケットを追加
            m_AddReceivePacketMenuItem = new ToolStripMenuItem();
            // エレメントを追加
            m_AddElementMenuItem = new ToolStripMenuItem();
            // Separator
            m_toolStripSeparator3 = new ToolStripSeparator();

            // The on-screen order comes from this AddRange call, not from the creation order
            // above. It is: add protocol, open communication setting, separator1, add receive
            // packet, add element, separator3, then delete, copy, the two pastes and protocol
            // multiple delete, then separator2 and device batch setting.
            m_contextMenu.Items.AddRange(new ToolStripItem[] 
            {
                m_AddProtocolMenuItem
                , m_OpenCommunicationSettingMenuItem
                , m_toolStripSeparator1
                , m_AddReceivePacketMenuItem
                , m_AddElementMenuItem
                , m_toolStripSeparator3
                , m_DeleteMenuItem
                , m_CopyMenuItem
                , m_OverWritePasteMenuItem
                , m_NewDataPasteMenuItem
                , m_ProtocolMultipleDeletesMenuItem
                , m_toolStripSeparator2
                , m_AllDeviceSettingMenuItem
            });

            // プロトコルを追加
            m_AddProtocolMenuItem.Name = "m_AddProtocolMenuItem";
            // Every caption is read from the string table through StringResource at run time, so
            // the menu text follows the loaded language resources rather than fixed strings.
            m_AddProtocolMenuItem.Text = StringResource.Instance.GetString(GXW3IDMD.ID85046);
            // Each Click lambda ignores its sender and event arguments and calls a parameterless
            // handler. That handler does its own validation against the current cell before it
            // changes anything.
            m_AddProtocolMenuItem.Click += (s, e) => { OnAddProtocol(); };
            m_AddProtocolMenuItem.Enabled = true;

            // 通信設定を開く
            m_OpenCommunicationSettingMenuItem.Name = "m_OpenCommunicationSettingMenuItem";
            m_OpenCommunicationSettingMenuItem.Text = StringResource.Instance.GetString(GXW3IDMD.ID85047);
            // No CheckBefore step runs in this handler; the click goes straight to
            // EditCommunicationSetting.
            m_OpenCommunicationSettingMenuItem.Click += (s, e) => { EditCommunicationSetting(); };

            // 削除
            m_DeleteMenuItem.Name = "m_DeleteMenuItem";
            m_DeleteMenuItem.Text = StringResource.Instance.GetString(GXW3IDMD.ID85048);
            // OnDelete chooses protocol, packet or element deletion from the kind of row the
            // current cell is on.
            m_DeleteMenuItem.Click += (s, e) => { OnDelete(); };

            // Copy
            m_CopyMenuItem.Name = "m_CopyMenuItem";
            m_CopyMenuItem.Text = StringResource.Instance.GetString(GXW3IDMD.ID85049);
            // OnCopy picks protocol, packet or element copying from the current cell, in the same
            // way OnDelete does.
            m_CopyMenuItem.Click += (s, e) => { OnCopy(); };

            // 上書き貼り付け
            m_OverWritePasteMenuItem.Name = "m_OverWritePasteMenuItem";
            m_OverWritePasteMenuItem.Text = StringResource.Instance.GetString(GXW3IDMD.ID85050);
            // Overwrite paste is routed by the selected cell, and only the protocol branch also
            // requires the copied data to be a protocol.
            m_OverWritePasteMenuItem.Click += (s, e) => { OnOverWritePaste(); };

            // 新規データ貼り付け
            m_NewDataPasteMenuItem.Name = "m_NewDataPasteMenuItem";
            m_NewDataPasteMenuItem.Text = StringResource.Instance.GetString(GXW3IDMD.ID85051);
            // New-data paste is routed by the type of the copied data in m_CopyData, not by the
            // kind of cell that is selected.
            m_NewDataPasteMenuItem.Click += (s, e) => { OnNewDataPaste(); };

            // プロトコル一括削除
            m_ProtocolMultipleDeletesMenuItem.Name = "m_ProtocolMultipleDeletesMenuItem";
            m_ProtocolMultipleDeletesMenuItem.Text = StringResource.Instance.GetString(GXW3IDMD.ID85129);
            // The multiple delete only goes ahead when GetProtocolNoList returns at least one
            // entry.
            m_ProtocolMultipleDeletesMenuItem.Click += (s, e) => { OnProtocolMultipleDeletes(); };
            m_ProtocolMultipleDeletesMenuItem.Enabled = true;

            // デバイス一括設定
            m_AllDeviceSettingMenuItem.Name = "m_AllDeviceSettingMenuItem";
            m_AllDeviceSettingMenuItem.Text = StringResource.Instance.GetString(GXW3IDMD.ID85052);
            // Device batch setting validates first and, on an error, can move the grid selection
            // to the offending cell.
            m_AllDeviceSettingMenuItem.Click += (s, e) => { OnDeviceBatchSetting(); };
            m_AllDeviceSettingMenuItem.Enabled = true;
            #endregion

            #region 受信パケット設定
            // 受信パケットを追加
            this.m_AddReceivePacketMenuItem.Name = "m_AddReceivePacketMenuItem";
            this.m_AddReceivePacketMenuItem.Text = StringResource.Instance.GetString(GXW3IDMD.ID85168);
            // The receive-packet adder checks the protocol's receive-packet limit before
            // ExecuteAddReceivePacket runs.
            this.m_AddReceivePacketMenuItem.Click += (s, e) => { OnAddReceivePacket(); };
            #endregion

            #region エレメント設定
            // エレメントを追加
            this.m_AddElementMenuItem.Name = "m_AddElementMenuItem";
            this.m_AddElementMenuItem.Text = StringResource.Instance.GetString(GXW3IDMD.ID85169);
            // The element adder checks the packet's element limit, and that no row in the packet
            // is blank, before ExecuteAddElement runs.
            this.m_AddElementMenuItem.Click += (s, e) => { OnAddElement(); };
            #endregion
        }

        #endregion

        #region << メッセージ表示管理 >>

        /// <summary>
        /// Looks the code up in m_ErrMsgMap and shows the text in an OK box with an asterisk icon
        /// and the ID10000 caption. A code with no entry in the map shows nothing at all. Callers
        /// still return early after calling this, so an unmapped error cancels the command
        /// silently.
        /// </summary>
        private void ShowErrMessage(ProtocolSettingErrCode iErrCode)
        {
            string errmsg;
            if (m_ErrMsgMap.TryGetValue(iErrCode, out errmsg))
            {
                System.Windows.Forms.MessageBox.Show(errmsg, StringResource.Instance.GetString(GXW3ID.ID10000),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Gives the (number, text) pair used for the error list. An unmapped code yields (0, "")
        /// instead of null, so callers can read Item1 and Item2 without a null check.
        /// </summary>
        private Tuple<int, string> GetErrMessageForErrList(ProtocolSettingErrCode iErrCode)
        {
            Tuple<int, string> errmsg = null;
            if (m_ErrMsgMapForErrList.TryGetValue(iErrCode, out errmsg))
            {
                return errmsg;
            }
            return new Tuple<int, string>(0, "");
        }

        #endregion

        #region << 汎用デバイス通信仕様数確認 >>

        /// <summary>
        /// Stores this dialog's protocol count and shows own plus else against the limit. Example:
        /// own 12 + else 7 with a maximum of 20 shows "19/20", and 1900 / 20 = 95 makes the label
        /// red. At 18/20 the rate is 90, so the label is black.
        /// </summary>
        private void UpdateTotalProtocolNum(int iProtocolNum)
        {
            m_usOwnProtocolNum = (UInt16)iProtocolNum;
            UInt16 ProtocolCount = m_Function.GetMaxProtocolNum(m_iResourceSetting);
            int iTotalProtocolNum = m_usOwnProtocolNum + m_usElseProtocolNum;
            this.LabelTotalProtocolNumValue.Text = string.Format("{0}/{1}", iTotalProtocolNum, ProtocolCount);
            // With a maximum of 0 the text still reads "n/0", but the colour step is skipped to
            // avoid dividing by zero, so the label keeps its previous colour.
            if (ProtocolCount == 0)
            {
                return;
            }

            // The percentage is computed in UInt64 and the integer division truncates. For example
            // 189 of 200 gives 18900 / 200 = 94 (black), while 190 of 200 gives 95 (red).
            UInt64 iTotalProtocolUseRate = (UInt64)iTotalProtocolNum * 100;
            UInt64 result = (iTotalProtocolUseRate / ProtocolCount);
            bool isError = (95 <= result);
            if (isError)
            {
                LabelTotalProtocolNumValue.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                LabelTotalProtocolNumValue.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Works the same way as UpdateTotalProtocolNum, using the packet counters and
        /// GetMaxPacketNum. The label turns red from 95 percent of the packet limit.
        /// </summary>
        private void UpdateTotalPacketNum(int iPacketNum)
        {
            m_usOwnPacketNum = (UInt16)iPacketNum;
            UInt16 PacketCount = m_Function.GetMaxPacketNum(m_iResourceSetting);
            int iTotalPacketNum = m_usOwnPacketNum + m_usElsePacketNum;
            this.LabelTotalPacketNumValue.Text = string.Format("{0}/{1}", iTotalPacketNum, PacketCount);
            if (PacketCount == 0)
            {
                return;
            }

            UInt64 iTotalPacketUseRate = (UInt64)iTotalPacketNum * 100;
            UInt64 result = (iTotalPacketUseRate / PacketCount);
            if (95 <= result)
            {
                LabelTotalPacketNumValue.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                LabelTotalPacketNumValue.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Stores this dialog's packet data byte size and shows the combined usage of the data area
        /// as a percentage with one decimal. A maximum of 0 returns before the label text is
        /// touched, so both its text and its colour stay as they were.
        /// </summary>
        private void UpdateTotalDataAreaUseRate(int iPacketDataByteSize)
        {
            m_uiOwnPacketDataByteSize = (UInt32)iPacketDataByteSize;
            UInt32 packetDataAreaByteSize = m_Function.GetMaxPacketDataByteSize(m_iResourceSetting);
            if (packetDataAreaByteSize == 0)
            {
                return;
            }

            UInt32 iTotalPacketDataByteCount = m_uiOwnPacketDataByteSize + m_uiElsePacketDataByteSize;
            // Decimal.Divide keeps the ratio as a fraction. For example, 3000 bytes of 4000 gives
            // 0.75, which the next line scales to 75 percent.
            Decimal result = Decimal.Divide(iTotalPacketDataByteCount, packetDataAreaByteSize);

            // The string is rounded to one decimal and formatted with NumberFormat.DefaultInfo,
            // and that formatted string is what the "100.0" test below compares against.
            string strTotalDataAreaUseRateValue = Decimal.Round(Decimal.Multiply(result, 100), 1).ToString(NumberFormat.DefaultInfo);
            // Rounding can make a total that is not exactly the maximum print as "100.0". For
            // example, 39996 of 40000 is 99.99, which rounds to "100.0" and is replaced by "99.9".
            // Likewise 40004 of 40000 is 100.01, which also rounds to "100.0" and becomes "100.1".
            // So a total just under or just over the limit never looks exactly full.
            bool isEpsilonString = ("100.0" == strTotalDataAreaUseRateValue);
            if (isEpsilonString)
            {
                if (iTotalPacketDataByteCount > packetDataAreaByteSize)
                {
                    strTotalDataAreaUseRateValue = "100.1";
                }
                else if (iTotalPacketDataByteCount < packetDataAreaByteSize)
                {
                    strTotalDataAreaUseRateValue = "99.9";
                }
            }

            this.LabelTotalDataAreaUseRateValue.Text = strTotalDataAreaUseRateValue + "%";
            // Compare(0.95m, result) <= 0 means result >= 0.95. The colour uses the unrounded
            // ratio, so 0.9499 shows "95.0%" but stays black.
            if (0 >= Decimal.Compare(0.95m, result))
            {
                LabelTotalDataAreaUseRateValue.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                LabelTotalDataAreaUseRateValue.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Fails only when own + else is greater than the maximum, so reaching the maximum exactly
        /// passes. The label can therefore be red (at 95 percent or more) while this check still
        /// returns Success. The two UInt16 counters are added as int.
        /// </summary>
        private ProtocolSettingErrCode CheckTotalProtocolNum()
        {
            ProtocolSettingErrCode returnCode = ProtocolSettingErrCode.Success;
            if (m_Function.GetMaxProtocolNum(m_iResourceSetting) < (m_usOwnProtocolNum + m_usElseProtocolNum))
            {
                returnCode = ProtocolSettingErrCode.All_ProtocolNumOver;
            }

            return returnCode;
        }

        /// <summary>
        /// Has the same strict greater-than rule as CheckTotalProtocolNum, applied to the packet
        /// counters and GetMaxPacketNum.
        /// </summary>
        private ProtocolSettingErrCode CheckTotalPacketNum()
        {
            ProtocolSettingErrCode returnCode = ProtocolSettingErrCode.Success;
            if (m_Function.GetMaxPacketNum(m_iResourceSetting) < (m_usOwnPacketNum + m_usElsePacketNum))
            {
                returnCode = ProtocolSettingErrCode.All_PacketNumOver;
            }

            return returnCode;
        }

        /// <summary>
        /// Compares the two UInt32 byte sizes with GetMaxPacketDataByteSize. Exactly filling the
        /// data area passes, and only going past it returns All_PacketDataSizeOver.
        /// </summary>
        private ProtocolSettingErrCode CheckTotalDataAreaUseRate()
        {
            ProtocolSettingErrCode returnCode = ProtocolSettingErrCode.Success;
            if (m_Function.GetMaxPacketDataByteSize(m_iResourceSetting) < (m_uiOwnPacketDataByteSize + m_uiElsePacketDataByteSize))
            {
                returnCode = ProtocolSettingErrCode.All_PacketDataSizeOver;
            }

            return returnCode;
        }
        #endregion

        #region << プロトコル追加 >>

        /// <summary>
        /// Follows the validate-then-execute pattern: any code other than Success is shown and the
        /// grid is left unchanged, and ExecuteAddProtocol runs only after the check passes.
        /// </summary>
        private void OnAddProtocol()
        {
            ProtocolSettingErrCode err = CheckBeforeAddProtocol();
            if (ProtocolSettingErrCode.Success != err)
            {
                ShowErrMessage(err);
                return;
            }

            ExecuteAddProtocol();
        }

        #endregion

        #region << 受信パケット追加 >>
        /// <summary>
        /// The same pattern applies here: CheckBeforeAddReceivePacket blocks the add once the
        /// protocol's receive-packet limit is reached.
        /// </summary>
        private void OnAddReceivePacket()
        {
            ProtocolSettingErrCode err = CheckBeforeAddReceivePacket();
            if (ProtocolSettingErrCode.Success != err)
            {
                ShowErrMessage(err);
                return;
            }

            ExecuteAddReceivePacket();
        }
        #endregion

        #region << エレメント追加 >>
        /// <summary>
        /// The same pattern applies here: CheckBeforeAddElement blocks the add when the packet is
        /// full or contains a row without an element.
        /// </summary>
        private void OnAddElement()
        {
            ProtocolSettingErrCode err = CheckBeforeAddElement();
            if (ProtocolSettingErrCode.Success != err)
            {
                ShowErrMessage(err);
                return;
            }

            ExecuteAddElement();
        }
        #endregion

        #region << 削除 >>
        /// <summary>
        /// The tests run in this order, so a cell that matches more than one predicate is handled
        /// as a protocol first, then as a receive packet, then as an element. A cell that matches
        /// none of the three does nothing, and no send-packet test is made here.
        /// </summary>
        private void OnDelete()
        {
            if (IsCurrentCellOnProtocol())
            {
                DeleteProtocol();
            }
            else if (IsCurrentCellOnReceivePacket())
            {
                DeletePacket();
            }
            else if (IsCurrentCellOnElement())
            {
                DeleteElement();
            }
        }
        #endregion

        #region << パケット削除 >>
        /// <summary>
        /// Decides whether the packet at the current row may be deleted. It finds the nearest rows
        /// above and below whose PACKET_TYPE_INSTANCE is non-null with bFlg set, and refuses when
        /// both of them are type 0 or missing. Example: rows 0 (flagged type 0), 2 (flagged type 1,
        /// selected) and 4 (flagged type 0) are refused. If row 4 were a flagged type 1 row, the
        /// delete would be allowed.
        /// </summary>
        private ProtocolSettingErrCode CheckBeforeDeletePacket()
        {
            //選択行の上のパケット
            DataRow[] drs = ((DataTable)dataGridViewProtocol.DataSource).Select();

            //選択行の上
            int index = dataGridViewProtocol.CurrentCell.RowIndex;
            ExternalDeviceCommPacketType wParent = null;
            // Starts as true, so when no flagged row exists above the selection, the upper side
            // counts as type 0.
            bool IsSendPacket0 = true;
            for (int i = index - 1; i >= 0; --i)
            {
                wParent = (ExternalDeviceCommPacketType)(drs[i])[(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_TYPE_INSTANCE];
                if (wParent != null && wParent.bFlg)
                {
                    IsSendPacket0 = (wParent.bytePacketType == 0);
                    break;
                }
            }

            // The downward scan runs only when the upper neighbour is type 0. If the upper
            // neighbour has any other type, the delete is allowed without looking below.
            if (IsSendPacket0)
            {
                //上が送信パケット
                bool IsUnderSendPacket0 = true;

                //選択行の下
                for (int i = index + 1; i < drs.Count(); ++i)
                {
                    wParent = (ExternalDeviceCommPacketType)(drs[i])[(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_TYPE_INSTANCE];
                    if (wParent != null && wParent.bFlg)
                    {
                        IsUnderSendPacket0 = (wParent.bytePacketType == 0);
                        break;
                    }
                }

                if (IsUnderSendPacket0)
                {
                    return ProtocolSettingErrCode.DeletePacketOrElement_LastItem;
                }
            }

            return ProtocolSettingErrCode.Success;
        }
        #endregion

        #region << エレメント削除 >>
        /// <summary>
        /// Looks only at the selected row. If it carries a flagged packet type, the element there
        /// is refused when there is no next row, or when the next row is itself flagged and so
        /// begins another packet. That means the element is the packet's only row. Any row that is
        /// not flagged passes without further checks.
        /// </summary>
        private ProtocolSettingErrCode CheckBeforeDeleteElement()
        {
            //選択行の下のパケット

            DataRow[] drs = ((DataTable)dataGridViewProtocol.DataSource).Select();

            //選択行
            int index = dataGridViewProtocol.CurrentCell.RowIndex;

            ExternalDeviceCommPacketType wParent = (ExternalDeviceCommPacketType)(drs[index])[(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_TYPE_INSTANCE];
            if (wParent != null && wParent.bFlg)
            {
                bool IsUnderSendPacket0 = true;

                if (drs.Count() > (index + (int)1))
                {
                    wParent = (ExternalDeviceCommPacketType)(drs[index + (int)1])[(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_TYPE_INSTANCE];
                    IsUnderSendPacket0 = (wParent != null && wParent.bFlg);
                }

                if (IsUnderSendPacket0)
                {
                    return ProtocolSettingErrCode.DeletePacketOrElement_LastItem;
                }
            }
            return ProtocolSettingErrCode.Success;
        }
        #endregion

        #region << コピー >>
        /// <summary>
        /// Uses the same order of tests as OnDelete, but send-packet cells also count as packets
        /// here.
        /// </summary>
        private void OnCopy()
        {
            if (IsCurrentCellOnProtocol())
            {
                CopyProtocol();
            }
            else if (IsCurrentCellOnSendPacket() || IsCurrentCellOnReceivePacket())
            {
                CopyPacket();
            }
            else if (IsCurrentCellOnElement())
            {
                CopyElement();
            }
        }

        /// <summary>
        /// Refuses to copy when any copied row has a null element or a byteFrameType of 0.
        /// Protocols and packets scan a block of rows starting at the selection, and an element
        /// checks just its own row. Any other CopyDataType passes.
        /// </summary>
        private ProtocolSettingErrCode CheckBeforeCopy(CopyDataType Type)
        {
            DataTable dtUserData = ((DataTable)dataGridViewProtocol.DataSource);

            int selectRowIndex = (dataGridViewProtocol.CurrentCell).RowIndex;

            if (CopyDataType.PROTOCOL == Type || CopyDataType.PACKET == Type)
            {
                // Protocols measure their block with column 0 and packets with the SEND_RECEIVE
                // column. GetRowLines returns the number of rows the loop checks, starting at the
                // selected row.
                int cellIndex = 0;
                if (CopyDataType.PACKET == Type)
                {
                    cellIndex = (int)DATA_GRID_VIEW_PROTOCOL_COL.SEND_RECEIVE;
                }
                int tmpRowCount = GetRowLines(selectRowIndex, cellIndex);

                for (int i = selectRowIndex; i < (selectRowIndex + tmpRowCount); ++i)
                {
                    ExternalDeviceCommPacketElement drElement = (ExternalDeviceCommPacketElement)dtUserData.Rows[i][(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_ELEMENT_INSTANCE];

                    if (drElement == null || 0 == drElement.byteFrameType)
                    {
                        return ProtocolSettingErrCode.ElementAddOrCopy_NotSetElement;
                    }
                }
            }
            else if (CopyDataType.ELEMENT == Type)
            {
                ExternalDeviceCommPacketElement drElement = (ExternalDeviceCommPacketElement)dtUserData.Rows[selectRowIndex][(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_ELEMENT_INSTANCE];

                if (drElement == null || 0 == drElement.byteFrameType)
                {
                    return ProtocolSettingErrCode.ElementAddOrCopy_NotSetElement;
                }
            }

            return ProtocolSettingErrCode.Success;
        }

        #endregion

        #region << 上書き貼り付け >>
        /// <summary>
        /// Only the protocol branch requires the copied data to be a PROTOCOL. If the cell is on a
        /// protocol but the copy is something else, control falls through to the packet and element
        /// tests. Those tests do not look at m_CopyData.DataType here.
        /// </summary>
        private void OnOverWritePaste()
        {
            if (IsCurrentCellOnProtocol() && CopyDataType.PROTOCOL == m_CopyData.DataType)
            {
                OverWritePasteProtocol();
            }
            else if (IsCurrentCellOnSendPacket() || IsCurrentCellOnReceivePacket())
            {
                OverWritePastePacket();
            }
            else if (IsCurrentCellOnElement())
            {
                OverWritePasteElement();
            }
        }

        /// <summary>
        /// Validates pasting the first copied row over the selected element. An empty copy, or a
        /// selection with no enclosing send/receive row (-1), returns Success without any checks.
        /// </summary>
        private ProtocolSettingErrCode CheckBeforeOverWritePasteElement()
        {
            if (0 < m_CopyData.CopyRows.Count())
            {
                int iRowIndex = GetSendReceiveRowIndex(dataGridViewProtocol.CurrentCell.RowIndex);
                if (-1 != iRowIndex)
                {
                    ExternalDeviceCommPacketElement Element = (ExternalDeviceCommPacketElement)m_CopyData.CopyRows[0][(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_ELEMENT_INSTANCE];
                    // An element with frame type 0x60 may not be pasted into a packet whose
                    // flagged type row has bytePacketType 0.
                    if (Element != null && 0x60 == Element.byteFrameType)
                    {
                        ExternalDeviceCommPacketType data = (ExternalDeviceCommPacketType)dataGridViewProtocol[(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_TYPE_INSTANCE, iRowIndex].Value;
                        if (data != null && data.bFlg && 0 == data.bytePacketType)
                        {
                            //選択行の送受信パケットが送信パケット
                            return ProtocolSettingErrCode.PasteElement_NonVerifiedReception_ToSendPacket;
                        }
                    }

                    int tmpRowCount = GetRowLines(iRowIndex, (int)DATA_GRID_VIEW_PROTOCOL_COL.SEND_RECEIVE);
                    // The current row is excluded because it is the element being replaced.
                    // Example: a packet holds 4000 bytes, 100 of them in the target. Pasting 150
                    // bytes gives 3900 + 150 = 4050, which is within 4096 and passes; pasting 250
                    // gives 4150 and fails.
                    UInt32 packetDataLen = GetPacketDataLength(iRowIndex, tmpRowCount, dataGridViewProtocol.CurrentCell.RowIndex);
                    UInt32 setElementDataLen = GetDataLength(m_CopyData.CopyRows[0]);
                    if (4096 < (packetDataLen + setElementDataLen))
                    {
                        //エレメント追加後の送受信パケットのデータエレメントのバイト数が、仕様を超えている
                        return ProtocolSettingErrCode.PasteElement_SizeOverInPacket;
                    }
                    Byte FrameType = GetFrameType(m_CopyData.CopyRows[0]);
                    if ((int)FRAME_TYPE.MISS_CHECK_CODE_0x30 == FrameType
                        || (int)FRAME_TYPE.MISS_CHECK_CODE_0x31 == FrameType
                        || (int)FRAME_TYPE.MISS_CHECK_CODE_0x34 == FrameType)
                    {
                        // Refuses a second MISS_CHECK_CODE element in the packet. The range given
                        // is inclusive of its last row, and the current row is excluded, so one
                        // such element can be overwritten with another.
                        if (true == GetPacketExistMissCheckCodeElement(iRowIndex, (iRowIndex + tmpRowCount - 1), dataGridViewProtocol.CurrentCell.RowIndex))
                        {
                            return ProtocolSettingErrCode.ExistMultiMissCheckCodeElement;
                        }
                    }
                }
            }
            return ProtocolSettingErrCode.Success;
        }

        /// <summary>
        /// Returns how many data bytes one row's element takes, based on its frame type. It returns
        /// 0 for a null element, a frame type of 0, an unlisted frame type, or data that fails to
        /// parse.
        /// </summary>
        private UInt32 GetDataLength(DataRow dr)
        {
            UInt32 byteDataLength = 0;
            ExternalDeviceCommPacketElement element = (ExternalDeviceCommPacketElement)dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_ELEMENT_INSTANCE];
            if (element != null && 0 != element.byteFrameType)
            {
                switch (element.byteFrameType)
                {
                    case (Byte)FRAME_TYPE.FIXED_DATA_0x16:
                    case (Byte)FRAME_TYPE.FIXED_DATA_0x17:
                    case (Byte)FRAME_TYPE.FIXED_DATA_0x18:
                        {
                            // For the fixed-data frame types the length is simply the number of
                            // raw bytes stored in byteDataArray.
                            byteDataLength = (UInt32)element.byteDataArray.Count();
                            break;
                        }
                    case (Byte)FRAME_TYPE.LENGTH_0x20:
                        {
                            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x20 ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x20 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x20();
                            // Every other listed type parses the raw bytes into its structure and
                            // asks that structure for the length. If SetByteDataList returns
                            // false, byteDataLength stays 0, so a row that cannot be parsed adds
                            // nothing to the packet total.
                            if (true == ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x20.SetByteDataList(element.byteDataArray.ToArray()))
                            {
                                byteDataLength = ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x20.GetDataLength();
                            }
                            break;
                        }
                    case (Byte)FRAME_TYPE.LENGTH_0x21:
                        {
                            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x21 ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x21 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x21();
                            if (true == ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x21.SetByteDataList(element.byteDataArray.ToArray()))
                            {
                                byteDataLength = ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x21.GetDataLength();
                            }
                            break;
                        }
                    case (Byte)FRAME_TYPE.NO_CONVERT_VARIABLE_0x41:
                    case (Byte)FRAME_TYPE.NO_CONVERT_VARIABLE_0x49:
                        {
                            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49 ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49();
                            if (true == ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49.SetByteDataList(element.byteDataArray.ToArray()))
                            {
                                byteDataLength = ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49.GetDataLength();
                            }
                            break;
                        }
                    case (Byte)FRAME_TYPE.RECEIVE_NO_MATCH_0x60:
                        {
                            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x60 ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x60 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x60();
                            if (true == ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x60.SetByteDataList(element.byteDataArray.ToArray()))
                            {
                                byteDataLength = ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x60.GetDataLength();
                            }
                            break;
                        }
                    case (Byte)FRAME_TYPE.CONVERT_VARIABLE_0x51:
                    case (Byte)FRAME_TYPE.CONVERT_VARIABLE_0x59:
                        {
                            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59();
                            if (true == ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59.SetByteDataList(element.byteDataArray.ToArray()))
                            {
                                byteDataLength = ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59.GetDataLength();
                            }
                            break;
                        }
                    case (Byte)FRAME_TYPE.MISS_CHECK_CODE_0x30:
                    case (Byte)FRAME_TYPE.MISS_CHECK_CODE_0x31:
                        {
                            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30_0x31 ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30_0x31 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30_0x31();
                            if (true == ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30_0x31.SetByteDataList(element.byteDataArray.ToArray()))
                            {
                                byteDataLength = ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30_0x31.GetDataLength();
                            }
                            break;
                        }
                    case (Byte)FRAME_TYPE.MISS_CHECK_CODE_0x34:
                    {
                            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34 ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34();
                            if (true == ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34.SetByteDataList(element.byteDataArray.ToArray()))
                            {
                                byteDataLength = ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34.GetDataLength();
                            }
                            break;
                        }
                    // Frame types not listed above leave the length at 0.
                    default:
                        {
                            break;
                        }
                }
            }

            return byteDataLength;
        }

        /// <summary>
        /// Sums GetDataLength over rows iRow up to, but not including, iRow + iCount, skipping
        /// iExceptRow. Passing -1 skips nothing, because row indexes are never negative; the
        /// new-element paste check relies on this.
        /// </summary>
        private UInt32 GetPacketDataLength(int iRow, int iCount, int iExceptRow)
        {
            UInt32 byteDataLength = 0;

            DataTable dtUserData = ((DataTable)dataGridViewProtocol.DataSource);

            for (int i = iRow; i < (iRow + iCount); ++i)
            {
                if (iExceptRow != i)
                {
                    DataRow dr = dtUserData.Rows[i];
                    byteDataLength += GetDataLength(dr);
                }
            }

            return byteDataLength;
        }

        #endregion

        #region << 新規データ貼り付け >>

        /// <summary>
        /// Dispatches on the type of the copied data alone, with no test of the current cell here.
        /// A DataType that matches none of the three does nothing.
        /// </summary>
        private void OnNewDataPaste()
        {
            if (CopyDataType.PROTOCOL == m_CopyData.DataType)
            {
                NewDataPasteProtocol();
            }
            else if (CopyDataType.PACKET == m_CopyData.DataType)
            {
                NewDataPastePacket();
            }
            else if (CopyDataType.ELEMENT == m_CopyData.DataType)
            {
                NewDataPasteElement();
            }
        }

        /// <summary>
        /// Pasting a packet as new data follows exactly the same limits as adding a receive packet.
        /// </summary>
        private ProtocolSettingErrCode CheckBeforeNewDataPastePacket()
        {
            return CheckBeforeAddReceivePacket();
        }
        /// <summary>
        /// Refuses a new receive packet once the protocol already holds its maximum number.
        /// Example: with COMMUNICATION_TYPE "1" the maximum is 16, so 15 existing receive packets
        /// pass and 16 are refused. With "0" the add is always refused.
        /// </summary>
        private ProtocolSettingErrCode CheckBeforeAddReceivePacket()
        {
            //コピーするプロトコルノーを取得
            int iProtRowIndex = GetProtocolNoRowIndex(dataGridViewProtocol.CurrentCell.RowIndex);
            // When no protocol row is found above the selection, the code reuses
            // ReceivePacketAdd_PacketNum, the same code used for the count limit.
            if (-1 == iProtRowIndex)
            {
                return ProtocolSettingErrCode.ReceivePacketAdd_PacketNum;
            }

            //プロトコル設定をもとに必要な送信パケット受信データ数を計算
            int iSendPacketNumForProtocol = 0;
            int iReceivePacketNumForProtocol = 0;
            int iResultPacketNumForProtocol = 0;
            // All three counts are filled through ref parameters, but only the receive count is
            // used in the limit test below.
            GetProtocolDataForProtocol(iProtRowIndex, ref iSendPacketNumForProtocol, ref iReceivePacketNumForProtocol, ref iResultPacketNumForProtocol);

            //プロトコル設定をもとに必要な受信パケット数を算出
            int iMaxReceivePacketNum = 0;
            // The limit is chosen by matching the cell's string value, so a numeric value stored
            // in this column would fail the cast.
            string strMaxReceivePacketNum = (string)dataGridViewProtocol[(int)DATA_GRID_VIEW_PROTOCOL_COL.COMMUNICATION_TYPE, iProtRowIndex].Value;
            switch (strMaxReceivePacketNum)
            {
                case "1":
                    {
                        iMaxReceivePacketNum = 16;
                        break;
                    }
                case "2":
                    {
                        iMaxReceivePacketNum = 17;
                        break;
                    }
                case "0":
                    {
                        return ProtocolSettingErrCode.ReceivePacketAdd_PacketNum;
                    }
                // A value that is not listed leaves iMaxReceivePacketNum at 0. Any count is at
                // least 0, so the test below then refuses the add.
                default:
                    {
                        //UIで制御しているためここには来ない
                        break;
                    }
            }

            if (iMaxReceivePacketNum <= iReceivePacketNumForProtocol)
            {
                return ProtocolSettingErrCode.ReceivePacketAdd_PacketNum;
            }
            return ProtocolSettingErrCode.Success;

        }

        /// <summary>
        /// Runs its steps in order: an empty copy passes; then the CheckBeforeAddElement rules
        /// apply; then the same frame-type, size and MISS_CHECK_CODE tests as the overwrite paste.
        /// No row is excluded here, because the pasted element is added alongside the existing
        /// ones.
        /// </summary>
        private ProtocolSettingErrCode CheckBeforeNewDataPasteElement()
        {
            if (0 < m_CopyData.CopyRows.Count())
            {
                ProtocolSettingErrCode err = CheckBeforeAddElement();
                if (ProtocolSettingErrCode.Success != err)
                {
                    return err;
                }

                int iRowIndex = GetSendReceiveRowIndex(dataGridViewProtocol.CurrentCell.RowIndex);
                if (-1 == iRowIndex)
                {
                    return ProtocolSettingErrCode.ElementAdd_ElementNum;
                }

                ExternalDeviceCommPacketElement Element = (ExternalDeviceCommPacketElement)m_CopyData.CopyRows[0][(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_ELEMENT_INSTANCE];
                if (Element != null && 0x60 == Element.byteFrameType)
                {
                    ExternalDeviceCommPacketType data = (ExternalDeviceCommPacketType)dataGridViewProtocol[(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_TYPE_INSTANCE, iRowIndex].Value;
                    if (data != null && data.bFlg && 0 == data.bytePacketType)
                    {
                        //選択行の送受信パケットが送信パケット
                        return ProtocolSettingErrCode.PasteElement_NonVerifiedReception_ToSendPacket;
                    }
                }

                int tmpRowCount = GetRowLines(iRowIndex, (int)DATA_GRID_VIEW_PROTOCOL_COL.SEND_RECEIVE);
                // The whole packet is counted (excluded row -1), since nothing is replaced. A
                // packet holding 4000 bytes accepts at most 96 more bytes.
                UInt32 packetDataLen = GetPacketDataLength(iRowIndex, tmpRowCount, -1);

                UInt32 setElementDataLen = GetDataLength(m_CopyData.CopyRows[0]);
                if (4096 < (packetDataLen + setElementDataLen))
                {
                    //エレメント追加後の送受信パケットのデータエレメントのバイト数が、仕様を超えている
                    return ProtocolSettingErrCode.PasteElement_SizeOverInPacket;
                }
                Byte FrameType = GetFrameType(m_CopyData.CopyRows[0]);
                if ((int)FRAME_TYPE.MISS_CHECK_CODE_0x30 == FrameType
                    || (int)FRAME_TYPE.MISS_CHECK_CODE_0x31 == FrameType
                    || (int)FRAME_TYPE.MISS_CHECK_CODE_0x34 == FrameType)
                {
                    if (true == GetPacketExistMissCheckCodeElement(iRowIndex, (iRowIndex + tmpRowCount - 1), -1))
                    {
                        return ProtocolSettingErrCode.ExistMultiMissCheckCodeElement;
                    }
                }

            }

            return ProtocolSettingErrCode.Success;
        }

        /// <summary>
        /// Refuses to add an element when the selection has no enclosing send/receive row, or when
        /// the packet's row block already spans ELEMENT_MAX rows or more. It also refuses when any
        /// row in the block has no element set, which stops a new element from being added next to
        /// a blank one.
        /// </summary>
        private ProtocolSettingErrCode CheckBeforeAddElement()
        {
            int iRowIndex = GetSendReceiveRowIndex(dataGridViewProtocol.CurrentCell.RowIndex);
            if (-1 == iRowIndex)
            {
                return ProtocolSettingErrCode.ElementAdd_ElementNum;
            }

            int tmpRowCount = 0;
            tmpRowCount = GetRowLines(iRowIndex, (int)DATA_GRID_VIEW_PROTOCOL_COL.SEND_RECEIVE);
            if ((int)MaxElementNum.ELEMENT_MAX <= tmpRowCount)
            {
                //エレメント追加後のパケット数が上限を超えた場合
                return ProtocolSettingErrCode.ElementAdd_ElementNum;
            }

            DataTable dtUserData = ((DataTable)dataGridViewProtocol.DataSource);

            //選択行(Ｒ列・Ｖ列・Ｓ列=>Ｓ列)の空白有無確認
            for (int i = iRowIndex; i < (iRowIndex + tmpRowCount); ++i)
            {
                // Rows are read straight from the DataTable by grid row index, which assumes the
                // grid rows and table rows are in the same order.
                ExternalDeviceCommPacketElement drElement = (ExternalDeviceCommPacketElement)dtUserData.Rows[i][(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_ELEMENT_INSTANCE];

                if (drElement == null || 0 == drElement.byteFrameType)
                {
                    return ProtocolSettingErrCode.ElementAddOrCopy_NotSetElement;
                }
            }


            return ProtocolSettingErrCode.Success;
        }

        #endregion

        #region << プロトコル一括削除 >>

        /// <summary>
        /// Only the number of entries matters here. An empty list returns
        /// MultipleDelete_No_Protocol, and any non-empty list passes.
        /// </summary>
        private ProtocolSettingErrCode CheckBeforeProtocolMultipleDeletes()
        {
            //一括削除の際のプロトコルＮｏと行番号のリスト
            List<ST_PROTOCOL_NO_ROW_NO> MultiProtocolNoList = GetProtocolNoList();

            //プロトコルＮｏの個数を取得
            int ProtocolNoCount = MultiProtocolNoList.Count();

            if (0 == ProtocolNoCount)
            {
                return ProtocolSettingErrCode.MultipleDelete_No_Protocol;
            }

            return ProtocolSettingErrCode.Success;
        }

        #endregion

        #region << デバイス一括設定 >>

        private void OnDeviceBatchSetting()
        {
            // Both values start at -1 as "no cell". The error cell is selected only if the check
            // set both of them.
            int iErrRow = -1;
            int iErrCol = -1;

            ProtocolSettingErrCode err = CheckBeforeDeviceBatchSetting(out iErrRow, out iErrCol);
            if (ProtocolSettingErrCode.Success != err)
            {
                ShowErrMessage(err);

                if (-1 != iErrRow && -1 != iErrCol)
                {
                    // The current cell is set first and then scrolled into view by row and column,
                    // and focus is given to the grid last, so the highlighted cell is the one the
                    // user sees and types into.
                    this.dataGridViewProtocol.CurrentCell = this.dataGridViewProtocol[iErrCol, iErrRow];
                    this.dataGridViewProtocol.FirstDisplayedScrollingRowIndex = iErrRow;
                    this.dataGridViewProtocol.FirstDisplayedScrollingColumnIndex = iErrCol;

                    //選択にフォーカスを当てる
                    this.dataGridViewProtocol.Focus();
                }
                return;
            }

            ExecuteDeviceBatchSetting();

        }

        #endregion

        #region << プロトコル一括削除 >>

        /// <summary>
        /// The list is fetched once for the check and again inside the execute step; this handler
        /// only gates on whether the check returned Success.
        /// </summary>
        private void OnProtocolMultipleDeletes()
        {
            ProtocolSettingErrCode err = CheckBeforeProtocolMultipleDeletes();
            if (ProtocolSettingErrCode.Success != err)
            {
                ShowErrMessage(err);
                return;
            }

            ExecuteProtocolMultipleDeletes();
        }

        #endregion

        #region << ヘルパ >>

        /// <summary>
        /// Returns false when there is no current cell, so the column test never reads ColumnIndex
        /// from a null cell.
        /// </summary>
        private bool IsCurrentCellOnProtocol()
        {
            if (this.dataGridViewProtocol.CurrentCell == null)
            {
                return false;
            }
            // Both conditions must hold: the row must be a protocol row, and the column must be
            // between 0 and 6 inclusive. A cell in column 7 of a protocol row is not treated as a
            // protocol cell.
            return (IsCurrentRowOnProtocol() && (0 <= this.dataGridViewProtocol.CurrentCell.ColumnIndex && 6 >= this.dataGridViewProtocol.CurrentCell.ColumnIndex));
        }


        #endregion
    }
}
