/*
 * Edits the CC-Link IE TSN safety communication table in a grid. Each data row's UserData holds a
 * SafetyCommunicationTSNItemInfo that is the real store, and the cells are redrawn from it.
 * SetData must run first: it stores the network parameters (m_CCIEN) that later decide hidden
 * columns, which rows are editable for station kind 1, and whether link period and cyclic time are
 * shown. Typing, pasting and the default button change the items, and each of these paths
 * recomputes those periods from all rows in use. Rows can also be filled from a station selection
 * dialog built from the network composition list, checked by an external checker that records
 * errors on items, and exported as CSV.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Domain.Managed.Parameter;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// CC-LinkIE TSNダイアログのクラスです。
	/// </summary>
	public class SafetyCommunicationTSNDialog : SafetyCommunicationDialog
	{
		/// <summary> CCIE-Nexusパラメータ </summary>
		protected ST_CCIE_NEXUS_MSF_PARAM m_CCIEN;

		/// <summary> 自局局名 </summary>
		private string m_unitName;

		/// <summary> リンク周期時間 </summary>
		private uint m_interval;

		/// <summary> サイクリック伝送周期 </summary>
		private uint m_cyclicTime;

		/// <summary> コンポーネント </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public SafetyCommunicationTSNDialog()
		{
			//送信先項目設定列
			FlexGrid.Cols.Add(3);
			//コンポーネント初期化
			InitializeComponent();
		}

		/// <summary>
		/// ダイアログに渡すデータを設定します。
		/// </summary>
		/// <param name="itemInfoList">伝送情報リスト(ダイアログの出力対象)</param>
		/// <param name="stWndInfo">伝送情報WND情報構造体</param>
		/// <param name="deviceRangeList">デバイスレンジリスト</param>
		/// <param name="CCIEN">CCIE-NEXUSパラメータ</param>
		/// <param name="CCIEF">CCIE-FieldパラメータWND情報</param>
		/// <param name="remoteIOSettingList">リモートIO情報設定リスト</param>
		/// <param name="checker">伝送情報工程向けの整合性チェック用クラス</param>
		/// <param name="unitName">自局の局名</param>
		/// <param name="interval">リンク周期時間</param>
		/// <param name="cyclicTime">サイクリック送信周期</param>
		///  <returns>データの設定ができたか</returns>
		public bool SetData(List<SafetyCommunicationItemInfo> itemInfoList, ST_PARAM_WNDINFO_SAFETYCOMMUNICATION stWndInfo, Dictionary<uint, Tuple<uint, uint>> deviceRangeList, ST_CCIE_NEXUS_MSF_PARAM CCIEN, ST_CCIEF_MSF_PARAM CCIEF, List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING> remoteIOSettingList, SafetyCommunicationDialog.ICheck checker, string unitName, uint interval, uint cyclicTime)
		{
			// Stored before the base SetData runs so that m_CCIEN, which this class's grid
			// overrides read for column visibility, read-only rows and item construction, is
			// already set by then.
			m_unitName = unitName;
			m_CCIEN = CCIEN;
			// m_interval and m_cyclicTime are the base values the recalculation adds to; they are
			// never written back, so each recalculation starts from the same base.
			m_interval = interval;
			m_cyclicTime = cyclicTime;

			// The base overload gets false and an empty safety-info list for its last two
			// arguments; if it fails, the period recalculation is skipped and the caller sees
			// false.
			if (!SetData(itemInfoList, stWndInfo, deviceRangeList, CCIEF, remoteIOSettingList, checker, false, new List<St_Msf_Servicemgr_Cclinkief_Safetyinfo>()))
			{
				return false;
			}

			// Runs once after the grid is filled so the period labels reflect the loaded rows
			// before any edit is made.
			ChangeCCIETSNLinkIntervalAndCyclicTime();
			return true;
		}

		/// <summary>
		/// CC-LinkIE-Tsnのリンク周期時間、サイクリック通信周期の再計算
		/// ※CC-LinkIE-Foundationは再計算しない
		/// </summary>
		private void ChangeCCIETSNLinkIntervalAndCyclicTime()
		{
			// Only station kind 0 is recalculated; for any other kind the labels keep their
			// existing text, and Initialize makes them visible only for kind 0.
			if (m_CCIEN.dwStationKind != 0)
			{
				return;
			}

			// Work is done in double because the formulas mix fractional factors such as 18.4 with
			// Math.Ceiling; the stored uint fields stay unchanged.
			double dbInterval = Convert.ToDouble(m_interval);
			double dbCyclicTime = Convert.ToDouble(m_cyclicTime);

			List<SafetyCommunicationItemInfo> itemInfoList = new List<SafetyCommunicationItemInfo>();
			// GetData returns only rows whose communication target is non-zero, so empty rows add
			// no connections.
			GetData(ref itemInfoList);

			uint dwConnectionCount = 0;
			uint dwSlaveUnitCount = 0;
			uint dwMasterUnitCount = 0;
			uint dwMasterConectionCount = 0;

			List<SafetyCommunicationItemInfo> tempReceiveInfoList = new List<SafetyCommunicationItemInfo>();
			List<SafetyCommunicationItemInfo> tempMasterInfoList = new List<SafetyCommunicationItemInfo>();
			// Each listed row is one connection. Destinations are counted once per distinct IP
			// address, station number and unit name, over all rows and separately over rows of
			// station type REMOTE. Example: three rows, two sharing IP, station number and name,
			// one of them REMOTE, give 3 connections, 2 destinations, 1 remote connection and 1
			// remote destination.
			foreach (SafetyCommunicationItemInfo itemInfo in itemInfoList)
			{
				SafetyCommunicationTSNItemInfo itemInfoT = itemInfo as SafetyCommunicationTSNItemInfo;
				// The first row seen for each identity is the one kept, but only the resulting
				// count is used afterwards.
				if (!tempReceiveInfoList.Any(tempItem => (tempItem.m_dwIPAddress == itemInfo.m_dwIPAddress) && (tempItem.m_dwStationNo == itemInfo.m_dwStationNo) && (tempItem.m_szUnitName == itemInfo.m_szUnitName)))
				{
					tempReceiveInfoList.Add(itemInfo);
				}
				dwConnectionCount = dwConnectionCount + 1;
				if (EST_SAFETY_COMMUNICATION_TARGET_TSN.REMOTE == (EST_SAFETY_COMMUNICATION_TARGET_TSN)itemInfoT.m_wStationType)
				{
					if (!tempMasterInfoList.Any(tempItem => (tempItem.m_dwIPAddress == itemInfo.m_dwIPAddress) && (tempItem.m_dwStationNo == itemInfo.m_dwStationNo) && (tempItem.m_szUnitName == itemInfo.m_szUnitName)))
					{
						tempMasterInfoList.Add(itemInfo);
					}
					dwMasterConectionCount = dwMasterConectionCount + 1;
				}
			}

			dwSlaveUnitCount = (uint)tempReceiveInfoList.Count;
			dwMasterUnitCount = (uint)tempMasterInfoList.Count;

			// dwMode and dwTransmissionSpeed select one of four formulas: mode 0 uses the unicast
			// versions, mode 1 the multicast ones, with speed 0 choosing 1G and speed 1 choosing
			// 100M. Any other pair matches no branch, and the base values pass through unchanged
			// to the rounding below.
			if ((m_CCIEN.dwMode == 0) && (m_CCIEN.dwTransmissionSpeed == 0))
			{
				CalcIntervalCyclicTimeUnicast1G(dwConnectionCount, dwSlaveUnitCount, ref dbInterval, ref dbCyclicTime);
			}
			else if ((m_CCIEN.dwMode == 0) && (m_CCIEN.dwTransmissionSpeed == 1))
			{
				CalcIntervalCyclicTimeUnicast100M(dwConnectionCount, dwSlaveUnitCount, ref dbInterval, ref dbCyclicTime);
			}
			else if ((m_CCIEN.dwMode == 1) && (m_CCIEN.dwTransmissionSpeed == 0))
			{
				CalcIntervalCyclicTimeMulticast1G(dwConnectionCount, dwMasterConectionCount, dwSlaveUnitCount, dwMasterUnitCount, ref dbInterval, ref dbCyclicTime);
			}
			else if ((m_CCIEN.dwMode == 1) && (m_CCIEN.dwTransmissionSpeed == 1))
			{
				CalcIntervalCyclicTimeMulticast100M(dwMasterUnitCount, dwConnectionCount, dwSlaveUnitCount, dwMasterConectionCount, ref dbInterval, ref dbCyclicTime);
			}

			// Both results are rounded up to a whole number before display, so 170.09 shows as
			// 171.00; the two-decimal format therefore always shows .00.
			IntervalValue.Text = Math.Ceiling(dbInterval).ToString("0.00");
			CyclicTimeValue.Text = Math.Ceiling(dbCyclicTime).ToString("0.00");
		}

		/// <summary>
		/// リンク周期時間、サイクリック周期の計算（ユニキャスト/1G）
		/// </summary>
		/// <param name="dwConnectionCount">コネクション数</param>
		/// <param name="dwSlaveUnitCount">受信先局数</param>
		/// <param name="rdbInterval">リンク周期時間</param>
		/// <param name="rdbCyclicTime">サイクリック周期</param>
		private void CalcIntervalCyclicTimeUnicast1G(uint dwConnectionCount, uint dwSlaveUnitCount, ref double rdbInterval, ref double rdbCyclicTime)
		{
			// Adds frame and packet overhead for connections spread over destinations to the base
			// values. Worked case with 20 connections, 2 destinations and both base values 0,
			// traced in the lines below.
			double db_diff_cyc_ms = 0;
			double db_diff_frm_num = 0;
			double db_diff_conn_pkt_num = 0;
			uint db_diff_cyc_ms_up = 0;

			// With no destinations the packet count stays 0, which also keeps the division away
			// from zero; an empty grid then gives 0 frames and 0 packets.
			if (dwSlaveUnitCount != 0)
			{
				// Packets per destination are the connections per destination divided by 18.4,
				// rounded up. Example: 2 × ⌈20 / 36.8⌉ = 2 × 1 = 2.
				db_diff_conn_pkt_num = dwSlaveUnitCount * Math.Ceiling(dwConnectionCount / (18.4 * dwSlaveUnitCount));
			}
			// The frame count is the data bytes (80 per connection plus 16 per packet) over 1488,
			// rounded up, but never fewer than one per destination. Example: max(⌈1632 / 1488⌉, 2)
			// = max(2, 2) = 2.
			db_diff_frm_num = Math.Max(Math.Ceiling((dwConnectionCount * 80 + 16 * db_diff_conn_pkt_num) / 1488), dwSlaveUnitCount);

			// The per-connection term applies only to the interval and only when a connection
			// exists. An empty grid with zero base values therefore yields an interval of 125000 /
			// 1000 = 125 and a cyclic time of 0.
			if (dwConnectionCount != 0)
			{
				// Example: 20 × 7000 + 20000 = 160000.
				db_diff_cyc_ms_up = dwConnectionCount * 7000 + 20000;
			}
			// Example: (30 × 2 + 16 × 2 + 80 × 20) × 4 + 1661 × 2 = 6768 + 3322 = 10090.
			db_diff_cyc_ms = (30 * db_diff_frm_num + 16 * db_diff_conn_pkt_num + 80 * dwConnectionCount) * 4 + (1661 * db_diff_frm_num);
			// The interval has a floor of 125000 before dividing by 1000 and is not rounded here,
			// while the cyclic time is rounded up. Example: max(0 + 10090 + 160000, 125000) / 1000
			// = 170.09, and ⌈10090 / 1000⌉ = 11.
			rdbInterval = Math.Max((rdbInterval + db_diff_cyc_ms + db_diff_cyc_ms_up), 125000) / 1000;
			rdbCyclicTime = Math.Ceiling((rdbCyclicTime + db_diff_cyc_ms) / 1000);
		}

		/// <summary>
		/// リンク周期時間、サイクリック周期の計算（ユニキャスト/100M）
		/// </summary>
		/// <param name="dwConnectionCount">コネクション数</param>
		/// <param name="dwSlaveUnitCount">受信先局数</param>
		/// <param name="rdbInterval">リンク周期時間</param>
		/// <param name="rdbCyclicTime">サイクリック周期</param>
		private void CalcIntervalCyclicTimeUnicast100M(uint dwConnectionCount, uint dwSlaveUnitCount, ref double rdbInterval, ref double rdbCyclicTime)
		{
			// The base interval minus the base cyclic time (dbSCTime) is carried as a separate
			// part. The new interval is rebuilt as the new cyclic time plus that part, grown by
			// the per-connection term and floored at 340000 before dividing by 1000.
			double db_diff_cyc_ms = 0;
			double db_diff_frm_num = 0;
			double db_diff_conn_pkt_num = 0;
			uint db_diff_cyc_ms_up = 0;

			double dbSCTime = rdbInterval - rdbCyclicTime;

			// With no destinations both the packet and the frame count stay 0, and no division by
			// dwSlaveUnitCount happens. Example with 20 connections and 2 destinations: 2 × ⌈20 /
			// 36.7⌉ = 2 packets.
			if (dwSlaveUnitCount != 0)
			{
				db_diff_conn_pkt_num = dwSlaveUnitCount * Math.Ceiling(dwConnectionCount / (18.35 * dwSlaveUnitCount));
			}

			if (dwSlaveUnitCount != 0)
			{
				// 80：１コネクションのデータ長（バイト）
				// 80：１ソフトウェアユニットのデータ長（バイト）
				// 20：ソフトウェアユニットあたりのパケットのオーバーヘッドバイトサイズ(Byte)
				// 1488：ギャップ期間を除くソフトウェアユニットあたりの1フレームでの伝送可能バイト数(Byte)
				db_diff_frm_num = dwSlaveUnitCount * Math.Ceiling((dwConnectionCount * 80 + db_diff_conn_pkt_num * 20) / (1488 * dwSlaveUnitCount));
			}

			if (dwConnectionCount == 0)
			{
				// With no connections the carried part is just the base difference, floored at
				// 340000 before dividing by 1000.
				db_diff_cyc_ms_up = 0;
			}
			else
			{
				// 7000:　状態管理伝送時間(無通過部分の信号伝播時間)[ns]
				// 20000: ギャップ期間[ns]
				db_diff_cyc_ms_up = dwConnectionCount * 7000 + 20000;
			}

			// 42: １フレームを送信する為の時間(上位)[us]
			// 20: ソフトウェアユニットあたりのパケットのオーバーヘッドバイトサイズ(Byte)
			// 80：１ソフトウェアユニットのデータ長（バイト）
			db_diff_cyc_ms = (42 * db_diff_frm_num + 20 * db_diff_conn_pkt_num + dwConnectionCount * 80) * 80;

			// Continuing the example, the increment is (42 × 2 + 20 × 2 + 1600) × 80 = 137920.
			// Rounding happens before the division here, so the cyclic time becomes 137.92 and is
			// not a whole number at this point.
			rdbCyclicTime = Math.Ceiling(rdbCyclicTime + db_diff_cyc_ms) / 1000;

			// Max(, 340000)で最小値を設定する
			//   340000: ギャップ期間に対しての最悪値
			//           (20000ns*(1488/(42+20+80))+20000)*1.44
			//           =339120μs
			double dbSCTimeUp = Math.Ceiling(Math.Max((dbSCTime + db_diff_cyc_ms_up), 340000) / 1000);

			// With base interval and cyclic time both 0, the carried part is ⌈max(0 + 160000,
			// 340000) / 1000⌉ = 340, so the interval is 137.92 + 340 = 477.92.
			// ChangeCCIETSNLinkIntervalAndCyclicTime then shows 138.00 and 478.00.
			rdbInterval = rdbCyclicTime + dbSCTimeUp;
		}

		/// <summary>
		/// リンク周期時間、サイクリック周期の計算（マルチキャスト/1G）
		/// </summary>
		/// <param name="dwConnectionCount">コネクション数</param>
		/// <param name="dwSlaveUnitCount">受信先局数</param>
		/// <param name="rdbInterval">リンク周期時間</param>
		/// <param name="rdbCyclicTime">サイクリック周期</param>
		/// <param name="dwRemoteUnitCount">遠隔局数</param>
		/// <param name="dwRemoteConnectionCount">遠隔コネクション数</param>
		private void CalcIntervalCyclicTimeMulticast1G(uint dwConnectionCount, uint dwRemoteConnectionCount, uint dwSlaveUnitCount, uint dwRemoteUnitCount, ref double rdbInterval, ref double rdbCyclicTime)
		{
			// Counts all connections as one flow without grouping by destination, then adds the
			// remote connections as a second flow grouped by remote destination. The frames and
			// packets of both flows are summed. Remote rows appear in both flows because the
			// caller counts every row in dwConnectionCount.
			double db_diff_cyc_ms = 0;
			double db_diff_frm_num = 0;
			double db_diff_conn_pkt_num = 0;
			double db_diff_frm_num_remote = 0;
			double db_diff_conn_pkt_remote_num = 0;
			uint db_diff_cyc_ms_up = 0;

			// Example with 20 connections: ⌈20 / 18.4⌉ = 2 packets and ⌈(1600 + 32) / 1488⌉ = 2
			// frames. Unlike the unicast case, this frame count has no lower bound from
			// destinations.
			db_diff_conn_pkt_num = Math.Ceiling(dwConnectionCount / 18.4);
			db_diff_frm_num = Math.Ceiling((dwConnectionCount * 80 + 16 * db_diff_conn_pkt_num) / 1488);

			// The conditional keeps the division away from zero remote destinations. Example with
			// 10 remote connections at 1 remote destination: 1 × ⌈10 / 18.4⌉ = 1 packet and
			// max(⌈816 / 1488⌉, 1) = 1 frame.
			db_diff_conn_pkt_remote_num = dwRemoteUnitCount == 0 ? 0 : dwRemoteUnitCount * Math.Ceiling(dwRemoteConnectionCount / (18.4 * dwRemoteUnitCount));
			db_diff_frm_num_remote = Math.Max(Math.Ceiling((dwRemoteConnectionCount * 80 + 16 * db_diff_conn_pkt_remote_num) / 1488), dwRemoteUnitCount);

			if (dwConnectionCount == 0)
			{
				db_diff_cyc_ms_up = 0;
			}
			else
			{
				// The per-connection term uses all connections, remote ones included, and feeds
				// only the interval.
				db_diff_cyc_ms_up = dwConnectionCount * 7000 + 20000;
			}
			// For the example: (30 × 3 + 16 × 3 + 2400) × 4 + 1661 × 3 = 10152 + 4983 = 15135.
			db_diff_cyc_ms = (30 * (db_diff_frm_num_remote + db_diff_frm_num) + 16 * (db_diff_conn_pkt_remote_num + db_diff_conn_pkt_num) + (dwRemoteConnectionCount * 80 + dwConnectionCount * 80)) * 4 + (1661 * (db_diff_frm_num_remote + db_diff_frm_num));
			// With base values 0: the interval is max(175135, 125000) / 1000 = 175.135, and the
			// cyclic time is ⌈15.135⌉ = 16.
			rdbInterval = Math.Max((rdbInterval + db_diff_cyc_ms + db_diff_cyc_ms_up), 125000) / 1000;
			rdbCyclicTime = Math.Ceiling((rdbCyclicTime + db_diff_cyc_ms) / 1000);
		}

		/// <summary>
		/// リンク周期時間、サイクリック周期の計算（マルチキャスト/100M）
		/// </summary>
		/// <param name="dwConnectionCount">コネクション数</param>
		/// <param name="dwSlaveUnitCount">受信先局数</param>
		/// <param name="rdbInterval">リンク周期時間</param>
		/// <param name="rdbCyclicTime">サイクリック周期</param>
		/// <param name="dwRemoteUnitCount">遠隔局数</param>
		/// <param name="dwRemoteConnectionCount">遠隔コネクション数</param>
		private void CalcIntervalCyclicTimeMulticast100M(uint dwRemoteUnitCount, uint dwConnectionCount, uint dwSlaveUnitCount, uint dwRemoteConnectionCount, ref double rdbInterval, ref double rdbCyclicTime)
		{
			// Uses the multicast counting of the 1G version within the 100M structure: a carried
			// part from the base difference, 42 per frame, a multiplier of 80, and a 340000 floor
			// on the carried part.
			double db_diff_cyc_ms = 0;
			double db_diff_frm_num = 0;
			double db_diff_conn_pkt_num = 0;
			double db_diff_frm_num_remote = 0;
			double db_diff_conn_pkt_remote_num = 0;
			uint db_diff_cyc_ms_up = 0;

			double dbSCTime = rdbInterval - rdbCyclicTime;

			db_diff_conn_pkt_num = Math.Ceiling(dwConnectionCount / 18.4);
			db_diff_frm_num = Math.Ceiling((dwConnectionCount * 80 + 16 * db_diff_conn_pkt_num) / 1488);

			// Zero remote destinations leave the remote packet count at 0, so the remote frame
			// count then comes from the remote connection bytes alone.
			if (dwRemoteUnitCount != 0)
			{
				db_diff_conn_pkt_remote_num = dwRemoteUnitCount * Math.Ceiling(dwRemoteConnectionCount / (18.4 * dwRemoteUnitCount));
			}
			db_diff_frm_num_remote = Math.Max(Math.Ceiling((dwRemoteConnectionCount * 80 + 16 * db_diff_conn_pkt_remote_num) / 1488), dwRemoteUnitCount);

			if (dwConnectionCount == 0)
			{
				db_diff_cyc_ms_up = 0;
			}
			else
			{
				db_diff_cyc_ms_up = dwConnectionCount * 7000 + 20000;
			}

			// For 20 connections and 10 remote connections at 1 remote destination: (42 × 3 + 16 ×
			// 3 + 2400) × 80 = 205920.
			db_diff_cyc_ms = (42 * (db_diff_frm_num_remote + db_diff_frm_num) + 16 * (db_diff_conn_pkt_remote_num + db_diff_conn_pkt_num) + (dwRemoteConnectionCount * 80 + dwConnectionCount * 80)) * 80;
			// Here the sum is divided before rounding, so the cyclic time is whole: ⌈205.92⌉ =
			// 206.
			rdbCyclicTime = Math.Ceiling((rdbCyclicTime + db_diff_cyc_ms) / 1000);

			//Max(, 340000)で最小値を設定する
			//340000: ギャップ期間に対しての最悪値→(20000*(1488/(42+80+20))+20000)*1.44=339120μs
			double dbSCTimeUp = Math.Ceiling(Math.Max((dbSCTime + db_diff_cyc_ms_up), 340000) / 1000);

			// With base values 0 the carried part is ⌈max(160000, 340000) / 1000⌉ = 340, giving an
			// interval of 206 + 340 = 546.
			rdbInterval = rdbCyclicTime + dbSCTimeUp;
		}

		/// <summary>
		/// 伝送情報リストを取得
		/// </summary>
		/// <param name="itemInfoList">伝送情報リスト</param>
		public override void GetData(ref List<SafetyCommunicationItemInfo> itemInfoList)
		{
			// Appends to the caller's list without clearing it. Rows without an item and items
			// whose communication target is 0 are left out. The cast requires every bound item to
			// be a TSN item.
			foreach (Row row in FlexGrid.Rows)
			{
				if (null != row.UserData)
				{
					SafetyCommunicationTSNItemInfo itemInfo = (SafetyCommunicationTSNItemInfo)row.UserData;

					if (0 != itemInfo.m_wCommunicationTarget)
					{
						itemInfoList.Add(itemInfo);
					}
				}
			}
		}

		/// <summary>
		/// 初期化を行います。デバイスレンジリストの降順でソートしている伝送情報リストを渡してください。
		/// </summary>
		/// <param name="itemInfoList">伝送情報リスト</param>
		protected override void Initialize(List<SafetyCommunicationItemInfo> itemInfoList)
		{
			// The base fills the grid first; column widths are then measured from that content.
			base.Initialize(itemInfoList);
			FlexGrid.AutoSizeCols();
			// After autosizing, columns 1, 7 and 4 are widened to at least 100, 90 and 120; wider
			// content keeps its width.
			if (100 > FlexGrid.Cols[1].Width)
			{
				FlexGrid.Cols[1].Width = 100;
			}
			if (90 > FlexGrid.Cols[7].Width)
			{
				FlexGrid.Cols[7].Width = 90;
			}
			if (120 > FlexGrid.Cols[4].Width)
			{
				FlexGrid.Cols[4].Width = 120;
			}
			// For station kind 1 the CPU number and public symbol columns are hidden, and
			// CreateCsvData also drops two header entries for this kind.
			if (1 == m_CCIEN.dwStationKind)
			{
				//CPU番号列(局種別=制御局の場合は入力なしなので表示しない)
				FlexGrid.Cols[8].Visible = false;
				//公開シンボル名列(局種別=制御局の場合は入力なしなので表示しない)
				FlexGrid.Cols[22].Visible = false;
			}

			// The period labels are made visible only for station kind 0, the only kind
			// ChangeCCIETSNLinkIntervalAndCyclicTime recalculates.
			if (0 == m_CCIEN.dwStationKind)
			{
				//リンク周期時間
				IntervalLabel.Visible = true;
				//サイクリック送信周期
				CyclicTimeLabel.Visible = true;
				IntervalValue.Visible = true;
				CyclicTimeValue.Visible = true;
				IntervalUnitLabel.Visible = true;
				CyclicTimeUnitLabel.Visible = true;
			}

			// The client width is set to the sum of all column widths, hidden columns included,
			// plus a margin of 32; the height is kept.
			int height = ClientSize.Height;
			int width = 0;
			foreach (Column column in FlexGrid.Cols)
			{
				width = width + column.Width;
			}
			width = width + 32;
			ClientSize = new System.Drawing.Size(width, height);

			// The window is narrowed to the width of the screen that holds it if it would
			// otherwise be wider.
			if (Screen.FromControl(this).Bounds.Width < this.Width)
			{
				this.Width = Screen.FromControl(this).Bounds.Width;
			}
		}

		/// <summary>
		/// ヘッダーの生成を行います。
		/// </summary>
		protected override void BuildFixedGridHeader()
		{
			// An empty context menu replaces the dialog's menu, so right-clicking the form shows
			// no items.
			ContextMenu = new ContextMenu();
			// With custom merging, only the ranges given below are merged. Each call spans rows
			// r1..r2 and columns c1..c2 of the three header rows; for example, (0, 2, 0, 5) puts
			// one top-row caption over columns 2 to 5.
			FlexGrid.AllowMerging = AllowMergingEnum.Custom;

			FlexGridMergeHeader(0, 0, 2, 0, TextAlignEnum.CenterCenter);    //「No.」
			FlexGridMergeHeader(0, 1, 2, 1, TextAlignEnum.CenterCenter);    //「通信先」
			FlexGridMergeHeader(0, 2, 0, 5, TextAlignEnum.CenterTop);       //「対応先」
			FlexGridMergeHeader(1, 2, 2, 2, TextAlignEnum.CenterCenter);     //「ネットワーク」
			FlexGridMergeHeader(1, 3, 2, 3, TextAlignEnum.CenterCenter);     //「局番」
			FlexGridMergeHeader(1, 4, 2, 4, TextAlignEnum.CenterCenter);     //「IPアドレス」
			FlexGridMergeHeader(1, 5, 2, 5, TextAlignEnum.CenterCenter);     //「局種別」
			FlexGridMergeHeader(0, 6, 0, 8, TextAlignEnum.CenterTop);       //「伝送先」
			FlexGridMergeHeader(1, 6, 2, 6, TextAlignEnum.CenterCenter);     //「局名」
			FlexGridMergeHeader(1, 7, 2, 7, TextAlignEnum.CenterCenter);     //「通信先」
			FlexGridMergeHeader(1, 8, 2, 8, TextAlignEnum.CenterCenter);     //「CPU番号」
			FlexGridMergeHeader(0, 9, 2, 9, TextAlignEnum.CenterCenter);     //「開局状態」
			FlexGridMergeHeader(0, 10, 2, 10, TextAlignEnum.CenterCenter);   //「安全伝送監視時間[ミリ秒]」
			FlexGridMergeHeader(0, 11, 2, 11, TextAlignEnum.CenterCenter);   //「安全更新監視時間[ミリ秒]」
			FlexGridMergeHeader(0, 12, 0, 21, TextAlignEnum.CenterTop);       //「->安全デバイス局」
			FlexGridMergeHeader(1, 12, 1, 16, TextAlignEnum.CenterTop);       //「受信」
			FlexGridMergeHeader(2, 14, 2, 14, TextAlignEnum.CenterTop);       //「入力元」
			FlexGridMergeHeader(2, 15, 2, 15, TextAlignEnum.CenterTop);       //「先頭I/O No.」
			FlexGridMergeHeader(2, 16, 2, 16, TextAlignEnum.CenterTop);       //「点数[点]」
			FlexGridMergeHeader(1, 17, 1, 21, TextAlignEnum.CenterTop);       //「送信」
			FlexGridMergeHeader(2, 18, 2, 18, TextAlignEnum.CenterTop);       //「送信先」
			FlexGridMergeHeader(2, 19, 2, 19, TextAlignEnum.CenterTop);       //「先頭I/O No.」
			FlexGridMergeHeader(2, 20, 2, 20, TextAlignEnum.CenterTop);       //「点数[点]」
			FlexGridMergeHeader(0, 22, 2, 22, TextAlignEnum.CenterCenter);    //「公開シンボル名」
			InitializeFlexGridFixedRowString();
		}

		/// <summary>
		/// 固定行の文字列を初期化します。
		/// </summary>
		protected override void InitializeFlexGridFixedRowString()
		{
			// Each text goes into the top-left cell of its merged range. Cells 13 and 17 of header
			// row 2 are captioned without a merge range of their own.
			FlexGrid[0, 0] = "No.";
			FlexGrid[0, 1] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_COMMUNICATION_TO);
			FlexGrid[0, 2] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_DETAIL);
			FlexGrid[1, 2] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_NETWORK);
			FlexGrid[1, 3] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_FORM_NUMBER);
			FlexGrid[1, 4] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_IP_ADDRESS);
			FlexGrid[1, 5] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_CC_STATION_TYPE);
			FlexGrid[0, 6] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_TRANS_DETAIL);
			FlexGrid[1, 6] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_STATION_NAME);
			FlexGrid[1, 7] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_COMMUNICATION_TARGET);
			FlexGrid[1, 8] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_CCIE_CC_CPU_NUM);
			FlexGrid[0, 9] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_CC_OPEN_STATUS);
			FlexGrid[0, 10] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_CC_SAFETY_COMMUNICATION_MON_TIME);
			FlexGrid[0, 11] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_CC_SAFETY_REFRESH_MON_TIME);
			FlexGrid[0, 12] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_CC_SDEVICE_ST);
			FlexGrid[1, 12] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_CC_RECEIVE);
			FlexGrid[1, 17] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_CC_SEND);
			FlexGrid[2, 13] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_CC_ACCESS_SOURCE);
			FlexGrid[2, 14] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_CC_START_DEV_NUMBER);
			FlexGrid[2, 15] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_CC_START_IO_NO);
			FlexGrid[2, 16] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_CC_POINT);
			FlexGrid[2, 17] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_CC_ACCESS_SOURCE);
			FlexGrid[2, 18] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_CC_START_DEV_NUMBER);
			FlexGrid[2, 19] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_CC_START_IO_NO);
			FlexGrid[2, 20] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_CC_POINT);
			FlexGrid[0, 22] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_CC_PUBLIC_SYMBOL);
		}

		/// <summary>
		/// FlexGridにセットアップしている固定行の値を表示しなおします。
		/// </summary>
		protected override void SetupFlexGrid()
		{
			// Both the form and the grid get empty context menus, and cell buttons appear only
			// while a cell is being edited.
			ContextMenu = new ContextMenu();
			FlexGrid.ContextMenu = new ContextMenu();
			FlexGrid.ShowButtons = ShowButtonsEnum.WhenEditing;
			BuildFixedGridHeader();

			// Creates dwRegistMaxCount data rows under the header rows. Each row gets its own item
			// in UserData, and DispRow is set to the grid index so later updates can address the
			// row from the item alone.
			for (int row = 0; row < m_wndInfo.dwRegistMaxCount; row++)
			{
				Row dispRow = FlexGrid.AddItem("");
				SafetyCommunicationTSNItemInfo itemInfo = new SafetyCommunicationTSNItemInfo(m_wndInfo, m_deviceRangeDictionary, m_CCIEN, m_CCIEF);
				itemInfo.DispRow = dispRow.Index;
				dispRow.UserData = itemInfo;
				// Columns 0 to 23 each get a new style chosen by the item's input type for that
				// column. All values are held as strings; combos get their choice list, numbers
				// are right-aligned, and IP address columns get an IPAddressControl editor.
				for (int col = 0; col <= 23; col++)
				{
					CellStyle cellStyle = FlexGrid.Styles.Add("");

					switch (itemInfo.GetInputType(col))
					{
						case SafetyCommunicationInputType.Combo:
							cellStyle.ComboList = itemInfo.GetComboSelection(col);
							cellStyle.DataType = typeof(System.String);
							cellStyle.TextAlign = TextAlignEnum.LeftTop;
							break;

						case SafetyCommunicationInputType.Number:
							cellStyle.DataType = typeof(System.String);
							cellStyle.TextAlign = TextAlignEnum.RightTop;
							break;

						case SafetyCommunicationInputType.String:
							cellStyle.DataType = typeof(System.String);
							cellStyle.TextAlign = TextAlignEnum.LeftTop;
							break;

						case SafetyCommunicationInputType.IPAddress:
							cellStyle.Editor = new IPAddressControl(IPAddress.TypeNomal, BaseNumber.Decimal);
							cellStyle.DataType = typeof(System.String);
							cellStyle.TextAlign = TextAlignEnum.CenterTop;
							break;

						// A column with no input type is made non-editable for the whole column,
						// not just this row, and gets its fixed text from SetupHeader.
						default:
							FlexGrid.Cols[col].AllowEditing = false;
							SetupHeader(row, itemInfo, col, cellStyle);
							break;
					}

					FlexGrid.SetCellStyle(dispRow.Index, col, cellStyle);
				}

				// A horizontal border in the fixed-row colour separates consecutive data rows.
				dispRow.StyleNew.Border.Direction = BorderDirEnum.Horizontal;
				dispRow.StyleNew.Border.Color = ColorDefine.Boder_Color_Fixed;
			}
		}

		/// <summary>
		/// FlexGridにヘッダ固定行の表示を行います。
		/// </summary>
		/// <param name="index">セットアップ列数</param>
		/// <param name="itemInfo">設定情報</param>
		/// <param name="iCol">列No.</param>
		/// <param name="cellStyle">セットアップする列</param>
		protected override void SetupHeader(int index, SafetyCommunicationItemInfo itemInfo, int iCol, CellStyle cellStyle)
		{
			// index is the zero-based data row, so the first row shows "1". Columns 12 and 21 get
			// the header string with an arrow after or before it, and every other non-input column
			// is blanked.
			switch (iCol)
			{
				case 0:
					cellStyle.DataType = typeof(System.String);
					cellStyle.TextAlign = TextAlignEnum.CenterTop;
					cellStyle.BackColor = ColorDefine.BackColor_Control;
					string sequenceNumber = (index + 1).ToString();
					FlexGrid[itemInfo.DispRow, iCol] = sequenceNumber;
					break;

				case 12:
					cellStyle.DataType = typeof(System.String);
					cellStyle.TextAlign = TextAlignEnum.CenterTop;
					FlexGrid[itemInfo.DispRow, iCol] = StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_CC_HEADER) + "->";
					break;

				case 21:
					cellStyle.DataType = typeof(System.String);
					cellStyle.TextAlign = TextAlignEnum.CenterTop;
					FlexGrid[itemInfo.DispRow, iCol] = "->" + StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_CC_HEADER);
					break;

				default:
					cellStyle.DataType = typeof(System.String);
					cellStyle.TextAlign = TextAlignEnum.CenterTop;
					FlexGrid[itemInfo.DispRow, iCol] = "";
					break;
			}
		}

		/// <summary>
		/// FlexGridに行の表示のアップデートを行います。
		/// </summary>
		/// <param name="itemInfo">設定情報</param>
		protected override void UpdateFlexGridRow(SafetyCommunicationItemInfo itemInfo)
		{
			// Refreshes every column of the row from its item: the shared columns first, then the
			// header arrow columns.
			UpdateCommunicationTarget(itemInfo);
			UpdateNetworkNo(itemInfo);
			UpdateStationNo(itemInfo);
			UpdateStaionType(itemInfo);
			UpdateUnitName(itemInfo);
			UpdateCommunicationDestination(itemInfo);
			UpdateOpenType(itemInfo);
			UpdateTransmissionIntervalMonitoringTime(itemInfo);
			UpdateSafetyRefreshMonitoringTime(itemInfo);
			UpdateReceiveUnitDevice(itemInfo);
			UpdateReceivePoint(itemInfo);
			UpdateReceiveUnitIONo(itemInfo);
			UpdateReceiveEndIONo(itemInfo);
			UpdateSendUnitDevice(itemInfo);
			UpdateSendPoint(itemInfo);
			UpdateSendUnitIONo(itemInfo);
			UpdateSendEndIONo(itemInfo);
			UpdateHeader(itemInfo);

			// Items of another type leave the IP address, CPU number and public symbol columns as
			// they were.
			SafetyCommunicationTSNItemInfo itemInfoT = itemInfo as SafetyCommunicationTSNItemInfo;
			if(null == itemInfoT)
			{
				return;
			}
			UpdateIPAddress(itemInfoT);
			UpdateCPUNo(itemInfoT);
			UpdateSafetyCode(itemInfoT);
		}

		/// <summary>
		/// FlexGridに通信先表示のアップデートを行います。
		/// </summary>
		/// <param name="itemInfo">設定情報</param>
		protected override void UpdateCommunicationTarget(SafetyCommunicationItemInfo itemInfo)
		{
			// Each Update* method follows this pattern: restyle the cell from the item's read-only
			// and error state, then ask the item for the column's display text and write it to the
			// item's DispRow.
			UpdateFlexGridCell(itemInfo, 1);
			string workType = "";
			itemInfo.GetCommunicationTarget(ref workType);
			FlexGrid[itemInfo.DispRow, 1] = workType;
		}

		/// <summary>
		/// FlexGridにネットワークNo.表示のアップデートを行います。
		/// </summary>
		/// <param name="itemInfo">設定情報</param>
		protected override void UpdateNetworkNo(SafetyCommunicationItemInfo itemInfo)
		{
			UpdateFlexGridCell(itemInfo, 2);
			string workType = "";
			itemInfo.GetNetworkNo(ref workType);
			FlexGrid[itemInfo.DispRow, 2] = workType;
		}

		/// <summary>
		/// FlexGridに局番s表示のアップデートを行います。
		/// </summary>
		/// <param name="itemInfo">設定情報</param>
		protected override void UpdateStationNo(SafetyCommunicationItemInfo itemInfo)
		{
			UpdateFlexGridCell(itemInfo, 3);
			string workType = "";
			itemInfo.GetStationNo(ref workType);
			FlexGrid[itemInfo.DispRow, 3] = workType;
		}

		/// <summary>
		/// FlexGridにIPアドレス表示のアップデートを行います。
		/// </summary>
		/// <param name="itemInfo">設定情報</param>
		private void UpdateIPAddress(SafetyCommunicationTSNItemInfo itemInfo)
		{
			// Column 4 is reached only through UpdateFlexGridRow's TSN branch, because this method
			// is private and needs the TSN item type.
			UpdateFlexGridCell(itemInfo, 4);
			string workType = "";
			itemInfo.GetIPAddress(ref workType);
			FlexGrid[itemInfo.DispRow, 4] = workType;
		}

		/// <summary>
		/// FlexGridに局種別表示のアップデートを行います。
		/// </summary>
		/// <param name="itemInfo">設定情報</param>
		protected override void UpdateStaionType(SafetyCommunicationItemInfo itemInfo)
		{
			UpdateFlexGridCell(itemInfo, 5);
			string workType = "";
			itemInfo.GetStationType(ref workType);
			FlexGrid[itemInfo.DispRow, 5] = workType;
		}

		/// <summary>
		/// FlexGridに局名表示のアップデートを行います。
		/// </summary>
		/// <param name="itemInfo">設定情報</param>
		protected override void UpdateUnitName(SafetyCommunicationItemInfo itemInfo)
		{
			UpdateFlexGridCell(itemInfo, 6);
			string workType = "";
			itemInfo.GetUnitName(ref workType);
			FlexGrid[itemInfo.DispRow, 6] = workType;
		}

		/// <summary>
		/// FlexGridに送信先表示のアップデートを行います。
		/// </summary>
		/// <param name="itemInfo">設定情報</param>
		protected override void UpdateCommunicationDestination(SafetyCommunicationItemInfo itemInfo)
		{
			UpdateFlexGridCell(itemInfo, 7);
			string workType = "";
			itemInfo.GetCommunicationDestination(ref workType);
			FlexGrid[itemInfo.DispRow, 7] = workType;
		}

		/// <summary>
		/// FlexGridにCPU番号表示のアップデートを行います。
		/// </summary>
		/// <param name="itemInfo">設定情報</param>
		private void UpdateCPUNo(SafetyCommunicationTSNItemInfo itemInfo)
		{
			// Column 8 is written even for station kind 1, where Initialize has hidden it.
			UpdateFlexGridCell(itemInfo, 8);
			string workType = "";
			itemInfo.GetCPUNo(ref workType);
			FlexGrid[itemInfo.DispRow, 8] = workType;
		}

		/// <summary>
		/// FlexGridに公開シンボル名表示のアップデートを行います。
		/// </summary>
		/// <param name="itemInfo">設定情報</param>
		private void UpdateSafetyCode(SafetyCommunicationTSNItemInfo itemInfo)
		{
			// Column 22 is likewise written even when hidden for station kind 1.
			UpdateFlexGridCell(itemInfo, 22);
			string workType = "";
			itemInfo.GetSafetyCode(ref workType);
			FlexGrid[itemInfo.DispRow, 22] = workType;
		}

		/// <summary>
		/// FlexGridに開局状態表示のアップデートを行います。
		/// </summary>
		/// <param name="itemInfo">設定情報</param>
		protected override void UpdateOpenType(SafetyCommunicationItemInfo itemInfo)
		{
			UpdateFlexGridCell(itemInfo, 9);
			string workType = "";
			itemInfo.GetOpenType(ref workType);
			FlexGrid[itemInfo.DispRow, 9] = workType;
		}

		/// <summary>
		/// FlexGridに安全伝送監視時間表示のアップデートを行います。
		/// </summary>
		/// <param name="itemInfo">設定情報</param>
		protected override void UpdateTransmissionIntervalMonitoringTime(SafetyCommunicationItemInfo itemInfo)
		{
			UpdateFlexGridCell(itemInfo, 10);
			string workType = "";
			itemInfo.GetTransmissionIntervalMonitoringTime(ref workType);
			FlexGrid[itemInfo.DispRow, 10] = workType;
		}

		/// <summary>
		/// FlexGridに安全更新監視時間表示のアップデートを行います。
		/// </summary>
		/// <param name="itemInfo">設定情報</param>
		protected override void UpdateSafetyRefreshMonitoringTime(SafetyCommunicationItemInfo itemInfo)
		{
			UpdateFlexGridCell(itemInfo, 11);
			string workType = "";
			itemInfo.GetSafetyRefreshMonitoringTime(ref workType);
			FlexGrid[itemInfo.DispRow, 11] = workType;
		}

		/// <summary>
		/// FlexGridに受信(入力元)のアップデートを行います。
		/// </summary>
		/// <param name="itemInfo">設定情報</param>
		protected override void UpdateReceiveUnitDevice(SafetyCommunicationItemInfo itemInfo)
		{
			// Receive and send data start at column 13 and column 17; the arrow columns 12 and 21
			// are handled by UpdateHeader.
			UpdateFlexGridCell(itemInfo, 13);
			string workType = "";
			itemInfo.GetReceiveUnitDevice(ref workType);
			FlexGrid[itemInfo.DispRow, 13] = workType;
		}

		/// <summary>
		/// FlexGridに受信(安全デバイス先頭)のアップデートを行います。
		/// </summary>
		/// <param name="itemInfo">設定情報</param>
		protected override void UpdateReceivePoint(SafetyCommunicationItemInfo itemInfo)
		{
			UpdateFlexGridCell(itemInfo, 14);
			string workType = "";
			itemInfo.GetReceivePoint(ref workType);
			FlexGrid[itemInfo.DispRow, 14] = workType;
		}

		/// <summary>
		/// FlexGridに受信(先頭I/O №)のアップデートを行います。
		/// </summary>
		/// <param name="itemInfo">設定情報</param>
		protected override void UpdateReceiveUnitIONo(SafetyCommunicationItemInfo itemInfo)
		{
			UpdateFlexGridCell(itemInfo, 15);
			string workType = "";
			itemInfo.GetReceiveUnitIONo(ref workType);
			FlexGrid[itemInfo.DispRow, 15] = workType;
		}

		/// <summary>
		/// FlexGridに受信(点数)のアップデートを行います。
		/// </summary>
		/// <param name="itemInfo">設定情報</param>
		protected override void UpdateReceiveEndIONo(SafetyCommunicationItemInfo itemInfo)
		{
			UpdateFlexGridCell(itemInfo, 16);
			string workType = "";
			itemInfo.GetReceiveEndIONo(ref workType);
			FlexGrid[itemInfo.DispRow, 16] = workType;
		}

		/// <summary>
		/// FlexGridに送信(送信先)のアップデートを行います。
		/// </summary>
		/// <param name="itemInfo">設定情報</param>
		protected override void UpdateSendUnitDevice(SafetyCommunicationItemInfo itemInfo)
		{
			UpdateFlexGridCell(itemInfo, 17);
			string workType = "";
			itemInfo.GetSendUnitDevice(ref workType);
			FlexGrid[itemInfo.DispRow, 17] = workType;
		}

		/// <summary>
		/// FlexGridに送信(安全デバイス先頭)のアップデートを行います。
		/// </summary>
		/// <param name="itemInfo">設定情報</param>
		protected override void UpdateSendPoint(SafetyCommunicationItemInfo itemInfo)
		{
			UpdateFlexGridCell(itemInfo, 18);
			string workType = "";
			itemInfo.GetSendPoint(ref workType);
			FlexGrid[itemInfo.DispRow, 18] = workType;
		}

		/// <summary>
		/// FlexGridに送信(先頭I/O №)のアップデートを行います。
		/// </summary>
		/// <param name="itemInfo">設定情報</param>
		protected override void UpdateSendUnitIONo(SafetyCommunicationItemInfo itemInfo)
		{
			UpdateFlexGridCell(itemInfo, 19);
			string workType = "";
			itemInfo.GetSendUnitIONo(ref workType);
			FlexGrid[itemInfo.DispRow, 19] = workType;
		}

		/// <summary>
		/// FlexGridに送信(点数)のアップデートを行います。
		/// </summary>
		/// <param name="itemInfo">設定情報</param>
		protected override void UpdateSendEndIONo(SafetyCommunicationItemInfo itemInfo)
		{
			UpdateFlexGridCell(itemInfo, 20);
			string workType = "";
			itemInfo.GetSendEndIONo(ref workType);
			FlexGrid[itemInfo.DispRow, 20] = workType;
		}

		/// <summary>
		/// FlexGridにヘッダのアップデートを行います。
		/// </summary>
		/// <param name="itemInfo">設定情報</param>
		protected override void UpdateHeader(SafetyCommunicationItemInfo itemInfo)
		{
			// Columns 12 and 21 hold the fixed arrow text from SetupHeader, so only their style is
			// refreshed, never their text.
			UpdateFlexGridCell(itemInfo, 12);
			UpdateFlexGridCell(itemInfo, 21);
		}

		/// <summary>
		/// FlexGridのセルスタイルを変更します。
		/// </summary>
		/// <param name="itemInfo">伝送情報</param>
		/// <param name="iCol">列</param>
		protected override void UpdateFlexGridCell(SafetyCommunicationItemInfo itemInfo, int iCol)
		{
			// The flag given to SetCellStyle encodes the cell state: 4 for read-only, 3 for a
			// column with a recorded error, and 0 otherwise. Read-only takes precedence over an
			// error on the same column.
			ushort executionFlag = 0;
			if (itemInfo.IsReadOnlyCol(iCol, m_inputPoint))
			{
				executionFlag = 4;
			}
			else if (itemInfo.ErrorInfos.ContainsKey(iCol))
			{
				executionFlag = 3;
			}
			else
			{
				executionFlag = 0;
			}

			// 読み取り専用のセルは伝送情報で設定されているセルスタイルを適用する
			if (1 == m_CCIEN.dwStationKind)
			{
				// For station kind 1, every row with a grid index above 3 is styled read-only
				// whatever its item says. FlexGrid_StartEdit and Paste_Click enforce the same row
				// limit.
				if (3 < itemInfo.DispRow)
				{
					executionFlag = 4;
				}
			}

			SetCellStyle(itemInfo.DispRow, iCol, executionFlag);
			// ChangeComboBoxCellStyle runs after SetCellStyle, so its changes apply on top of the
			// state style.
			ChangeComboBoxCellStyle(ref FlexGrid, itemInfo.DispRow, iCol);
		}

		/// <summary>
		/// FlexGrid安全プロトコルバージョンを設定します
		/// </summary>
		protected override void SetupSafetyProtocolVersionCol()
		{
			// Column 23 is both hidden and zero-width, so it adds nothing to the width sum
			// Initialize uses to size the form.
			FlexGrid.Cols[23].Visible = false;
			FlexGrid.Cols[23].Width = 0;
		}


		/// <summary>
		/// 整合性チェック処理を行います。
		/// </summary>
		/// <param name="bError">整合性NG(OK：false NG：true)</param>
		/// <returns>整合性チェック処理結果(OK：true NG：false)</returns>
		protected override bool CheckProcess(out bool bError)
		{
			// Without a checker no check runs, and the result is reported as passed with no error.
			if (null == m_checker)
			{
				bError = false;
				return true;
			}

			SafetyCommunicationItemInfo FirstErrData = null;

			//エラー解除
			ClearGridErr();

			//グリッド情報格納リスト作成
			List<SafetyCommunicationItemInfo> itemInfoList = new List<SafetyCommunicationItemInfo>();
			// Errors are cleared and the grid redrawn before checking, so marks from an earlier
			// check never survive a new one.
			GetData(ref itemInfoList);
			// An empty list counts as consistent, and the checker is not called.
			if (0 >= itemInfoList.Count)
			{
				bError = false;
				return true;
			}

			// Every item starts the check with an empty error map, which the checker fills with
			// column-keyed entries.
			foreach (SafetyCommunicationItemInfo itemInfo in itemInfoList)
			{
				((SafetyCommunicationTSNItemInfo)itemInfo).ErrorInfos.Clear();
			}

			//工程別整合性チェック
			if (false == m_checker.Check(ref itemInfoList, m_inputPoint, out bError))
			{
				// A false return from the checker aborts without redrawing; bError then holds
				// whatever the checker set.
				return false;
			}

			if (true == bError)
			{
				// Find returns the first item in list order with IsError set. UpdateError receives
				// it but scans the grid rows itself to choose the cell.
				FirstErrData = itemInfoList.Find(delegate(SafetyCommunicationItemInfo data) { return data.IsError; });
			}

			// The form is redrawn whether or not errors were found, so new error marks get their
			// cell styles before the message box appears.
			UpdateForm();
			if (true == bError)
			{
				UpdateError(FirstErrData);
			}
			// true only means the check ran to the end; bError carries the outcome.
			return true;
		}

		/// <summary>
		/// ダイアログ内のエラー情報をアップデートします。
		/// </summary>
		/// <param name="FirstErrData">初めのエラーデータ</param>
		protected override void UpdateError(SafetyCommunicationItemInfo FirstErrData)
		{
			// These start at cell (0, 0) with an empty message and keep those values when no bound
			// row is in error.
			int row = 0;
			int col = 0;
			string errMessage = string.Empty;

			// Rows are scanned top to bottom, and the first item with IsError decides both the
			// selected cell and the message.
			foreach (Row flexGridRow in FlexGrid.Rows)
			{
				SafetyCommunicationTSNItemInfo itemInfo = (SafetyCommunicationTSNItemInfo)flexGridRow.UserData;

				if (null != itemInfo && true == itemInfo.IsError)
				{
					// 読み取り専用でないセルのエラーを表示対象とする
					KeyValuePair<int, Tuple<int, string>> errArea = itemInfo.ErrorInfos.FirstOrDefault(val => !itemInfo.IsReadOnlyCol(val.Key, m_inputPoint));
					// FirstOrDefault on a dictionary yields a default pair whose Value is null
					// when no error sits on an editable column; that null triggers the fallback.
					if (null == errArea.Value)
					{
						// Only read-only cells hold errors: the first of them is shown.
						errArea = itemInfo.ErrorInfos.FirstOrDefault();
					}

					row = flexGridRow.Index;
					col = errArea.Key;
					// Item2 of the error tuple is the text shown to the user.
					errMessage = errArea.Value.Item2;
					break;
				}
			}

			// The cell is scrolled into view, selected and focused before the modal message, so it
			// stays visible while the user reads the text.
			FlexGrid.ShowCell(row, col);
			FlexGrid.Select(row, col);
			FlexGrid.Focus();
			MessageBox.Show(errMessage, StringResource.Instance.GetString(GXW3StringID._STID_TITLE_INFORMATION), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// チェックエラー処理用のフラグをクリアします。
		/// </summary>
		protected override void ClearGridErr()
		{
			// Clears the error map of every bound row, in use or not, then redraws so all error
			// styles disappear.
			foreach (Row row in FlexGrid.Rows)
			{
				if (null != row.UserData)
				{
					((SafetyCommunicationTSNItemInfo)row.UserData).ErrorInfos.Clear();
				}
			}
			UpdateForm();
		}

		/// <summary>
		/// 送信先項目設定ダイアログを表示します。
		/// </summary>
		/// <param name="row">作成する局の行番号</param>
		protected override void ShowSafetyCommunicationDialog(int row)
		{
			//ダイアログの作成
			SafetyCommunicationTSNSelectDialog dialog = null;

			// The try/finally disposes the selection dialog on every exit path, including the
			// early returns below.
			try
			{
				// CreateSafetyCommunicationDialog shows its own message when it refuses, so
				// nothing more is done here.
				if (!CreateSafetyCommunicationDialog(ref dialog))
				{
					return;
				}

				//モーダルダイアログ表示
				DialogResult result = dialog.ShowDialog();

				// The dialog's result selects the action. Cancel does nothing, Abort starts manual
				// input on the clicked row, and Yes imports by the IP address the dialog holds.
				// Any other result applies the selected stations.
				if (DialogResult.Cancel == result)
				{
					return;
				}

				if (DialogResult.Abort == result)
				{
					SetManualInputData(row);
					UpdateForm();
					return;
				}

				if (DialogResult.Yes == result)
				{
					SetImportSettingData(row, dialog.m_dwIPAddress);
					UpdateForm();
					return;
				}

				//選択項目データ取得
				List<SafetyCommunicationTSNSelectItemInfo> selectItemInfoList = new List<SafetyCommunicationTSNSelectItemInfo>();
				dialog.GetSelectItemInfo(ref selectItemInfoList);

				// An empty selection changes nothing, and the form is not redrawn.
				if (selectItemInfoList.Count == 0)
				{
					return;
				}

				// FlexGridより取得
				List<SafetyCommunicationItemInfo> itemInfoList = new List<SafetyCommunicationItemInfo>();
				GetData(ref itemInfoList);

				SafetyCommunicationTSNSelectItemInfo selectItemInfo;

				// For each selected station, rows already in use with the same IP address and
				// station number are overwritten first, one per connection, until
				// m_ConnectionCount rows carry it. Only the shortfall is created as new rows.
				foreach (SafetyCommunicationTSNSelectItemInfo workItemInfo in selectItemInfoList)
				{
					bool isUpdated = false;
					int setConnectionCount = 0;
					selectItemInfo = workItemInfo;

					foreach (SafetyCommunicationItemInfo itemInfo in itemInfoList)
					{
						SafetyCommunicationTSNSelectItemInfo workSelectItemInfo = selectItemInfo as SafetyCommunicationTSNSelectItemInfo;
						SafetyCommunicationTSNItemInfo workItemInfo2 = itemInfo as SafetyCommunicationTSNItemInfo;

						// A non-TSN entry on either side ends the whole operation at once:
						// stations already applied stay applied, and the form is not redrawn.
						if (null == workSelectItemInfo || null == workItemInfo2)
						{
							return;
						}

						// Example: a station with m_ConnectionCount 2 and one matching row updates
						// that row and leaves setConnectionCount at 1, so the loop below creates
						// one more row.
						if ((workSelectItemInfo.m_IPAdress.ToUInt32() == workItemInfo2.m_dwIPAddress)
							&& (workSelectItemInfo.m_StationNo == workItemInfo2.m_dwStationNo)
							&& (workSelectItemInfo.m_ConnectionCount >= setConnectionCount))
						{
							itemInfo.UpdateSelectedData(workSelectItemInfo);
							setConnectionCount = setConnectionCount + 1;
							if (workSelectItemInfo.m_ConnectionCount == setConnectionCount)
							{
								isUpdated = true;
								break;
							}
						}
					}

					if (true != isUpdated)
					{
						selectItemInfo = workItemInfo;
						// j starts at the number of rows already placed, so exactly
						// m_ConnectionCount minus setConnectionCount new rows are requested.
						for (int j = setConnectionCount; j < selectItemInfo.m_ConnectionCount; j++)
						{
							// 作成前に残りの枠がある代表局は作成
							if (!CreateSelectedData(row, selectItemInfo))
							{
								// When no free row is left, the message names the station number
								// and the form is redrawn to show what was applied. Stations after
								// this one are not processed.
								MessageBox.Show(string.Format(StringResource.Instance.GetString(GXW3StringID._STID_SAFE_COMM_TSN_MAX_RANGE), selectItemInfo.m_StationNo.ToString()), StringResource.Instance.GetString(GXW3StringID._STID_TITLE_INFORMATION), MessageBoxButtons.OK, MessageBoxIcon.Information);
								UpdateForm();

								return;
							}
						}
					}
				}

				// A single redraw covers every station applied in the loop.
				UpdateForm();
			}
			finally
			{
				//終了処理
				if (dialog != null)
				{
					dialog.Dispose();
					dialog = null;
				}
			}
		}

		/// <summary>
		/// 送信先項目設定ダイアログを楽に生成するバージョンです。
		/// </summary>
		/// <param name="dialog">送信先項目設定子ダイアログ</param>
		/// <returns>生成できたか</returns>
		private bool CreateSafetyCommunicationDialog(ref SafetyCommunicationTSNSelectDialog dialog)
		{
			// The selection dialog is refused when the composition list holds exactly one entry
			// and the station kind is not 1; the user is told why and false is returned.
			if ((1 == m_CCIEN.stNexusCompositionList.Count) &&
				(1 != m_CCIEN.dwStationKind))
			{
				//並に開局局を含めた場合には設定できないエラー
				MessageBox.Show(StringResource.Instance.GetString(GXW3StringID._STID_SAFE_COMM_DIALOG_PARALLEL_ERR), StringResource.Instance.GetString(GXW3StringID._STID_TITLE_INFORMATION), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}

			//CC-Linkネットワークパラメータ情報のリスト情報を基に項目選択リスト作製
			List<SafetyCommunicationTSNSelectItemInfo> itemInfoList = new List<SafetyCommunicationTSNSelectItemInfo>();
			// The candidate list is built first so the dialog's Initialize receives it together
			// with m_CCIEN.
			CreateSafetyCommunicationSelectItemInfoList(ref itemInfoList);

			//ダイアログの作成
			dialog = new SafetyCommunicationTSNSelectDialog();

			if (null == dialog)
			{
				return false;
			}

			//初期化
			if (!dialog.Initialize(itemInfoList, m_CCIEN))
			{
				// When the dialog's Initialize fails, the dialog is already assigned to the ref
				// parameter, so the caller's finally block disposes it.
				return false;
			}

			// The own station name passed to SetData is handed on to the dialog.
			dialog.UnitName = m_unitName;

			return true;
		}

		/// <summary>
		/// CC-LinkNexusパラメータ情報のリスト情報を基に項目選択ダイアログへ表示するリストを作製します。
		/// </summary>
		/// <param name="itemInfoList">送信先項目選択局情報リスト</param>
		private void CreateSafetyCommunicationSelectItemInfoList(ref List<SafetyCommunicationTSNSelectItemInfo> itemInfoList)
		{
			// A new list replaces whatever the caller passed in.
			itemInfoList = new List<SafetyCommunicationTSNSelectItemInfo>();

			foreach (ST_PARAM_NETCCOMPOSITION NetCList in m_CCIEN.stNexusCompositionList)
			{
				// Only entries for which IsTSNSafety is true are offered. MASTER station types
				// become MASTER targets with an empty unit name, SLAVE types become REMOTE targets
				// named by szFormName, and any other station type is skipped.
				if (NetCList.IsTSNSafety())
				{
					if ((uint)EST_SAFETY_COMMUNICATION_STATION_TYPE.MASTER == NetCList.dwStationType)
					{
						SafetyCommunicationTSNSelectItemInfo itemInfo = new SafetyCommunicationTSNSelectItemInfo();
						itemInfo.m_StationNo = NetCList.dwStNo;
						itemInfo.m_StationType = (ushort)EST_SAFETY_COMMUNICATION_TARGET_TSN.MASTER;
						itemInfo.m_OpenType = (ushort)EST_SAFETY_COMMUNICATION_OPEN_TYPE.NOT_OPEN_AT_STARTUP;
						itemInfo.m_wVendorCode = NetCList.wVendorCode;
						itemInfo.m_dwVendorUnitNameCode = NetCList.dwVendorUnitNameCode;
						itemInfo.m_wUnitTechnicalVersion = NetCList.wUnitTechnicalVersion;
						itemInfo.m_IPAdress = new Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress(IPAddress.TypeNomal, NetCList.dwIPAddress);
						// Every candidate starts with one connection and the not-open-at-startup
						// state. Vendor data, unit version, safety protocol version and data size
						// are copied from the composition entry.
						itemInfo.m_ConnectionCount = 1;
						itemInfo.m_UnitName = string.Empty;
						itemInfo.m_ucSafetyProtocolVersion = NetCList.ucSafetyProtocolVersion;
						itemInfo.m_wSDataSize = NetCList.wSDataSize;
						itemInfoList.Add(itemInfo);
					}
					else if ((uint)EST_SAFETY_COMMUNICATION_STATION_TYPE.SLAVE == NetCList.dwStationType)
					{
						SafetyCommunicationTSNSelectItemInfo itemInfo = new SafetyCommunicationTSNSelectItemInfo();
						itemInfo.m_StationNo = NetCList.dwStNo;
						itemInfo.m_StationType = (ushort)EST_SAFETY_COMMUNICATION_TARGET_TSN.REMOTE;
						itemInfo.m_OpenType = (ushort)EST_SAFETY_COMMUNICATION_OPEN_TYPE.NOT_OPEN_AT_STARTUP;
						itemInfo.m_wVendorCode = NetCList.wVendorCode;
						itemInfo.m_dwVendorUnitNameCode = NetCList.dwVendorUnitNameCode;
						itemInfo.m_wUnitTechnicalVersion = NetCList.wUnitTechnicalVersion;
						itemInfo.m_IPAdress = new Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress(IPAddress.TypeNomal, NetCList.dwIPAddress);
						itemInfo.m_ConnectionCount = 1;
						itemInfo.m_UnitName = NetCList.szFormName;
						itemInfo.m_ucSafetyProtocolVersion = NetCList.ucSafetyProtocolVersion;
						itemInfo.m_wSDataSize = NetCList.wSDataSize;
						itemInfoList.Add(itemInfo);
					}
				}
			}

			// The candidates are ordered with CompareStationNo before they reach the dialog.
			itemInfoList.Sort(new System.Comparison<SafetyCommunicationTSNSelectItemInfo>(CompareStationNo));
		}


		/// <summary>
		/// 指定した値で作成した選択データをセットし、セットしたか否かを返します。
		/// </summary>
		/// <param name="row">行</param>
		/// <param name="dwIPAddress">IPアドレス</param>
		/// <returns>作成に成功したか</returns>
		private bool SetImportSettingData(int row, UInt32 dwIPAddress)
		{
			// FlexGridより取得
			List<SafetyCommunicationItemInfo> itemInfoList = new List<SafetyCommunicationItemInfo>();
			// Rows already holding the IP address are searched first, so an import updates an
			// address already in use instead of adding it again.
			GetData(ref itemInfoList);

			foreach (SafetyCommunicationItemInfo itemInfo in itemInfoList)
			{
				SafetyCommunicationTSNItemInfo workItemInfo = itemInfo as SafetyCommunicationTSNItemInfo;

				// A non-TSN item stops the search with false.
				if (null == workItemInfo)
				{
					return false;
				}

				if (dwIPAddress == workItemInfo.m_dwIPAddress)
				{
					// 複数コネクション設定の考慮で、見つけた代表局を更新する
					workItemInfo.UpdateImportSettingData(dwIPAddress, m_CCIEN.dwNetworkNo);
					return true;
				}
			}

			// Otherwise the clicked row is used, but only when it is unused (communication target
			// 0); a row in use gives false, and nothing changes.
			SafetyCommunicationTSNItemInfo selectedItemInfo = (SafetyCommunicationTSNItemInfo)FlexGrid.Rows[row].UserData;
			if (null == selectedItemInfo)
			{
				return false;
			}

			if (0 == selectedItemInfo.m_wCommunicationTarget)
			{
				//ネットワークの場合
				selectedItemInfo.CreateImportSettingData(dwIPAddress, m_CCIEN.dwNetworkNo);
				return true;
			}
			else
			{
				//ネットワークではない場合 何らかの不整合
				return false;
			}
		}

		/// <summary>
		/// 指定した行で作成した選択データをセットし、セットしたか否かを返します。
		/// </summary>
		/// <param name="row">行</param>
		/// <returns>作成に成功したか</returns>
		private bool SetManualInputData(int row)
		{
			// Manual input starts only on an unused row; a row without an item, or one already in
			// use, gives false.
			SafetyCommunicationTSNItemInfo itemInfo = (SafetyCommunicationTSNItemInfo)FlexGrid.Rows[row].UserData;

			if (null == itemInfo)
			{
				return false;
			}

			if (0 == itemInfo.m_wCommunicationTarget)
			{
				//ネットワークの場合
				itemInfo.CreateManualInputData(m_CCIEN.dwNetworkNo);
				return true;
			}
			else
			{
				//ネットワークではない場合 何らかの不整合
				return false;
			}
		}

		/// <summary>
		/// セルの編集開始時に呼ばれるイベントです。
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータ</param>
		protected override void FlexGrid_StartEdit(object sender, RowColEventArgs e)
		{
			// Cells that IsValidityCell rejects return without cancelling, leaving the edit to the
			// grid's own handling.
			if (!IsValidityCell(e.Row, e.Col))
			{
				return;
			}

			// 読み取り専用のセルは編集させない
			SafetyCommunicationItemInfo workItemInfo = (SafetyCommunicationItemInfo)FlexGrid.Rows[e.Row].UserData;
			// Read-only columns of the row's item cannot be edited; the same
			// m_inputPoint-dependent test drives the read-only cell styling.
			if (workItemInfo.IsReadOnlyCol(e.Col, m_inputPoint))
			{
				e.Cancel = true;
				return;
			}

			// For station kind 1, only rows up to grid index 3 may be edited, matching the
			// read-only styling in UpdateFlexGridCell.
			if (1 == m_CCIEN.dwStationKind)
			{
				if (3 < e.Row)
				{
					e.Cancel = true;
					return;
				}
			}

			// The active editor's context menu is replaced with an empty one, and Enter moves to
			// the next cell across instead of down.
			if (null != FlexGrid.Editor)
			{
				FlexGrid.Editor.ContextMenu = new ContextMenu();
			}
			FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
		}

		/// <summary>
		/// 編集したデータを伝送情報に反映します。
		/// </summary>
		/// <param name="row">行</param>
		/// <param name="col">列</param>
		/// <param name="edittingData">編集データ</param>
		/// <returns>処理結果</returns>
		protected override bool EdittingDataUpdate(int row, int col, string edittingData)
		{
			// A row without an item gets a fresh one, built the same way SetupFlexGrid builds
			// them, before the edit is stored.
			SafetyCommunicationTSNItemInfo itemInfo = (SafetyCommunicationTSNItemInfo)FlexGrid.Rows[row].UserData;

			if (null == itemInfo)
			{
				itemInfo = new SafetyCommunicationTSNItemInfo(m_wndInfo, m_deviceRangeDictionary, m_CCIEN, m_CCIEF);
				itemInfo.DispRow = row;
				FlexGrid.Rows[row].UserData = itemInfo;
			}

			switch (col)
			{
				case 1: // 通信先
					// Changing the communication target opens the station selection dialog only
					// when SetCommunicationTarget returns true.
					if (itemInfo.SetCommunicationTarget(edittingData, m_CCIEN.dwNetworkNo))
					{
						ShowSafetyCommunicationDialog(itemInfo.DispRow);
					}
					break;

				// Columns not listed, such as 0, 3, 5, 12 and 21, are ignored, but the
				// recalculation below still runs.
				case 2: // ネットワークNo.
					itemInfo.SetNetworksNo(edittingData);
					break;

				case 4: // IPアドレス
					itemInfo.SetIPAddress(edittingData);
					break;

				case 6: // 局名
					itemInfo.SetUnitName(edittingData);
					break;

				case 7: // 通信先
					itemInfo.SetCommunicationDestination(edittingData);
					break;

				case 8: // CPU番号
					itemInfo.SetCPUNo(edittingData);
					break;

				case 9: // 開局状態
					itemInfo.SetOpenType(edittingData);
					break;

				case 10: // 安全伝送監視時間
					itemInfo.SetTransmissionIntervalMonitoringTime(edittingData);
					break;

				case 11: // 安全更新監視時間
					itemInfo.SetSafetyRefreshMonitoringTime(edittingData);
					break;

				case 13: // 受信(入力元)
					itemInfo.SetReceiveUnitDevice(edittingData);
					break;

				case 14: // 受信(安全デバイス先頭)
					// The receive and send range setters also take m_inputPoint, the same value
					// used for the read-only column test.
					itemInfo.SetReceivePoint(edittingData, m_inputPoint);
					break;

				case 15: // 受信(先頭I/O №)
					itemInfo.SetReceiveUnitIONo(edittingData, m_inputPoint);
					break;

				case 16: // 受信(点数)
					itemInfo.SetReceiveEndIONo(edittingData, m_inputPoint);
					break;

				case 17: // 送信(送信先)
					itemInfo.SetSendUnitDevice(edittingData);
					break;

				case 18: // 送信(安全デバイス先頭)
					itemInfo.SetSendPoint(edittingData, m_inputPoint);
					break;

				case 19: // 送信(先頭I/O №)
					itemInfo.SetSendUnitIONo(edittingData, m_inputPoint);
					break;

				case 20: // 送信(点数)
					itemInfo.SetSendEndIONo(edittingData, m_inputPoint);
					break;

				case 22: // 公開シンボル名
					itemInfo.SetSafetyCode(edittingData);
					break;

				default:
					break;
			}

			// Every edit, including each pasted cell, recomputes the link period and cyclic time
			// from all rows in use, and true is always returned.
			ChangeCCIETSNLinkIntervalAndCyclicTime();
			return true;
		}

		/// <summary>
		/// 送信先項目選択ダイアログへの出力データを新規作成します。
		/// </summary>
		/// <param name="row">選択した行の番号</param>
		/// <param name="itemInfo">送信先項目選択局情報</param>
		/// <returns>データを新規作成できた場合trueを返す</returns>
		protected override bool CreateSelectedData(int row, SafetyCommunicationSelectItemInfo itemInfo)
		{
			// Free rows are sought from the clicked row up to dwRegistMaxCount + 3, then from the
			// top up to the clicked row. Example: clicked row 5 with dwRegistMaxCount 16 tries
			// rows 5 to 18, then 0 to 4, and the first row SetSelectedData accepts takes the
			// station.
			SafetyCommunicationTSNSelectItemInfo workItemInfo = itemInfo as SafetyCommunicationTSNSelectItemInfo;

			for (int selectRow = row; selectRow < m_wndInfo.dwRegistMaxCount + 3; selectRow++)
			{
				if (SetSelectedData(workItemInfo, selectRow))
				{
					return true;
				}
			}

			//選択行から作成できない場合は、他の格納できる場所を探す
			for (int notInitialSetting = 0; notInitialSetting < row; notInitialSetting++)
			{
				if (SetSelectedData(workItemInfo, notInitialSetting))
				{
					return true;
				}
			}

			// false means no row accepted the station; ShowSafetyCommunicationDialog then shows
			// the range message.
			return false;
		}

		/// <summary>
		/// 指定した行で作成した選択データをセットし、セットしたか否かを返します。
		/// </summary>
		/// <param name="selectselectItemInfo">選択項目選択局情報</param>
		/// <param name="row">行</param>
		/// <returns>行</returns>
		private bool SetSelectedData(SafetyCommunicationTSNSelectItemInfo selectselectItemInfo, int row)
		{
			// Rows without an item are passed over, and rows in use (non-zero target) are never
			// overwritten; only an unused row receives the station.
			SafetyCommunicationTSNItemInfo itemInfo = (SafetyCommunicationTSNItemInfo)FlexGrid.Rows[row].UserData;

			if (null == itemInfo)
			{
				return false;
			}

			if (0 == itemInfo.m_wCommunicationTarget)
			{
				//ネットワークの場合
				itemInfo.CreateSelectedData(selectselectItemInfo, m_CCIEN.dwNetworkNo);
				return true;
			}
			else
			{
				//ネットワークではない場合 何らかの不整合で置き換えできないので探索
				return false;
			}
		}

		/// <summary>
		/// セルに文字を入力中に呼ばれるイベントです。
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータ</param>
		protected override void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
		{
			// Filters keystrokes per column; a key that reaches the end is swallowed by setting
			// Handled. In these columns the control characters 0x07 and 0x08, carriage return and
			// digits pass. Columns 10 and 11 also accept a period, so "2.5" can be typed there but
			// not in column 8.
			switch (e.Col)
			{
				case 4: // IPアドレス
				case 8: // CPU番号
				case 10: // 安全伝送監視時間
				case 11: // 安全更新監視時間
				case 14: // 安全デバイス（点数）
				case 18: // 安全デバイス（送信先）
					if ((0x07 == e.KeyChar) || (0x08 == e.KeyChar) || ('\r' == e.KeyChar))
					{
						return;
					}

					// 設定できる文字は半角数値
					if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
					{
						return;
					}
					else
					{
						// 安全伝送監視時間、安全更新監視時間は小数点も入力可
						if (10 == e.Col || 11 == e.Col)
						{
							if ('.' == e.KeyChar)
							{
								return;
							}
						}
					}
					break;

				case 15: // 先頭I/O №
				case 16: // 点数[点]
				case 19: // 先頭I/O №
				case 20: // 点数[点]
				case 22: // 公開シンボル名
					SafetyCommunicationItemInfo workItemInfo = (SafetyCommunicationItemInfo)FlexGrid.Rows[e.Row].UserData;
					// For a column whose item reports radix "X", hexadecimal digits in either case
					// pass, so "1F" is accepted and "G" is not. Any other radix accepts decimal
					// digits only.
					if ("X" == workItemInfo.GetRadix(e.Col))
					{
						if ((0x07 == e.KeyChar) || (0x08 == e.KeyChar) || ('\r' == e.KeyChar))
						{
							return;
						}
						else
						{
							// 設定できる文字は半角英数のみ
							if (((e.KeyChar >= '0') && (e.KeyChar <= '9'))
								|| ((e.KeyChar >= 'a') && (e.KeyChar <= 'f'))
								|| ((e.KeyChar >= 'A') && (e.KeyChar <= 'F')))
							{
								return;
							}
						}
					}
					else
					{
						if ((0x07 == e.KeyChar) || (0x08 == e.KeyChar) || ('\r' == e.KeyChar))
						{
							return;
						}
						else
						{
							// 設定できる文字は半角数値のみ
							if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
							{
								return;
							}
						}
					}

					break;

				// Any other column has every keystroke swallowed by this handler.
				default:
					break;
			}

			//入力はさせない
			e.Handled = true;
		}

		/// <summary>
		/// OK→適用ボタン押下時の処理です。
		/// 整合性チェックを行い伝送情報リストを格納します。
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント引数</param>
		protected override void OK_Click(object sender, EventArgs e)
		{
			// While an editor is open, the click only moves the selection one column right to end
			// the edit, refocuses the grid and keeps the dialog open. A second click runs the base
			// handling.
			if (null != FlexGrid.Editor)
			{
				FlexGrid.Select(FlexGrid.Row, FlexGrid.Col + 1, true);
				FlexGrid.Focus();
				DialogResult = DialogResult.None;
				return;
			}
			base.OK_Click(sender, e);
		}

		/// <summary>
		/// キャンセルボタン押下時の処理です。
		/// </summary>
		protected void Cancel_Click(object sender, EventArgs e)
		{
			// While an editor is open, the selection is reapplied to the current cell and the
			// dialog is kept open with DialogResult None; otherwise this handler does nothing. It
			// is attached to the Cancel button in InitializeComponent.
			if (null != FlexGrid.Editor)
			{
				FlexGrid.Select(FlexGrid.Row, FlexGrid.Col, true);
				FlexGrid.Focus();
				DialogResult = DialogResult.None;
				return;
			}
		}

		/// <summary>
		/// 既定値ボタン押下時の処理です。
		/// </summary>
		protected override void Default_Click(object sender, EventArgs e)
		{
			// Proceeds only on an explicit Yes; the default button of the prompt is No.
			if (MessageBox.Show(StringResource.Instance.GetString(GXW3StringID._STID_CONFIRM_STARTDEFAULTSETTING_SAFE_COMM), StringResource.Instance.GetString(GXW3StringID._STID_TITLE_INFORMATION), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
			{
				return;
			}

			// Every bound row, used or not, is cleared and marked modified. The periods are then
			// recomputed from the emptied grid, and the form is redrawn.
			foreach (Row row in FlexGrid.Rows)
			{
				if (null != row.UserData)
				{
					SafetyCommunicationTSNItemInfo itemInfo = (SafetyCommunicationTSNItemInfo)row.UserData;
					itemInfo.Clear();
					itemInfo.Modified = true;
				}
			}
			ChangeCCIETSNLinkIntervalAndCyclicTime();
			UpdateForm();
		}

		/// <summary>
		/// 貼り付けボタン押下時の処理です。
		/// </summary>
		protected override void Paste_Click(object sender, EventArgs e)
		{
			string text = "";
			// Clipboard access can throw; any failure ends the paste without changes.
			try
			{
				if (!ClipBoard.ContainsText())
				{
					return;
				}
				text = ClipBoard.GetText();
			}
			catch
			{
				//貼り付けはせず終了する
				return;
			}

			//CR削除
			text = text.Replace("\n", string.Empty);

			// Only line feeds were removed above; carriage returns stay in the text given to
			// CalcPasteRange.
			List<PasteData> PasteList = new List<PasteData>();
			// Points are built as (column, row), so X holds the column index and Y the row index.
			System.Drawing.Point pStart = new System.Drawing.Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1);
			System.Drawing.Point pEnd = new System.Drawing.Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2);

			//貼り付けデータ作成
			CommonFunction.CalcPasteRange(text, pStart, pEnd, ref PasteList);

			//貼り付けが必要か判定してから貼り付け処理を行う
			foreach (PasteData paste in PasteList)
			{
				// A target cell is written only if CheckAllowPaste accepts it, its column is not
				// read-only for the row's item and, for station kind 1, its row index is at most
				// 3. These are the same limits as interactive editing.
				if (CheckAllowPaste(paste))
				{
					// 読み取り専用のセルは貼り付けしない
					SafetyCommunicationItemInfo workItemInfo = (SafetyCommunicationItemInfo)FlexGrid.Rows[(int)paste.Row].UserData;
					if (workItemInfo.IsReadOnlyCol((int)paste.Col, m_inputPoint))
					{
						continue;
					}

					if (1 == m_CCIEN.dwStationKind)
					{
						if (3 < paste.Row)
						{
							continue;
						}
					}

					// EdittingDataUpdate stores the text and recomputes the periods for each cell;
					// a pasted communication target can open the selection dialog just as a typed
					// one does.
					EdittingDataUpdate(paste.Row, paste.Col, paste.PasteString);
				}
			}

			// A single redraw follows all pasted cells.
			UpdateForm();
		}

		/// <summary>
		/// CSVデータを作成する
		/// </summary>
		/// <param name="CsvData">CSVデータ</param>
		protected override void CreateCsvData(ref List<List<string>> CsvData)
		{
			// The output is rebuilt from scratch: a project-name line, one header line, then one
			// line per bound row.
			CsvData.Clear();

			//1行目
			List<string> title = new List<string>();
			title.Add(string.Format(StringResource.Instance.GetString(GXW3StringID._STID_EXPIM_PROJECT_NAME), EntityAccessor.GetProjectName()));
			CsvData.Add(title);

			//2行目 見出し
			List<string> headerData = new List<string>();
			headerData.Add("No.");
			headerData.Add(StringResource.Instance.GetString((GXW3StringID)72036));
			headerData.Add(StringResource.Instance.GetString((GXW3StringID)72037));
			headerData.Add(StringResource.Instance.GetString((GXW3StringID)72038));
			headerData.Add(StringResource.Instance.GetString((GXW3StringID)72039));
			headerData.Add(StringResource.Instance.GetString((GXW3StringID)72040));
			headerData.Add(StringResource.Instance.GetString((GXW3StringID)72043));
			headerData.Add(StringResource.Instance.GetString((GXW3StringID)72044));
			// Two header entries are left out for station kind 1, the same kind for which
			// Initialize hides two columns.
			if (1 != m_CCIEN.dwStationKind)
			{
				headerData.Add(StringResource.Instance.GetString((GXW3StringID)72045));
			}
			headerData.Add(StringResource.Instance.GetString((GXW3StringID)72046));
			headerData.Add(StringResource.Instance.GetString((GXW3StringID)72047));
			headerData.Add(StringResource.Instance.GetString((GXW3StringID)72048));
			// Each of the two group captions is used once on its own and, with a colon, as a
			// prefix for four subheadings.
			string tempHeader = StringResource.Instance.GetString((GXW3StringID)72049);
			headerData.Add(tempHeader);
			headerData.Add(tempHeader + ":" + StringResource.Instance.GetString((GXW3StringID)72051));
			headerData.Add(tempHeader + ":" + StringResource.Instance.GetString((GXW3StringID)72052));
			headerData.Add(tempHeader + ":" + StringResource.Instance.GetString((GXW3StringID)72053));
			headerData.Add(tempHeader + ":" + StringResource.Instance.GetString((GXW3StringID)72054));
			tempHeader = StringResource.Instance.GetString((GXW3StringID)72050);
			headerData.Add(tempHeader + ":" + StringResource.Instance.GetString((GXW3StringID)72051));
			headerData.Add(tempHeader + ":" + StringResource.Instance.GetString((GXW3StringID)72052));
			headerData.Add(tempHeader + ":" + StringResource.Instance.GetString((GXW3StringID)72053));
			headerData.Add(tempHeader + ":" + StringResource.Instance.GetString((GXW3StringID)72054));
			headerData.Add(tempHeader);
			if (1 != m_CCIEN.dwStationKind)
			{
				headerData.Add(StringResource.Instance.GetString((GXW3StringID)72055));
			}

			//改行が含まれていたらとる
			List<string> listWork = new List<string>(headerData);
			headerData.Clear();
			foreach (string item in listWork)
			{
				string itemWork = item.Replace("\r", "");
				itemWork = itemWork.Replace("\n", "");
				headerData.Add(itemWork);
			}
			CsvData.Add(headerData);

			// Unlike GetData, every row with a TSN item is exported whether or not it is in use;
			// each item supplies its own fields through GetFieldTextData.
			foreach (Row row in FlexGrid.Rows)
			{
				if (null != row.UserData)
				{
					SafetyCommunicationTSNItemInfo itemInfoT = row.UserData as SafetyCommunicationTSNItemInfo;
					if (null != itemInfoT)
					{
						List<string> oneLineItem = new List<string>();
						itemInfoT.GetFieldTextData(ref oneLineItem);
						CsvData.Add(oneLineItem);
					}
				}
			}
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only when disposing is true; the base dialog then releases
			// its own resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// コンポーネントを初期化します。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Cancel.Click += new EventHandler(Cancel_Click);
		}
	}
}
