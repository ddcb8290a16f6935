/*
 * Edits a protocol table held as a DataTable bound to dataGridViewProtocol, where each protocol,
 * its packets and their elements take up consecutive rows, and a packet's first row is the only
 * one with text in column 7. Its methods read library entries, build device-range text for a grid
 * cell, and copy, paste, delete or move packets and elements by inserting and removing rows by
 * index. Most edits then follow one order: change the rows (with CurrentCellChanged detached while
 * rows are removed), renumber packets or elements, call SetCellOptionForProtocol, update the
 * totals, rebuild the tree view, and refresh the error list for the owning protocol. That
 * protocol's number is parsed from column 0, and -1 is passed when it is not numeric.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.SimpleDevComm;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	public partial class SimpleDevCommPrtclSettingDlg : Form
	{
		#region ライブラリ取得関数
		/// --------------------------------------------------
		/// <summary>
		/// ライブラリのデータを取得
		/// </summary>
		/// <param name="bAllFlg">
		/// true  ：全データ取得
		/// false ：チェックが入っているデータのみ取得
		/// </param>
		/// <returns>ライブラリのデータ</returns>
		/// --------------------------------------------------
		private List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> GetLibraryData(bool bAllFlg)
		{
			// A new list is built on every call, so callers can change it without touching
			// m_LibraryData; a null m_LibraryData gives an empty list.
			List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> ListProtocol = new List<ST_PARAM_SIM_DEV_COMM_PROTOCOL>();
			if (m_LibraryData == null) return ListProtocol;

			for (int i = 0; i < m_LibraryData.Count; i++)
			{
				// Item1 is the entry's check flag. For entries (true,A) and (false,B), passing
				// false returns [A] and passing true returns [A,B], both in stored order.
				if ((m_LibraryData[i].Item1 == true) || (bAllFlg == true))
				{
					ListProtocol.Add(m_LibraryData[i].Item2);
				}
			}

			return ListProtocol;
		}
		#endregion

		#region グリッド情報取得関数
        /// --------------------------------------------------
        /// <summary>
        /// 送信データエレメント行情報を取得(上方検索)
        /// </summary>
        /// <param name="iRow">開始行番号</param>
        /// <returns>送信データエレメント行番号(-1:送信データエレメント行なし)</returns>
        /// --------------------------------------------------
        private int GetSendReceiveRowIndex(int iRow)
        {
            // Assumes the grid's DataSource is a DataTable; the callers in this file make the same
            // cast.
            DataTable Datatable = (DataTable)dataGridViewProtocol.DataSource;
            int iSearchRow = 0;

            // Walks upward from iRow until it finds a row whose column 7 is not empty. For rows 5
            // ("2"), 6 ("") and 7 (""), iRow 7 stops at iSearchRow 2 and returns 5.
            for (iSearchRow = 0; 0 <= iRow - iSearchRow; iSearchRow++)
            {
                // A DBNull cell turns into "" through ToString, so a null packet number counts as
                // empty like a blank string.
                string szPacketNo = Datatable.Rows[iRow - iSearchRow][7].ToString();
                if ("" != szPacketNo)
                {
                    break;
                }
            }
            // When no row at or above iRow has a packet number, the loop ends with iSearchRow
            // equal to iRow + 1, so the result is -1.
            return iRow - iSearchRow;
        }

        /// --------------------------------------------------
        /// <summary>
        /// 受信データ比較一致結果文字列を生成
        /// </summary>
        /// <param name="stParamEdevice">比較対象デバイスコード情報</param>
        /// <returns>受信データ比較一致結果文字列</returns>
        /// --------------------------------------------------
        private string CreateReceiveComparisonResultColString(ST_PARAM_EDEVICE stParamEdevice)
        {
            // Copies only the number and code fields of the element device into the structure that
            // GetDeviceString formats.
            STDEVICECODE_SB stDeviceCode = new STDEVICECODE_SB();
            stDeviceCode.dwDevNo = stParamEdevice.dwDevNo;
            stDeviceCode.dwExtNo = stParamEdevice.dwExtNo;
            stDeviceCode.ucDevCode = stParamEdevice.ucDevCode;
            stDeviceCode.ucExtCode = stParamEdevice.ucExtCode;
            return m_Function.GetDeviceString(stDeviceCode);
        }

        /// --------------------------------------------------
        /// <summary>
        /// デバイス情報文字列を生成
        /// </summary>
        /// <param name="stPacketElement">パケットエレメント情報</param>
        /// <returns>デバイス情報文字列</returns>
        /// --------------------------------------------------
        private string CreateDeviceColString(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stPacketElement)
        {
            string szColData = "";
            // Device text is built only for these four frame types; for any other frame type the
            // method returns the empty string it started with.
            if ((0x41 == stPacketElement.byteFrameType)
                 || (0x49 == stPacketElement.byteFrameType)
                 || (0x51 == stPacketElement.byteFrameType)
                 || (0x59 == stPacketElement.byteFrameType))
            {
                ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49 stTypeBit = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49();
                ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 stTypeWord = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59();
                STDEVICECODE_SB stDeviceCode = new STDEVICECODE_SB();
                STDEVICECODE_SB stDeviceCodeEnd = new STDEVICECODE_SB();
                // GetDeviceData fills stDeviceCode, and the typed structure that matches the frame
                // type, from the packet element; the later length lookup reads those typed
                // structures.
                m_Function.GetDeviceData(stPacketElement, ref stTypeBit, ref stTypeWord, ref stDeviceCode);
                szColData = m_Function.GetDeviceString(stDeviceCode);
                // An empty device string is taken to mean that no device is set, so the
                // placeholder text is returned and no range is built.
                if ("" == szColData)
                {
                    //デバイスが未設定の場合は、未設定と設定してリターンする
                    szColData = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DEVICEM_NON_SETTING;
                    return szColData;
                }

                string szColDataWork2 = "";
                // For a bit device, each unit of this length covers 16 device numbers. With start
                // 100 and length 3, the end is 100 + 48 - 1 = 147 for a bit device and 100 + 3 - 1
                // = 102 for a word device.
                UInt32 uiLength = m_Function.GetWordLength(stPacketElement.byteFrameType, stTypeBit, stTypeWord);
                bool bBitDev = stDeviceCode.IsBitDevice();

                // デバイス(終了)設定
                stDeviceCodeEnd = stDeviceCode;
                UInt32 uiBitWork = uiLength;
                if (bBitDev)
                {
                    uiBitWork *= 16;
                }
                stDeviceCodeEnd.dwDevNo += uiBitWork - 1;

                // デバイス(開始+1)設定
                UInt32 uiBitWork2 =  1;
                if (bBitDev)
                {
                    uiBitWork2 *= 16;
                }
                stDeviceCode.dwDevNo += uiBitWork2;

                szColDataWork2 = m_Function.GetDeviceString(stDeviceCode);

                // 0x41 and 0x51 show one bracketed start-to-end range. 0x49 and 0x59 show the
                // start alone in brackets, then a second bracket that runs from the next unit to
                // the end.
                if ((0x41 == stPacketElement.byteFrameType)
                 || (0x51 == stPacketElement.byteFrameType))
                {
                    szColData = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET2_START
                                + szColData
                                + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_LINE
                                + m_Function.GetDeviceString(stDeviceCodeEnd)
                                + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET2_END;
                }
                else
                {
                    szColData = m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET2_START
                                + szColData
                                + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET2_END
                                + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET2_START
                                + szColDataWork2
                                + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_LINE
                                + m_Function.GetDeviceString(stDeviceCodeEnd)
                                + m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET2_END;
                }

            }
            return szColData;
        }
        #endregion

        #region コピー＆ペースト処理関数
        /// --------------------------------------------------
        /// <summary>
        /// パケットコピー
        /// </summary>
        /// --------------------------------------------------
        private void CopyPacket()
        {
            // With no current cell there is nothing to copy, and m_CopyData is left as it was.
            if (dataGridViewProtocol.CurrentCell == null)
            {
                return;
            }

            //コピー前のチェック
            ProtocolSettingErrCode enErrCode = CheckBeforeCopy(CopyDataType.PACKET);
            // If the check fails, only the message is shown, and any earlier copy stays ready to
            // paste.
            if (enErrCode != ProtocolSettingErrCode.Success)
            {
                ShowErrMessage(enErrCode);
                return;
            }

            int iProtocolCount = 0;
            int iPacketCount = 0;
            int iByteDataCount = 0;
            // Gets the protocol, packet and byte counts for the packet at the current row; a false
            // result leaves m_CopyData untouched.
            if (GetProtocolDataForPacket(dataGridViewProtocol.CurrentCell.RowIndex,
                                         ref iProtocolCount,
                                         ref iPacketCount,
                                         ref iByteDataCount) == false)
            {
                return;
            }
            // 該当パケット行数を取得
            m_CopyData.iProtocolCount = iProtocolCount;
            m_CopyData.iPacketCount = iPacketCount;
            m_CopyData.iByteDataCount = iByteDataCount;

            // Stores the packet's rows in m_CopyData.CopyRows; the paste methods read from that
            // list.
            CopyRowsForPacket(dataGridViewProtocol.CurrentCell.RowIndex);

            // DataType is set last, after the counts and rows are stored.
            m_CopyData.DataType = CopyDataType.PACKET;
        }

        /// --------------------------------------------------
        /// <summary>
        /// エレメントコピー
        /// </summary>
        /// --------------------------------------------------
        private void CopyElement()
        {
            // Same flow as CopyPacket, but the counts and rows cover only the element at the
            // current row.
            if (dataGridViewProtocol.CurrentCell == null)
            {
                return;
            }
            //コピー前のチェック
            ProtocolSettingErrCode enErrCode = CheckBeforeCopy(CopyDataType.ELEMENT);
            if (enErrCode != ProtocolSettingErrCode.Success)
            {
                ShowErrMessage(enErrCode);
                return;
            }

            int iProtocolCount = 0;
            int iPacketCount = 0;
            int iByteDataCount = 0;
            if (GetProtocolDataForElement(dataGridViewProtocol.CurrentCell.RowIndex,
                                         ref iProtocolCount,
                                         ref iPacketCount,
                                         ref iByteDataCount) == false)
            {
                return;
            }
            
            // 該当エレメント行数を取得
            m_CopyData.iProtocolCount = iProtocolCount;
            m_CopyData.iPacketCount = iPacketCount;
            m_CopyData.iByteDataCount = iByteDataCount;

            // The element paste methods read only CopyRows[0], so only the first stored row of an
            // element copy is used.
            CopyRowsForElement(dataGridViewProtocol.CurrentCell.RowIndex);

            m_CopyData.DataType = CopyDataType.ELEMENT;
        }

		/// --------------------------------------------------
		/// <summary>
		/// 上書きペースト処理（パケット）
		/// </summary>
		/// --------------------------------------------------
		private void OverWritePastePacket()
		{
			if (dataGridViewProtocol.CurrentCell == null)
			{
				return;
			}

			// 上書き確認メッセージ
			if (DialogResult.No == ShowMessageForOverWritePastePacket())
			{
				return;
			}
			DataTable Datatable = (DataTable)dataGridViewProtocol.DataSource;
			// The current row is taken as the packet's first row, and the row count below is
			// measured from it using column 7.
			int iPacketRowIndex = dataGridViewProtocol.CurrentCell.RowIndex;               //パケットが始まっている行
			int iPacketProtocolRowIndex = GetProtocolNoRowIndex(iPacketRowIndex);
			int iPacketRowNum = GetRowLines(iPacketRowIndex, 7);    //パケットが始まっている行からの行数

			// ペーストする行数
			int iAddRowNum = m_CopyData.CopyRows.Count();
			// Resizes the target packet to the copied size first. Pasting 5 rows over a 3-row
			// packet inserts 2 blank rows at start+3 and start+4; pasting 2 rows over a 4-row
			// packet removes 2 rows at start+2.
			if (iAddRowNum > iPacketRowNum)
			{
				DataRow[] rowAdd = new DataRow[iAddRowNum - iPacketRowNum];
				// 不足分をパケット以降に行挿入する
				for (int i = 0; i < (iAddRowNum - iPacketRowNum); i++)
				{
					rowAdd[i] = Datatable.NewRow();
                    // The extra rows get empty strings in columns 0 to 6 and a new
                    // ConnectionSetting in column 13, the same as the rows NewDataPastePacket
                    // inserts.
                    rowAdd[i][0] = "";
                    rowAdd[i][1] = "";
                    rowAdd[i][2] = "";
                    rowAdd[i][3] = "";
                    rowAdd[i][4] = "";
                    rowAdd[i][5] = "";
                    rowAdd[i][6] = "";
                    rowAdd[i][13] = new ConnectionSetting();
					Datatable.Rows.InsertAt(rowAdd[i], iPacketRowIndex + iPacketRowNum + i);
				}
			}
			else if (iAddRowNum < iPacketRowNum)
			{   // 削除イベントを無効にする
                // Detached so that OnProtocolCurrentCellChanged does not run while removals move
                // the current cell; it is attached again straight after the loop.
                dataGridViewProtocol.CurrentCellChanged -= new EventHandler(OnProtocolCurrentCellChanged);
				// パケットの行数が多い場合
				for (int i = 0; i < (iPacketRowNum - iAddRowNum); i++)
				{
					// Removes at the same index each time, because each removal moves the next row
					// up into that slot.
					Datatable.Rows.RemoveAt(iPacketRowIndex + iAddRowNum);
				}
                // 削除イベントを有効にする
                dataGridViewProtocol.CurrentCellChanged += new EventHandler(OnProtocolCurrentCellChanged);
			}

			// ペースト処理
			for (int i = 0; i < iAddRowNum; i++)
			{
                //ペーストを行う列のみペーストを行う
                Datatable.Rows[iPacketRowIndex + i][7] = m_CopyData.CopyRows[i][7];
                Datatable.Rows[iPacketRowIndex + i][8] = m_CopyData.CopyRows[i][8];
                Datatable.Rows[iPacketRowIndex + i][9] = m_CopyData.CopyRows[i][9];
                Datatable.Rows[iPacketRowIndex + i][10] = m_CopyData.CopyRows[i][10];
                Datatable.Rows[iPacketRowIndex + i][11] = m_CopyData.CopyRows[i][11];
                Datatable.Rows[iPacketRowIndex + i][12] = m_CopyData.CopyRows[i][12];

                // A new object is built from the stored one for the table, so the object held in
                // m_CopyData is not itself put into the grid and can be pasted again.
                ExternalDeviceCommPacketElement packetElement = (ExternalDeviceCommPacketElement)m_CopyData.CopyRows[i][14];
                Datatable.Rows[iPacketRowIndex + i][14] = new ExternalDeviceCommPacketElement(packetElement);

                ExternalDeviceCommPacketType packetType = (ExternalDeviceCommPacketType)m_CopyData.CopyRows[i][15];
                Datatable.Rows[iPacketRowIndex + i][15] = new ExternalDeviceCommPacketType(packetType);

                //設定ボタンと罫線を表示する
                dataGridViewProtocol.Rows[iPacketRowIndex + i].Cells[12].Style.BackColor = Color.Gray; 
                //フォントの色を戻す
                dataGridViewProtocol.Rows[iPacketRowIndex + i].Cells[11].Style.Font = new Font(dataGridViewProtocol.DefaultCellStyle.Font, FontStyle.Regular);

            }

			// 受信パケットの場合はNO再設定
            ExternalDeviceCommPacketType type = (ExternalDeviceCommPacketType)Datatable.Rows[iPacketRowIndex][15];
            // Reads the packet type from the pasted first row; packets are renumbered only when
            // bFlg is set and bytePacketType is 1.
            if (type.bFlg == true && type.bytePacketType == 1)
            {
				UpdatePacketNo(iPacketProtocolRowIndex);
			}

			// セルオプション設定
			SetCellOptionForProtocol(iPacketProtocolRowIndex, false, 0);

			// 表示データ関連の上部情報更新(RS-232, 全プロトコル数、全パケット数、データ領域使用率)
			int iProtocolNum = 0;
			int iPacketNum = 0;
			int iDataAreaUseRate = 0;
			// If the grid totals cannot be read, the method stops here and the tree view and error
			// list are not refreshed.
			if (GetProtocolDataForGrid(ref iProtocolNum, ref iPacketNum, ref iDataAreaUseRate) == false)
			{
				return;
			}
			UpdateTotalProtocolNum(iProtocolNum);
			UpdateTotalPacketNum(iPacketNum);
			UpdateTotalDataAreaUseRate(iDataAreaUseRate);

			// treeview更新
			CreateTreeView();

			//異常リストを更新する
			int iNo = 0;
			// Column 0 of the protocol row holds the protocol number; a value that is not numeric
			// sends -1 to UpdateErrListAfterEdit.
			if (int.TryParse(dataGridViewProtocol.Rows[iPacketProtocolRowIndex].Cells[0].Value.ToString(), out iNo) == false)
			{
				iNo = -1;
			}
			// 異常リスト更新
			UpdateErrListAfterEdit(iNo, iPacketProtocolRowIndex);
		}

		/// --------------------------------------------------
		/// <summary>
		/// 上書きペースト処理（エレメント）
		/// </summary>
		/// --------------------------------------------------
		private void OverWritePasteElement()
		{
			if (dataGridViewProtocol.CurrentCell == null)
			{
				return;
			}

			// 上書き確認メッセージ
			if (DialogResult.No == ShowMessageForOverWritePasteElement())
			{
				return;
			}

			// ペースト前のチェック
            ProtocolSettingErrCode enErrCode = CheckBeforeOverWritePasteElement();
			if (enErrCode != ProtocolSettingErrCode.Success)
			{
				ShowErrMessage(enErrCode);
				return;
			}

            // The paste goes into the current row itself, which is treated as the element's row.
            int iTargetRow = dataGridViewProtocol.CurrentCell.RowIndex;                    //エレメントが始まっている行
            int iPacketProtocolRowIndex = GetProtocolNoRowIndex(iTargetRow);
			DataTable Datatable = (DataTable)dataGridViewProtocol.DataSource;

			// ペースト処理
            Datatable.Rows[iTargetRow][10] = m_CopyData.CopyRows[0][10];
            Datatable.Rows[iTargetRow][11] = m_CopyData.CopyRows[0][11];
            Datatable.Rows[iTargetRow][12] = m_CopyData.CopyRows[0][12];

            ExternalDeviceCommPacketElement packetElement = (ExternalDeviceCommPacketElement)m_CopyData.CopyRows[0][14];
            Datatable.Rows[iTargetRow][14] = new ExternalDeviceCommPacketElement(packetElement);

            //設定ボタンと罫線を表示する
            dataGridViewProtocol.Rows[iTargetRow].Cells[12].Style.BackColor = Color.Gray; 
            //フォントの色を戻す
            dataGridViewProtocol.Rows[iTargetRow].Cells[11].Style.Font = new Font(dataGridViewProtocol.DefaultCellStyle.Font, FontStyle.Regular);

			// パケットが始まっている行
			int iFirstRow = GetSendReceiveRowIndex(iTargetRow);
			// パケットが始まっている行からの行数
			int iPacketRowNum = GetRowLines(iFirstRow, 7);

			// セルオプション設定
			SetCellOptionForProtocol(iPacketProtocolRowIndex, false, 0);

			// 表示データ関連の上部情報更新(RS-232, 全プロトコル数、全パケット数、データ領域使用率)
			int iProtocolNum = 0;
			int iPacketNum = 0;
			int iDataAreaUseRate = 0;
			if (GetProtocolDataForGrid(ref iProtocolNum, ref iPacketNum, ref iDataAreaUseRate) == false)
			{
				return;
			}
			UpdateTotalProtocolNum(iProtocolNum);
			UpdateTotalPacketNum(iPacketNum);
			UpdateTotalDataAreaUseRate(iDataAreaUseRate);

			//異常リストを更新する
			int iNo = 0;
			if (int.TryParse(dataGridViewProtocol.Rows[iPacketProtocolRowIndex].Cells[0].Value.ToString(), out iNo) == false)
			{
				iNo = -1;
			}
			// 異常リスト更新
			UpdateErrListAfterEdit(iNo, iPacketProtocolRowIndex);
		}

        /// --------------------------------------------------
        /// <summary>
        /// 新規データペースト処理（パケット）
        /// </summary>
        /// --------------------------------------------------
        private void NewDataPastePacket()
        {
            if (dataGridViewProtocol.CurrentCell == null)
            {
                return;
            }

            // ペースト前のチェック
            ProtocolSettingErrCode enErrCode = CheckBeforeAddReceivePacket();
            if (enErrCode != ProtocolSettingErrCode.Success)
            {
                ShowErrMessage(enErrCode);
                return;
            }

            DataTable Datatable = (DataTable)dataGridViewProtocol.DataSource;
            int iTargetRow = dataGridViewProtocol.CurrentCell.RowIndex;            //ペーストを実行する行
            int iPacketProtocolRowIndex = GetProtocolNoRowIndex(iTargetRow);
            // Counts the whole protocol's rows, so the pasted packet goes after the protocol's
            // last row. A protocol at row 10 with 6 rows takes the pasted rows at 16, 17 and so
            // on.
            int iProtocolPacketRowNum = GetRowLines(iPacketProtocolRowIndex, 0);    //プロトコルが始まっている行からの行数

            // ペースト行数
            int iAddRowNum = m_CopyData.CopyRows.Count();

            DataRow[] rowAdd = new DataRow[iAddRowNum];
            // 新規のパケット挿入
            for (int i = 0; i < iAddRowNum; i++)
            {
                rowAdd[i] = Datatable.NewRow();
                rowAdd[i][0] = "";
                rowAdd[i][1] = "";
                rowAdd[i][2] = "";
                rowAdd[i][3] = "";
                rowAdd[i][4] = "";
                rowAdd[i][5] = "";
                rowAdd[i][6] = "";
                rowAdd[i][13] = new ConnectionSetting();
                // Each blank row is inserted first, and its cells are then filled by the same
                // index, so the insert must come before the writes.
                Datatable.Rows.InsertAt(rowAdd[i], iPacketProtocolRowIndex + iProtocolPacketRowNum + i);

                Datatable.Rows[iPacketProtocolRowIndex + iProtocolPacketRowNum + i][7] = m_CopyData.CopyRows[i][7];
                Datatable.Rows[iPacketProtocolRowIndex + iProtocolPacketRowNum + i][8] = m_CopyData.CopyRows[i][8];
                Datatable.Rows[iPacketProtocolRowIndex + iProtocolPacketRowNum + i][9] = m_CopyData.CopyRows[i][9];
                Datatable.Rows[iPacketProtocolRowIndex + iProtocolPacketRowNum + i][10] = m_CopyData.CopyRows[i][10];
                Datatable.Rows[iPacketProtocolRowIndex + iProtocolPacketRowNum + i][11] = m_CopyData.CopyRows[i][11];
                Datatable.Rows[iPacketProtocolRowIndex + iProtocolPacketRowNum + i][12] = m_CopyData.CopyRows[i][12];

                ExternalDeviceCommPacketElement packetElement = (ExternalDeviceCommPacketElement)m_CopyData.CopyRows[i][14];
                Datatable.Rows[iPacketProtocolRowIndex + iProtocolPacketRowNum + i][14] = new ExternalDeviceCommPacketElement(packetElement);

                ExternalDeviceCommPacketType packetType = (ExternalDeviceCommPacketType)m_CopyData.CopyRows[i][15];
                Datatable.Rows[iPacketProtocolRowIndex + iProtocolPacketRowNum + i][15] = new ExternalDeviceCommPacketType(packetType);

                //設定ボタンと罫線を表示する
                dataGridViewProtocol.Rows[iPacketProtocolRowIndex + iProtocolPacketRowNum + i].Cells[12].Style.BackColor = Color.Gray;
                //フォントの色を戻す
                dataGridViewProtocol.Rows[iPacketProtocolRowIndex + iProtocolPacketRowNum + i].Cells[11].Style.Font = new Font(dataGridViewProtocol.DefaultCellStyle.Font, FontStyle.Regular);
            }
            // パケットNO再設定
            UpdatePacketNo(iPacketProtocolRowIndex);

            // セルオプション設定
            SetCellOptionForProtocol(iPacketProtocolRowIndex, false, 0);

            // セルを再選択する
            dataGridViewProtocol.CurrentCell = dataGridViewProtocol[7, iPacketProtocolRowIndex + iProtocolPacketRowNum];

            // 表示データ関連の上部情報更新(RS-232, 全プロトコル数、全パケット数、データ領域使用率)
            int iProtocolNum = 0;
            int iPacketNum = 0;
            int iDataAreaUseRate = 0;
            if (GetProtocolDataForGrid(ref iProtocolNum, ref iPacketNum, ref iDataAreaUseRate) == false)
            {
                return;
            }
            UpdateTotalProtocolNum(iProtocolNum);
            UpdateTotalPacketNum(iPacketNum);
            UpdateTotalDataAreaUseRate(iDataAreaUseRate);

            // treeview更新
            CreateTreeView();

            //異常リストを更新する
            int iNo = 0;
            if (int.TryParse(dataGridViewProtocol.Rows[iPacketProtocolRowIndex].Cells[0].Value.ToString(), out iNo) == false)
            {
                iNo = -1;
            }
            // 異常リスト更新
            UpdateErrListAfterEdit(iNo, iPacketProtocolRowIndex);
        }

		/// --------------------------------------------------
		/// <summary>
		/// 新規データペースト処理（エレメント）
		/// </summary>
		/// --------------------------------------------------
		private void NewDataPasteElement()
		{
			if (dataGridViewProtocol.CurrentCell == null)
			{
				return;
			}

			// ペースト前のチェック
            ProtocolSettingErrCode enErrCode = CheckBeforeNewDataPasteElement();
			if (enErrCode != ProtocolSettingErrCode.Success)
			{
				ShowErrMessage(enErrCode);
				return;
			}

            // The current row can be any row of the packet; the packet's first row is found by
            // searching upward.
            int iTargetRow = dataGridViewProtocol.CurrentCell.RowIndex;                    //ペーストを実行した行
			// パケットが始まっている行
			int iFirstRow = GetSendReceiveRowIndex(iTargetRow);
			// パケットが始まっている行からの行数
			int iPacketRowNum = GetRowLines(iFirstRow, 7);

			// プロトコルの行数を取得
			int iPacketProtocolRowNum = GetProtocolNoRowIndex(iFirstRow);

			// Appends only the first copied row as a new element. A packet that starts at row 20
			// with 3 rows gets the element at row 23.
			ExecuteAddElementRow(m_CopyData.CopyRows[0], iFirstRow + iPacketRowNum);

			// エレメントNO再設定
			int iElementNo = GetRowLines(iFirstRow, 7);
			UpddateElementNo(iFirstRow, iElementNo);

			// セルオプション設定
			SetCellOptionForProtocol(iPacketProtocolRowNum, false, 0);

			// セルを再選択する
			dataGridViewProtocol.CurrentCell = dataGridViewProtocol[9, iFirstRow + iPacketRowNum];

			// 表示データ関連の上部情報更新(RS-232, 全プロトコル数、全パケット数、データ領域使用率)
			int iProtocolNum = 0;
			int iPacketNum = 0;
			int iDataAreaUseRate = 0;
			if (GetProtocolDataForGrid(ref iProtocolNum, ref iPacketNum, ref iDataAreaUseRate) == false)
			{
				return;
			}
			// Only the data area usage rate is updated, because adding an element does not change
			// how many protocols or packets there are.
			UpdateTotalDataAreaUseRate(iDataAreaUseRate);

			//異常リストを更新する
			int iNo = 0;
			if (int.TryParse(dataGridViewProtocol.Rows[iPacketProtocolRowNum].Cells[0].Value.ToString(), out iNo) == false)
			{
				iNo = -1;
			}
			// 異常リスト更新
			UpdateErrListAfterEdit(iNo, iPacketProtocolRowNum);
		}
		#endregion

		#region 削除処理
		/// --------------------------------------------------
		/// <summary>
		/// パケット削除
		/// </summary>
		/// --------------------------------------------------
		private void DeletePacket()
		{
			if(dataGridViewProtocol.CurrentCell == null)
			{
				return;
			}

			// The user confirms before the deletion check runs; a No answer skips the check
			// entirely.
			if (DialogResult.No == ShowMessageForDeletePacket())
			{
				return;
			}

			// 削除前のチェック
			ProtocolSettingErrCode enErrCode = CheckBeforeDeletePacket();
			if (enErrCode != ProtocolSettingErrCode.Success)
			{
				ShowErrMessage(enErrCode);
				return;
			}

            // The current row is the packet's first row, and DeleteRowsForPacket removes rows
            // starting from it.
            int iRowIndex = dataGridViewProtocol.CurrentCell.RowIndex;                 //削除を行う先頭行
            // Found before the deletion; the protocol row is above the deleted rows, so its index
            // stays valid afterwards.
            int iPacketProtocolRowIndex = GetProtocolNoRowIndex(iRowIndex);            // プロトコルの行番号を取得
			// 削除イベントを無効にする
            dataGridViewProtocol.CurrentCellChanged -= new EventHandler(OnProtocolCurrentCellChanged);
			// 削除実行
            DeleteRowsForPacket(iRowIndex);
			// 削除イベントを有効にする
            dataGridViewProtocol.CurrentCellChanged += new EventHandler(OnProtocolCurrentCellChanged);

			// パケットNO再設定
			UpdatePacketNo(iPacketProtocolRowIndex);

			// セルオプション設定
			SetCellOptionForProtocol(iPacketProtocolRowIndex, false, 0);

			// 表示データ関連の上部情報更新(RS-232, 全プロトコル数、全パケット数、データ領域使用率)
			int iProtocolNum = 0;
			int iPacketNum = 0;
			int iDataAreaUseRate = 0;
			if (GetProtocolDataForGrid(ref iProtocolNum, ref iPacketNum, ref iDataAreaUseRate) == false)
			{
				return;
			}
			// The protocol total is not updated, because removing a packet does not change the
			// number of protocols.
			UpdateTotalPacketNum(iPacketNum);
			UpdateTotalDataAreaUseRate(iDataAreaUseRate);

			// treeview更新
			CreateTreeView();

            //異常リストを更新する
            int iNo = 0;
            if (int.TryParse(dataGridViewProtocol.Rows[iPacketProtocolRowIndex].Cells[0].Value.ToString(), out iNo) == false)
            {
                iNo = -1;
            }
			// 異常リスト更新
			UpdateErrListAfterEdit(iNo, iPacketProtocolRowIndex);
		}

		/// --------------------------------------------------
		/// <summary>
		/// エレメント削除
		/// </summary>
		/// --------------------------------------------------
		private void DeleteElement()
		{	
			if(dataGridViewProtocol.CurrentCell == null)
			{
				return;
			}

			if (DialogResult.No == ShowMessageForDeleteElement())
			{
				return;
			}

			// 削除前のチェック
			ProtocolSettingErrCode enErrCode = CheckBeforeDeleteElement();
			if (enErrCode != ProtocolSettingErrCode.Success)
			{
				ShowErrMessage(enErrCode);
				return;
			}

            int iTargetRow = dataGridViewProtocol.CurrentCell.RowIndex;                //削除エレメントの行
            // Both indexes are taken before deleting. The rows removed are at or below the target
            // row, so the packet's first row and the protocol row keep their indexes.
            int iSendReceiveRow = GetSendReceiveRowIndex(iTargetRow);                  //対象となる送受信データの行
            int iPacketProtocolRowIndex = GetProtocolNoRowIndex(iTargetRow);           // プロトコルの行番号を取得
			// 削除イベントを無効にする
            dataGridViewProtocol.CurrentCellChanged -= new EventHandler(OnProtocolCurrentCellChanged);
			// 削除実行
            DeleteRowsForElement(iTargetRow);
			// 削除イベントを有効にする
            dataGridViewProtocol.CurrentCellChanged += new EventHandler(OnProtocolCurrentCellChanged);

			// パケットのエレメント数を取得
			int iPacketRowNum = GetRowLines(iSendReceiveRow, 7);
			// エレメントNO再設定
			UpddateElementNo(iSendReceiveRow, iPacketRowNum);

			// セルオプション設定
			SetCellOptionForProtocol(iPacketProtocolRowIndex, false, 0);

			// 表示データ関連の上部情報更新(RS-232, 全プロトコル数、全パケット数、データ領域使用率)
			int iProtocolNum = 0;
			int iPacketNum = 0;
			int iDataAreaUseRate = 0;
			if (GetProtocolDataForGrid(ref iProtocolNum, ref iPacketNum, ref iDataAreaUseRate) == false)
			{
				return;
			}
			// As with element paste, only the usage rate changes when an element is removed.
			UpdateTotalDataAreaUseRate(iDataAreaUseRate);

			//異常リストを更新する
			int iNo = 0;
			if (int.TryParse(dataGridViewProtocol.Rows[iPacketProtocolRowIndex].Cells[0].Value.ToString(), out iNo) == false)
			{
				iNo = -1;
			}
			// 異常リスト更新
			UpdateErrListAfterEdit(iNo, iPacketProtocolRowIndex);
		}

		/// --------------------------------------------------
		/// <summary>
		/// 行削除処理（エレメント削除）
		/// </summary>
		/// <param name="iRowIndex">削除行の行NO</param>
		/// --------------------------------------------------
		private void DeleteRowsForElement(int iRowIndex)
		{
            DataTable Datatable = (DataTable)dataGridViewProtocol.DataSource;
            // Column 15 decides how the row is removed: a row with bFlg set is kept, and the
            // following row is removed in its place.
            ExternalDeviceCommPacketType PacketType = (ExternalDeviceCommPacketType)Datatable.Rows[iRowIndex][15];
			int iCurRow = iRowIndex;
            // For packets at rows 30 (element 1) and 31 (element 2), deleting row 30 copies row
            // 31's columns 9 to 12 and 14 into row 30, then removes row 31. Row 30's packet
            // columns stay in place.
            if (PacketType.bFlg == true)
			{
                int iRownum = GetRowLines(iRowIndex, 7);
				// GetRowLines counts the packet's rows from this row, so a count below 2 means the
				// element is the packet's only one.
				if (2 <= iRownum)
				{
                    Datatable.Rows[iRowIndex][9] = Datatable.Rows[iRowIndex + 1][9];
                    Datatable.Rows[iRowIndex][10] = Datatable.Rows[iRowIndex + 1][10];
                    Datatable.Rows[iRowIndex][11] = Datatable.Rows[iRowIndex + 1][11];
                    Datatable.Rows[iRowIndex][12] = Datatable.Rows[iRowIndex + 1][12];

                    ExternalDeviceCommPacketElement packetElement = (ExternalDeviceCommPacketElement)Datatable.Rows[iRowIndex + 1][14];
                    Datatable.Rows[iRowIndex][14] = new ExternalDeviceCommPacketElement(packetElement);

                    //設定ボタンと罫線を表示する
                    dataGridViewProtocol.Rows[iRowIndex].Cells[12].Style.BackColor = Color.Gray; 
                    //フォントの色を戻す
                    dataGridViewProtocol.Rows[iRowIndex].Cells[11].Style.Font = new Font(dataGridViewProtocol.DefaultCellStyle.Font, FontStyle.Regular);

					// Moves the removal to the next row, whose element data was just copied up.
					iCurRow = iCurRow + 1;
				}
				else
				{
					// 受信パケットのエレメント数が0の場合は削除できない
					return;
				}
			}
            // When bFlg is clear, the element's own row is removed.
            Datatable.Rows.RemoveAt(iCurRow);
		}
		#endregion

		#region 編集処理
		/// --------------------------------------------------
		/// <summary>
		/// エレメント種別編集処理
		/// </summary>
		/// <returns>true：編集行番号は入力値を保持、false：編集行番号は更新しない</returns>
		/// --------------------------------------------------
		private bool EditElementType()
		{
            // false is returned on no current cell, a cancelled dialog, an element number that is
            // not numeric, or a cancelled settings dialog. A dialog that returns the unchanged
            // type gives true.
            bool bEditResult = false;
            DataTable Datatable = (DataTable)dataGridViewProtocol.DataSource;
            if (dataGridViewProtocol.CurrentCell == null)
            {
                return bEditResult;
            }

            int iTargetRow = dataGridViewProtocol.CurrentCell.RowIndex;
            DataRow row = Datatable.Rows[iTargetRow];
            ExternalDeviceCommPacketElement packetElement = (ExternalDeviceCommPacketElement)row[14];
			// The original frame type is kept, so the cell options can be reapplied at the end
			// only when it was 0.
			byte byFrameType = packetElement.byteFrameType;
			byte byFrameTypeNew = 0;
			byte byPacketType = 0;
			// パケットが始まっている行
            int iFirstRow = GetSendReceiveRowIndex(iTargetRow);
            // byPacketType stays 0 when no packet row is found above the target or the packet
            // row's bFlg is clear.
            if (0 <= iFirstRow)
            {
                ExternalDeviceCommPacketType packetType = (ExternalDeviceCommPacketType)Datatable.Rows[iFirstRow][15];
                if (packetType.bFlg == true)
                {
                    byPacketType = packetType.bytePacketType;
                }
			}

			// エレメント種別設定ダイアログの表示
            using (FrameTypeSelectDialog dlg = new FrameTypeSelectDialog())
            {
                // The selection dialog opens with the element's current frame type and the packet
                // type.
                dlg.SetData(packetElement.byteFrameType, byPacketType);
                // エレメント設定ダイアログを表示
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    bEditResult = true;
                    byFrameTypeNew = dlg.GetData();
                }
            }

			// 何も変更しない場合は設定値を変更しない
            if ((bEditResult == false) || (byFrameTypeNew == packetElement.byteFrameType))
            {
                return bEditResult;
            }

            // Reset so that any failure from here on reports that nothing was edited.
            bEditResult = false;

			// エレメント名
			string szElementName = row[9].ToString();
			int iElementNum = 0;
			// Column 9 must parse as an integer, because it is passed to the settings dialog as
			// the element number.
			if (int.TryParse(szElementName, out iElementNum) == false)
			{
				return bEditResult;
			}

			ExternalDeviceCommPacketElement stWorkPacketElement = new ExternalDeviceCommPacketElement();
			// ユーザ入力ダイアログを表示
            bEditResult = ShowElementSettingDlg(ref stWorkPacketElement, byFrameTypeNew, iElementNum, byPacketType);

            if (bEditResult == true)
            {
                // Writes into the element object already stored in row[14], so the table's element
                // changes in place; the byte array is cleared and refilled, not replaced.
                packetElement.szElementName = stWorkPacketElement.szElementName;
                packetElement.byteFrameType = stWorkPacketElement.byteFrameType;
                packetElement.byteDataArray.Clear();
                packetElement.byteDataArray.AddRange(stWorkPacketElement.byteDataArray);

                // 編集データの反映
                UpdateElement(dataGridViewProtocol.CurrentCell.RowIndex, packetElement, (ST_PARAM_SIM_DEV_COMM_PACKET_TYPE)byPacketType);
            }

			// The cell options are reapplied only when the element's frame type was 0 before the
			// edit.
			if (byFrameType == 0)
			{
				// セルオプション設定
				int iPacketProtocolRowIndex = GetProtocolNoRowIndex(iTargetRow);
				SetCellOptionForProtocol(iPacketProtocolRowIndex, false, 0);
			}
			return bEditResult;
		}

		/// --------------------------------------------------
		/// <summary>
		/// 通信種別変更時のエレメント追加・削除処理
		/// </summary>
		/// <param name="sender">イベントの送信者</param>
		/// <param name="e">DataGridViewCellイベントデータ</param>
		/// --------------------------------------------------
		private void CommitCommunicationType(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView dataGridView = (DataGridView)sender;
			DataTable Datatable = (DataTable)dataGridView.DataSource;
			DataRow[] rows = Datatable.Select();

            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            // The current row is taken as the protocol's row, and iChildRows counts the rows the
            // protocol takes up.
            int iTargetRow = dataGridView.CurrentCell.RowIndex;
			int iChildRows = GetRowLines(iTargetRow, 0);
            List<int> backup = new List<int>();

			// 受信データを消すか
			if ((string)rows[iTargetRow][4] == "0")
			{
				// プロトコルバックアップ
				for (int i = 0; i < iChildRows; i++)
				{
                    ExternalDeviceCommPacketType packetType = (ExternalDeviceCommPacketType)Datatable.Rows[iTargetRow + i][15];
                    if ((packetType.bFlg == true)
                         && (packetType.bytePacketType == 1))
					{
                        backup.Add(iTargetRow + i);
					}
				}
                // 削除イベントを無効にする
                dataGridViewProtocol.CurrentCellChanged -= new EventHandler(OnProtocolCurrentCellChanged);
				// 受信データを削除
				for (int i = backup.Count; 0 < i; i--)
				{
                    DeleteRowsForPacket(backup[i - 1]);
				}
                // 削除イベントを有効にする
                dataGridViewProtocol.CurrentCellChanged += new EventHandler(OnProtocolCurrentCellChanged);
				// 受信データ比較一致結果を空欄に
				rows[iTargetRow][5] = "";
			}
			else
			{
				// Appends after the protocol's last row, then renumbers the protocol's packets.
				ExecuteAddReceivePacketRow(iTargetRow + iChildRows, iTargetRow);                // エレメント行追加
                UpdatePacketNo(iTargetRow);                                                     // パケットNO更新
			}

			// 表示データ関連の情報更新(パケット数、データ領域使用率)
			SetCellOptionForProtocol(iTargetRow, false, 0);
			int iProtocolNum = 0;
			int iPacketNum = 0;
			int iDataAreaUseRate = 0;
			if (GetProtocolDataForGrid(ref iProtocolNum, ref iPacketNum, ref iDataAreaUseRate) == false)
			{
				return;
			}
            UpdateTotalPacketNum(iPacketNum);
            UpdateTotalDataAreaUseRate(iDataAreaUseRate);

			// treeview更新
			CreateTreeView();

			//異常リストを更新する
			int iNo = 0;
			// Reads the protocol number from the row array taken before any rows were changed.
			if (int.TryParse(rows[iTargetRow][0].ToString(), out iNo) == false)
			{
				iNo = -1;
			}
			// 異常リスト更新
			UpdateErrListAfterEdit(iNo, iTargetRow);
		}

		/// --------------------------------------------------
		/// <summary>
		/// パケットNo編集時の行移動を含んだ編集処理
		/// </summary>
		/// <param name="sender">イベントの送信者</param>
		/// <param name="e">DataGridViewCellイベントデータ</param>
		/// --------------------------------------------------
		private void CommitPacketNo(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView dataGridView = (DataGridView)sender;
			DataTable Datatable = (DataTable)dataGridView.DataSource;
			DataRow[] rows = Datatable.Select();

			if (dataGridView.CurrentCell == null)
			{
				return;
			}

			// 編集行
			int iTargetRow = dataGridView.CurrentCell.RowIndex;
			// 編集中の行Rowオブジェクト
			DataRow selectedRow = Datatable.Rows[iTargetRow];

			// 編集行のパケット数
			int iPacketRowNum = GetRowLines(iTargetRow, 7);

			// プロトコルの行を取得
			int iProtocolRowIndex = GetProtocolNoRowIndex(iTargetRow);

			// プロトコル先頭パケットの行数
			int iProtocolPacketRowNum = GetRowLines(iProtocolRowIndex, 7);
			// プロトコル先頭パケットの次の行NO
			int iProtocolPacketLastRowIndex = iProtocolRowIndex + iProtocolPacketRowNum;

			// プロトコルに所属している行数
			int iProtocolRowNum = GetRowLines(iProtocolRowIndex, 0);
			// 編集行のパケット番号
			int iEditPacketNo = 0;
			// 入力値が取れない場合はリターン
            if(int.TryParse(System.Text.RegularExpressions.Regex.Replace(selectedRow[7].ToString(), @"[^0-9]", ""), out iEditPacketNo) == false)
			{
				return;
			}

			// 挿入先の行NOを算出
			int iMultipleRownum = 0;
			// Scans the packet rows below the first packet, skipping rows with no number and the
			// edited row. Above the edited row, the first row with an equal number is the target;
			// below it, the first row with a larger number is the target.
			for (int i = 0; i < iProtocolRowNum; i++)
			{
				string szPacketNo = rows[iProtocolPacketLastRowIndex + i][7].ToString();
				int iNum = 0;
				if ((szPacketNo != "")   // 空行の場合は除外
				    && (int.TryParse(System.Text.RegularExpressions.Regex.Replace(szPacketNo, @"[^0-9]", ""), out iNum) == true)
				    && (iTargetRow != (iProtocolPacketLastRowIndex + i)))
				{
                    if (iTargetRow > (iProtocolPacketLastRowIndex + i))
                    {
                        // 同一NOの行の位置へ移動する
                        if (iNum == iEditPacketNo)
                        {
                            iMultipleRownum = (iProtocolPacketLastRowIndex + i);
                            break;
                        }
                    }
                    // 指定したNOより大きいNOの行の位置へ移動する
                    else if (iNum > iEditPacketNo)
                    {
                        iMultipleRownum = (iProtocolPacketLastRowIndex + i);
                        break;
                    }
				}
				// When the scan reaches the protocol's last row without a match, the target is one
				// row past the end, so the packet goes after all others.
				if ((iProtocolRowNum - iProtocolPacketRowNum) == (i + 1))
				{
					iMultipleRownum = iProtocolPacketLastRowIndex + i + 1;
					break;
				}
			}
            // 移動先が同じ場合は何もしない
            if (iMultipleRownum == iTargetRow)
            {   
				return;
			}
            // 削除イベントを無効にする
            dataGridViewProtocol.CurrentCellChanged -= OnProtocolCurrentCellChanged;

            // Moving up: each row i is removed from iTargetRow + i and inserted at iMultipleRownum
            // + i. With rows 20 and 21 and target 14, they end at 14 and 15.
            if (iMultipleRownum < iTargetRow)
            {
                for (int i = 0; i < iPacketRowNum; i++)
                {
                    DataRow workRow = Datatable.Rows[iTargetRow + i];
                    DataRow rowNew = Datatable.NewRow();
                    // カラム数
                    for (int j = 0; j < 16; j++)
					{
                        rowNew[j] = workRow[j];
					}

                    Datatable.Rows.RemoveAt(iTargetRow + i);
                    Datatable.Rows.InsertAt(rowNew, iMultipleRownum + i);
                }
            }
            else
            {
                // Moving down: the next block row slides into iTargetRow after each removal, and
                // each copy goes in at iMultipleRownum - 1. With rows 14 and 15 and target 20,
                // they end at 18 and 19.
                for (int i = 0; i < iPacketRowNum; i++)
                {
                    DataRow workRow = Datatable.Rows[iTargetRow];
                    DataRow rowNew = Datatable.NewRow();
                    // カラム数
                    for (int j = 0; j < 16; j++)
					{
                        rowNew[j] = workRow[j];
					}
                    Datatable.Rows.RemoveAt(iTargetRow);
                    Datatable.Rows.InsertAt(rowNew, iMultipleRownum - 1);
                }
            }

            // The block's new first row: iMultipleRownum when moving up, and iMultipleRownum minus
            // the block length when moving down (20 - 2 = 18 in the example).
            int iRowIndex = 0;
            if (iMultipleRownum < iTargetRow)
            {
                iRowIndex = iMultipleRownum;
            }
            else
            {
                iRowIndex = iMultipleRownum - iPacketRowNum;
            }

            // パケット番号再設定
            UpdatePacketNo(iProtocolRowIndex);

			// セルオプション設定
			SetCellOptionForProtocol(iProtocolRowIndex, false, 0);

            // 削除イベントを有効にする
            dataGridViewProtocol.CurrentCellChanged += new EventHandler(OnProtocolCurrentCellChanged);

            // セル選択(上方向に行が移動すると、移動後の先頭が未選択になるため)
			dataGridViewProtocol.CurrentCell = dataGridViewProtocol[7, iRowIndex];

			// treeview更新
			CreateTreeView();

			//異常リストを更新する
			int iNo = 0;
			// The protocol row lies above every moved row, so the row array taken before the move
			// still gives its number.
			if (int.TryParse(rows[iProtocolRowIndex][0].ToString(), out iNo) == false)
			{
				iNo = -1;
			}
			// 異常リスト更新
			UpdateErrListAfterEdit(iNo, iProtocolRowIndex);

            // 行ドラッグ移動を有効にする為保存
            m_iEditRow = iRowIndex;
		}
		#endregion
	}
}
