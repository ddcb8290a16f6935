using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
	/// <summary>
	/// ユニット情報一覧リスト詳細データ
	/// </summary>
	struct UnitInfoListData
	{
		/// <summary>
		/// ユニットあり搭載・なしかどうか
		/// </summary>
		public bool bUnitEquip;

		/// <summary>
		/// ユニットの種類
		/// </summary>
		public UnitInfoListDlg.UnitType eUnitType;

		/// <summary>
		/// マルチCPUかどうか
		/// </summary>
		public bool bMultiCPU;

		/// <summary>
		/// Base番号
		/// </summary>
		public int iBaseNo;

		/// <summary>
		/// Slot番号
		/// </summary>
		public int iSlotNo;

		/// <summary>
		/// ユニット種別
		/// </summary>
		public string szUnitKind;

		/// <summary>
		/// ユニットシリーズ
		/// </summary>
		public string szUnitSeries;

		/// <summary>
		/// ユニット名称
		/// </summary>
		public string szUnitName;

		/// <summary>
		/// 形名
		/// </summary>
		public string szPoint;

		/// <summary>
		/// 先頭I/O番号
		/// </summary>
		public int iIONo;

		/// <summary>
		/// 管理CPU
		/// </summary>
		public int iManagemetCPU;

		/// <summary>
		/// 管理CPU文字列表現
		/// </summary>
		public string szManagemetCPU;

		/// <summary>
		/// エラーステータス
		/// </summary>
		public string szErrorStatus;
		
		/// <summary>
		/// ネットワーク番号
		/// </summary>
		public string szNetStatNo;

		/// <summary>
		/// ネットワーク番号2
		/// </summary>
		public string szNetStatNo2;

		/// <summary>
		/// ネットワーク番号3
		/// </summary>
		public string szNetStatNo3;

		/// <summary>
		/// IPアドレス
		/// </summary>
		public string szIPAddress;

		/// <summary>
		/// IPアドレスIPv6
		/// </summary>
		public string szIPAddress_v6;

		/// <summary>
		/// IPアドレス2
		/// </summary>
		public string szIPAddress2;

		/// <summary>
		/// IPアドレス2(IPv6)
		/// </summary>
		public string szIPAddress2_v6;

		/// <summary>
		/// IPアドレス3
		/// </summary>
		public string szIPAddress3;

		/// <summary>
		/// 同期ユニット
		/// </summary>
		public string szSyncUnit;

		/// <summary>
		/// ファームウェアバージョン
		/// </summary>
		public string szFirmwareVersion;

		/// <summary>
		/// 製造情報(伝送バイト)
		/// </summary>
		public string szManufactureInfo;

		/// <summary>
		/// 初期化
		/// </summary>
		public void Initialize( int wiBaseNo, int wiSlotNo )
		{
			// Resets every field, so no text from an earlier unit survives; only the base and slot
			// numbers come from the caller.
			this.bUnitEquip = false;
			// Every row starts as a plain unit with no unit mounted, and bUnitEquip stays false
			// until a caller sets it.
			this.eUnitType = UnitInfoListDlg.UnitType.UnitTypeUnit;
			this.bMultiCPU = false;
			this.iBaseNo = wiBaseNo ;
			this.iSlotNo = wiSlotNo ;

			// "-" is the placeholder for every text column, so an empty slot shows a dash rather
			// than a blank cell.
			this.szUnitKind = "-";
			this.szUnitSeries = "-";
			// The unit name is the only text field filled from the localized string table, not
			// with "-", so an empty slot shows that message in the name column.
			this.szUnitName = SystemMonitorMessage.Instance.GetString( GXW3StringID.STRID_MSG_MNTMSG_0011 );
			this.szPoint = "-";

			// Numeric fields are set to 0, and szManagemetCPU to "-", so a consumer must check
			// bUnitEquip before trusting a 0 I/O number or CPU.
			this.iIONo = 0;
			this.iManagemetCPU = 0;
			this.szManagemetCPU = "-";
			this.szErrorStatus = "-";

			this.szNetStatNo = "-";
			this.szNetStatNo2 = "-";
			this.szNetStatNo3 = "-";
			
			this.szIPAddress = "-";
			this.szIPAddress_v6 = "-";

			this.szIPAddress2 = "-";
			this.szIPAddress2_v6 = "-";
			this.szIPAddress3 = "-";

			this.szSyncUnit = "-";
			this.szFirmwareVersion = "-";
			this.szManufactureInfo = "-";
		}
	}
}
