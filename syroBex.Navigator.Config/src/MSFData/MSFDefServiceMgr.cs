/*
 * Packs unit and object identities into one 32-bit object key and offers static helpers to read
 * and test those keys. A key holds four bytes, from high to low: series, class, detail class and
 * type; the four GetKey* methods each mask and shift out one byte, GetObjectKey calls all four,
 * and ConvObjectKey puts the bytes back together. IsMatchObjectKey splits a key through
 * GetObjectKey and compares it with a definition object's UnitSeries, UnitClass, UnitClassDetail
 * and UnitType, one byte at a time. A zero byte acts as a wildcard that ends the comparison. The
 * class keeps no instance state; every member is static or const.
 */
namespace syroBex.Navigator.Config.MSFData
{
	/// <summary>
	/// クラス:サーバサービス向けオブジェクトIFの定義業務を扱うクラス
	/// </summary>
	public class MSFDefServiceMgr
	{
		/// <summary>
		/// Each interface-type value is a different single bit (0x01 up to 0x40), so a set of
		/// interface types fits in one uint through bitwise OR with no overlap, and one bit can be
		/// tested with AND.
		/// </summary>
		public static readonly uint SC_IFTYPE_MELSECNET_H_LIGHT = 0x00000001;
		public static readonly uint SC_IFTYPE_MELSECNET_H_BUS = 0x00000002;
		public static readonly uint SC_IFTYPE_MELSECNET_H_TWISTBUS = 0x00000004;
		public static readonly uint SC_IFTYPE_ETHERNET = 0x00000008;
		public static readonly uint SC_IFTYPE_CCLINK_IE_CONTROL = 0x00000010;
		public static readonly uint SC_IFTYPE_CCLINK = 0x00000020;
		public static readonly uint SC_IFTYPE_CC_IE_FIELD = 0x00000040;

		/// <summary>
		/// The configuration-pattern values are also single bits (0x01 to 0x08), so they can be
		/// combined in one uint without overlap in the same way.
		/// </summary>
		public static readonly uint SYSCONFIGPATTERN_NETWORK = 0x00000001;
		public static readonly uint SYSCONFIGPATTERN_UNIT_Q = 0x00000002;
		public static readonly uint SYSCONFIGPATTERN_UNIT_L = 0x00000004;
		public static readonly uint SYSCONFIGPATTERN_UNIT_FX = 0x00000008;

		/// <summary>
		/// These application-type values are not single bits, so OR-ing them gives an ambiguous
		/// result: 0x0D | 0x02 is 0x0F, the same value as APPTYPE_CWC.
		/// </summary>
		public static readonly uint APPTYPE_GXW3 = 0x0000000D;
		public static readonly uint APPTYPE_NAVI = 0x00000002;
		public static readonly uint APPTYPE_CWC = 0x0000000F;

		// 無効値
		public static readonly uint OBJ_NONE = 0x00000000;

		// 共通系
		public static readonly uint OBJ_CR_N_NETWORK = 0x01000000;

		// iQR系
		public static readonly uint OBJ_TY_N_ETHERNET_H = 0x01010201;
		/// <summary>
		/// The keys from here on follow the byte layout that GetKeySeries through GetKeyType read:
		/// 0x01010202 is series 0x01, class 0x01, detail class 0x02 and type 0x02.
		/// </summary>
		public static readonly uint OBJ_TY_N_ETHERNET_V = 0x01010202;
		public static readonly uint OBJ_TY_N_MELSECNET_H_OPTICAL_LOOP_PLC = 0x01020201;
		/// <summary>
		/// A zero type byte makes this key describe a group and not one model. Traced through
		/// IsMatchObjectKey, 0x07010100 compares series 7, class 1 and detail class 1, then stops
		/// at the zero type. It therefore matches objects of every type under that detail class,
		/// such as 0x07010101 and 0x07010102.
		/// </summary>
		public static readonly uint OBJ_CD_L_SEQUENCER_CPU = 0x07010100;
		public static readonly uint OBJ_TY_L_L02CPU = 0x07010101;
		public static readonly uint OBJ_TY_L_L26CPU_BT = 0x07010102;
		public static readonly uint OBJ_TY_L_INTERNAL_IO_L02 = 0x07010265;
		public static readonly uint OBJ_TY_L_INTERNAL_IO_L26 = 0x0701026F;
		public static readonly uint OBJ_TY_L_INTERNAL_CCLINK_L26 = 0x07010270;
		/// <summary>
		/// Both the detail class and type bytes are zero here, so IsMatchObjectKey compares only
		/// series 0x07 and class 0x02 and returns true at the detail-class check. Every adapter key
		/// below, such as 0x07020101 and 0x07020102, matches it.
		/// </summary>
		public static readonly uint OBJ_CL_L_ADAPUTER = 0x07020000;
		public static readonly uint OBJ_CD_L_ADAPUTER = 0x07020100;
		public static readonly uint OBJ_TY_L_L6ADP_R2 = 0x07020101;
		public static readonly uint OBJ_TY_L_L6ADP_R4 = 0x07020102;
		public static readonly uint OBJ_CL_L_END_COVER = 0x07030000;
		public static readonly uint OBJ_CD_L_END_COVER = 0x07030100;
		public static readonly uint OBJ_TY_L_L6EC = 0x07030101;
		public static readonly uint OBJ_TY_L_L6EC_ET = 0x07030102;
		public static readonly uint OBJ_CL_L_POWER_SUPPLY = 0x07040000;
		public static readonly uint OBJ_CD_L_POWER_SUPPLY = 0x07040100;
		public static readonly uint OBJ_TY_L_L61P = 0x07040101;
		public static readonly uint OBJ_TY_L_L63P = 0x07040102;
		public static readonly uint OBJ_CL_L_EXTERNAL = 0x07050000;
		public static readonly uint OBJ_CD_L_INPUT = 0x07050100;
		/// <summary>
		/// The type bytes in this input group are not declared in numeric order (0x04, 0x05, then
		/// 0x01 to 0x03). Every lookup goes by value, so the order of the declarations has no
		/// effect.
		/// </summary>
		public static readonly uint OBJ_TY_L_LX10 = 0x07050104;
		public static readonly uint OBJ_TY_L_LX28 = 0x07050105;
		public static readonly uint OBJ_TY_L_LX40C6 = 0x07050101;
		public static readonly uint OBJ_TY_L_LX41C4 = 0x07050102;
		public static readonly uint OBJ_TY_L_LX42C4 = 0x07050103;
		public static readonly uint OBJ_CD_L_OUTPUT = 0x07050200;
		public static readonly uint OBJ_TY_L_LY10R2 = 0x07050201;
		public static readonly uint OBJ_TY_L_LY20S6 = 0x07050208;
		public static readonly uint OBJ_TY_L_LY40NT5P = 0x07050204;
		public static readonly uint OBJ_TY_L_LY40PT5P = 0x07050205;
		public static readonly uint OBJ_TY_L_LY41NT1P = 0x07050202;
		public static readonly uint OBJ_TY_L_LY41PT1P = 0x07050206;
		public static readonly uint OBJ_TY_L_LY42NT1P = 0x07050203;
		public static readonly uint OBJ_TY_L_LY42PT1P = 0x07050207;
		public static readonly uint OBJ_CD_L_ANALOG_INPUT = 0x07050300;
		public static readonly uint OBJ_TY_L_L60AD4 = 0x07050301;
		public static readonly uint OBJ_TY_L_L60AD4_2GH = 0x07050302;
		public static readonly uint OBJ_CD_L_ANALOG_OUTPUT = 0x07050400;
		public static readonly uint OBJ_TY_L_L60DA4 = 0x07050401;
		public static readonly uint OBJ_CD_L_SIMPLE_MOTION = 0x07050800;
		public static readonly uint OBJ_TY_L_LD77MH4 = 0x07050801;
		public static readonly uint OBJ_TY_L_LD77MH16 = 0x07050802;
		public static readonly uint OBJ_CD_L_COUNTER_POSITIONING = 0x07050500;
		public static readonly uint OBJ_TY_L_LD62 = 0x07050501;
		public static readonly uint OBJ_TY_L_LD62D = 0x07050502;
		public static readonly uint OBJ_TY_L_LD75P1 = 0x07050505;
		public static readonly uint OBJ_TY_L_LD75P2 = 0x07050506;
		public static readonly uint OBJ_TY_L_LD75P4 = 0x07050503;
		public static readonly uint OBJ_TY_L_LD75D1 = 0x07050507;
		public static readonly uint OBJ_TY_L_LD75D2 = 0x07050508;
		public static readonly uint OBJ_TY_L_LD75D4 = 0x07050504;
		public static readonly uint OBJ_CD_L_INFOMATION = 0x07050600;
		public static readonly uint OBJ_TY_L_LJ71C24 = 0x07050601;
		public static readonly uint OBJ_TY_L_LJ71C24_R2 = 0x07050602;
		public static readonly uint OBJ_CD_L_NETWORK = 0x07050700;
		public static readonly uint OBJ_TY_L_LJ61BT11 = 0x07050701;
		public static readonly uint OBJ_TY_L_LJ71GF11_T2 = 0x07050702;
		public static readonly uint OBJ_TY_L_LJ61CL12 = 0x07050703;
		public static readonly uint OBJ_TY_L_LJ51AW12AL = 0x07050704;
		public static readonly uint OBJ_CL_L_DISPLAY = 0x07060000;
		public static readonly uint OBJ_CD_L_DISPLAY = 0x07060100;
		public static readonly uint OBJ_TY_L_L6DSPU = 0x07060101;

		// FX系
		public static readonly uint OBJ_SR_FX_FXSERIES = 0x08000000;
		public static readonly uint OBJ_CL_FX_CPU = 0x08010000;
		/// <summary>
		/// The detail class byte here is 0xC8, 200 in decimal, and the type byte is zero. The CPU
		/// keys that follow share 0x0801C8 and differ only in the type byte, from 0x01 to 0x06 and
		/// then 0xC9.
		/// </summary>
		public static readonly uint OBJ_CD_FX_SEQUENCER_CPU = 0x0801C800;
		public static readonly uint OBJ_TY_FX_FX3UCPU = 0x0801C801;
		public static readonly uint OBJ_TY_FX_FX3UCCPU = 0x0801C802;
		public static readonly uint OBJ_TY_FX_FX3UC_LTCPU = 0x0801C803;
		public static readonly uint OBJ_TY_FX_FX3GCPU = 0x0801C804;
		public static readonly uint OBJ_TY_FX_FX3GCCPU = 0x0801C805;
		public static readonly uint OBJ_TY_FX_FX3SCPU = 0x0801C806;
		public static readonly uint OBJ_TY_FX_FX3GECPU = 0x0801C8C9;
		public static readonly uint OBJ_CL_FX_NETWORK_BLOCK = 0x08090000;
		public static readonly uint OBJ_CD_FX_NETWORK_BLOCK = 0x08090100;
		public static readonly uint OBJ_TY_FX_FX3U_ENET_L = 0x08090101;
		public static readonly uint OBJ_TY_FX_FX3U_ENET = 0x08090102;

		// 特殊アダプタ
		public static readonly uint OBJ_TY_FX_SPECIAL_ADAPTER = 0x08020100;
		/// <summary>
		/// OBJ_TY_FX_SPECIAL_ADAPTER, declared just above, is 0x08020100 and has a zero type byte.
		/// Used as a key in IsMatchObjectKey, it acts as a detail-class wildcard that also matches
		/// this key and the next one.
		/// </summary>
		public static readonly uint OBJ_TY_FX_FX3U_ENET_ADP = 0x08020101;
		public static readonly uint OBJ_TY_FX_FX3U_xADP_x = 0x08020102;

		// 表示器系<iQR>
		public static readonly uint OBJ_CR_GOT = 0x04000000;
		public static readonly uint OBJ_CL_L_GOT1000_SERIES = 0x04030000;
		public static readonly uint OBJ_TY_L_GT16_X = 0x04030101;
		public static readonly uint OBJ_TY_L_GT16_S = 0x04030102;
		public static readonly uint OBJ_TY_L_GT16_V = 0x04030103;
		public static readonly uint OBJ_TY_L_GT15_X = 0x04030104;
		public static readonly uint OBJ_TY_L_GT15_S = 0x04030105;
		public static readonly uint OBJ_TY_L_GT15_V = 0x04030106;
		public static readonly uint OBJ_TY_L_GT155_V = 0x04030107;
		public static readonly uint OBJ_TY_L_GT15_Q = 0x04030108;
		public static readonly uint OBJ_TY_L_GT12_V = 0x0403010F;
		public static readonly uint OBJ_TY_L_GT11_Q = 0x04030109;
		public static readonly uint OBJ_TY_L_GT11_QBDQ_BUILTIN_QBUS = 0x0403010A;
		public static readonly uint OBJ_TY_L_GT11_ABDQ_BUILTIN_ABUS = 0x0403010B;
		public static readonly uint OBJ_TY_L_GT10_Q = 0x0403010C;
		public static readonly uint OBJ_TY_L_GT1030 = 0x0403010D;
		public static readonly uint OBJ_TY_L_GT1020 = 0x0403010E;
		public static readonly uint OBJ_TY_L_GT14_QBD = 0x04030111;
		public static readonly uint OBJ_TY_L_GT14_QBDE = 0x04030112;

		// 表示器系<FX>
		public static readonly uint OBJ_CL_FX_GOT1000_SERIES = 0x04040000;
		public static readonly uint OBJ_TY_FX_GT16_X = 0x04040101;
		public static readonly uint OBJ_TY_FX_GT16_S = 0x04040102;
		public static readonly uint OBJ_TY_FX_GT16_V = 0x04040103;
		public static readonly uint OBJ_TY_FX_GT15_X = 0x04040104;
		public static readonly uint OBJ_TY_FX_GT15_S = 0x04040105;
		public static readonly uint OBJ_TY_FX_GT15_V = 0x04040106;
		public static readonly uint OBJ_TY_FX_GT155_V = 0x04040107;
		public static readonly uint OBJ_TY_FX_GT15_Q = 0x04040108;
		public static readonly uint OBJ_TY_FX_GT12_V = 0x0404010F;
		public static readonly uint OBJ_TY_FX_GT11_Q = 0x04040109;
		public static readonly uint OBJ_TY_FX_GT11_QBDQ_BUILTIN_QBUS = 0x0404010A;
		public static readonly uint OBJ_TY_FX_GT11_ABDQ_BUILTIN_ABUS = 0x0404010B;
		public static readonly uint OBJ_TY_FX_GT10_Q = 0x0404010C;
		public static readonly uint OBJ_TY_FX_GT1030 = 0x0404010D;
		public static readonly uint OBJ_TY_FX_GT1020 = 0x0404010E;

		// 汎用ユニット
		public static readonly uint OBJ_TY_L_GENERAL_UNIT = 0x06010302;
		/// <summary>
		/// This value equals OBJ_TY_L_GENERAL_UNIT, 0x06010302. The key alone cannot tell the two
		/// apart, and IsMatchObjectKey gives the same answer for both.
		/// </summary>
		public static readonly uint OBJ_TY_FX_GENERAL_UNIT = 0x06010302;

		// 図形<iQR>
		public static readonly uint OBJ_CL_FIGURE = 0x06020000;
		/// <summary>
		/// In the figure keys, series 0x06 and class 0x02 are shared and the detail class byte
		/// picks the variant: 0x03 for the _L_ names, 0x04 for the _FX_ names and 0x02 for
		/// OBJ_TY_N_RECTANGLE. The type byte picks the shape, so a text box is type 0x01 and a
		/// rectangle is type 0x06 in every variant.
		/// </summary>
		public static readonly uint OBJ_TY_L_TEXT_BOX = 0x06020301;
		public static readonly uint OBJ_TY_L_IMAGE_DIAGRAM = 0x06020302;
		public static readonly uint OBJ_TY_L_LINK_FILE = 0x06020303;
		public static readonly uint OBJ_TY_L_ELLIPSE = 0x06020304;
		public static readonly uint OBJ_TY_L_STRAIGHT_LINE = 0x06020305;
		public static readonly uint OBJ_TY_N_RECTANGLE = 0x06020206;
		public static readonly uint OBJ_TY_L_RECTANGLE = 0x06020306;

		// 図形<FX>
		public static readonly uint OBJ_TY_FX_RECTANGLE = 0x06020406;
		public static readonly uint OBJ_TY_FX_TEXT_BOX = 0x06020401;
		public static readonly uint OBJ_TY_FX_IMAGE_DIAGRAM = 0x06020402;
		public static readonly uint OBJ_TY_FX_LINK_FILE = 0x06020403;
		public static readonly uint OBJ_TY_FX_ELLIPSE = 0x06020404;
		public static readonly uint OBJ_TY_FX_STRAIGHT_LINE = 0x06020405;

		// 接続線
		public static readonly uint OBJ_CL_CONNECTION_LINE = 0x06030000;
		public static readonly uint OBJ_TY_L_NETWORK_CABLE_B = 0x06030301;
		public static readonly uint OBJ_TY_L_SERIAL_CABLE_B = 0x06030302;
		/// <summary>
		/// Not every key in this block is series 0x06. This one is series 0x07, and the LC cable
		/// keys that follow are series 0x05, so the grouping here says nothing about the series
		/// byte.
		/// </summary>
		public static readonly uint OBJ_TY_L_ME1IOL6_L = 0x070506C9;
		public static readonly uint OBJ_TY_L_ME1PB1_L = 0x070507C9;
		public static readonly uint OBJ_TY_L_L6EXB = 0x07070101;
		public static readonly uint OBJ_TY_L_L6EXE = 0x07070201;
		public static readonly uint OBJ_TY_L_LC06E = 0x05040101;
		public static readonly uint OBJ_TY_L_LC10E = 0x05040201;
		public static readonly uint OBJ_TY_L_LC30E = 0x05040301;
		public static readonly uint OBJ_TY_L_L02SCPU_P = 0x07010108;
		public static readonly uint OBJ_TY_L_L06CPU = 0x07010106;
		public static readonly uint OBJ_TY_L_L06CPU_P = 0x07010109;
		public static readonly uint OBJ_TY_L_L26CPU = 0x07010107;
		public static readonly uint OBJ_TY_L_L26CPU_P = 0x0701010A;
		public static readonly uint OBJ_TY_L_LJ71E71_100 = 0x07050603;
		public static readonly uint OBJ_TY_L_GENERAL_IN_OUT_UNIT = 0x07050A01;
		public static readonly uint OBJ_TY_L_GENERAL_INTEL_UNIT = 0x07050A02;

		public static readonly uint OBJ_TY_FX_NETWORK_CABLE_B = 0x06030401;
		public static readonly uint OBJ_TY_FX_SERIAL_CABLE_B = 0x06030402;
		/// <summary>
		/// The series byte here is 0x6A, so GetKeySeries returns 106 for these two keys. They
		/// differ only in the type byte, 0x01 and 0x02.
		/// </summary>
		public static readonly uint OBJ_TY_A_QJ51AW12AL = 0x6A010101;
		public static readonly uint OBJ_TY_A_LJ51AW12AL = 0x6A010102;
		public static readonly uint OBJ_TY_L_AnyWireASLINK = 0x06010306;
		public static readonly uint OBJ_TY_L_AnyWireASLINK_CABLE_B = 0x06030306;

		// 表示器系<iQR/iQ-L>
		public static readonly uint OBJ_CL_L_GOT2000_SERIES = 0x040D0000;
		public static readonly uint OBJ_TY_L_GT27_S = 0x040D0101;
		public static readonly uint OBJ_TY_L_GT27_V = 0x040D0102;
		public static readonly uint OBJ_TY_L_GT23_V = 0x040D0103;
		public static readonly uint OBJ_TY_L_GT25_S = 0x040D0107;

		// 表示器系<FX>
		public static readonly uint OBJ_CL_FX_GOT2000_SERIES = 0x040E0000;
		public static readonly uint OBJ_TY_FX_GT27_S = 0x040E0101;
		public static readonly uint OBJ_TY_FX_GT27_V = 0x040E0102;
		public static readonly uint OBJ_TY_FX_GT23_V = 0x040E0103;
		public static readonly uint OBJ_TY_FX_GT25_S = 0x040E0107;

		//	表示器系<GOT>
		public static readonly uint OBJ_TY_X_GENERAL_GOT = 0x7C020101;
		public static readonly uint OBJ_TY_X_BUSCABLE = 0x7D020103;

		/// <summary>
		/// These are series and class level keys. With zero in the lower bytes, IsMatchObjectKey
		/// accepts any object in series 0x7B, or in that series plus class 0x01 or 0x02.
		/// </summary>
		public static readonly uint OBJ_SR_X_GOT = 0x7B000000;
		public static readonly uint OBJ_CL_X_GOT2000 = 0x7B010000;
		public static readonly uint OBJ_CL_X_GOT1000 = 0x7B020000;
		public static readonly uint OBJ_TY_X_XC06B = 0x05060101;
		/// <summary>
		/// This key and the next are series 0x7D, alongside OBJ_TY_X_BUSCABLE and
		/// OBJ_TY_X_ROBOT_CABLE_B. They are split by class 0x02 or 0x03 and by the type byte.
		/// </summary>
		public static readonly uint OBJ_TY_X_NYWIREASLINK_CABLE_B = 0x7D020104;
		public static readonly uint OBJ_TY_X_ANYWIREASLINK = 0x7D030101;

		// MELSECNET/H
		public static readonly uint OBJ_TY_N_MELSECNET_H_COAXIAL_BUS_PLC_H = 0x01040201;
		public static readonly uint OBJ_TY_N_MELSECNET_H_TWISTED_BUS_PLC_H = 0x01050101;

		// CC-IEコントロール向け
		public static readonly uint OBJ_TY_N_CC_IE_CONTROL = 0x01030101;

		// スペースユニット系<iQR>
		public static readonly uint OBJ_CL_L_SPACEUNIT = 0x07080000;
		public static readonly uint OBJ_CD_L_SPACEUNIT = 0x07080100;
		public static readonly uint OBJ_TY_L_LG69 = 0x07080101;

		// CC-IEコントロール向け
		public static readonly uint OBJ_TY_N_CC_IE_CONTROL_RING = 0x01030201;
		public static readonly uint OBJ_TY_N_CC_IE_CONTROL_LINE_H = 0x01030301;
		public static readonly uint OBJ_TY_N_CC_IE_CONTROL_LINE_V = 0x01030302;

		/// <summary>
		/// A top byte of 0x85 sets bit 31. These keys are fine as uint, and GetKeySeries returns
		/// 0x85 for them. Cast to a signed Int32, however, they would become negative.
		/// </summary>
		public static readonly uint OBJ_TY_FXV_GENERAL_ADAPTER_UNIT = 0x85010101;
		public static readonly uint OBJ_TY_FXV_GENERAL_IO_UNIT = 0x85010102;
		public static readonly uint OBJ_TY_FXV_GENERAL_POWER_UNIT = 0x85010103;
		public static readonly uint OBJ_TY_FXV_GENERAL_INTELLI_UNIT = 0x85010104;

		// ロボット系
		public static readonly uint OBJ_TY_Q_RV_35F_Q = 0x6405012C;
		public static readonly uint OBJ_TY_Q_RV_50F_Q = 0x6405012D;
		public static readonly uint OBJ_TY_Q_RV_70F_Q = 0x6405012E;
		public static readonly uint OBJ_CL_Q_ROBOT_FQ_SERIES_PAL = 0x64070000;
		public static readonly uint OBJ_TY_Q_RV_100TFH_Q = 0x64070101;
		public static readonly uint OBJ_TY_Q_RV_100TFHL_Q = 0x64070102;
		public static readonly uint OBJ_TY_Q_RV_150TFH_Q = 0x64070103;
		public static readonly uint OBJ_TY_Q_RV_150TFHL_Q = 0x64070104;
		/// <summary>
		/// Each of these robot classes has its own class byte, from 0x46 to 0x4A, and a matching
		/// profile key with detail class 0x01 and type 0xFA, which is 250. For example, 0x664601FA
		/// splits into 0x66, 0x46, 0x01 and 0xFA.
		/// </summary>
		public static readonly uint OBJ_CL_C_ROBOT_FD_SERIES_6VR = 0x66460000;
		public static readonly uint OBJ_TY_C_ROBOT_FD_SERIES_6VR_PROFILE = 0x664601FA;
		public static readonly uint OBJ_CL_C_ROBOT_FD_SERIES_5V = 0x66470000;
		public static readonly uint OBJ_TY_C_ROBOT_FD_SERIES_5V_PROFILE = 0x664701FA;
		public static readonly uint OBJ_CL_C_ROBOT_FD_SERIES_4V = 0x66480000;
		public static readonly uint OBJ_TY_C_ROBOT_FD_SERIES_4V_PROFILE = 0x664801FA;
		public static readonly uint OBJ_CL_C_ROBOT_FD_SERIES_4HR = 0x66490000;
		public static readonly uint OBJ_TY_C_ROBOT_FD_SERIES_4HR_PROFILE = 0x664901FA;
		public static readonly uint OBJ_CL_C_ROBOT_FD_SERIES_4HHS = 0x664A0000;
		public static readonly uint OBJ_TY_C_ROBOT_FD_SERIES_4HHS_PROFILE = 0x664A01FA;
		public static readonly uint OBJ_TY_X_ROBOT_CABLE_B = 0x7D020105;
		/// <summary>
		/// This series-level key has zeros below the series byte, so IsMatchObjectKey returns true
		/// for any object whose series is 0x7E, whatever its class, detail class or type.
		/// </summary>
		public static readonly uint OBJ_SR_X_ROBOT_IQR = 0x7E000000;
		public static readonly uint OBJ_CL_X_ROBOT_FR_R_6V = 0x7E010000;
		public static readonly uint OBJ_TY_X_RV_2FR_R = 0x7E010101;
		public static readonly uint OBJ_TY_X_RV_2FRB_R = 0x7E010102;
		public static readonly uint OBJ_TY_X_RV_2FRL_R = 0x7E010103;
		public static readonly uint OBJ_TY_X_RV_2FRLB_R = 0x7E010104;
		public static readonly uint OBJ_TY_X_RV_4FR_R = 0x7E010105;
		public static readonly uint OBJ_TY_X_RV_4FR_R_SH = 0x7E010106;
		public static readonly uint OBJ_TY_X_RV_4FRC_R = 0x7E010107;
		public static readonly uint OBJ_TY_X_RV_4FRM_R = 0x7E010108;
		public static readonly uint OBJ_TY_X_RV_4FRL_R = 0x7E010109;
		public static readonly uint OBJ_TY_X_RV_4FRL_R_SH = 0x7E01010A;
		public static readonly uint OBJ_TY_X_RV_4FRLC_R = 0x7E01010B;
		public static readonly uint OBJ_TY_X_RV_4FRLM_R = 0x7E01010C;
		public static readonly uint OBJ_TY_X_RV_7FR_R = 0x7E01010D;
		public static readonly uint OBJ_TY_X_RV_7FR_R_SH = 0x7E01010E;
		public static readonly uint OBJ_TY_X_RV_7FRC_R = 0x7E01010F;
		public static readonly uint OBJ_TY_X_RV_7FRM_R = 0x7E010110;
		public static readonly uint OBJ_TY_X_RV_7FRL_R = 0x7E010111;
		public static readonly uint OBJ_TY_X_RV_7FRL_R_SH = 0x7E010112;
		public static readonly uint OBJ_TY_X_RV_7FRLC_R = 0x7E010113;
		public static readonly uint OBJ_TY_X_RV_7FRLM_R = 0x7E010114;
		public static readonly uint OBJ_CL_X_ROBOT_FR_R_5V = 0x7E020000;
		public static readonly uint OBJ_TY_X_RV_4FRJL_R = 0x7E020101;
		public static readonly uint OBJ_TY_X_RV_4FRJL_R_SH = 0x7E020102;
		public static readonly uint OBJ_TY_X_RV_4FRJLC_R = 0x7E020103;
		public static readonly uint OBJ_TY_X_RV_4FRJLM_R = 0x7E020104;
		public static readonly uint OBJ_CL_X_ROBOT_FR_R_4HR = 0x7E030000;
		public static readonly uint OBJ_TY_X_RH_3FRHR3512C_R = 0x7E030101;
		public static readonly uint OBJ_TY_X_RH_3FRHR3512W_R = 0x7E030102;
		public static readonly uint OBJ_TY_X_RH_3FRHR3515_R = 0x7E030103;
		/// <summary>
		/// The types in this class run from 0x01 to 0x36 without a gap, which is 54 keys under
		/// 0x7E0401. The type byte can hold up to 0xFF, so further models fit without touching the
		/// detail class byte.
		/// </summary>
		public static readonly uint OBJ_CL_X_ROBOT_FR_R_4H = 0x7E040000;
		public static readonly uint OBJ_TY_X_RH_3FRH3515_R = 0x7E040101;
		public static readonly uint OBJ_TY_X_RH_3FRH3512C_R = 0x7E040102;
		public static readonly uint OBJ_TY_X_RH_3FRH4515_R = 0x7E040103;
		public static readonly uint OBJ_TY_X_RH_3FRH4512C_R = 0x7E040104;
		public static readonly uint OBJ_TY_X_RH_3FRH5515_R = 0x7E040105;
		public static readonly uint OBJ_TY_X_RH_3FRH5512C_R = 0x7E040106;
		public static readonly uint OBJ_TY_X_RH_6FRH3520_R = 0x7E040107;
		public static readonly uint OBJ_TY_X_RH_6FRH3534_R = 0x7E040108;
		public static readonly uint OBJ_TY_X_RH_6FRH3520C_R = 0x7E040109;
		public static readonly uint OBJ_TY_X_RH_6FRH3534C_R = 0x7E04010A;
		public static readonly uint OBJ_TY_X_RH_6FRH3520M_R = 0x7E04010B;
		public static readonly uint OBJ_TY_X_RH_6FRH3534M_R = 0x7E04010C;
		public static readonly uint OBJ_TY_X_RH_6FRH4520_R = 0x7E04010D;
		public static readonly uint OBJ_TY_X_RH_6FRH4534_R = 0x7E04010E;
		public static readonly uint OBJ_TY_X_RH_6FRH4520C_R = 0x7E04010F;
		public static readonly uint OBJ_TY_X_RH_6FRH4534C_R = 0x7E040110;
		public static readonly uint OBJ_TY_X_RH_6FRH4520M_R = 0x7E040111;
		public static readonly uint OBJ_TY_X_RH_6FRH4534M_R = 0x7E040112;
		public static readonly uint OBJ_TY_X_RH_6FRH5520_R = 0x7E040113;
		public static readonly uint OBJ_TY_X_RH_6FRH5534_R = 0x7E040114;
		public static readonly uint OBJ_TY_X_RH_6FRH5520C_R = 0x7E040115;
		public static readonly uint OBJ_TY_X_RH_6FRH5534C_R = 0x7E040116;
		public static readonly uint OBJ_TY_X_RH_6FRH5520M_R = 0x7E040117;
		public static readonly uint OBJ_TY_X_RH_6FRH5534M_R = 0x7E040118;
		public static readonly uint OBJ_TY_X_RH_12FRH5535_R = 0x7E040119;
		public static readonly uint OBJ_TY_X_RH_12FRH5545_R = 0x7E04011A;
		public static readonly uint OBJ_TY_X_RH_12FRH5535C_R = 0x7E04011B;
		public static readonly uint OBJ_TY_X_RH_12FRH5545C_R = 0x7E04011C;
		public static readonly uint OBJ_TY_X_RH_12FRH5535M_R = 0x7E04011D;
		public static readonly uint OBJ_TY_X_RH_12FRH5545M_R = 0x7E04011E;
		public static readonly uint OBJ_TY_X_RH_12FRH7035_R = 0x7E04011F;
		public static readonly uint OBJ_TY_X_RH_12FRH7045_R = 0x7E040120;
		public static readonly uint OBJ_TY_X_RH_12FRH7035C_R = 0x7E040121;
		public static readonly uint OBJ_TY_X_RH_12FRH7045C_R = 0x7E040122;
		public static readonly uint OBJ_TY_X_RH_12FRH7035M_R = 0x7E040123;
		public static readonly uint OBJ_TY_X_RH_12FRH7045M_R = 0x7E040124;
		public static readonly uint OBJ_TY_X_RH_12FRH8535_R = 0x7E040125;
		public static readonly uint OBJ_TY_X_RH_12FRH8545_R = 0x7E040126;
		public static readonly uint OBJ_TY_X_RH_12FRH8535C_R = 0x7E040127;
		public static readonly uint OBJ_TY_X_RH_12FRH8545C_R = 0x7E040128;
		public static readonly uint OBJ_TY_X_RH_12FRH8535M_R = 0x7E040129;
		public static readonly uint OBJ_TY_X_RH_12FRH8545M_R = 0x7E04012A;
		public static readonly uint OBJ_TY_X_RH_20FRH8535_R = 0x7E04012B;
		public static readonly uint OBJ_TY_X_RH_20FRH8545_R = 0x7E04012C;
		public static readonly uint OBJ_TY_X_RH_20FRH8535C_R = 0x7E04012D;
		public static readonly uint OBJ_TY_X_RH_20FRH8545C_R = 0x7E04012E;
		public static readonly uint OBJ_TY_X_RH_20FRH8535M_R = 0x7E04012F;
		public static readonly uint OBJ_TY_X_RH_20FRH8545M_R = 0x7E040130;
		public static readonly uint OBJ_TY_X_RH_20FRH10035_R = 0x7E040131;
		public static readonly uint OBJ_TY_X_RH_20FRH10045_R = 0x7E040132;
		public static readonly uint OBJ_TY_X_RH_20FRH10035C_R = 0x7E040133;
		public static readonly uint OBJ_TY_X_RH_20FRH10045C_R = 0x7E040134;
		public static readonly uint OBJ_TY_X_RH_20FRH10035M_R = 0x7E040135;
		public static readonly uint OBJ_TY_X_RH_20FRH10045M_R = 0x7E040136;

		/// <summary>
		/// Another series-only key: series 0x79 with every lower byte zero, so it matches anything
		/// in that series.
		/// </summary>
		public static readonly uint OBJ_SR_X_QNX = 0x79000000;

		// 表示器系<iQR>
		public static readonly uint OBJ_TY_L_SOFTGOT2000 = 0x040D0111;
		public static readonly uint OBJ_CL_FXV_GOT2000 = 0x84010000;
		public static readonly uint OBJ_CL_FXV_GOT1000 = 0x84020000;
		public static readonly uint OBJ_TY_X_SOFTGOT2000 = 0x7B010111;
		public static readonly uint OBJ_TY_FX_SOFTGOT2000 = 0x040E0111;
		public static readonly uint OBJ_TY_FXV_SOFTGOT2000 = 0x84010111;

		/// <summary>
		/// オブジェクトキーを分割する
		/// </summary>
		/// <param name="uiObjectKey">オブジェクトキー</param>
		/// <param name="uiSeries">シリーズ</param>
		/// <param name="uiClass">分類</param>
		/// <param name="uiClassDetail">詳細分類</param>
		/// <param name="uiType">種別ID</param>
		public static void GetObjectKey(uint uiObjectKey, out uint uiSeries, out uint uiClass, out uint uiClassDetail, out uint uiType)
		{
			// Each out value comes from its own extractor, and no check is made. Any uint is
			// accepted, and OBJ_NONE (0) gives four zeros.
			uiSeries = GetKeySeries(uiObjectKey);
			uiClass = GetKeyClass(uiObjectKey);
			uiClassDetail = GetKeyClassDetail(uiObjectKey);
			uiType = GetKeyType(uiObjectKey);
		}

		/// <summary>
		/// オブジェクトキーからシリーズ取得
		/// </summary>
		/// <param name="uiObjectKey">オブジェクトキー</param>
		/// <returns>シリーズ</returns>
		public static uint GetKeySeries(uint uiObjectKey)
		{
			// The mask keeps bits 24 to 31, and the shift moves them to the bottom. For 0x7E040136
			// this gives 0x7E000000 and then 0x7E. The operand is a uint, so the right shift fills
			// with zeros, and a key such as 0x85010101 gives 0x85 with no sign extension.
			return (uiObjectKey & 0xFF000000) >> 24;
		}

		/// <summary>
		/// オブジェクトキーから分類取得
		/// </summary>
		/// <param name="uiObjectKey">オブジェクトキー</param>
		/// <returns>分類</returns>
		public static uint GetKeyClass(uint uiObjectKey)
		{
			// For 0x7E040136, masking gives 0x00040000 and shifting by 16 gives 0x04.
			return (uiObjectKey & 0x00FF0000) >> 16;
		}

		/// <summary>
		/// オブジェクトキーから詳細分類取得
		/// </summary>
		/// <param name="uiObjectKey">オブジェクトキー</param>
		/// <returns>詳細分類</returns>
		public static uint GetKeyClassDetail(uint uiObjectKey)
		{
			// For 0x7E040136, masking gives 0x00000100 and shifting by 8 gives 0x01.
			return (uiObjectKey & 0x0000FF00) >> 8;
		}

		/// <summary>
		/// オブジェクトキーから種別ID取得
		/// </summary>
		/// <param name="uiObjectKey">オブジェクトキー</param>
		/// <returns>種別ID</returns>
		public static uint GetKeyType(uint uiObjectKey)
		{
			// The type is already the lowest byte, so masking is enough and no shift is needed.
			// For 0x7E040136 the result is 0x36.
			return (uiObjectKey & 0x000000FF);
		}

		/// <summary>
		/// シリーズ、分類、詳細分類、種別IDをオブジェクトキーに変換する
		/// </summary>
		/// <param name="uiSeries">シリーズ</param>
		/// <param name="uiClass">分類</param>
		/// <param name="uiClassDetail">詳細分類</param>
		/// <param name="uiType">種別ID</param>
		/// <returns>オブジェクトキー</returns>
		public static uint ConvObjectKey(uint uiSeries, uint uiClass, uint uiClassDetail, uint uiType)
		{
			// This reverses the four extractors only when each part is 0xFF or less.
			// ConvObjectKey(0x07, 0x01, 0x01, 0x01) gives 0x07010101, which is OBJ_TY_L_L02CPU. A
			// larger part spills into the byte above it: a class of 0x100 shifted by 16 becomes
			// 0x01000000 and is added into the series byte. Bits shifted past bit 31 of a uint are
			// dropped.
			return (uiSeries << 24) + (uiClass << 16) + (uiClassDetail << 8) + uiType;
		}

		/// <summary>
		/// ObjectKeyとSCObjectの型が一致しているか
		/// </summary>
		/// <param name="uiObjectKey">オブジェクトキー</param>
		/// <param name="scObj">定義データ</param>
		/// <returns>ture:一致/false:不一致</returns>
		public static bool IsMatchObjectKey(uint uiObjectKey, SCObject scObj)
		{
			uint uiSeries = 0, uiClass = 0, uiClassDetail = 0, uiType = 0;
			// Splits the key once, and each later check reads one of the four bytes.
			GetObjectKey(uiObjectKey, out uiSeries, out uiClass, out uiClassDetail, out uiType);
			// The series byte is always compared, even when it is zero. So OBJ_NONE (0) passes
			// this check, and then the zero class check, for any object whose UnitSeries is 0.
			if (scObj.UnitSeries != uiSeries)
			{
				return false;
			}
			// A zero class in the key means "any class" and ends the comparison. The object's
			// lower fields are then not read at all, so 0x07020000 matches every object in series
			// 7 and class 2.
			if (uiClass == 0)
			{
				return true;
			}
			else if (scObj.UnitClass != uiClass)
			{
				return false;
			}
			// Same wildcard rule one byte lower. A zero detail class returns true even if the
			// key's type byte is nonzero, so the type is never compared in that case.
			if (uiClassDetail == 0)
			{
				return true;
			}
			else if (scObj.UnitClassDetail != uiClassDetail)
			{
				return false;
			}

			// Only when the key's series, class and detail class are all nonzero and equal to the
			// object's does the type byte get checked. A zero type, as in 0x07010100, still
			// matches any type.
			if (uiType == 0)
			{
				return true;
			}
			else if (scObj.UnitType != uiType)
			{
				return false;
			}

			// Reached only when the key has no zero byte below the series and all four bytes equal
			// the object's fields, which is an exact match for one model.
			return true;
		}

		/// <summary>Message numbers of the double-click and unit version errors.</summary>
		public const uint IDS_ERR_DOUBLECLICK_PJ_NOT_FOUND = 0x5D01;
		public const uint IDS_ERR_DOUBLECLICK_CPU_NOT_FOUND = 0x5D02;
		public const uint IDS_ERR_QNX_UNIT_VERSION_CHANGE = 0x5D03;

	}// end of class MSFDefServiceMgr
} // namespace syroBex.Navigator.Config.MSFData
