using System;

namespace syroBex.Navigator.Config.MSFData {
	/// <summary>
	/// MSF_Profileの値を定義する定数クラス
	/// </summary>
	public class MSF_ProfileSpecDefine {

		/// <summary>
		/// プロファイル情報の汎用I/F識別ID
		/// </summary>
		public const string MSFDEF_PROFILESPEC_QX_COMMIFTYPEID_QX = "R_Series";
		/// <summary>
		/// プロファイル情報の汎用I/F識別ID(Q_Series)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_QX_COMMIFTYPEID_Q = "Q_Series";
		/// <summary>
		/// プロファイル情報の汎用I/F識別ID(L_Series)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_QX_COMMIFTYPEID_L = "L_Series";
		/// <summary>
		/// プロファイル情報の汎用I/F識別ID(FX_Series)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_QX_COMMIFTYPEID_FX = "FX_Series";
		/// <summary>
		/// プロファイル情報の汎用I/F識別ID(M2G_Series)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_QX_COMMIFTYPEID_M2G = "M2G_Series";

		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(基本ベース)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_BASICBASE = 0x1000;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(増設ベース)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_EXTENSIONBASE = 0x1100;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(XQ増設ベース)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_XQEXTENSIONBASE = 0x1200;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(その他ベース)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_OTHER_BASE = 0x1300;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(シーケンサCPU)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_SEQUENCER_CPU = 0x2000;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(プロセスCPU)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_PROCESS_CPU = 0x2100;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(C言語専用CPU)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_CLANGUAGE_CPU = 0x2300;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(その他シーケンサCPU)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_SEQUENCER_OTHER_CPU = 0x2400;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(モーションCPU)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_MOTION_CPU = 0x3000;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(NCCPU)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_NC_CPU = 0x3100;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(ロボットCPU)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_ROBOT_CPU = 0x3200;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(その他CPU類)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_OTHER_CPU = 0x3300;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(電源類ユニット)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_POWER = 0x4000;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(入力ユニット)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_INPUT = 0x5000;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(出力ユニット)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_OUTPUT = 0x5100;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(入出力混合ユニット)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_INPUTOUPUT = 0x5200;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(NC関連ユニット)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_NCUNIT = 0x5300;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(割込入力ユニット)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_INTERRUPTINPUT = 0x6000;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(アナログ入力ユニット)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_ANALOGINPUT = 0x6100;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(アナログ出力ユニット)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_ANALOGOUTPUT = 0x6200;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(アナログ入出力混合ユニット)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_ANALOGINPUTOUTPUT = 0x6300;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(温度入力(RTD)ユニット)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_RTDINPUT = 0x6400;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(温度調整ユニット)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_TEMPERATURECONTROL = 0x6500;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(ループ調節ユニット)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_LOOPCONTROL = 0x6600;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(簡易モーション類ユニット)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_SIMPLEMOTION = 0x6700;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(パルスI/Oユニット)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_PULSE_IO_POSITIONING = 0x6800;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(電力計測ユニット)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_ENERGYMEASURING = 0x6900;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(情報系ネットワークパラメータ)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_INFOMATION_NETPARAM = 0x7000;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(制御系ネットワークパラメータ)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_NETWORK_NETPARAM = 0x7500;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(ブランクカバー)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_BLANKCOVER = 0x8000;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(その他ベース装着品)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_OTHER_BASEMOUNT = 0x8100;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(パートナー製品)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_PARTNER = 0xA000;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(その他)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_CATEGORYID_OHTER = 0xE000;

		/// <summary>
		/// プロファイル情報のユニット種別(入力)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_MODULETYPE_INPUT = 0x00;
		/// <summary>
		/// プロファイル情報のユニット種別(高速入力)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_MODULETYPE_HIGHSPEEDINPUT = 0x01;
		/// <summary>
		/// プロファイル情報のユニット種別(出力)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_MODULETYPE_OUTPUT = 0x20;
		/// <summary>
		/// プロファイル情報のユニット種別(入出力混合)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_MODULETYPE_INOUT_MIX = 0x40;
		/// <summary>
		/// プロファイル情報のユニット種別(入出力個別型)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_MODULETYPE_INOUT_BOTHSIDE = 0x60;
		/// <summary>
		/// プロファイル情報のユニット種別(インテリジェントユニット)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_MODULETYPE_INTELLIGENT = 0x80;
		/// <summary>
		/// プロファイル情報のユニット種別(割り込み)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_MODULETYPE_INTERRUPT = 0x81;
		/// <summary>
		/// プロファイル情報のユニット種別(CPU)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_MODULETYPE_CPU = 0x90;
		/// <summary>
		/// プロファイル情報のユニット種別(不定)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_QX_MODULETYPE_NONE = 0xFF;

		/// <summary>
		/// プロファイル情報のユニット区分(基本ベース)
		/// </summary>
		public const UInt32 MSFDEF_PROFILESPEC_QX_BASETYPE_BASIC = 0;
		/// <summary>
		/// プロファイル情報のユニット区分(増設ベース)
		/// </summary>
		public const UInt32 MSFDEF_PROFILESPEC_QX_BASETYPE_EXTENSION = 1;
		/// <summary>
		/// プロファイル情報のユニット区分(XQ交換ベース)
		/// </summary>
		public const UInt32 MSFDEF_PROFILESPEC_QX_BASETYPE_XQ = 2;
		/// <summary>
		/// プロファイル情報のユニット区分(増設ベース(冗長CPU用))
		/// </summary>
		public const UInt32 MSFDEF_PROFILESPEC_QX_BASETYPE_EXTENSION_REDUNDANT = 3;

		/// <summary>
		/// プロファイル情報の通常ベース区分(メイン)
		/// </summary>
		public const UInt32 MSFDEF_PROFILESPEC_QX_BASEATTR_MAIN = 0;
		/// <summary>
		/// プロファイル情報の特殊ベース区分(標準スロット)
		/// </summary>
		public const UInt32 MSFDEF_PROFILESPEC_QX_BASETYPE_POWERLESS = 1;

		/// <summary>
		/// プロファイル情報の特殊ベース区分(電源内蔵スロット)
		/// </summary>
		public const UInt32 MSFDEF_PROFILESPEC_QX_BASETYPE_REDUNDANTPOWER = 2;


		/// <summary>
		/// プロファイル情報の電源種別(標準品)
		/// </summary>
		public const UInt32 MSFDEF_PROFILESPEC_QX_POWERTYPE_NORMAL = 0;

		/// <summary>
		/// プロファイル情報の電源種別(冗長化対応品)
		/// </summary>
		public const UInt32 MSFDEF_PROFILESPEC_QX_POWERTYPE_REDUNDANTPOWER = 1;

		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(Ethernet)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_QX_NETWORKIF_ETHERNET = "Ethernet";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(CPU間Ethernet)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_QX_NETWORKIF_ETHERNET_CPU = "Ethernet_CPU";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(プロセスCPUユニットのローカル間Ethernet)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_QX_NETWORKIF_ETHERNET_P = "Ethernet_P";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(CCIEControl)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_QX_NETWORKIF_CCIECONTROL = "CCLinkIEControl";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(CCIEControl Metal)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_QX_NETWORKIF_CCIECONTROL_METAL = "CCLinkIEControlMetal";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(CCIEField)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_QX_NETWORKIF_CCIEFIELD = "CCLinkIEField";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(CCLIink)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_QX_NETWORKIF_CCLINK = "CCLink";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(NETHOptic)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_QX_NETWORKIF_NETHOPTIC = "NETHoptic";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(NETHCoax)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_QX_NETWORKIF_NETHCOAX = "NETHcoax";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(NETHTwist)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_QX_NETWORKIF_NETHTWIST = "NETHtwist";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(ASLINK)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_QX_NETWORKIF_ASLINK = "ASLINK";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(シリアル)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_QX_NETWORKIF_SERIAL = "Serial";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(Qバス(RBus))
		/// </summary>
		public const string MSFDEF_PROFILESPEC_QX_NETWORKIF_QXBUS = "RBus";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(Qバス(Qバス))
		/// </summary>
		public const string MSFDEF_PROFILESPEC_QX_NETWORKIF_QBUS = "QBus";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(ロボットCPUのLAN)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_QX_NETWORKIF_ROBOT_CPU = "Robot_CPU";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(CCLinkIETSN)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_QX_NETWORKIF_CCIENEXUS = "CCLinkIETSN";

		/// <summary>
		/// プロファイル情報のユニットの種別(電源ユニット)
		/// </summary>
		public const UInt32 MSFDEF_PROFILE_QXCONFIGUNITYPE_POWER = 1;
		/// <summary>
		/// プロファイル情報のユニットの種別(ベースユニット)
		/// </summary>
		public const UInt32 MSFDEF_PROFILE_QXCONFIGUNITYPE_BASE = 2;
		/// <summary>
		/// プロファイル情報のユニットの種別(基盤装着品)
		/// </summary>
		public const UInt32 MSFDEF_PROFILE_QXCONFIGUNITYPE_MOUNT = 3;


		/// <summary>
		/// プロファイル情報の汎用I/F識別ID(FXV_Series)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_FXV_COMMIFTYPEID_FXV = "FXV_Series";
		/// <summary>
		/// プロファイル情報の汎用I/F識別ID(FX_Series)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_FXV_COMMIFTYPEID_FX = "FX_Series";

		/// <summary>
		/// プロファイル情報のFX Voxコネクタ種別(内蔵CPUのターミナルブロック)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CONNECTORTYPE_CPU_TERMINALBLOCK = 0x00;
		/// <summary>
		/// プロファイル情報のFX Voxコネクタ種別(内蔵CPUのコネクタ)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CONNECTORTYPE_CPU_CONNECTOR = 0x01;
		/// <summary>
		/// プロファイル情報のFX Voxコネクタ種別(増設ユニットのターミナルブロック)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CONNECTORTYPE_EXUNIT_TB = 0x10;
		/// <summary>
		/// プロファイル情報のFX Voxコネクタ種別(増設ユニットのコネクタ)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CONNECTORTYPE_EXUNIT_CONNECTOR = 0x11;
		/// <summary>
		/// プロファイル情報のFX Voxコネクタ種別(増設パワーユニットのTB)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CONNECTORTYPE_EXPOWERUNIT_TB = 0x20;
		/// <summary>
		/// プロファイル情報のFX Voxコネクタ種別(増設パワーユニットのコネクタ)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CONNECTORTYPE_EXPOWERUNIT_CONNECTOR = 0x21;
		/// <summary>
		/// プロファイル情報のFX Voxコネクタ種別(増設ユニット(セーフティコントローラで使用するケーブル)のコネクタ)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CONNECTORTYPE_EXUNIT_CABLE_SAFETYCTRL = 0x40;
		/// <summary>
		/// プロファイル情報のFX Voxコネクタ種別(増設ユニット(セーフティコントローラ通信ユニットで使用するケーブル)のコネクタ)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CONNECTORTYPE_EXUNIT_CABLE_SAFETYCTRLLINKUNIT = 0x41;
		/// <summary>
		/// プロファイル情報のFX Voxコネクタ種別(増設用ADP)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CONNECTORTYPE_EXADP = 0xA0;
		/// <summary>
		/// プロファイル情報のFX Voxコネクタ種別(増設用ADP(左端専用))
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CONNECTORTYPE_EXADP_LEFTEND = 0xA1;
		/// <summary>
		/// プロファイル情報のFX Voxコネクタ種別(増設用ADP(CPUの近くに配置できるもの))
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CONNECTORTYPE_EXADP_NEARCPU = 0xA2;
		/// <summary>
		/// プロファイル情報のFX Voxコネクタ種別(増設用BD(間接挿入禁止))
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CONNECTORTYPE_EXBD_UNCONNECTABLE = 0xB0;
		/// <summary>
		/// プロファイル情報のFX Voxコネクタ種別(増設用BD(間接挿入可能))
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CONNECTORTYPE_EXBD_CONNECTABLE = 0xB1;
		/// <summary>
		/// プロファイル情報のFX Voxコネクタ種別(混載変換ユニットのバス)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CONNECTORTYPE_BUS_CONVERT = 0x80;
		/// <summary>
		/// プロファイル情報のFX Voxコネクタ種別(混載変換ユニットのコネクタ(コネクタ変換アダプタ用))
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CONNECTORTYPE_CONNECTOR_CONVERT_ADP = 0x81;
		/// <summary>
		/// プロファイル情報のFX Voxコネクタ種別(混載変換ユニットのコネクタ(コネクタ変換ユニットコネクタ部用))
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CONNECTORTYPE_CONNECTOR_CONVERT_ADP_CONNECTOR = 0x82;
		/// <summary>
		/// プロファイル情報のFX Voxコネクタ種別(バス変換ユニット混載専用コネクタ部)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CONNECTORTYPE_BUS_CONVERT_CONNECTOR = 0x83;

		/// <summary>
		/// プロファイル情報のFX Voxユニット種別(入力)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_MODULETYPE_INPUT = 0x00;
		/// <summary>
		/// プロファイル情報のFX Voxユニット種別(高速入力)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_MODULETYPE_HIGHSPEEDINPUT = 0x01;
		/// <summary>
		/// プロファイル情報のFX Voxユニット種別(増設用電源ユニット)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_MODULETYPE_EXTENSION_POWER = 0x10;
		/// <summary>
		/// プロファイル情報のFX Voxユニット種別(出力)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_MODULETYPE_OUTPUT = 0x20;
		/// <summary>
		/// プロファイル情報のFX Voxユニット種別(高速出力)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_MODULETYPE_HIGHSPEEDOUTPUT = 0x21;
		/// <summary>
		/// プロファイル情報のFX Voxユニット種別(入出力混合)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_MODULETYPE_INOUT_MIX = 0x40;
		/// <summary>
		/// プロファイル情報のFX Voxユニット種別(高速入出力混合)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_MODULETYPE_HIGHSPEEDIO_MIX = 0x41;
		/// <summary>
		/// プロファイル情報のFX Voxユニット種別(インテリジェント)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_MODULETYPE_INTELLIGENT = 0x80;
		/// <summary>
		/// プロファイル情報のFX Voxユニット種別(混載変換ユニットのバス)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_MODULETYPE_BUS_CONVERT = 0x81;
		/// <summary>
		/// プロファイル情報のFX Voxユニット種別(CPU)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_MODULETYPE_CPU = 0x90;
		/// <summary>
		/// プロファイル情報のFX Voxユニット種別(内蔵ユニット(シリアル系))
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_MODULETYPE_INTERNAL_SERIAL = 0xA0;
		/// <summary>
		/// プロファイル情報のFX Voxユニット種別(ユニット(通信系拡張ボード等))
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_MODULETYPE_SERIAL_BDADP = 0xA1;
		/// <summary>
		/// プロファイル情報のFX Voxユニット種別(内蔵ユニット(アナログ系))
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_MODULETYPE_INTERNAL_ANALOG = 0xB0;
		/// <summary>
		/// プロファイル情報のFX Voxユニット種別(ユニット(アナログ系拡張ボード等))
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_MODULETYPE_ANALOG_BDADP = 0xB1;
		/// <summary>
		/// プロファイル情報のFX Voxユニット種別(内蔵ユニット(機能拡張ボード))
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_MODULETYPE_INTERNAL_FUNCTION = 0xC0;
		/// <summary>
		/// プロファイル情報のFX Voxユニット種別(ユニット(EX-BDAPD等))
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_MODULETYPE_EX_BDADP = 0xC1;
		/// <summary>
		/// プロファイル情報のFX Voxユニット種別(不定)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_MODULETYPE_NONE = 0xFF;

		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(FXVコントローラ)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_SEQUENCER_CPU = 0x2000;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(通信系混載ボード及び、バス変換アダプタ)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_COMMUNICATION_EXADP = 0x3000;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(アナログ系混載ボード及び、バス変換アダプタ)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_ANALOG_EXADP = 0x3100;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(高速入出力系混載ボード及び、バス変換アダプタ)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_HIGHSPEEDIO_EXADP = 0x3200;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(その他系混載ボード及び、バス変換アダプタ)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_OTHER_EXADP = 0x3700;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(Ex-BDボード類を取り付けることが出来るユニット/ボード)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_COMMUNICATION_EXBD = 0x3800;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(Ex-BDボード類を取り付けることが出来るユニット/ボード)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_ANALOG_EXBD = 0x3900;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(Ex-BDボード類を取り付けることが出来るユニット/ボード)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_OTHER_EXBD = 0x3F00;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(増設用電源ユニット)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_EXTENSION_POWER_UNIT = 0x4000;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(入力)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_INPUT = 0x5000;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(出力)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_OUTPUT = 0x5100;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(入出力混合)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_INPUTOUPUT = 0x5200;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(内蔵電源・I/O系ユニット)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_INTERNAL_POWER_IO = 0x5300;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(アナログ入力)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_ANALOGINPUT = 0x6100;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(アナログ出力)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_ANALOGOUTPUT = 0x6200;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(アナログ入出力混合)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_ANALOGINPUTOUTPUT = 0x6300;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(温度入力(RTD))
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_RTDINPUT = 0x6400;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(温度制御)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_TEMPERATURECONTROL = 0x6500;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(ループ制御)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_LOOPCONTROL = 0x6600;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(簡易型モーションコントロール)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_SIMPLEMOTION = 0x6700;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(入出力・位置決め)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_PULSE_IO_POSITIONING = 0x6800;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(電力計測)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_ENERGYMEASURING = 0x6900;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(情報系ネットワークパラメータ)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_INFOMATION_NETPARAM = 0x7000;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(制御系ネットワークパラメータ)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_NETWORK_NETPARAM = 0x7500;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(バス変換ユニット)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_BUS_CONVERT_UNIT = 0x8000;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(コネクタ変換ユニット)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_CONNECTOR_CONVERT_UNIT = 0x8100;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(その他ユニット)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_OTHER_UNIT = 0x9000;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(パートナー製品)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_PARTNER = 0xA000;
		/// <summary>
		/// プロファイル情報のデバイスカテゴリID(その他)
		/// </summary>
		public const int MSFDEF_PROFILESPEC_FXV_CATEGORYID_OHTER = 0xE000;



		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(Ethernet)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_FXV_NETWORKIF_ETHERNET = "Ethernet";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(CPU間Ethernet)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_FXV_NETWORKIF_ETHERNET_CPU = "Ethernet_CPU";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(プロセスCPUユニットのローカル間Ethernet)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_FXV_NETWORKIF_ETHERNET_P = "Ethernet_P";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(CCIEControl)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_FXV_NETWORKIF_CCIECONTROL = "CCLinkIEControl";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(CCIEField)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_FXV_NETWORKIF_CCIEFIELD = "CCLinkIEField";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(CCLIink)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_FXV_NETWORKIF_CCLINK = "CCLink";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(NETHOptic)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_FXV_NETWORKIF_NETHOPTIC = "NETHoptic";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(NETHCoax)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_FXV_NETWORKIF_NETHCOAX = "NETHcoax";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(NETHTwist)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_FXV_NETWORKIF_NETHTWIST = "NETHtwist";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(ASLINK)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_FXV_NETWORKIF_ASLINK = "ASLINK";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(シリアル)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_FXV_NETWORKIF_SERIAL = "Serial";
		/// <summary>
		/// プロファイル情報のネットワークIF構成の汎用基盤IF種別(CCLinkIETSN)
		/// </summary>
		public const string MSFDEF_PROFILESPEC_FXV_NETWORKIF_CCIENEXUS = "CCLinkIETSN";

	}

}
