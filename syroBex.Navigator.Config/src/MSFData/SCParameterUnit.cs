using System;
using System.Collections.Generic;

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>
	/// ユニット情報のパラメータ情報v3<br/>
	/// SParameterInfoV3のEPARAMETERUNITの場合
	/// </summary>
	[Serializable]
    public class SCParameterUnit : SCParameterInfo
    {
        /// <summary>
		/// 未予約
		/// </summary>
		public const uint PNV_WAITUNITTYPE_VOID = 0xFFFFFFFF;
		/// <summary>
		/// 0xFFFF is the value that means the start I/O is unset.
		/// </summary>
		public const UInt16 PNV_IOPOINT_DEFAULT_VOID_STARTIO = 0xFFFF;
		/// <summary>
		/// 管理CPUの設定なし
		/// 対象:SParameterUnit.ManagementCPUNo
		/// </summary>
		public const uint PNV_MANAGEMENTCPU_NO_VOID = 0xFFFFFFFF;
		/// <summary>
		/// STステーション番号設定ビット
		/// </summary>
		public const uint PARAM_STSTATIONNUMBER_CCIE_F_PARAMETER = 0x00000001;
		/// <summary>
		/// STステーション番号設定ビット
		/// </summary>
		public const uint PARAM_STSTATIONNUMBER_CCIE_F_PROGRAM = 0x00000002;
		/// <summary>
		/// 予備局IPアドレス設定フラグ メッセージ取得有り
		/// 対象:SParameterUnit.uiUnitSetStationNumber
		/// </summary>
		public const uint PARAM_RH_STATIONNUMBER_NO_SET = 0x50;
		/// <summary>
		/// 予備局IPアドレス設定フラグ メッセージ取得無し
		/// 対象:SParameterUnit.uiUnitSetStationNumber
		/// </summary>
		public const uint PARAM_RH_STATIONNUMBER_ALREADY_SET = 0x51;

        /// <summary>
		/// ユニット種別
		/// 対象:SParameterUnit.UnitType
		/// </summary>
		private ParameterUnitType m_eUnitType;
		/// <summary>
		/// STステーション番号
		/// 対象:SParameterUnit.StartIO
		/// </summary>
		private UInt16 m_wStartIO;
		/// <summary>
		/// 占有点数
		/// 対象:SParameterUnit.IOPoint
		/// </summary>
		private int m_lIOPoint;
		/// <summary>
		/// 空きスロット側入出力点数
		/// 対象:SParameterUnit.IOPointEmptySlotSide
		/// </summary>
		private int m_lIOPointEmptySlotSide;
		/// <summary>
		/// 管理CPUのオブジェクトID
		/// 対象:SParameterUnit.ManagementCPUNo
		/// </summary>
		private uint m_ulManagementCPUNo;
		/// <summary>
		/// 管理CPUへ通知する空きスロット側入出力点数
		/// 対象:SParameterUnit.EmptySlotIOPoint
		/// </summary>
		private int m_lEmptySlotIOPoint;
		/// <summary>
		/// ネットワーク
		/// 対象:SParameterUnit.UnitNWType
		/// </summary>
		private int m_eUnitNWType;
		/// <summary>
		/// グループ番号
		/// 対象:SParameterUnit.GroupNo
		/// </summary>
		private uint m_uiGroupNo;
		/// <summary>
		/// ネットワーク番号
		/// 対象:SParameterUnit.StationNo
		/// </summary>
		private uint m_uiStationNo;
		/// <summary>
		/// 本局IPアドレス
		/// 対象:SParameterUnit.byIPAddressArray
		/// </summary>
		private List<byte> m_byIPAddressArray;
		/// <summary>
		/// ファシリティ予約ユニット種別
		/// 対象:SParameterUnit.WaitUnitType
		/// </summary>
		private int m_eWaitUnitType;
		/// <summary>
		/// システム構成上、予約ユニットの予約オンライン動作状態数値
		/// 対象:SParameterUnit.Reserve
		/// </summary>
		private bool m_bReserve;
		/// <summary>
		/// システム構成上、予約ユニットの予約を反映する／しないの状態
		/// 対象:SParameterUnit.ReservationSetting
		/// </summary>
		private bool m_bReservationSetting;
		/// <summary>
		/// 各設定値
		/// 対象:SParameterUnit.uiModeSettings
		/// </summary>
		private uint m_uiModeSettings;
		/// <summary>
		/// ユニット設定値
		/// 対象:SParameterUnit.uiUnitSetStationNumber
		/// </summary>
		private uint m_uiUnitSetStationNumber;
		/// <summary>
		/// 占有点数
		/// 対象:SParameterUnit.uiOccupiedStation
		/// </summary>
		private uint m_uiOccupiedStation;
		/// <summary>
		/// エクステンドサイクル
		/// 対象:SParameterUnit.uiExtentCycle
		/// </summary>
		private uint m_uiExtentCycle;
		/// <summary>
		/// CC-Link機器局の種別
		/// 対象:SParameterUnit.eCCLinkType
		/// </summary>
		private ECCLinkType m_eCCLinkType;
		/// <summary>
		/// システム構成上、予約ユニットの予約を反映する／しないの状態
		/// 対象:SParameterUnit.eSelectParameter
		/// </summary>
		private ESelectParameter m_eSelectParameter;
		/// <summary>
		/// 関連オブジェクトID
		/// 対象:SParameterUnit.ulRelatioinObjectID
		/// </summary>
		private uint m_ulRelatioinObjectID;
		/// <summary>
		/// 関連ユニット品識別記号
		/// 対象:SParameterUnit.stRelationUnitConfigID
		/// </summary>
		private ObjectID m_stRelationUnitConfigID;
		/// <summary>
		/// インプット点数
		/// 対象:SParameterUnit.dwInputPoint
		/// </summary>
		private uint m_dwInputPoint;
		/// <summary>
		/// アウトプット点数
		/// 対象:SParameterUnit.dwOutputPoint
		/// </summary>
		private uint m_dwOutputPoint;
		/// <summary>
		/// 予備局ネットワークタイプ
		/// 対象:SParameterUnit.eUnitNWTypeRedundant
		/// </summary>
		private int m_eUnitNWTypeRedundant;
		/// <summary>
		/// 予備局ネットワーク番号
		/// 対象:SParameterUnit.StationNoRedundant
		/// </summary>
		private uint m_uiStationNoRedundant;
		/// <summary>
		/// 関連オブジェクトID
		/// 対象:SParameterUnit.ulRelatioinObjectID2
		/// </summary>
		private uint m_ulRelatioinObjectID2;
		/// <summary>
		/// 関連ユニット品識別記号2
		/// 対象:SParameterUnit.stRelationUnitConfigID2
		/// </summary>
		private ObjectID m_stRelationUnitConfigID2;
		/// <summary>
		/// サブネットマスク
		/// 対象:SParameterUnit.bySubnetMaskArray
		/// </summary>
		private List<byte> m_bySubnetMaskArray;
		/// <summary>
		/// デフォルトゲートウェイ
		/// 対象:SParameterUnit.byDefaultGatewayArray
		/// </summary>
		private List<byte> m_byDefaultGatewayArray;
		/// <summary>
		/// ダイレクト機器
		/// 対象:SParameterUnit.eLinkDirectDevice
		/// </summary>
		private ELinkDirectDevice m_eLinkDirectDevice;
		/// <summary>
		/// デバイスラベルコレクション
		/// 対象:SParameterUnit.eDeviceLabelCollection
		/// </summary>
		private EDeviceLabelCollection m_eDeviceLabelCollection;
		/// <summary>
		/// デバイスラベル操作設定
		/// 対象:SParameterUnit.eDeviceLabelOperation
		/// </summary>
		private EDeviceLabelOperation m_eDeviceLabelOperation;
		/// <summary>
		/// 高速予約運転状態
		/// 対象:SParameterUnit.eUnitNWType2nd
		/// </summary>
		private int m_eUnitNWType2nd;
		/// <summary>
		/// モーションコントロール数
		/// 対象:SParameterUnit.uiNumOfMotion
		/// </summary>
		private uint m_uiNumOfMotion;
		/// <summary>
		/// ポート数
		/// 対象:SParameterUnit.uiNumOfPort
		/// </summary>
		private uint m_uiNumOfPort;
		
		/// <summary>
		/// ユニット種別取得
		/// </summary>
		public ParameterUnitType UnitType
		{
			get { return m_eUnitType; }
			set { m_eUnitType = value; }
		}

		/// <summary>
		/// STステーション番号取得
		/// </summary>
		public UInt16 StartIO
		{
			get { return m_wStartIO; }
			set { m_wStartIO = value; }
		}

		/// <summary>
		/// 占有点数取得
		/// </summary>
		public int IOPoint
		{
			get { return m_lIOPoint; }
			set { m_lIOPoint = value; }
		}

		/// <summary>
		/// 空きスロット側入出力点数取得
		/// </summary>
		public int IOPointEmptySlotSide
		{
			get { return m_lIOPointEmptySlotSide; }
			set { m_lIOPointEmptySlotSide = value; }
		}

		/// <summary>
		/// 管理CPUのオブジェクトID取得
		/// </summary>
		public uint ManagementCPUNo
		{
			get { return m_ulManagementCPUNo; }
			set { m_ulManagementCPUNo = value; }
		}

		/// <summary>
		/// 管理CPUへ通知する空きスロット側入出力点数取得
		/// </summary>
		public int EmptySlotIOPoint
		{
			get { return m_lEmptySlotIOPoint; }
			set { m_lEmptySlotIOPoint = value; }
		}

		/// <summary>
		/// ネットワーク取得
		/// </summary>
		public int UnitNWType
		{
			get { return m_eUnitNWType; }
			set { m_eUnitNWType = value; }
		}

		/// <summary>
		/// グループ番号取得
		/// </summary>
		public uint GroupNo
		{
			get { return m_uiGroupNo; }
			set { m_uiGroupNo = value; }
		}

		/// <summary>
		/// ネットワーク番号取得
		/// </summary>
		public uint StationNo
		{
			get { return m_uiStationNo; }
			set { m_uiStationNo = value; }
		}

		/// <summary>
		/// 本局IPアドレス取得
		/// </summary>
		public List<byte> IPAddress
		{
			get { return m_byIPAddressArray; }
			set { m_byIPAddressArray = value; }
		}

		/// <summary>
		/// ファシリティ予約ユニット種別取得
		/// </summary>
		public int WaitUnitType
		{
			get { return m_eWaitUnitType; }
			set { m_eWaitUnitType = value; }
		}

		/// <summary>
		/// システム構成上、予約ユニットの予約オンライン動作状態数値取得
		/// </summary>
		public bool Reserve
		{
			get { return m_bReserve; }
			set { m_bReserve = value; }
		}

		/// <summary>
		/// システム構成上、予約ユニットの予約を反映する／しないの状態取得
		/// </summary>
		public bool ReservationSetting
		{
			get { return m_bReservationSetting; }
			set { m_bReservationSetting = value; }
		}

		/// <summary>
		/// 各設定値取得
		/// </summary>
		public uint ModeSettings
		{
			get { return m_uiModeSettings; }
			set { m_uiModeSettings = value; }
		}

		/// <summary>
		/// ユニット設定値取得
		/// </summary>
		public uint UnitSetStationNumber
		{
			get { return m_uiUnitSetStationNumber; }
			set { m_uiUnitSetStationNumber = value; }
		}

		/// <summary>
		/// 占有点数取得
		/// </summary>
		public uint OccupiedStation
		{
			get { return m_uiOccupiedStation; }
			set { m_uiOccupiedStation = value; }
		}

		/// <summary>
		/// エクステンドサイクル取得
		/// </summary>
		public uint ExtentCycle
		{
			get { return m_uiExtentCycle; }
			set { m_uiExtentCycle = value; }
		}

		/// <summary>
		/// CC-Link機器局の種別取得
		/// </summary>
		public ECCLinkType CCLinkType
		{
			get { return m_eCCLinkType; }
			set { m_eCCLinkType = value; }
		}

		/// <summary>
		/// システム構成上、予約ユニットの予約を反映する／しないの状態取得
		/// </summary>
		public ESelectParameter SelectParameter
		{
			get { return m_eSelectParameter; }
			set { m_eSelectParameter = value; }
		}

		/// <summary>
		/// 関連オブジェクトID取得
		/// </summary>
		public uint RelatioinObjectID
		{
			get { return m_ulRelatioinObjectID; }
			set { m_ulRelatioinObjectID = value; }
		}

		/// <summary>
		/// 関連ユニット品識別記号取得
		/// </summary>
		public ObjectID RelationUnitConfigID
		{
			get { return m_stRelationUnitConfigID; }
			set { m_stRelationUnitConfigID = value; }
		}

		/// <summary>
		/// インプット点数取得
		/// </summary>
		public uint InputPoint
		{
			get { return m_dwInputPoint; }
			set { m_dwInputPoint = value; }
		}

		/// <summary>
		/// アウトプット点数取得
		/// </summary>
		public uint OutputPoint
		{
			get { return m_dwOutputPoint; }
			set { m_dwOutputPoint = value; }
		}

		/// <summary>
		/// 予備局ネットワークタイプ取得
		/// </summary>
		public int UnitNWTypeRedundant
		{
			get { return m_eUnitNWTypeRedundant; }
			set { m_eUnitNWTypeRedundant = value; }
		}

		/// <summary>
		/// 予備局ネットワーク番号取得
		/// </summary>
		public uint StationNoRedundant
		{
			get { return m_uiStationNoRedundant; }
			set { m_uiStationNoRedundant = value; }
		}

		/// <summary>
		/// 関連オブジェクトID取得
		/// </summary>
		public uint RelatioinObjectID2
		{
			get { return m_ulRelatioinObjectID2; }
			set { m_ulRelatioinObjectID2 = value; }
		}

		/// <summary>
		/// 関連ユニット品識別記号2取得
		/// </summary>
		public ObjectID RelationUnitConfigID2
		{
			get { return m_stRelationUnitConfigID2; }
			set { m_stRelationUnitConfigID2 = value; }
		}

		/// <summary>
		/// サブネットマスク取得
		/// </summary>
		public List<byte> SubnetMask
		{
			get { return m_bySubnetMaskArray; }
			set { m_bySubnetMaskArray = value; }
		}

		/// <summary>
		/// デフォルトゲートウェイ取得
		/// </summary>
		public List<byte> DefaultGateway
		{
			get { return m_byDefaultGatewayArray; }
			set { m_byDefaultGatewayArray = value; }
		}

		/// <summary>
		/// ダイレクト機器取得
		/// </summary>
		public ELinkDirectDevice ELinkDirectDevice
		{
			get { return m_eLinkDirectDevice; }
			set { m_eLinkDirectDevice = value; }
		}

		/// <summary>
		/// デバイスラベルコレクション取得
		/// </summary>
		public EDeviceLabelCollection EDeviceLabelCollection
		{
			get { return m_eDeviceLabelCollection; }
			set { m_eDeviceLabelCollection = value; }
		}

		/// <summary>
		/// デバイスラベル操作設定取得
		/// </summary>
		public EDeviceLabelOperation EDeviceLabelOperation
		{
			get { return m_eDeviceLabelOperation; }
			set { m_eDeviceLabelOperation = value; }
		}

		/// <summary>
		/// 高速予約運転状態
		/// </summary>
		public int UnitNWType2nd
		{
			get { return m_eUnitNWType2nd; }
			set { m_eUnitNWType2nd = value; }
		}

		/// <summary>
		/// モーションコントロール数
		/// </summary>
		public uint NumOfMotion
		{
			get { return m_uiNumOfMotion; }
			set { m_uiNumOfMotion = value; }
		}

		/// <summary>
		/// ポート数
		/// </summary>
		public uint NumOfPort
		{
			get { return m_uiNumOfPort; }
			set { m_uiNumOfPort = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SCParameterUnit()
			: base( ParameterType.EPARAMETERUNIT )
		{
			// All three address lists start empty, but the copy constructor can still leave them
			// null.
			m_byIPAddressArray = new List<byte>();
			m_bySubnetMaskArray = new List<byte>();
			m_byDefaultGatewayArray = new List<byte>();
		}

		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		public SCParameterUnit( SCParameterUnit src ) : base( src )
		{
			if ( src == null ) {
				// This check never fires, because base(src) has already thrown for a null src.
				throw new System.ArgumentNullException();
			}

			m_eUnitType                 = src.m_eUnitType;
			m_wStartIO                  = src.m_wStartIO;
			m_lIOPoint                  = src.m_lIOPoint;
			m_lIOPointEmptySlotSide     = src.m_lIOPointEmptySlotSide;
			m_ulManagementCPUNo         = src.m_ulManagementCPUNo;
			m_lEmptySlotIOPoint         = src.m_lEmptySlotIOPoint;
			m_eUnitNWType               = src.m_eUnitNWType;
			m_uiGroupNo                 = src.m_uiGroupNo;
			m_uiStationNo               = src.m_uiStationNo;
			// Each byte list is copied into a new list, so edits to the copy's addresses never
			// reach the source. A null source list stays null.
			if(src.m_byIPAddressArray != null)
			{
				m_byIPAddressArray          = new List<byte>(src.m_byIPAddressArray);
			}
			m_eWaitUnitType             = src.m_eWaitUnitType;
			m_bReserve                  = src.m_bReserve;
			m_bReservationSetting       = src.m_bReservationSetting;
			m_uiModeSettings            = src.m_uiModeSettings;
			m_uiUnitSetStationNumber    = src.m_uiUnitSetStationNumber;
			m_uiOccupiedStation         = src.m_uiOccupiedStation;
			m_uiExtentCycle             = src.m_uiExtentCycle;
			m_eCCLinkType               = src.m_eCCLinkType;
			m_eSelectParameter          = src.m_eSelectParameter;
			m_ulRelatioinObjectID       = src.m_ulRelatioinObjectID;

			// The related config ID is cloned, so the copy does not share the ObjectID instance
			// with the source.
			if(src.m_stRelationUnitConfigID != null)
			{
				m_stRelationUnitConfigID    = (ObjectID)src.m_stRelationUnitConfigID.Clone();
			}
			else
			{
				// This branch simply carries over null.
				m_stRelationUnitConfigID = src.m_stRelationUnitConfigID;
			}

			m_dwInputPoint              = src.m_dwInputPoint;
			m_dwOutputPoint             = src.m_dwOutputPoint;
			m_eUnitNWTypeRedundant      = src.m_eUnitNWTypeRedundant;
			m_uiStationNoRedundant      = src.m_uiStationNoRedundant;
			m_ulRelatioinObjectID2      = src.m_ulRelatioinObjectID2;

			// The second related config ID follows the same clone-or-null rule as the first.
			if(src.m_stRelationUnitConfigID2 != null)
			{
				m_stRelationUnitConfigID2   = (ObjectID)src.m_stRelationUnitConfigID2.Clone();
			}
			else
			{
				m_stRelationUnitConfigID2 = src.m_stRelationUnitConfigID2;
			}

			// The subnet mask and the default gateway are copied the same way as the IP address.
			if(src.m_bySubnetMaskArray != null)
			{
				m_bySubnetMaskArray = new List<byte>(src.m_bySubnetMaskArray);
			}

			if(src.m_byDefaultGatewayArray != null)
			{
				m_byDefaultGatewayArray = new List<byte>(src.m_byDefaultGatewayArray);
			}
			m_eLinkDirectDevice         = src.m_eLinkDirectDevice;
			m_eDeviceLabelCollection    = src.m_eDeviceLabelCollection;
			m_eDeviceLabelOperation     = src.m_eDeviceLabelOperation;
			m_eUnitNWType2nd            = src.m_eUnitNWType2nd;
			m_uiNumOfMotion             = src.m_uiNumOfMotion;
			m_uiNumOfPort               = src.m_uiNumOfPort;
		}

		/// <summary>
		/// コピーメソッド
		/// </summary>
		public override object Clone()
		{
			// Clone goes through the copy constructor, so a new field must be added there as well
			// or it will silently reset in clones.
			return new SCParameterUnit( this );
		}
    }
}
