/*
 * Provides the editing helpers behind the protocol grid of the simple device communication
 * protocol dialog. Query methods classify the current cell by fixed column indexes and by the
 * packet type object in column 15. Copy, paste and delete routines go through m_CopyData and
 * confirmation boxes. Single-value checks and normalizers handle cell input, and row-range checks
 * add ErrInfo entries to a shared HashSet. Row edits follow one order: confirm, detach
 * OnProtocolCurrentCellChanged while rows are removed, change rows, recount through
 * GetProtocolDataForGrid, refresh totals, rebuild the tree view, then refresh the error list.
 * Capacity checks add the own and else counts and compare them with limits that m_Function returns
 * for m_iResourceSetting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.SimpleDevComm;

/// <summary>
/// 名前空間
/// </summary>
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ダイアログ
    /// </summary>
    public partial class SimpleDevCommPrtclSettingDlg : Form
    {
        #region メソッド
        /// <summary>
        /// 現在のセルの位置がプロトコルになっているか
        /// </summary>
        /// <returns>行が設定されているか</returns>
        private bool IsCurrentRowOnProtocol()
        {
            // Without a current cell there is no RowIndex to read, so the answer is false instead
            // of reading a row.
            if (null == dataGridViewProtocol.CurrentCell)
            {
                return false;
            }

            // A row counts as a protocol row when column 0 holds a non-empty value. Rows whose
            // column 0 is empty return false.
            return false == string.IsNullOrEmpty(dataGridViewProtocol[0, dataGridViewProtocol.CurrentCell.RowIndex].Value.ToString());
        }

        /// <summary>
        /// 現在のセルの位置が送信パケットになっているか
        /// </summary>
        /// <returns>送信パケットになっているか</returns>
        private bool IsCurrentCellOnSendPacket()
        {
            if (null == dataGridViewProtocol.CurrentCell)
            {
                return false;
            }

            // Both conditions must hold: the row is a send-packet row per column 15, and the cell
            // is in column 7 or 8. Those are the send/receive and packet number columns that the
            // packet confirmation messages read.
            return IsCurrentRowOnSendPacket()
                && (7 <= dataGridViewProtocol.CurrentCell.ColumnIndex) 
                && (8 >= dataGridViewProtocol.CurrentCell.ColumnIndex);
        }

        /// <summary>
        /// 現在のセルの位置が受信パケットになっているか
        /// </summary>
        /// <returns>受信パケットになっているか</returns>
        private bool IsCurrentCellOnReceivePacket()
        {
            if (null == dataGridViewProtocol.CurrentCell)
            {
                return false;
            }

            // Same shape as the send check, but the row must be a receive-packet row. A cell in
            // columns 7 to 8 on any other row gives false.
            return IsCurrentRowOnReceivePacket()
                && (7 <= dataGridViewProtocol.CurrentCell.ColumnIndex) 
                && (8 >= dataGridViewProtocol.CurrentCell.ColumnIndex);
        }

        /// <summary>
        /// 現在のセルの行が送信パケットになっているか
        /// </summary>
        /// <returns>送信パケットになっているか</returns>
        private bool IsCurrentRowOnSendPacket()
        {
            if (null == dataGridViewProtocol.CurrentCell)
            {
                return false;
            }

            // Column 15 holds the row's packet type object. A null value casts without error, so
            // rows without one fall through to false.
            ExternalDeviceCommPacketType protocolPacketType3 = (ExternalDeviceCommPacketType)
                dataGridViewProtocol[15, dataGridViewProtocol.CurrentCell.RowIndex].Value;
            // bFlg must be set, and bytePacketType 0 selects send. The receive test below differs
            // only in expecting 1.
            return (null != protocolPacketType3) && (true == protocolPacketType3.bFlg) && (0 == protocolPacketType3.bytePacketType);
        }

        /// <summary>
        /// 現在のセルの行が受信パケットになっているか
        /// </summary>
        /// <returns>受信パケットになっているか</returns>
        private bool IsCurrentRowOnReceivePacket()
        {
            if (null == dataGridViewProtocol.CurrentCell)
            {
                return false;
            }

            ExternalDeviceCommPacketType protocolPacketType3 = (ExternalDeviceCommPacketType)
                dataGridViewProtocol[15, dataGridViewProtocol.CurrentCell.RowIndex].Value;
            return (null != protocolPacketType3) && (true == protocolPacketType3.bFlg) && (1 == protocolPacketType3.bytePacketType);
        }

        /// <summary>
        /// 現在のセルがパケットエレメントになっているか
        /// </summary>
        /// <returns>パケットエレメントになっているか</returns>
        private bool IsCurrentCellOnElement()
        {
            if (null == dataGridViewProtocol.CurrentCell)
            {
                return false;
            }

            // Columns 9 to 12 inclusive form the element block. Columns 9 and 11 are the element
            // number and name that the element confirmation messages read. The row is not
            // examined.
            return (9 <= dataGridViewProtocol.CurrentCell.ColumnIndex)
                && (12 >= dataGridViewProtocol.CurrentCell.ColumnIndex);
        }

        /// <summary>
        /// 現在選択されているプロトコルをコピーする
        /// </summary>
        private void CopyProtocol()
        {
            // With no selection nothing is copied, and m_CopyData keeps whatever it held.
            if (null == dataGridViewProtocol.CurrentCell)
            {
                return;
            }

            // コピー前のチェック
            ProtocolSettingErrCode err = CheckBeforeCopy(CopyDataType.PROTOCOL);
            // CheckBeforeCopy judges the PROTOCOL case. On a failure its code is shown, and
            // m_CopyData stays untouched.
            if (ProtocolSettingErrCode.Success != err)
            {
                ShowErrMessage(err);
                return;
            }

            // コピー情報算出
            int iProtocolNum = 0;
            int iPacketNum = 0;
            int iByteDataCount = 0;
            // Counts the protocols, packets and data bytes of the protocol at the current row.
            // NewDataPasteProtocol later adds these stored counts to the current totals for its
            // capacity checks.
            if (false == GetProtocolDataForProtocol(dataGridViewProtocol.CurrentCell.RowIndex, ref iProtocolNum, ref iPacketNum, ref iByteDataCount))
            {
                return;
            }
            
            // コピーデータ格納
            m_CopyData.iProtocolCount = iProtocolNum;
            m_CopyData.iPacketCount = iPacketNum;
            m_CopyData.iByteDataCount = iByteDataCount;
            // DataType is assigned after the rows are stored, so it switches to PROTOCOL only once
            // the rows have been taken.
            CopyRowsForProtocol(dataGridViewProtocol.CurrentCell.RowIndex);
            m_CopyData.DataType = CopyDataType.PROTOCOL;
        }

        /// <summary>
        /// 現在選択されているプロトコルに上書き貼り付けする
        /// </summary>
        private void OverWritePasteProtocol()
        {
            if (null == dataGridViewProtocol.CurrentCell)
            {
                return;
            }

            // 確認メッセージ表示
            if (DialogResult.Yes != ShowMessageForOverWritePasteProtocol())
            {
                return;
            }

            // プロトコル削除
            int iRow = dataGridViewProtocol.CurrentCell.RowIndex;
            int iProtocolNo = 0;
            // The old number is kept so the pasted protocol takes it over at the same row. If
            // column 0 does not parse, the method stops before anything is deleted.
            if (false == int.TryParse(dataGridViewProtocol[0, iRow].Value.ToString(), out iProtocolNo))
            {
                return;
            }
            // The handler is detached while rows are removed, so moves of the current cell caused
            // by the deletion do not reach OnProtocolCurrentCellChanged. It is reattached right
            // after.
            dataGridViewProtocol.CurrentCellChanged -= new System.EventHandler(this.OnProtocolCurrentCellChanged);
            DeleteRowsForProtocol(iRow);
            dataGridViewProtocol.CurrentCellChanged += new System.EventHandler(this.OnProtocolCurrentCellChanged);
           
            // プロトコル貼り付け
            PasteRowsForProtocol(iRow, iProtocolNo);

            // データ領域使用率更新
            int iProtocolNum = 0;
            int iPacketNum = 0;
            int iData = 0;
            // Totals are recounted from the whole grid instead of being adjusted by the copy
            // counts. Only the packet and data area totals are refreshed here; the protocol total
            // is not updated.
            if (false == GetProtocolDataForGrid(ref iProtocolNum, ref iPacketNum, ref iData))
            {
                return;
            }
            UpdateTotalPacketNum(iPacketNum);
            UpdateTotalDataAreaUseRate(iData);

            // ツリービューを再度作成
            CreateTreeView();

            // エラーリスト更新
            UpdateErrListAfterEdit(iProtocolNo, iRow);
        }

        /// <summary>
        /// 上書き貼り付けを確認するメッセージを表示する
        /// </summary>
        /// <returns>メッセージダイアログの結果</returns>
        private DialogResult ShowMessageForOverWritePasteProtocol()
        {
            if (null == dataGridViewProtocol.CurrentCell)
            {
                return DialogResult.No;
            }

            // プロトコルNo取得
            int iProtocolNo = 0;
            // Column 0 must parse as an integer. A row without a protocol number yields No, which
            // the callers treat as a cancel.
            if (false == int.TryParse(dataGridViewProtocol[0, dataGridViewProtocol.CurrentCell.RowIndex].Value.ToString(), out iProtocolNo))
            {
                return DialogResult.No;
            }

            // プロトコル名取得
            string sProtocolName = dataGridViewProtocol[1, dataGridViewProtocol.CurrentCell.RowIndex].Value.ToString();

            // The text is formatted with the protocol number and the name from column 1. Button2,
            // the No button, is the default, so pressing Enter declines.
            return MessageBox.Show(
                string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_DEVCOMMPROTOCOL_OVERWRITE_PASTE_PROTOCOL), iProtocolNo, sProtocolName),
                StringResource.Instance.GetString(GXW3StringID.IDGR_OSG_YES_BUTTON),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button2);
        }


        /// <summary>
        /// コピーしたプロトコルを新規追加貼り付けする
        /// </summary>
        private void NewDataPasteProtocol()
        {
            // 貼り付け前チェック
            ProtocolSettingErrCode err = ProtocolSettingErrCode.Success;
            // The checks run in order: protocol count, packet count, byte size. Only the first
            // limit exceeded is reported. Example: with a limit of 128 protocols, 100 own, 27 else
            // and 1 copied gives 128, which passes; copying 2 gives 129 and fails.
            if (m_Function.GetMaxProtocolNum(m_iResourceSetting) < (m_usOwnProtocolNum + m_usElseProtocolNum + m_CopyData.iProtocolCount))
            {
                err = ProtocolSettingErrCode.ProtocolAdd_ProtocolNumOver;
            }
            else if (m_Function.GetMaxPacketNum(m_iResourceSetting) < (m_usOwnPacketNum + m_usElsePacketNum + m_CopyData.iPacketCount))
            {
                err = ProtocolSettingErrCode.ProtocolAdd_PacketNumOver;
            }
            else if ((long)m_Function.GetMaxPacketDataByteSize(m_iResourceSetting) < ((long)(m_uiOwnPacketDataByteSize + m_uiElsePacketDataByteSize)) + m_CopyData.iByteDataCount)
            {
                err = ProtocolSettingErrCode.ProtocolAdd_PacketDataSizeOver;
            }
            if (ProtocolSettingErrCode.Success != err)
            {
                ShowErrMessage(err);
                return;
            }

            // 新規設定行番号と新規設定プロトコルNo取得
            int iInsertRow = 0;
            int iNewProtocolNo = 0;
            // Supplies both the number for the new protocol and the row where it goes. If this
            // fails, nothing is pasted and the totals stay as they were.
            if (false ==  GetNewProtocolNoAndRowIndex(ref iNewProtocolNo, ref iInsertRow))
            {
                return;
            }

            // プロトコル貼り付け
            PasteRowsForProtocol(iInsertRow, iNewProtocolNo);

            // 総プロトコル数の更新
            int iProtocolNum = 0;
            int iPacketNum = 0;
            int iData = 0;
            // Adding a protocol changes the protocol count, so unlike the overwrite path all three
            // totals are refreshed from the recount.
            if (false == GetProtocolDataForGrid(ref iProtocolNum, ref iPacketNum, ref iData))
            {
                return;
            }
            UpdateTotalProtocolNum(iProtocolNum);
            UpdateTotalPacketNum(iPacketNum);
            UpdateTotalDataAreaUseRate(iData);

            // ツリービューを再度作成
            CreateTreeView();

            // エラーリスト更新
            UpdateErrListAfterEdit(iNewProtocolNo, iInsertRow);
        }

        /// <summary>
        /// 現在選択されているプロトコルを削除する
        /// </summary>
        private void DeleteProtocol()
        {
            if (null == dataGridViewProtocol.CurrentCell)
            {
                return;
            }

            // プロトコルNo
            int iProtocolNoRow = GetProtocolNoRowIndex(dataGridViewProtocol.CurrentCell.RowIndex);
            int iDeletedProtocolNo = 0;
            // The number is read before deletion because its row is gone afterwards. -1 marks an
            // unreadable number and is still passed to ClearDeletedProtocolErrInfo.
            if (false == int.TryParse(dataGridViewProtocol.Rows[iProtocolNoRow].Cells[0].Value.ToString(), out iDeletedProtocolNo))
            {
                iDeletedProtocolNo = -1;
            }

            // 確認メッセージ表示
            if (DialogResult.Yes != ShowMessageForDeleteProtocol())
            {
                return;
            }
            // Same detach-delete-reattach order as the overwrite path, so the deletion does not
            // fire OnProtocolCurrentCellChanged.
            dataGridViewProtocol.CurrentCellChanged -= new System.EventHandler(this.OnProtocolCurrentCellChanged);
            DeleteRowsForProtocol(dataGridViewProtocol.CurrentCell.RowIndex);
            dataGridViewProtocol.CurrentCellChanged += new System.EventHandler(this.OnProtocolCurrentCellChanged);

            // 単位の使用率を更新
            int iProtocolNum = 0;
            int iPacketNum = 0;
            int iData = 0;
            // All three totals are recounted from the remaining grid rows rather than reduced by
            // the deleted protocol's counts.
            if (false == GetProtocolDataForGrid(ref iProtocolNum, ref iPacketNum, ref iData))
            {
                return;
            }
            UpdateTotalProtocolNum(iProtocolNum);
            UpdateTotalPacketNum(iPacketNum);
            UpdateTotalDataAreaUseRate(iData);

            // ツリービューを再度作成
            CreateTreeView();

            // 削除するプロトコルに関連するエラー情報を削除
            ClearDeletedProtocolErrInfo(iDeletedProtocolNo);

            // エラーリスト更新
            UpdateErrListAfterEdit(-1, -1);

        }

        /// <summary>
        /// プロトコルの削除を確認するメッセージを表示する
        /// </summary>
        /// <returns>メッセージダイアログの結果</returns>
        private DialogResult ShowMessageForDeleteProtocol()
        {
            if (null == dataGridViewProtocol.CurrentCell)
            {
                return DialogResult.No;
            }

            // プロトコルNo取得
            int iProtocolNo = 0;
            if (false == int.TryParse(dataGridViewProtocol[0, dataGridViewProtocol.CurrentCell.RowIndex].Value.ToString(), out iProtocolNo))
            {
                return DialogResult.No;
            }

            // プロトコル名取得
            string sProtocolName = dataGridViewProtocol[1, dataGridViewProtocol.CurrentCell.RowIndex].Value.ToString();

            return MessageBox.Show(
                string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_DEVCOMMPROTOCOL_DEL_PROTOCOL), iProtocolNo, sProtocolName),
                StringResource.Instance.GetString(GXW3StringID.IDGR_OSG_YES_BUTTON),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// パケットの削除を確認するメッセージを表示する
        /// </summary>
        /// <returns>メッセージダイアログの結果</returns>
        private DialogResult ShowMessageForDeletePacket()
        {
            if (null == dataGridViewProtocol.CurrentCell)
            {
                return DialogResult.No;
            }

            // 送信or受信取得
            string sSendReceive = dataGridViewProtocol[7, dataGridViewProtocol.CurrentCell.RowIndex].Value.ToString();

            // パケットNo取得
            string sPacketNo = dataGridViewProtocol[8, dataGridViewProtocol.CurrentCell.RowIndex].Value.ToString();

            return MessageBox.Show(
                string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_DEVCOMMPROTOCOL_DEL_PACKET), sSendReceive, sPacketNo),
                StringResource.Instance.GetString(GXW3StringID.IDGR_OSG_YES_BUTTON),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// パケットエレメントの削除を確認するメッセージを表示する
        /// </summary>
        /// <returns>メッセージダイアログの結果</returns>
        private DialogResult ShowMessageForDeleteElement()
        {
            if (null == dataGridViewProtocol.CurrentCell)
            {
                return DialogResult.No;
            }

            // エレメント番号取得
            string sElementNo = dataGridViewProtocol[9, dataGridViewProtocol.CurrentCell.RowIndex].Value.ToString();

            // 要素名取得
            string sElementName = dataGridViewProtocol[11, dataGridViewProtocol.CurrentCell.RowIndex].Value.ToString();

            return MessageBox.Show(
                string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_DEVCOMMPROTOCOL_DEL_ELEMENT), sElementNo, sElementName),
                StringResource.Instance.GetString(GXW3StringID.IDGR_OSG_YES_BUTTON),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// パケット上書き貼り付けを確認するメッセージを表示する
        /// </summary>
        /// <returns>メッセージダイアログの結果</returns>
        private DialogResult ShowMessageForOverWritePastePacket()
        {
            if (null == dataGridViewProtocol.CurrentCell)
            {
                return DialogResult.No;
            }

            // 送信or受信取得
            string sSendReceive = dataGridViewProtocol[7, dataGridViewProtocol.CurrentCell.RowIndex].Value.ToString();

            // パケットNo取得
            string sPacketNo = dataGridViewProtocol[8, dataGridViewProtocol.CurrentCell.RowIndex].Value.ToString();

            return MessageBox.Show(
                string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_DEVCOMMPACKET_OVERWRITE_PASTE_PACKET), sSendReceive, sPacketNo),
                StringResource.Instance.GetString(GXW3StringID.IDGR_OSG_YES_BUTTON),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// パケットエレメント上書き貼り付けを確認するメッセージを表示する
        /// </summary>
        /// <returns>メッセージダイアログの結果</returns>
        private DialogResult ShowMessageForOverWritePasteElement()
        {
            if (null == dataGridViewProtocol.CurrentCell)
            {
                return DialogResult.No;
            }

            // エレメント番号取得
            string sElementNo = dataGridViewProtocol[9, dataGridViewProtocol.CurrentCell.RowIndex].Value.ToString();

            // 要素名取得
            string sElementName = dataGridViewProtocol[11, dataGridViewProtocol.CurrentCell.RowIndex].Value.ToString();

            return MessageBox.Show(
                string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_DEVCOMMPACKET_OVERWRITE_PASTE_ELEMENT), sElementNo, sElementName),
                StringResource.Instance.GetString(GXW3StringID.IDGR_OSG_YES_BUTTON),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// 接続方式変更確認メッセージを表示する
        /// </summary>
        /// <returns>メッセージダイアログの結果</returns>
        private DialogResult ShowMessageForChangeCommunicationType()
        {
            // Needs no selection. Like the other confirmations, it defaults to the second button,
            // so Enter answers No.
            return MessageBox.Show(
                StringResource.Instance.GetString(GXW3StringID.IDS_DEVCOMMPROTOCOL_CHANGE_COMMUNICATION_TYPE),
                StringResource.Instance.GetString(GXW3StringID.IDGR_OSG_YES_BUTTON),
                 MessageBoxButtons.YesNo,
                 MessageBoxIcon.Exclamation,
                 MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// プロトコル追加前の確認
        /// </summary>
        /// <returns>エラーコード</returns>
        private ProtocolSettingErrCode CheckBeforeAddProtocol()
        {
            // A new protocol counts as one protocol and one packet, so each total plus one must
            // stay within its limit. The data byte size is not checked here. Example: a packet
            // limit of 256 with 200 own and 56 else gives 257 and returns PacketNumOver.
            if (m_Function.GetMaxProtocolNum(m_iResourceSetting) < (m_usOwnProtocolNum + m_usElseProtocolNum + 1))
            {
                return ProtocolSettingErrCode.ProtocolAdd_ProtocolNumOver;
            }

            if (m_Function.GetMaxPacketNum(m_iResourceSetting) < (m_usOwnPacketNum + m_usElsePacketNum + 1))
            {
                return ProtocolSettingErrCode.ProtocolAdd_PacketNumOver;
            }
            return ProtocolSettingErrCode.Success;
        }

        /// <summary>
        /// プロトコルNoの範囲チェック
        /// </summary>
        /// <param name="szValue">プロトコルNo</param>
        /// <param name="iEditedRowIndex">編集した行番号</param>
        /// <returns>エラーコード</returns>
        private ProtocolSettingErrCode CheckProtocolNo(string szValue, int iEditedRowIndex)
        {
            ushort usNo = 0;
            // Text that is not a ushort, such as an empty string, letters or a negative number,
            // fails here with Edit_ProtocolNo.
            if (false == ushort.TryParse(szValue, out usNo))
            {
                return ProtocolSettingErrCode.Edit_ProtocolNo;
            }

            // 0もしくは最大プロトコル数を超えていたらダメ
            if ((1 > usNo) || (m_Function.GetMaxProtocolNum(m_iResourceSetting) < usNo))
            {
                return ProtocolSettingErrCode.Edit_ProtocolNo;
            }

            int iRowCount = dataGridViewProtocol.RowCount;

            // The parsed value's text is compared, so an input of "07" still matches an existing
            // "7". The edited row is skipped so a protocol does not collide with its own number.
            string szNo = usNo.ToString();
            for (int i = 0; i < iRowCount; i++)
            {
                if (i == iEditedRowIndex)
                {
                    continue;
                }
                if (szNo.Equals(dataGridViewProtocol[0, i].Value.ToString()))
                {
                    return ProtocolSettingErrCode.Edit_ProtocolNo;
                }
            }

            return ProtocolSettingErrCode.Success;
        }

        /// <summary>
        /// 間隔の範囲チェック
        /// </summary>
        /// <param name="szValue">間隔</param>
        /// <returns>エラーコード</returns>
        private ProtocolSettingErrCode CheckInterval(string szValue)
        {
            ushort usNo = 0;
            // Only 1 to 65535 passes. Zero and non-numeric text return Edit_Interval.
            if (false == ushort.TryParse(szValue, out usNo))
            {
                return ProtocolSettingErrCode.Edit_Interval;
            }

            // 範囲外だった場合
            if ((1 > usNo) || (65535 < usNo))
            {
                return ProtocolSettingErrCode.Edit_Interval;
            }

            // 送信に対する受信完了確認間隔よりも、送信完了間隔が大きかったら
            if (null != dataGridViewProtocol.CurrentCell)
            {
                // Column 13 of the current row holds the ConnectionSetting, and the interval may
                // not exceed its m_wTimeout. Example: with a timeout of 300, an interval of 500
                // fails and 300 passes. Without a current cell or a setting, this check is
                // skipped.
                ConnectionSetting connectionSetting = (ConnectionSetting)dataGridViewProtocol[13, dataGridViewProtocol.CurrentCell.RowIndex].Value;
                if (null != connectionSetting)
                {
                    if (connectionSetting.m_wTimeout < usNo)
                    {
                        return ProtocolSettingErrCode.Edit_Interval;
                    }
                }
            }

            return ProtocolSettingErrCode.Success;
        }


        /// <summary>
        /// 受信比較対象に入力されている値のエラーチェック
        /// </summary>
        /// <param name="szValue">入力されている値</param>
        /// <param name="szCollectedBitDevice">補正したビットデバイスに入力されている値</param>
        /// <returns>エラーコード</returns>
        private ProtocolSettingErrCode CheckReceiveComparisonResult(string szValue, ref string szCollectedBitDevice)
        {
            // 左辺に入力されている値をデバイスに変換する
            STDEVICECODE_SB stLeftDevice = new STDEVICECODE_SB();
            // SetDeviceString parses the text into stLeftDevice. Text it cannot parse is rejected
            // before any range check.
            if (false == m_Function.SetDeviceString(szValue, ref stLeftDevice))
            {
                return ProtocolSettingErrCode.Edit_ReceiveComparisonResult;
            }

            // Gデバイスの場合
            if (35 == stLeftDevice.ucDevCode)
            {
                uint dRealMaxNum = 0;
                uint dSpecifyMaxNum = 0;
                if (false == m_Function.CheckGDeviceRange(out dRealMaxNum, stLeftDevice, stLeftDevice, out dSpecifyMaxNum))
                {
                    return ProtocolSettingErrCode.Edit_ReceiveComparisonResult;
                }
                // A non-zero dRealMaxNum is treated as an error even when CheckGDeviceRange itself
                // returned true.
                if (0 != dRealMaxNum)
                {
                    return ProtocolSettingErrCode.Edit_ReceiveComparisonResult;
                }
            }
            // Gデバイス以外の場合
            else
            {
                uint dMaxNum = 0;
                // A failed lookup and a zero maximum both reject the device. Returning on zero
                // also means dMaxNum - 1 below is never computed from 0.
                if ((false == m_Function.GetDevRangeByCache(stLeftDevice.ucDevCode, ref dMaxNum)) || (0 == dMaxNum))
                {
                    return ProtocolSettingErrCode.Edit_ReceiveComparisonResult;
                }

                // ビットデバイスの場合
                if (true == stLeftDevice.IsBitDevice())
                {
                    // 補正後のデバイス番号最大値よりもボタン押下時に指定されたデバイス番号が大きい場合
                    if ((dMaxNum - 1) < (stLeftDevice.dwDevNo + 15))
                    {
                        return ProtocolSettingErrCode.Edit_ReceiveComparisonResult;
                    }

                    // ビットデバイスの補正
                    uint dValueErrCode = 0;
                    // CheckBitDeviceUnit may rewrite both szValue and stLeftDevice. A return of 5
                    // marks that it adjusted them.
                    dValueErrCode = m_Function.CheckBitDeviceUnit(ref szValue, ref stLeftDevice);
                    // 補正あり
                    if (5 == dValueErrCode)
                    {
                        // The adjusted text goes back through szCollectedBitDevice, and an
                        // information box tells the user. The method still returns Success.
                        szCollectedBitDevice = szValue;
                        MessageBox.Show(
                        m_Function.GetErrorMessage(dValueErrCode, szValue),
                        StringResource.Instance.GetString(GXW3StringID.IDGR_OSG_YES_BUTTON),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    }
                }
                // ビット以外でデバイス番号最大値以上にはならないはず
                else
                {
                    // Non-bit devices only need their start number to be at most dMaxNum - 1.
                    if ((dMaxNum - 1) < stLeftDevice.dwDevNo)
                    {
                        return ProtocolSettingErrCode.Edit_ReceiveComparisonResult;
                    }
                }
            }
            return ProtocolSettingErrCode.Success;
        }


        /// <summary>
        /// プロトコル名もしくはパケット名のチェック
        /// </summary>
        /// <param name="szValue">プロトコル名もしくはパケット名</param>
        /// <returns>エラーコード</returns>
        private ProtocolSettingErrCode CheckDataName(string szValue)
        {
            // Names must be 1 to 48 characters long, so a 49-character name fails. Length is read
            // directly, so szValue must not be null.
            int iLength = szValue.Length;
            if ((1 > iLength) || (48 < iLength))
            {
                return ProtocolSettingErrCode.Edit_ProtocolOrPacketName;
            }
            // 記号入力確認
            if (0 != m_Function.CheckElementName(szValue))
            {
                return ProtocolSettingErrCode.Edit_ProtocolOrPacketName;
            }

            return ProtocolSettingErrCode.Success;
        }

        /// <summary>
        /// パケットエレメントNoのチェック
        /// </summary>
        /// <param name="szValue">パケットエレメントNo</param>
        /// <param name="iEditedRowIndex">編集した行番号</param>
        /// <returns>エラーコード</returns>
        private ProtocolSettingErrCode CheckElementNo(string szValue, int iEditedRowIndex)
        {
            ushort usNo = 0;
            if (false == ushort.TryParse(szValue, out usNo))
            {
                return ProtocolSettingErrCode.Edit_ElementNo;
            }

            // 送受信番号を元に範囲チェック
            int iSendRecRow = GetSendReceiveRowIndex(iEditedRowIndex);
            if (-1 == iSendRecRow)
            {
                return ProtocolSettingErrCode.Edit_ElementNo;
            }

            // 送受信のページ数を超えていないか
            if (GetRowLines(iSendRecRow, 7) < usNo)
            {
                return ProtocolSettingErrCode.Edit_ElementNo;
            }

            if (1 > usNo)
            {
                return ProtocolSettingErrCode.Edit_ElementNo;
            }

            return ProtocolSettingErrCode.Success;
        }

        /// <summary>
        /// 符号じゃないint型表現の文字列を標準化する
        /// </summary>
        /// <param name="szValue">符号じゃないint型表現の文字列</param>
        /// <returns>符号じゃないint型表現の標準化した文字列</returns>
        private string NormalizeUInt32(string szValue)
        {
            uint uInt32 = 0;
            string sNormalize = "";
            // Parsing and printing again drops leading zeros, so "007" becomes "7". Text that is
            // not a uint, including negatives, yields an empty string.
            if (uint.TryParse(szValue, out uInt32))
            {
                sNormalize = uInt32.ToString();
            }
            return sNormalize;
        }

        /// <summary>
        /// デバイス文字列を標準化する
        /// </summary>
        /// <param name="szValue">デバイス文字列</param>
        /// <returns>デバイス標準化した文字列</returns>
        private string NormalizeDevice(string szValue)
        {
            string sNormalize = "";

            // GデバイスをUに入れ替えて文字列を標準化する
            szValue = szValue.ToUpperInvariant();
            bool bContainsG = szValue.StartsWith("G");
            if (bContainsG)
            {
                // A value starting with G gets the "U0\" prefix before it goes to the analyzer.
                // The prefix is cut off again below.
                szValue = "U0\\" + szValue;
            }
            // The analyzer proxy is disposed by the using block. Any exception from Normalize is
            // swallowed and leaves the result empty.
            using (var devdevAnalyzer = new Mileria.GXW3.Utility.Managed.DeviceAnalyzer.CDeviceAnalyzerProxy())
            {
                try
                {
                    sNormalize = devdevAnalyzer.Normalize(szValue);
                }
                catch (System.Exception)
                {

                }
            }
            // After the prefix was added, the first G sits at index 3, the prefix length, so that
            // many leading characters are removed when the normalized text is long enough.
            // Example: "g10" becomes "U0\G10" before normalizing, and a normalized "U0\G10" is cut
            // back to "G10".
            if (bContainsG && (szValue.IndexOf("G") <= sNormalize.Length))
            {
                sNormalize = sNormalize.Remove(0, szValue.IndexOf("G"));
            }
            return sNormalize;
        }

        /// <summary>
        /// 種別が送受信エレメントで送受信IDが受信の時、
        /// 親プロトコルに設定されているプロトコル監視時間が
        /// 受信の各パケットの受信完了確認間隔よりも長いかどうかをチェックする
        /// </summary>
        /// <param name="ErrInfoBase">基本的なエラー情報クラス</param>
        /// <param name="iStartRow">チェック開始行番号</param>
        /// <param name="ErrList">エラーリスト</param>
        private void CheckInterval(ErrInfo ErrInfoBase, int iStartRow, ref HashSet<ErrInfo> ErrList)
        {
            // Unlike the single-value overload, this one reads the DataTable behind the grid at
            // iStartRow and records an error instead of returning a code.
            ProtocolSettingErrCode err = ProtocolSettingErrCode.Edit_Interval;
            ushort usNo = 0;
            ConnectionSetting connectionSetting = null;
            DataTable table = (DataTable)dataGridViewProtocol.DataSource;
            // Only rows whose column 2 holds the string "1" are checked. Other rows add nothing.
            if ("1" == (string)table.Rows[iStartRow][2])
            {
                connectionSetting = (ConnectionSetting)table.Rows[iStartRow][13];
                // Column 3 must parse as ushort and exceed m_wTimeout of the column 13 setting to
                // count as an error. Text that does not parse adds nothing here.
                if (null != connectionSetting && ushort.TryParse(table.Rows[iStartRow][3].ToString(), out usNo))
                {
                    if (connectionSetting.m_wTimeout < usNo)
                    {
                        // The entry copies the identifiers of ErrInfoBase and emphasizes
                        // iStartRow.
                        AddErrList(ErrInfoBase.iProtocolNo, ErrInfoBase.iPacketType, ErrInfoBase.iPacketNo, ErrInfoBase.iElementNo, err, iStartRow, ref ErrList);
                    }
                }
            }
        }

        /// <summary>
        /// エラー情報をエラーリストに追加する
        /// </summary>
        /// <param name="iProtocolNo">プロトコル番号</param>
        /// <param name="iPacketType">パケット種別</param>
        /// <param name="iPacketNo">パケット番号</param>
        /// <param name="iElementNo">エレメント番号</param>
        /// <param name="iErrCode">エラーコード</param>
        /// <param name="iEmphasizeRow">強調する行</param>
        /// <param name="ErrList">エラーリスト</param>
        private void AddErrList(int iProtocolNo, int iPacketType, int iPacketNo, int iElementNo, ProtocolSettingErrCode iErrCode, int iEmphasizeRow, ref HashSet<ErrInfo> ErrList)
        {
            //エラー情報をエラーリストに追加する
            Tuple<int, string> errtuple = GetErrMessageForErrList(iErrCode);
            if (-1 != iEmphasizeRow)
            {
                dataGridViewProtocol[errtuple.Item1, iEmphasizeRow].Style.ForeColor = Color.Red;
            }
            ErrInfo errinfo = new ErrInfo(iProtocolNo, iPacketType, iPacketNo, iElementNo, iErrCode);
            ErrList.Add(errinfo);
        }

        /// <summary>
        /// プロトコル監視時間チェック
        /// </summary>
        /// <param name="iErrRowIndex">エラー行</param>
        /// <param name="iErrColIndex">エラー列</param>
        /// <returns>エラーコード</returns>
        private ProtocolSettingErrCode CheckMonitoringTimeAtError(out int iErrRowIndex, out int iErrColIndex)
        {
            ProtocolSettingErrCode err = ProtocolSettingErrCode.Success;
            iErrRowIndex = -1;
            iErrColIndex = -1;
            ConnectionSetting connectionSetting = null;
            // GetProtocolNoList yields each protocol's number and row. The scan stops at the first
            // receive protocol that fails, and only that one is reported.
            DataTable table = (DataTable)dataGridViewProtocol.DataSource;
            List<ST_PROTOCOL_NO_ROW_NO> ProtocolNoList = GetProtocolNoList();
            foreach (ST_PROTOCOL_NO_ROW_NO Noinfo in ProtocolNoList)
            {
                // 受信のときのみ
                if ("1" == (string)table.Rows[Noinfo.iRow][2])
                {
                    connectionSetting = (ConnectionSetting)table.Rows[Noinfo.iRow][13];
                    if (null != connectionSetting)
                    {
                        // 通信エラー監視時間がプロトコル監視時間以下だったらエラー
                        if (connectionSetting.m_wMonitoringTimeAtError * 1000 <= connectionSetting.m_wTimeout)
                        {
                            iErrRowIndex = Noinfo.iRow;
                            // The protocol's row and column 6 are returned as the cell to point
                            // at.
                            iErrColIndex = 6;
                            err = ProtocolSettingErrCode.All_MonitoringTimeAtError;
                            break;
                        }
                    }
                }
            }
            return err;
        }
      
        /// <summary>
        /// プロトコルNoの全体一発チェック
        /// </summary>
        /// <param name="iErrRowIndex">エラー行</param>
        /// <param name="iErrColIndex">エラー列</param>
        /// <returns>エラーコード</returns>
        private ProtocolSettingErrCode CheckAllProtocolNo(out int iErrRowIndex, out int iErrColIndex)
        {
            ProtocolSettingErrCode err = ProtocolSettingErrCode.Success;
            iErrRowIndex = -1;
            iErrColIndex = -1;
            // The limit is read once before the loop. The first protocol number above it, such as
            // 130 against 128, reports that protocol's row and column 0 and ends the scan.
            int maxProtocolNum = m_Function.GetMaxProtocolNum(m_iResourceSetting);
            List<ST_PROTOCOL_NO_ROW_NO> ProtocolNoList = GetProtocolNoList();
            foreach (ST_PROTOCOL_NO_ROW_NO Noinfo in ProtocolNoList)
            {
                if (maxProtocolNum < Noinfo.iProtocolNo)
                {
                    iErrRowIndex = Noinfo.iRow;
                    iErrColIndex = 0;
                    err = ProtocolSettingErrCode.All_ProtocolNo_Over;
                    break;
                }
            }
            return err;
        }

        /// <summary>
        /// パケット内にエレメントが存在していない項目をチェック
        /// </summary>
        /// <param name="ErrInfoBase">基本的なエラー情報クラス</param>
        /// <param name="iStartRow">チェック開始行番号</param>
        /// <param name="ErrList">エラーリスト</param>
        private void CheckIsExistElementInPacket(ErrInfo ErrInfoBase, int iStartRow, ref HashSet<ErrInfo> ErrList)
        {
            ProtocolSettingErrCode err = ProtocolSettingErrCode.All_No_Element;
            DataTable table = (DataTable)dataGridViewProtocol.DataSource;
            // Column 14 of the packet's start row holds its first element. A null element or frame
            // type 0 counts as a packet without elements and is reported against element 1.
            ExternalDeviceCommPacketElement PacketElement = (ExternalDeviceCommPacketElement)table.Rows[iStartRow][14];
            if (null == PacketElement || 0 == PacketElement.byteFrameType)
            {
                AddErrList(ErrInfoBase.iProtocolNo, ErrInfoBase.iPacketType, ErrInfoBase.iPacketNo, 1, err, iStartRow, ref ErrList);
            }
        }

        /// <summary>
        /// 受信比較対象に入力されている値のチェック
        /// </summary>
        /// <param name="ErrInfoBase">基本的なエラー情報クラス</param>
        /// <param name="iStartRow">チェック開始行番号</param>
        /// <param name="ErrList">エラーリスト</param>
        private void CheckReceiveComparisonResult(ErrInfo ErrInfoBase, int iStartRow, ref HashSet<ErrInfo> ErrList)
        {
            ProtocolSettingErrCode err = ProtocolSettingErrCode.All_ReceiveComparisonResult;
            DataTable table = (DataTable)dataGridViewProtocol.DataSource;
            // The row is read from the DataTable. Column 4 holding "0" means the comparison is not
            // used, and nothing is checked.
            DataRow Row = table.Rows[iStartRow];
            // 比較方法が使用しないでない場合
            if ("0" != (string)Row[4]) 
            {
                // Column 5 holds the left-hand device text. Empty text is an error without any
                // parsing.
                string  szLeftDevice = Row[5].ToString();
                bool bErr = false; // エラーが存在しているか
                if (string.IsNullOrEmpty(szLeftDevice))
                {
                    bErr = true;
                }
                else
                {
                    STDEVICECODE_SB stLeftDevice = new STDEVICECODE_SB();

                    // 左辺に入力されている値をデバイスに変換する
                    if (false == m_Function.SetDeviceString(szLeftDevice, ref stLeftDevice))
                    {
                        bErr = true;
                    }
                    // Gデバイス以外の場合
                    if (35 != stLeftDevice.ucDevCode)
                    {
                        uint dMaxNum = 0;
                        if ((false == m_Function.GetDevRangeByCache(stLeftDevice.ucDevCode, ref dMaxNum)) || (0 == dMaxNum))
                        {
                            bErr = true;
                        }

                        // 左辺に入力されている値の最大番号未満に入力されているか
                        if ((dMaxNum - 1) < stLeftDevice.dwDevNo)
                        {
                            bErr = true;
                        }
                    }
                }
                if (bErr)
                {
                    // At most one entry is added per row, however many conditions failed.
                    AddErrList(ErrInfoBase.iProtocolNo, ErrInfoBase.iPacketType, ErrInfoBase.iPacketNo, ErrInfoBase.iElementNo, err, iStartRow, ref ErrList);
                }
            }
        }

        /// <summary>
        /// パケット内のすべてのデバイスのチェック
        /// </summary>
        /// <param name="ErrInfoBase">基本的なエラー情報クラス</param>
        /// <param name="iStartRow">チェック開始行番号</param>
        /// <param name="iEndRow">チェック終了行番号</param>
        /// <param name="ErrList">エラーリスト</param>
        private void CheckAllDeviceInPacket(ErrInfo ErrInfoBase, int iStartRow, int iEndRow, ref HashSet<ErrInfo> ErrList)
        {
            ProtocolSettingErrCode err = ProtocolSettingErrCode.All_Device;
            bool bErr = false; // エラーが存在しているか
            // Walks the rows from iStartRow to iEndRow inclusive. bErr is reset for each row, so
            // each element is judged on its own.
            DataTable table = (DataTable)dataGridViewProtocol.DataSource;
            ExternalDeviceCommPacketElement PacketElement = null;
            byte ucDevCode = 0;
            uint dwDevNo = 0;
            uint dwNum = 0;
            for (int i = iStartRow; i <= iEndRow; i++)
            {
                bErr = false;
                // Column 14 holds the row's element. Rows without one are skipped.
                PacketElement = (ExternalDeviceCommPacketElement)table.Rows[i][14];
                if (null != PacketElement)
                {
                    switch (PacketElement.byteFrameType)
                    {
                        // Frame types 0x51 and 0x59 are decoded with one structure and 0x41 and
                        // 0x49 with another. Each yields the device code, start number and used
                        // point count.
                        case 0x51:
                        case 0x59:
                            // デバイスNoが0だったら、エラー
                            if (0 == PacketElement.byteDataArray[0])
                            {
                                bErr = true;
                            }
                            else
                            {
                                ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59();
                                // ToArray hands SetByteDataList a plain array of the element
                                // bytes. A false return means the bytes did not decode, and the
                                // element is reported.
                                if (false == ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59.SetByteDataList(PacketElement.byteDataArray.ToArray()))
                                {
                                    bErr = true;
                                }
                                else
                                {
                                    ucDevCode = ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59.stDeviceName.ucDevCode;
                                    dwDevNo = ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59.stDeviceName.dwDevNo;

                                    // Gデバイスのときはチェックしない
                                    if (35 == ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59.stDeviceName.ucDevCode)
                                    {
                                        // continue leaves the switch and moves to the next row, so
                                        // this device is neither range-checked nor reported.
                                        continue;
                                    }
                                    // The point count comes from the GetUsedPoints method matching
                                    // the frame type.
                                    if (0x51 == PacketElement.byteFrameType)
                                    {
                                        dwNum = ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59.GetUsedPoints_0x51();
                                    }
                                    else
                                    {
                                        dwNum = ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59.GetUsedPoints_0x59();
                                    }
                                }
                            }
                            break;
                        case 0x41:
                        case 0x49:
                            // デバイスNoが0だったら、エラー
                            if (0 == PacketElement.byteDataArray[0])
                            {
                                bErr = true;
                            }
                            else
                            {
                                ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49 ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49();
                                if (false == ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49.SetByteDataList(PacketElement.byteDataArray.ToArray()))
                                {
                                    bErr = true;
                                }
                                else
                                {
                                    ucDevCode = ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49.stDeviceName.ucDevCode;
                                    dwDevNo = ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49.stDeviceName.dwDevNo;

                                    // Gデバイスのときはチェックしない
                                    if (35 == ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49.stDeviceName.ucDevCode)
                                    {
                                        continue;
                                    }
                                    if (0x41 == PacketElement.byteFrameType)
                                    {
                                        dwNum = ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49.GetUsedPoints_0x41();
                                    }
                                    else
                                    {
                                        dwNum = ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49.GetUsedPoints_0x49();
                                    }
                                }
                            }
                            break;
                        default:
                            // Other frame types have no device to check, and continue moves
                            // straight to the next row.
                            continue;
                    }
                    if (false == bErr)
                    {
                        uint dMaxNum = 0;
                        // The last used point, dwDevNo + dwNum - 1, must not pass the last valid
                        // number, dMaxNum - 1. Example: with a maximum of 1024, a start of 1000
                        // with 24 points ends at 1023 and passes; 30 points end at 1029 and fail.
                        if ((false == m_Function.GetDevRangeByCache(ucDevCode, ref dMaxNum)) || (0 == dMaxNum))
                        {
                            bErr = true;
                        }
                        else if ((dMaxNum - 1) < (dwDevNo + dwNum - 1))
                        {
                            bErr = true;
                        }
                    }
                    if (bErr)
                    {
                        // The element number is the row's offset from iStartRow plus one. With
                        // iStartRow 10, row 12 is element 3, and row 12 is the one emphasized.
                        AddErrList(ErrInfoBase.iProtocolNo, ErrInfoBase.iPacketType, ErrInfoBase.iPacketNo, i - iStartRow + 1, err, i, ref ErrList);
                    }
                }
            }
        }
        #endregion
    }
}
