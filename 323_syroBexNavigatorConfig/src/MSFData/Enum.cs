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
	}
	/// <summary>プロパティプロファイル種別</summary>
	public enum PropertyProfileType
	{
		/// <summary>通常</summary>
		PROPERTYPROFILE,
		/// <summary>FXV用</summary>
		PROPERTYPROFILEFXV,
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
