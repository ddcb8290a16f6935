namespace syroBex.Navigator.Config.MSFData
{
  using syroBex.Navigator.Config.Utility;

    /// <summary>属性を表わす項目ID</summary>
    public enum EPARAMETER_SETITEMID
    {
        /// <summary>Network種別</summary>
        EPNV_KIND = 1,
        /// <summary>左上定義</summary>
        EPNV_HEADXY = 2,
        /// <summary>ポイント</summary>
        EPNV_POINT = 3,
        /// <summary>空きスロットポイント</summary>
        EPNV_EMPTYSIDEPOINT = 4,
        /// <summary>管理CPU</summary>
        EPNV_MANAGEMENT_CPU = 5,
        /// <summary>空き空間ポイント</summary>
        EPNV_EMPTYSLOTPOINT = 6,
        /// <summary>ネットワーク種類</summary>
        EPNV_NETWORKKIND = 7,
        /// <summary>ネットワーク番号</summary>
        EPNV_NETWORKNUMBER = 8,
        /// <summary>グループ番号</summary>
        EPNV_GROUPNUMBER = 9,
        /// <summary>局番</summary>
        EPNV_STATIONNUMBER = 10,
        /// <summary>IPアドレス</summary>
        EPNV_IPADDRESS = 11,
        /// <summary>従局番号設定</summary>
        EPNV_WAITSTATION = 12,
        /// <summary>左上定義（I/ONo.）</summary>
        EPNV_HEADXY_LCPU_IN_OUT = 13,
        /// <summary>ポイント（I/ONo.数）</summary>
        EPNV_POINT_LCPU_IN_OUT = 14,
        /// <summary>左上定義（I/ONo.）（CCLink）</summary>
        EPNV_HEADXY_LCPU_CCLINK = 15,
        /// <summary>ポイント（I/ONo.数）（CCLink）</summary>
        EPNV_POINT_LCPU_CCLINK = 16,
        /// <summary>COMポート番号</summary>
        EPNV_COMPORTNUMBER = 21,
        /// <summary>通信速度</summary>
        EPNV_COMPORTNETWORKSPEED = 22,
        /// <summary>インタフェース1 ネットワーク種類</summary>
        EPNV_INTERFACE1_NETWORKKIND = 23,
        /// <summary>インタフェース1 ケーブル種類</summary>
        EPNV_INTERFACE1_CABLETYPE = 24,
        /// <summary>インタフェース1 グループ番号</summary>
        EPNV_INTERFACE1_GROUPNUMBER = 25,
        /// <summary>インタフェース1 局番</summary>
        EPNV_INTERFACE1_STATIONNUMBER = 26,
        /// <summary>インタフェース1 IPアドレス</summary>
        EPNV_INTERFACE1_IPADDRESS = 27,
        /// <summary>インタフェース2 ネットワーク種類</summary>
        EPNV_INTERFACE2_NETWORKKIND = 28,
        /// <summary>インタフェース2 ケーブル種類</summary>
        EPNV_INTERFACE2_CABLETYPE = 29,
        /// <summary>インタフェース2 グループ番号</summary>
        EPNV_INTERFACE2_GROUPNUMBER = 30,
        /// <summary>インタフェース2 局番</summary>
        EPNV_INTERFACE2_STATIONNUMBER = 31,
        /// <summary>インタフェース2 IPアドレス</summary>
        EPNV_INTERFACE2_IPADDRESS = 32,
        /// <summary>インタフェース3 ネットワーク種類</summary>
        EPNV_INTERFACE3_NETWORKKIND = 33,
        /// <summary>インタフェース3 ケーブル種類</summary>
        EPNV_INTERFACE3_CABLETYPE = 34,
        /// <summary>インタフェース3 グループ番号</summary>
        EPNV_INTERFACE3_GROUPNUMBER = 35,
        /// <summary>インタフェース3 局番</summary>
        EPNV_INTERFACE3_STATIONNUMBER = 36,
        /// <summary>インタフェース3 IPアドレス</summary>
        EPNV_INTERFACE3_IPADDRESS = 37,
        /// <summary>インタフェース4 ネットワーク種類</summary>
        EPNV_INTERFACE4_NETWORKKIND = 38,
        /// <summary>インタフェース4 ケーブル種類</summary>
        EPNV_INTERFACE4_CABLETYPE = 39,
        /// <summary>インタフェース4 グループ番号</summary>
        EPNV_INTERFACE4_GROUPNUMBER = 40,
        /// <summary>インタフェース4 局番</summary>
        EPNV_INTERFACE4_STATIONNUMBER = 41,
        /// <summary>インタフェース4 IPアドレス</summary>
        EPNV_INTERFACE4_IPADDRESS = 42,
        /// <summary>インタフェース5 ネットワーク種類</summary>
        EPNV_INTERFACE5_NETWORKKIND = 43,
        /// <summary>インタフェース5 ケーブル種類</summary>
        EPNV_INTERFACE5_CABLETYPE = 44,
        /// <summary>インタフェース5 グループ番号</summary>
        EPNV_INTERFACE5_GROUPNUMBER = 45,
        /// <summary>インタフェース5 局番</summary>
        EPNV_INTERFACE5_STATIONNUMBER = 46,
        /// <summary>インタフェース5 IPアドレス</summary>
        EPNV_INTERFACE5_IPADDRESS = 47,
        /// <summary>インタフェース6 ネットワーク種類</summary>
        EPNV_INTERFACE6_NETWORKKIND = 48,
        /// <summary>インタフェース6 ケーブル種類</summary>
        EPNV_INTERFACE6_CABLETYPE = 49,
        /// <summary>インタフェース6 グループ番号</summary>
        EPNV_INTERFACE6_GROUPNUMBER = 50,
        /// <summary>インタフェース6 局番</summary>
        EPNV_INTERFACE6_STATIONNUMBER = 51,
        /// <summary>インタフェース6 IPアドレス</summary>
        EPNV_INTERFACE6_IPADDRESS = 52,
        /// <summary>インタフェース7 ネットワーク種類</summary>
        EPNV_INTERFACE7_NETWORKKIND = 53,
        /// <summary>インタフェース7 ケーブル種類</summary>
        EPNV_INTERFACE7_CABLETYPE = 54,
        /// <summary>インタフェース7 グループ番号</summary>
        EPNV_INTERFACE7_GROUPNUMBER = 55,
        /// <summary>インタフェース7 局番</summary>
        EPNV_INTERFACE7_STATIONNUMBER = 56,
        /// <summary>インタフェース7 IPアドレス</summary>
        EPNV_INTERFACE7_IPADDRESS = 57,
        /// <summary>インタフェース8 ネットワーク種類</summary>
        EPNV_INTERFACE8_NETWORKKIND = 58,
        /// <summary>インタフェース8 ケーブル種類</summary>
        EPNV_INTERFACE8_CABLETYPE = 59,
        /// <summary>インタフェース8 グループ番号</summary>
        EPNV_INTERFACE8_GROUPNUMBER = 60,
        /// <summary>インタフェース8 局番</summary>
        EPNV_INTERFACE8_STATIONNUMBER = 61,
        /// <summary>インタフェース8 IPアドレス</summary>
        EPNV_INTERFACE8_IPADDRESS = 62,
        /// <summary>ホスト インタフェース1</summary>
        EPNV_HOST_INTERFACE1 = 71,
        /// <summary>ホスト インタフェース2</summary>
        EPNV_HOST_INTERFACE2 = 72,
        /// <summary>ホスト インタフェース3</summary>
        EPNV_HOST_INTERFACE3 = 73,
        /// <summary>GOT IPアドレス</summary>
        EPNV_GOT_IPADDRESS = 74,
        /// <summary>コマンド1</summary>
        EPNV_CH1_INTERFACE = 75,
        /// <summary>通信ドライバー</summary>
        EPNV_CH1_DRIVER = 76,
        /// <summary>局番</summary>
        EPNV_CH1_STATIONNUMBER = 77,
        /// <summary>IPアドレス</summary>
        EPNV_CH1_IPADDRESS = 78,
        /// <summary>ネットワーク種類</summary>
        EPNV_CH1_NETWORKKIND = 79,
        /// <summary>ポート</summary>
        EPNV_CH1_PORTNUMBER = 80,
        /// <summary>コマンド2</summary>
        EPNV_CH2_INTERFACE = 81,
        /// <summary>通信ドライバー</summary>
        EPNV_CH2_DRIVER = 82,
        /// <summary>局番</summary>
        EPNV_CH2_STATIONNUMBER = 83,
        /// <summary>IPアドレス</summary>
        EPNV_CH2_IPADDRESS = 84,
        /// <summary>ネットワーク種類</summary>
        EPNV_CH2_NETWORKKIND = 85,
        /// <summary>ポート</summary>
        EPNV_CH2_PORTNUMBER = 86,
        /// <summary>コマンド3</summary>
        EPNV_CH3_INTERFACE = 87,
        /// <summary>通信ドライバー</summary>
        EPNV_CH3_DRIVER = 88,
        /// <summary>局番</summary>
        EPNV_CH3_STATIONNUMBER = 89,
        /// <summary>IPアドレス</summary>
        EPNV_CH3_IPADDRESS = 90,
        /// <summary>ネットワーク種類</summary>
        EPNV_CH3_NETWORKKIND = 91,
        /// <summary>ポート</summary>
        EPNV_CH3_PORTNUMBER = 92,
        /// <summary>コマンド4</summary>
        EPNV_CH4_INTERFACE = 93,
        /// <summary>通信ドライバー</summary>
        EPNV_CH4_DRIVER = 94,
        /// <summary>局番</summary>
        EPNV_CH4_STATIONNUMBER = 95,
        /// <summary>IPアドレス</summary>
        EPNV_CH4_IPADDRESS = 96,
        /// <summary>ネットワーク種類</summary>
        EPNV_CH4_NETWORKKIND = 97,
        /// <summary>ポート</summary>
        EPNV_CH4_PORTNUMBER = 98,
        /// <summary>マルチ局番</summary>
        EPNV_MULTI_STATION_NUMBER = 104,
        /// <summary>局種別</summary>
        EPNV_STATION_TYPE = 105,
        /// <summary>ネットワーク種別詳細（Motion）</summary>
        EPNV_KIND_DETAIL_MOTION = 106,
        /// <summary>CC-Link 局種</summary>
        EPNV_TYPE_CCLINK = 107,
        /// <summary>加算局番（CH1側）</summary>
        EPNV_UNIT_STATIONNUMBER_CH1 = 108,
        /// <summary>IPアドレス（CH1側）</summary>
        EPNV_UNIT_IPADDRESS_CH1 = 109,
        /// <summary>加算局番（CH2側）</summary>
        EPNV_UNIT_STATIONNUMBER_CH2 = 110,
        /// <summary>IPアドレス（CH2側）</summary>
        EPNV_UNIT_IPADDRESS_CH2 = 111,
        /// <summary>モード設定</summary>
        EPNV_MODESETTINGS = 112,
        /// <summary>通信速度</summary>
        EPNV_TRANSMITSPEED = 113,
        /// <summary>占有局数</summary>
        EPNV_OCCUPIEDSTATION = 114,
        /// <summary>拡張サイクリック設定</summary>
        EPNV_EXTENDCYCLE = 115,
        /// <summary>局番</summary>
        EPNV_STATIONNUMBER_LCPU_ETHERNET = 116,
        /// <summary>IPアドレス</summary>
        EPNV_IPADDRESS_LCPU_ETHERNET = 117,
        /// <summary>CC-Link 局種（LCPU用）</summary>
        EPNV_TYPE_LCPU_CCLINK = 118,
        /// <summary>局番（LCPU用）</summary>
        EPNV_STATIONNUMBER_LCPU_CCLINK = 119,
        /// <summary>モード設定（LCPU用）</summary>
        EPNV_MODESETTINGS_LCPU_CCLINK = 120,
        /// <summary>通信速度（LCPU用）</summary>
        EPNV_TRANSMITSPEED_LCPU_CCLINK = 121,
        /// <summary>占有局数（LCPU用）</summary>
        EPNV_OCCUPIEDSTATION_LCPU_CCLINK = 122,
        /// <summary>拡張サイクリック設定（LCPU用）</summary>
        EPNV_EXTENDCYCLE_LCPU_CCLINK = 123,
        /// <summary>通信速度（CH1用）</summary>
        EPNV_TRANSMITSPEED_CH1 = 124,
        /// <summary>モード設定（CH1用）</summary>
        EPNV_MODESETTINGS_CH1 = 125,
        /// <summary>拡張サイクリック設定（CH1用）</summary>
        EPNV_EXTENDCYCLE_CH1 = 126,
        /// <summary>占有局数（CH1用）</summary>
        EPNV_OCCUPIEDSTATION_CH1 = 127,
        /// <summary>通信速度（CH2用）</summary>
        EPNV_TRANSMITSPEED_CH2 = 128,
        /// <summary>モード設定（CH2用）</summary>
        EPNV_MODESETTINGS_CH2 = 129,
        /// <summary>拡張サイクリック設定（CH2用）</summary>
        EPNV_EXTENDCYCLE_CH2 = 130,
        /// <summary>占有局数（CH2用）</summary>
        EPNV_OCCUPIEDSTATION_CH2 = 131,
        /// <summary>通信速度（CH3用）</summary>
        EPNV_TRANSMITSPEED_CH3 = 132,
        /// <summary>モード設定（CH3用）</summary>
        EPNV_MODESETTINGS_CH3 = 133,
        /// <summary>拡張サイクリック設定（CH3用）</summary>
        EPNV_EXTENDCYCLE_CH3 = 134,
        /// <summary>占有局数（CH3用）</summary>
        EPNV_OCCUPIEDSTATION_CH3 = 135,
        /// <summary>通信速度（CH4用）</summary>
        EPNV_TRANSMITSPEED_CH4 = 136,
        /// <summary>モード設定（CH4用）</summary>
        EPNV_MODESETTINGS_CH4 = 137,
        /// <summary>拡張サイクリック設定（CH4用）</summary>
        EPNV_EXTENDCYCLE_CH4 = 138,
        /// <summary>占有局数（CH4用）</summary>
        EPNV_OCCUPIEDSTATION_CH4 = 139,
        /// <summary>局番設定方式</summary>
        EPNV_STATIONNUMBER_METHOD_CCLINKIEFIELD = 140,

        /// <summary>モード設定（CC-Link用）</summary>
        EPNV_KIND_CCLINK_MODESETTINGS = 200,
        /// <summary>通信速度（CC-Link用）</summary>
        EPNV_KIND_CCLINK_TRANSMITSPEED = 201,
        /// <summary>局種（CC-Link用）</summary>
        EPNV_KIND_CCLINK_STATIONTYPE = 202,
        /// <summary>CC-Link Ver（CC-Link用）</summary>
        EPNV_KIND_CCLINK_CCLINKVERSION = 203,
        /// <summary>占有局数（CC-Link用）</summary>
        EPNV_KIND_CCLINK_OCCUPIEDSTATION = 204,
        /// <summary>拡張サイクリック設定（CC-Link用）</summary>
        EPNV_KIND_CCLINK_EXTENDCYCLE = 205,
        /// <summary>リモートI/O交信（CC-Link用）</summary>
        EPNV_KIND_CCLINK_REMOTESTATIONPOINT = 206,
        /// <summary>特殊ユニット設定（CC-Link用）</summary>
        EPNV_KIND_CCLINK_STATIONSPECIFICATION = 207,
        /// <summary>リモートレジスタ（送信）（CC-Link用）</summary>
        EPNV_KIND_CCLINK_SENDBUFFER = 208,
        /// <summary>リモートレジスタ（受信）（CC-Link用）</summary>
        EPNV_KIND_CCLINK_RECIEVEBUFFER = 209,
        /// <summary>リモートレジスタ（自動更新）（CC-Link用）</summary>
        EPNV_KIND_CCLINK_AUTOUPDATEBUFFER = 210,
        /// <summary>局データ取込方法（CC-Link用）</summary>
        EPNV_KIND_CCLINK_STATIONEIGENMODE = 211,

        /// <summary>モード設定（CCIEField用）</summary>
        EPNV_KIND_CCLINKIEFIELD_MODESETTINGS = 300,
        /// <summary>配置（CC-Link IE　Field用）</summary>
        EPNV_KIND_CCLINKIEFIELD_ALLOTMENT = 301,
        /// <summary>ユニット数（CCIEField用）</summary>
        EPNV_KIND_CCLINKIEFIELD_UNITCOUNT = 302,
        /// <summary>形式名（CCIEField用）</summary>
        EPNV_KIND_CCLINKIEFIELD_FORMNAME = 303,
        /// <summary>局番（CCIEField用）</summary>
        EPNV_KIND_CCLINKIEFIELD_STATIONNUMBER = 304,
        /// <summary>BaseLess種別（CCIEField用）</summary>
        EPNV_KIND_CCLINKIEFIELD_STATIONTYPE = 305,
        /// <summary>先頭（RX,RY）（CCIEField用）</summary>
        EPNV_KIND_CCLINKIEFIELD_RXRYPOINT = 306,
        /// <summary>先頭目（RX,RY）（CCIEField用）</summary>
        EPNV_KIND_CCLINKIEFIELD_RXRYSTART = 307,
        /// <summary>末尾（RX,RY）（CCIEField用）</summary>
        EPNV_KIND_CCLINKIEFIELD_RXRYEND = 308,
        /// <summary>先頭（RWw.RWr）（CCIEField用）</summary>
        EPNV_KIND_CCLINKIEFIELD_RWWRWRPOINT = 309,
        /// <summary>先頭目（RWw.RWr）（CCIEField用）</summary>
        EPNV_KIND_CCLINKIEFIELD_RWWRWRSTART = 310,
        /// <summary>末尾（RWw.RWr）（CCIEField用）</summary>
        EPNV_KIND_CCLINKIEFIELD_RWWRWREND = 311,
        /// <summary>リフレッシュデバイス設定（RX / RY用）</summary>
        EPNV_KIND_CCLINKIEFIELD_REFRESHDEVICERX = 312,
        /// <summary>リフレッシュデバイス設定（RX / RY用）</summary>
        EPNV_KIND_CCLINKIEFIELD_REFRESHDEVICERY = 313,
        /// <summary>リフレッシュデバイス設定（RWW / RWR用）</summary>
        EPNV_KIND_CCLINKIEFIELD_REFRESHDEVICERWW = 314,
        /// <summary>リフレッシュデバイス設定（RWW / RWR用）</summary>
        EPNV_KIND_CCLINKIEFIELD_REFRESHDEVICERWR = 315,
        /// <summary>拡張設定（CCIEField用）</summary>
        EPNV_KIND_CCLINKIEFIELD_STATIONSPECIFICATION = 316,
        /// <summary>ユニット名（CCIEField用）</summary>
        EPNV_KIND_CCLINKIEFIELD_UNITNAME = 317,
        /// <summary>コメント（CCIEField用）</summary>
        EPNV_KIND_CCLINKIEFIELD_COMMENT = 318,
        /// <summary>局データ取込方法（CC-Link IE Field用）</summary>
        EPNV_KIND_CCLINKIEFIELD_STATIONEIGENMODE = 319,

        /// <summary>入出力種別（AS-i用）</summary>
        EPNV_KIND_ASLINK_INOUTTYPE = 401,
        /// <summary>アドレス（AS-i用）</summary>
        EPNV_KIND_ASLINK_ADDRESS = 402,
        /// <summary>形式名（AS-i用）</summary>
        EPNV_KIND_ASLINK_FORMNAME = 403,
        /// <summary>ユニット種別（AS-i用）</summary>
        EPNV_KIND_ASLINK_UNITTYPEDISPLAY = 404,
        /// <summary>占有点数（入力）（AS-i用）</summary>
        EPNV_KIND_ASLINK_OCCUPIEDPOINTINPUT = 405,
        /// <summary>占有点数（出力）（AS-i用）</summary>
        EPNV_KIND_ASLINK_OCCUPIEDPOINTOUTPUT = 406,

        /// <summary>コマンド1</summary>
        EPNV_SOFTGOT_CH1_INTERFACE = 1044,
        /// <summary>コマンド2</summary>
        EPNV_SOFTGOT_CH2_INTERFACE = 2044,
        /// <summary>コマンド3</summary>
        EPNV_SOFTGOT_CH3_INTERFACE = 3044,
        /// <summary>コマンド4</summary>
        EPNV_SOFTGOT_CH4_INTERFACE = 4044,
    }

	/// <summary>属性ユニット用列挙型</summary>
	public enum EPARAMITEM
	{
		/// <summary>ネットワーク種別</summary>
		EPARAMITEM_NETWORKKIND = 9,
	}

	/// <summary>パラメータ選択種別</summary>
	public enum ESelectParameter
	{
		/// <summary>なし</summary>
		VALUE_CCIEF_PARAMETER_NONE = 0,
		/// <summary>自局</summary>
		VALUE_CCIEF_PARAMETER_SELF = 1,
		/// <summary>マスタ局</summary>
		VALUE_CCIEF_PARAMETER_MASTER = 2,
	}

	/// <summary>FXV用ユニット種別</summary>
	public enum EUnitTypeFXV
	{
		/// <summary>未実装</summary>
		EPARAMETER_UNIT_TYPE_FXV_BLANK = 0,
		/// <summary>入力</summary>
		EPARAMETER_UNIT_TYPE_FXV_IN = 2,
		/// <summary>出力</summary>
		EPARAMETER_UNIT_TYPE_FXV_OUT = 3,
		/// <summary>インテリジェント</summary>
		EPARAMETER_UNIT_TYPE_FXV_SP = 4,
		/// <summary>入出力混合</summary>
		EPARAMETER_UNIT_TYPE_FXV_MIX_IN_OUT = 6,
		/// <summary>電源</summary>
		EPARAMETER_UNIT_TYPE_FXV_POWER = 33,
		/// <summary>高速入力</summary>
		EPARAMETER_UNIT_TYPE_FXV_HSIN = 37,
		/// <summary>割込み</summary>
		EPARAMETER_UNIT_TYPE_FXV_INTR = 38,
		/// <summary>高速出力</summary>
		EPARAMETER_UNIT_TYPE_FXV_HSOUT = 41,
		/// <summary>入出力混合（拡張）</summary>
		EPARAMETER_UNIT_TYPE_FXV_INOUT_MIX_EX = 42,
		/// <summary>FXV CPU</summary>
		EPARAMETER_UNIT_TYPE_FXV_FXVCPU = 147,
		/// <summary>バス変換</summary>
		EPARAMETER_UNIT_TYPE_FXV_BUS_CONVERT = 208,
		/// <summary>内蔵シリアル</summary>
		EPARAMETER_UNIT_TYPE_FXV_INTERNAL_SERIAL = 209,
		/// <summary>シリアル拡張ボード/アダプタ</summary>
		EPARAMETER_UNIT_TYPE_FXV_SERIAL_BDADP = 210,
		/// <summary>内蔵アナログ</summary>
		EPARAMETER_UNIT_TYPE_FXV_INTERNAL_ANALOG = 211,
		/// <summary>アナログ拡張ボード/アダプタ</summary>
		EPARAMETER_UNIT_TYPE_FXV_ANALOG_BDADP = 212,
		/// <summary>内蔵機能</summary>
		EPARAMETER_UNIT_TYPE_FXV_INTERNAL_FUNCTION = 213,
		/// <summary>拡張ボード/アダプタ</summary>
		EPARAMETER_UNIT_TYPE_FXV_EX_BDADP = 214,
		eType_FXVCCPU = 215, // used by 324-327
		eType_FXVExtensionBase, // used by 324-327
		eType_FXVPOWER, // used by 324-327
		eType_FXVSFC, // used by 324-327
		eType_FXVSFCEX, // used by 324-327
	}

	/// <summary>取得フィルタ</summary>
	public enum Filter
	{
		/// <summary>全て取得</summary>
		EGETALL = -1,
		/// <summary>0を超えるものを取得</summary>
		EGETOVERZERO = -2,
	}

	/// <summary>線モード</summary>
	public enum LineMode
	{
		/// <summary>自由線</summary>
		ELINE_FREE = 0,
		/// <summary>直角線</summary>
		ELINE_RIGHTANGLE = 1,
		/// <summary>直線</summary>
		ELINE_STRAIGHT = 2,
		HorizontalVerticalLine = 3, // used by 324-327
		LM_ORTHOGONAL, // used by 324-327
		O, // used by 324-327
		SolidLine, // used by 324-327
	}

	/// <summary>出力制御
	/// </summary>
	public enum MenuStatus
	{
		/// <summary>不活性化状態</summary>
		Disable = 0,
		/// <summary>活性化状態</summary>
		Enable = 1,
		/// <summary>隠蔽状態</summary>
		Mask = 2,
		/// <summary>チェック状態</summary>
		Checked = 3,
		/// <summary>ユニット状態</summary>
		Unit = 4,
		ALL = 5, // used by 324-327
		AlwaysEnableObject, // used by 324-327
		Available, // used by 324-327
		DISABLE_AND_UNCHECK, // used by 324-327
		Disabled, // used by 324-327
		ENABLE_AND_UNCHECK, // used by 324-327
		EnableObject, // used by 324-327
		Enabled, // used by 324-327
		HIDE, // used by 324-327
		Hidden, // used by 324-327
		INVISIBLE, // used by 324-327
		Invailed, // used by 324-327
		Invalid, // used by 324-327
		MenuStatusDisable, // used by 324-327
		MenuStatusEnable, // used by 324-327
		NON_EXECUTABLE, // used by 324-327
		NOT_SUPPORTED, // used by 324-327
		Non, // used by 324-327
		None, // used by 324-327
		Normal, // used by 324-327
		NotAvailable, // used by 324-327
		NotShow, // used by 324-327
		Remove, // used by 324-327
		STANDARD, // used by 324-327
		Show, // used by 324-327
		ToUse, // used by 324-327
		UnAvailable, // used by 324-327
		Unusable, // used by 324-327
		Usable, // used by 324-327
		VISIBLE_DISABLED, // used by 324-327
		Valid, // used by 324-327
		Visible, // used by 324-327
		active, // used by 324-327
		invisible, // used by 324-327
		unavailable, // used by 324-327
		ErrorFromStart = 40, // used by 324-327
	}

	/// <summary>方向定義</summary>
	public enum NetworkDirection
	{
		/// <summary>垂直</summary>
		EDIR_VERTICAL,
		/// <summary>水平</summary>
		EDIR_HORIZONTAL,
	}

	/// <summary>ネットワーク定義</summary>
	public enum NetworkType
	{
		/// <summary>なしネットワーク定義</summary>
		ENONETWORKTYPE = 0,
		/// <summary>MELSECNET/H(旧互換)ネットワーク定義</summary>
		EMELSECNET_H = 0x10,
		/// <summary>MELSECNET/H モードネットワーク定義</summary>
		EMELSECNET_HMODE,
		/// <summary>MELSECNET/H 高速ネットワーク定義</summary>
		EMELSECNET_HEXMODE,
		/// <summary>MELSECNET10 モードネットワーク定義</summary>
		EMELSECNET_10MODE,
		/// <summary>MELSECNET/G ネットワーク定義</summary>
		EMELSECNET_G,
		/// <summary>MELSECNET/H ネットワーク定義</summary>
		EMELSECNET_H_COAXIAL,
		/// <summary>MELSECNET/H ネットワーク定義</summary>
		EMELSECNET_H_PC,
		/// <summary>MELSECNET/H ネットワーク定義</summary>
		EMELSECNET_H_COAXIAL_PC,
		/// <summary>MELSECNET/H ネットワーク定義</summary>
		EMELSECNET_H_TWISTEDBUS,
		/// <summary>MELSECNET/H ネットワーク定義</summary>
		EMELSECNET_H_REMOTE_IO,
		/// <summary>MELSECNET/H ネットワーク定義</summary>
		EMELSECNET_H_COAXIALREMOTE_IO,
		/// <summary>Ethernetネットワーク定義</summary>
		EETHERNET = 0x20,
		/// <summary>CC-IE(C-Net対応)ネットワーク定義</summary>
		ECC_IE_CONTROL = 0x30,
		/// <summary>CC-IE(C-Net対応)ネットワーク定義</summary>
		ECC_IE_CONTROL_METAL = 0x31,
		/// <summary>BUSネットワーク定義</summary>
		EBUS = 0x40,
		/// <summary>SERIALネットワーク定義</summary>
		ESERIAL = 0x50,
		/// <summary>USBネットワーク定義</summary>
		EUSB = 0x60,
		/// <summary>CC-Linkネットワーク定義</summary>
		ECC_LINK = 0x61,
		/// <summary>ROBOTネットワーク定義</summary>
		EROBOT = 0x62,
		/// <summary>CC-IE(Field)ネットワーク定義</summary>
		ECC_IE_FIELD = 0x63,
		/// <summary>AS-Iネットワーク定義</summary>
		EAS_LINK = 0x64,
		/// <summary>CC-IE(Field)ネットワーク定義</summary>
		ECC_IE_FIELD_EX = 0x65,
		/// <summary>CC-Link IE TSNネットワーク定義</summary>
		ECC_IE_NEXUS = 0x66,
		/// <summary>
		/// Empty is an alias for ENONETWORKTYPE, so both names hold 0 and compare equal. When the
		/// value is turned back into a name (ToString, Enum.GetName), .NET does not say which of
		/// the two names it returns. Code that needs a fixed name for 0 should compare values, not
		/// the text.
		/// </summary>
		Empty = ENONETWORKTYPE,
		/// <summary>
		/// The drawing-style members below restart at 1 with their own numbering. They sit in the
		/// same enum as the protocol kinds above, so their values must stay out of the ranges those
		/// kinds use: 0x10 to 0x1A, 0x20, 0x30 to 0x31, 0x40, 0x50 and 0x60 to 0x66.
		/// </summary>
		EthernetH = 1,
		/// <summary>
		/// Implicit value 2, one more than EthernetH. Every member after EthernetH takes its value
		/// from its position, so inserting or reordering a line here renumbers every later member.
		/// </summary>
		EthernetV,
		/// <summary>
		/// Implicit value 3.
		/// </summary>
		PCLoop,
		/// <summary>
		/// Implicit value 4.
		/// </summary>
		PCBusH,
		/// <summary>
		/// Implicit value 5.
		/// </summary>
		PCBusV,
		/// <summary>
		/// Implicit value 6.
		/// </summary>
		TwistedBusH,
		/// <summary>
		/// Implicit value 7.
		/// </summary>
		TwistedBusV,
		/// <summary>
		/// Implicit value 8, the highest in this run. It stays below 0x10 (EMELSECNET_H), so it
		/// cannot take a protocol kind's value. Adding more than seven members after this one would
		/// reach 0x10 and make the new member equal to EMELSECNET_H.
		/// </summary>
		CCIE,
		ANYWIRELESS = 103, // used by 324-327
		ANYWIRELESS_NETWORK, // used by 324-327
		AVDLINK, // used by 324-327
		A_BUS, // used by 324-327
		A_CINECT, // used by 324-327
		AnyWire, // used by 324-327
		BACNET, // used by 324-327
		BACNET_NETWORK, // used by 324-327
		BASIC, // used by 324-327
		B_CINECT, // used by 324-327
		Branch, // used by 324-327
		BuUnitCable, // used by 324-327
		BusNetwork, // used by 324-327
		BusNoAssign, // used by 324-327
		CABLE_B, // used by 324-327
		CCF, // used by 324-327
		CCIEB_CONTROL, // used by 324-327
		CCIEB_FIELD, // used by 324-327
		CCIEB_FIELD_NMETAL, // used by 324-327
		CCIECable, // used by 324-327
		CCIECable_Master, // used by 324-327
		CCIECable_Other, // used by 324-327
		CCIEControlNetwork, // used by 324-327
		CCIEF, // used by 324-327
		CCIEFBasicFL, // used by 324-327
		CCIEFBasicLAN, // used by 324-327
		CCIEFWireless, // used by 324-327
		CCIEF_FAST, // used by 324-327
		CCIEF_GIGA, // used by 324-327
		CCIEFieldBasicNetwork, // used by 324-327
		CCIEFieldNetwork, // used by 324-327
		CCIELINK, // used by 324-327
		CCIE_CONTROL_V1, // used by 324-327
		CCIE_CONTROL_V2, // used by 324-327
		CCIE_CONTROL_V2_CABLE, // used by 324-327
		CCIE_LOCAL, // used by 324-327
		CCIE_OPEN, // used by 324-327
		CCIE_POWER, // used by 324-327
		CCIeBuiltin, // used by 324-327
		CCIeFieldBasic, // used by 324-327
		CCIeTNetwork, // used by 324-327
		CCLINKCABLE, // used by 324-327
		CCLINKIEC, // used by 324-327
		CCLINKIEF, // used by 324-327
		CCLINKIEFL, // used by 324-327
		CCLINKIE_TSN, // used by 324-327
		CCLINK_FA, // used by 324-327
		CCLINK_FA_TT, // used by 324-327
		CCLINK_FIELD, // used by 324-327
		CCLINK_IEMB, // used by 324-327
		CCLINK_IETSN_NMETAL, // used by 324-327
		CCLINK_VER2, // used by 324-327
		CCLINK_VERSION2, // used by 324-327
		CCLinkIEController, // used by 324-327
		CCLinkIEFieldBasic, // used by 324-327
		CCLinkIE_Control_Device, // used by 324-327
		CCLinkIE_Control_Station, // used by 324-327
		CCLinkIE_Field_Device, // used by 324-327
		CCLinkIE_TSN_Field_Device, // used by 324-327
		CCLinkNetwork, // used by 324-327
		CCLinkWire, // used by 324-327
		CCLink_IEEE1394, // used by 324-327
		CC_IEBISIMPLE, // used by 324-327
		CC_IEC_LINK, // used by 324-327
		CC_LINK_IE_TSN, // used by 324-327
		CC_Link_G4, // used by 324-327
		CINECT_BUS, // used by 324-327
		CPU_Network, // used by 324-327
		CSP, // used by 324-327
		C_CINECT, // used by 324-327
		Cable, // used by 324-327
		CcIeFieldNonEb, // used by 324-327
		CcLinkIeFieldBasic, // used by 324-327
		CcieBasic, // used by 324-327
		ClassTypeD, // used by 324-327
		Com, // used by 324-327
		DC_PowerDistributor, // used by 324-327
		DEVICENET, // used by 324-327
		DLINK, // used by 324-327
		DisplayNoAssign, // used by 324-327
		ECAT, // used by 324-327
		EIB, // used by 324-327
		ENETCABLE, // used by 324-327
		ENIP, // used by 324-327
		ETHER, // used by 324-327
		ETHERCABLE, // used by 324-327
		ETHERDIRECT, // used by 324-327
		ETHERNET_1xN, // used by 324-327
		ETHERNET_MULTIPLE, // used by 324-327
		ETHERNET_NxN, // used by 324-327
		EXE, // used by 324-327
		EXEDIO, // used by 324-327
		EXTEND_MELSEC_I, // used by 324-327
		EXTENSION, // used by 324-327
		Else, // used by 324-327
		EtherNetIP, // used by 324-327
		EtherNetRJ71, // used by 324-327
		ExtensionBase, // used by 324-327
		FLNet_Ethernet, // used by 324-327
		FL_NetCompoBus, // used by 324-327
		FL_WIRING_DET, // used by 324-327
		FL_WIRING_D_I, // used by 324-327
		FO, // used by 324-327
		FieldNetwork, // used by 324-327
		G4, // used by 324-327
		GOT, // used by 324-327
		GOT_GOT_NETWORK, // used by 324-327
		GRAPHIGOTORNETWORK, // used by 324-327
		GT10, // used by 324-327
		GT11, // used by 324-327
		GT12, // used by 324-327
		GT2, // used by 324-327
		GT4, // used by 324-327
		GenericPcBus, // used by 324-327
		H1000CoaxialCable, // used by 324-327
		H1000H1000ConnectCable, // used by 324-327
		H_COAXIAL, // used by 324-327
		H_OPTIC, // used by 324-327
		H_TWISTED, // used by 324-327
		INFO, // used by 324-327
		INVALID, // used by 324-327
		IO, // used by 324-327
		IONetwork, // used by 324-327
		IO_CC_LINK, // used by 324-327
		IO_CC_LINK_IE_TSN, // used by 324-327
		IO_MODBUS, // used by 324-327
		IQ_R_CCIEC, // used by 324-327
		IQ_R_MELIPC, // used by 324-327
		IndustrialVideo, // used by 324-327
		Invalid, // used by 324-327
		J_CINECT, // used by 324-327
		KL, // used by 324-327
		LONWORKS, // used by 324-327
		LegacyFLNET, // used by 324-327
		Link, // used by 324-327
		LowerIO, // used by 324-327
		MELIPC, // used by 324-327
		MELSEC, // used by 324-327
		MELSECCC_IE, // used by 324-327
		MELSECNET, // used by 324-327
		MELSECNET10, // used by 324-327
		MELSECNET10CABLE, // used by 324-327
		MELSECNET1CABLE, // used by 324-327
		MELSECNET2, // used by 324-327
		MELSECNET2CABLE, // used by 324-327
		MELSECNETHCABLE, // used by 324-327
		MELSECNET_10, // used by 324-327
		MELSECNET_H_EXTENTION, // used by 324-327
		MELSECNET_H_Main, // used by 324-327
		MELSECNET_II_IO, // used by 324-327
		MELSECNET_II_OPTICAL_LOOP, // used by 324-327
		MELSECNET_TO_COMPUTER, // used by 324-327
		MELSECNT_PC_BUS, // used by 324-327
		MELSECNT_PC_LOOP, // used by 324-327
		MELSECNT_PC_STAR, // used by 324-327
		MELSEC_IIO, // used by 324-327
		MNET10, // used by 324-327
		MNET10_OPTICAL, // used by 324-327
		MNET_H_LOCAL, // used by 324-327
		MNetH, // used by 324-327
		MO, // used by 324-327
		MODBUS, // used by 324-327
		MODBUSMaster, // used by 324-327
		MODBUSRTU, // used by 324-327
		MODBUSTCP, // used by 324-327
		MR_J2_CABLE, // used by 324-327
		MT, // used by 324-327
		MaxLenOfUnitNetwork, // used by 324-327
		Mechatrolink, // used by 324-327
		MechatrolinkIII, // used by 324-327
		MelsecNet, // used by 324-327
		MelsecNetH_InterSgmentRelay, // used by 324-327
		MelsecNetH_Local, // used by 324-327
		MelsecNetH_Master, // used by 324-327
		MelsecNetH_P2P, // used by 324-327
		MelsecNet_10T, // used by 324-327
		MelsecNet_B_Device, // used by 324-327
		MelsecNet_B_Master, // used by 324-327
		MelsecPcBus, // used by 324-327
		MelsecPcLoopProtocol, // used by 324-327
		MelsecPpcFreeProtocol, // used by 324-327
		MelsecPpcTwistProtocol, // used by 324-327
		MelvirixEthernet, // used by 324-327
		MemoryLink, // used by 324-327
		Micon, // used by 324-327
		Moacon, // used by 324-327
		NETH_COAX, // used by 324-327
		NETH_OPTIC, // used by 324-327
		NETH_OPTICAL, // used by 324-327
		NETH_TWIST, // used by 324-327
		NETHcoax, // used by 324-327
		NETHoptic, // used by 324-327
		NETHtwist, // used by 324-327
		NETWORKTYPE_INDIVIDUAL, // used by 324-327
		NETWORKTYPE_NONE, // used by 324-327
		NETWORKTYPE_REMOTE_LOOP, // used by 324-327
		NETWORKTYPE_REMOTE_LOOP_RTC, // used by 324-327
		NETWORKTYPE_RTC, // used by 324-327
		NETWORK_CCIEF, // used by 324-327
		NETWORK_MODEL, // used by 324-327
		NETWORK_NA, // used by 324-327
		NETWORK_Q, // used by 324-327
		NETWORK_QCCLINK, // used by 324-327
		NETWORK_QETH, // used by 324-327
		NETWORK_QNET, // used by 324-327
		NETWORK_QNUSEX, // used by 324-327
		NETWORK_RETH, // used by 324-327
		NETWORK_RNUMELSECNET, // used by 324-327
		NETWORK_RSEN, // used by 324-327
		NETWORK_SX, // used by 324-327
		NET_AS, // used by 324-327
		NET_CN_F, // used by 324-327
		NET_LON_STAR, // used by 324-327
		NET_MELSECNET, // used by 324-327
		NOTHING, // used by 324-327
		NOT_SET, // used by 324-327
		NQ06, // used by 324-327
		NT_EXTENSION_CABLE, // used by 324-327
		NT_NONE, // used by 324-327
		NW_CCLink_IE_TSN, // used by 324-327
		NW_CSync, // used by 324-327
		NW_ETHERNET, // used by 324-327
		NW_SERIAL_CZ, // used by 324-327
		NW_SERIAL_E, // used by 324-327
		NW_SERIAL_HG, // used by 324-327
		NW_SERIAL_O, // used by 324-327
		NW_SERIAL_R, // used by 324-327
		NW_SSync, // used by 324-327
		NW_Tracking, // used by 324-327
		N_CCIELINK, // used by 324-327
		N_CCIELINKONLY, // used by 324-327
		N_LOCALNET, // used by 324-327
		N_MELSECNET_10, // used by 324-327
		NormalCable, // used by 324-327
		NotConnect, // used by 324-327
		NotSet, // used by 324-327
		NozzleConnection, // used by 324-327
		OPTICAL, // used by 324-327
		OTHER_NETWORK, // used by 324-327
		OrthogonalLine, // used by 324-327
		Other, // used by 324-327
		OtherNetwork, // used by 324-327
		PAIR_CABLE, // used by 324-327
		PCLink, // used by 324-327
		PLCBusCable, // used by 324-327
		PLC_PLC_NETWORK, // used by 324-327
		PLC_ROBOT_NETWORK, // used by 324-327
		PLC_SD_NETWORK, // used by 324-327
		PPNUnknown, // used by 324-327
		P_Net_Conn, // used by 324-327
		Parallel, // used by 324-327
		QBUS, // used by 324-327
		QnX, // used by 324-327
		QnXBus, // used by 324-327
		ROBOT_CPU, // used by 324-327
		RS232C, // used by 324-327
		RS_232C, // used by 324-327
		R_BUS, // used by 324-327
		RemoteI0, // used by 324-327
		RemoteIO, // used by 324-327
		RioObServer, // used by 324-327
		RisuType, // used by 324-327
		Robot_CPU, // used by 324-327
		RoundConnectors, // used by 324-327
		S0, // used by 324-327
		SECURITY, // used by 324-327
		SERCOS, // used by 324-327
		SERIALBUS, // used by 324-327
		SERIALCABLE, // used by 324-327
		SETYOU, // used by 324-327
		SIMPLM_SAFETY_MODULE, // used by 324-327
		SLMP, // used by 324-327
		SOCKET, // used by 324-327
		SOCKET_RECYCLE, // used by 324-327
		SRCOPTION, // used by 324-327
		SSCNETU, // used by 324-327
		SX, // used by 324-327
		S_LINK, // used by 324-327
		Sequencer, // used by 324-327
		SerialCable, // used by 324-327
		SerialMR, // used by 324-327
		SerialMX, // used by 324-327
		SerialNetwork, // used by 324-327
		ServerStation_Network, // used by 324-327
		SlicePowerUnit, // used by 324-327
		Subslot, // used by 324-327
		TLink, // used by 324-327
		TP_NT_CCLINK_NONFIX, // used by 324-327
		TP_NT_CC_IEF_CONKY_LAN, // used by 324-327
		TP_NT_NONE, // used by 324-327
		TypeA, // used by 324-327
		TypeB, // used by 324-327
		TypeC, // used by 324-327
		UNIT_CONFIG, // used by 324-327
		UNKNOWN, // used by 324-327
		UNKOWN, // used by 324-327
		USB_Commu_I_F_Only, // used by 324-327
		USB_ID_I_F_Unit_Only, // used by 324-327
		USER1, // used by 324-327
		USER2, // used by 324-327
		UnKnown, // used by 324-327
		Undefined, // used by 324-327
		UserCCLink, // used by 324-327
		VBus, // used by 324-327
		WIRING_SPECIFIC, // used by 324-327
		CCLINK_IE = 408, // used by 324-327
		CCLinkIE, // used by 324-327
		CC_IE, // used by 324-327
	}

	/// <summary>オブジェクト種別</summary>
	public enum ObjectType
	{
		/// <summary>通常オブジェクトタイプ</summary>
		EOBJECT,
		/// <summary>ユニットオブジェクトタイプ</summary>
		EUNIT,
		/// <summary>BASEオブジェクトタイプ</summary>
		EBASEUNIT,
		/// <summary>拡張ベースタイプ</summary>
		EEXBASEUNIT,
		/// <summary>CPUユニットタイプ</summary>
		ECPUUNIT,
		/// <summary>ネットワークユニットタイプ</summary>
		ENETWORKUNIT,
		/// <summary>CPUネットワークユニットタイプ</summary>
		ECPUNETWORKUNIT,
		/// <summary>ネットワーク部品タイプ</summary>
		ENETWORKBASE,
		/// <summary>ネットワークケーブルタイプ</summary>
		ENETWORKCABLE,
		/// <summary>FXユニットオブジェクト</summary>
		EFXUNIT,
		/// <summary>FX拡張ユニットオブジェクト</summary>
		EFXEXUNIT,
		/// <summary>GOTユニットオブジェクト</summary>
		EGOTUNIT,
		/// <summary>バスケーブルタイプ</summary>
		EBUSCABLE,
		/// <summary>ビットマップオブジェクトタイプ</summary>
		EBITMAP,
		/// <summary>テキストオブジェクトタイプ</summary>
		ETEXT,
		/// <summary>BASE上部品用汎用ユニット</summary>
		EGENERALUNITFORBASE,
		/// <summary>リンクファイルオブジェクトタイプ</summary>
		ELINKFILE,
		/// <summary>汎用ユニットオブジェクトタイプ</summary>
		EGENERALUNIT,
		/// <summary>ユニット情報設定オブジェクトタイプ</summary>
		EUNITCONFIG,
		/// <summary>パーソナルコンピュータオブジェクトタイプ</summary>
		EPERSONALCOMPUTER,
		/// <summary>楕円オブジェクトタイプ</summary>
		EELLIPSE,
		/// <summary>直線オブジェクトタイプ</summary>
		ESTRAIGHTLINE,
		/// <summary>抽象のユニット情報設定オブジェクトタイプ</summary>
		EUNITCONFIG_ABSTRACT,
		/// <summary>詳細ユニット情報設定オブジェクトタイプ</summary>
		ELUNITCONFIG,
		/// <summary>ベースレス付属部品オブジェクトタイプ</summary>
		EBASELESSACCESSORY,
		/// <summary>ベースレス部品オブジェクトタイプ</summary>
		EBASELESS,
		/// <summary>ベースレス電源部品オブジェクトタイプ</summary>
		EBASELESSPOWERUNIT,
		/// <summary>ベースレスオプション部品オブジェクトタイプ</summary>
		EBASELESSOPTIONUNIT,
		/// <summary>ベースレスユニットオブジェクトタイプ</summary>
		EBASELESSUNIT,
		/// <summary>ベースレスエンドカバー部品オブジェクトタイプ</summary>
		EBASELESSENDCOVER,
		/// <summary>ベースレスCPUユニットオブジェクトタイプ</summary>
		EBASELESSCPUUNIT,
		/// <summary>LCPUユニットタイプ</summary>
		ELCPUUNIT,
		/// <summary>FXユニット情報設定オブジェクト</summary>
		EFXUNITCONFIG,
		/// <summary>ベースレスFXユニットオブジェクトタイプ</summary>
		EBASELESSFXUNIT,
		/// <summary>FX CPUタイプ</summary>
		EFXCPUUNIT,
		/// <summary>四角形オブジェクトタイプ</summary>
		ERECTANGLE,
		/// <summary>BASEユニット上部品用汎用ユニット</summary>
		EGENERALUNITFORBASEUNIT,
		/// <summary>ロボットユニットタイプ</summary>
		EROBOTUNIT,
		/// <summary>CC-Link</summary>
		ECCLINKUNIT,
		/// <summary>枝線部品</summary>
		ELBRANCHUNIT,
		/// <summary>延長部品</summary>
		ELEXTENDUNIT,
		/// <summary>CC-Link IE Field</summary>
		ECCLINKIEFIELDUNIT,
		/// <summary>AS-i</summary>
		EASLINKUNIT,
		/// <summary>AS-i情報設定オブジェクト</summary>
		EASLINKUNITCONFIG,
		/// <summary>Ethernetユニットタイプ</summary>
		EETHERNETUNIT,
		/// <summary>Ethernetユニット情報設定オブジェクト</summary>
		EETHERNETUNITCONFIG,
		/// <summary>QnUDユニット情報設定オブジェクト</summary>
		EQNXUNITCONFIG,
		/// <summary>FXVユニット情報設定オブジェクト</summary>
		EFXVUNITCONFIG,
		/// <summary>CC-IE(C-Net対応)独自設定オブジェクト</summary>
		ECCIEFBASICUNITCONFIG,
		/// <summary>CC-Link IE TSN</summary>
		ECCLINKIETSNUNIT,
		ABUS = 50, // used by 324-327
		AC, // used by 324-327
		ANetworkUnit, // used by 324-327
		APModel, // used by 324-327
		APUnitInput, // used by 324-327
		AY41, // used by 324-327
		AY42, // used by 324-327
		Accessory, // used by 324-327
		AnyObject, // used by 324-327
		AutoCollection, // used by 324-327
		BASELESS, // used by 324-327
		BASELESSITEM, // used by 324-327
		BASICCONF, // used by 324-327
		BASIC_FXV_ETH, // used by 324-327
		BATCH, // used by 324-327
		BBUS, // used by 324-327
		BCHB, // used by 324-327
		BCHL, // used by 324-327
		BCHS, // used by 324-327
		BRANCH_MODULE, // used by 324-327
		BTBOX, // used by 324-327
		BTerminal, // used by 324-327
		BUS_CPU_UNIT, // used by 324-327
		BaseLessCPU_SFUnit, // used by 324-327
		BaseLessCPU_WofSFUnit, // used by 324-327
		BaselessCPUForMnet, // used by 324-327
		BaselessNetwork, // used by 324-327
		BaselessPowerSupplyUnit, // used by 324-327
		BlankUnit, // used by 324-327
		Box, // used by 324-327
		BranchLine, // used by 324-327
		BranchUnit, // used by 324-327
		BuiltInCCIEB, // used by 324-327
		CABLE, // used by 324-327
		CB5ACPU, // used by 324-327
		CCIEB, // used by 324-327
		CCIEBLSlave, // used by 324-327
		CCIEFArrayConfigWindow, // used by 324-327
		CCIEFBasicConfigWindow, // used by 324-327
		CCIELink, // used by 324-327
		CCLINK2, // used by 324-327
		CCLINKIE, // used by 324-327
		CCLINKNET10, // used by 324-327
		CCLINK_IE, // used by 324-327
		CCLINK_IEF, // used by 324-327
		CCLINK_OF_MASTER, // used by 324-327
		CCLinkDirectCoupling, // used by 324-327
		CCLinkIEFBasic, // used by 324-327
		CC_LINK_IE_Field_Network_General_Unit, // used by 324-327
		CC_LINK_IE_Series_master_module, // used by 324-327
		CF, // used by 324-327
		CIM, // used by 324-327
		CONNECTOR, // used by 324-327
		CPUPART, // used by 324-327
		CPUTrinity, // used by 324-327
		CPU_MODULE, // used by 324-327
		CPU_TYPE_BASE, // used by 324-327
		CPUforMultipleCPU, // used by 324-327
		CUSTOM, // used by 324-327
		Cable, // used by 324-327
		CableQnX, // used by 324-327
		CablesInfo, // used by 324-327
		CcieControlNetwork, // used by 324-327
		CcieFieldNetwork, // used by 324-327
		CcieRoundConnecter, // used by 324-327
		CommUnit, // used by 324-327
		Config, // used by 324-327
		ConfigUnit, // used by 324-327
		ConnectPointVariableUnit, // used by 324-327
		Connector, // used by 324-327
		ControllerCPU, // used by 324-327
		DISPUNIT, // used by 324-327
		Device, // used by 324-327
		DeviceBlock, // used by 324-327
		Display, // used by 324-327
		DisplayUnit, // used by 324-327
		EIoneInterfaceUnit, // used by 324-327
		ENCCPU, // used by 324-327
		END, // used by 324-327
		END_COVER, // used by 324-327
		ENGLOGIC, // used by 324-327
		EQUIPPING_ROBOT, // used by 324-327
		EQUIPPING_UNIT, // used by 324-327
		ESEEConfiguration, // used by 324-327
		ETHCONF, // used by 324-327
		EXE, // used by 324-327
		EXE_BASE, // used by 324-327
		EXE_UNIT, // used by 324-327
		EXE_UNIT_ADL, // used by 324-327
		EXE_UNIT_ADR, // used by 324-327
		EXPANSION_BASE, // used by 324-327
		EXPANSION_MODULE, // used by 324-327
		EXTEND_BASE_UNIT, // used by 324-327
		EXTENSION_BASE_UNIT, // used by 324-327
		EmbeddedPLC, // used by 324-327
		Empty, // used by 324-327
		ExtendedModelCollection, // used by 324-327
		ExtensionBase, // used by 324-327
		ExtentionBase, // used by 324-327
		FAN_UNIT, // used by 324-327
		FCPU, // used by 324-327
		FENCE_UNIT, // used by 324-327
		FILE_LINK, // used by 324-327
		FSC_OBJ_DGENERAL, // used by 324-327
		FSC_OBJ_NETWORK_DUP, // used by 324-327
		FSC_OBJ_NULL, // used by 324-327
		FSC_OBJ_SGENERAL, // used by 324-327
		FXVGeneralUnit, // used by 324-327
		FXVOptionSlot, // used by 324-327
		FXVSFC, // used by 324-327
		FXVUnit, // used by 324-327
		FXV_RemoteIO_OnOff_Follow, // used by 324-327
		FXV_RemoteIO_OnOff_Master, // used by 324-327
		Fix, // used by 324-327
		FreeText, // used by 324-327
		GD_FOLDER, // used by 324-327
		GD_NET_CABLE, // used by 324-327
		GOTSerialUse, // used by 324-327
		GOTSeries, // used by 324-327
		GOTSeriesOption, // used by 324-327
		GOT_BITMAP, // used by 324-327
		GW_NETW, // used by 324-327
		GenericDevice, // used by 324-327
		GoeUnit, // used by 324-327
		GotSeries, // used by 324-327
		HMI, // used by 324-327
		HMIBasic, // used by 324-327
		HMIUnit, // used by 324-327
		HardWiring3, // used by 324-327
		ID_BOX_GENERAL, // used by 324-327
		ID_BOX_NETWORK, // used by 324-327
		ID_T_BOX, // used by 324-327
		IF, // used by 324-327
		IF2, // used by 324-327
		ILINK, // used by 324-327
		IMAGE, // used by 324-327
		INTELLIGENT_UNIT, // used by 324-327
		IO, // used by 324-327
		IOConfigurationModule, // used by 324-327
		IOLine, // used by 324-327
		IOPoints, // used by 324-327
		IOUnit, // used by 324-327
		IO_MODULE, // used by 324-327
		IO_MODULE_FOR_MBASE, // used by 324-327
		IfCommUnit, // used by 324-327
		Image, // used by 324-327
		ImageFile, // used by 324-327
		InformationCableRackTransmission, // used by 324-327
		IntellectualDevice, // used by 324-327
		IntelliAPU, // used by 324-327
		IntelligentModule, // used by 324-327
		Invalid, // used by 324-327
		Jumper, // used by 324-327
		KB_CINECT, // used by 324-327
		LANCoaxialCable, // used by 324-327
		LANOpticalFiberCable, // used by 324-327
		LINE_STRAIGHT, // used by 324-327
		LOCAL_EXTENDEDUNIT, // used by 324-327
		LOGICALUNIT, // used by 324-327
		LUNIT, // used by 324-327
		Line, // used by 324-327
		LinkUnit, // used by 324-327
		MAINLINE, // used by 324-327
		MAIN_BASE_UNIT, // used by 324-327
		MAIN_UNIT, // used by 324-327
		MASTER_EXTENDEDUNIT, // used by 324-327
		MECHATROLINKIII_ENCODER, // used by 324-327
		MECHATROLINKIII_IO, // used by 324-327
		MECHATROLINKII_ENCODER, // used by 324-327
		MECHATROLINKII_IO, // used by 324-327
		MELNETH_CoreUnit, // used by 324-327
		MELSECNET, // used by 324-327
		MELSECNET10, // used by 324-327
		MELSECNET10CCLINKNET10BRANCHUnit, // used by 324-327
		MELSECNETHColumn, // used by 324-327
		MELSECNET_H, // used by 324-327
		MELSECNET_HUB, // used by 324-327
		MELSEC_FXV, // used by 324-327
		MELSEC_LABEL, // used by 324-327
		MELVIRIX_XML, // used by 324-327
		MELVIRIX_XML_CPUINFO, // used by 324-327
		MODULE, // used by 324-327
		MOTION_UNIT, // used by 324-327
		MSFBranch, // used by 324-327
		MTNetwork, // used by 324-327
		MULTICPU_MOTION_UNIT, // used by 324-327
		MY_NETWORK, // used by 324-327
		Main, // used by 324-327
		MainBase, // used by 324-327
		MainLine, // used by 324-327
		Manipulation, // used by 324-327
		Module, // used by 324-327
		Module2CH, // used by 324-327
		Module4CH, // used by 324-327
		ModuleCCIEFMaster, // used by 324-327
		ModuleUnit, // used by 324-327
		MultiCPUUnit, // used by 324-327
		MultiPointTranslationCollection, // used by 324-327
		NAMEPLATE, // used by 324-327
		NAMEPLATENUMBER, // used by 324-327
		NETCONNECTOR, // used by 324-327
		NETUNIT, // used by 324-327
		NETWORK_GENERATOR, // used by 324-327
		NETWORK_MODULE, // used by 324-327
		NETWORK_MODULE_U, // used by 324-327
		NETWORK_TYPE_BASE, // used by 324-327
		NON, // used by 324-327
		NONE, // used by 324-327
		NQ_BASIC_UNIT, // used by 324-327
		NT_CABLE, // used by 324-327
		NW, // used by 324-327
		NW_CABLE, // used by 324-327
		Net, // used by 324-327
		NetworkCableName, // used by 324-327
		NetworkModule, // used by 324-327
		NetworkType, // used by 324-327
		NonePLCIntelligentModule, // used by 324-327
		OBJECT_MAINLINE, // used by 324-327
		OBJECT_NETWORKCABLE_O, // used by 324-327
		OBJECT_TYPE_BASEMODULE, // used by 324-327
		OBJECT_TYPE_HBASE, // used by 324-327
		OBJECT_TYPE_INTELLIGENT, // used by 324-327
		OBJECT_TYPE_UNITT, // used by 324-327
		OBJECT_TYPE_USB, // used by 324-327
		OBJ_BRANCH, // used by 324-327
		OBJ_POWER, // used by 324-327
		OBJ_TY_BASE_EXTEND_CABLE, // used by 324-327
		OBJ_TY_BRANCH_LINE, // used by 324-327
		OBJ_TY_COUPLER, // used by 324-327
		OBJ_TY_EC_CPU, // used by 324-327
		OBJ_TY_EXTENDED_BASE_UNIT, // used by 324-327
		OBJ_TY_EXTEND_UNIT, // used by 324-327
		OBJ_TY_FXV_NBCOM_MASTER, // used by 324-327
		OBJ_TY_MAIN_LINE, // used by 324-327
		OBJ_TY_NONE, // used by 324-327
		OBJ_TY_PARTS, // used by 324-327
		OBJ_TY_PSG, // used by 324-327
		OBJ_TY_UNKNOWN, // used by 324-327
		OBT_AS_I_LINK_U, // used by 324-327
		OBT_BASE_UNIT, // used by 324-327
		OBT_EXT_MODULE_EXE, // used by 324-327
		OBT_IO_UNIT, // used by 324-327
		OBT_UNIFICATION, // used by 324-327
		OBT_UNIT_EX, // used by 324-327
		OPT, // used by 324-327
		OTHER, // used by 324-327
		OTHER_POWER_BASIC_UNIT, // used by 324-327
		OTHER_SLOTCONNECTIONPOINT, // used by 324-327
		OTHER_SLOTDUMMY, // used by 324-327
		OTHER_UNITCONNECTIONPOINT, // used by 324-327
		OT_IOUNIT, // used by 324-327
		OT_POWERUNIT, // used by 324-327
		OT_SPUNIT, // used by 324-327
		OT_SYNS_GENERALUNIT, // used by 324-327
		OT_TEXT_OL, // used by 324-327
		ObjectEndCover, // used by 324-327
		ObjectExtensionCoupler, // used by 324-327
		ObjectExtensionPower, // used by 324-327
		ObjectNone, // used by 324-327
		ObjectNormalCoupler, // used by 324-327
		ObjectSeriesCPUBase, // used by 324-327
		ObjectSeriesCPUExtend, // used by 324-327
		ObjectSeriesExtension, // used by 324-327
		ObjectTypeClone, // used by 324-327
		OperationPanel, // used by 324-327
		OuterFrame, // used by 324-327
		PC, // used by 324-327
		PCUnit, // used by 324-327
		PIO8ch, // used by 324-327
		PLC, // used by 324-327
		POWER_SUPPLY, // used by 324-327
		PREPARING_AREA, // used by 324-327
		PRODUCT_UNIT, // used by 324-327
		PROJECT, // used by 324-327
		PROTOCOL_CONVERTER, // used by 324-327
		PSU, // used by 324-327
		Package, // used by 324-327
		Parameter, // used by 324-327
		Parts, // used by 324-327
		Peripheral, // used by 324-327
		PowerSupply, // used by 324-327
		PowerUnit, // used by 324-327
		ProfileAssemblyFXV, // used by 324-327
		ProfileAssemblyFXVInputVirtual, // used by 324-327
		Q80BD_J61BT11, // used by 324-327
		QCCommonGotController, // used by 324-327
		QJ61BT11, // used by 324-327
		QJ61BT11N, // used by 324-327
		QJ71BR14, // used by 324-327
		QSeriesMCPUUnit1Slot, // used by 324-327
		QU_CNIO, // used by 324-327
		QU_CNNT, // used by 324-327
		QU_CNNT2, // used by 324-327
		QU_INPT, // used by 324-327
		QjCpuLimitedToNormalMode, // used by 324-327
		QnXBaseUnit, // used by 324-327
		QnXFieldBusInputUnit, // used by 324-327
		QnXPipeSecondUnit, // used by 324-327
		RACK, // used by 324-327
		RECordASLink, // used by 324-327
		REDUNDANT_UNIT, // used by 324-327
		RFIGURE, // used by 324-327
		RJ71Q71, // used by 324-327
		RJ72GF11T2, // used by 324-327
		RJ72Q71, // used by 324-327
		RNCPU, // used by 324-327
		ROBOT_CONTROLLER, // used by 324-327
		ROBOT_ERROR_DISPLAY, // used by 324-327
		RS232D_Cable, // used by 324-327
		RackDevice, // used by 324-327
		ReadSingle, // used by 324-327
		Redundant_Cpu, // used by 324-327
		RemoteBase, // used by 324-327
		RemoteIOStation, // used by 324-327
		RobotHMI, // used by 324-327
		SAFETY_0PU, // used by 324-327
		SCBlockIOUnit, // used by 324-327
		SCConversionUnit, // used by 324-327
		SCLUnit, // used by 324-327
		SCMESInterfaceUnit, // used by 324-327
		SCNetworkModuleUnit, // used by 324-327
		SCOperationPanelUnit, // used by 324-327
		SCPUUnit, // used by 324-327
		SC_CAMERA_UNIT, // used by 324-327
		SC_CARD, // used by 324-327
		SC_MAIN_LINE, // used by 324-327
		SC_POWER, // used by 324-327
		SC_TOOL_NETWORK_CABLE_O, // used by 324-327
		SDCard_MasterLocal, // used by 324-327
		SERVO_AMPLIFIER, // used by 324-327
		SFUnit, // used by 324-327
		SLOT_BASE_UNIT, // used by 324-327
		SLOT_UNIT, // used by 324-327
		SPModule, // used by 324-327
		STATIC_BITMAP, // used by 324-327
		SUB_CPU_MODULE, // used by 324-327
		SUB_UNIT, // used by 324-327
		SafetyCPU, // used by 324-327
		ScBaselessCPUUnit, // used by 324-327
		ScIntelligentUnit, // used by 324-327
		ScIntelligentUnitLocal, // used by 324-327
		ScLocalUnit, // used by 324-327
		SerialBus, // used by 324-327
		SerialUnit, // used by 324-327
		SeriesNetwork, // used by 324-327
		ServoAmplifier, // used by 324-327
		SingleMainLine, // used by 324-327
		SketchBook, // used by 324-327
		SlaveUnit, // used by 324-327
		Slot, // used by 324-327
		StartEnd, // used by 324-327
		SystemConfigNetwork, // used by 324-327
		SystemConfigUnit, // used by 324-327
		TRINITY_UNIT, // used by 324-327
		TYPE_BASE_LESS_DBL, // used by 324-327
		TYPE_CPU_UNIT, // used by 324-327
		TYPE_DOUBLE_ACPU_UNIT, // used by 324-327
		TYPE_GOT_UNIT, // used by 324-327
		TYPE_UNIT_GENERAL, // used by 324-327
		TYPE_UNIT_GOT2, // used by 324-327
		TYPE_UNIT_MAIN, // used by 324-327
		TYPE_UNIT_REMOTE_MASTER, // used by 324-327
		TYPE_UNIT_REMOTE_SUB, // used by 324-327
		TextBlock, // used by 324-327
		TextBoard, // used by 324-327
		TrinityUnit, // used by 324-327
		TwoLines_MainLine, // used by 324-327
		UILINK, // used by 324-327
		UNDEFINED, // used by 324-327
		UNITCONNECTIONPOINT, // used by 324-327
		UNIT_BASE_TYPE2, // used by 324-327
		UNIT_BOARD, // used by 324-327
		UNIT_TRANS, // used by 324-327
		UNKNOWN, // used by 324-327
		Unknown, // used by 324-327
		UnknownUnit, // used by 324-327
		VariableODL, // used by 324-327
		WORKSPACE, // used by 324-327
		WithoutProfileUnit, // used by 324-327
		XQBaseUnit, // used by 324-327
		eBaselessCPUbuilding, // used by 324-327
		eCPUbuilding, // used by 324-327
		eOtherMakerCPU, // used by 324-327
		msfObjBaselessCpuIntelligentUnit, // used by 324-327
		msfObjMotionCPUUnit, // used by 324-327
		msfObjPCCPUUnit, // used by 324-327
		msfObjSimpleCPUUnit, // used by 324-327
		MelsecConnector = 437, // used by 324-327
		UNITPRESET = 438, // used by 324-327
		STATION = 439, // used by 324-327
		OT_CPUUNIT = 440, // used by 324-327
	}

	/// <summary>操作モード</summary>
	public enum OperationType
	{
		/// <summary>動作タイプ無し</summary>
		ENONE,
		/// <summary>部品追加</summary>
		EADD,
		/// <summary>部品削除</summary>
		EDELETE,
		/// <summary>部品変更</summary>
		ECHANGE,
		/// <summary>部品選択</summary>
		ESELECT,
		/// <summary>部品取得</summary>
		EGET,
		AddObjects = 6, // used by 324-327
		All, // used by 324-327
		Branch, // used by 324-327
		Default, // used by 324-327
		DeleteObjects, // used by 324-327
		Edit, // used by 324-327
		GROUP, // used by 324-327
		MOD, // used by 324-327
		MODIFIER, // used by 324-327
		MODIFY, // used by 324-327
		Mod, // used by 324-327
		Modified, // used by 324-327
		Modify, // used by 324-327
		Move, // used by 324-327
		OPE_ADD, // used by 324-327
		PRE_OFFILE_INFO_GET_OPERATION, // used by 324-327
		PartsUpdate, // used by 324-327
		Read, // used by 324-327
		ReadObject, // used by 324-327
		Replace, // used by 324-327
		SET_COPYOBJECTS, // used by 324-327
		SelectObjects, // used by 324-327
		UPDATE, // used by 324-327
		Undo, // used by 324-327
		UnregisterObject, // used by 324-327
		Update, // used by 324-327
		UpdateObjectRequestion, // used by 324-327
	}

	/// <summary>
	/// Drawing order for a selected object. The values come from position: TopMost is 0 and Bottom
	/// is 1. MenuKind also has TopMost and Bottom, but with different numbers, so the two enums
	/// cannot be cast into each other.
	/// </summary>
	public enum OrderMode
	{
		/// <summary>最前</summary>
		TopMost,
		/// <summary>最後</summary>
		Bottom,
		Down = 2, // used by 324-327
		DrawOrderHighest, // used by 324-327
		FrontMove, // used by 324-327
		Up, // used by 324-327
	}

	/// <summary>プロトコル設定ダイアログに積むCPU種別</summary>
	public enum ParamCPUType
	{
		/// <summary>
		/// The CPU kinds take values from their position, from 0 (EPARAM_TYPE_NONE) to 11
		/// (EPARAM_TYPE_LJ72GF15_T2). Inserting a member in the middle renumbers every later one.
		/// </summary>
		EPARAM_TYPE_NONE,
		/// <summary>
		/// Value 1.
		/// </summary>
		EPARAM_TYPE_L02CPU,
		/// <summary>
		/// Value 2.
		/// </summary>
		EPARAM_TYPE_L26CPU_BT,
		/// <summary>
		/// Value 3.
		/// </summary>
		EPARAM_TYPE_L02CPU_P,
		/// <summary>
		/// Value 4.
		/// </summary>
		EPARAM_TYPE_L26CPU_PBT,
		/// <summary>
		/// Value 5.
		/// </summary>
		EPARAM_TYPE_L02SCPU,
		/// <summary>
		/// Value 6.
		/// </summary>
		EPARAM_TYPE_L06CPU,
		/// <summary>
		/// Value 7.
		/// </summary>
		EPARAM_TYPE_L26CPU,
		/// <summary>
		/// Value 8.
		/// </summary>
		EPARAM_TYPE_L02SCPU_P,
		/// <summary>
		/// Value 9.
		/// </summary>
		EPARAM_TYPE_L06CPU_P,
		/// <summary>
		/// Value 10.
		/// </summary>
		EPARAM_TYPE_L26CPU_P,
		/// <summary>
		/// Value 11, the last CPU kind. The FX kinds in ParamFXCPUType start at 10000, so appending
		/// members here cannot collide with them unless the list grows far beyond its present size.
		/// </summary>
		EPARAM_TYPE_LJ72GF15_T2,
		L02_SC = 12, // used by 324-327
		L06_DUAL, // used by 324-327
		L26_DUAL, // used by 324-327
		LHEAD, // used by 324-327
		QR_IEF_DUAL, // used by 324-327
		RnSF_SC, // used by 324-327
		SC04_01, // used by 324-327
		SC09_01, // used by 324-327
	}

    /// <summary>プロトコル設定ダイアログに積むFX,FXCPU種別</summary>
    public enum ParamFXCPUType
    {
        /// <summary>
        /// EPARAM_TYPE_NONE is 0 here as well as in ParamCPUType, so a 0 means "none" in either
        /// enum.
        /// </summary>
        EPARAM_TYPE_NONE = 0,
        /// <summary>
        /// The FX series numbers start at 10000. This keeps them separate from the ParamCPUType
        /// values 0 to 11, so a single integer can show which enum it came from.
        /// </summary>
        EPARAM_TYPE_SERIES = 10000,             // FX主要シリーズ
        /// <summary>
        /// Value 10001. The series members after EPARAM_TYPE_SERIES count up by one from 10000.
        /// </summary>
        EPARAM_TYPE_SERIES_FX3U,                // FX3Uシリーズ
        /// <summary>
        /// Value 10002.
        /// </summary>
        EPARAM_TYPE_SERIES_FX3UC,               // FX3UCシリーズ
        /// <summary>
        /// Value 10003.
        /// </summary>
        EPARAM_TYPE_SERIES_FX3UC_LT,            // FX3UCシリーズ(LT)
        /// <summary>
        /// Value 10004.
        /// </summary>
        EPARAM_TYPE_SERIES_FX3G,                // FX3Gシリーズ
        /// <summary>
        /// Value 10005.
        /// </summary>
        EPARAM_TYPE_SERIES_FX3GC,               // FX3GCシリーズ
        /// <summary>
        /// Value 10006.
        /// </summary>
        EPARAM_TYPE_SERIES_FX3S,                // FX3Sシリーズ
        /// <summary>
        /// Value 10007, the last series. The numbers come from order, so a new series should be
        /// appended after this line rather than inserted before it.
        /// </summary>
        EPARAM_TYPE_SERIES_FX3GE,               // FX3GEシリーズ
    }

	/// <summary>接続種別</summary>
	public enum ParameterConnecType
	{
		/// <summary>未接続</summary>
		EPARAMETER_CONNECTYPE_UNCONNECTION = 0x00000000,
		/// <summary>USB</summary>
		EPARAMETER_CONNECTYPE_USB = 0x00000045,
		/// <summary>RS232</summary>
		EPARAMETER_CONNECTYPE_RS232 = 0x00000042,
		/// <summary>RS232,RS442</summary>
		EPARAMETER_CONNECTYPE_RS442_RS232 = 0x00000044,
		/// <summary>RS442</summary>
		EPARAMETER_CONNECTYPE_RS442 = 0x00000043,
	}

	/// <summary>プロトコルパラメータダイアログで設定を積む元種別</summary>
	public enum ParameterRoutingType
	{
		/// <summary>CPU:接続先CPU</summary>
		EPARAMETERROUTING_CPU = 0x00000000,
		/// <summary>CH1:通信ドライバ１</summary>
		EPARAMETERROUTING_CH1 = 0x00000001,
		/// <summary>CH2:通信ドライバ２</summary>
		EPARAMETERROUTING_CH2 = 0x00000002,
		/// <summary>CH3:通信ドライバ３</summary>
		EPARAMETERROUTING_CH3 = 0x00000003,
		/// <summary>CH4:通信ドライバ４</summary>
		EPARAMETERROUTING_CH4 = 0x00000004,
	}

	/// <summary>属性種別</summary>
	public enum ParameterType
	{
		/// <summary>属性情報</summary>
		EPARAMETER,
		/// <summary>パーソナルコンピュータ属性情報</summary>
		EPARAMETERPERSONALCOMPUTER,
		/// <summary>ネットワーク属性情報</summary>
		EPARAMETERIF,
		/// <summary>プロトコルパラメータ属性情報</summary>
		EPARAMETERROUTING,
		/// <summary>GOT属性情報</summary>
		EPARAMETERGOT,
		/// <summary>1Sq通信情報（SoftGOT）属性情報</summary>
		EPARAMETERCH,
		/// <summary>インターフェース設定属性情報</summary>
		EPARAMETERHOST,
		/// <summary>ユニット種別</summary>
		EPARAMETERUNIT,
		CPUUNIT = 8, // used by 324-327
		ChanelBus, // used by 324-327
		ETHERNET, // used by 324-327
		EthernetAccessCPUParameter, // used by 324-327
		FXV_PROFILE, // used by 324-327
		FXValueParameter, // used by 324-327
		GOT0, // used by 324-327
		GOTPreferences, // used by 324-327
		GOT_PARAMETER, // used by 324-327
		GOT_TYPE, // used by 324-327
		GotEquipment, // used by 324-327
		MSF_MODULE, // used by 324-327
		NT_UNITPARAMUNIT, // used by 324-327
		Network, // used by 324-327
		Normal, // used by 324-327
		PARAMETERTYPE_NETWORKSETTING, // used by 324-327
		PARAMETER_NETWORK, // used by 324-327
		PARAMETER_TYPE_CPU, // used by 324-327
		PARAMETER_TYPE_OPTION, // used by 324-327
		PARAMETER_VERTICAL, // used by 324-327
		PC, // used by 324-327
		PUUnit, // used by 324-327
		P_GOT, // used by 324-327
		ParameterTypeUnit, // used by 324-327
		PartsModuleUnitSetting, // used by 324-327
		ProtocolSetting_Port, // used by 324-327
		RelationUnitConfigID, // used by 324-327
		Relative, // used by 324-327
		SPECIFIC_UNIT, // used by 324-327
		STATION_NO, // used by 324-327
		THREE, // used by 324-327
		U, // used by 324-327
		UNITPARAMETER, // used by 324-327
		UnitParameter, // used by 324-327
		UnitType1, // used by 324-327
	}

	/// <summary>ユニット種別</summary>
	public enum ParameterUnitType
	{
		/// <summary>未実装</summary>
		EPARAMETER_UNIT_TYPE_BLANK = 0x00,
		/// <summary>空き</summary>
		EPARAMETER_UNIT_TYPE_EMPTY = 0x01,
		/// <summary>入力</summary>
		EPARAMETER_UNIT_TYPE_IN = 0x02,
		/// <summary>出力</summary>
		EPARAMETER_UNIT_TYPE_OUT = 0x03,
		/// <summary>インテリジェント</summary>
		EPARAMETER_UNIT_TYPE_SP = 0x04,
		/// <summary>CPU</summary>
		EPARAMETER_UNIT_TYPE_CPU = 0x05,
		/// <summary>入出力混合</summary>
		EPARAMETER_UNIT_TYPE_MIX_IN_OUT = 0x06,
		/// <summary>CPU空き</summary>
		EPARAMETER_UNIT_TYPE_CPU_EMPTY = 0x11,
		/// <summary>他CPU</summary>
		EPARAMETER_UNIT_TYPE_CPU_OTHER = 0x12,
		/// <summary>電源</summary>
		EPARAMETER_UNIT_TYPE_POWER = 0x21,
		/// <summary>マルチ</summary>
		EPARAMETER_UNIT_TYPE_MULTI = 0x22,
		/// <summary>2スロット空き（前側）</summary>
		EPARAMETER_UNIT_TYPE_EMPTY_2SLOT_S = 0x23,
		/// <summary>2スロット空き（後側）</summary>
		EPARAMETER_UNIT_TYPE_EMPTY_2SLOT_L = 0x24,
		/// <summary>高速入力</summary>
		EPARAMETER_UNIT_TYPE_HSIN = 0x25,
		/// <summary>割込み</summary>
		EPARAMETER_UNIT_TYPE_INTR = 0x26,
		/// <summary>入出力混合（同一番号）</summary>
		EPARAMETER_UNIT_TYPE_MIX_SAME_NO = 0x27,
		/// <summary>入出力混合（半分）</summary>
		EPARAMETER_UNIT_TYPE_MIX_HALF = 0x28,
		/// <summary>基本ベース</summary>
		EPARAMETER_UNIT_TYPE_BASEUNIT = 0x31,
		/// <summary>増設ベース</summary>
		EPARAMETER_UNIT_TYPE_EXBASEUNIT = 0x32,
		/// <summary>CC-IEユニット</summary>
		EPARAMETER_UNIT_TYPE_CCIE_UNIT = 0x33,
		/// <summary>MELSECNETユニット</summary>
		EPARAMETER_UNIT_TYPE_MELSECNET_UNIT = 0x34,
		/// <summary>Ethernetユニット</summary>
		EPARAMETER_UNIT_TYPE_ETHERNET_UNIT = 0x35,
		/// <summary>CC-Linkユニット</summary>
		EPARAMETER_UNIT_TYPE_CCLINK_UNIT = 0x36,
		/// <summary>GOT</summary>
		EPARAMETER_UNIT_TYPE_GOT = 0x41,
		/// <summary>GOTオプション</summary>
		EPARAMETER_UNIT_TYPE_GOT_OPTION = 0x42,
		/// <summary>パーソナルコンピュータ</summary>
		EPARAMETER_UNIT_TYPE_PERSONALCOMPUTER = 0x51,
		/// <summary>パーソナルコンピュータオプション</summary>
		EPARAMETER_UNIT_TYPE_PERSONALCOMPUTER_OPTION = 0x52,
		/// <summary>LCPU</summary>
		EPARAMETER_UNIT_TYPE_LCPU = 0x60,
		/// <summary>LCPU入出力</summary>
		EPARAMETER_UNIT_TYPE_LCPU_IN_OUT = 0x61,
		/// <summary>CC-Link LCPU用</summary>
		EPARAMETER_UNIT_TYPE_LCPU_CCLINK = 0x62,
		CCIEControl = 99, // used by 324-327
		CCIEControlEnhanceType, // used by 324-327
		CCIEControlExtend1, // used by 324-327
		CCIEMaster, // used by 324-327
		CCIEMasterExtend1, // used by 324-327
		CCIEMasterType2, // used by 324-327
		CCIEMasterType2Extend1, // used by 324-327
		CCIEMasterType3, // used by 324-327
		CCIEMasterType3Extend1, // used by 324-327
		FX_POWER, // used by 324-327
		MULTICPU_REFERENCE, // used by 324-327
		GX_W3WD, // used by 324-327
		TAIKI_UNIT_O, // used by 324-327
		TAIKI_UNIT_F, // used by 324-327
		TAIKI_UNIT_C, // used by 324-327
	}

	/// <summary>プロファイル条件</summary>
	public enum ProfileCondition
	{
		/// <summary>なし</summary>
		PROFILECONDITION_NONE = 0x00000000,
		/// <summary>存在する</summary>
		PROFILECONDITION_EXIST = 0x00000001,
		/// <summary>存在しない</summary>
		PROFILECONDITION_NOEXIST = 0x00000002,
		/// <summary>ユニットバージョンなし</summary>
		PROFILECONDITION_NOUNITVERSION = 0x00000003,
		ALTERED_DEFLT_DELETED = 4, // used by 324-327
		ALTERED_DEFLT_EDITED, // used by 324-327
		AS_COMMENT, // used by 324-327
		AdventOld, // used by 324-327
		AdventOldDown, // used by 324-327
		Base, // used by 324-327
		BaseCIO, // used by 324-327
		CanMappingRecieveSocket, // used by 324-327
		CanMappingRelayhSocket, // used by 324-327
		Changed, // used by 324-327
		ConsumptionCurrent, // used by 324-327
		ConsumptionCurrentNIO, // used by 324-327
		DiffCOUNT, // used by 324-327
		DiffVersion, // used by 324-327
		Exists, // used by 324-327
		IN_USE, // used by 324-327
		IOExpectedInBreak, // used by 324-327
		IO_ALONE, // used by 324-327
		MachineType, // used by 324-327
		NONEXISTENCE, // used by 324-327
		NOT_CHECKED, // used by 324-327
		NOT_PROFILE, // used by 324-327
		NOT_REFERENCE_QNX, // used by 324-327
		NOT_SUPPORT_QNX, // used by 324-327
		NotExistOutBreak, // used by 324-327
		OtherUnit, // used by 324-327
		PF_ENABLE, // used by 324-327
		PROFILE_APPLY, // used by 324-327
		PROFILE_EXIST, // used by 324-327
		PROFILE_MATCH_ANY, // used by 324-327
		PROFILE_MATCH_ONLY, // used by 324-327
		PROFILE_NOT_PUBLISH, // used by 324-327
		PROFILE_NOT_READ, // used by 324-327
		ProfileExistWOTypenameSLOT, // used by 324-327
		ProfileExistwithSLOT, // used by 324-327
		QNX_MULTI, // used by 324-327
		QSeriesB, // used by 324-327
		Qn1PAnalog, // used by 324-327
		Restrictions, // used by 324-327
		SP_UNIT_IO_ALONE, // used by 324-327
		Set, // used by 324-327
		TYPE_2, // used by 324-327
		TYPE_3, // used by 324-327
		USERDEFINED_PROFILE_EXIST, // used by 324-327
		Unset, // used by 324-327
	}
	/// <summary>プロパティプロファイル種別</summary>
	public enum PropertyProfileType
	{
		/// <summary>通常</summary>
		PROPERTYPROFILE,
		/// <summary>FXV用</summary>
		PROPERTYPROFILEFXV,
		SingleUnitProfile = 2, // used by 324-327
	}


	/// <summary>プロパティ定義種別</summary>
	public enum PropertyType
	{
		/// <summary>プロパティ定義情報</summary>
		EPROPERTY,
		/// <summary>コネクトポイント情報</summary>
		EPROPERTYCONNECTIONPOINT,
		/// <summary>情報取得関数を呼出すかの情報</summary>
		EPROPERTYUSEFUNCTION,
		/// <summary>フォント情報</summary>
		EPROPERTYFONT,
		/// <summary>色情報</summary>
		EPROPERTYCOLOR,
		/// <summary>線情報</summary>
		EPROPERTYLINE,
		/// <summary>ファイル情報</summary>
		EPROPERTYLINKFILEINFO,
		/// <summary>ネットワーク、コネクトポロント情報</summary>
		EPROPERTYCONNECTINFO,
		/// <summary>ユニット情報表示</summary>
		EPROPERTYDISPLAYUNIT,
		/// <summary>拡張プロパティ情報</summary>
		EPROPERTYEXTEND,
		/// <summary>定義種別</summary>
		EPROPERTYPROFILE,
		/// <summary>全般情報</summary>
		EPROPERTYGENERALINFO,
		BofoO_Profile = 12, // used by 324-327
		CONNECT, // used by 324-327
		CONPOINT, // used by 324-327
		CommonProfile, // used by 324-327
		Connect, // used by 324-327
		ConnectPoint, // used by 324-327
		ConnectPointType, // used by 324-327
		Connection, // used by 324-327
		ExtendProperty1, // used by 324-327
		FSC_PPT_CONNECTPOINT, // used by 324-327
		FSC_PPT_FONT, // used by 324-327
		FSC_PPT_LINKFILE, // used by 324-327
		FillColorID, // used by 324-327
		FontID, // used by 324-327
		LINK_FILE, // used by 324-327
		LineID, // used by 324-327
		LinkFile, // used by 324-327
		LinkOf, // used by 324-327
		MELVIRIX_EXTEND, // used by 324-327
		MODULE_CONNECT_POINT, // used by 324-327
		MSF_CONNECTION_POINT, // used by 324-327
		MSF_PROFILE, // used by 324-327
		OP_PROFILE_SC, // used by 324-327
		ObjectName, // used by 324-327
		PORT, // used by 324-327
		PROFILE_CONNECTION_POINT, // used by 324-327
		PROFILE_UNIT, // used by 324-327
		PROPERTY_LINK, // used by 324-327
		PROPERTY_PROFILE_FXV, // used by 324-327
		PROPERTY_WSLINK_FILE_INFO, // used by 324-327
		PRO_PROFILE_INFO, // used by 324-327
		PRPR_FORM, // used by 324-327
		P_CON_POINT, // used by 324-327
		P_EXTEND, // used by 324-327
		Port, // used by 324-327
		ProfileCondition, // used by 324-327
		ProfileProperty, // used by 324-327
		Proper, // used by 324-327
		S, // used by 324-327
		SCPROP_EXT, // used by 324-327
		TYPE_PROPERTY_CONNECTION_POINT, // used by 324-327
		TYPE_PROPERTY_PROFILE, // used by 324-327
		T_CONNECTIONPOINT, // used by 324-327
		UnitConfigID, // used by 324-327
		UnitExtendType, // used by 324-327
		Unit_Profile, // used by 324-327
		ethernetInfo = 58, // used by 324-327
	}

	/// <summary>ユニット情報表示フラグ</summary>
	public enum UnitVersionDisplayFlag
	{
		/// <summary>ユニット情報カタログ非表示中</summary>
		UNITVERSIONDISPLAYFLAG_NOT_DISPLAY = 0,
		/// <summary>ユニット情報カタログ表示中</summary>
		UNITVERSIONDISPLAYFLAG_DISPLAY = 1,
	}

	/// <summary>情報ビューのプロトコル設定パラメータ共有化方針</summary>
	public enum UnitVersionPolicyType
	{
		/// <summary>方針（新しい情報の値）</summary>
		UNITVERSIONPOLICYTYPE_NEWVERSION = 0,
		/// <summary>方針（本来の値）</summary>
		UNITVERSIONPOLICYTYPE_EQUALVERSION = 1,
		/// <summary>方針（古い情報の値）</summary>
		UNITVERSIONPOLICYTYPE_OLDVERSION = 2,
	}
}
