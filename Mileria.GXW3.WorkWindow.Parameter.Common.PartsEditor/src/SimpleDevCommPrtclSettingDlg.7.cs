/*
 * Validates the protocol list grid of this dialog and turns what it finds into rows of a separate
 * error grid. UpdateErrList rescans every protocol, while UpdateErrListAfterEdit rechecks only the
 * list totals and one edited protocol. Both store their results in m_ProtocolErrInfoList, where
 * slot 0 holds list-wide errors and slot N holds the errors of protocol N, and then call
 * DispErrList to rebuild the error grid from those slots. The checks descend from protocol to
 * packet to element over inclusive row ranges of the grid's DataTable, reading element objects
 * from column 14 and packet type objects from column 15. A separate pre-check gates device batch
 * setting, and Escape closes the dialog only when no cell is being edited.
 */
using Mileria.GXW3.Utility.Managed.SimpleDevComm;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 外部デバイス 簡易設定 プロトコル一覧 設定ダイアログ
    /// </summary>
    public partial class SimpleDevCommPrtclSettingDlg : Form
    {
        // PRQA S 2752 ++
        /// <summary>
        /// デバイス一括設定
        /// </summary>
        /// <param name="iErrRowIndex"></param>
        /// <param name="iErrColIndex"></param>
        /// <returns></returns>
        private ProtocolSettingErrCode CheckBeforeDeviceBatchSetting(out int iErrRowIndex, out int iErrColIndex)
        {
            ProtocolSettingErrCode CheckCode = ProtocolSettingErrCode.Success;
            // Row and column stay -1 unless CheckAllProtocolNo assigns them, so a caller gets a
            // position only when the protocol number check has run.
            iErrRowIndex = -1; iErrColIndex = -1;
            // Each check runs only while every earlier one passed, so the first failing code is
            // returned; for example, a bad total count returns at once without the numbers or
            // names being examined.
            CheckCode = CheckTotalProtocolNum();
            if (CheckCode == ProtocolSettingErrCode.Success)
            {
                CheckCode = CheckAllProtocolNo(out iErrRowIndex, out iErrColIndex);
            }

            if (CheckCode == ProtocolSettingErrCode.Success)
            {
                // Runs last, so a named protocol is looked for only when the count and the numbers
                // are valid.
                CheckCode = CheckIsExistEnableDeviceSetting();
            }

            return CheckCode;
        }

        /// <summary>
        /// デバイス一括設定 存在チェック
        /// </summary>
        /// <returns></returns>
        private ProtocolSettingErrCode CheckIsExistEnableDeviceSetting()
        {
            // Failure is the default, and the code becomes Success only when some protocol's first
            // row has a non-empty name; an empty list and a list of unnamed protocols both fail.
            ProtocolSettingErrCode CheckCode = ProtocolSettingErrCode.DeviceBatchSet_No_Protocol;
            List<ST_PROTOCOL_NO_ROW_NO> ProtocolNoRowList = GetProtocolNoList();
            if (ProtocolNoRowList.Count == 0)
            {
                CheckCode = ProtocolSettingErrCode.DeviceBatchSet_No_Protocol;
            }
            else
            {
                DataTable Table = (DataTable)dataGridViewProtocol.DataSource;
                // Select() with no filter returns the table's rows, which are then indexed by each
                // protocol's start row.
                DataRow[] Rows = Table.Select();
                foreach (ST_PROTOCOL_NO_ROW_NO RowIndex in ProtocolNoRowList)
                {
                    if (!string.IsNullOrEmpty(Rows[RowIndex.iRow][1].ToString())) // 名称
                    {
                        CheckCode = ProtocolSettingErrCode.Success;
                        // One named protocol is enough, so the remaining protocols are not
                        // examined.
                        break;
                    }
                }
            }
            return CheckCode;
        }
        // PRQA S 2752 --

        /// <summary>
        /// こんとろるキーハンドル処理 オーバライド
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData) // PRQA S 2223
        {
            // Only an unmodified Escape pressed outside cell editing cancels the dialog; in every
            // other case the key falls through to the base implementation.
            if (ModifierKeys == Keys.None &&                   // Shiftなし
                keyData == Keys.Escape &&                      // ESCキー
                (dataGridViewProtocol.EditingControl == null)) // セルが編集中でない
            {
                // Setting DialogResult on a modal form closes it, and returning true marks the key
                // as handled.
                DialogResult = DialogResult.Cancel;
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// 全体チェック
        /// </summary>
        private void UpdateErrList()
        {
            // Slot 0 collects list-wide errors and slot N the errors of protocol number N, so the
            // array covers protocol numbers up to 512; results are built here in fresh sets and
            // copied into m_ProtocolErrInfoList afterwards.
            int iProtocolCouunt = 513;
            HashSet<ErrInfo>[] ProtocolErrInfoList = new HashSet<ErrInfo>[iProtocolCouunt];
            for (int i = 0; i < iProtocolCouunt; i++)
            {
                ProtocolErrInfoList[i] = new HashSet<ErrInfo>();
            }

            // Running total compared with ERR_MAX so that checking stops once enough errors are
            // known.
            int iErrCount = 0;

            // 設定項目チェック
            ProtocolSettingErrCode code = ProtocolSettingErrCode.Success;

            // プロトコル一覧 総数チェック
            code = CheckTotalProtocolNum();
            if (code != ProtocolSettingErrCode.Success)
            {
                // List-wide errors carry ERR_INFO_ITEM_NONE in every position field and always go
                // into slot 0.
                ErrInfo ei = new ErrInfo( ERR_INFO_ITEM_NONE, ERR_INFO_ITEM_NONE, ERR_INFO_ITEM_NONE, ERR_INFO_ITEM_NONE, code );
                ProtocolErrInfoList[0].Add(ei);
                iErrCount++;
            }

            // パケット一覧 総数チェック
            code = CheckTotalPacketNum();
            if (code != ProtocolSettingErrCode.Success)
            {
                ErrInfo ei = new ErrInfo( ERR_INFO_ITEM_NONE, ERR_INFO_ITEM_NONE, ERR_INFO_ITEM_NONE, ERR_INFO_ITEM_NONE, code );
                ProtocolErrInfoList[0].Add(ei);
                iErrCount++;
            }

            // 総データ領域 使用率 チェック
            code = CheckTotalDataAreaUseRate();
            if (code != ProtocolSettingErrCode.Success)
            {
                ErrInfo ei = new ErrInfo( ERR_INFO_ITEM_NONE, ERR_INFO_ITEM_NONE, ERR_INFO_ITEM_NONE, ERR_INFO_ITEM_NONE, code );
                ProtocolErrInfoList[0].Add(ei);
                iErrCount++;
            }

            // Each entry pairs a protocol number with the grid row where that protocol starts;
            // when there are none, only the three totals are checked and only slot 0 is copied.
            List<ST_PROTOCOL_NO_ROW_NO> ProtocolNoRowList = GetProtocolNoList();
            int iMaxProtocolNo = 0;
            if (ProtocolNoRowList.Count != 0)
            {
                // The last entry's protocol number bounds the slots copied below; it is lowered if
                // checking stops early.
                iMaxProtocolNo = ProtocolNoRowList.Last().iProtocolNo;

                // プロトコルごとにチェック
                int iProtocolEndIndex = 0;
                for (int i = 0; i < ProtocolNoRowList.Count; i++)
                {
                    // A protocol ends on the row before the next protocol's start row, and the
                    // last one ends at the grid's final row. For example, starts at rows 0, 4 and
                    // 9 in a 12-row grid give ranges 0..3, 4..8 and 9..11.
                    if (ProtocolNoRowList.Count > i + 1)
                    {
                        iProtocolEndIndex = ProtocolNoRowList[i + 1].iRow - 1;
                    }
                    else
                    {
                        iProtocolEndIndex = dataGridViewProtocol.RowCount - 1;
                    }

                    // The set for this protocol number is passed by ref, so CheckProtocol adds its
                    // errors to it directly.
                    CheckProtocol(ProtocolNoRowList[i].iProtocolNo, ProtocolNoRowList[i].iRow, iProtocolEndIndex, ref ProtocolErrInfoList[ProtocolNoRowList[i].iProtocolNo]);
                    iErrCount += ProtocolErrInfoList[ProtocolNoRowList[i].iProtocolNo].Count();
                    // Once the total passes ERR_MAX, the remaining protocols are not checked, and
                    // the copy below stops at the protocol just checked.
                    if (ERR_MAX < (iErrCount))
                    {
                        iMaxProtocolNo = ProtocolNoRowList[i].iProtocolNo;
                        break;
                    }
                }
            }

            // Only slots 0 through iMaxProtocolNo are replaced; higher slots of
            // m_ProtocolErrInfoList keep whatever they held before this call.
            for (int i = 0; i <= iMaxProtocolNo; i++)
            {
                m_ProtocolErrInfoList[i] = ProtocolErrInfoList[i];
            }

            DispErrList();
        }

        /// <summary>
        /// Rechecks the list-wide totals and, when iProtocolNo is not ERR_INFO_ITEM_NONE, only the
        /// protocol starting at grid row iRow. The stored results of every other protocol are left
        /// untouched before the list is redisplayed.
        /// </summary>
        private void UpdateErrListAfterEdit(int iProtocolNo,int iRow)
        {
            // Slot 0 is always replaced by this fresh set, so list-wide errors that no longer
            // occur disappear even when no protocol is given.
            HashSet<ErrInfo> MyErrInfo = new HashSet<ErrInfo>();

            // 設定項目チェック
            ProtocolSettingErrCode code = ProtocolSettingErrCode.Success;

            // プロトコル一覧 総数チェック
            code = CheckTotalProtocolNum();
            if (code != ProtocolSettingErrCode.Success)
            {
                ErrInfo ei = new ErrInfo( ERR_INFO_ITEM_NONE, ERR_INFO_ITEM_NONE, ERR_INFO_ITEM_NONE, ERR_INFO_ITEM_NONE, code );
                MyErrInfo.Add(ei);
            }

            // パケット一覧 総数チェック
            code = CheckTotalPacketNum();
            if (code != ProtocolSettingErrCode.Success)
            {
                ErrInfo ei = new ErrInfo( ERR_INFO_ITEM_NONE, ERR_INFO_ITEM_NONE, ERR_INFO_ITEM_NONE, ERR_INFO_ITEM_NONE, code );
                MyErrInfo.Add(ei);
            }

            // 総データ領域 使用率 チェック
            code = CheckTotalDataAreaUseRate();
            if (code != ProtocolSettingErrCode.Success)
            {
                ErrInfo ei = new ErrInfo( ERR_INFO_ITEM_NONE, ERR_INFO_ITEM_NONE, ERR_INFO_ITEM_NONE, ERR_INFO_ITEM_NONE, code );
                MyErrInfo.Add(ei);
            }

            if ( ERR_INFO_ITEM_NONE != iProtocolNo )
            {
                HashSet<ErrInfo> TmpErrInfo = new HashSet<ErrInfo>();
                // プロトコルごとにチェック
                int iRows = GetRowLines(iRow, 0);
                CheckProtocol(iProtocolNo, iRow, iRow + iRows - 1, ref TmpErrInfo);

                // The old set for this protocol is replaced rather than merged, so errors removed
                // by the edit drop out.
                m_ProtocolErrInfoList[iProtocolNo] = TmpErrInfo;
            }

            m_ProtocolErrInfoList[0] = MyErrInfo;

            DispErrList();
        }

        /// <summary>
        /// Rebuilds the error grid's table from m_ProtocolErrInfoList, walking the slots in index
        /// order so that list-wide errors come first and protocols follow by number; within a slot,
        /// the HashSet's enumeration order decides.
        /// </summary>
        private void DispErrList()
        {
            DataTable dtProViewErrList = (DataTable)dataGridViewErrorList.DataSource;
            // Layout is suspended while the table is cleared and refilled, and resumed at the end.
            dataGridViewErrorList.SuspendLayout();

            dtProViewErrList.Clear();

            // Set when the table already holds ERR_MAX rows; it stops both loops and triggers one
            // extra summary row.
            bool TooManyErr = false;            
            string PktSpace = StringResource.Instance.GetString(GXW3StringID.LAB_SIM_PACKET_CMB_EDIT_SPACE);
            string PktString = StringResource.Instance.GetString(GXW3StringID.LAB_SIM_PACKET_CMB_EDIT_PKT);
            string PktKey = StringResource.Instance.GetString(GXW3StringID.LAB_SIM_PACKET_CMB_EDIT_KEY);
            foreach (HashSet<ErrInfo> ErrProtocolInfo in m_ProtocolErrInfoList)
            {
                foreach (ErrInfo ErrPacketInfo in ErrProtocolInfo)
                {
                    // The cap is tested before adding, so at most ERR_MAX error rows are listed;
                    // if ERR_MAX were 100, the 101st error would set the flag instead of being
                    // added, and the table would end with 101 rows including the summary.
                    if (ERR_MAX <= dtProViewErrList.Rows.Count)
                    {
                        TooManyErr = true;
                        break;
                    }

                    DataRow dr = dtProViewErrList.NewRow();

                    // Columns 0 to 3 hold display text, with "-" wherever a position part is
                    // ERR_INFO_ITEM_NONE; columns 4 to 8 keep the raw numbers and the code of the
                    // same error.
                    dr[0] = ERR_INFO_ITEM_NONE == ErrPacketInfo.iProtocolNo ? "-" : ErrPacketInfo.iProtocolNo.ToString();
                    // Send packets show a fixed resource string, receive packets show the packet
                    // number placed between two resource strings, and any other type value shows
                    // "-".
                    if ( ErrPacketInfo.iPacketType == (int)ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_SEND )
                    {
                        dr[1] = PktSpace;
                    }
                    else if ( (int)ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_RECEIVE == ErrPacketInfo.iPacketType )
                    {
                        dr[1] = PktString + ErrPacketInfo.iPacketNo.ToString() + PktKey;
                    }
                    else
                    {
                        dr[1] = "-";
                    }
                    dr[2] = ERR_INFO_ITEM_NONE == ErrPacketInfo.iElementNo ? "-" : ErrPacketInfo.iElementNo.ToString();
                    // Item2 of the returned pair is the message text shown for the code.
                    dr[3] = GetErrMessageForErrList(ErrPacketInfo.iErrCode).Item2;
                    dr[4] = ErrPacketInfo.iProtocolNo;
                    dr[5] = ErrPacketInfo.iPacketType;
                    dr[6] = ErrPacketInfo.iPacketNo;
                    dr[7] = ErrPacketInfo.iElementNo;
                    dr[8] = ErrPacketInfo.iErrCode;

                    dtProViewErrList.Rows.Add(dr);
                }

                if (TooManyErr)
                {
                    break;
                }
            }

            if (TooManyErr)
            {
                // The summary row carries no position, only the overflow message code.
                DataRow dr = dtProViewErrList.NewRow();

                dr[0] = "-";
                dr[1] = "-";
                dr[2] = "-";
                dr[3] = GetErrMessageForErrList(ProtocolSettingErrCode.All_FoundErrorNumOver).Item2;
                dr[4] = 0x1000;   // 必ず最後になるように。
                dr[5] = ERR_INFO_ITEM_NONE;
                dr[6] = ERR_INFO_ITEM_NONE;
                dr[7] = ERR_INFO_ITEM_NONE;
                dr[8] = ProtocolSettingErrCode.All_FoundErrorNumOver;

                dtProViewErrList.Rows.Add(dr);
            }

            dataGridViewErrorList.ResumeLayout();
        }

        /// <summary>
        /// Checks one protocol spanning grid rows iStartRow to iEndRow inclusive and adds its
        /// errors to ErrList, tagged with iProtocolNo. The checks cover the number range, the name
        /// on the first row, the interval and receive comparison settings, and then every packet.
        /// </summary>
        private void CheckProtocol(  int iProtocolNo, int iStartRow, int iEndRow, ref HashSet<ErrInfo> ErrList  )
        {
            // Red text on these rows is reset to black before the checks run on them again.
            ReleaseErrorFontColor(iStartRow, iEndRow);

            // Template carrying the protocol number, with packet, element and code unset; the
            // packet walk fills in packet type and number as it goes.
            ErrInfo ErrInfoBase = new ErrInfo(iProtocolNo, ERR_INFO_ITEM_NONE, ERR_INFO_ITEM_NONE, ERR_INFO_ITEM_NONE, ProtocolSettingErrCode.Success);

            // Valid protocol numbers run from 1 to GetMaxProtocolNum for the current resource
            // setting; if that maximum were 128, both 0 and 129 would be flagged. The remaining
            // checks still run after this error.
            if ( 0 >= iProtocolNo || m_Function.GetMaxProtocolNum( m_iResourceSetting ) < iProtocolNo)
            {
                AddErrList(ErrInfoBase.iProtocolNo, ErrInfoBase.iPacketType, ErrInfoBase.iPacketNo, ErrInfoBase.iElementNo, ProtocolSettingErrCode.All_ProtocolNo_Over, iStartRow, ref ErrList);
            }

            // <<<<<<<<<< 名称チェック
            if (string.IsNullOrEmpty( ((DataTable)dataGridViewProtocol.DataSource).Rows[iStartRow][1].ToString()))
            {
                AddErrList(ErrInfoBase.iProtocolNo, ErrInfoBase.iPacketType, ErrInfoBase.iPacketNo, ErrInfoBase.iElementNo, ProtocolSettingErrCode.Edit_ProtocolOrPacketName, iStartRow, ref ErrList);
            }

            // <<<<<<<<<< インターバルチェック
            CheckInterval(ErrInfoBase, iStartRow, ref ErrList);

            // <<<<<<<<<< 受信比較結果 タイムアウト チェック
            CheckReceiveComparisonResult(ErrInfoBase, iStartRow, ref ErrList);

            // <<<<<<<<<< パケットチェック
            CheckAllPacket(ErrInfoBase, iStartRow, iEndRow, ref ErrList);
        }

        // フォントの色をデフォルトの色に戻す
        private void ReleaseErrorFontColor( int iStartRow, int iEndRow )
        {
            // Walks columns 0 through 12 of every row in the inclusive range.
            for (int iRow = iStartRow; iRow <= iEndRow; iRow++)
            {
                for (int iCol = 0; iCol <= 12; iCol++)
                {
                    // InheritedStyle gives the effective color, including row and grid styles, and
                    // only cells showing red receive an explicit black.
                    DataGridViewCellStyle Style = dataGridViewProtocol[iCol, iRow].InheritedStyle;

                    if (Color.Red == (Style.ForeColor))
                    {
                        dataGridViewProtocol[iCol, iRow].Style.ForeColor = Color.Black;
                    }
                }
            }
        }

        // パケットチェック（全パケット）
        private void CheckAllPacket( ErrInfo ErrInfoBase, int iStartRow, int iEndRow, ref HashSet<ErrInfo> ErrList )
        {
            // デバイスなし
            if (string.IsNullOrEmpty(dataGridViewProtocol[0,iStartRow].Value.ToString()))
            {
                // An empty device cell in column 0 of the protocol's first row means there are no
                // packets to check.
                return;
            }

            // Column 15 of a packet's first row holds its packet type object, and column 14 of
            // each row holds its element object.
            DataTable Table = (DataTable)dataGridViewProtocol.DataSource;

            ExternalDeviceCommPacketType PacketType;

            int iPacketTypeSave = 0;
            int iPacketNoCnt = 1;
            int iPacketStartIndex = iStartRow;
            int iPacketRows = 0;
            // Walks packet by packet, each starting where the previous one ended; the walk stops
            // at the range end or at the first row whose packet type is missing or has bFlg unset.
            while (iPacketStartIndex <= iEndRow)
            {
                PacketType = (ExternalDeviceCommPacketType)Table.Rows[iPacketStartIndex][15];
                if (null == PacketType || (!PacketType.bFlg))
                {
                    break;
                }
                // Numbering restarts at 1 when a receive packet follows a saved type value of 0,
                // which includes the first packet; otherwise each packet takes the next number.
                if ((0 == iPacketTypeSave) && ((int)ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_RECEIVE == PacketType.bytePacketType))
                {
                    iPacketNoCnt = 1;
                }
                iPacketTypeSave = PacketType.bytePacketType;

                // GetRowLines gives the packet's row span; for example, a 3-row packet at row 20
                // is checked on rows 20..22, and the next packet starts at row 23.
                iPacketRows = GetRowLines(iPacketStartIndex, 7);
                // The template is updated so that errors added by CheckPacket carry this packet's
                // type and number.
                ErrInfoBase.iPacketType = iPacketTypeSave;
                ErrInfoBase.iPacketNo = iPacketNoCnt;
                CheckPacket(ErrInfoBase, iPacketStartIndex, iPacketStartIndex + iPacketRows - 1, ref ErrList);

                iPacketNoCnt++;
                iPacketStartIndex = iPacketStartIndex + iPacketRows;
            }
        }

        // パケットチェック（１パケット）
        private void CheckPacket( ErrInfo ErrInfoBase, int iPacketStartRow, int iPacketEndRow, ref HashSet<ErrInfo> ErrList )
        {
            //
            // 追加先の ErrList に上位エラー情報が存在するなら
            // CheckIsExistElementInPacket 以下のチェックはしない  
            //
            int iErrCountOrigin = ErrList.Count;

            //エレメントが1つ以上ある
            CheckIsExistElementInPacket(ErrInfoBase, iPacketStartRow, ref ErrList);

            // Counts are compared before and after because ErrList already holds errors from
            // earlier packets; if the element check added any, the rest of this packet is skipped.
            if (ErrList.Count > iErrCountOrigin)
            {
                return;
            }

            //Num DevCode Device, 全般
            CheckAllDeviceInPacket(ErrInfoBase, iPacketStartRow, iPacketEndRow, ref ErrList);
            //受信場合は可変要素合計データサイズをチェック
            if ((int)ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_RECEIVE == ErrInfoBase.iPacketType)
            {
                // Only receive packets have the total size of their variable part checked.
                CheckVariableTotalDataSize(ErrInfoBase, iPacketStartRow, iPacketEndRow, ref ErrList);
            }

            CheckLengthRangeExceedElementNum(ErrInfoBase, iPacketStartRow, iPacketEndRow, ref ErrList);
            CheckIsLengthLastElement(ErrInfoBase, iPacketStartRow, iPacketEndRow, ref ErrList);

            // The count is rebaselined so that only errors from the overlap check decide the
            // return below; the two length checks just above never stop later checks.
            iErrCountOrigin = ErrList.Count;
            CheckLengthRangeOverlap(ErrInfoBase, iPacketStartRow, iPacketEndRow, ref ErrList);
            if (ErrList.Count > iErrCountOrigin)
            {
                // Because of this return, the variable-length and check-code checks below only see
                // length ranges that are pairwise disjoint or nested.
                return;
            }

            // 可変長要素
            if ((int)ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_RECEIVE == ErrInfoBase.iPacketType)
            {
                CheckVariableLengthElement(ErrInfoBase, iPacketStartRow, iPacketEndRow, ref ErrList);
            }

            CheckMissCheckCodeRangeOverValidityRange(ErrInfoBase, iPacketStartRow, iPacketEndRow, ref ErrList);
            CheckIsMissCheckCodeRangeFirstElement(ErrInfoBase, iPacketStartRow, ref ErrList);
            CheckMissCheckCodeRangeExceedElementNum(ErrInfoBase, iPacketStartRow, iPacketEndRow, ref ErrList);
        }

        // 長さ指定範囲 超え チェック
        private void CheckLengthRangeExceedElementNum(ErrInfo ErrInfoBase, int iPacketStartRow, int iPacketEndRow, ref HashSet<ErrInfo> ErrList)
        {
            // Flags a length element whose range end, byte 3 of its data, lies beyond the packet's
            // element count.
            ProtocolSettingErrCode iErr = ProtocolSettingErrCode.PacketCheck_LengthRangeExceedElementNum;

            DataTable Table = (DataTable)dataGridViewProtocol.DataSource;

            ExternalDeviceCommPacketElement Element = null;
            for (int iRow = iPacketStartRow; iRow <= iPacketEndRow; iRow++)
            {
                Element = (ExternalDeviceCommPacketElement)Table.Rows[iRow][14];
                if (null != Element)
                {
                    if (Element.IsLengthElement())
                    {
                        // Element count is end minus start plus one; in a 5-element packet, a
                        // range ending at element 7 is reported at the length element's own number
                        // and row.
                        if ((iPacketEndRow - iPacketStartRow + 1) < Element.byteDataArray[3])
                        {
                            AddErrList(ErrInfoBase.iProtocolNo, ErrInfoBase.iPacketType, ErrInfoBase.iPacketNo, iRow - iPacketStartRow + 1, iErr, iRow, ref ErrList);
                        }
                    }
                }
            }
        }

        // 長さ算出対象パケット終了時に 長さ 指定要素あり
        private void CheckIsLengthLastElement(ErrInfo ErrInfoBase, int iPacketStartRow, int iPacketEndRow, ref HashSet<ErrInfo> ErrList)
        {
            // A length element in the packet's last position is always reported, using that
            // element's number and row.
            ProtocolSettingErrCode iErr = ProtocolSettingErrCode.PacketCheck_LengthLastElement;

            DataTable Table = (DataTable)dataGridViewProtocol.DataSource;

            ExternalDeviceCommPacketElement Element = null;
            Element = (ExternalDeviceCommPacketElement)Table.Rows[iPacketEndRow][14];
            if (null != Element)
            {
                if (Element.IsLengthElement())
                {
                    AddErrList(ErrInfoBase.iProtocolNo, ErrInfoBase.iPacketType, ErrInfoBase.iPacketNo, iPacketEndRow - iPacketStartRow + 1, iErr, iPacketEndRow, ref ErrList);
                }
            }
        }

        /// <summary>
        /// Reports pairs of length ranges that partly overlap, passing the later element's number
        /// and its grid row, which is the start row plus the element number minus one.
        /// </summary>
        private void CheckLengthRangeOverlap(ErrInfo ErrInfoBase, int iPacketStartRow, int iPacketEndRow, ref HashSet<ErrInfo> ErrList)
        {
            ProtocolSettingErrCode iErr = ProtocolSettingErrCode.PacketCheck_LengthRangeOverlap;

            List<Tuple<int, int, int>> LengthList = GetLengthList(iPacketStartRow, iPacketEndRow);

            // With fewer than two length elements there is no pair to compare.
            if (1 >= LengthList.Count)
            {
                return;
            }

            for (int i = 0; i < LengthList.Count - 1; i++)
            {
                for (int j = i + 1; j < LengthList.Count; j++)
                {
                    // Two length ranges pass if they are disjoint (bOverlap1) or one range is
                    // nested inside the other (bOverlap2). Any other arrangement is a partial overlap.
                    // For example, ranges 2..5 and 4..8 are flagged, while 2..8 and 4..5 are not.
                    // Only the one found later (j) is reported.
                    bool bOverlap1 = ((LengthList[i].Item3 < LengthList[j].Item2) || (LengthList[j].Item3 < LengthList[i].Item2));
                    bool bOverlap2 = (((LengthList[i].Item2 <= LengthList[j].Item2) && (LengthList[j].Item3 <= LengthList[i].Item3)) ||
                                      ((LengthList[j].Item2 <= LengthList[i].Item2) && (LengthList[i].Item3 <= LengthList[j].Item3)));
                    if (false == (bOverlap1 || bOverlap2))
                    {
                        AddErrList(ErrInfoBase.iProtocolNo, ErrInfoBase.iPacketType, ErrInfoBase.iPacketNo, LengthList[j].Item1, iErr, iPacketStartRow + LengthList[j].Item1 - 1, ref ErrList);
                    }
                }
            }
        }

        // 可変長 チェック
        private void CheckVariableLengthElement(ErrInfo ErrInfoBase, int iPacketStartRow, int iPacketEndRow, ref HashSet<ErrInfo> ErrList)
        {
            DataTable Table = (DataTable)dataGridViewProtocol.DataSource;
            ExternalDeviceCommPacketElement Element = null;

            // Each variable-length element is classed by whether its element number falls inside
            // any length range, then checked by CheckVLEInCalcRange or CheckVLENotInCalcRange.
            List<Tuple<int, int, int>> LengthList = GetLengthList(iPacketStartRow, iPacketEndRow);

            bool bInAnyCalcRange;
            // Shared by all variable-length elements of the packet: once set, later elements
            // outside every range are skipped, and in-range elements only get the length position
            // check.
            bool bFoundErr = false;
            for (int iRow = iPacketStartRow; iRow <= iPacketEndRow; iRow++)
            {
                bInAnyCalcRange = false;
                Element = (ExternalDeviceCommPacketElement)Table.Rows[iRow][14];
                if ((null != Element) && (Element.IsElementVariableLength()))
                {
                    foreach (Tuple<int, int, int> LengthInfo in LengthList)
                    {
                        // Element numbers are 1-based within the packet, so row iPacketStartRow is
                        // element 1; ranges are inclusive at both ends.
                        if (LengthInfo.Item2 <= iRow - iPacketStartRow + 1 && iRow - iPacketStartRow + 1 <= LengthInfo.Item3)
                        {
                            bInAnyCalcRange = true;
                            break;
                        }
                    }

                    if (bInAnyCalcRange)
                    {
                        // 長さ算出対象範囲内にある可変長要素。
                        CheckVLEInCalcRange(ErrInfoBase, LengthList, iRow, iPacketStartRow, iPacketEndRow, ref bFoundErr, ref ErrList, Element);
                    }
                    else
                    {
                        if (!bFoundErr)
                        {
                            // The error count is compared to tell whether this call added
                            // anything.
                            int iErrCount = ErrList.Count();
                            CheckVLENotInCalcRange(ErrInfoBase, LengthList, iRow, iPacketStartRow, iPacketEndRow, ref ErrList, Element);
                            if (iErrCount < ErrList.Count())
                            {
                                bFoundErr = true;
                            }
                        }
                    }

                }
            }
        }

        // 長さ算出対象パケット
        private List<Tuple<int, int, int>> GetLengthList(int iPacketStartRow, int iPacketEndRow)
        {
            DataTable Table = (DataTable)dataGridViewProtocol.DataSource;
            ExternalDeviceCommPacketElement Element = null;

            // Each tuple is the length element's own number, byteDataArray[2] as range start and
            // byteDataArray[3] as range end, all used as 1-based element numbers; for example, a
            // length element on the packet's third row with range bytes 4 and 6 gives (3, 4, 6).
            List<Tuple<int, int, int>> LengthList = new List<Tuple<int, int, int>>();
            for (int iRow = iPacketStartRow; iRow <= iPacketEndRow; iRow++)
            {
                Element = (ExternalDeviceCommPacketElement)Table.Rows[iRow][14];
                if (null == Element)
                {
                    // Rows without an element object are skipped but still advance the element
                    // numbering.
                    continue;
                }

                if (Element.IsLengthElement())
                {
                    LengthList.Add(new Tuple<int, int, int>(iRow - iPacketStartRow + 1, Element.byteDataArray[2], Element.byteDataArray[3]));
                }
            }

            return LengthList;
        }
        // 長さを算出しない範囲に可変長要素がある
        private void CheckVLENotInCalcRange(ErrInfo ErrInfoBase, List<Tuple<int, int, int>> LengthList, int iVLERow, int iPacketStartRow, int iPacketEndRow, ref HashSet<ErrInfo> ErrList, ExternalDeviceCommPacketElement MyDevCommElement)
        {
            // ￥特殊文字を含む文字列
            if (MyDevCommElement.IsElementVariableLengthDeterminedByItself())
            {
                // Such elements are exempt from both the following-element check and the range
                // check.
                return;
            }

            ProtocolSettingErrCode iErr = ProtocolSettingErrCode.PacketCheck_VLE_NotInCalcRange;

            // 可変長要素以降からのEl-No
            List<int> ElementNoListAfterVLE;
            // The search runs to the packet end, and a second variable-length element after this
            // one is an error by itself.
            if (!GetElementNoListAfterVLE(iVLERow, iPacketStartRow, iPacketEndRow, iPacketEndRow, out ElementNoListAfterVLE))
            {
                AddErrList(ErrInfoBase.iProtocolNo, ErrInfoBase.iPacketType, ErrInfoBase.iPacketNo, ERR_INFO_ITEM_NONE, iErr, iPacketStartRow, ref ErrList);
                return;
            }

            // An error is added if any element after this one, up to where the search stopped,
            // lies inside a length range. One hit is enough, and errors here carry no element
            // number and point at the packet's first row.
            foreach (Tuple<int, int, int> LenInfo in LengthList)
            {
                foreach (int ElNoAfterVLE in ElementNoListAfterVLE)
                {
                    if ((LenInfo.Item2 <= ElNoAfterVLE) &&
                        (ElNoAfterVLE <= LenInfo.Item3))
                    {
                        AddErrList(ErrInfoBase.iProtocolNo, ErrInfoBase.iPacketType, ErrInfoBase.iPacketNo, ERR_INFO_ITEM_NONE, iErr, iPacketStartRow, ref ErrList);
                        return;
                    }
                }
            }
        }

        // 可変長要素以降からのEl-No
        private bool GetElementNoListAfterVLE(int iVLERow, int iPacketStartRow, int iPacketEndRow, int iSearchEndRow, out List<int> ElementNoListAfterVLE)
        {
            DataTable Table = (DataTable)dataGridViewProtocol.DataSource;
            ExternalDeviceCommPacketElement Element = null;

            ElementNoListAfterVLE = new List<int>();

            // The search ends at whichever comes first, iSearchEndRow or the packet end.
            int iEnd = iSearchEndRow;
            if (iPacketEndRow < iSearchEndRow)
            {
                iEnd = iPacketEndRow;
            }

            // Collects the 1-based element numbers of rows after the variable-length element; rows
            // without an element object are not listed.
            for (int iRow = iVLERow + 1; iRow <= iEnd; iRow++)
            {
                Element = (ExternalDeviceCommPacketElement)Table.Rows[iRow][14];
                if ((null != Element) && (Element.IsElementVariableLength()))
                {
                    // Another variable-length element inside the search range makes the result
                    // false, and the list is then left incomplete.
                    return false;
                }


                if (null != Element)
                {
                    // An element of frame type 22, 23 or 24 is included and ends the collection.
                    if ((22 == Element.byteFrameType) ||
                        (23 == Element.byteFrameType) ||
                        (24 == Element.byteFrameType))
                    {
                        ElementNoListAfterVLE.Add(iRow - iPacketStartRow + 1);
                        break;
                    }
                    else
                    {
                        ElementNoListAfterVLE.Add(iRow - iPacketStartRow + 1);
                    }
                }
            }
            // Also true when nothing follows, in which case the list is empty.
            return true;
        }

        // 長さ範囲内にある可変長要素
        private void CheckVLEInCalcRange(ErrInfo ErrInfoBase, List<Tuple<int, int, int>> LengthList, int iVLERow, int iPacketStartRow, int iPacketEndRow, ref bool bFoundErr, ref HashSet<ErrInfo> ErrList, ExternalDeviceCommPacketElement MyDevCommElement)
        {
            // ￥特殊文字を含む文字列
            if (MyDevCommElement.IsElementVariableLengthDeterminedByItself())
            {
                return;
            }

            // 可変長要素のEl-No
            int iElmentVLENo = iVLERow - iPacketStartRow + 1;

            // Min長算出範囲が、最内包の長さ指定範囲（value_1 or value_2）と一致するか
            // 可変長要素を含んでいる下、もっとも小さい長さ算出対象範囲は？
            int iInnerMostNo = CalcInnerMostLength(LengthList, iElmentVLENo, iPacketEndRow);
            // If the length element owning the innermost containing range comes after the
            // variable-length element, the error is reported at that length element's number and
            // row, and the following-element check is skipped.
            if (iInnerMostNo > iElmentVLENo)
            {
                // 長さ指定位置が異常 
                AddErrList(ErrInfoBase.iProtocolNo, ErrInfoBase.iPacketType, ErrInfoBase.iPacketNo, iInnerMostNo, ProtocolSettingErrCode.PacketCheck_VLE_InCalcRange_LengthPos, iInnerMostNo + iPacketStartRow - 1, ref ErrList);
                return;
            }


            // 可変長要素と最内側 長さ算出対象範囲がバッティングしているか？
            if (!bFoundErr)
            {
                ProtocolSettingErrCode iErr = ProtocolSettingErrCode.PacketCheck_VLE_InCalcRange_VLEPos;
                // 可変長要素以降からのEl-No
                List<int> ElementNoListAfterVLE;

                // The innermost range's end element, converted to a grid row, bounds the search; a
                // range ending at element 8 in a packet starting at row 10 ends the search at row
                // 17.
                int iSearchEndRow = 0;
                foreach (Tuple<int, int, int> LenInfo in LengthList)
                {
                    if (iInnerMostNo == LenInfo.Item1)
                    {
                        iSearchEndRow = iPacketStartRow + LenInfo.Item3 - 1;
                        break;
                    }
                }

                // Another variable-length element inside that range is an error and sets
                // bFoundErr.
                if (!GetElementNoListAfterVLE(iVLERow, iPacketStartRow, iPacketEndRow, iSearchEndRow, out ElementNoListAfterVLE))
                {
                    AddErrList(ErrInfoBase.iProtocolNo, ErrInfoBase.iPacketType, ErrInfoBase.iPacketNo, ERR_INFO_ITEM_NONE, iErr, iPacketStartRow, ref ErrList);
                    bFoundErr = true;
                    return;
                }

                // Each following element up to the search end must have the same innermost range
                // as the variable-length element; the first mismatch is reported and sets
                // bFoundErr.
                foreach (int ElNoAfterVLE in ElementNoListAfterVLE)
                {
                    // 可変長要素以降に要素がなければ、そのまま(bFoundErr == false)でこのメソッドを抜ける
                    if (CalcInnerMostLength(LengthList, ElNoAfterVLE, iPacketEndRow) != iInnerMostNo)
                    {
                        AddErrList(ErrInfoBase.iProtocolNo, ErrInfoBase.iPacketType, ErrInfoBase.iPacketNo, ERR_INFO_ITEM_NONE, iErr, iPacketStartRow, ref ErrList);
                        bFoundErr  = true;
                        return;
                    }
                }
            }
        }

        // 可変長要素を含んでいる下、もっとも小さい長さ算出対象範囲は？
        private int CalcInnerMostLength(List<Tuple<int, int, int>> LengthList, int iElementNo, int iPacketEndRow)
        {
            // Collects every length range whose inclusive bounds contain iElementNo.
            List<Tuple<int, int, int>> TargetLengthList = new List<Tuple<int, int, int>>();

            foreach (Tuple<int, int, int> LenInf in LengthList)
            {
                if ((LenInf.Item2 <= iElementNo) && (iElementNo <= LenInf.Item3))
                {
                    TargetLengthList.Add(LenInf);
                }
            }

            if (1 == TargetLengthList.Count)
            {
                return TargetLengthList[0].Item1;
            }
            else if (0 == TargetLengthList.Count)
            {
                // With no containing range, ERR_INFO_ITEM_NONE is returned.
                return ERR_INFO_ITEM_NONE;
            }
            else
            {
                // A candidate replaces the current pick when it starts later or ends earlier,
                // which for nested ranges is the inner one. For example, ranges (1, 2, 9) and (4,
                // 5, 7) both contain element 6, and 4 is returned.
                Tuple<int, int, int> MinTarget = TargetLengthList[0];
                for (int i = 1; i < TargetLengthList.Count; i++)
                {
                    if ( ((MinTarget.Item2 < TargetLengthList[i].Item2) ||
                         (      TargetLengthList[i].Item3 < MinTarget.Item3)    ) )
                    {
                        MinTarget = TargetLengthList[i];
                    }
                }

                return MinTarget.Item1;
            }
        }

        /// <summary>
        /// Empties the stored errors of one protocol slot when the number lies inside the array;
        /// the error grid is not rebuilt here.
        /// </summary>
        private void ClearDeletedProtocolErrInfo( int iProtocolNo )
        {
            if (iProtocolNo < m_ProtocolErrInfoList.Count())
            {
                m_ProtocolErrInfoList[iProtocolNo].Clear();
            }
        }

        // 受信パケットの可変要素合計が2kBを超えていないかチェック
        private void CheckVariableTotalDataSize(ErrInfo ErrInfoBase, int iPacketStartRow, int iPacketEndRow, ref HashSet<ErrInfo> ErrList)
        {
            ProtocolSettingErrCode iErr = ProtocolSettingErrCode.PacketCheck_VariableTotalDataSize;

            ExternalDeviceCommPacketElement Element = null;

            // Running total in words across the packet's rows.
            int iSize = 0;          // 受信パケット データ数合計

            int iSizeStrLen = 0;    // Strings(41H, 49H) のStringサイズ

            DataTable Table = (DataTable)dataGridViewProtocol.DataSource;            
            for (int iRow = iPacketStartRow; iRow <= iPacketEndRow; iRow++)
            {
                Element = (ExternalDeviceCommPacketElement)Table.Rows[iRow][14];
                if (null != Element)
                {
                    switch (Element.byteFrameType)
                    {
                        case 0x51:
                        case 0x59:
                            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 _51_59 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59();
                            // The element's bytes are parsed into a typed structure, and an
                            // element that fails to parse adds nothing.
                            if (_51_59.SetByteDataList(Element.byteDataArray.ToArray()))
                            {
                                iSize += (int)_51_59.GetWordSize();
                            }

                            break;
                        case 0x41:
                        case 0x49:
                            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49 _41_49 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49();
                            if (_41_49.SetByteDataList(Element.byteDataArray.ToArray()))
                            {
                                iSizeStrLen = _41_49.GetDataLength();
                                // Character counts round up to whole words; for example, 5
                                // characters take 3 words and 4 characters take 2.
                                iSize += (iSizeStrLen + 1) / 2;        // 1ワードに2文字入るため;
                            }

                            break;

                        default:
                            // Other element types skip the size test below, since they do not
                            // change the total.
                            continue;   // PRQA S 3008 LiteralBreakContinueInIterationStatementsCheck
                    }

                    // Tested after each counted element, so the first time the total passes 2048
                    // words, one error is added at the packet's first row and the scan stops; a
                    // total of exactly 2048 passes.
                    if (2048 < iSize)
                    {
                        AddErrList(ErrInfoBase.iProtocolNo, ErrInfoBase.iPacketType, ErrInfoBase.iPacketNo, ERR_INFO_ITEM_NONE, iErr, iPacketStartRow, ref ErrList);
                        return;
                    }
                }
            }
        }
    }
}
