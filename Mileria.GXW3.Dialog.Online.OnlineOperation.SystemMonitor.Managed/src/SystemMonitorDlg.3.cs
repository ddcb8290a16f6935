/*
 * Fills a Syncfusion grid for the system monitor dialog with a header column of row labels and one
 * column for each power unit fitted to the selected base. RowHeaderView and the list overload of
 * PowerUnitView each map display item kinds to per-row handlers. They walk the visible display
 * items, drop kinds the current C-BOX type does not show, and give the rest consecutive rows from
 * 1, with row 0 as the column heading. The field m_displayUnitCnt holds the column being written:
 * the handlers read it, and each column builder increments it only after its loop. Both builders
 * use the same kinds and the same filters, so a given item sits on the same row in every column.
 */
using Mileria.GXW3.Standard.Managed;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{

	public partial class SystemMonitorDlg : BaseDlg
	{
		/// <summary>
		///	行ヘッダー生成																	RowHeaderView
		/// </summary>
		/// <param name="displayItemDataList">テーブル検索条件出力項目検索結果リスト</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void RowHeaderView(List<DisplayItemData> displayItemDataList)
		{
			// A null list leaves the grid untouched and does not advance m_displayUnitCnt, so no
			// column is reserved for the labels.
			if(displayItemDataList == null) { return; }

			// C-BOX待遇の取得
			int iCboxType = m_SystemMonitorCtl.GetSupportInfo(1, 0x00006BEF);

			// Maps each display item kind to the method that writes its row label. A kind missing
			// from this table is skipped and takes no row. The table is rebuilt on every call. The
			// power column table holds the same sixteen kinds, and that is what keeps rows aligned
			// across columns. Adding a kind to only one table shifts every later row in one column
			// against its label.
			Dictionary<DisplayItemKind, funcRowHeaderView> RowHeaderViewFuncTable = new Dictionary<DisplayItemKind, funcRowHeaderView>()
			{
				// I/O番号
				{DisplayItemKind.IONo,		new funcRowHeaderView(RowHeaderViewByIONo)},
				// ユニット位置
				{DisplayItemKind.UnitPoint,		new funcRowHeaderView(RowHeaderViewByUnitPoint)},
				// ユニット名
				{DisplayItemKind.UnitName,		new funcRowHeaderView(RowHeaderViewByUnitName)},
				// シリーズ
				{DisplayItemKind.Series,		new funcRowHeaderView(RowHeaderViewBySeries)},
				// 異常状態
				{DisplayItemKind.ErrorStatus,	new funcRowHeaderView(RowHeaderViewByErrorStatus)},
				// ユニット構成
				{DisplayItemKind.UnitStructure, new funcRowHeaderView(RowHeaderViewByUnitStructure)},
				// 管理CPU
				{DisplayItemKind.ManagementCPU, new funcRowHeaderView(RowHeaderViewByManagementCPU)},
				// ネットワーク番号
				{DisplayItemKind.NetStatNo,		 new funcRowHeaderView(RowHeaderViewByNetStatNo)},
				// ネットワーク番号2
				{DisplayItemKind.NetStatNo2,	 new funcRowHeaderView(RowHeaderViewByNetStatNo2)},
				// ネットワーク番号3
				{DisplayItemKind.NetStatNo3,	 new funcRowHeaderView(RowHeaderViewByNetStatNo3)},
				// IPアドレス
				{DisplayItemKind.IPAddressV4,			 new funcRowHeaderView(RowHeaderViewByIPAddress_v4)},
				// IPアドレス2
				{DisplayItemKind.IPAddress2V4,		 new funcRowHeaderView(RowHeaderViewByIPAddress2_v4)},
				// IPアドレス3
				{DisplayItemKind.IPAddress3V4,		 new funcRowHeaderView(RowHeaderViewByIPAddress3_v4)},
				// 同期ユニット,
				{DisplayItemKind.Synchronization,		new funcRowHeaderView(RowHeaderViewBySyncUnit)},
				// ファームウェアバージョン,
				{DisplayItemKind.FirmwareVersion,		new funcRowHeaderView(RowHeaderViewByFirmwareVersion)},
				// 製造番号,
				{DisplayItemKind.ManufactureInfo,		new funcRowHeaderView(RowHeaderViewByManufactureNo)},
			};

			// Row 0 is the column heading, so item rows start at 1.
			int nRowCount = 0;
			// ヘッダー行のセル設定
			GridRangeStyle grs = new GridRangeStyle();
			// The heading goes to column m_displayUnitCnt, but every label handler writes to
			// column 0. The labels sit under this heading only when m_displayUnitCnt is 0 on
			// entry.
			grs.Range = GridRangeInfo.Cell(nRowCount, m_displayUnitCnt);
			// The label column's heading is left blank.
			grs.StyleInfo.Text = "";
			// The text is applied as a range style on a single cell, the same way each label
			// handler below writes its cell.
			gridControl.RangeStyles.Add(grs);
			// 行高さ設定
			gridControl.RowHeights[nRowCount] = 40;
			// ヘッダー幅設定
			gridControl.ColWidths[m_displayUnitCnt] = COL_WIDTH_HEADER;
			// Moves past the heading row before any item rows are assigned.
			nRowCount++;

			// カウント分繰り返し
			for (int ii = 0; ii < displayItemDataList.Count; ii++)
			{
				// 表示対象であれば
				if(displayItemDataList[ii].Visble)
				{
					//（LHの処理）
					if( (2 == iCboxType) && (!m_SystemMonitorCtl.IsLHSeriesDispItem( (DisplayItemKind)displayItemDataList[ii].Kind) ) )
					{
						// With C-BOX type 2, a kind that IsLHSeriesDispItem rejects gets no row,
						// and the next accepted kind takes this row number.
						continue;
					}

					//（M2Gの処理）
					if( (3 == iCboxType) && (!m_SystemMonitorCtl.IsM2GSeriesDispItem( displayItemDataList[ii].Kind ) ) )
					{
						// With C-BOX type 3, the same happens for kinds that IsM2GSeriesDispItem
						// rejects. Any other type keeps every visible item.
						continue;
					}

					// 表示データ行生成処理の登録
					funcRowHeaderView rowViewFunc = null;
					// RowHeaderViewFuncTableのキーがdispItemData.Kindの要素を取得できた場合
					if (RowHeaderViewFuncTable.TryGetValue(displayItemDataList[ii].Kind, out rowViewFunc))
					{
						// 行作成処理の実行
						rowViewFunc(displayItemDataList[ii], nRowCount);
						// The counter advances only after a handler has run, so rows stay
						// contiguous. Example: visible IONo, hidden UnitPoint, visible ErrorStatus
						// gives IONo row 1 and ErrorStatus row 2. After the loop the column
						// counter moves on by one.
						nRowCount++;
					}
				}
			}
			// ヘッダー列分カウントアップ
			m_displayUnitCnt++;
		}
		/// <summary>
		///	行ヘッダー生成（I/O番号）														RowHeaderView
		/// </summary>
		/// <param name="displayItemData">検索表示項目情報データ</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void RowHeaderViewByIONo(DisplayItemData displayItemData, int rowCount)
		{
			// Each label handler builds a one-cell range style at column 0 of the given row, with
			// text from the string table. None of them read displayItemData.
			GridRangeStyle grs = new GridRangeStyle();
			grs.Range = GridRangeInfo.Cell(rowCount, 0);
			grs.StyleInfo.Text = m_SystemMonitorCtl.GetString(GXW3StringID.PT0003_TXT_HD_PROGRESS_SC);	// 文字列テーブルを用いるので、GetString
			gridControl.RangeStyles.Add(grs);
			// RowHeights is one value per row, shared by all columns. The power column handlers
			// set these rows again, so the height shown comes from whichever column is written
			// last.
			gridControl.RowHeights[rowCount] = 40;
		}

		/// <summary>
		///	行ヘッダー生成（ユニット名）														RowHeaderView
		/// </summary>
		/// <param name="displayItemData">検索表示項目情報データ</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void RowHeaderViewByUnitName(DisplayItemData displayItemData, int rowCount)
		{
			// Unit name label. Its row height is COL_HEIGHT_UNIT_NAME rather than the 40 used by
			// most labels.
			GridRangeStyle grs = new GridRangeStyle();
			grs.Range = GridRangeInfo.Cell(rowCount, 0);
			grs.StyleInfo.Text = m_SystemMonitorCtl.GetString(GXW3StringID.PT0003_TXT_HD_PROGRESS_NM);	// 文字列テーブルを用いるので、GetString
			gridControl.RangeStyles.Add(grs);
			gridControl.RowHeights[rowCount] = COL_HEIGHT_UNIT_NAME;
			// Records which row holds unit names. The field keeps its old value when the kind is
			// hidden or filtered out, because this handler then never runs.
			m_UnitNameRowIndex = rowCount;
		}
		
		/// <summary>
		///	行ヘッダー生成（異常状態）														RowHeaderView
		/// </summary>
		/// <param name="displayItemData">検索表示項目情報データ</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void RowHeaderViewByErrorStatus(DisplayItemData displayItemData, int rowCount)
		{
			// Error status label.
			GridRangeStyle grs = new GridRangeStyle();
			grs.Range = GridRangeInfo.Cell(rowCount, 0);
			grs.StyleInfo.Text = m_SystemMonitorCtl.GetString(GXW3StringID.PT0003_TXT_HD_PROGRESS_ST);	// 文字列テーブルを用いるので、GetString
			gridControl.RangeStyles.Add(grs);
			// Error status rows are 20 high, half the 40 used by most label rows.
			gridControl.RowHeights[rowCount] = 20;
		}
		/// <summary>
		///	行ヘッダー生成（ユニット構成）													RowHeaderView
		/// </summary>
		/// <param name="displayItemData">検索表示項目情報データ</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void RowHeaderViewByUnitStructure(DisplayItemData displayItemData, int rowCount)
		{
			// Unit structure label, which gets the taller COL_HEIGHT_UNIT_STRUCTURE row.
			GridRangeStyle grs = new GridRangeStyle();
			grs.Range = GridRangeInfo.Cell(rowCount, 0);
			grs.StyleInfo.Text = m_SystemMonitorCtl.GetString(GXW3StringID.PT0003_TXT_HD_PROGRESS_CS);	// 文字列テーブルを用いるので、GetString
			gridControl.RangeStyles.Add(grs);
			gridControl.RowHeights[rowCount] = COL_HEIGHT_UNIT_STRUCTURE;
			// Records which row holds the unit structure. As with the unit name row, the field is
			// not reset when the kind is skipped.
			m_UnitStructureRowIndex = rowCount;
		}
		
		/// <summary>
		/// 行ヘッダー生成（ユニット位置）													RowHeaderView
		/// </summary>
		/// <param name="displayItemData">検索表示項目情報データ</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void RowHeaderViewByUnitPoint(DisplayItemData displayItemData, int rowCount)
		{
			// Unit position label at the standard height of 40.
			GridRangeStyle grs = new GridRangeStyle();
			grs.Range = GridRangeInfo.Cell(rowCount, 0);
			grs.StyleInfo.Text = m_SystemMonitorCtl.GetString(GXW3StringID.PT0003_TXT_HD_PROGRESS_IP);	// 文字列テーブルを用いるので、GetString
			gridControl.RangeStyles.Add(grs);
			gridControl.RowHeights[rowCount] = 40;
		}

		/// <summary>
		/// 行ヘッダー生成（管理CPU）															RowHeaderView
		/// </summary>
		/// <param name="displayItemData">検索表示項目情報データ</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void RowHeaderViewByManagementCPU(DisplayItemData displayItemData, int rowCount)
		{
			// Management CPU label at the standard height of 40.
			GridRangeStyle grs = new GridRangeStyle();
			grs.Range = GridRangeInfo.Cell(rowCount, 0);
			grs.StyleInfo.Text = m_SystemMonitorCtl.GetString(GXW3StringID.PT0003_TXT_HD_PROGRESS_MOD);	// 文字列テーブルを用いるので、GetString
			gridControl.RangeStyles.Add(grs);
			gridControl.RowHeights[rowCount] = 40;
		}
		/// <summary>
		/// 行ヘッダー生成（ネットワーク番号）												RowHeaderView
		/// </summary>
		/// <param name="displayItemData">検索表示項目情報データ</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void RowHeaderViewByNetStatNo(DisplayItemData displayItemData, int rowCount)
		{
			// First network number label at the standard height of 40.
			GridRangeStyle grs = new GridRangeStyle();
			grs.Range = GridRangeInfo.Cell(rowCount, 0);
			grs.StyleInfo.Text = m_SystemMonitorCtl.GetString(GXW3StringID.PT0003_TXT_HD_PROGRESS_NET);	// 文字列テーブルを用いるので、GetString
			gridControl.RangeStyles.Add(grs);
			gridControl.RowHeights[rowCount] = 40;
		}

		/// <summary>
		/// 行ヘッダー生成（ネットワーク番号2）												RowHeaderView
		/// </summary>
		/// <param name="displayItemData">検索表示項目情報データ</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void RowHeaderViewByNetStatNo2(DisplayItemData displayItemData, int rowCount)
		{

			// Same pattern as the first network number label, differing only in the string ID.
			GridRangeStyle grs = new GridRangeStyle();
			grs.Range = GridRangeInfo.Cell(rowCount, 0);
			grs.StyleInfo.Text = m_SystemMonitorCtl.GetString(GXW3StringID.PT0003_TXT_HD_PROGRESS_M1);	// 文字列テーブルを用いるので、GetString
			gridControl.RangeStyles.Add(grs);
			gridControl.RowHeights[rowCount] = 40;
		}

		/// <summary>
		/// 行ヘッダー生成（ネットワーク番号3）												RowHeaderView
		/// </summary>
		/// <param name="displayItemData">検索表示項目情報データ</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void RowHeaderViewByNetStatNo3(DisplayItemData displayItemData, int rowCount)
		{

			// Third network number label, again differing only in the string ID.
			GridRangeStyle grs = new GridRangeStyle();
			grs.Range = GridRangeInfo.Cell(rowCount, 0);
			grs.StyleInfo.Text = m_SystemMonitorCtl.GetString(GXW3StringID.PT0003_TXT_HD_PROGRESS_M2);	// 文字列テーブルを用いるので、GetString
			gridControl.RangeStyles.Add(grs);
			gridControl.RowHeights[rowCount] = 40;
		}

		/// <summary>
		/// 行ヘッダー生成（IPアドレス）														RowHeaderView
		/// </summary>
		/// <param name="displayItemData">検索表示項目情報データ</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void RowHeaderViewByIPAddress_v4(DisplayItemData displayItemData, int rowCount)
		{
			// In the label table each of the three IP address kinds has its own handler and string
			// ID. The power column table sends all three to one handler.
			GridRangeStyle grs = new GridRangeStyle();
			grs.Range = GridRangeInfo.Cell(rowCount, 0);
			grs.StyleInfo.Text = m_SystemMonitorCtl.GetString(GXW3StringID.PT0003_TXT_HD_PROGRESS_IA);	// 文字列テーブルを用いるので、GetString
			gridControl.RangeStyles.Add(grs);
			gridControl.RowHeights[rowCount] = 40;
		}
		/// <summary>
		/// 行ヘッダー生成（IPアドレス2）													RowHeaderView
		/// </summary>
		/// <param name="displayItemData">検索表示項目情報データ</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void RowHeaderViewByIPAddress2_v4(DisplayItemData displayItemData, int rowCount)
		{
			// Second IP address label at the standard height of 40.
			GridRangeStyle grs = new GridRangeStyle();
			grs.Range = GridRangeInfo.Cell(rowCount, 0);
			grs.StyleInfo.Text = m_SystemMonitorCtl.GetString(GXW3StringID.PT0003_TXT_HD_PROGRESS_IB);	// 文字列テーブルを用いるので、GetString
			gridControl.RangeStyles.Add(grs);
			gridControl.RowHeights[rowCount] = 40;
		}
		/// <summary>
		/// 行ヘッダー生成（IPアドレス3）													RowHeaderView
		/// </summary>
		/// <param name="displayItemData">検索表示項目情報データ</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void RowHeaderViewByIPAddress3_v4(DisplayItemData displayItemData, int rowCount)
		{
			// Third IP address label at the standard height of 40.
			GridRangeStyle grs = new GridRangeStyle();
			grs.Range = GridRangeInfo.Cell(rowCount, 0);
			grs.StyleInfo.Text = m_SystemMonitorCtl.GetString(GXW3StringID.PT0003_TXT_HD_PROGRESS_IA3);	// 文字列テーブルを用いるので、GetString
			gridControl.RangeStyles.Add(grs);
			gridControl.RowHeights[rowCount] = 40;
		}
		/// <summary>
		/// 行ヘッダー生成（同期ユニット）													RowHeaderView
		/// </summary>
		/// <param name="displayItemData">検索表示項目情報データ</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void RowHeaderViewBySyncUnit(DisplayItemData displayItemData, int rowCount)
		{
			// Synchronization label, which uses its own height constant, COL_HEIGHT_SYNC_UNIT.
			GridRangeStyle grs = new GridRangeStyle();
			grs.Range = GridRangeInfo.Cell(rowCount, 0);
			grs.StyleInfo.Text = m_SystemMonitorCtl.GetString(GXW3StringID.PT0003_TXT_HD_PROGRESS_SU);	// 文字列テーブルを用いるので、GetString
			gridControl.RangeStyles.Add(grs);
			gridControl.RowHeights[rowCount] = COL_HEIGHT_SYNC_UNIT;
		}
		
		/// <summary>
		/// 行ヘッダー生成（シリーズ）														RowHeaderView
		/// </summary>
		/// <param name="displayItemData">検索表示項目情報データ</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void RowHeaderViewBySeries(DisplayItemData displayItemData, int rowCount)
		{
			// Series label. It uses the unit name height, while the power column's Series handler
			// sets 20 for the same row.
			GridRangeStyle grs = new GridRangeStyle();
			grs.Range = GridRangeInfo.Cell(rowCount, 0);
			grs.StyleInfo.Text = m_SystemMonitorCtl.GetString(GXW3StringID.PT0003_TXT_HD_PROGRESS_SR);	// 文字列テーブルを用いるので、GetString
			gridControl.RangeStyles.Add(grs);
			gridControl.RowHeights[rowCount] = COL_HEIGHT_UNIT_NAME;
		}
		
		/// <summary>
		/// 行ヘッダー生成（ファームウェアバージョン）										RowHeaderView
		/// </summary>
		/// <param name="displayItemData">検索表示項目情報データ</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void RowHeaderViewByFirmwareVersion(DisplayItemData displayItemData, int rowCount)
		{
			// Firmware version label, also at the unit name height.
			GridRangeStyle grs = new GridRangeStyle();
			grs.Range = GridRangeInfo.Cell(rowCount, 0);
			grs.StyleInfo.Text = m_SystemMonitorCtl.GetString(GXW3StringID.PT0003_TXT_HD_PROGRESS_FV);	// 文字列テーブルを用いるので、GetString
			gridControl.RangeStyles.Add(grs);
			gridControl.RowHeights[rowCount] = COL_HEIGHT_UNIT_NAME;
		}
		/// <summary>
		/// 行ヘッダー生成（製造番号）														RowHeaderView
		/// </summary>
		/// <param name="displayItemData">検索表示項目情報データ</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void RowHeaderViewByManufactureNo(DisplayItemData displayItemData, int rowCount)
		{
			// Manufacture number label, also at the unit name height.
			GridRangeStyle grs = new GridRangeStyle();
			grs.Range = GridRangeInfo.Cell(rowCount, 0);
			grs.StyleInfo.Text = m_SystemMonitorCtl.GetString(GXW3StringID.PT0003_TXT_HD_PROGRESS_MF);	// 文字列テーブルを用いるので、GetString
			gridControl.RangeStyles.Add(grs);
			gridControl.RowHeights[rowCount] = COL_HEIGHT_UNIT_NAME;
		}


		/// <summary>
		/// POWER列生成																	PowerUnitView
		/// </summary>
		/// <param name="systemMonitorData">尺取実体データ</param>
		/// <param name="displayItemDataList">検索表示項目情報データ</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void PowerUnitView(STSYSMONITORDATA systemMonitorData,List<DisplayItemData> displayItemDataList)
		{
			// A null list adds no power column and leaves m_displayUnitCnt unchanged. The next
			// check indexes BaseDetailArray with m_selectBaseNum, which must already be in range.
			if(displayItemDataList == null) { return; }

			// 基盤未搭載状態であれば抜ける
			if(systemMonitorData.BaseDetailArray[m_selectBaseNum].bBaseEquip == false) { return; }

			// POWERユニットが搭載されている場合
			if(0 < systemMonitorData.BaseDetailArray[m_selectBaseNum].usPowerCnt)
			{
				// When usPowerCnt is at least 1, the first unit's column is built from
				// stPowerInfo. Each inner call advances m_displayUnitCnt, so the second unit's
				// column lands to the right of the first.
				PowerUnitView(systemMonitorData, systemMonitorData.BaseDetailArray[m_selectBaseNum].stPowerInfo, displayItemDataList);
			}
			// 2台目のPOWERユニットが搭載されている場合
			if(1 < systemMonitorData.BaseDetailArray[m_selectBaseNum].usPowerCnt)
			{
				// A count of 2 or more gives exactly two columns. A count of 0 gives no power
				// column, and the grid's next column follows straight after the previous one.
				PowerUnitView(systemMonitorData, systemMonitorData.BaseDetailArray[m_selectBaseNum].stPower2Info, displayItemDataList);
			}
		}
		/// <summary>
		/// POWER列生成																	PowerUnitView
		/// </summary>
		/// <param name="systemMonitorData">尺取実体データ</param>
		/// <param name="stPowerInfo">POWERユニット構成情報</param>
		/// <param name="displayItemDataList">検索表示項目情報データ</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void PowerUnitView(STSYSMONITORDATA systemMonitorData, STPOWERINFO stPowerInfo, List<DisplayItemData> displayItemDataList)
		{
			// A null list adds no column and does not advance m_displayUnitCnt.
			if(displayItemDataList == null) { return; }

			// C-BOX待遇の取得
			int iCboxType = m_SystemMonitorCtl.GetSupportInfo(1, 0x00006BEF);

			// Same kinds as the label table, so rows line up. The three IP address kinds share one
			// handler here.
			Dictionary<DisplayItemKind, funcPowerUnitView> PowerUnitViewFuncTable = new Dictionary<DisplayItemKind, funcPowerUnitView>()
			{
				// I/O番号
				{DisplayItemKind.IONo,		new funcPowerUnitView(PowerUnitViewByIONo)},
				// ユニット位置
				{DisplayItemKind.UnitPoint,		new funcPowerUnitView(PowerUnitViewByUnitPoint)},
				// ユニット名
				{DisplayItemKind.UnitName,		new funcPowerUnitView(PowerUnitViewByUnitName)},
				// シリーズ
				{DisplayItemKind.Series,		new funcPowerUnitView(PowerUnitViewBySeries)},
				// 異常状態
				{DisplayItemKind.ErrorStatus,	new funcPowerUnitView(PowerUnitViewByErrorStatus)},
				// ユニット構成
				{DisplayItemKind.UnitStructure, new funcPowerUnitView(PowerUnitViewByUnitStructure)},
				// 管理CPU
				{DisplayItemKind.ManagementCPU, new funcPowerUnitView(PowerUnitViewByManagementCPU)},
				// ネットワーク番号
				{DisplayItemKind.NetStatNo,		 new funcPowerUnitView(PowerUnitViewByNetStatNo)},
				// ネットワーク番号2
				{DisplayItemKind.NetStatNo2,	 new funcPowerUnitView(PowerUnitViewByNetStatNo2)},
				// ネットワーク番号3
				{DisplayItemKind.NetStatNo3,	 new funcPowerUnitView(PowerUnitViewByNetStatNo3)},
				// IPアドレス
				{DisplayItemKind.IPAddressV4,			 new funcPowerUnitView(PowerUnitViewByIPAddress_v4)},
				// IPアドレス2
				{DisplayItemKind.IPAddress2V4,		 new funcPowerUnitView(PowerUnitViewByIPAddress_v4)},
				// IPアドレス3
				{DisplayItemKind.IPAddress3V4,		 new funcPowerUnitView(PowerUnitViewByIPAddress_v4)},
				// 同期ユニット,
				{DisplayItemKind.Synchronization,		new funcPowerUnitView(PowerUnitViewBySyncUnit)},
				// ファームウェアバージョン,
				{DisplayItemKind.FirmwareVersion, new funcPowerUnitView(PowerUnitViewByFirmwareVersion)},
				// 製造番号,
				{DisplayItemKind.ManufactureInfo,	new funcPowerUnitView(PowerUnitViewByManufactureNo)},
			};

			// Row 0 is the column heading, as in the label column.
			int nRowCount = 0;
			// ヘッダー行1行分
			GridRangeStyle grs = new GridRangeStyle();
			grs.Range = GridRangeInfo.Cell(nRowCount, m_displayUnitCnt);
			// The heading shows the power label. No row height is set here, so row 0 keeps
			// whatever height it already has.
			grs.StyleInfo.Text = m_SystemMonitorCtl.GetString(GXW3StringID.PT0003_TXT_HD_PROGRESS_PW);	// 文字列テーブルを用いるので、GetString
			gridControl.RangeStyles.Add(grs);

			// Item rows start at 1.
			nRowCount++;
			// 表示項目数分繰返し
			for (int ii = 0; ii < displayItemDataList.Count; ii++)
			{
				// 表示対象であれば
				if(displayItemDataList[ii].Visble)
				{
					//（LHの処理）
					if( (2 == iCboxType) && (!m_SystemMonitorCtl.IsLHSeriesDispItem( (DisplayItemKind)displayItemDataList[ii].Kind) ) )
					{
						// This filter must stay identical to the one in RowHeaderView, or power
						// cells drift off their labels.
						continue;
					}

					//（M2Gの処理）
					if( (3 == iCboxType) && (!m_SystemMonitorCtl.IsM2GSeriesDispItem( displayItemDataList[ii].Kind ) ) )
					{
						// Same as above, for C-BOX type 3 and IsM2GSeriesDispItem.
						continue;
					}

					// 表示データ生成処理の登録
					funcPowerUnitView powerUnitViewFunc = null;
					// A kind missing from the table takes no row.
					if (PowerUnitViewFuncTable.TryGetValue(displayItemDataList[ii].Kind, out powerUnitViewFunc))
					{
						// The handler reads m_displayUnitCnt as its target column. The increment
						// after the loop must therefore stay after it.
						powerUnitViewFunc(systemMonitorData, stPowerInfo, displayItemDataList[ii], nRowCount);
						// The row advances even when the handler's grid check made it write
						// nothing, so later rows keep their positions.
						nRowCount++;
					}
				}
			}
			// POWER列分カウントアップ
			m_displayUnitCnt++;
		}
		/// <summary>
		/// POWER列生成（I/O番号）															PowerUnitViewByIONo
		/// </summary>
		/// <param name="systemMonitorData">尺取実体データ</param>
		/// <param name="stPowerInfo">POWERユニット構成情報</param>
		/// <param name="displayItemData">検索表示項目情報リスト</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void PowerUnitViewByIONo(STSYSMONITORDATA systemMonitorData, STPOWERINFO stPowerInfo, DisplayItemData displayItemData, int rowCount)
		{
			// When CheckValidateGridRowCol fails, neither the cell nor the row height is written.
			if (CheckValidateGridRowCol(rowCount, m_displayUnitCnt) == false) { return; }

			// A power unit has no I/O number, so the cell shows a dash.
			gridControl[rowCount, m_displayUnitCnt].Text = "-";
			gridControl.RowHeights[rowCount] = 40;
		}
		/// <summary>
		/// POWER列生成（ユニット名）														PowerUnitViewByUnitName
		/// </summary>
		/// <param name="systemMonitorData">尺取実体データ</param>
		/// <param name="stPowerInfo">POWERユニット構成情報</param>
		/// <param name="displayItemData">検索表示項目情報リスト</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void PowerUnitViewByUnitName(STSYSMONITORDATA systemMonitorData, STPOWERINFO stPowerInfo, DisplayItemData displayItemData, int rowCount)
		{
			// Same grid check as the other power handlers.
			if (CheckValidateGridRowCol(rowCount, m_displayUnitCnt) == false) { return; }

			// The tooltip first gets the power label. It is cleared below when no unit is fitted.
			gridControl[rowCount, m_displayUnitCnt].CellTipText = m_SystemMonitorCtl.GetString(GXW3StringID.PT0003_TXT_HD_PROGRESS_PW);

			// bPower false means no power unit is fitted at this position.
			if(stPowerInfo.bPower)
			{
				// Any series code other than 3 shows the fixed Q series name and ignores
				// szPowerName. Example: wUnitSeries 0 shows the Q name, while 3 shows szPowerName.
				if(3 != stPowerInfo.wUnitSeries)
				{
					gridControl[rowCount, m_displayUnitCnt].Text = m_SystemMonitorCtl.GetString(GXW3StringID.PT0003_STS_POWER_NAME_Q);		// Qシリーズ
				}
				else
				{
					// For series 3 the name comes straight from the monitor data.
					gridControl[rowCount, m_displayUnitCnt].Text = stPowerInfo.szPowerName;													// ユニット名
				}
			}
			else
			{
				// Without a unit the cell shows a dash.
				gridControl[rowCount, m_displayUnitCnt].Text = "-";
				// The tooltip is cleared so the cell has no hover text.
				gridControl[rowCount, m_displayUnitCnt].CellTipText = string.Empty;
			}
			// Sets the same row height the unit name label uses.
			gridControl.RowHeights[rowCount] = COL_HEIGHT_UNIT_NAME;
		}
		/// <summary>
		/// POWER列生成（シリーズ）															PowerUnitViewBySeries
		/// </summary>
		/// <param name="systemMonitorData">尺取実体データ</param>
		/// <param name="stPowerInfo">POWERユニット構成情報</param>
		/// <param name="displayItemData">検索表示項目情報リスト</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void PowerUnitViewBySeries(STSYSMONITORDATA systemMonitorData, STPOWERINFO stPowerInfo, DisplayItemData displayItemData, int rowCount)
		{
			if (CheckValidateGridRowCol(rowCount, m_displayUnitCnt) == false) { return; }

			// Series is not shown for power units. Its row is 20 high, which differs from the
			// label column's height for this row.
			gridControl[rowCount, m_displayUnitCnt].Text = "-";
			gridControl.RowHeights[rowCount] = 20;
		}
		/// <summary>
		/// POWER列生成（異常状態）															PowerUnitViewByErrorStatus
		/// </summary>
		/// <param name="systemMonitorData">尺取実体データ</param>
		/// <param name="stPowerInfo">POWERユニット構成情報</param>
		/// <param name="displayItemData">検索表示項目情報リスト</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void PowerUnitViewByErrorStatus(STSYSMONITORDATA systemMonitorData, STPOWERINFO stPowerInfo, DisplayItemData displayItemData, int rowCount)
		{
			if (CheckValidateGridRowCol(rowCount, m_displayUnitCnt) == false) { return; }

			// The default is a dash. Clearing ImageList removes any icon the cell already carries.
			gridControl[rowCount, m_displayUnitCnt].Text = "-";
			// イメージ設定
			gridControl[rowCount, m_displayUnitCnt].ImageList = null;
			// An icon appears only when SupportsPowerUnitRedundant returns true and wUnitErr is
			// nonzero. Otherwise the dash stays.
			if(SupportsPowerUnitRedundant() && stPowerInfo.wUnitErr != 0)
			{
				gridControl[rowCount, m_displayUnitCnt].ImageList = m_imageListErrorStatus;
				int errImgIndex = GetErrorImageIndex(stPowerInfo.wUnitErr, false);
				// A negative index from GetErrorImageIndex leaves the image list attached but
				// ImageIndex unset.
				if(0 <= errImgIndex)
				{
					gridControl[rowCount, m_displayUnitCnt].ImageIndex = errImgIndex;
				}
				// Once an error is present the dash is removed, even when no icon index was found.
				gridControl[rowCount, m_displayUnitCnt].Text = "";
			}
			// Same 20-high row as the error status label.
			gridControl.RowHeights[rowCount] = 20;
		}

		/// <summary>
		/// POWER列生成（ユニット構成）														PowerUnitViewByUnitStructure
		/// </summary>
		/// <param name="systemMonitorData">尺取実体データ</param>
		/// <param name="stPowerInfo">POWERユニット構成情報</param>
		/// <param name="displayItemData">検索表示項目情報リスト</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void PowerUnitViewByUnitStructure(STSYSMONITORDATA systemMonitorData, STPOWERINFO stPowerInfo, DisplayItemData displayItemData, int rowCount)
		{
			if (CheckValidateGridRowCol(rowCount, m_displayUnitCnt) == false) { return; }

			// C-BOX待遇の取得
			int iCboxType = m_SystemMonitorCtl.GetSupportInfo(1, 0x00006BEF);

			// This row height and the column width below are set only here. A power column keeps
			// its default width when the unit structure item is hidden or filtered out.
			gridControl.RowHeights[rowCount] = COL_HEIGHT_UNIT_STRUCTURE;
			// Sets the width for the whole power column.
			gridControl.ColWidths[m_displayUnitCnt] = COL_WIDTH_POWER;
			// The image indexes below all refer to this power image list.
			gridControl[rowCount, m_displayUnitCnt].ImageList = m_profileImageList.PowerImageList;

			if(stPowerInfo.bPower)
			{
				// ユニットシリーズ情報に応じて
				switch(stPowerInfo.wUnitSeries)
				{
					// Series codes 0, 1 and 2 use a fixed picture: the L image for C-BOX type 2
					// and the Q image otherwise.
					case 0:
					case 1:
					case 2:

						// CBOX待遇の取得
						if(2 == iCboxType) 
						{
							// LHの処理
							gridControl[rowCount, m_displayUnitCnt].ImageIndex = m_profileImageList.PowerLImageIndex;
							// Without this break, C-BOX type 2 would fall through and overwrite
							// the L image with the Q image.
							break;
						}

						gridControl[rowCount, m_displayUnitCnt].ImageIndex = m_profileImageList.PowerQImageIndex;
						break;

					// Series codes 3 and 7 look up the picture from the unit codes, series and
					// name.
					case 3:
					case 7:
						gridControl[rowCount, m_displayUnitCnt].ImageIndex = m_profileImageList.GetPowerIndex(stPowerInfo.wUnitCode, stPowerInfo.wExUnitCode, stPowerInfo.wUnitSeries, stPowerInfo.szPowerName);
						break;

					// Every other code resolves the same way as 3 and 7, so any series above 2
					// goes through GetPowerIndex.
					default:
						gridControl[rowCount, m_displayUnitCnt].ImageIndex = m_profileImageList.GetPowerIndex(stPowerInfo.wUnitCode, stPowerInfo.wExUnitCode, stPowerInfo.wUnitSeries, stPowerInfo.szPowerName);
						break;
				}
			}
			// POWERユニット未搭載
			else
			{
				// No unit fitted: a blank picture keeps the slot visible.
				gridControl[rowCount, m_displayUnitCnt].ImageIndex = m_profileImageList.PowerBlankImageIndex;
			}

			// The cell type is set to Static, so the picture is shown as it is.
			gridControl[rowCount, m_displayUnitCnt].CellType = "Static";
			// The tooltip depends only on the series code, not on bPower. A missing unit whose
			// series code is not 3 still gets the Q series name.
			if(3 != stPowerInfo.wUnitSeries)
			{
				gridControl[rowCount, m_displayUnitCnt].CellTipText = m_SystemMonitorCtl.GetString(GXW3StringID.PT0003_STS_POWER_NAME_Q);
				return;
			}
			else
			{
				// For series 3 the tooltip is the unit name from the monitor data.
				gridControl[rowCount, m_displayUnitCnt].CellTipText = stPowerInfo.szPowerName;
			}

		}
		/// <summary>
		/// POWER列生成（ユニット位置）														PowerUnitViewByUnitPoint
		/// </summary>
		/// <param name="systemMonitorData">尺取実体データ</param>
		/// <param name="stPowerInfo">POWERユニット構成情報</param>
		/// <param name="displayItemData">検索表示項目情報リスト</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void PowerUnitViewByUnitPoint(STSYSMONITORDATA systemMonitorData, STPOWERINFO stPowerInfo, DisplayItemData displayItemData, int rowCount)
		{
			// Unit position does not apply to power units, so the cell shows a dash at height 40.
			if (CheckValidateGridRowCol(rowCount, m_displayUnitCnt) == false) { return; }

			gridControl[rowCount, m_displayUnitCnt].Text = "-";
			gridControl.RowHeights[rowCount] = 40;
		}
		/// <summary>
		/// POWER列生成（管理CPU）															PowerUnitViewByManagementCPU
		/// </summary>
		/// <param name="systemMonitorData">尺取実体データ</param>
		/// <param name="stPowerInfo">POWERユニット構成情報</param>
		/// <param name="displayItemData">検索表示項目情報リスト</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void PowerUnitViewByManagementCPU(STSYSMONITORDATA systemMonitorData, STPOWERINFO stPowerInfo, DisplayItemData displayItemData, int rowCount)
		{
			// Management CPU does not apply to power units, so the cell shows a dash.
			if (CheckValidateGridRowCol(rowCount, m_displayUnitCnt) == false) { return; }

			gridControl[rowCount, m_displayUnitCnt].Text = "-";
			gridControl.RowHeights[rowCount] = 40;
		}
		/// <summary>
		/// POWER列生成（ネットワーク番号）															PowerUnitViewByNetStatNo
		/// </summary>
		/// <param name="systemMonitorData">尺取実体データ</param>
		/// <param name="stPowerInfo">POWERユニット構成情報</param>
		/// <param name="displayItemData">検索表示項目情報リスト</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void PowerUnitViewByNetStatNo(STSYSMONITORDATA systemMonitorData, STPOWERINFO stPowerInfo, DisplayItemData displayItemData, int rowCount)
		{
			// A power unit has no network number, so the cell shows a dash.
			if (CheckValidateGridRowCol(rowCount, m_displayUnitCnt) == false) { return; }

			gridControl[rowCount, m_displayUnitCnt].Text = "-";
			gridControl.RowHeights[rowCount] = 40;
		}
		/// <summary>
		/// POWER列生成（ネットワーク番号2）													PowerUnitViewByNetStatNo2
		/// </summary>
		/// <param name="systemMonitorData">尺取実体データ</param>
		/// <param name="stPowerInfo">POWERユニット構成情報</param>
		/// <param name="displayItemData">検索表示項目情報リスト</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void PowerUnitViewByNetStatNo2(STSYSMONITORDATA systemMonitorData, STPOWERINFO stPowerInfo, DisplayItemData displayItemData, int rowCount)
		{
			// Same dash for the second network number.
			if (CheckValidateGridRowCol(rowCount, m_displayUnitCnt) == false) { return; }

			gridControl[rowCount, m_displayUnitCnt].Text = "-";
			gridControl.RowHeights[rowCount] = 40;
		}
		/// <summary>
		/// POWER列生成（ネットワーク番号3）													PowerUnitViewByNetStatNo3
		/// </summary>
		/// <param name="systemMonitorData">尺取実体データ</param>
		/// <param name="stPowerInfo">POWERユニット構成情報</param>
		/// <param name="displayItemData">検索表示項目情報リスト</param>
		/// <param name="rowCount">行数</param>
		/// <returns>なし</returns>
		/// <exception cref="">なし</exception>
		private void PowerUnitViewByNetStatNo3(STSYSMONITORDATA systemMonitorData, STPOWERINFO stPowerInfo, DisplayItemData displayItemData, int rowCount)
		{
			// Same dash for the third network number, at the standard height of 40.
			if (CheckValidateGridRowCol(rowCount, m_displayUnitCnt) == false) { return; }

			gridControl[rowCount, m_displayUnitCnt].Text = "-";
			gridControl.RowHeights[rowCount] = 40;
		}
	}

}
